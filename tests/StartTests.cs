/*
 * Seeds a per-test database with contractors, bank accounts and settlement rows, then reads
 * settlements into a grid through tab.RozrachunkiToGrid and asserts on the resulting DataTable's
 * columns, rows and values. The remaining tests check, against the server, the SQL literal
 * helpers, the parsing of start arguments into SaverConfigU.config, and that SzyfrHaslaU encoding
 * round-trips. The database tests call TestDb.Open first, because the seed helpers and the grid
 * read use the connection it opens.
 */
using System;
using System.Data;
using System.Linq;
using Pelmeto.Utils;
using Xunit;

namespace Pelmeto.Tests
{
    public class StartTests
    {
        static readonly DateTime Dzis = DateTime.Today;

        /// <summary>
        /// Inserts one nz__Finanse row dated 20 days ago, due today plus dniDoTerminu. A negative
        /// value makes it overdue, so -3 is read back as 3 days late.
        /// </summary>
        static void Rozrachunek(int idKh, string nr, int dniDoTerminu, decimal pierwotna, decimal pozostala, int typ = 2)
        {
            Assert.True(MsSqlU.ExeCom("INSERT INTO nz__Finanse (nzf_IdObiektu, nzf_Typ, nzf_NumerPelny, nzf_Data, nzf_TerminPlatnosci, nzf_WartoscPierwotna, nzf_Wartosc) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", idKh, typ, nr, Dzis.AddDays(-20), Dzis.AddDays(dniDoTerminu), pierwotna, pozostala));
        }

        static void Kontrahenci()
        {
            Assert.True(MsSqlU.ExeCom("INSERT INTO adr__Ewid VALUES (1, 1, 8, 'Firma', 'Firma Sp. z o.o.', 'FIRMA', 'ul. Polna 1', '60-001', 'Poznań', '111-222-33-44'), " +
                "(2, 2, 1, 'Kontrahent', 'Kontrahent S.A.', 'KONTR', 'ul. Długa 2', '80-002', 'Gdańsk', '222'), (3, 3, 1, 'Bez konta', 'Bez konta s.c.', 'BK', 'ul. Krótka 3', '90-003', 'Łódź', '333')"));
            // Contractor 1 gets one account, contractor 2 gets two (KnbLp 2 and 3), and contractor
            // 3 gets none.
            Assert.True(MsSqlU.ExeCom("INSERT INTO Ban_Rachunki (KnbLp, IdObiektu, Numer) VALUES (1, 1, '12102040270000110200000001'), " +
                "(2, 2, '61109010140000071219812874'), (3, 2, '27124010371111001012345678')"));
        }

        static DataTable Rozrachunki(GridPodstawowy grid, en.TypFaktury typ)
        {
            // Reads rows for the window from 30 days ago to today, filtered by typ; the grid's
            // DataSource then holds the result table.
            tab.RozrachunkiToGrid(grid, false, true, eTabl.Zest_Rozrachunki, typ, 0, Dzis.AddDays(-30), Dzis);
            return (DataTable)grid.DataSource;
        }

        [Fact]
        public void Start_CreatesOwnTablesAndListsUnpaidSettlements()
        {
            TestDb.Open("start");
            Kontrahenci();
            // F 1 is three days overdue with 80 of 100 left, F 2 belongs to the contractor without
            // accounts, F 3 is fully paid, and FS 4 uses typ 1.
            Rozrachunek(2, "F 1", -3, 100m, 80m);
            Rozrachunek(3, "F 2", 5, 50m, 50m);
            Rozrachunek(2, "F 3", 1, 10m, 0m);
            Rozrachunek(2, "FS 4", 1, 10m, 10m, 1);
            Assert.True(tab.SprawdzWersje());
            Assert.NotNull(MsSqlU.ExeComToDataRow("SELECT * FROM Zzzqa_Eip_Ustawienia WHERE UsId = 1"));

            DataTable dt = Rozrachunki(new GridPodstawowy(), en.TypFaktury.Wszystkie);
            foreach (string col in new[] { "Id", "IdKh", "Nazwa kontrahenta", "Ulica", "NrSeryjny", "Wojewodztwo", "Numer faktury", "Data powstania", "Termin płatności",
                "Liczba dni spóźnienia", "Kwota pierwotna", "Kwota pozostała do zapłaty", "Kwota przelewu", "Nr konta bankowego", "Ilosc kont", "Flaga", "Flaga komentarz", "colCheck", "colCheckEnabled" })
                Assert.True(dt.Columns.Contains(col), col);
            // Only F 1 and F 2 come back, so the paid row and the typ 1 row are left out.
            Assert.Equal(new[] { "F 1", "F 2" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["Numer faktury"]).ToArray());
            DataRow f1 = dt.Rows[0];
            Assert.Equal(2, (int)f1["IdKh"]);
            Assert.Equal("Gdańsk", f1["Wojewodztwo"]);
            Assert.Equal(3, (int)f1["Liczba dni spóźnienia"]);
            // The transfer amount is the remaining 80, not the original 100.
            Assert.Equal(80m, (decimal)f1["Kwota przelewu"]);
            // Contractor 2 has two accounts, and this column holds 2, the first of their KnbLp
            // values.
            Assert.Equal(2, (int)f1["Nr konta bankowego"]);
            Assert.Equal(2, (int)f1["Ilosc kont"]);
            Assert.False((bool)f1["colCheck"]);
            Assert.True((bool)f1["colCheckEnabled"]);
            // F 2's contractor has no account, and its checkbox is disabled.
            Assert.False((bool)dt.Rows[1]["colCheckEnabled"]);
        }

        [Fact]
        public void TermFilter_SelectsByDaysLateAgainstToday()
        {
            TestDb.Open("termin");
            Kontrahenci();
            // One row per due offset, chosen so that each filter band below has members on both
            // sides of its edges.
            foreach (int dni in new[] { -70, -40, -20, -10, -5, -2, 0, 2, 5 }) Rozrachunek(2, "D" + dni, dni, 1m, 1m);
            GridPodstawowy grid = new GridPodstawowy();
            Func<en.TypFaktury, string> numery = typ => string.Join(" ", Rozrachunki(grid, typ).Rows.Cast<DataRow>().Select(r => (string)r["Numer faktury"]));
            Assert.Equal("D-70 D-40 D-20 D-10 D-5 D-2 D0 D2 D5", numery(en.TypFaktury.Wszystkie));
            Assert.Equal("D0 D2 D5", numery(en.TypFaktury.Terminowe));
            Assert.Equal("D0", numery(en.TypFaktury.TerminoweDzisiaj));
            // D5 falls outside the three-day window, while D0 and D2 fall inside.
            Assert.Equal("D0 D2", numery(en.TypFaktury.Terminowe3dni));
            Assert.Equal("D-70 D-40 D-20 D-10 D-5 D-2", numery(en.TypFaktury.Przetermin));
            Assert.Equal("D-2", numery(en.TypFaktury.PrzeterminDo3dni));
            Assert.Equal("D-5", numery(en.TypFaktury.Przetermin4_7dni));
            Assert.Equal("D-40", numery(en.TypFaktury.Przetermin31_45dni));
            // D-10 and D-20 appear only here, since no narrower overdue band shown covers them.
            Assert.Equal("D-70 D-40 D-20 D-10", numery(en.TypFaktury.PrzeterminPow7dni));
            Assert.Equal("D-70", numery(en.TypFaktury.PrzeterminPow60dni));
        }
    }

    public class UtilsTests
    {
        [Fact]
        public void SqlLiterals_ReadBackByTheServer()
        {
            TestDb.Open("literaly");
            // kU.s must quote the apostrophe and backslash so that the server returns the text
            // unchanged.
            Assert.Equal("O'Brien \\ x", MsSqlU.ExeComToString("SELECT " + kU.s("O'Brien \\ x")));
            // Both null and DBNull become the bare literal NULL, not a quoted string.
            Assert.Equal("NULL", kU.s(null));
            Assert.Equal("NULL", kU.s(DBNull.Value));
            DateTime d = new DateTime(2026, 3, 7, 14, 5, 9);
            // The kU.d literal must survive a DATETIME cast to the exact second.
            Assert.Equal(d, (DateTime)MsSqlU.ExeComToObject("SELECT CAST(" + kU.d(d) + " AS DATETIME)"));
        }

        [Fact]
        public void StartArgs_SetTheConnectionSettings()
        {
            // The quotes around the Baza argument are stripped, Haslo splits only at the first
            // '=', and an empty value yields "".
            SaverConfigU.ReadStartArgs(new[] { "Serwer=127.0.0.1", "\"Baza=erp test\"", "Uzytkownik=pelmeto", "Haslo=a=b", "Operator=Szef", "HasloOperatora=" });
            ConfigU c = SaverConfigU.config;
            Assert.Equal(new[] { "127.0.0.1", "erp test", "pelmeto", "a=b", "Szef", "" }, new[] { c.msServer, c.msDatabase, c.msUser, c.msPassword, c.sfOperator, c.sfPassword });
        }

        [Fact]
        public void Encoding_RoundTripsAndNeverThrows()
        {
            foreach (string s in new[] { "", "2162688", "Zażółć gęślą jaźń" })
                Assert.Equal(s, SzyfrHaslaU.OdKoduj(SzyfrHaslaU.ZaKoduj(s)));
            // Encoding must change the text, and decoding must still restore it.
            Assert.NotEqual("2162688", SzyfrHaslaU.ZaKoduj("2162688"));
            // Decoding text that was never encoded returns a value instead of throwing.
            Assert.NotNull(SzyfrHaslaU.OdKoduj("to nie jest zakodowane"));
        }
    }
}
