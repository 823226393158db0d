// Pelmeto.Utils (the maker's library, not published anywhere; rewritten here): base dialog with OK/Anuluj buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pelmeto.Utils
{
    public class FrmStandart : XtraForm
    {
        protected SimpleButton btnOk, btnCancel;

        public FrmStandart()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            btnOk = Przycisk("btnOk", "OK", DialogResult.OK, 900);
            btnCancel = Przycisk("btnCancel", "Anuluj", DialogResult.Cancel, 901);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            UstawPrzyciski();
            ResumeLayout(false);
        }

        SimpleButton Przycisk(string name, string text, DialogResult dr, int tab)
        {
            var b = new SimpleButton { Name = name, Text = text, DialogResult = dr, Size = new Size(75, 23), TabIndex = tab };
            Controls.Add(b);
            return b;
        }

        // Puts both buttons in the bottom-right corner of the current client area.
        protected void UstawPrzyciski()
        {
            Size c = ClientSize;
            btnCancel.Location = new Point(c.Width - 13 - btnCancel.Width, c.Height - 13 - btnCancel.Height);
            btnOk.Location = new Point(btnCancel.Left - 8 - btnOk.Width, btnCancel.Top);
        }

        // Anchoring starts once the subclass has set its own size and button places, so a
        // subclass's ClientSize never shifts the buttons it has positioned.
        protected override void OnLoad(EventArgs e)
        {
            btnOk.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            base.OnLoad(e);
        }
    }
}
