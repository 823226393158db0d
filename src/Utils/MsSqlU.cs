using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Pelmeto.Utils
{
    // The program's database connection. SQL Server is stood in for by MariaDB (MySqlConnector);
    // the session runs with NO_BACKSLASH_ESCAPES so string literals read as SQL Server reads them.
    public class MsSqlU
    {
        public delegate void ConnectStateChangeDelegate(object sender, StateChangeEventArgs e);
        public static event ConnectStateChangeDelegate ConnectStateChange;

        static readonly object zamek = new object();
        static MySqlConnection con;
        internal static string OstatniBlad = "";

        public static DbConnection Connection { get { return con; } }

        public static ConnectionState ConnectState { get { return con == null ? ConnectionState.Closed : con.State; } }

        // Opens a new connection from the settings and then closes the previous one; false on failure (the previous one stays).
        // tylkoProba: the new connection is only tried and closed again, the previous one stays in use.
        public static bool Start(ConfigU c, bool tylkoProba = false)
        {
            lock (zamek)
            {
                MySqlConnection nowe = null;
                try
                {
                    string serwer = c == null ? "" : c.msServer.Trim();
                    if (serwer.Length == 0) throw new ArgumentException("Nie podano nazwy serwera.");
                    var b = new MySqlConnectionStringBuilder
                    {
                        Database = c.msDatabase, UserID = c.msUser, Password = c.msPassword,
                        AllowUserVariables = true, TreatTinyAsBoolean = true, NoBackslashEscapes = true, CharacterSet = "utf8mb4"
                    };
                    int i = serwer.LastIndexOfAny(new[] { ',', ':' });
                    uint port;
                    if (i > 0 && uint.TryParse(serwer.Substring(i + 1), out port)) { b.Port = port; serwer = serwer.Substring(0, i); }
                    b.Server = serwer;
                    nowe = new MySqlConnection(b.ConnectionString);
                    nowe.Open();
                    using (var cmd = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", nowe))
                        cmd.ExecuteNonQuery();
                    if (tylkoProba) { nowe.Dispose(); return true; }
                    if (con != null) con.Close();
                    con = nowe;
                    con.StateChange += (s, e) => { var h = ConnectStateChange; if (h != null) h(s, e); };
                    if (ConnectStateChange != null) ConnectStateChange(con, new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
                    OstatniBlad = "";
                    return true;
                }
                catch (Exception ex)
                {
                    OstatniBlad = ex.Message;
                    if (nowe != null) nowe.Dispose();
                    return false;
                }
            }
        }

        public static string GetServerName()
        {
            string nazwa = ConnectState == ConnectionState.Open ? ExeComToString("SELECT @@hostname") : "";
            return nazwa.Length > 0 ? nazwa : con == null ? "" : con.DataSource;
        }

        // Reply to a WM_COPYDATA probe: 1 while connected.
        public static IntPtr TestWndProcMsg(IntPtr lParam)
        {
            return ConnectState == ConnectionState.Open ? (IntPtr)1 : IntPtr.Zero;
        }

        // Runs one command under the lock; errors are shown (outside the lock) and give the failure value.
        static T Wykonaj<T>(string sql, object[] args, Func<MySqlCommand, T> f, T blad)
        {
            string komunikat;
            try
            {
                lock (zamek)
                {
                    if (con == null || con.State != ConnectionState.Open) throw new InvalidOperationException("Brak połączenia z bazą danych.");
                    using (var cmd = new MySqlCommand(sql, con))
                    {
                        for (int i = 0; args != null && i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                        return f(cmd);
                    }
                }
            }
            catch (Exception ex) { komunikat = ex.Message; }
            MsgU.ErrorStandart(komunikat);
            return blad;
        }

        static DataTable Tabela(MySqlCommand cmd)
        {
            var dt = new DataTable();
            using (var da = new MySqlDataAdapter(cmd)) da.Fill(dt);
            return dt;
        }

        public static bool ExeCom(string sql) { return ExeCom(sql, null); }
        public static bool ExeCom(string sql, params object[] args)
        {
            return Wykonaj(sql, args, c => { c.ExecuteNonQuery(); return true; }, false);
        }

        public static DataRow ExeComToDataRow(string sql) { return ExeComToDataRow(sql, null); }
        public static DataRow ExeComToDataRow(string sql, params object[] args)
        {
            return Wykonaj(sql, args, c => { DataTable dt = Tabela(c); return dt.Rows.Count > 0 ? dt.Rows[0] : null; }, null);
        }

        public static DataTable ExeComToDataTable(string sql) { return ExeComToDataTable(sql, null); }
        public static DataTable ExeComToDataTable(string sql, params object[] args)
        {
            return Wykonaj(sql, args, Tabela, null) ?? new DataTable();
        }

        public static object ExeComToObject(string sql) { return ExeComToObject(sql, null); }
        public static object ExeComToObject(string sql, params object[] args)
        {
            return Wykonaj(sql, args, c => c.ExecuteScalar(), null);
        }

        public static string ExeComToString(string sql) { return ExeComToString(sql, null); }
        public static string ExeComToString(string sql, params object[] args)
        {
            object o = ExeComToObject(sql, args);
            return o == null ? "" : o.ToString();
        }

        public static int ExeComToInt(string sql) { return ExeComToInt(sql, null); }
        public static int ExeComToInt(string sql, params object[] args)
        {
            return kU.ObjectToInt(ExeComToObject(sql, args));
        }
    }
}
