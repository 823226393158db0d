/*
 * Exercises production orders, their labels and reports, and goods issues through FrmMain, against
 * a database that Otworz fills with fixed sample rows. Each test runs on its own thread through
 * Test, which also starts an Okna. Okna answers every modal window the code opens and records what
 * it showed, so the tests assert on okna.Log rather than on the screen. Printing is split in two:
 * the UI path is driven up to its print-mode dialog, which Okna cancels, and Drukuj then calls the
 * print worker directly to write PDFs. Pdf turns those PDFs into text with pdftotext.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using Pelmeto.Utils;
using Xunit;
using static Pelmeto.Tests.TestDb;
using C = Pelmeto.en.TypCiecia;
using R = Pelmeto.en.RodzajUslugi;

namespace Pelmeto.Tests
{
    // Production orders and goods issues through FrmMain. Each test runs on a thread of its own (the timers of its FrmMain die
    // with it); the modal windows the code opens are answered by Okna.
    public class OrdersTests
    {
        /// <summary>
        /// The sample dates are built from this year (and Rok - 1 for the rows meant to fall
        /// outside the range), so the expectations hold in any year.
        /// </summary>
        static readonly int Rok = DateTime.Today.Year;

        // Answers each modal window of this thread: message boxes are noted ("caption: text") and answered Yes/OK, the label
        // type is chosen, the print-mode dialog is noted and cancelled, the goods-issue window is noted (fields, rows) and closed.
        class Okna : IDisposable
        {
            /// <summary>
            /// Entries in the order the windows appeared: "caption: text" for message boxes, the
            /// caption for other windows, plus field and row lines for the goods-issue window.
            /// </summary>
            public readonly List<string> Log = new List<string>();
            /// <summary>
            /// The value set on the label-type radio group. A test changes it before triggering the
            /// next label print.
            /// </summary>
            public int Etykieta = 2;
            /// <summary>
            /// A Forms timer ticks through the thread's message loop, which a modal window keeps
            /// pumping, so it can answer windows opened by code that is blocked in ShowDialog.
            /// </summary>
            readonly System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// Keeps each form answered once: a form that is still visible on the next tick, before
            /// it closes, is neither answered nor logged again.
            /// </summary>
            readonly HashSet<Form> widziane = new HashSet<Form>();

            public Okna()
            {
                tim.Tick += (s, e) =>
                {
                    // Only modal, visible forms of this thread. ToList takes a copy because
                    // answering a form closes it and so changes OpenForms while it is being
                    // walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal && f.Visible).ToList())
                        if (widziane.Add(f)) f.DialogResult = Odpowiedz(f);
                };
                tim.Start();
            }

            DialogResult Odpowiedz(Form f)
            {
                // The message box is recognised by its type name. Its text is read from the
                // private field msgbox_text.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Log.Add(f.Text + ": " + Pole<string>(f, "msgbox_text"));
                    // Questions (caption "Pytanie") get Yes, so deletes go ahead. Every other
                    // message box gets OK.
                    return f.Text == "Pytanie" ? DialogResult.Yes : DialogResult.OK;
                }
                if (f is FrmWyborTypuDrukuEtykiet)
                {
                    // The label-type choice is made and accepted without a log entry, so only the
                    // print-mode dialog that follows shows in the log.
                    Pole<RadioGroup>(f, "radioGroupTypEtykiety").EditValue = Etykieta;
                    return DialogResult.OK;
                }
                Log.Add(f.Text);
                if (f is FrmAddWydanieZewnetrzne)
                {
                    // One line with each text field, marked "(edytowalne)" when not read-only, and
                    // " | OK" when a visible OK button is present. A read-only window therefore
                    // has neither.
                    Log.Add(string.Join(" | ", f.Controls.OfType<TextEdit>().Select(t => t.Text + (t.Properties.ReadOnly ? "" : " (edytowalne)"))) +
                        (f.Controls.OfType<Button>().Any(b => b.Visible && b.Text == "OK") ? " | OK" : ""));
                    // One line for each row of the window's grid, its values joined by spaces.
                    foreach (DataRow r in ((DataTable)f.Controls.OfType<GridPodstawowy>().Single().DataSource).Rows) Log.Add(string.Join(" ", r.ItemArray));
                }
                // Every other window, including the print-mode dialog, is cancelled, so the UI
                // itself never prints. Drukuj does the printing instead.
                return DialogResult.Cancel;
            }

            public void Dispose() => tim.Dispose();
        }

        static void Test(string baza, eTabl widok, Action<FrmMain, Okna> a) => NaWatku(() =>
        {
            // The using blocks dispose Okna first, then the form.
            using (FrmMain f = Otworz(baza))
            using (var okna = new Okna())
            {
                f.FlTabl = widok;
                a(f, okna);
            }
        });

        // Sample ERP rows (items 1, 2 of order document ZK 1/2026 for contractor 2, item 3 of ZK 2/2026 for contractor 3), one
        // settlement of contractor 2, a licence number for the report footer, five orders and three goods issues.
        static FrmMain Otworz(string nazwa)
        {
            // Each test gets its own database, with the prefix h8_ and the name passed in.
            TestDb.Open("h8_" + nazwa, sample: true);
            int r = Rok, p = Rok - 1;
            // Replaces the settlements with a single one for contractor 2. It also stores the
            // licence number through SzyfrHaslaU.ZaKoduj as @p0, then adds orders, their items and
            // goods issues with fixed ids. ZP 5 and WZ 7 are dated last year.
            Assert.True(MsSqlU.ExeCom("DELETE FROM nz__Finanse; INSERT INTO nz__Finanse (nzf_IdObiektu, nzf_Typ, nzf_NumerPelny, nzf_Data, nzf_TerminPlatnosci, " +
                "nzf_WartoscPierwotna, nzf_Wartosc) VALUES (2, 2, 'FZ 1', CURDATE(), CURDATE(), 100, 100); UPDATE Zzzqa_Eip_Ustawienia SET UsLicNr = @p0, UsLicNazwa = 'Stalbud'; " +
                // id, number, date, due, kind, cutting type, water grade, micro-joints, planned and actual minutes, owner, material, description, Azur, remarks, worker
                $"INSERT INTO Zzzqa_Ama_ZlecProd VALUES (1, 'ZP 1/{r}', '{r}-03-01', '{r}-03-04', 1, 1, 0, 1, 135, 60, 1, 1, 'Opis 1', 2, 'Uwagi 1', 1), " +
                $"(2, 'ZP 2/{r}', '{r}-03-02', NULL, 1, 2, 3, 0, 45, 0, 1, 1, '', 1, '', 1), (3, 'ZP 3/{r}', '{r}-03-03', NULL, 2, 0, 0, 0, 60, 0, 1, 1, '', 1, '', 1), " +
                $"(4, 'ZP 4/{r}', '{r}-03-04', NULL, 1, 3, 0, 0, 0, 0, 1, 1, '', 1, '', 1), (5, 'ZP 5/{p}', '{p}-03-05', NULL, 1, 1, 0, 0, 0, 0, 1, 1, '', 1, '', 1); " +
                // order, ERP order item, quantity, extra, realised
                "INSERT INTO Zzzqa_Ama_ZlecProdItem VALUES (1, 1, 1, 10, 2, 0), (2, 1, 2, 5, 0, 0), (3, 2, 3, 4, 0, 4), (4, 3, 1, 8, 0, 3), (5, 4, 2, 2, 0, 0), (6, 5, 3, 1, 0, 0); " +
                $"INSERT INTO Zzzqa_Ama_WydanieZewn VALUES (1, 'WZ 1/{r}', '{r}-03-05', 2), (2, 'WZ 2/{r}', '{r}-03-06', 3), (3, 'WZ 7/{p}', '{p}-03-07', 2); " +
                "INSERT INTO Zzzqa_Ama_WydanieZewnItem VALUES (1, 1, 4, 12.5), (2, 1, 1, 3), (3, 2, 1, 1)", SzyfrHaslaU.ZaKoduj("2174977")));
            // The form is built only after seeding, so its first view already holds these rows.
            return new FrmMain(Args("h8_" + nazwa));
        }

        static DataTable Dane(FrmMain f) => (DataTable)Pole<GridPodstawowy>(f, "gridMain").DataSource;
        /// <summary>
        /// Only this year's "/Rok" is removed. For example "ZP 1/Rok" becomes "ZP 1", while a
        /// last-year number keeps its year.
        /// </summary>
        static string Numery(FrmMain f) => string.Join(", ", Dane(f).Rows.Cast<DataRow>().Select(r => ((string)r["Numer"]).Replace("/" + Rok, "")));

        // Picks a filter item as the user does (through its list, which raises EditValueChanging).
        static void Wybierz(FrmMain f, string filtr, string tekst)
        {
            ComboBox c = Pole<LookUpEdit>(f, filtr).Controls.OfType<ComboBox>().Single();
            // An item missing from the list gives IndexOf -1, which clears the selection instead
            // of failing.
            c.SelectedIndex = c.Items.IndexOf(tekst);
        }

        static void Zaznacz(FrmMain f, params string[] numery)
        {
            // Ticks exactly the listed numbers and unticks every other row, so earlier ticks do
            // not carry over.
            foreach (DataRow r in Dane(f).Rows) r["colCheck"] = numery.Contains(((string)r["Numer"]).Replace("/" + Rok, ""));
        }

        // What FrmPasekPostepu's worker runs once the print dialogs are answered (those are seen in the UI try): PDFs into a folder.
        static string Drukuj(FrmMain f, eDruk typ, int kopie, string nazwa)
        {
            // A fresh folder per name, emptied first. Repeated calls with the same name therefore
            // keep only the last run's files.
            string k = Path.Combine(Path.GetTempPath(), "h8_" + nazwa);
            if (Directory.Exists(k)) Directory.Delete(k, true);
            Directory.CreateDirectory(k);
            var w = new WorkerPasek();
            // The arguments are the ticked rows, the target folder, save-as-PDF mode, the print
            // type, an empty string, false and the number of copies.
            w.ListaObiektow.AddRange(new object[] { Dane(f).Select("colCheck = 1"), k, enu.SposobDruku.ZapiszPdf, typ, "", false, kopie });
            // Runs the worker's DoWork body on this thread, so the files exist when it returns.
            Wywolaj(f, "DrukowanieRaportow", w, new DoWorkEventArgs(null));
            return k;
        }

        /// <summary>
        /// Sorted by ordinal-free default ordering of names, so the expected arrays must list files
        /// in that sorted order.
        /// </summary>
        static string[] Pliki(string k) => Directory.GetFiles(k).Select(Path.GetFileName).OrderBy(x => x).ToArray();

        static string Pdf(string k, string plik)
        {
            // pdftotext must be on the PATH. The "-" argument makes it write the text to standard
            // output, which is redirected here.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + Path.Combine(k, plik) + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // The output is read to the end before WaitForExit, so a large text cannot fill the
            // pipe and block the child process.
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        [Fact]
        public void OrdersView_ListsTheRangeByKindCuttingTypeAndStatus()
        {
            // Lists this year's orders and checks the row colours and the kind, cutting-type and
            // status filters.
            Test("widok", eTabl.Zzzqa_Ama_ZlecProd, (f, okna) =>
            {
                // Id and colCheck must be present alongside the displayed columns, because the
                // printing and selection code reads them.
                foreach (string c in new[] { "Id", "colCheck", "Ilość zrealizowana", t.Get(t.zp.ZpRodzaj), t.Get(t.zp.ZpTypCiecia), t.Get(t.zp.ZpNumerPelny) })
                    Assert.True(Dane(f).Columns.Contains(c), c);
                Assert.Equal(typeof(decimal), Dane(f).Columns["Ilość zrealizowana"].DataType);
                // ZP 5 is dated last year and falls outside the default range.
                Assert.Equal("ZP 1, ZP 2, ZP 3, ZP 4", Numery(f));
                // The RowStyle handler is called directly for row handles 0 to 3. Select is lazy,
                // so it runs only when ToArray is called.
                var kolory = Enumerable.Range(0, 4).Select(i =>
                {
                    var a = new RowStyleEventArgs(i, new DevExpress.Utils.AppearanceObject());
                    Wywolaj(f, "mainView_RowStyle", null, a);
                    return a.Appearance.ForeColor;
                });
                // The four orders differ in progress: ZP 2 is fully realised, ZP 3 partly
                // realised, and ZP 1 and ZP 4 not started.
                Assert.Equal(new[] { Color.HotPink, Color.Blue, Color.Green, Color.Red }, kolory.ToArray());

                LookUpEdit ciecie = Pole<LookUpEdit>(f, "lookGrid2");
                // Bending leaves only ZP 3 and disables the cutting-type filter, which does not
                // apply to bending.
                Wybierz(f, "lookGrid1", "Gięcie");
                Assert.Equal("ZP 3", Numery(f));
                Assert.False(ciecie.Enabled);
                Wybierz(f, "lookGrid1", "Cięcie");
                Assert.Equal("ZP 1, ZP 2, ZP 4", Numery(f));
                Assert.True(ciecie.Enabled);
                // The laser choice needs the explicit refresh below before the list narrows to ZP
                // 1.
                Wybierz(f, "lookGrid2", "Laser");
                Wywolaj(f, "llblOdswierz_OpenLink", null, null);
                Assert.Equal("ZP 1", Numery(f));
                Wybierz(f, "lookGrid1", "(wszystkie)");
                // Going back to all kinds resets the cutting-type filter to 0.
                Assert.Equal(0, ciecie.EditValue);
                Wybierz(f, "lookGrid3", "Zrealizowane");
                // Only ZP 2 has all its items realised (4 of 4). The partly realised ZP 3 counts
                // as not realised.
                Assert.Equal("ZP 2", Numery(f));
                Wybierz(f, "lookGrid3", "Niezrealizowane");
                Assert.Equal("ZP 1, ZP 3, ZP 4", Numery(f));
                // None of the filtering opened a window.
                Assert.Empty(okna.Log);
            });
        }

        [Fact]
        public void DeleteOrder_RefusedWhenStartedElseAskedAndDeletedWithItems()
        {
            Test("usun", eTabl.Zzzqa_Ama_ZlecProd, (f, okna) =>
            {
                GridView v = Pole<GridView>(f, "mainView");
                // ZP 3 has 3 of 8 realised, so it counts as started and must be refused without a
                // question.
                v.FocusedRowHandle = 2; // ZP 3: 3 of 8 realised
                Wywolaj(f, "llblUsun_OpenLink", null, null);
                Assert.Equal(new[] { "Uwaga: Nie można usunąć rozpoczętego zlecenia" }, okna.Log);
                v.FocusedRowHandle = 0;
                Wywolaj(f, "llblUsun_OpenLink", null, null);
                // ZP 1 is not started, so the question appears. Okna answers Yes, and the order is
                // deleted.
                Assert.Equal("Pytanie: Czy usunąć zaznaczony wiersz?", okna.Log.Last());
                Assert.Equal("ZP 2, ZP 3, ZP 4", Numery(f));
                Assert.Equal(0, v.FocusedRowHandle);
                // The order and its items 1 and 2 are gone from the database. ZP 5 is excluded by
                // ZpId < 5, while its item 6 remains.
                Assert.Equal("2 3 4 / 3 4 5 6", MsSqlU.ExeComToString("SELECT CONCAT((SELECT GROUP_CONCAT(ZpId ORDER BY ZpId SEPARATOR ' ') FROM Zzzqa_Ama_ZlecProd " +
                    "WHERE ZpId < 5), ' / ', (SELECT GROUP_CONCAT(ZpiId ORDER BY ZpiId SEPARATOR ' ') FROM Zzzqa_Ama_ZlecProdItem))"));
            });
        }

        [Fact]
        public void PrintOrders_APdfPerTickedOrderAndCopy()
        {
            Test("druk", eTabl.Zzzqa_Ama_ZlecProd, (f, okna) =>
            {
                // Called first with nothing ticked, to get the warning, and then again with two
                // orders ticked.
                Wywolaj(f, "llblDrukuj_OpenLink", null, null);
                Zaznacz(f, "ZP 1", "ZP 3");
                Wywolaj(f, "llblDrukuj_OpenLink", null, null);
                Assert.Equal(new[] { "Uwaga: Brak zaznaczonych wierszy", "Wybierz sposób druku zlecenia produkcyjnego" }, okna.Log);
                string k = Drukuj(f, eDruk.Zlecenie, 2, "druk");
                // One file per ticked order and copy. The number's spaces and slash become dashes,
                // and the copy number is appended.
                Assert.Equal(new[] { 1, 3 }.SelectMany(n => new[] { $"ZP_ZP-{n}-{Rok}_1.pdf", $"ZP_ZP-{n}-{Rok}_2.pdf" }), Pliki(k));
                string s = Pdf(k, $"ZP_ZP-1-{Rok}_2.pdf");
                // The PDF must carry the number, date, kind, cutting type, planned and actual
                // times, material, the ERP order and the licence footer.
                foreach (string x in new[] { $"ZP 1/{Rok}", $"{Rok}-03-01", "CIĘCIE", "LASER", "2 godz. 15 min.", "1 godz.", "Blacha stalowa 2 mm", "ZK 1/2026", "Licencja nr 213001" })
                    Assert.Contains(x, s);
            });
        }

        [Fact]
        public void PrintLabels_FromTheRowMenuPerItemWithNameOrSymbol()
        {
            Test("etykiety", eTabl.Zzzqa_Ama_ZlecProd, (f, okna) =>
            {
                var hit = new GridHitInfo();
                typeof(GridHitInfo).GetProperty("InRow").SetValue(hit, true);
                var a = new PopupMenuShowingEventArgs(new GridViewMenu(null), hit);
                Wywolaj(f, "mainView_PopupMenuShowing", null, a);
                // The third row-menu item, label printing, is expected after add and edit. Its
                // Click field is read here as a single delegate.
                Assert.Equal(new[] { "Dodaj llblDodaj_OpenLink", "Edytuj llblEdytuj_OpenLink", "Drukuj etykiety drukujEtykiety_Click" },
                    a.Menu.Items.Select(i => i.Caption + " " + ((Delegate)typeof(DevExpress.Utils.Menu.DXMenuItem).GetField("Click", Bf).GetValue(i)).Method.Name));
                // OnClick is invoked through reflection, as a menu click would invoke it.
                Wywolaj(a.Menu.Items[2], "OnClick");
                Assert.Equal(new[] { "Uwaga: Brak zaznaczonych wierszy" }, okna.Log);

                Zaznacz(f, "ZP 1");
                Wywolaj(a.Menu.Items[2], "OnClick");
                // With ZP 1 ticked, the label-type dialog is answered silently, so the print-mode
                // dialog is the last log entry.
                Assert.Equal("Wybierz sposób druku etykiet do zlecenia produkcyjnego", okna.Log.Last());
                string k = Drukuj(f, eDruk.ZlecenieNaklejka, 1, "etykiety");
                // ZP 1 has two items, so there is one label file per item, named by order number
                // and item symbol.
                Assert.Equal(new[] { $"ZP 1-{Rok}_BL-2_2.pdf", $"ZP 1-{Rok}_DET-01_1.pdf" }, Pliki(k));
                string s = Pdf(k, $"ZP 1-{Rok}_DET-01_1.pdf");
                // Label type 2 shows the quantity as "10 + 2" (quantity plus extra) and the
                // contractor's full name.
                foreach (string x in new[] { $"ZP 1/{Rok}", $"{Rok}-03-04", "Wspornik kątowy", "ocynk", "10 + 2", "Nazwa firmy", "Hurtownia Metali Jan Kowalski" })
                    Assert.Contains(x, s);

                // Label type 1 replaces the name with the company symbol.
                okna.Etykieta = 1;
                Wywolaj(a.Menu.Items[2], "OnClick");
                // The reused folder name clears the previous labels first, so this PDF comes from
                // the type-1 run.
                s = Pdf(Drukuj(f, eDruk.ZlecenieNaklejka, 1, "etykiety"), $"ZP 1-{Rok}_BL-2_2.pdf");
                foreach (string x in new[] { "Blacha stalowa 2 mm", "cięcie na wymiar", "Symbol firmy:", "KOWALSKI" }) Assert.Contains(x, s);
                Assert.DoesNotContain("Hurtownia", s);
            });
        }

        [Fact]
        public void GoodsIssues_ListedForTheRangeAndPrintedPerCopyWithItsLabel()
        {
            // Lists this year's goods issues and prints WZ 1 in three copies.
            Test("wydania", eTabl.Zzzqa_Ama_WydanieZewn, (f, okna) =>
            {
                Assert.True(Dane(f).Columns.Contains("Id") && Dane(f).Columns.Contains("colCheck"));
                // WZ 7 is dated last year and falls outside the range.
                Assert.Equal("WZ 1, WZ 2", Numery(f));
                Zaznacz(f, "WZ 1");
                Wywolaj(f, "llblDrukuj_OpenLink", null, null);
                Assert.Equal(new[] { "Wybierz sposób druku wydania zewnętrznego" }, okna.Log);
                string k = Drukuj(f, eDruk.WydanieZewn, 3, "wydania");
                // Three copies give three files.
                Assert.Equal(3, Pliki(k).Length);
                string s = Pdf(k, $"WZ_WZ-1-{Rok}_1.pdf");
                foreach (string x in new[] { "Oryginał", $"Numer: WZ 1/{Rok}", $"Data wydania: {Rok}-03-05", "Hurtownia Metali", "Wspornik kątowy", "Blacha stalowa", "Licencja nr 213001" })
                    Assert.Contains(x, s);
                // The decimal separator depends on the culture, hence the pattern.
                Assert.Matches(@"12[.,]50", s);
                // The second copy reads "Kopia" with no number, and the third reads "Kopia 2".
                Assert.Matches("Kopia\\s", Pdf(k, $"WZ_WZ-1-{Rok}_2.pdf"));
                Assert.Contains("Kopia 2", Pdf(k, $"WZ_WZ-1-{Rok}_3.pdf"));
            });
        }

        [Fact]
        public void GoodsIssueWindow_OpensReadOnlyFromTheSettlementsDetail()
        {
            // In the settlements view, the detail levels list contractor 2's orders and goods
            // issues, and a double click opens the goods issue read-only.
            Test("okno", eTabl.Zest_Rozrachunki, (f, okna) =>
            {
                Assert.Equal(new[] { "Zlecenia produkcyjne", "Wydania zewnętrzne" }, Dane(f).ChildRelations.Cast<DataRelation>().Select(r => r.RelationName));
                GridView zlecenia = Pole<GridView>(f, "viewLevel"), wydania = Pole<GridView>(f, "viewLevel2");
                Func<GridView, string> numery = v => string.Join(", ", Enumerable.Range(0, v.RowCount).Select(i => v.GetRowCellValue(i, "Numer")));
                // Orders belong to a contractor through their ERP order items. ZP 2 and ZP 5 use
                // item 3, which is contractor 3's, so contractor 2 gets ZP 1, 3 and 4.
                Assert.Equal($"ZP 1/{Rok}, ZP 3/{Rok}, ZP 4/{Rok}", numery(zlecenia));
                // Last year's WZ 7 is listed here too, older first. WZ 2 belongs to contractor 3.
                Assert.Equal($"WZ 7/{Rok - 1}, WZ 1/{Rok}", numery(wydania));

                wydania.FocusedRowHandle = 1;
                // A single click (Clicks = 1) must open nothing.
                Wywolaj(f, "viewLevel2_RowCellClick", wydania, new RowCellClickEventArgs(MouseButtons.Left, 1, 0, 0, 1, null));
                Assert.Empty(okna.Log);
                // A double click opens the window for the focused row 1, which is WZ 1.
                Wywolaj(f, "viewLevel2_RowCellClick", wydania, new RowCellClickEventArgs(MouseButtons.Left, 2, 0, 0, 1, null));
                Assert.Equal(4, okna.Log.Count);
                Assert.Equal($"Wydanie zewnętrzne WZ 1/{Rok}", okna.Log[0]);
                // No field is marked editable and no OK button is shown, so the window is
                // read-only.
                Assert.Equal($"WZ 1/{Rok} | {Rok}-03-05 | Hurtownia Metali Jan Kowalski | ul. Długa 12, 00-950 Warszawa", okna.Log[1]);
                Assert.Matches(@"^DET-01 Wspornik kątowy 12[.,]50$", okna.Log[2]);
                Assert.Matches(@"^BL-2 Blacha stalowa 2 mm 3[.,]00$", okna.Log[3]);
            });
        }

        [Fact]
        public void OrderReport_RowsByKindAndCuttingType_TimesSymbolsAndLicenceNumber()
        {
            // Only the seeded database is needed, so the form is built and disposed at once. The
            // reports then read the orders by id.
            NaWatku(() =>
            {
                Otworz("raport").Dispose();
                // order: cutting type cell, planned and actual time, rows shown (Mikromostki, Nazwa programu, Azur, Pomiary)
                var oczekiwane = new Dictionary<int, string>
                {
                    [1] = "LASER|2 godz. 15 min.|1 godz. |MNA-", [2] = "WODA Q|45 min.||MNA-", [3] = "|1 godz. ||---P", [4] = "GILOTYNA|||--AP",
                };
                foreach (var o in oczekiwane)
                    using (var r = new RepZlecProd(o.Key, 1))
                        Assert.Equal(o.Value, string.Join("|", new[] { "cellTypCiecia", "cellCzasPlan", "cellCzasFaktyczny" }.Select(n => Pole<XRControl>(r, n).Text)) + "|" +
                            string.Concat(new[] { "xrRowMikromostki", "xrRowNazwaProgramu", "xrRowAzur", "xrRowPomiaryTitle" }.Select(n => Pole<XRControl>(r, n).Visible ? n[5] : '-')));

                // Bending gives G whatever the cutting type. Cutting gives L or W by cutting type.
                // The "all" kind with a guillotine cut gives C, and cutting with the "all" cutting
                // type gives "".
                Assert.Equal(new[] { "G", "L", "W", "C", "" }, new[] { en.GetSymbol(R.Giecie, C.CiecieLaserem), en.GetSymbol(R.Ciecie, C.CiecieLaserem),
                    en.GetSymbol(R.Ciecie, C.CiecieWoda), en.GetSymbol(R.Wszystkie, C.CiecieGilotyna), en.GetSymbol(R.Ciecie, C.Wszystkie) });

                // Without a licence number the report footer (so the printing) stops with an error.
                Assert.True(MsSqlU.ExeCom("UPDATE Zzzqa_Eip_Ustawienia SET UsLicNr = ''"));
                // With the licence number empty, building the report fails with a FormatException.
                Assert.Throws<FormatException>(() => new RepZlecProd(1, 1));
            });
        }
    }
}
