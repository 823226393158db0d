/*
 * Creates and versions the program's tables in the ERP database, and fills DevExpress grids,
 * lookups and combos from SQL built with the enum names of t and gtU. Each grid filler runs one
 * query and reshapes the resulting DataTable by retyping columns, adding check columns or
 * replacing codes with captions. It then hands the table to DoSiatki, which can save the view's
 * layout before rebinding and restore it afterwards. Query values follow the SQL as @p0, @p1 in
 * argument order. The tables read here exist only after UtworzTabele has run.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto.Utils;

namespace Pelmeto
{
    /// <summary>
    /// Tabele programu w bazie ERP oraz wypełnianie siatek i list filtrów.
    /// </summary>
    public class tab
    {
        /// <summary>Moduły, dla których nadaje się uprawnienia.</summary>
        public static readonly eTabl[] Moduly = { eTabl.Zzzqa_Ama_ZlecProd, eTabl.Zzzqa_Ama_WydanieZewn, eTabl.Zzzqa_Ama_UstUslug, eTabl.Zzzqa_Ama_Dziennik, eTabl.Zzzqa_Ama_Uprawnienia };

        #region Struktura bazy

        /// <summary>
        /// Tworzy brakujące tabele programu i wiersz ustawień UsId = 1.
        /// </summary>
        public static void UtworzTabele()
        {
            // Shared definitions: text defaults to '' and numbers and amounts to 0, so an insert
            // needs only the required columns.
            string txt = "VARCHAR(255) NOT NULL DEFAULT ''", num = "INT NOT NULL DEFAULT 0", kwota = "DECIMAL(18,2) NOT NULL DEFAULT 0";
            // The settings table has no auto-increment, and its single row is created below with
            // UsId 1.
            Utworz(eTabl.Zzzqa_Eip_Ustawienia, t.us.UsId + " INT PRIMARY KEY", t.us.UsWersja + " " + txt, t.us.UsKatalog + " " + txt,
                t.us.UsSferaProdukt + " INT NOT NULL DEFAULT 1", t.us.UsLicNr + " " + txt, t.us.UsLicNazwa + " " + txt, t.us.UsLicUlica + " " + txt,
                t.us.UsLicNrDomu + " " + txt, t.us.UsLicNrLokalu + " " + txt, t.us.UsLicKodPt + " " + txt, t.us.UsLicMiejsc + " " + txt,
                t.us.UsLicPoczta + " " + txt, t.us.UsLicNip + " " + txt, t.us.UsLicEmail + " " + txt, t.us.UsLicTel + " " + txt, t.us.UsLicKlucz + " " + txt);
            // Rows are found by PaIdView and no row is inserted here, so SaveGridLayout updates
            // nothing for a view that has no row.
            Utworz(eTabl.Zzzqa_Eip_Pamietanie, t.pa.PaId + " INT AUTO_INCREMENT PRIMARY KEY", t.pa.PaIdView + " INT NOT NULL",
                t.pa.PaLook1 + " VARCHAR(255) NULL", t.pa.PaLook2 + " VARCHAR(255) NULL", t.pa.PaLook3 + " VARCHAR(255) NULL", t.pa.PaLook4 + " VARCHAR(255) NULL",
                t.pa.PaDate1 + " DATETIME NULL", t.pa.PaDate2 + " DATETIME NULL", t.pa.PaDate3 + " DATETIME NULL", t.pa.PaDate4 + " DATETIME NULL",
                t.pa.PaTxt1 + " VARCHAR(255) NULL", t.pa.PaCheckedCombo1 + " VARCHAR(255) NULL", t.pa.PaCheckedCombo2 + " VARCHAR(255) NULL", t.pa.PaLayout + " TEXT NULL");
            // ZpIdPracownika feeds the only-mine filter of ZlecProdToGrid, where ZpRodzaj and
            // ZpTypCiecia are compared with @p2 and @p3.
            Utworz(eTabl.Zzzqa_Ama_ZlecProd, t.zp.ZpId + " INT AUTO_INCREMENT PRIMARY KEY", t.zp.ZpNumerPelny + " VARCHAR(30) NOT NULL",
                t.zp.ZpData + " DATETIME NOT NULL", t.zp.ZpDataKoncRealiz + " DATETIME NULL", t.zp.ZpRodzaj + " INT NOT NULL DEFAULT 1",
                t.zp.ZpTypCiecia + " " + num, t.zp.ZpJakosCieciaWoda + " " + num, t.zp.ZpMikromostki + " " + num, t.zp.ZpCzasPlanowany + " " + num,
                t.zp.ZpCzasFaktyczny + " " + num, t.zp.ZpWlasnoscMaterialu + " INT NOT NULL DEFAULT 1", t.zp.ZpIdMaterialu + " INT NULL",
                t.zp.ZpOpis + " " + txt, t.zp.ZpAzur + " INT NOT NULL DEFAULT 1", t.zp.ZpUwagi + " " + txt, t.zp.ZpIdPracownika + " " + num);
            // Items point at a document position through ZpiIdDokPoz, and their quantity sums
            // decide whether an order counts as fulfilled.
            Utworz(eTabl.Zzzqa_Ama_ZlecProdItem, t.zpi.ZpiId + " INT AUTO_INCREMENT PRIMARY KEY", t.zpi.ZpiIdZlecProd + " INT NOT NULL",
                t.zpi.ZpiIdDokPoz + " INT NOT NULL", t.zpi.ZpiIlosc + " " + kwota, t.zpi.ZpiIloscDodatk + " " + kwota, t.zpi.ZpiIloscZrealiz + " " + kwota);
            Utworz(eTabl.Zzzqa_Ama_WydanieZewn, t.wz.WzId + " INT AUTO_INCREMENT PRIMARY KEY", t.wz.WzNumerPelny + " VARCHAR(30) NOT NULL",
                t.wz.WzData + " DATETIME NOT NULL", t.wz.WzIdOdbiorcy + " INT NOT NULL");
            Utworz(eTabl.Zzzqa_Ama_WydanieZewnItem, t.wzi.WziId + " INT AUTO_INCREMENT PRIMARY KEY", t.wzi.WziIdWydania + " INT NOT NULL",
                t.wzi.WziIdTowaru + " INT NOT NULL", t.wzi.WziIlosc + " " + kwota);
            Utworz(eTabl.Zzzqa_Ama_UstUslug, t.uu.UuId + " INT AUTO_INCREMENT PRIMARY KEY", t.uu.UuIdUslugi + " INT NOT NULL",
                t.uu.UuRodzaj + " INT NOT NULL", t.uu.UuTypCiecia + " " + num);
            // DzOperacja and DzTabela hold eOperacje and eTabl numbers, which DziennikToGrid turns
            // into text.
            Utworz(eTabl.Zzzqa_Ama_Dziennik, t.dz.DzId + " INT AUTO_INCREMENT PRIMARY KEY", t.dz.DzData + " DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP",
                t.dz.DzIdPracownika + " " + num, t.dz.DzIdWiersza1 + " VARCHAR(50) NULL", t.dz.DzIdWiersza2 + " VARCHAR(50) NULL",
                t.dz.DzOperacja + " " + num, t.dz.DzPolecenie + " TEXT NULL", t.dz.DzTabela + " " + num);
            // One row per employee and module; a non-zero UpUprawnienia marks the module as
            // granted in UzytkownicyToGrid.
            Utworz(eTabl.Zzzqa_Ama_Uprawnienia, t.up.UpId + " INT AUTO_INCREMENT PRIMARY KEY", t.up.UpIdPracownika + " INT NOT NULL",
                t.up.UpIdModulu + " INT NOT NULL", t.up.UpUprawnienia + " " + num);

            // The count check keeps a single settings row on repeated runs, because CREATE TABLE
            // IF NOT EXISTS adds no data.
            if (MsSqlU.ExeComToInt("SELECT COUNT(*) FROM " + eTabl.Zzzqa_Eip_Ustawienia + " WHERE " + t.us.UsId + " = 1") == 0)
                MsSqlU.ExeCom("INSERT INTO " + eTabl.Zzzqa_Eip_Ustawienia + " (" + t.us.UsId + ") VALUES (1)");
        }

        private static void Utworz(eTabl tabela, params string[] kolumny)
        {
            // An existing table is left unchanged, so a column added to a list here does not reach
            // a database where that table already exists.
            MsSqlU.ExeCom("CREATE TABLE IF NOT EXISTS " + tabela + " (" + string.Join(", ", kolumny) + ")");
        }

        /// <summary>
        /// Zapisuje wersję programu w bazie; baza z nowszej wersji programu jest odrzucana.
        /// </summary>
        public static bool SprawdzWersje()
        {
            Version program = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string sql = "SELECT " + t.us.UsWersja + " FROM " + eTabl.Zzzqa_Eip_Ustawienia + " WHERE " + t.us.UsId + " = 1";
            Version baza;
            if (Version.TryParse(MsSqlU.ExeComToString(sql), out baza) && baza > program)
            {
                MsgU.ErrorStandart("Baza danych jest używana przez nowszą wersję programu (" + baza + "). Zaktualizuj program.");
                return false;
            }
            // The update's result becomes the method's result, so a failed write also returns
            // false.
            return MsSqlU.ExeCom("UPDATE " + eTabl.Zzzqa_Eip_Ustawienia + " SET " + t.us.UsWersja + " = @p0 WHERE " + t.us.UsId + " = 1", program.ToString());
        }

        #endregion

        #region Układ siatki

        /// <summary>
        /// Zapamiętuje układ kolumn widoku w wierszu Pamiętanie danego widoku programu.
        /// </summary>
        public static void SaveGridLayout(eTabl widok, GridView view)
        {
            // A missing view or one without columns saves nothing, so an empty grid never
            // overwrites a stored layout.
            if (view == null || view.Columns.Count == 0) return;
            using (MemoryStream ms = new MemoryStream())
            {
                // The layout XML is stored as UTF-8 text, and RestoreGridLayout reads it back the
                // same way.
                view.SaveLayoutToStream(ms);
                MsSqlU.ExeCom("UPDATE " + eTabl.Zzzqa_Eip_Pamietanie + " SET " + t.pa.PaLayout + " = @p0 WHERE " + t.pa.PaIdView + " = @p1",
                    Encoding.UTF8.GetString(ms.ToArray()), (int)widok);
            }
        }

        private static void RestoreGridLayout(eTabl widok, GridView view)
        {
            string layout = MsSqlU.ExeComToString("SELECT " + t.pa.PaLayout + " FROM " + eTabl.Zzzqa_Eip_Pamietanie + " WHERE " + t.pa.PaIdView + " = @p0", (int)widok);
            // An empty result keeps the freshly populated default columns.
            if (layout.Length > 0)
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(layout)))
                    view.RestoreLayoutFromStream(ms);
        }

        /// <summary>
        /// Podaje dane siatce: kolumny z danych, ukryte kolumny pomocnicze, edycja tylko wskazanych kolumn.
        /// </summary>
        private static void DoSiatki(GridControl grid, eTabl widok, bool save, bool restore, DataTable dane, string[] edytowalne, params string[] ukryte)
        {
            GridView view = grid.MainView as GridView;
            // The old layout is saved while its columns still exist; after Columns.Clear,
            // SaveGridLayout would find no columns and skip the save.
            if (save) SaveGridLayout(widok, view);
            // Unbinding before clearing, then rebinding, lets PopulateColumns build columns for
            // the new table's schema.
            grid.DataSource = null;
            view.Columns.Clear();
            grid.DataSource = dane;
            view.PopulateColumns();
            // With no editable names the whole view is read-only; otherwise only the listed field
            // names allow edits, e.g. colCheck in a selection grid.
            view.OptionsBehavior.Editable = edytowalne.Length > 0;
            foreach (GridColumn col in view.Columns)
            {
                col.OptionsColumn.AllowEdit = Array.IndexOf(edytowalne, col.FieldName) >= 0;
                if (Array.IndexOf(ukryte, col.FieldName) >= 0) col.Visible = false;
                if (col.FieldName == "colCheck") col.Caption = " ";
            }
            // Restoring last lets the stored layout override the order and visibility set above.
            if (restore) RestoreGridLayout(widok, view);
        }

        /// <summary>
        /// Zmienia typ wskazanych kolumn (np. BIGINT z COUNT na int, którego oczekuje kod).
        /// </summary>
        private static DataTable Typuj(DataTable dt, Type typ, params string[] kolumny)
        {
            // A column's type cannot change once the table holds rows, so an empty clone is
            // retyped and the rows are imported into it. A BIGINT count of 3 then reads as int 3,
            // which the later (int) casts need.
            DataTable wynik = dt.Clone();
            foreach (string k in kolumny) wynik.Columns[k].DataType = typ;
            foreach (DataRow r in dt.Rows) wynik.ImportRow(r);
            return wynik;
        }

        private static void DodajZaznaczenie(DataTable dt)
        {
            // The default covers only rows added later, so existing rows are set explicitly, and
            // the column is moved to position 1, right after the first query column.
            dt.Columns.Add("colCheck", typeof(bool)).DefaultValue = false;
            foreach (DataRow r in dt.Rows) r["colCheck"] = false;
            dt.Columns["colCheck"].SetOrdinal(1);
        }

        #endregion

        #region Rozrachunki

        /// <summary>
        /// Zakres dni spóźnienia (dziś - termin płatności) dla typu terminu.
        /// </summary>
        public static void ZakresSpoznienia(en.TypFaktury typ, out int od, out int doDni)
        {
            // The delay is today minus the due date in days, so a negative value means the due
            // date is still ahead. For example, Terminowe3dni with the range -3..0 covers entries
            // due from today up to three days ahead.
            int[] zakres;
            switch (typ)
            {
                case en.TypFaktury.Terminowe: zakres = new[] { int.MinValue, 0 }; break;
                case en.TypFaktury.TerminoweDzisiaj: zakres = new[] { 0, 0 }; break;
                case en.TypFaktury.Terminowe3dni: zakres = new[] { -3, 0 }; break;
                case en.TypFaktury.Terminowe7dni: zakres = new[] { -7, 0 }; break;
                // Overdue starts at 1 day, so an entry due today counts as on time.
                case en.TypFaktury.Przetermin: zakres = new[] { 1, int.MaxValue }; break;
                case en.TypFaktury.PrzeterminDo3dni: zakres = new[] { 1, 3 }; break;
                case en.TypFaktury.Przetermin4_7dni: zakres = new[] { 4, 7 }; break;
                case en.TypFaktury.Przetermin8_14dni: zakres = new[] { 8, 14 }; break;
                case en.TypFaktury.Przetermin15_30dni: zakres = new[] { 15, 30 }; break;
                case en.TypFaktury.Przetermin31_45dni: zakres = new[] { 31, 45 }; break;
                case en.TypFaktury.Przetermin46_60dni: zakres = new[] { 46, 60 }; break;
                case en.TypFaktury.PrzeterminPow3dni: zakres = new[] { 4, int.MaxValue }; break;
                case en.TypFaktury.PrzeterminPow7dni: zakres = new[] { 8, int.MaxValue }; break;
                case en.TypFaktury.PrzeterminPow14dni: zakres = new[] { 15, int.MaxValue }; break;
                case en.TypFaktury.PrzeterminPow30dni: zakres = new[] { 31, int.MaxValue }; break;
                case en.TypFaktury.PrzeterminPow60dni: zakres = new[] { 61, int.MaxValue }; break;
                // Any other value leaves the delay unfiltered.
                default: zakres = new[] { int.MinValue, int.MaxValue }; break;
            }
            od = zakres[0];
            doDni = zakres[1];
        }

        /// <summary>
        /// Niezapłacone zobowiązania z kontem kontrahenta, flagą i szczegółami (zlecenia, wydania kontrahenta).
        /// </summary>
        public static void RozrachunkiToGrid(GridControl grid, bool save, bool restore, eTabl widok, en.TypFaktury typ, int flaga, DateTime od, DateTime doDaty)
        {
            int spOd, spDo;
            ZakresSpoznienia(typ, out spOd, out spDo);
            // @p0 is today, @p1 and @p2 bound the issue date, @p3 and @p4 bound the delay, and @p5
            // is a flag id where 0 means any flag. Only type-2 entries with a positive remaining
            // value are listed, and KwotaPrzelewu starts equal to the remaining amount.
            string sql = "SELECT n.nzf_Id AS Id, n.nzf_IdObiektu AS IdKh, a.Nazwa AS 'Nazwa kontrahenta', a.Ulica, a.NrSeryjny, a.Wojewodztwo, " +
                "n.nzf_NumerPelny AS '" + en.Get(en.Rozrachunki.Nr) + "', n.nzf_Data AS '" + en.Get(en.Rozrachunki.Data) + "', " +
                "n.nzf_TerminPlatnosci AS '" + en.Get(en.Rozrachunki.Termin) + "', DATEDIFF(@p0, n.nzf_TerminPlatnosci) AS '" + en.Get(en.Rozrachunki.Spoznienie) + "', " +
                "n.nzf_WartoscPierwotna AS '" + en.Get(en.Rozrachunki.KwotaPierwotna) + "', n.nzf_Wartosc AS '" + en.Get(en.Rozrachunki.KwotaPozostala) + "', " +
                "n.nzf_Wartosc AS '" + en.Get(en.Rozrachunki.KwotaPrzelewu) + "', " +
                "(SELECT MIN(b.KnbLp) FROM Ban_Rachunki b WHERE b.IdObiektu = n.nzf_IdObiektu) AS 'Nr konta bankowego', " +
                "(SELECT COUNT(*) FROM Ban_Rachunki b WHERE b.IdObiektu = n.nzf_IdObiektu) AS 'Ilosc kont', " +
                "f.flg_Text AS Flaga, w.flw_Komentarz AS 'Flaga komentarz' " +
                "FROM nz__Finanse n JOIN Adr_Adresy a ON a.knt_numer = n.nzf_IdObiektu AND a.adr_TypAdresu = 1 " +
                "LEFT JOIN fl_Wartosc w ON w.flw_IdObiektu = n.nzf_Id AND w.flw_IdGrupyFlag = 1 LEFT JOIN fl__Flagi f ON f.flg_Id = w.flw_IdFlagi " +
                "WHERE n.nzf_Typ = 2 AND n.nzf_Wartosc > 0 AND n.nzf_Data BETWEEN @p1 AND @p2 " +
                "AND DATEDIFF(@p0, n.nzf_TerminPlatnosci) BETWEEN @p3 AND @p4 AND (@p5 = 0 OR w.flw_IdFlagi = @p5) ORDER BY n.nzf_TerminPlatnosci";
            // The end date becomes 23:59:59 of its day, so entries issued at any time on the last
            // day are included. The delay, account count and lowest KnbLp are retyped to int for
            // the casts and the lookup editor.
            DataTable dt = Typuj(MsSqlU.ExeComToDataTable(sql, DateTime.Today, od.Date, doDaty.Date.AddDays(1).AddSeconds(-1), spOd, spDo, flaga),
                typeof(int), en.Get(en.Rozrachunki.Spoznienie), "Ilosc kont", "Nr konta bankowego");
            dt.TableName = en.Get(eTabl.Zest_Rozrachunki);
            DodajZaznaczenie(dt);
            dt.Columns.Add("colCheckEnabled", typeof(bool));
            // A row's check box is enabled only when the contractor has at least one bank account.
            foreach (DataRow r in dt.Rows) r["colCheckEnabled"] = (int)r["Ilosc kont"] > 0;

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            // All production orders and all issues are loaded without a date filter and related to
            // the settlements by IdKh. The relations are built without constraints, so child rows
            // with no matching settlement are allowed.
            DataTable zlec = ZlecProdDane("", new object[0]);
            zlec.TableName = "Zlecenia produkcyjne";
            DataTable wyd = WydanieZewnDane(DateTime.MinValue, DateTime.MaxValue);
            wyd.TableName = "Wydania zewnętrzne";
            ds.Tables.Add(zlec);
            ds.Tables.Add(wyd);
            ds.Relations.Add(new DataRelation(zlec.TableName, dt.Columns["IdKh"], zlec.Columns["IdKh"], false));
            ds.Relations.Add(new DataRelation(wyd.TableName, dt.Columns["IdKh"], wyd.Columns["IdKh"], false));

            // The check box, the transfer amount and the bank account are editable, and the helper
            // columns are hidden.
            DoSiatki(grid, widok, save, restore, dt, new[] { "colCheck", en.Get(en.Rozrachunki.KwotaPrzelewu), "Nr konta bankowego" },
                "Id", "IdKh", "Ilosc kont", "Flaga komentarz", "colCheckEnabled");
        }

        /// <summary>
        /// Rachunki bankowe podmiotu (zleceniodawcy): kolumny Id i Numer.
        /// </summary>
        public static void RachunkiBankowePdToLookUp(LookUpEdit look, string nullText, object editValue)
        {
            look.Properties.NullText = nullText;
            // Lists the accounts of object 1, with KnbLp aliased to Id, the value member DoLookUp
            // expects.
            DoLookUp(look, RachunkiBankowe(1, "Id"), "Numer", editValue);
        }

        /// <summary>
        /// Lista filtra z kolumną Id jako wartością; wartość spoza listy wybiera pierwszą pozycję.
        /// </summary>
        private static void DoLookUp(LookUpEdit look, DataTable dane, string kolumna, object editValue)
        {
            look.Properties.DataSource = dane;
            look.Properties.DisplayMember = kolumna;
            look.Properties.ValueMember = "Id";
            look.Properties.ShowHeader = false;
            look.Properties.Columns.Clear();
            look.Properties.Columns.Add(new LookUpColumnInfo(kolumna, 0));
            // A null or non-numeric value becomes 0, and when no Id matches, the first row is
            // selected.
            look.EditValue = kU.ObjectToInt(editValue);
            if (look.ItemIndex < 0) look.ItemIndex = 0;
            look.Visible = true;
        }

        /// <summary>
        /// Rachunki bankowe kontrahenta w edytorze komórki "Nr konta bankowego" (wartość KnbLp).
        /// </summary>
        public static void RachunkiBankoweKhToRepLookUp(RepositoryItemLookUpEdit rep, string nullText, object editValue, int idKh)
        {
            // Each call replaces the list with the accounts of idKh, so the editor shows one
            // contractor's accounts at a time, and the cell value is the account's KnbLp.
            rep.DataSource = RachunkiBankowe(idKh, gtU.rb.KnbLp.ToString());
            rep.DisplayMember = gtU.rb.Numer.ToString();
            rep.ValueMember = gtU.rb.KnbLp.ToString();
            rep.ShowHeader = false;
            rep.NullText = nullText;
            rep.Columns.Clear();
            rep.Columns.Add(new LookUpColumnInfo(gtU.rb.Numer.ToString(), 0));
        }

        private static DataTable RachunkiBankowe(int idObiektu, string kolumnaId)
        {
            return MsSqlU.ExeComToDataTable("SELECT " + gtU.rb.KnbLp + " AS " + kolumnaId + ", " + gtU.rb.Numer + " FROM " + gtU.na.Ban_Rachunki +
                " WHERE " + gtU.rb.IdObiektu + " = @p0 ORDER BY " + gtU.rb.KnbLp, idObiektu);
        }

        /// <summary>
        /// Flagi grupy z pozycją "wszystkie" o wartości 0.
        /// </summary>
        public static void FlagiToImageCombo(ImageComboBoxEdit combo, string allText, object editValue, int grupa)
        {
            combo.Properties.Items.Clear();
            // Item 0 stands for all flags, matching the @p5 = 0 case of RozrachunkiToGrid.
            combo.Properties.Items.Add(new ImageComboBoxItem(allText, 0, -1));
            DataTable dt = MsSqlU.ExeComToDataTable("SELECT " + gtU.fl.flg_Id + ", " + gtU.fl.flg_Text + " FROM " + gtU.na.fl__Flagi +
                " WHERE " + gtU.fl.flg_IdGrupy + " = @p0 ORDER BY " + gtU.fl.flg_Text, grupa);
            int wartosc = kU.ObjectToInt(editValue);
            bool jest = false;
            foreach (DataRow r in dt.Rows)
            {
                combo.Properties.Items.Add(new ImageComboBoxItem(r[1].ToString(), (int)r[0], -1));
                // The given value is kept only when it names a listed flag; otherwise the combo
                // falls back to 0.
                jest |= (int)r[0] == wartosc;
            }
            combo.EditValue = jest ? wartosc : 0;
            combo.Visible = true;
        }

        #endregion

        #region Zlecenia produkcyjne i wydania

        private static DataTable ZlecProdDane(string warunek, object[] args)
        {
            // warunek is appended right after the alias z and must start with a space, e.g. '
            // WHERE ...', and args fill its parameters. IFNULL makes an order without items sum to
            // 0. IdKh is the smallest recipient id among the documents of the order's items.
            string sql = "SELECT z." + t.zp.ZpId + " AS Id, z." + t.zp.ZpNumerPelny + " AS '" + t.Get(t.zp.ZpNumerPelny) + "', z." + t.zp.ZpData + " AS '" + t.Get(t.zp.ZpData) +
                "', z." + t.zp.ZpDataKoncRealiz + " AS '" + t.Get(t.zp.ZpDataKoncRealiz) + "', z." + t.zp.ZpRodzaj + " AS '" + t.Get(t.zp.ZpRodzaj) +
                "', z." + t.zp.ZpTypCiecia + " AS '" + t.Get(t.zp.ZpTypCiecia) + "', " +
                "(SELECT IFNULL(SUM(" + t.zpi.ZpiIlosc + "), 0) FROM " + eTabl.Zzzqa_Ama_ZlecProdItem + " WHERE " + t.zpi.ZpiIdZlecProd + " = z." + t.zp.ZpId + ") AS 'Ilość', " +
                "(SELECT IFNULL(SUM(" + t.zpi.ZpiIloscZrealiz + "), 0) FROM " + eTabl.Zzzqa_Ama_ZlecProdItem + " WHERE " + t.zpi.ZpiIdZlecProd + " = z." + t.zp.ZpId + ") AS 'Ilość zrealizowana', " +
                "(SELECT MIN(d." + gtU.dok.idOdbiorcy + ") FROM " + eTabl.Zzzqa_Ama_ZlecProdItem + " i JOIN " + gtU.na.dok_Pozycja + " p ON p." + gtU.ob.idPozycji + " = i." + t.zpi.ZpiIdDokPoz +
                " JOIN " + gtU.na.dok__Dokument + " d ON d." + gtU.dok.id + " = p." + gtU.ob.idDokumentu + " WHERE i." + t.zpi.ZpiIdZlecProd + " = z." + t.zp.ZpId + ") AS IdKh, " +
                "z." + t.zp.ZpOpis + " AS '" + t.Get(t.zp.ZpOpis) + "' FROM " + eTabl.Zzzqa_Ama_ZlecProd + " z" + warunek + " ORDER BY z." + t.zp.ZpData + ", z." + t.zp.ZpId;
            // IdKh is made int to match the settlement table's IdKh in the relation built by
            // RozrachunkiToGrid.
            return Typuj(MsSqlU.ExeComToDataTable(sql, args), typeof(int), "IdKh");
        }

        /// <summary>
        /// Zlecenia produkcyjne z okresu wg rodzaju, typu cięcia i statusu realizacji.
        /// </summary>
        public static void ZlecProdToGrid(GridControl grid, bool save, bool restore, eTabl widok, en.RodzajUslugi rodzaj, en.TypCiecia typCiecia,
            en.StatusZlecProd status, DateTime od, DateTime doDaty, bool zaznaczanie, bool tylkoPracownika)
        {
            // A kind or cutting type of 0 disables that filter, and the only-mine option adds a
            // match on glo.IdZalogowany.
            string warunek = " WHERE z." + t.zp.ZpData + " BETWEEN @p0 AND @p1 AND (@p2 = 0 OR z." + t.zp.ZpRodzaj + " = @p2) AND (@p3 = 0 OR z." + t.zp.ZpTypCiecia + " = @p3)" +
                (tylkoPracownika ? " AND z." + t.zp.ZpIdPracownika + " = " + glo.IdZalogowany : "");
            DataTable dt = ZlecProdDane(warunek, new object[] { od.Date, doDaty.Date.AddDays(1).AddSeconds(-1), (int)rodzaj, (int)typCiecia });
            // Status is filtered in memory, walking backwards so that RemoveAt keeps the remaining
            // indexes valid. An order counts as fulfilled when the realised sum reaches the
            // ordered sum, so an order without items (0 >= 0) is fulfilled.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                bool zrealizowane = (decimal)dt.Rows[i]["Ilość zrealizowana"] >= (decimal)dt.Rows[i]["Ilość"];
                if ((status == en.StatusZlecProd.Zrealizowane && !zrealizowane) || (status == en.StatusZlecProd.NieZrealiz && zrealizowane))
                    dt.Rows.RemoveAt(i);
            }
            if (zaznaczanie) DodajZaznaczenie(dt);
            DoSiatki(grid, widok, save, restore, dt, zaznaczanie ? new[] { "colCheck" } : new string[0], "Id", "IdKh");
        }

        private static DataTable WydanieZewnDane(DateTime od, DateTime doDaty)
        {
            string sql = "SELECT w." + t.wz.WzId + " AS Id, w." + t.wz.WzNumerPelny + " AS '" + t.Get(t.zp.ZpNumerPelny) + "', w." + t.wz.WzData + " AS '" + t.Get(t.wz.WzData) +
                "', a." + gtU.adr.Nazwa + " AS '" + t.Get(t.wz.WzIdOdbiorcy) + "', w." + t.wz.WzIdOdbiorcy + " AS IdKh FROM " + eTabl.Zzzqa_Ama_WydanieZewn + " w LEFT JOIN " + gtU.na.Adr_Adresy +
                " a ON a." + gtU.adr.knt_numer + " = w." + t.wz.WzIdOdbiorcy + " AND a." + gtU.adr.adr_TypAdresu + " = 1 WHERE w." + t.wz.WzData + " BETWEEN @p0 AND @p1 ORDER BY w." + t.wz.WzData + ", w." + t.wz.WzId;
            // Callers pass ready bounds; RozrachunkiToGrid passes MinValue..MaxValue to get every
            // issue.
            return MsSqlU.ExeComToDataTable(sql, od, doDaty);
        }

        /// <summary>
        /// Wydania zewnętrzne z okresu.
        /// </summary>
        public static void WydanieZewnToGrid(GridControl grid, bool save, bool restore, eTabl widok, DateTime od, DateTime doDaty)
        {
            DataTable dt = WydanieZewnDane(od.Date, doDaty.Date.AddDays(1).AddSeconds(-1));
            DodajZaznaczenie(dt);
            DoSiatki(grid, widok, save, restore, dt, new[] { "colCheck" }, "Id", "IdKh");
        }

        #endregion

        #region Dziennik, uprawnienia, ustawienia usług

        /// <summary>
        /// Wpisy dziennika wg pracownika (0 = wszyscy), operacji i okresu.
        /// </summary>
        public static void DziennikToGrid(GridControl grid, eTabl widok, bool save, bool restore, eOperacje operacja, int idPracownika, DateTime od, DateTime doDaty)
        {
            // An employee or operation of 0 means all, and a user missing from the join gives an
            // empty name through IFNULL. Rows are sorted newest first, with ties broken by id.
            string sql = "SELECT d." + t.dz.DzId + " AS Id, d." + t.dz.DzData + " AS '" + t.Get(t.dz.DzData) + "', IFNULL(CONCAT(u." + gtU.uz.uz_Imie + ", ' ', u." + gtU.uz.uz_Nazwisko +
                "), '') AS '" + t.Get(t.dz.DzIdPracownika) + "', d." + t.dz.DzOperacja + ", d." + t.dz.DzTabela + ", d." + t.dz.DzIdWiersza1 + " AS '" + t.Get(t.dz.DzIdWiersza1) +
                "', d." + t.dz.DzIdWiersza2 + " AS '" + t.Get(t.dz.DzIdWiersza2) + "', d." + t.dz.DzPolecenie + " AS '" + t.Get(t.dz.DzPolecenie) + "' FROM " + eTabl.Zzzqa_Ama_Dziennik +
                " d LEFT JOIN " + gtU.na.pd_Uzytkownik + " u ON u." + gtU.uz.uz_Id + " = d." + t.dz.DzIdPracownika +
                " WHERE d." + t.dz.DzData + " BETWEEN @p0 AND @p1 AND (@p2 = 0 OR d." + t.dz.DzIdPracownika + " = @p2) AND (@p3 = 0 OR d." + t.dz.DzOperacja + " = @p3) ORDER BY d." + t.dz.DzData + " DESC, d." + t.dz.DzId + " DESC";
            DataTable dt = MsSqlU.ExeComToDataTable(sql, od.Date, doDaty.Date.AddDays(1).AddSeconds(-1), idPracownika, (int)operacja);
            // The numeric operation and table codes are converted by en.Get into new text columns
            // added at the end, and the code columns are then removed.
            dt.Columns.Add(t.Get(t.dz.DzOperacja));
            dt.Columns.Add(t.Get(t.dz.DzTabela));
            foreach (DataRow r in dt.Rows)
            {
                r[t.Get(t.dz.DzOperacja)] = en.Get((eOperacje)Convert.ToInt32(r[t.dz.DzOperacja.ToString()]));
                r[t.Get(t.dz.DzTabela)] = en.Get((eTabl)Convert.ToInt32(r[t.dz.DzTabela.ToString()]));
            }
            dt.Columns.Remove(t.dz.DzOperacja.ToString());
            dt.Columns.Remove(t.dz.DzTabela.ToString());
            DoSiatki(grid, widok, save, restore, dt, new string[0], "Id");
        }

        /// <summary>
        /// Użytkownicy ERP z uprawnieniami do każdego modułu.
        /// </summary>
        public static void UzytkownicyToGrid(GridControl grid, bool save, bool restore, eTabl widok)
        {
            // Adds one bool column per module in Moduly, titled by en.Get; a cell is true when a
            // non-zero grant row exists for that user and module.
            DataTable dt = MsSqlU.ExeComToDataTable("SELECT " + gtU.uz.uz_Id + " AS Id, " + gtU.uz.uz_Identyfikator + " AS Identyfikator, " + gtU.uz.uz_Imie + " AS 'Imię', " +
                gtU.uz.uz_Nazwisko + " AS Nazwisko FROM " + gtU.na.pd_Uzytkownik + " ORDER BY " + gtU.uz.uz_Nazwisko);
            DataTable up = MsSqlU.ExeComToDataTable("SELECT " + t.up.UpIdPracownika + ", " + t.up.UpIdModulu + " FROM " + eTabl.Zzzqa_Ama_Uprawnienia + " WHERE " + t.up.UpUprawnienia + " <> 0");
            foreach (eTabl modul in Moduly)
            {
                dt.Columns.Add(en.Get(modul), typeof(bool));
                foreach (DataRow r in dt.Rows)
                    r[en.Get(modul)] = up.Select(t.up.UpIdPracownika + " = " + r["Id"] + " AND " + t.up.UpIdModulu + " = " + (int)modul).Length > 0;
            }
            DoSiatki(grid, widok, save, restore, dt, new string[0], "Id");
        }

        /// <summary>
        /// Pracownicy (użytkownicy ERP) do filtra; pozycja "wszyscy" ma Id 0.
        /// </summary>
        public static void UzytkownicyToLookUp(LookUpEdit look, string allText, object editValue)
        {
            DataTable dt = MsSqlU.ExeComToDataTable("SELECT " + gtU.uz.uz_Id + " AS Id, CONCAT(" + gtU.uz.uz_Imie + ", ' ', " + gtU.uz.uz_Nazwisko + ") AS typ FROM " +
                gtU.na.pd_Uzytkownik + " ORDER BY " + gtU.uz.uz_Nazwisko);
            // The all row with Id 0 goes first, matching DziennikToGrid's @p2 = 0 case, and it is
            // the row DoLookUp falls back to.
            DataRow wszyscy = dt.NewRow();
            wszyscy["Id"] = 0;
            wszyscy["typ"] = allText;
            dt.Rows.InsertAt(wszyscy, 0);
            DoLookUp(look, dt, "typ", editValue);
        }

        /// <summary>
        /// Ustawienia usług wg rodzaju (Wszystkie = bez filtra).
        /// </summary>
        public static void UstawieniaUslugToGrid(GridControl grid, eTabl widok, bool save, bool restore, en.RodzajUslugi rodzaj)
        {
            // @p0 = 0 lists every kind, and a service missing from tw__Towar keeps its row with an
            // empty symbol and name through the LEFT JOIN.
            DataTable dt = MsSqlU.ExeComToDataTable("SELECT u." + t.uu.UuId + " AS Id, w." + gtU.tw.tw_Symbol + " AS Symbol, w." + gtU.tw.tw_Nazwa + " AS '" + t.Get(t.uu.UuIdUslugi) +
                "', u." + t.uu.UuRodzaj + ", u." + t.uu.UuTypCiecia + " FROM " + eTabl.Zzzqa_Ama_UstUslug + " u LEFT JOIN " + gtU.na.tw__Towar + " w ON w." + gtU.tw.tw_Id + " = u." + t.uu.UuIdUslugi +
                " WHERE @p0 = 0 OR u." + t.uu.UuRodzaj + " = @p0 ORDER BY w." + gtU.tw.tw_Nazwa, (int)rodzaj);
            dt.Columns.Add(t.Get(t.uu.UuRodzaj));
            dt.Columns.Add(t.Get(t.uu.UuTypCiecia));
            foreach (DataRow r in dt.Rows)
            {
                r[t.Get(t.uu.UuRodzaj)] = en.Get((en.RodzajUslugi)(int)r[t.uu.UuRodzaj.ToString()]);
                // A cutting type of 0 shows empty text instead of going through en.Get.
                r[t.Get(t.uu.UuTypCiecia)] = (int)r[t.uu.UuTypCiecia.ToString()] == 0 ? "" : en.Get((en.TypCiecia)(int)r[t.uu.UuTypCiecia.ToString()]);
            }
            // The raw code columns are dropped after translation, so only the captions reach the
            // grid.
            dt.Columns.Remove(t.uu.UuRodzaj.ToString());
            dt.Columns.Remove(t.uu.UuTypCiecia.ToString());
            DoSiatki(grid, widok, save, restore, dt, new string[0], "Id");
        }

        #endregion
    }
}
