// Pelmeto.Utils (the maker's library, rewritten here): the "O programie" dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    public class FrmOprogramie : FrmStandart
    {
        public FrmOprogramie()
        {
            Text = "O programie";
            ClientSize = new Size(340, 116);
            Controls.Add(new Label
            {
                Location = new Point(12, 12), Size = new Size(316, 56),
                Text = GloU.NazwaWersjaProg() + Environment.NewLine + "Wydruki zleceń produkcyjnych, wydań zewnętrznych i etykiet."
            });
            btnCancel.Visible = false;
            CancelButton = btnOk;
            UstawPrzyciski();
            btnOk.Left = btnCancel.Left;
        }
    }
}
