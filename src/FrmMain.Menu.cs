/*
 * Implements the main form's menu and link handlers, its database connection handling, the grid
 * refresh, and several timer handlers that check the key stored in the Zzzqa_Eip_Ustawienia
 * settings row. Most menu items only set FlTabl, and OdswierzWidok switches on FlTabl to choose
 * which tab.*ToGrid loader fills gridMain, then puts focus back on the previously focused Id. The
 * timer handlers t_Tick3, t_Tick4, t_Tick5 and tim_t_Tick each do nothing until MsSqlU reports an
 * open connection. On a mismatch or exception, each starts a new timer whose Tag holds a message
 * and whose Tick goes to te_Tick or t_Tick0; tim_t_Tick can also hand the key to t_Tick3 through a
 * timer Tag. connectToServer drives FrmStart and MsSqlU.Start and, once connected, runs
 * tab.UtworzTabele and tab.SprawdzWersje, ending the process when the latter returns false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Text.RegularExpressions;
using System.Diagnostics;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Repository;
using System.Security.Policy;
using Pelmeto.Utils;

namespace Pelmeto
{
    public partial class FrmMain : Utils.FrmStandart
    {
        #region Methods

        //kolejny licznik
        void t_Tick5(object sender, EventArgs e)
        {
            // While the connection is not open the timer is left running, so the check is retried
            // on the next tick; it stops itself only once it can query the database.
            if (MsSqlU.ConnectState == ConnectionState.Open)
            {
                ((Timer)sender).Stop();

                try
                {
                    // Reads the settings row with UsId = 1; if no row comes back, the indexer
                    // below throws and the catch block takes over.
                    String com = "SELECT * FROM " + "Zzzqa_Eip_Ustawienia" + " WHERE UsId = 1";
                    DataRow row = MsSqlU.ExeComToDataRow(com);

                    String klucz = row["UsLicKlucz"].ToString();

                    // An empty key skips the whole check and starts no timer.
                    if (klucz.Length > 0)
                    {
                        String bazowy = SzyfrHaslaU.OdKoduj("mxdmkjgxvfsbkfalcbmsxalkksmlzkxgkljvmdhkzhvzmmdg");
                        // UsLicNr is stored encoded and must decode to a decimal integer; a parse
                        // failure lands in the catch block.
                        Int32 lcNr = Int32.Parse(SzyfrHaslaU.OdKoduj(row["UsLicNr"].ToString()));

                        // The number must print as exactly six uppercase hex digits starting with
                        // 213, e.g. 0x213ABC. Substring runs before the length test, so a number
                        // with fewer than three hex digits throws here and goes to the catch
                        // block.
                        if (lcNr.ToString("X").Substring(0, 3) == "213" && lcNr.ToString("X").Length == 6)
                        {
                            // Each pair of key characters becomes one byte: the position of the
                            // first character in bazowy times 16, plus the position of the second.
                            // For example, positions 3 and 10 give 3*16+10 = 58. A character not
                            // found gives -1, and outside a checked context the Byte cast keeps
                            // only the low eight bits. A key shorter than 22 characters throws
                            // here.
                            String index = ((Byte)(bazowy.IndexOf(klucz.Substring(20, 1)) * 16 + bazowy.IndexOf(klucz.Substring(21, 1)))).ToString();
                            // Characters 6 and 7 give the byte compared with element 1 of the
                            // MatmaU.podpisz result; index (characters 20 and 21) goes into the
                            // signed text as its decimal string.
                            Byte skClient = (Byte)(bazowy.IndexOf(klucz.Substring(6, 1)) * 16 + bazowy.IndexOf(klucz.Substring(7, 1)));

                            //wyciagamy wetryfikacje i kod ujednolicony
                            if (MatmaU.podpisz("Pelmeto.pl" + lcNr + "ctaniclavk" + index)[1] != skClient)
                                throw new Exception();
                        }
                        else
                        {
                            // Starts a separate timer whose Tag carries two decoded lines of text
                            // for t_Tick0 to use; the catch block below starts the same kind of
                            // timer with a different first line.
                            Timer t = new Timer();
                            t.Tag = SzyfrHaslaU.OdKoduj("clcbadjdvaskdljngchaznkzncznjjhfxxfhhdahcbzdjdxhlkklzcxhbavzkxxh") +
                                Environment.NewLine +
                                SzyfrHaslaU.OdKoduj("gvzjavfbbhshhxgmskdbscnfzmzgshffnbxgvnnshmslmvnmhkamfhnnzflkkszaknfbbfvvxajxbgam");
                            t.Tick += new EventHandler(t_Tick0);
                            t.Interval = 6553;
                            t.Start();
                        }
                    }
                }
                catch
                {
                    Timer t = new Timer();
                    t.Tag = SzyfrHaslaU.OdKoduj("cffknzkvxacbhgbnnnlhxsxcbzbaclbagjkcdhnahnbmdsglshzahfhvmcsaxjdalsjlnjbjfnlhdddskglnzgchhcbgnakckvgbafbmzjxfbxhn") +
                        Environment.NewLine + SzyfrHaslaU.OdKoduj("gvzjavfbbhshhxgmskdbscnfzmzgshffnbxgvnnshmslmvnmhkamfhnnzflkkszaknfbbfvvxajxbgam");
                    t.Tick += new EventHandler(t_Tick0);
                    t.Interval = 6553;
                    t.Start();
                }
            }
        }

        //zdarzenie przy zmianie stanu polaczenia
        private void Connect_StateChange(object sender, StateChangeEventArgs e)
        {
            // The try keeps an exception from the connection properties out of the StateChange
            // event and reports it through MsgU instead.
            try
            {
                if (e.CurrentState == ConnectionState.Open)
                {
                    // The window title becomes database, " na ", data source and program name; the
                    // status bar shows the database and the name returned by MsSqlU.GetServerName.
                    Text = MsSqlU.Connection.Database + " na " + MsSqlU.Connection.DataSource + " - " +
                        GloU.NazwaWersjaProg();

                    blblStatus1.Caption =
                        "Połączony z bazą '" + MsSqlU.Connection.Database + "' na serwerze '" +
                                              MsSqlU.GetServerName() + "'";
                }
                else
                {
                    // On any state other than Open, only the program name stays in the title.
                    Text = GloU.NazwaWersjaProg();
                    blblStatus1.Caption = "Rozłączony";
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        //licznik sprawdzajacy dane licencji
        void t_Tick4(object sender, EventArgs e)
        {
            // Like t_Tick5, this waits for an open connection and stops itself only after it gets
            // one; there is no try block around the checks.
            if (MsSqlU.ConnectState == ConnectionState.Open)
            {
                ((Timer)sender).Stop();

                String com = "SELECT * FROM " + eTabl.Zzzqa_Eip_Ustawienia + " WHERE UsId = 1";
                DataRow row = MsSqlU.ExeComToDataRow(com);

                String klucz = row["UsLicKlucz"].ToString();

                // Only a key of exactly 32 characters is checked, which also keeps the Substring
                // calls at positions 30 and 31 in range. A key of any other length starts no
                // timer.
                if (klucz.Length == 32)
                {
                    String bazowy = SzyfrHaslaU.OdKoduj("mxdmkjgxvfsbkfalcbmsxalkksmlzkxgkljvmdhkzhvzmmdg");

                    // The trimmed registration columns are joined in a fixed order with ":]"
                    // appended. Changing the order or the trimming changes the signed text and
                    // therefore the result.
                    String dane = row["UsLicNrDomu"].ToString().Trim() +
                        row["UsLicEmail"].ToString().Trim() +
                        row["UsLicKodPt"].ToString().Trim() +
                        row["UsLicMiejsc"].ToString().Trim() +
                        row["UsLicNazwa"].ToString().Trim() +
                        row["UsLicNip"].ToString().Trim() +
                        row["UsLicPoczta"].ToString().Trim() +
                        row["UsLicTel"].ToString().Trim() +
                        row["UsLicUlica"].ToString().Trim() +
                        row["UsLicNrLokalu"].ToString().Trim() + ":]";

                    // Same two-character-to-byte rule as in t_Tick5: characters 30 and 31 give the
                    // expected check byte, and characters 20/21 and 10/11 give two bytes that are
                    // appended to the signed text as decimal strings.
                    Byte kontrolny = (Byte)(bazowy.IndexOf(klucz.Substring(30, 1)) * 16 + bazowy.IndexOf(klucz.Substring(31, 1)));
                    Byte czesc1 = (Byte)(bazowy.IndexOf(klucz.Substring(20, 1)) * 16 + bazowy.IndexOf(klucz.Substring(21, 1)));
                    Byte czesc2 = (Byte)(bazowy.IndexOf(klucz.Substring(10, 1)) * 16 + bazowy.IndexOf(klucz.Substring(11, 1)));

                    // Element 2 of the MatmaU.podpisz result must equal the check byte; otherwise
                    // a te_Tick timer is started after 5000 ms with the message in its Tag.
                    if (MatmaU.podpisz(dane + czesc1.ToString() + czesc2.ToString())[2] != kontrolny)
                    {
                        Timer t = new Timer();
                        t.Interval = 5000;
                        t.Tick += new EventHandler(te_Tick);
                        t.Tag = SzyfrHaslaU.OdKoduj("chjlhzakgxzsbladagjmzhhsbndnxzxlvzmkvdnngvlhzbdaxhlbnajkfnckganmcafadjhnsjjlsjhcasshjggcbvbsslsjfhjzbkdkcfznxabm") +
                            Environment.NewLine +
                            SzyfrHaslaU.OdKoduj("gvzjavfbbhshhxgmskdbscnfzmzgshffnbxgvnnshmslmvnmhkamfhnnzflkkszaknfbbfvvxajxbgam");
                        t.Start();
                    }
                }
            }
        }

        //łączymy z serwerem bez formy
        private bool connectToServer(bool restart)
        {
            // retVal becomes true when a FrmStart dialog is closed with anything other than OK; it
            // decides below whether the table setup runs.
            bool retVal = false;
            // The dialog is shown up front when a restart is requested or no server is stored in
            // the config. Otherwise MsSqlU.Start is tried first, and the dialog appears only if
            // that fails.
            if (restart || SaverConfigU.config.msServer.Length == 0)
            {
                FrmStart f = new FrmStart(GloU.NazwaWersjaProg(), SaverConfigU.config);
                if (f.ShowDialog() != DialogResult.OK)
                    retVal = true;
            }

            else
            {
                if (!MsSqlU.Start(SaverConfigU.config))
                    if (new FrmStart(GloU.NazwaWersjaProg(), SaverConfigU.config).ShowDialog() != DialogResult.OK)
                        retVal = true;
            }

            // The result depends on the actual connection state, not on the dialog: with no open
            // connection the method returns false even after an OK.
            if (MsSqlU.ConnectState == ConnectionState.Open)
            {
                // The config is written to file only when SaverConfigU.saveFileConfig allows it,
                // and only after a successful connection.
                if (SaverConfigU.saveFileConfig)
                    SaverConfigU.SaveToFile(SaverConfigU.config);

                if (!retVal)
                {
                    // Table creation and the version check run only when no dialog was cancelled.
                    // A false from SprawdzWersje ends the process with exit code 0.
                    tab.UtworzTabele();

                    if (tab.SprawdzWersje())
                        return true;

                    Environment.Exit(0);
                    return false;
                }
                else
                    return true;
            }
            else
                return false;
        }

        //Wlaczenie modulu ustawienia
        private void bbUstParPolacz_ItemClick(object sender, ItemClickEventArgs e)
        {
            ustParPolacz_ItemClick();
        }

        //menu akcji ustawienia parametrów połączenia
        private void ustParPolacz_ItemClick()
        {
            try
            {
                // The third FrmStart argument is false here, unlike the startup calls in
                // connectToServer.
                FrmStart frm = new FrmStart(GloU.NazwaWersjaProg(), SaverConfigU.config, false);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK that also sets frm.Restart saves the config to file and then
                    // restarts the application; a plain OK changes nothing further here.
                    if (frm.Restart)
                    {
                        SaverConfigU.SaveToFile(SaverConfigU.config);
                        Application.Restart();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        //Wlaczenie modulu Opcje
        private void bbUstOpcje_ItemClick(object sender, ItemClickEventArgs e)
        {
            ustOpcje_ItemClick();
        }

        //menu akcji ogólne ustawienia
        private void ustOpcje_ItemClick()
        {
            try
            {
                FrmOpcje frm = new FrmOpcje();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After the options dialog is confirmed, the grid is reloaded, keeping and
                    // reapplying its layout.
                    OdswierzWidok(true, true);
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);

            }
        }

        /// <summary>
        /// Selects the Zzzqa_Ama_Uprawnienia view, which OdswierzWidok loads with
        /// tab.UzytkownicyToGrid.
        /// </summary>
        private void bbUstUprawnienia_ItemClick(object sender, ItemClickEventArgs e)
        {
            FlTabl = eTabl.Zzzqa_Ama_Uprawnienia;
        }

        /// <summary>
        /// Selects the Zzzqa_Ama_UstUslug view; this is also the only table that EdytujPowiel opens
        /// an edit form for.
        /// </summary>
        private void bbUstUslugi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FlTabl = eTabl.Zzzqa_Ama_UstUslug;
        }

        //Menu zaloguj do Subiekta
        private void bbUstZalogSub_ItemClick(object sender, ItemClickEventArgs e)
        {

            // ZakonczWszystkie is called before each login, the same call the logout item uses on
            // its own.
            SferaU.ZakonczWszystkie();
            SferaU.ZalogojSubiekt();
        }

        //Menu zaloguj do Rewizora
        private void bbUstZalogRew_ItemClick(object sender, ItemClickEventArgs e)
        {

            SferaU.ZakonczWszystkie();
            SferaU.ZalogojRewizor();

        }

        //Menu wyloguj
        private void bbUstWylogSub_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Mozna tak, zamyka Rew i Subiekt
            SferaU.ZakonczWszystkie();
        }

        //Menu Widok wyloguj z programu
        private void bbWidWyloguj_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Logging out of the program is done by restarting the whole application.
            Application.Restart();
        }

        //Menu Ustawienia wyjscie z programu
        private void bbUstWyjscie_ItemClick(object sender, ItemClickEventArgs e)
        {
            Application.Exit();
        }

        //Menu Pomoc o programie
        private void bbPomOprogramie_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                new FrmOprogramie().ShowDialog();
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        private void bbPomWczytajPlikAkt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The timer is started only when FrmInfo.WczytajPlik returns true. Random.Next
            // excludes the upper bound, so the first tick comes after 32767 to 65533 ms and goes
            // to t_Tick.
            if (FrmInfo.WczytajPlik())
            {
                Timer t = new Timer();
                t.Interval = ran.Next(32767, 65534);
                t.Tick += new EventHandler(t_Tick);
                t.Start();
            }
        }

        //Menu Pomoc Instrukcja Obslugi
        private void bbPomInstrukcja_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Opens a file from the application's startup folder with its associated program;
                // a missing file or no associated program is reported through MsgU.
                Process.Start(Application.StartupPath + "\\AmaOzp.pdf");
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        //Menu Pomoc Zdalna pomoc
        private void bbPomZdalna_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath + "\\ZdalnaPomocPelmeTopl.exe");
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        //Menu Widok Rozrachunki
        private void bbWidRozrachunki_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The four Widok items only switch FlTabl; the filters each view uses come from
            // lookGrid1 to lookGrid4 and the two dates in OdswierzWidok.
            FlTabl = eTabl.Zest_Rozrachunki;
        }

        //Menu Widok Zlecenia produkcyjne
        private void bbWidZlecProd_ItemClick(object sender, ItemClickEventArgs e)
        {
            FlTabl = eTabl.Zzzqa_Ama_ZlecProd;
        }

        //Menu Widok Wydania zewnętrzne
        private void bbWidWydaniaZewn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FlTabl = eTabl.Zzzqa_Ama_WydanieZewn;
        }

        //Menu Widok Dziennik
        private void bbWidDziennik_ItemClick(object sender, ItemClickEventArgs e)
        {
            FlTabl = eTabl.Zzzqa_Ama_Dziennik;
        }

        //licznik
        void tim_t_Tick(object sender, EventArgs e)
        {
            // Once connected, the timer is not stopped but given an interval of 851955 ms, so the
            // check repeats for as long as the form runs.
            if (MsSqlU.ConnectState == ConnectionState.Open)
            {
                ((Timer)sender).Interval = 851955;

                // There is no WHERE clause here, so the first row returned by
                // MsSqlU.ExeComToDataRow is used.
                String com = "SELECT * FROM " + "Zzzqa_Eip_Ustawienia";
                DataRow row = MsSqlU.ExeComToDataRow(com);

                // A non-empty key is handed to t_Tick3 through the new timer's Tag after 5000 ms;
                // the zst__Ewid branch runs only when the key is empty.
                if (row["UsLicKlucz"].ToString().Length > 0)
                {
                    Timer t = new Timer();
                    t.Interval = 5000;
                    t.Tick += new EventHandler(t_Tick3);
                    t.Tag = row["UsLicKlucz"];
                    t.Start();
                }
                else
                    try
                    {
                        // Looks up zst__Ewid rows of type 99 whose zst_Opis equals the encoded
                        // entry assembly name; single quotes are doubled so the encoded text stays
                        // inside the SQL literal.
                        com = "SELECT * FROM zst__Ewid WHERE zst_Typ = 99 AND zst_Opis = '" +
                              SzyfrHaslaU.ZaKoduj(System.Reflection.Assembly.GetEntryAssembly().GetName().Name).Replace("'", "''") + "'";
                        DataTable dt = MsSqlU.ExeComToDataTable(com);

                        // The settings table's OBJECT_ID is part of the regex below, so the stored
                        // text must begin its match with that id.
                        com = "SELECT OBJECT_ID('Zzzqa_Eip_Ustawienia')";
                        Object oid = MsSqlU.ExeComToObject(com);

                        if (dt.Rows.Count > 0)
                        {
                            // The decoded zst_Tresc must contain the object id followed directly
                            // by eight digits, captured as the data group; with no match, dys[0]
                            // throws and the catch block runs.
                            MatchCollection dys = Regex.Matches(SzyfrHaslaU.OdKoduj(dt.Rows[0]["zst_Tresc"].ToString()),
                                "(?<id>" +
                                   oid +
                                ")" +
                                "(?<data>[0-9]{8})");

                            // Both values are compared as yyyyMMdd integers, so a larger number
                            // means a later day.
                            Int32 zrlz = CzasU.Zaraz(blblDzis);

                            DateTime dt1 = CzasU.StrToData(dys[0].Groups["data"].Value);
                            if (zrlz > int.Parse(dt1.ToString("yyyyMMdd")))
                            {
                                // When the current value is past the stored one, zst_Tresc is
                                // overwritten with the encoded object id plus "ups". That text has
                                // no eight digits after the id, so later ticks fail the regex
                                // match.
                                com =
                                    "UPDATE zst__Ewid SET zst_Tresc = '" +
                                    SzyfrHaslaU.ZaKoduj(oid + "ups").Replace("'", "''") +
                                    "' WHERE zst_Id = " +
                                    dt.Rows[0]["zst_Id"];
                                MsSqlU.ExeCom(com);

                                throw new Exception();
                            }
                        }
                        else
                            throw new Exception();
                    }
                    catch
                    {
                        // Every failure path, including a missing zst__Ewid row and the throw
                        // after the update, ends here and starts a te_Tick timer after 5000 ms
                        // with the message in its Tag.
                        Timer t = new Timer();
                        t.Interval = 5000;
                        t.Tick += new EventHandler(te_Tick);
                        t.Tag = SzyfrHaslaU.OdKoduj("agjlsdkzkfzhnalalfmxdcczbbfmzhdkldbjnjajfclfghdxghdvnznhxslfmazxccljvbfclxsglzxlmlgcxbsxsmnznfnf") +
                            Environment.NewLine +
                                SzyfrHaslaU.OdKoduj("sfvgnfdbkxnnxasbmlxacxalsdssvzhsbbgndnxjccskxasanakgsbjgjnnksvddsvkkhzhsjscgdsckhcgbkzjghanalvvmfjsdjcnjdhmsvgvmblavzxshxvzfsgzmhbjfzhhhlkdcxxxf");
                        t.Start();
                    }
            }
        }

        //Metoda do odswiezania zawartosci okna Forma
        private void OdswierzWidok(bool saveGridLayout, bool restoreGridLayout)
        {
            try
            {
                // -1 stands for no earlier focused row; an Id of -1 is then never matched below.
                Int32 idPoprzedni = -1;
                Int32 wierszPoprzedni = 0;

                try
                {
                    // The selected row index and focused Id are captured before reloading; any
                    // failure, such as a missing or non-Int32 Id, just leaves the defaults.
                    if (mainView.RowCount > 0)
                    {
                        wierszPoprzedni = mainView.GetSelectedRows()[0];
                        idPoprzedni = (Int32)mainView.GetFocusedRowCellValue("Id");
                    }
                }
                catch
                {
                    // ignored
                }

                // Any FlTabl value not listed here leaves the grid as it is. The Dziennik and
                // UstUslug loaders take FlTabl before the two layout flags, unlike the others.
                switch (FlTabl)
                {
                    case eTabl.Zest_Rozrachunki:
                        // The lookGrid casts assume each editor holds a value of the matching
                        // type; a wrong type throws and is reported by the outer catch.
                        tab.RozrachunkiToGrid(gridMain, saveGridLayout, restoreGridLayout, FlTabl,
                            (en.TypFaktury)lookGrid1.ItemIndex, (Int32)lookGrid4.EditValue, date1.DateTime, date2.DateTime);
                        break;
                    case eTabl.Zzzqa_Ama_ZlecProd:
                        tab.ZlecProdToGrid(gridMain, saveGridLayout, restoreGridLayout, FlTabl,
                            (en.RodzajUslugi)lookGrid1.EditValue, (en.TypCiecia)lookGrid2.EditValue,
                            (en.StatusZlecProd)lookGrid3.EditValue, date1.DateTime, date2.DateTime,true,false);
                        break;
                    case eTabl.Zzzqa_Ama_WydanieZewn:
                        tab.WydanieZewnToGrid(gridMain, saveGridLayout, restoreGridLayout, FlTabl, date1.DateTime, date2.DateTime);
                        break;
                    case eTabl.Zzzqa_Ama_Dziennik:
                        tab.DziennikToGrid(gridMain, FlTabl, saveGridLayout, restoreGridLayout, (eOperacje)lookGrid2.ItemIndex,
                            (Int32)lookGrid1.EditValue, date1.DateTime, date2.DateTime);
                        break;
                    case eTabl.Zzzqa_Ama_Uprawnienia:
                        tab.UzytkownicyToGrid(gridMain, saveGridLayout, restoreGridLayout, FlTabl);
                        break;
                    case eTabl.Zzzqa_Ama_UstUslug:
                        tab.UstawieniaUslugToGrid(gridMain, FlTabl, saveGridLayout, restoreGridLayout, (en.RodzajUslugi)lookGrid1.EditValue);
                        break;
                }


                //Ponizej jest doswidczalne
                try
                {
                    DataRow[] dr = ((DataTable)gridMain.DataSource).Select("Id = '" + idPoprzedni + "'");

                    // Focus is restored only when the reloaded grid has more than one row.
                    if (mainView.RowCount > 1)
                    {
                        Int32 indeksPoprzedniego = -1;

                        DataTable dtGrid = gridMain.DataSource as DataTable;

                        // This is a linear scan of the DataTable. The last row whose Id matches
                        // wins, and GetRowHandle maps that data source index to a view row handle.
                        for (Int32 i = 0; i < dtGrid.Rows.Count; i++)
                        {
                            if ((Int32)dtGrid.Rows[i]["Id"] == idPoprzedni)
                                indeksPoprzedniego = i;
                        }

                        // Example: with 10 rows and the old row (previously at index 12) gone, 12
                        // is not below 10, so focus moves to row 9, the last one.
                        if (indeksPoprzedniego >= 0)
                            mainView.FocusedRowHandle = mainView.GetRowHandle(indeksPoprzedniego);

                        else
                        {
                            // When the old row is gone, the old position is used if it still
                            // exists. Otherwise the last row is focused.
                            if (wierszPoprzedni < mainView.RowCount)
                                mainView.FocusedRowHandle = wierszPoprzedni;
                            else
                                mainView.FocusedRowHandle = mainView.RowCount - 1;
                        }
                    }
                }
                catch
                {
                    // ignored
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        //metoda Forma do openlinku "Odswież", i "Odśwież widok"
        private void llblOdswierz_OpenLink(object sender, EventArgs e)
        {
            // Reloads the current view, saving the grid layout and reapplying it.
            OdswierzWidok(true, true);
        }

        private void llblWidokDomyslny_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Differs from llblOdswierz only in passing false for restoreGridLayout.
            OdswierzWidok(true, false);
        }

        //Timer 3
        void t_Tick3(object sender, EventArgs e)
        {
            // Receives the key from tim_t_Tick through the Tag and stops itself after the first
            // tick with an open connection.
            if (MsSqlU.ConnectState == ConnectionState.Open)
            {
                ((Timer)sender).Stop();
                try
                {
                    //Podstawowe dane do kontroli licencji
                    String lcKlucz = ((Timer)sender).Tag.ToString();
                    // 31 bytes are built. Byte 0 is the first two key characters read as one hex
                    // byte, e.g. "A3" gives 163. Bytes 1 to 30 are key characters 2 to 31, each
                    // read as a single hex digit, e.g. '7' gives 7.
                    Byte[] lcbajty = new Byte[31];
                    lcbajty[0] = Byte.Parse(lcKlucz.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);

                    for (int i = 0; i < 30; i++)
                    {
                        lcbajty[i + 1] = Byte.Parse(lcKlucz.Substring(i + 2, 1), System.Globalization.NumberStyles.HexNumber);
                    }

                    // A key shorter than 32 characters or with a non-hex character throws during
                    // parsing, and that is handled the same way as a failed MatmaU.TestSum.
                    if (!MatmaU.TestSum(lcbajty))
                        throw new Exception();
                }
                catch
                {
                    // Starts a te_Tick timer after 5000 ms with a message in its Tag, as the other
                    // checks do.
                    Timer t = new Timer();
                    t.Interval = 5000;
                    t.Tick += new EventHandler(te_Tick);
                    t.Tag = SzyfrHaslaU.OdKoduj("cffknzkvxacbhgbnnnlhxsxcbzbaclbakczlxkgmlkfkjgsmvmjxmfjhadcsgzlfzmhvmbshxfljlssa") +
                        Environment.NewLine +
                        SzyfrHaslaU.OdKoduj("gvzjavfbbhshhxgmskdbscnfzmzgshffnbxgvnnshmslmvnmhkamfhnnzflkkszaknfbbfvvxajxbgam");
                    t.Start();
                }
            }
        }

        #endregion

        #region Funkcje

        // Standardowo Ctrl + D, dodaj
        private void llblDodaj_OpenLink(object sender, EventArgs e)
        {
            // Adding is not offered in the Zzzqa_Ama_WydanieZewn view.
            if (FlTabl != eTabl.Zzzqa_Ama_WydanieZewn)
                EdytujPowiel(eAction.Dodaj);
        }

        // Standardowo Ctrl + E, edytuj
        private void llblEdytuj_OpenLink(object sender, EventArgs e)
        {


            // A negative handle means no data row is focused, so editing is skipped.
            if (mainView.FocusedRowHandle >= 0)
            {          
                EdytujPowiel(eAction.Edytuj);
            }
        }

        // Standardowo Ctrl + P, powiel
        private void llblPowiel_OpenLink(object sender, EventArgs e)
        {

        }

        //funkcja u mniel do dodania i edytu
        private void EdytujPowiel(eAction akcja)
        {
            try
            {
                // Dodaj keeps id 0; Edytuj and Powiel read the focused row's Id, which must be an
                // Int32.
                Int32 id = 0;

                if (akcja == eAction.Edytuj)
                {
                    id = (Int32)mainView.GetFocusedRowCellValue("Id");
                }
                else if (akcja == eAction.Powiel)
                {
                    id = (Int32)mainView.GetFocusedRowCellValue("Id");
                }

                switch (FlTabl)
                {
                    // Only the Zzzqa_Ama_UstUslug view has an add/edit form here; for any other
                    // FlTabl the method does nothing. The grid is reloaded only when that form
                    // returns OK.
                    case eTabl.Zzzqa_Ama_UstUslug:
                        
                        if (new FrmAddUstUslug(akcja, id).ShowDialog() == DialogResult.OK)
                            OdswierzWidok(true, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        private void llblUsun_OpenLink(object sender, EventArgs e)
        {
            try
            {
                if (mainView.FocusedRowHandle >= 0)
                {
                    int id = (Int32)mainView.GetFocusedRowCellValue("Id");

                    // An Id of 0 is never deleted.
                    if (id != 0)
                    {
                        switch (FlTabl)
                        {
                            // Only production orders can be deleted from this handler; other views
                            // fall through without action.
                            case eTabl.Zzzqa_Ama_ZlecProd:
                                //Sprawdzamy czy realizacja jest w ogole rozpoczęta
                                
                                decimal zrealizowana = (decimal)mainView.GetFocusedRowCellValue("Ilość zrealizowana");
                                // An order with any realized quantity above zero is refused with a
                                // warning; the cell value is cast to decimal, so the column must
                                // hold that type.
                                if (zrealizowana > 0)
                                {
                                    MsgU.UwagaStandart("Nie można usunąć rozpoczętego zlecenia");
                                }
                                else
                                { 
                                
                                
                                
                                if (MsgU.PytanieStandart("Czy usunąć zaznaczony wiersz?") == DialogResult.Yes)
                                {
                                    // The order's item rows, matched on ZpiIdZlecProd, are deleted
                                    // before the order row, so no item is left pointing at a
                                    // removed order.
                                    String com = "DELETE FROM " + eTabl.Zzzqa_Ama_ZlecProdItem + " WHERE " +
                                        t.zpi.ZpiIdZlecProd + " = " + id;
                                    MsSqlU.ExeCom(com);

                                    com = "DELETE FROM " + eTabl.Zzzqa_Ama_ZlecProd + " WHERE " +
                                        t.zp.ZpId + " = " + id;
                                    // The grid is reloaded only if the delete of the order row
                                    // reports success.
                                    if (MsSqlU.ExeCom(com))
                                        OdswierzWidok(true, true);
                                }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        // Standardowo Enter, przegladaj
        private void llblPrzegladaj_OpenLink(object sender, EventArgs e)
        {
            try
            {
                if (mainView.FocusedRowHandle >= 0)
                {
                    // The focused Id must be an Int32; a failed cast is reported by the catch
                    // block.
                    int id = (Int32)mainView.GetFocusedRowCellValue("Id");

                    switch (FlTabl)
                    {
                        case eTabl.Zest_Rozrachunki:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        // Standardowo Ctrl + Shift + X, usuń zaznaczone
        private void llblUsunZaznacz_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        private void llblZapiszDoPliku_OpenLink(object sender, EventArgs e)
        {
            // Calls ZapisDoPliku in single-record mode; the next handler passes the collective
            // mode instead.
            ZapisDoPliku(en.TypZapisu.Pojedynczo);
        }

        private void llblZapiszZbiorczo_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Same export as llblZapiszDoPliku_OpenLink, with en.TypZapisu.Zbiorczo.
            ZapisDoPliku(en.TypZapisu.Zbiorczo);
        }

        #endregion
    }
}
