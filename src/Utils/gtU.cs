namespace Pelmeto.Utils
{
    /// <summary>
    /// Nazwy tabel i kolumn bazy ERP (nazwy członków są nazwami w bazie).
    /// </summary>
    public class gtU
    {
        /// <summary>Nazwy tabel</summary>
        public enum na { adr__Ewid, Adr_Adresy, Ban_Rachunki, tw__Towar, dok__Dokument, dok_Pozycja, nz__Finanse, pd_Uzytkownik, fl__Flagi, fl_Wartosc }

        /// <summary>Adresy (adr__Ewid) i widok Adr_Adresy</summary>
        public enum adr { adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_Symbol, adr_Ulica, adr_Kod, adr_Miejscowosc, adr_NIP, knt_numer, Nazwa, Ulica, NrSeryjny, Wojewodztwo }

        /// <summary>Rachunki bankowe</summary>
        public enum rb { KnbLp, IdObiektu, Numer }

        /// <summary>Towary i usługi</summary>
        public enum tw { tw_Id, tw_Symbol, tw_Nazwa, tw_Rodzaj }

        /// <summary>Dokumenty</summary>
        public enum dok { id, numerPelny, idOdbiorcy, data }

        /// <summary>Pozycje dokumentów</summary>
        public enum ob { idPozycji, idDokumentu, idTowaru, Pozycja, Opis }

        /// <summary>Rozrachunki</summary>
        public enum nzf { nzf_Id, nzf_IdObiektu, nzf_Typ, nzf_NumerPelny, nzf_Data, nzf_TerminPlatnosci, nzf_WartoscPierwotna, nzf_Wartosc }

        /// <summary>Użytkownicy</summary>
        public enum uz { uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko }

        /// <summary>Flagi i ich wartości</summary>
        public enum fl { flg_Id, flg_Text, flg_IdGrupy, flw_IdObiektu, flw_IdFlagi, flw_IdGrupyFlag, flw_Komentarz }
    }
}
