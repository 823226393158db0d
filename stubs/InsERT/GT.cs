// Stand-in for the ERP's automation API (namespace InsERT): the ERP programs it drives are a host program that
// can't be had here and no registry serves them. GT.Uruchom() logs an operator into the ERP database stand-in
// (MariaDB, tables of stubs/erp/schema.sql) over its own MySqlConnector connection, checking the operator and
// password against pd_Uzytkownik, and gives a Subiekt or Rewizor session with the own company's name and NIP
// and a FinManager (Fin.cs). Enum values are the stand-in's own.
using System;
using MySqlConnector;

namespace InsERT
{
    public enum ProduktEnum { gtaProduktSubiekt = 1, gtaProduktRewizor = 2 }

    public class GT
    {
        public ProduktEnum Produkt = ProduktEnum.gtaProduktSubiekt;
        public string Serwer = "", Baza = "", Uzytkownik = "", UzytkownikHaslo = "", Operator = "", OperatorHaslo = "";

        // Returns a Subiekt or a Rewizor (as Produkt says); throws when the database or the operator login fails.
        public Aplikacja Uruchom()
        {
            var cs = new MySqlConnectionStringBuilder { Server = (Serwer ?? "").Trim(), Database = Baza, UserID = Uzytkownik, Password = UzytkownikHaslo, NoBackslashEscapes = true };
            int i = cs.Server.LastIndexOfAny(new[] { ',', ':' });   // "host,port" as SQL Server names it, or "host:port"
            if (i > 0 && uint.TryParse(cs.Server.Substring(i + 1), out uint port)) { cs.Port = port; cs.Server = cs.Server.Substring(0, i); }
            var con = new MySqlConnection(cs.ConnectionString);
            try
            {
                con.Open();
                string imie = null, nazwisko = null, haslo = null;
                using (var cmd = new MySqlCommand("SELECT uz_Imie, uz_Nazwisko, uz_Haslo FROM pd_Uzytkownik WHERE uz_Identyfikator = @o", con))
                {
                    cmd.Parameters.AddWithValue("@o", Operator ?? "");
                    using (var r = cmd.ExecuteReader())
                        if (r.Read()) { imie = r.GetString(0); nazwisko = r.GetString(1); haslo = r.GetString(2); }
                }
                if (haslo == null || !string.Equals(haslo, OperatorHaslo ?? "", StringComparison.Ordinal))
                    throw new UnauthorizedAccessException("Nieprawidłowy operator lub hasło operatora: '" + Operator + "'.");
                Aplikacja app = Produkt == ProduktEnum.gtaProduktRewizor ? new Rewizor() : (Aplikacja)new Subiekt();
                app.Polaczenie = con;
                app.Operator = (imie + " " + nazwisko).Trim();
                using (var cmd = new MySqlCommand("SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_Id = 1", con))
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read()) throw new InvalidOperationException("Baza '" + Baza + "' nie zawiera danych podmiotu.");
                    app.Podmiot = r.GetString(0); app.NIP = r.GetString(1);
                }
                app.FinManager = new FinManager(app);
                return app;
            }
            catch { con.Dispose(); throw; }
        }
    }

    public abstract class Aplikacja
    {
        internal MySqlConnection Polaczenie;
        public string Operator { get; internal set; }
        public string Podmiot { get; internal set; }
        public string NIP { get; internal set; }
        public FinManager FinManager { get; internal set; }

        internal MySqlConnection Con()
        {
            if (Polaczenie == null) throw new InvalidOperationException("Sesja została zakończona.");
            if (Polaczenie.State != System.Data.ConnectionState.Open) { Polaczenie.Close(); Polaczenie.Open(); }
            return Polaczenie;
        }

        public void Zakoncz() { Polaczenie?.Dispose(); Polaczenie = null; }
    }

    public class Subiekt : Aplikacja { }
    public class Rewizor : Aplikacja { }
}
