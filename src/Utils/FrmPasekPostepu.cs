// Pelmeto.Utils (the maker's library, rewritten here): progress dialog that runs a WorkerPasek and closes when it ends.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    public class FrmPasekPostepu : FrmStandart
    {
        readonly ProgressBar pasek = new ProgressBar { Location = new Point(12, 36), Size = new Size(376, 20), Maximum = 100 };
        readonly Label opis = new Label { Location = new Point(12, 12), Size = new Size(376, 18), AutoEllipsis = true };
        bool koniec;

        public WorkerPasek Worker { get; } = new WorkerPasek();

        public FrmPasekPostepu(string title)
        {
            Text = title;
            ControlBox = false;
            ClientSize = new Size(400, 68);
            btnOk.Visible = btnCancel.Visible = false;
            AcceptButton = CancelButton = null;
            Controls.Add(opis);
            Controls.Add(pasek);
            Worker.ProgressChanged += (s, e) =>
            {
                pasek.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
                if (e.UserState is string t) opis.Text = t;
            };
            Worker.RunWorkerCompleted += (s, e) =>
            {
                koniec = true;
                if (e.Error != null) MsgU.ErrorStandart(e.Error.Message);
                DialogResult = DialogResult.OK;
                if (!Modal) Close();
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!Worker.IsBusy) Worker.RunWorkerAsync();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!koniec && Worker.IsBusy) e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
