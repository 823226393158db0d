/*
 * Drives the settlements view of FrmMain against a fixture database that Widok fills with
 * companies, accounts and four unpaid settlements. The helpers read the grid's DataTable and tick
 * rows with amounts the way a user would. The first test rebuilds each contractor's transfer lines
 * through the private ZapiszWierszPrzelewu in every format. The settlement test books bank
 * operations through FinManager and re-reads the view. Other tests check the login status texts
 * and the options dialog. The last test calls the Eksport rules directly with crafted values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using InsERT;
using Pelmeto.Utils;
using Xunit;
using static Pelmeto.Tests.TestDb;

namespace Pelmeto.Tests
{
    // The settlements view through FrmMain on a test database: transfer lines, settling through the ERP stand-in, ERP login,
    // options (ZapisDoPliku's save dialog, question, 140-character grouping and its checks are left to the UI try).
    public class SettlementTests
    {
        /// <summary>
        /// The compact date in the IPKO and mBank lines, computed once per test run.
        /// </summary>
        static readonly string Dzis = DateTime.Today.ToString("yyyyMMdd");
        /// <summary>
        /// Remaining amounts are formatted with a dot, so the expected "50.00" does not depend on
        /// the machine culture.
        /// </summary>
        static readonly System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;


        // Own company 1 (accounts 1, 5), contractor 2 with two accounts, 3 with one, 4 with none; operator Szef; four unpaid
        // settlements due in that order: FZ 1 (2, 80 of 100 left), FZ 2 (2, 50), FV 3 (3, 200), BK 4 (4, 10).
        static void Widok(string baza, Action<FrmMain> a) => NaWatku(() =>
        {
            // Each test gets its own database, named with an h7_ prefix, so runs do not share
            // rows.
            TestDb.Open("h7_" + baza);
            Assert.True(MsSqlU.ExeCom("INSERT INTO adr__Ewid VALUES (1, 1, 8, 'Stalbud', 'Stalbud', 'S', 'ul. Polna 1', '60-001', 'Poznań', '777-000-11-22'), " +
                "(2, 2, 1, 'Hurtownia Metali', 'H', 'H', 'ul. Długa 12', '00-950', 'Warszawa', ''), (3, 3, 1, 'Laser-Tech', 'L', 'L', 'ul. Krótka 3', '30-001', 'Kraków', ''), " +
                "(4, 4, 1, 'Bez konta', 'B', 'B', 'ul. Boczna 4', '40-001', 'Katowice', ''); INSERT INTO Ban_Rachunki VALUES (1, 1, '12102040270000110200000001'), " +
                "(2, 2, '61109010140000071219812874'), (3, 2, '27124010371111001012345678'), (4, 3, '83105014451000002276470461'), (5, 1, '34114020040000300201355387'); " +
                "INSERT INTO pd_Uzytkownik VALUES (1, 'Szef', 'Jan', 'Kowalski', ''); INSERT INTO nz__Finanse (nzf_IdObiektu, nzf_Typ, nzf_NumerPelny, nzf_Data, " +
                "nzf_TerminPlatnosci, nzf_WartoscPierwotna, nzf_Wartosc) VALUES (2, 2, 'FZ 1', CURDATE(), CURDATE() - INTERVAL 10 DAY, 100, 80), " +
                "(2, 2, 'FZ 2', CURDATE(), CURDATE() - INTERVAL 5 DAY, 50, 50), (3, 2, 'FV 3', CURDATE(), CURDATE(), 200, 200), (4, 2, 'BK 4', CURDATE(), CURDATE() + INTERVAL 5 DAY, 10, 10)"));
            using (var f = new FrmMain(Args("h7_" + baza)))
            {
                // Selects the settlements table before the test body reads the grid.
                f.FlTabl = eTabl.Zest_Rozrachunki;
                a(f);
            }
        });

        static DataTable Dane(FrmMain f) => (DataTable)Pole<GridPodstawowy>(f, "gridMain").DataSource;
        /// <summary>
        /// Single throws if the number is missing or repeated, which catches a duplicated row.
        /// </summary>
        static DataRow Wiersz(FrmMain f, string nr) => Dane(f).Rows.Cast<DataRow>().Single(r => (string)r["Numer faktury"] == nr);
        /// <summary>
        /// Lists the rows in grid order with the amount still to pay, for example "FZ 1 50.00, FV 3
        /// 200.00".
        /// </summary>
        static string Pozostalo(FrmMain f) => string.Join(", ", Dane(f).Rows.Cast<DataRow>().Select(r => r["Numer faktury"] + " " + ((decimal)r["Kwota pozostała do zapłaty"]).ToString(Inv)));

        // Ticks the rows as the user does, with the transfer amount typed in the row.
        static DataRow[] Zaznacz(FrmMain f, params object[] nrKwota)
        {
            // The arguments come in pairs of invoice number and amount, so an odd count runs past
            // the end.
            for (int i = 0; i < nrKwota.Length; i += 2)
            {
                DataRow r = Wiersz(f, (string)nrKwota[i]);
                r["colCheck"] = true;
                r["Kwota przelewu"] = Convert.ToDecimal(nrKwota[i + 1]);
            }
            // DataTable.Select compares the boolean column with 'true' and returns the ticked rows
            // in table order.
            return Dane(f).Select("colCheck = 'true'");
        }

        [Fact]
        public void SaveToFile_WritesOneTransferPerSettlementFromTheChosenAccountsInEachFormat()
        {
            Widok("plik", f =>
            {
                // The account cell offers the contractor's own accounts; its rows are green when it has more than one.
                GridView view = Pole<GridView>(f, "mainView");
                // Row handle 0 is FZ 1, the earliest due, whose contractor 2 owns accounts 2 and
                // 3.
                var edit = new CustomRowCellEditEventArgs(0, view.Columns["Nr konta bankowego"]);
                Wywolaj(f, "mainView_CustomRowCellEdit", null, edit);
                var konta = (DataTable)((RepositoryItemLookUpEdit)edit.RepositoryItem).DataSource;
                Assert.Equal("2 61109010140000071219812874, 3 27124010371111001012345678", string.Join(", ", konta.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1])));
                // Contractor 2 has two accounts and so two green rows; contractor 3 has one
                // account and contractor 4 has none, so neither is green.
                var kolory = Enumerable.Range(0, 4).Select(i =>
                {
                    var a = new RowStyleEventArgs(i, new DevExpress.Utils.AppearanceObject());
                    Wywolaj(f, "mainView_RowStyle", null, a);
                    return a.Appearance.ForeColor == Color.Green;
                });
                Assert.Equal(new[] { true, true, false, false }, kolory.ToArray());

                // Picks account 3 for FZ 1, so its transfer must go to H, not to the contractor's
                // first account.
                Wiersz(f, "FZ 1")["Nr konta bankowego"] = 3;
                DataRow[] rowsChecked = Zaznacz(f, "FZ 1", 60m, "FV 3", 200m);
                Pole<TextEdit>(f, "txtGrid1").Text = "Zapłata";
                // The ordering party and each contractor's data as ZapisDoPliku reads them.
                var pd = new DaneDoPrzelewu { NrKonta = (Pole<LookUpEdit>(f, "lookGrid3").GetSelectedDataRow() as DataRowView).Row["Numer"].ToString() };
                DataRow adr = MsSqlU.ExeComToDataRow(string.Format("SELECT {0}, {1}, {2}, {3} FROM {4} WHERE {5} = 1 AND {6} = 8", gtU.adr.Nazwa, gtU.adr.Ulica,
                    gtU.adr.NrSeryjny, gtU.adr.Wojewodztwo, gtU.na.Adr_Adresy, gtU.adr.knt_numer, gtU.adr.adr_TypAdresu));
                pd.Nazwa = adr["Nazwa"].ToString(); pd.Adres = adr["Ulica"].ToString(); pd.KodPocztowy = adr["NrSeryjny"].ToString(); pd.Miejscowosc = adr["Wojewodztwo"].ToString();
                // Mirrors the loop that writes the file: it groups the ticked rows by contractor
                // and reads the payee's account from the first row's chosen account id. It then
                // writes one line per settlement, with the title made of the typed text and the
                // invoice number.
                Func<en.Format, string[]> plik = format =>
                {
                    Pole<LookUpEdit>(f, "lookGrid2").EditValue = (int)format;
                    var sb = new StringBuilder();
                    foreach (var item in rowsChecked.GroupBy(x => x["IdKh"]))
                    {
                        DataTable trans = item.CopyToDataTable();
                        var kh = new DaneDoPrzelewu
                        {
                            NrKonta = MsSqlU.ExeComToString(string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", gtU.rb.Numer, gtU.na.Ban_Rachunki, gtU.rb.KnbLp, trans.Rows[0]["Nr konta bankowego"])),
                            Nazwa = trans.Rows[0]["Nazwa kontrahenta"].ToString(), Miejscowosc = trans.Rows[0]["Wojewodztwo"].ToString(),
                            Adres = trans.Rows[0]["Ulica"].ToString(), KodPocztowy = trans.Rows[0]["NrSeryjny"].ToString()
                        };
                        foreach (DataRow row in trans.Rows)
                            Wywolaj(f, "ZapiszWierszPrzelewu", (en.Format)Pole<LookUpEdit>(f, "lookGrid2").EditValue, pd, kh,
                                Pole<TextEdit>(f, "txtGrid1").Text + " " + row["Numer faktury"], (decimal)row["Kwota przelewu"], sb);
                    }
                    // Every line, including the last, ends with CRLF; empty entries are removed so
                    // that only the lines themselves are compared.
                    Assert.EndsWith("\r\n", sb.ToString());
                    return sb.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                };
                const string Pd = "12102040270000110200000001", H = "27124010371111001012345678", L = "83105014451000002276470461";
                // The ordering party's parts are joined by two spaces and the payee's by one. The
                // payee text gets a '|' after every 35 characters: "Hurtownia Metali ul. Długa 12
                // 00-95" is exactly 35 characters long.
                const string PdNaz = "Stalbud  ul. Polna 1  60-001 Poznań", HNaz = "Hurtownia Metali ul. Długa 12 00-95|0 Warszawa", LNaz = "Laser-Tech ul. Krótka 3 30-001 Krak|ów";
                // Amounts are written in grosze (60 becomes 6000). The sort codes are characters 3
                // to 10 of each account, for example 10204027 from Pd and 12401037 from H.
                Assert.Equal(new[]
                {
                    $"110,{Dzis},6000,10204027,0,{Pd},{H},\"{PdNaz}\",\"{HNaz}\",0,12401037,\"Zapłata FZ 1\",,,51,",
                    $"110,{Dzis},20000,10204027,0,{Pd},{L},\"{PdNaz}\",\"{LNaz}\",0,10501445,\"Zapłata FV 3\",,,51,"
                }, plik(en.Format.IPKOBiznes));
                string data = DateTime.Today.ToString("dd-MM-yyyy");
                // This format writes the amount with a comma and two decimals, the date as
                // dd-MM-yyyy, and the payee's name, town, street and postal code as separate
                // fields.
                Assert.Equal(new[]
                {
                    $"1|{Pd}|{H}|Hurtownia Metali|Warszawa|ul. Długa 12|00-950|60,00|1|Zapłata FZ 1|{data}|",
                    $"1|{Pd}|{L}|Laser-Tech|Kraków|ul. Krótka 3|30-001|200,00|1|Zapłata FV 3|{data}|"
                }, plik(en.Format.BZWBK24));
                string[] mbank =
                {
                    $"110,{Dzis},6000,10204027,0,\"{Pd}\",\"{H}\",\"{PdNaz}\",\"{HNaz}\",0,12401037,\"Zapłata FZ 1\",\"\",\"\",\"51\"",
                    $"110,{Dzis},20000,10204027,0,\"{Pd}\",\"{L}\",\"{PdNaz}\",\"{LNaz}\",0,10501445,\"Zapłata FV 3\",\"\",\"\",\"51\""
                };
                // mBank quotes the accounts and the trailing fields, and Alior Bank must produce
                // the very same lines.
                Assert.Equal(mbank, plik(en.Format.mBank));
                Assert.Equal(mbank, plik(en.Format.AliorBank));
            });
        }

        [Fact]
        public void SettleWhileSaving_LowersTheRemainingAmountsThroughTheErp()
        {
            Widok("rozlicz", f =>
            {
                // Logs in to Subiekt, so Sfera.Subiekt has a FinManager to book with.
                Pole<BarButtonItem>(f, "bbUstZalogSub").PerformClick();
                // FZ 1 paid in part, FZ 2 over its remaining amount (settled up to it), FV 3 with nothing to pay.
                DataRow[] rowsChecked = Zaznacz(f, "FZ 1", 30m, "FZ 2", 70m, "FV 3", 0m);
                // Settling goes through Subiekt because that is the product stored in the
                // settings.
                Assert.Equal(ProduktEnum.gtaProduktSubiekt, (ProduktEnum)MsSqlU.ExeComToInt("SELECT UsSferaProdukt FROM Zzzqa_Eip_Ustawienia WHERE UsId = 1"));
                FinManager finm = Sfera.Subiekt.FinManager;
                int IdBankAc = (Pole<LookUpEdit>(f, "lookGrid3").GetSelectedDataRow() as DataRowView).Row.Field<int>("Id");
                foreach (DataRow row in rowsChecked)
                {
                    decimal kwota = (decimal)row["Kwota przelewu"];
                    if (kwota > 0)
                    {
                        decimal kwotaPozostala = (decimal)row["Kwota pozostała do zapłaty"];
                        FinDokument finDanego = finm.WczytajDokument(row["Id"]);
                        FinDokument finBank = finm.DodajOperacjeBankowa((DokFinTypEnum)20, IdBankAc);
                        finBank.Data = DateTime.Today;
                        finBank.ObiektPowiazanyWstaw((DokFinObiektTypEnum)1, (int)row["IdKh"]);
                        // The bank operation records the full amount typed, 70 for FZ 2, even when
                        // less is settled.
                        finBank.WartoscPoczatkowaWaluta = kwota;
                        // The settled amount is capped at what remains, so FZ 2 is settled for 50,
                        // not 70.
                        finBank.Rozliczenia.Rozlicz(finDanego, kwota > kwotaPozostala ? kwotaPozostala : kwota);
                        finBank.Tytulem = finBank.GenerujTytul();
                        finBank.Zapisz();
                        finBank.Zamknij();
                        finDanego.Zamknij();
                    }
                }
                // Re-reads the view, so the grid reflects the amounts just booked.
                Wywolaj(f, "OdswierzWidok", true, true);
                Assert.Equal("FZ 1 50.00, FV 3 200.00, BK 4 10.00", Pozostalo(f));
                // Each operation is on account 1 for contractor 2, with the typed amount, the
                // generated title and the settled amount; FZ 2 shows 70.00 against 50.00.
                Assert.Equal("1 2 30.00 Zapłata za: FZ 1 30.00; 1 2 70.00 Zapłata za: FZ 2 50.00", MsSqlU.ExeComToString("SELECT GROUP_CONCAT(CONCAT_WS(' ', obk_IdRachunku, " +
                    "obk_IdObiektu, obk_Kwota, obk_Tytul, roz_Kwota) ORDER BY obk_Id SEPARATOR '; ') FROM nz_OperacjaBankowa JOIN nz_Rozliczenie ON roz_IdOperacji = obk_Id"));
            });
        }

        [Fact]
        public void ErpLogin_StatusBarShowsTheOperatorAndCompanyOrDisconnected()
        {
            Widok("logowanie", f =>
            {
                BarStaticItem status = Pole<BarStaticItem>(f, "blblStatusSubiekt");
                Pole<BarButtonItem>(f, "bbUstZalogSub").PerformClick();
                // The caption names the operator's first and last name and the company of the
                // fixture.
                Assert.Equal("Użytkownik 'Jan Kowalski' połączony z podmiotem 'Stalbud' Subiekta GT", status.Caption);
                Assert.NotNull(Sfera.Subiekt);
                Pole<BarButtonItem>(f, "bbUstZalogRew").PerformClick();
                Assert.Equal("Użytkownik 'Jan Kowalski' połączony z podmiotem 'Stalbud' Rewizora GT", status.Caption);
                // Logging in to Rewizor ends the Subiekt session, so only one product is connected
                // at a time.
                Assert.Null(SferaU.Subiekt);
                Assert.NotNull(SferaU.Rewizor.FinManager);
                // This logout button also ends the Rewizor session.
                Pole<BarButtonItem>(f, "bbUstWylogSub").PerformClick();
                Assert.Equal("Rozłączony", status.Caption);
                Assert.Null(SferaU.Rewizor);
            });
        }

        [Fact]
        public void Options_OkSavesTheSettlingProductAndRefreshesTheView()
        {
            Widok("opcje", f =>
            {
                Func<int> produkt = () => MsSqlU.ExeComToInt("SELECT UsSferaProdukt FROM Zzzqa_Eip_Ustawienia WHERE UsId = 1");
                // The window shown by Ustawienia → Opcje is answered here: Rewizor picked, then OK (or Cancel).
                object pokazany = null;
                // The options dialog is modal, so a timer polls every 100 ms until it is visible.
                // It then records the product shown, picks Rewizor and sets DialogResult, which
                // closes the dialog. Disposing the timer after PerformClick returns stops further
                // ticks.
                Action<DialogResult> opcje = wynik =>
                {
                    using (var tim = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        tim.Tick += (s, e) =>
                        {
                            FrmOpcje o = Application.OpenForms.OfType<FrmOpcje>().FirstOrDefault(x => x.Visible);
                            if (o == null) return;
                            pokazany = Pole<RadioGroup>(o, "rgProdukt").EditValue;
                            Pole<RadioGroup>(o, "rgProdukt").EditValue = (int)ProduktEnum.gtaProduktRewizor;
                            o.DialogResult = wynik;
                        };
                        tim.Start();
                        Pole<BarButtonItem>(f, "bbUstOpcje").PerformClick();
                    }
                };
                // The remaining amount is changed only in the database, so the grid shows it only
                // after a refresh.
                Assert.True(MsSqlU.ExeCom("UPDATE nz__Finanse SET nzf_Wartosc = 7 WHERE nzf_NumerPelny = 'FV 3'"));
                // Cancel keeps the stored product and does not refresh: FV 3 still shows 200.
                opcje(DialogResult.Cancel);
                Assert.Equal((int)ProduktEnum.gtaProduktSubiekt, pokazany);
                Assert.Equal(1, produkt());
                Assert.Equal(200m, Wiersz(f, "FV 3")["Kwota pozostała do zapłaty"]);
                // OK stores Rewizor and refreshes the view, which is why 7 appears after the later
                // Cancel.
                opcje(DialogResult.OK);
                Assert.Equal(2, produkt());
                opcje(DialogResult.Cancel);
                // The next dialog opens with the product saved by OK.
                Assert.Equal((int)ProduktEnum.gtaProduktRewizor, pokazany);
                Assert.Equal(7m, Wiersz(f, "FV 3")["Kwota pozostała do zapłaty"]);
            });
        }

        [Fact]
        public void TransferRules_TrimSplitAndDropReservedCharactersAndSortCodeFromAccount()
        {
            // A separator goes after every n characters but not after a final full group: "abcdef"
            // gives "abc|def".
            Assert.Equal("abc|def|gh", Eksport.DodajZnak("abcdefgh", "|", 3));
            Assert.Equal("abc|def", Eksport.DodajZnak("abcdef", "|", 3));
            Assert.Equal("abc--def--g", Eksport.DodajZnak("abcdefg", "--", 3));
            // Przytnij cuts to the given length and leaves shorter or equal strings unchanged.
            Assert.Equal("ab", Eksport.Przytnij("abc", 2));
            Assert.Equal("abc", Eksport.Przytnij("abc", 3));

            // The accounts carry a PL prefix, spaces and dashes, and the names hold quotes, '|'
            // and commas, so that each cleaning rule is hit.
            var pd = new DaneDoPrzelewu { NrKonta = "PL12 1020 4027 0000 1102 0000 0001", Nazwa = "Alfa \"Stal\"", Adres = "ul. A|B", KodPocztowy = "60-001", Miejscowosc = "Poznań" };
            var kh = new DaneDoPrzelewu { NrKonta = "83-1050-1445-1000-0022-7647-0461", Nazwa = "<Beta>, s.c.", Adres = "ul. C", KodPocztowy = "30-001", Miejscowosc = "Kraków" };
            string tytul = "FV \"1\"|2, " + new string('x', 150);
            // Quotes and '|' are dropped and the comma becomes a space, giving "FV 12  " (7
            // characters). That plus 150 x is cut to 140 characters in four 35-character parts: 7
            // + 28, then 35, 35 and 35.
            string x35 = new string('x', 35), wTytule = "FV 12  " + new string('x', 28) + "|" + x35 + "|" + x35 + "|" + x35;
            var sb = new StringBuilder();
            Eksport.DodajWierszIpko(pd, kh, tytul, 1.5m, sb);
            // The accounts are written as given, but the sort codes are still taken from their
            // digits, and 1.5 is written as 150.
            Assert.Equal($"110,{Dzis},150,10204027,0,{pd.NrKonta},{kh.NrKonta},\"Alfa Stal  ul. AB  60-001 Poznań\",\"<Beta>  s.c. ul. C 30-001 Kraków\",0,10501445,\"{wTytule}\",,,51,\r\n", sb.ToString());
            sb.Clear();
            Eksport.ZapiszWierszMbank(pd, kh, tytul, 1.5m, sb);
            // mBank also drops the angle brackets from the payee's name.
            Assert.Contains(",\"Beta  s.c. ul. C 30-001 Kraków\",0,10501445,\"" + wTytule + "\",", sb.ToString());
            sb.Clear();
            // '|' separates the fields of this format and is dropped from the payee's data and the title.
            Eksport.DodajWierszBZWBK24(pd, new DaneDoPrzelewu { NrKonta = "1", Nazwa = "N|", Miejscowosc = "|" + new string('m', 40), Adres = "a|" + new string('a', 40), KodPocztowy = "k|" }, "T|", 2m, sb);
            // In this format '|' is removed from every payee field and from the title, and the
            // town and street are cut to 32 characters.
            Assert.Equal($"1|{pd.NrKonta}|1|N|{new string('m', 32)}|{new string('a', 32)}|k|2,00|1|T|{DateTime.Today:dd-MM-yyyy}|\r\n", sb.ToString());

            Assert.Equal("10204027", pd.NrBanku);
            Assert.Equal("10501445", kh.NrBanku);
            Assert.Equal("10204027", new DaneDoPrzelewu { NrKonta = "12102040270000110200000001" }.NrBanku);
            // A null, an empty value, 25 or 27 digits, or a non-digit all give an empty sort code.
            foreach (string zle in new[] { null, "", "1210204027000011020000000", "121020402700001102000000012", "1210204027000011020000000A" })
                Assert.Equal("", new DaneDoPrzelewu { NrKonta = zle }.NrBanku);
        }
    }
}
