/*
 * Drives FrmMain's views of service settings, the change log and permissions on a seeded test
 * database, each test on an STA thread of its own through Widok. Widok opens the database, lets an
 * optional seeding step write rows before the form is built, then switches FlTabl to the view
 * under test. The assertions read gridMain's DataTable and the log table Zzzqa_Ama_Dziennik
 * directly. Private controls and handlers are reached through Pole and Wywolaj, and filters are
 * set on their controls as a user would set them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Pelmeto.Utils;
using Xunit;
using static Pelmeto.Tests.TestDb;

namespace Pelmeto.Tests
{
    // Service settings, the log and permissions: the views FrmMain shows for FlTabl, and the service-setting window's save.
    public class LogTests
    {
        // FrmMain on the view, on an STA thread of its own.
        static void Widok(string baza, eTabl widok, Action<FrmMain> a, Action przed = null) => NaWatku(() =>
        {
            // The database gets the prefix h9_ and the test's own suffix, and Args passes the same
            // name to FrmMain, so the form works on the rows set up here.
            TestDb.Open("h9_" + baza, sample: true);
            // The seeding step runs after the database is open and before FrmMain is built, so the
            // first view the form shows already holds those rows.
            przed?.Invoke();
            using (var f = new FrmMain(Args("h9_" + baza)))
            {
                // The tests read gridMain's data right after this, with no refresh call, so
                // setting FlTabl has to load the view.
                f.FlTabl = widok;
                a(f);
            }
        });

        /// <summary>
        /// The cast to DataTable means a view bound to anything else throws InvalidCastException
        /// here.
        /// </summary>
        static DataTable Dane(FrmMain f) => (DataTable)Pole<GridPodstawowy>(f, "gridMain").DataSource;
        /// <summary>
        /// Joins the column over every row of the DataTable, in table order, with ", ". An empty
        /// table gives "". It reads the table, not the grid's visible rows, so the filter
        /// assertions below only hold because changing a filter reloads the table.
        /// </summary>
        static string Kolumna(FrmMain f, string kolumna) => string.Join(", ", Dane(f).Rows.Cast<DataRow>().Select(r => r[kolumna]));

        // The window's controls set as the user sets them, then closed with OK (its save runs in FormClosing); true once closed.
        static bool Zapisz(FrmAddUstUslug frm, int usluga, en.RodzajUslugi rodzaj, en.TypCiecia typ)
        {
            // The form is shown first so that its controls exist and Close goes through
            // FormClosing, which is where the save runs.
            frm.Show();
            Pole<LookUpEdit>(frm, "lookUsluga").EditValue = usluga;
            // The radio groups hold plain ints, so the enums are cast before being set.
            Pole<RadioGroup>(frm, "rgRodzaj").EditValue = (int)rodzaj;
            Pole<RadioGroup>(frm, "rgTypCiecia").EditValue = (int)typ;
            // DialogResult is OK before Close, so FormClosing sees an accepted window and saves
            // it.
            frm.DialogResult = DialogResult.OK;
            frm.Close();
            // A shown, non-modal form is disposed on Close unless FormClosing cancels, so true
            // means the window got past its own checks.
            return frm.IsDisposed;
        }

        /// <summary>
        /// Ordered by DzId, so Rows[0] is the oldest entry and Rows[n] the entry written n+1th.
        /// </summary>
        static DataTable Dziennik() => MsSqlU.ExeComToDataTable("SELECT * FROM Zzzqa_Ama_Dziennik ORDER BY DzId");

        [Fact]
        public void ServiceSettings_AddAndEditWriteTheRowAndOneLogEntryEach_ListedByKind()
        {
            // One added row, its edit, then a second add. Each must write exactly one log entry,
            // and the kind filter must then narrow the list.
            Widok("uslugi", eTabl.Zzzqa_Ama_UstUslug, f =>
            {
                // Row menu, Insert and F4 lead to the add and edit of EdytujPowiel.
                var hit = new GridHitInfo();
                // InRow is set through reflection, so the menu handler treats the event as a
                // right-click on a row.
                typeof(GridHitInfo).GetProperty("InRow").SetValue(hit, true);
                // An empty menu with no view behind it, which the handler fills with its items.
                var menu = new PopupMenuShowingEventArgs(new GridViewMenu(null), hit);
                Wywolaj(f, "mainView_PopupMenuShowing", null, menu);
                // Reads the private delegate field named zd (with Bf) of an object and gives the
                // method of the last handler attached. The last one is used because the field may
                // hold more than one handler.
                Func<Type, object, string, string> obsluga = (typ, o, zd) => ((Delegate)typ.GetField(zd, Bf).GetValue(o)).GetInvocationList().Last().Method.Name;
                // Exactly two row-menu items are expected, in this order, each wired to the link
                // handler of the same action.
                Assert.Equal(new[] { "Dodaj llblDodaj_OpenLink", "Edytuj llblEdytuj_OpenLink" }, menu.Menu.Items.Select(i => i.Caption + " " + obsluga(typeof(DXMenuItem), i, "Click")));
                // Each tuple is a bar item field, the shortcut key it must carry and the handler
                // its ItemClick must reach.
                foreach (var s in new[] { ("bbSkrotDodaj", Keys.Insert, "llblDodaj_OpenLink"), ("bbSkrotEdytuj", Keys.F4, "llblEdytuj_OpenLink") })
                {
                    var item = Pole<DevExpress.XtraBars.BarItem>(f, s.Item1);
                    Assert.Equal(s.Item2 + " " + s.Item3, item.ItemShortcut.Key + " " + obsluga(typeof(DevExpress.XtraBars.BarItem), item, "ItemClick"));
                }

                // Adds a cutting setting for service 2 with the water cutting type. The window
                // must close, which means its save passed.
                Assert.True(Zapisz(new FrmAddUstUslug(eAction.Dodaj, 0), 2, en.RodzajUslugi.Ciecie, en.TypCiecia.CiecieWoda));
                Wywolaj(f, "OdswierzWidok", true, true);
                // Skip(1) drops the first column (the row id). The expected string is symbol,
                // service name, kind and cutting type.
                Assert.Equal("US-LAS Cięcie laserem Cięcie Woda", string.Join(" ", Dane(f).Rows[0].ItemArray.Skip(1)));
                // The new row is the only one in the grid, so it is the focused row, and its Id is
                // the key used below.
                int id = (int)Pole<GridView>(f, "mainView").GetFocusedRowCellValue("Id");
                // Single() fails if the add wrote no entry or more than one.
                DataRow dz = Dziennik().Rows.Cast<DataRow>().Single();
                // Operation 1 is expected for the add. The row id is stored as text, hence
                // id.ToString().
                Assert.Equal(new object[] { 1, (int)eTabl.Zzzqa_Ama_UstUslug, id.ToString() }, new[] { dz["DzOperacja"], dz["DzTabela"], dz["DzIdWiersza1"] });
                // The log keeps the executed INSERT with literal values: service 2, kind 1 and the
                // numeric cutting type.
                Assert.Equal($"INSERT INTO Zzzqa_Ama_UstUslug (UuIdUslugi, UuRodzaj, UuTypCiecia) VALUES (2, 1, {(int)en.TypCiecia.CiecieWoda})", dz["DzPolecenie"]);

                // The editor opens on the row's values; bending keeps no cutting type.
                var edycja = new FrmAddUstUslug(eAction.Edytuj, id);
                // The edit window reads the row into its controls on construction, before Show.
                // BaseEdit covers both the look-up and the radio groups.
                Assert.Equal(new object[] { 2, (int)en.RodzajUslugi.Ciecie, (int)en.TypCiecia.CiecieWoda },
                    new[] { "lookUsluga", "rgRodzaj", "rgTypCiecia" }.Select(c => Pole<BaseEdit>(edycja, c).EditValue));
                // Switches the row to bending but still picks a guillotine cut, to check that
                // bending drops the cutting type.
                Assert.True(Zapisz(edycja, 3, en.RodzajUslugi.Giecie, en.TypCiecia.CiecieGilotyna));
                Wywolaj(f, "OdswierzWidok", true, true);
                // The cutting-type cell is empty for bending, which leaves the trailing space
                // after "Gięcie".
                Assert.Equal("US-GIE Gięcie blach Gięcie ", string.Join(" ", Dane(f).Rows[0].ItemArray.Skip(1)));
                // The database row confirms it: service 3, kind 2 and cutting type 0, not the
                // guillotine value that was picked.
                Assert.Equal("3 2 0", string.Join(" ", MsSqlU.ExeComToDataRow("SELECT UuIdUslugi, UuRodzaj, UuTypCiecia FROM Zzzqa_Ama_UstUslug WHERE UuId = @p0", id).ItemArray));
                dz = Dziennik().Rows[1];
                // The edit's entry has operation 2 and the same row id as the add.
                Assert.Equal(new object[] { 2, (int)eTabl.Zzzqa_Ama_UstUslug, id.ToString() }, new[] { dz["DzOperacja"], dz["DzTabela"], dz["DzIdWiersza1"] });
                // Two entries in all, so the edit wrote exactly one.
                Assert.Equal(2, Dziennik().Rows.Count);

                // A second cutting row (service 2, laser), so the kind filter has rows of both
                // kinds to tell apart.
                Assert.True(Zapisz(new FrmAddUstUslug(eAction.Dodaj, 0), 2, en.RodzajUslugi.Ciecie, en.TypCiecia.CiecieLaserem));
                Wywolaj(f, "OdswierzWidok", true, true);
                Assert.Equal("Cięcie laserem, Gięcie blach", Kolumna(f, "Usługa"));
                // lookGrid1 is the kind filter. Setting its EditValue reloads the view at once,
                // with no refresh call.
                LookUpEdit rodzaj = Pole<LookUpEdit>(f, "lookGrid1");
                rodzaj.EditValue = (int)en.RodzajUslugi.Giecie;
                Assert.Equal("Gięcie blach", Kolumna(f, "Usługa"));
                rodzaj.EditValue = (int)en.RodzajUslugi.Ciecie;
                // With the cutting kind selected, only the laser row is left, and it shows "Laser"
                // as its cutting type.
                Assert.Equal("Laser", Kolumna(f, "Typ cięcia"));
                // Filtering wrote nothing to the log: still the three entries from the two adds
                // and the edit.
                Assert.Equal(3, Dziennik().Rows.Count);
            });
        }

        [Fact]
        public void Log_ListsWhatExeComWrote_ByEmployeeOperationAndDates()
        {
            // Four log entries from two employees are checked under each filter: employee,
            // operation and the date range.
            Widok("dziennik", eTabl.Zzzqa_Ama_Dziennik, f =>
            {
                DateTime dzis = DateTime.Today, pierwszy = new DateTime(dzis.Year, dzis.Month, 1);
                DateEdit od = Pole<DateEdit>(f, "date1"), doDnia = Pole<DateEdit>(f, "date2");
                LookUpEdit pracownik = Pole<LookUpEdit>(f, "lookGrid1"), operacja = Pole<LookUpEdit>(f, "lookGrid2");
                // The default range is the current month, from its first day to its last.
                Assert.Equal(new[] { pierwszy, pierwszy.AddMonths(1).AddDays(-1) }, new[] { od.DateTime, doDnia.DateTime });
                // The two look-ups show their "all" items through the ComboBox inside them.
                Assert.Equal("(wszyscy) (wszystkie)", string.Join(" ", new[] { pracownik, operacja }.Select(l => l.Controls.OfType<ComboBox>().Single().Text)));
                // The fourth entry is 40 days old, and a month has at most 31 days, so it always
                // falls before the 1st and is left out here. Entries 3, 2 and 1 are listed in that
                // order.
                Assert.Equal("Anna usuwa / Anna dodaje / Szef edytuje", Kolumna(f, "Polecenie").Replace(", ", " / "));
                // Gives row i's employee, operation, table and both row ids, joined by spaces. An
                // empty second id leaves a trailing space.
                Func<int, string> wpis = i => string.Join(" ", new[] { "Pracownik", "Operacja", "Tabela", "Id wiersza 1", "Id wiersza 2" }.Select(c => Dane(f).Rows[i][c]));
                // Row 1 is entry 2, Anna's add of a service setting. It has no second id, hence
                // the trailing space.
                Assert.Equal("Anna Nowak Dodawanie Ustawienia usług 1 ", wpis(1));
                // Row 2 is entry 1: employee 1 with row ids 7 and "x". "Szef" in the other
                // expectations is only the renamed command text.
                Assert.Equal("Jan Kowalski Edycja Zlecenia produkcyjne 7 x", wpis(2));
                // The Data column carries the database's time of the entry, which is today for the
                // entries not moved back.
                Assert.Equal(dzis, ((DateTime)Dane(f).Rows[2]["Data"]).Date);

                // Selecting employee 2 reloads at once and leaves her two entries.
                pracownik.EditValue = 2;
                Assert.Equal("Anna usuwa, Anna dodaje", Kolumna(f, "Polecenie"));
                // The operation list's indexes follow the eOperacje values. Changing ItemIndex is
                // followed by an explicit refresh here, and the view then shows only the delete.
                operacja.ItemIndex = (int)eOperacje.Usun;
                Wywolaj(f, "llblOdswierz_OpenLink", null, null);
                Assert.Equal("Anna usuwa", Kolumna(f, "Polecenie"));
                pracownik.EditValue = 1;
                // Employee 1 has no delete entries, so the table is empty and Kolumna gives "".
                Assert.Equal("", Kolumna(f, "Polecenie"));
                operacja.ItemIndex = (int)eOperacje.Edytuj;
                // Moving the start 45 days back, past the 40-day-old entry, reloads the view and
                // also applies the edit operation chosen just above.
                od.DateTime = dzis.AddDays(-45);
                Assert.Equal("Szef edytuje, Szef (od 40 dni)", Kolumna(f, "Polecenie"));
                // Ending the range yesterday drops today's edit and keeps only the entry moved 40
                // days back.
                doDnia.DateTime = dzis.AddDays(-1);
                Assert.Equal("Szef (od 40 dni)", Kolumna(f, "Polecenie"));
            }, () =>
            {
                // Entries written as the program writes them, by the employee logged in; the database stamps the time.
                glo.IdZalogowany = 1;
                // ExeCom runs the statement and logs it as an edit of row 7 with the second id
                // "x", under employee 1.
                Assert.True(MsSql.ExeCom("UPDATE Zzzqa_Ama_ZlecProd SET ZpUwagi = '' WHERE ZpId = 7", eTabl.Zzzqa_Ama_ZlecProd, eOperacje.Edytuj, 7, "x"));
                glo.IdZalogowany = 2;
                // An add that passes no row ids, written under employee 2.
                Assert.True(MsSql.ExeCom("INSERT INTO Zzzqa_Ama_UstUslug (UuIdUslugi, UuRodzaj) VALUES (3, 2)", eTabl.Zzzqa_Ama_UstUslug, eOperacje.Dodaj));
                Assert.True(MsSql.ExeCom("DELETE FROM Zzzqa_Ama_UstUslug", eTabl.Zzzqa_Ama_UstUslug, eOperacje.Usun, 5));
                glo.IdZalogowany = 1;
                Assert.True(MsSql.ExeCom("UPDATE Zzzqa_Ama_ZlecProd SET ZpUwagi = '' WHERE ZpId = 7", eTabl.Zzzqa_Ama_ZlecProd, eOperacje.Edytuj, 7));
                // The entries carry the database's own time. All four must be within 60 seconds of
                // NOW(), so none were written with a time from outside the database.
                Assert.Equal(4, MsSqlU.ExeComToInt("SELECT COUNT(*) FROM Zzzqa_Ama_Dziennik WHERE ABS(TIMESTAMPDIFF(SECOND, DzData, NOW())) < 60"));
                // The commands as written, for telling the rows apart; the last entry is moved 40 days back.
                Assert.True(MsSqlU.ExeCom("UPDATE Zzzqa_Ama_Dziennik SET DzPolecenie = CASE DzId WHEN 1 THEN 'Szef edytuje' WHEN 2 THEN 'Anna dodaje' " +
                    "WHEN 3 THEN 'Anna usuwa' ELSE 'Szef (od 40 dni)' END, DzData = IF(DzId = 4, DzData - INTERVAL 40 DAY, DzData)"));
            });
        }

        [Fact]
        public void Permissions_ListEachUserWithTheModulesGranted_AsGetUprawnieniaReadsThem()
        {
            // Permissions are seeded for employees 2, 1 and 3. The view must list exactly the two
            // employees Kowalski and Nowak.
            Widok("uprawnienia", eTabl.Zzzqa_Ama_Uprawnienia, f =>
            {
                Assert.False(Pole<GridView>(f, "mainView").OptionsBehavior.Editable);
                Assert.Equal("Kowalski, Nowak", Kolumna(f, "Nazwisko"));
                foreach (DataRow r in Dane(f).Rows)
                {
                    // GetUprawnienia checks the logged-in employee, so each row's employee is
                    // logged in before comparing.
                    glo.IdZalogowany = (int)r["Id"];
                    // The modules whose boolean column, named by en.Get, is ticked in this row.
                    string nadane = string.Join(", ", tab.Moduly.Where(m => (bool)r[en.Get(m)]).Select(m => m.ToString()));
                    // Employee 1's only seeded row is a denial, so it gets nothing. Employee 2's
                    // two granted rows give these two modules, and its denied row gives none.
                    Assert.Equal(glo.IdZalogowany == 1 ? "" : "Zzzqa_Ama_UstUslug, Zzzqa_Ama_Uprawnienia", nadane);
                    // The grid and GetUprawnienia must agree module by module.
                    Assert.Equal(nadane, string.Join(", ", tab.Moduly.Where(glo.GetUprawnienia).Select(m => m.ToString())));
                }
            }, () => Assert.True(MsSqlU.ExeCom("INSERT INTO Zzzqa_Ama_Uprawnienia (UpIdPracownika, UpIdModulu, UpUprawnienia) VALUES " +
                "(2, 7, 1), (2, 9, 1), (2, 6, 0), (1, 2, 0), (3, 2, 1)")));
        }
    }
}
