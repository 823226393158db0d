/*
 * Holds the column names of the program's own tables as enums, whose member names tab uses
 * verbatim in CREATE TABLE and in queries. Get maps some columns to grid headers. Each Get
 * overload switches on one enum and falls back to the member name, so a column without a case
 * keeps its raw name as its caption. wz reuses the zp caption for the number, so both grids show
 * the same header.
 */
namespace Pelmeto
{
    /// <summary>
    /// Kolumny tabel programu (nazwy członków są nazwami kolumn) i ich nagłówki w siatce.
    /// </summary>
    public class t
    {
        /// <summary>Zzzqa_Ama_ZlecProd</summary>
        public enum zp
        {
            /// <summary>
            /// Renaming a member renames the database column in every query and in the table
            /// definition built by tab.
            /// </summary>
            ZpId, ZpNumerPelny, ZpData, ZpDataKoncRealiz, ZpRodzaj, ZpTypCiecia, ZpJakosCieciaWoda, ZpMikromostki,
            ZpCzasPlanowany, ZpCzasFaktyczny, ZpWlasnoscMaterialu, ZpIdMaterialu, ZpOpis, ZpAzur, ZpUwagi, ZpIdPracownika
        }

        /// <summary>Zzzqa_Ama_ZlecProdItem</summary>
        public enum zpi { ZpiId, ZpiIdZlecProd, ZpiIdDokPoz, ZpiIlosc, ZpiIloscDodatk, ZpiIloscZrealiz }

        /// <summary>Zzzqa_Ama_WydanieZewn</summary>
        public enum wz { WzId, WzNumerPelny, WzData, WzIdOdbiorcy }

        /// <summary>Zzzqa_Ama_WydanieZewnItem</summary>
        public enum wzi { WziId, WziIdWydania, WziIdTowaru, WziIlosc }

        /// <summary>Zzzqa_Ama_UstUslug</summary>
        public enum uu { UuId, UuIdUslugi, UuRodzaj, UuTypCiecia }

        /// <summary>Zzzqa_Ama_Dziennik</summary>
        public enum dz { DzId, DzData, DzIdPracownika, DzIdWiersza1, DzIdWiersza2, DzOperacja, DzPolecenie, DzTabela }

        /// <summary>Zzzqa_Ama_Uprawnienia</summary>
        public enum up { UpId, UpIdPracownika, UpIdModulu, UpUprawnienia }

        /// <summary>Zzzqa_Eip_Ustawienia</summary>
        public enum us
        {
            /// <summary>
            /// tab reads and writes only the settings row with UsId = 1.
            /// </summary>
            UsId, UsWersja, UsKatalog, UsSferaProdukt, UsLicNr, UsLicNazwa, UsLicUlica, UsLicNrDomu, UsLicNrLokalu, UsLicKodPt,
            UsLicMiejsc, UsLicPoczta, UsLicNip, UsLicEmail, UsLicTel, UsLicKlucz
        }

        /// <summary>Zzzqa_Eip_Pamietanie</summary>
        public enum pa
        {
            /// <summary>
            /// tab stores an eTabl number in PaIdView and that view's serialised grid layout in
            /// PaLayout.
            /// </summary>
            PaId, PaIdView, PaLook1, PaLook2, PaLook3, PaLook4, PaDate1, PaDate2, PaDate3, PaDate4, PaTxt1,
            PaCheckedCombo1, PaCheckedCombo2, PaLayout
        }

        public static string Get(zp item)
        {
            switch (item)
            {
                // These texts become SQL column aliases and DataTable column names in tab, and tab
                // looks columns up by them, so a change here changes those lookups.
                case zp.ZpNumerPelny: return "Numer";
                case zp.ZpData: return "Data zlecenia";
                case zp.ZpDataKoncRealiz: return "Termin realizacji";
                case zp.ZpRodzaj: return "Rodzaj";
                case zp.ZpTypCiecia: return "Typ cięcia";
                case zp.ZpCzasPlanowany: return "Czas planowany [min]";
                case zp.ZpCzasFaktyczny: return "Czas faktyczny [min]";
                case zp.ZpOpis: return "Opis";
                case zp.ZpUwagi: return "Uwagi";
            }
            // Id columns and any other unlisted member fall back to the member name, e.g. ZpId
            // gives ZpId.
            return item.ToString();
        }

        public static string Get(wz item)
        {
            switch (item)
            {
                case wz.WzNumerPelny: return Get(zp.ZpNumerPelny);
                case wz.WzData: return "Data wydania";
                case wz.WzIdOdbiorcy: return "Odbiorca";
            }
            return item.ToString();
        }

        public static string Get(uu item)
        {
            switch (item)
            {
                case uu.UuIdUslugi: return "Usługa";
                case uu.UuRodzaj: return "Rodzaj";
                case uu.UuTypCiecia: return "Typ cięcia";
            }
            return item.ToString();
        }

        public static string Get(dz item)
        {
            switch (item)
            {
                // Returned texts become DataTable column names, so two members of one enum must
                // not share a caption.
                case dz.DzData: return "Data";
                case dz.DzIdPracownika: return "Pracownik";
                case dz.DzIdWiersza1: return "Id wiersza 1";
                case dz.DzIdWiersza2: return "Id wiersza 2";
                case dz.DzOperacja: return "Operacja";
                case dz.DzPolecenie: return "Polecenie";
                case dz.DzTabela: return "Tabela";
            }
            return item.ToString();
        }
    }
}
