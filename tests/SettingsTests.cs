/*
 * Integration tests for connection settings, start-up arguments, shortcuts, the About window,
 * activation keys and saving the view state on exit. The first test feeds start-up arguments to
 * SaverConfigU, saves the settings to a file, and reads them back three ways: from the arguments,
 * from the file, and from a shortcut command line split by Argv. That test then changes the
 * database through FrmStart and checks that the open MySQL connection stays where it was. The
 * shortcut test parses the written .lnk bytes by the Shell Link layout. The exit test saves state
 * from one FrmMain and checks that a second FrmMain shows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Pelmeto.Utils;
using Xunit;
using static Pelmeto.Tests.TestDb;

namespace Pelmeto.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Puts the six connection fields into one array so that Assert.Equal compares them element
        /// by element and reports which one differs.
        /// </summary>
        static string[] Wartosci(ConfigU c) => new[] { c.msServer, c.msDatabase, c.msUser, c.msPassword, c.sfOperator, c.sfPassword };

        // A command line split as Windows splits a shortcut's arguments (backslashes before a quote, quoted spaces).
        static string[] Argv(string linia)
        {
            var args = new List<string>();
            var a = new StringBuilder();
            // cudz is true while inside quotes, so whitespace there stays in the argument; jest
            // marks that an argument has started, so a bare "" still yields an empty argument.
            bool cudz = false, jest = false;
            // The loop runs one step past the end (i == Length) so that the last argument is
            // flushed without a trailing space.
            for (int i = 0; i <= linia.Length; i++)
            {
                int n = 0;
                // Counts a run of backslashes; what they become depends on whether a quote follows
                // them.
                while (i < linia.Length && linia[i] == '\\') { n++; i++; }
                // 2n backslashes before a quote give n backslashes and toggle quoting; 2n+1 give n
                // backslashes and a literal quote. For example, a\\"b c" yields the single
                // argument a\b c.
                if (i < linia.Length && linia[i] == '"') { a.Append('\\', n / 2); if (n % 2 == 1) a.Append('"'); else cudz = !cudz; jest = true; continue; }
                // Backslashes that are not followed by a quote are kept as they are.
                a.Append('\\', n);
                jest |= n > 0;
                if (i < linia.Length && (cudz || !char.IsWhiteSpace(linia[i]))) { a.Append(linia[i]); jest = true; continue; }
                // Whitespace outside quotes, or the end of the line, closes the current argument,
                // if one has started.
                if (jest) args.Add(a.ToString());
                a.Clear();
                jest = false;
            }
            return args.ToArray();
        }

        [Fact]
        public void ConnectionSettings_SavedToTheFileAndGivenAsShortcutArguments_ConnectTheSameWay()
        {
            TestDb.Open("h10_ustawienia");
            // The folder is deleted first, so Plik= names a file that does not exist yet on this
            // run.
            string katalog = Path.Combine(Path.GetTempPath(), "h10_ustawienia"), plik = Path.Combine(katalog, "Pelmeto.config.xml");
            if (Directory.Exists(katalog)) Directory.Delete(katalog, true);
            // The operator holds quotes and a trailing backslash, and the password holds a space,
            // an equals sign and a quote. These exercise the escaping in ConfigToArgsString
            // against Argv's splitting rules.
            var zapisane = new ConfigU { msServer = "127.0.0.1,3306", msDatabase = "test_h10_ustawienia", msUser = "pelmeto", msPassword = "pelmeto",
                sfOperator = "Jan \"Szef\" Nowak\\", sfPassword = "a b=\"c" };

            // Plik= of a file not there yet: the arguments before it stand, and it names the file saved after connecting.
            SaverConfigU.ReadStartArgs(new[] { "Serwer=127.0.0.1", "Plik=" + plik });
            Assert.Equal("127.0.0.1", SaverConfigU.config.msServer);
            // Plik= pointing to a missing file switches on saving to that file instead of failing.
            Assert.True(SaverConfigU.saveFileConfig);
            Assert.Equal(plik, SaverConfigU.FileName);
            SaverConfigU.SaveToFile(zapisane);
            // The saved password must not appear as the plain text of its element.
            Assert.DoesNotContain(">pelmeto</Haslo>", File.ReadAllText(plik));

            // Restarted with the same arguments: the saved file wins over the arguments before Plik=.
            SaverConfigU.ReadStartArgs(new[] { "Serwer=inny", "Baza=inna", "Plik=" + plik });
            // Serwer and Baza given before Plik= are overridden by the file's values.
            Assert.Equal(Wartosci(zapisane), Wartosci(SaverConfigU.config));

            // The two shortcuts' arguments, as FrmMain writes them, read back to the same settings.
            foreach (string linia in new[] { SaverConfigU.ConfigToArgsString(), "\"" + enu.eArgKeys.Plik + "=" + SaverConfigU.FileName + "\"" })
            {
                // Once the user argument is removed, pelmeto followed by a quote must not appear,
                // so the database password is not written plainly as a quoted argument.
                Assert.DoesNotContain("pelmeto\"", linia.Replace("Uzytkownik=pelmeto", ""));
                // Resets the config so that the asserted values can only come from parsing this
                // line.
                SaverConfigU.config = new ConfigU();
                SaverConfigU.ReadStartArgs(Argv(linia));
                Assert.Equal(Wartosci(zapisane), Wartosci(SaverConfigU.config));
            }
            Assert.True(MsSqlU.Start(SaverConfigU.config));

            // Opened as the menu opens it, OK with another database hands the settings on for the restart; the running
            // connection stays on the database it works in.
            Assert.True(MsSqlU.ExeCom("CREATE DATABASE IF NOT EXISTS test_h10_inna"));
            NaWatku(() =>
            {
                var f = new FrmStart(GloU.NazwaWersjaProg(), SaverConfigU.config, false);
                // The edits run from Shown because ShowDialog blocks until the dialog closes. Text
                // box 1 is the database field, as the next assertions show.
                f.Shown += (s, e) => { Pole<TextBox[]>(f, "pola")[1].Text = "test_h10_inna"; Pole<SimpleButton>(f, "btnOk").PerformClick(); };
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.True(f.Restart);
            });
            Assert.Equal("test_h10_inna", SaverConfigU.config.msDatabase);
            // The config now names the other database, but SELECT DATABASE() shows that the live
            // connection was not switched.
            Assert.Equal("test_h10_ustawienia", MsSqlU.ExeComToString("SELECT DATABASE()"));

            // A server that does not answer: no connection, and the open one stays (the dialog stays open, cancelling keeps it).
            Assert.False(MsSqlU.Start(new ConfigU { msServer = "127.0.0.9", msDatabase = "inna", msUser = "pelmeto", msPassword = "pelmeto" }));
            // The failed Start must leave the earlier connection open and still on its database.
            Assert.Equal(ConnectionState.Open, MsSqlU.ConnectState);
            Assert.Equal("test_h10_ustawienia", MsSqlU.ExeComToString("SELECT DATABASE()"));
        }

        [Fact]
        public void Shortcut_PointsAtTheProgramWithItsArgumentsAndFolder()
        {
            string lnk = Path.Combine(Path.GetTempPath(), "h10_skrot.lnk"), exe = typeof(FrmMain).Assembly.Location;
            // Each target gives the expected working folder; the third checks a root folder, whose
            // directory keeps its trailing backslash.
            foreach (var (cel, folder) in new[] { (exe, Path.GetDirectoryName(exe)), ("C:\\Program Files\\Pelmeto\\Pelmeto.exe", "C:\\Program Files\\Pelmeto"), ("C:\\Pelmeto.exe", "C:\\") })
            {
                string args = "\"Plik=C:\\Dane\\Zażółć.xml\" \"Serwer=127.0.0.1\"";
                ShortcutManager.CreateShortcut(lnk, cel, args);
                byte[] b = File.ReadAllBytes(lnk);
                // The first fields of a Shell Link file are its header size and class identifier.
                Assert.Equal(0x4C, BitConverter.ToInt32(b, 0));
                Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(b.Skip(4).Take(16).ToArray()));
                Assert.Equal(0x02 | 0x10 | 0x20 | 0x80, BitConverter.ToInt32(b, 0x14)); // LinkInfo, working folder, arguments, Unicode
                // The target size field holds the real file size when the target exists and 0
                // otherwise.
                Assert.Equal(File.Exists(cel) ? new FileInfo(cel).Length : 0, BitConverter.ToUInt32(b, 0x34));
                // With no ID-list flag set, LinkInfo starts right after the 0x4C-byte header. The
                // local path offset is read at +0x10, and the string data begins after LinkInfo's
                // own size at +0.
                int li = 0x4C, sciezka = li + BitConverter.ToInt32(b, li + 0x10), p = li + BitConverter.ToInt32(b, li);
                Assert.Equal(1, BitConverter.ToInt32(b, li + 8)); // VolumeIDAndLocalBasePath
                // The local base path is stored as a zero-terminated ANSI string, read here with
                // code page 1250 up to the first zero byte.
                Assert.Equal(cel, Encoding.GetEncoding(1250).GetString(b, sciezka, Array.IndexOf(b, (byte)0, sciezka) - sciezka));
                // Each string is a 16-bit character count followed by that many UTF-16 characters;
                // p advances past each string as it is read.
                Func<string> napis = () => { int n = BitConverter.ToUInt16(b, p); p += 2 + 2 * n; return Encoding.Unicode.GetString(b, p - 2 * n, 2 * n); };
                Assert.Equal(folder, napis());
                Assert.Equal(args, napis());
                // After the arguments only the 4-byte terminal block remains.
                Assert.Equal(p + 4, b.Length);
            }
        }

        [Fact]
        public void About_ShowsTheProgramsNameAndVersion()
        {
            string nazwa = GloU.NazwaWersjaProg();
            Assert.Matches(@"^Pelmeto \d+\.\d+\.\d+$", nazwa);
            using (var f = new FrmOprogramie())
            {
                // Single fails if no label, or more than one, starts with the name followed by a
                // line break.
                Label l = f.Controls.OfType<Label>().Single(x => x.Text.StartsWith(nazwa + Environment.NewLine));
                // The preferred height at the label's current width must fit its actual height, or
                // the text would be clipped.
                Assert.True(l.GetPreferredSize(new System.Drawing.Size(l.Width, 0)).Height <= l.Height, "the text does not fit");
            }
        }

        [Fact]
        public void ActivationKey_FirstByteIsTheChecksumOfTheNext30Nibbles()
        {
            // As FrmInfo.WczytajPlik reads a key: the hex byte of characters 0-1, then one nibble from each of characters 2-31.
            Func<string, bool> zgodny = k => int.Parse(k.Substring(0, 2), NumberStyles.HexNumber) ==
                MatmaU.Checksum(k.Substring(2, 30).Select(ch => byte.Parse(ch.ToString(), NumberStyles.HexNumber)).ToArray());
            // Only this exact key passes. Changing the first byte, the last nibble, or swapping
            // the first two nibbles each breaks the match, so the checksum depends on nibble
            // order.
            Assert.True(zgodny("9D0123456789ABCDEF0123456789ABCD"));
            Assert.False(zgodny("9E0123456789ABCDEF0123456789ABCD"));
            Assert.False(zgodny("9D0123456789ABCDEF0123456789ABCE"));
            Assert.False(zgodny("9D1023456789ABCDEF0123456789ABCD"));
            Assert.Equal(1, MatmaU.Checksum(new byte[30])); // never 0: WczytajPlik takes only a first byte above 0
        }

        // Wyjście: the filters and the column layout are saved, the Sfera session ended; the next start shows them, and closing
        // its window saves again.
        [Fact]
        public void Exit_SavesFiltersAndLayout_NextStartShowsThem()
        {
            NaWatku(() =>
            {
                // Runs on sample data so that the settlement grid has columns and rows to lay out.
                TestDb.Open("h10_wyjscie", sample: true);
                string[] args = Args("h10_wyjscie");
                string termin = en.Get(en.TypFaktury.Przetermin);
                var f = new FrmMain(args);
                f.Show();
                Pole<LookUpEdit>(f, "lookGrid1").EditValue = termin;
                Pole<DateEdit>(f, "date1").DateTime = new DateTime(2026, 1, 11);
                Pole<TextEdit>(f, "txtGrid1").Text = "Tytuł testowy";
                GridView v = Pole<GridView>(f, "mainView");
                v.Columns["Ulica"].Visible = false;
                v.Columns["Numer faktury"].Width = 130;
                Assert.True(SferaU.ZalogojSubiekt());
                // Calls the private menu handler directly; the form must dispose itself and end
                // the Sfera session.
                f.GetType().GetMethod("bbUstWyjscie_ItemClick", Bf).Invoke(f, new object[] { null, null });
                Assert.True(f.IsDisposed);
                Assert.Null(SferaU.Subiekt);

                // A second FrmMain on the same arguments must restore the filters, the hidden
                // column, the width and the column order.
                using (var g = new FrmMain(args))
                {
                    g.Show();
                    Assert.Equal(termin, Pole<LookUpEdit>(g, "lookGrid1").EditValue);
                    Assert.Equal(new DateTime(2026, 1, 11), Pole<DateEdit>(g, "date1").DateTime);
                    Assert.Equal("Tytuł testowy", Pole<TextEdit>(g, "txtGrid1").Text);
                    v = Pole<GridView>(g, "mainView");
                    Assert.False(v.Columns["Ulica"].Visible);
                    Assert.Equal(130, v.Columns["Numer faktury"].Width);
                    Assert.True(v.Columns["Numer faktury"].VisibleIndex < v.Columns["Data powstania"].VisibleIndex);
                    Pole<TextEdit>(g, "txtGrid1").Text = "Zamknięte oknem";
                    // Closing through the window must also save, so the new title text reaches the
                    // PaTxt1 column of the row for this view.
                    g.Close();
                    Assert.True(g.IsDisposed);
                }
                Assert.Equal("Zamknięte oknem", MsSqlU.ExeComToString("SELECT PaTxt1 FROM Zzzqa_Eip_Pamietanie WHERE PaIdView = @p0", (int)eTabl.Zest_Rozrachunki));
            });
        }
    }
}
