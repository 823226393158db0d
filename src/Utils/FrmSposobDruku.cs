// Pelmeto.Utils (the maker's library, rewritten here): asks how to print (preview, print, print with printer choice, save PDF files).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Builds a print-mode dialog: an optional description, four radio buttons, a copies field and
    /// a check box, stacked downward from a running y position. The checked button's index plus one
    /// maps onto enu.SposobDruku. The check box is enabled only while a file-saving mode is
    /// selected. After the form closes, the caller reads the choice, the copies and the check box
    /// through the three properties.
    /// </summary>
    public class FrmSposobDruku : FrmStandart
    {
        static readonly string[] Opisy = { "Podgląd wydruku", "Drukuj", "Drukuj z wyborem drukarki", "Zapisz do plików PDF" };
        readonly RadioButton[] rb = new RadioButton[Opisy.Length];
        readonly NumericUpDown numKopie;
        readonly CheckBox chk;

        // opis: optional text above the choices; pokazKopie: show the number of copies;
        // pokazCheck: show the check box (enabled only for saving files); kopie: default number of copies.
        public FrmSposobDruku(string title, string opis, string checkText, bool pokazKopie, bool pokazCheck, int kopie)
        {
            SuspendLayout();
            Text = title;
            int y = 12;
            if (!string.IsNullOrEmpty(opis))
            {
                var l = new Label { Text = opis, Location = new Point(12, y) };
                l.Size = l.GetPreferredSize(new Size(336, 0));
                Controls.Add(l);
                y += l.Height + 8;
            }
            for (int i = 0; i < rb.Length; i++, y += 24)
            {
                rb[i] = new RadioButton { Text = Opisy[i], Location = new Point(12, y), AutoSize = true, Checked = i == 0, TabIndex = i };
                // Handlers are attached after Checked is set in the initializer, so construction
                // never runs one before chk is assigned.
                rb[i].CheckedChanged += (s, e) => chk.Enabled = SposobDruku >= enu.SposobDruku.ZapiszPdf;
                Controls.Add(rb[i]);
            }
            y += 6;
            // The default is clamped to 1..99, so kopie 0 gives 1 and kopie 150 gives 99.
            numKopie = new NumericUpDown { Minimum = 1, Maximum = 99, Value = Math.Max(1, Math.Min(99, kopie)), Location = new Point(100, y), Width = 60, TabIndex = 10, Visible = pokazKopie };
            Controls.Add(new Label { Text = "Ilość kopii:", Location = new Point(12, y + 3), AutoSize = true, Visible = pokazKopie });
            Controls.Add(numKopie);
            if (pokazKopie) y += 30;
            chk = new CheckBox { Text = checkText, Location = new Point(12, y), AutoSize = true, Enabled = false, TabIndex = 11, Visible = pokazCheck };
            Controls.Add(chk);
            if (pokazCheck) y += 26;
            // The extra 44 leaves room below the last control for the buttons. UstawPrzyciski must
            // run after this so the buttons land in the new bottom-right corner.
            ClientSize = new Size(360, y + 44);
            UstawPrzyciski();
            ResumeLayout(false);
        }

        public enu.SposobDruku SposobDruku => (enu.SposobDruku)(Array.FindIndex(rb, r => r.Checked) + 1);
        public bool NiePytaj => chk.Checked;
        public int IloscKopii => (int)numKopie.Value;
    }
}
