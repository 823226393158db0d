using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    // The connection dialog: on OK it connects with the entered settings and closes only when that succeeds.
    // Opened from the running program it only tries them: the program keeps its connection until it restarts.
    public class FrmStart : FrmStandart
    {
        public bool Restart;
        readonly ConfigU config;
        readonly bool start;
        readonly TextBox[] pola = new TextBox[6];

        public FrmStart(string title, ConfigU config) : this(title, config, true) { }

        // start: shown while the program starts (own taskbar button, centred on screen).
        public FrmStart(string title, ConfigU config, bool start)
        {
            this.config = config ?? new ConfigU();
            this.start = start;
            string[] etykiety = { "Serwer:", "Baza danych:", "Użytkownik:", "Hasło:", "Operator Sfery:", "Hasło operatora:" };
            string[] wartosci = Wartosci(this.config);
            SuspendLayout();
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = start ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            ShowInTaskbar = start;
            ClientSize = new Size(380, 240);
            for (int i = 0; i < pola.Length; i++)
            {
                Controls.Add(new Label { Text = etykiety[i], Location = new Point(12, 15 + 30 * i), AutoSize = true });
                pola[i] = new TextBox { Location = new Point(130, 12 + 30 * i), Width = 238, Text = wartosci[i], TabIndex = i };
                if (i == 3 || i == 5) pola[i].PasswordChar = '*';
                Controls.Add(pola[i]);
            }
            UstawPrzyciski();
            ResumeLayout(false);
            PerformLayout();
        }

        static string[] Wartosci(ConfigU c)
        {
            return new[] { c.msServer, c.msDatabase, c.msUser, c.msPassword, c.sfOperator, c.sfPassword };
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                var nowy = new ConfigU
                {
                    msServer = pola[0].Text.Trim(), msDatabase = pola[1].Text.Trim(), msUser = pola[2].Text.Trim(),
                    msPassword = pola[3].Text, sfOperator = pola[4].Text.Trim(), sfPassword = pola[5].Text
                };
                Cursor = Cursors.WaitCursor;
                bool polaczony = MsSqlU.Start(nowy, !start);
                Cursor = Cursors.Default;
                if (!polaczony)
                {
                    MsgU.ErrorStandart("Nie udało się połączyć z serwerem." +
                        (MsSqlU.OstatniBlad.Length > 0 ? System.Environment.NewLine + MsSqlU.OstatniBlad : ""));
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
                else
                {
                    Restart = !Wartosci(nowy).SequenceEqual(Wartosci(config));
                    config.msServer = nowy.msServer; config.msDatabase = nowy.msDatabase; config.msUser = nowy.msUser;
                    config.msPassword = nowy.msPassword; config.sfOperator = nowy.sfOperator; config.sfPassword = nowy.sfPassword;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
