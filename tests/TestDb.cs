using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Pelmeto;
using Pelmeto.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelmeto.Tests
{
    /// <summary>
    /// A fresh ERP stand-in database on the local MariaDB (started by test.sh), connected as the program connects.
    /// </summary>
    public static class TestDb
    {
        public const BindingFlags Bf = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Pole<T>(object o, string nazwa) => (T)o.GetType().GetField(nazwa, Bf).GetValue(o);
        public static object Wywolaj(object o, string metoda, params object[] args) => o.GetType().GetMethod(metoda, Bf).Invoke(o, args);

        /// <summary>The program's start arguments pointing at test database test_name.</summary>
        public static string[] Args(string name) => new[] { "Serwer=127.0.0.1", "Baza=test_" + name, "Uzytkownik=pelmeto", "Haslo=pelmeto", "Operator=Szef", "HasloOperatora=" };

        /// <summary>
        /// Runs the action on an STA thread of its own (its FrmMain timers die with it): a window left open fails the test
        /// instead of blocking it. No form of the thread stays behind (MsgU shows a worker's messages on OpenForms[0]).
        /// </summary>
        public static void NaWatku(Action a)
        {
            Exception blad = null;
            var th = new Thread(() =>
            {
                try { a(); }
                catch (Exception e) { blad = e is TargetInvocationException ? e.InnerException : e; }
                finally
                {
                    SferaU.ZakonczWszystkie();
                    glo.IdZalogowany = 0;
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) f.Dispose();
                }
            }) { IsBackground = true };
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            Assert.True(th.Join(TimeSpan.FromSeconds(60)), "a window was left open");
            if (blad != null) ExceptionDispatchInfo.Capture(blad).Throw();
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "erp", "schema.sql"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static void Open(string name, bool sample = false)
        {
            SaverConfigU.config = new ConfigU { msServer = "127.0.0.1", msDatabase = "", msUser = "pelmeto", msPassword = "pelmeto", sfOperator = "Szef", sfPassword = "" };
            Assert.True(MsSqlU.Start(SaverConfigU.config));
            string db = "test_" + name;
            Assert.True(MsSqlU.ExeCom("DROP DATABASE IF EXISTS " + db + "; CREATE DATABASE " + db));
            SaverConfigU.config.msDatabase = db;
            Assert.True(MsSqlU.Start(SaverConfigU.config));
            string sql = File.ReadAllText(Path.Combine(Root, "stubs", "erp", "schema.sql"));
            if (sample) sql += File.ReadAllText(Path.Combine(Root, "stubs", "erp", "sample.sql"));
            Assert.True(MsSqlU.ExeCom(sql));
            tab.UtworzTabele();
        }
    }
}
