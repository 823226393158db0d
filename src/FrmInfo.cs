/*
 * Shows a message dialog whose OK path activates a licence. The constructor puts the text into the
 * label and Load resizes the form to fit it. When the form closes with DialogResult.OK,
 * FormClosing runs WczytajPlik and cancels the close if it returns false, so the dialog stays open
 * for another try. WczytajPlik asks for an XML file and checks its licence number, key checksum
 * and NIP against the database. It then writes the licence fields to Zzzqa_Eip_Ustawienia, the row
 * that glo.DaneLicencyjneDoklejka and Sfera.Subiekt read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelmeto.Utils;
using System.Xml;

namespace Pelmeto
{
    public class FrmInfo : FrmStandart
    {
        public FrmInfo(string text)
        {
            InitializeComponent();
            Text = "Informacja";
            // Button caption comes from SzyfrHaslaU.OdKoduj.
            btnOk.Text = SzyfrHaslaU.OdKoduj("gvzjavfbbhshhxgmcmjnzhddbafxjafhkamvghaxljvjagmxgnvfkabdjbfhssvv");
            labelControl1.Text = text;
        }

        private void FrmInfo_Load(object sender, EventArgs e)
        {
            // Widens only when the label plus a 30-pixel margin exceeds the form, e.g. a 300-pixel
            // label gives 330; height always follows the label plus 47.
            if (labelControl1.Width + 30 > Width) 
                this.Width = labelControl1.Width + 30;
            this.Height = labelControl1.Height + 47;
        }

        private void FrmInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Closing with any other result skips the file and closes normally.
                e.Cancel = !WczytajPlik();
            }
        }

        private static string SqlTekst(object wartosc)
        {
            // Doubles single quotes for use inside '...' SQL literals; null and DBNull become an
            // empty string through Convert.ToString.
            return Convert.ToString(wartosc).Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when a file is picked, every check passes and the UPDATE succeeds.
        /// Cancelling the file dialog, a failed check or any exception gives false; an exception
        /// shows its own message instead of the generic warning.
        /// </summary>
        public static bool WczytajPlik()
        {
            bool wynik = true;
            try
            {
                #region Plik aktywacyjny
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Pliki xml (*.xml)|*.xml";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    #region Załadowanie pliku xml do DataTable
                    XmlReader xmlFile = XmlReader.Create(ofd.FileName);
                    DataTable dtPlik = new DataTable();
                    dtPlik.ReadXml(xmlFile);
                    #endregion

                    bool ok = false;
                    string klucz = "";
                    int n = -12;
                    if (dtPlik.Rows.Count > 0)
                    {
                        // sprawdza poprawność numeru licencyjnego
                        int nr = -4;

                        // Nr is parsed as hex and reformatted in upper case, so the prefix and
                        // length tests apply to the value, not to how the file spelled it.
                        if (Int32.TryParse(dtPlik.Rows[0]["Nr"].ToString(), System.Globalization.NumberStyles.HexNumber, null, out nr))
                        {
                            if (nr.ToString("X").Substring(0, 3) == "213" && nr.ToString("X").Length == 6) // sprawdza czy nr. lic. zaczyna się od 213 oraz czy dł. == 6
                            {
                                klucz = dtPlik.Rows[0]["Klucz"].ToString();

                                if (klucz.Length == 32) // sprawdza czy klucz ma 32 znaki
                                {
                                    ok = true;
                                }
                            }
                        }
                        // sprawdza poprawność klucza
                        byte[] B;

                        if (ok)
                        {
                            ok = false;
                            // Key layout: two hex digits give n, which must be above 0; each of
                            // the next 30 characters is one hex digit (0–15) stored in B, and n
                            // must equal MatmaU.Checksum(B). A non-hex character makes byte.Parse
                            // throw, which the outer catch turns into false.
                            if (Int32.TryParse(klucz.Substring(0, 2), System.Globalization.NumberStyles.HexNumber, null, out n))
                            {
                                if (n > 0)
                                {
                                    B = new byte[30];

                                    for (int i = 0; i < 30; i++)
                                    {
                                        B[i] = byte.Parse(klucz.Substring(i + 2, 1), System.Globalization.NumberStyles.HexNumber);
                                    }
                                    if (n == MatmaU.Checksum(B))
                                        ok = true;
                                }
                            }
                        }
                        // sprawdza poprawność nipu
                        if (ok)
                        {
                            string sql = "SELECT " + gtU.adr.adr_NIP + " FROM " + gtU.na.adr__Ewid + " WHERE " + gtU.adr.adr_Id + " = 1";

                            // Both NIPs are trimmed and stripped of spaces and hyphens, so "12-34"
                            // matches "1234"; a mismatch throws and lands in the catch below.
                            string NipSubiekta = (MsSqlU.ExeComToString(sql)).Trim().Replace(" ", "").Replace("-", "");
                            string NipLicencji = (dtPlik.Rows[0]["Nip"]).ToString().Trim().Replace(" ", "").Replace("-", "");

                            if (NipLicencji != NipSubiekta)
                                throw new Exception("NIP pliku aktywacyjnego nie odpowiada NIP'u Subiekta GT");
                        }
                        // aktualizacja danych licencjonowania
                        if (ok)
                        {
                            ok = false;
                            // With no WHERE clause, the UPDATE sets every row of
                            // Zzzqa_Eip_Ustawienia. Nr is stored as ZaKoduj of its decimal text,
                            // which DaneLicencyjneDoklejka decodes, parses as decimal and shows
                            // again in hex.
                            string sql =
                                "UPDATE Zzzqa_Eip_Ustawienia SET UsLicNr = '" + SzyfrHaslaU.ZaKoduj(nr.ToString()) + "', UsLicNazwa = '" +
                                SqlTekst(dtPlik.Rows[0]["Nazwa"]) + "', UsLicUlica = '" +
                                SqlTekst(dtPlik.Rows[0]["Ulica"]) + "', UsLicNrDomu = '" +
                                SqlTekst(dtPlik.Rows[0]["NrDomu"]) + "', UsLicNrLokalu = '" +
                                SqlTekst(dtPlik.Rows[0]["NrLokalu"]) + "', UsLicKodPt = '" +
                                SqlTekst(dtPlik.Rows[0]["KodPt"]) + "', UsLicMiejsc = '" +
                                SqlTekst(dtPlik.Rows[0]["Miejsc"]) + "', UsLicPoczta = '" +
                                SqlTekst(dtPlik.Rows[0]["Poczta"]) + "', UsLicNip = '" +
                                SqlTekst(dtPlik.Rows[0]["Nip"]) + "', UsLicEmail = '" +
                                SqlTekst(dtPlik.Rows[0]["Email"]) + "', UsLicTel = '" +
                                SqlTekst(dtPlik.Rows[0]["Tel"]) + "', UsLicKlucz = '" +
                                SqlTekst(dtPlik.Rows[0]["Klucz"]) + "'";

                            if (MsSqlU.ExeCom(sql))
                            {
                                MsgU.InfoStandart(SzyfrHaslaU.OdKoduj("xjndzmxfagbvaljmhsmabxmxjlscckhbkljmshzvkbkcamdhkahsnsvadagmljhgaxsgfcgggkhnhlfk"));
                                ok = true;
                            }
                        }
                    }
                    xmlFile.Close();
                    // Any failed check leaves ok false and shows the generic warning.
                    if (!ok)
                    {
                        MsgU.UwagaStandart(SzyfrHaslaU.OdKoduj("clcbadjdvaskdljnajnvbfvdghablbnmhkvzabvcahzdzvjfmfaachxczkxgzmjk"));
                        wynik = false;
                    }
                }
                else
                    wynik = false;
                #endregion
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                wynik = false;
            }
            return wynik;
        }

        #region Components
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private IContainer components = null;
        protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }
        /// <summary>
        /// btnOk and btnCancel come from FrmStandart; this places them, adds the label and hooks
        /// Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(29, 52);
            this.btnOk.Size = new System.Drawing.Size(140, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(177, 52);
            this.btnCancel.Text = "Wyjście";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(22, 13);
            this.labelControl1.TabIndex = 210;
            this.labelControl1.Text = "label";
            // 
            // FrmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 88);
            this.Controls.Add(this.labelControl1);
            this.Name = "FrmInfo";
            this.Text = "FrmTrial";
            this.Load += new System.EventHandler(this.FrmInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInfo_FormClosing);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
