using System;
using System.IO;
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
