// Stand-in for the ERP's automation API (a host program that can't be had here): the financial documents of a
// session. FinManager loads settlements (nz__Finanse) and starts bank operations; a bank operation settles
// amounts of loaded settlements and Zapisz() writes it to nz_OperacjaBankowa, its settlements to nz_Rozliczenie
// and lowers each settled document's remaining amount (nzf_Wartosc), all in one transaction.
using System;
using System.Collections.Generic;
using System.Linq;
using MySqlConnector;

namespace InsERT
{
    public enum DokFinTypEnum { gtaDokFinTypOperacjaBankowa = 20 }
    public enum DokFinObiektTypEnum { gtaDokFinObiektKontrahent = 1 }

    public class FinManager
    {
        readonly Aplikacja app;
        internal FinManager(Aplikacja app) { this.app = app; }

        public FinDokument WczytajDokument(object id)
        {
            int nr = Convert.ToInt32(id);
            using (var cmd = new MySqlCommand("SELECT nzf_IdObiektu, nzf_NumerPelny, nzf_Wartosc FROM nz__Finanse WHERE nzf_Id = @id", app.Con()))
            {
                cmd.Parameters.AddWithValue("@id", nr);
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read()) throw new ArgumentException("Nie znaleziono rozrachunku o identyfikatorze " + nr + ".");
                    return new FinDokument(app, null) { Id = nr, IdObiektu = r.GetInt32(0), Numer = r.GetString(1), Pozostalo = r.GetDecimal(2) };
                }
            }
        }

        // idRachunku: the own company's bank account (Ban_Rachunki.KnbLp).
        public FinDokument DodajOperacjeBankowa(DokFinTypEnum typ, int idRachunku)
        {
            using (var cmd = new MySqlCommand("SELECT COUNT(*) FROM Ban_Rachunki r JOIN adr__Ewid a ON a.adr_Id = 1 AND a.adr_IdObiektu = r.IdObiektu WHERE r.KnbLp = @r", app.Con()))
            {
                cmd.Parameters.AddWithValue("@r", idRachunku);
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0) throw new ArgumentException("Brak rachunku bankowego podmiotu o identyfikatorze " + idRachunku + ".");
            }
            return new FinDokument(app, new Rozliczenia()) { Typ = typ, IdRachunku = idRachunku };
        }
    }

    public class FinDokument
    {
        Aplikacja app;
        internal int Id, IdObiektu, IdRachunku;
        internal string Numer;
        internal decimal Pozostalo;
        internal DokFinTypEnum Typ;

        internal FinDokument(Aplikacja app, Rozliczenia roz) { this.app = app; Rozliczenia = roz; if (roz != null) roz.Operacja = this; }

        public DateTime Data { get; set; } = DateTime.Today;
        public decimal WartoscPoczatkowaWaluta { get; set; }
        public string Tytulem { get; set; } = "";
        public Rozliczenia Rozliczenia { get; }

        public void ObiektPowiazanyWstaw(DokFinObiektTypEnum typ, int id) { Nowa(); IdObiektu = id; }

        public string GenerujTytul() => "Zapłata za: " + string.Join(", ", Nowa().Lista.Select(p => p.Key.Numer).Distinct());

        public void Zapisz()
        {
            var roz = Nowa();
            if (IdObiektu == 0) throw new InvalidOperationException("Operacja bankowa nie ma kontrahenta.");
            if (WartoscPoczatkowaWaluta <= 0) throw new InvalidOperationException("Kwota operacji bankowej musi być dodatnia.");
            if (roz.Lista.Any(p => p.Key.IdObiektu != IdObiektu)) throw new InvalidOperationException("Rozliczany dokument dotyczy innego kontrahenta.");
            if (roz.Lista.Sum(p => p.Value) > WartoscPoczatkowaWaluta) throw new InvalidOperationException("Rozliczenia przekraczają kwotę operacji.");
            var con = app.Con();
            using (var tr = con.BeginTransaction())
            {
                var cmd = new MySqlCommand("INSERT INTO nz_OperacjaBankowa (obk_Typ, obk_IdRachunku, obk_Data, obk_IdObiektu, obk_Kwota, obk_Tytul) " +
                    "VALUES (@t, @r, @d, @o, @k, @y)", con, tr);
                cmd.Parameters.AddWithValue("@t", (int)Typ); cmd.Parameters.AddWithValue("@r", IdRachunku);
                cmd.Parameters.AddWithValue("@d", Data); cmd.Parameters.AddWithValue("@o", IdObiektu);
                cmd.Parameters.AddWithValue("@k", WartoscPoczatkowaWaluta); cmd.Parameters.AddWithValue("@y", Tytulem ?? "");
                cmd.ExecuteNonQuery();
                int idOp = (int)cmd.LastInsertedId;
                foreach (var p in roz.Lista)
                {
                    cmd = new MySqlCommand("UPDATE nz__Finanse SET nzf_Wartosc = nzf_Wartosc - @k WHERE nzf_Id = @id AND nzf_Wartosc >= @k", con, tr);
                    cmd.Parameters.AddWithValue("@k", p.Value); cmd.Parameters.AddWithValue("@id", p.Key.Id);
                    if (cmd.ExecuteNonQuery() != 1) throw new InvalidOperationException("Kwota rozliczenia przekracza pozostałą kwotę dokumentu " + p.Key.Numer + ".");
                    cmd = new MySqlCommand("INSERT INTO nz_Rozliczenie (roz_IdOperacji, roz_IdDokumentu, roz_Kwota) VALUES (@o, @id, @k)", con, tr);
                    cmd.Parameters.AddWithValue("@o", idOp); cmd.Parameters.AddWithValue("@id", p.Key.Id); cmd.Parameters.AddWithValue("@k", p.Value);
                    cmd.ExecuteNonQuery();
                }
                tr.Commit();
                Id = idOp;
            }
            foreach (var p in roz.Lista) p.Key.Pozostalo -= p.Value;
        }

        public void Zamknij() { app = null; Rozliczenia?.Lista.Clear(); }

        // The open, unsaved bank operation's settlements; throws for a loaded settlement or a closed/saved document.
        internal Rozliczenia Nowa()
        {
            if (app == null) throw new InvalidOperationException("Dokument został zamknięty.");
            if (Rozliczenia == null || Id != 0) throw new InvalidOperationException("Dokumentu nie można zmieniać.");
            return Rozliczenia;
        }
    }

    public class Rozliczenia
    {
        internal FinDokument Operacja;
        internal readonly List<KeyValuePair<FinDokument, decimal>> Lista = new List<KeyValuePair<FinDokument, decimal>>();

        public void Rozlicz(FinDokument dok, decimal kwota)
        {
            if (dok == null || dok.Rozliczenia != null) throw new ArgumentException("Rozliczyć można tylko wczytany rozrachunek.");
            Operacja.Nowa();
            decimal juz = Lista.Where(p => p.Key.Id == dok.Id).Sum(p => p.Value);
            if (kwota <= 0 || juz + kwota > dok.Pozostalo) throw new ArgumentException("Kwota rozliczenia musi być dodatnia i nie większa niż pozostała kwota dokumentu " + dok.Numer + ".");
            Lista.Add(new KeyValuePair<FinDokument, decimal>(dok, kwota));
        }
    }
}
