/*
 * Maps the program's enumerations to Polish display text, and also yields one open-file filter,
 * one service symbol and one record id, all through static methods of en. Each Get overload is
 * picked by the compile-time type of its argument and runs a switch that returns a fixed string. A
 * value with no case falls through to an empty string, except in the document-status, table and
 * mail-priority overloads, whose default branch returns a fixed fallback text. Several
 * enumerations open with a member at value 0 labelled "(wszystkie)", the all-items choice. The
 * methods keep no state; only GetId reads values from outside its arguments.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using Pelmeto.Utils;

namespace Pelmeto
{
    /// <summary>
    /// Holds only static methods and nested enumerations, so callers reach them through the type,
    /// as en.Format or en.Get(...), without an instance.
    /// </summary>
    public class en : enu
    {
        /// <summary> File filters </summary>
        public static string GetFileFilter(Format item)
        {
            // Each result uses the Windows Forms file-dialog filter form "label|pattern": for the
            // CSV entry the dialog shows the text before the bar and matches *.csv. The first
            // entry's pattern is *.*, which matches any file name. Format.Wszystkie has no case,
            // so it reaches String.Empty below.
            switch (item)
            {
                case Format.IPKOBiznes: return "Plik iPKO biznes – ELIXIR O|*.*";
                case Format.BZWBK24: return "Plik BZWBK24 (*.txt)|*.txt";
                case Format.mBank: return "Plik mBank (*.csv)|*.csv";
                case Format.AliorBank: return "Plik Alior Bank (*.pli)|*.pli";
            }
            return String.Empty;
        }

        /// <summary>
        /// Wszystkie is 0 as the first member and the rest carry explicit values 1 to 16, so
        /// inserting a member cannot shift the existing numbers. Values 1 to 4 are the on-time
        /// choices and 5 to 16 the overdue ones.
        /// </summary>
        public enum TypFaktury
        {
            Wszystkie,
            Terminowe = 1, TerminoweDzisiaj = 2, Terminowe3dni = 3, Terminowe7dni = 4,
            Przetermin = 5, PrzeterminDo3dni = 6, Przetermin4_7dni = 7, Przetermin8_14dni = 8, Przetermin15_30dni = 9,
            Przetermin31_45dni = 10, Przetermin46_60dni = 11,
            PrzeterminPow3dni = 12, PrzeterminPow7dni = 13, PrzeterminPow14dni = 14, PrzeterminPow30dni = 15,
            PrzeterminPow60dni = 16
        }
        /// <summary>
        /// Every member from 0 to 16 has a case, listed out of numeric order, which a switch
        /// ignores; only an integer cast outside that range reaches the empty string. The labels
        /// describe overlapping ranges: an item 10 days late fits both the "8 to 14 days" and the
        /// "over 7 days" texts.
        /// </summary>
        public static string Get(TypFaktury ef)
        {
            switch (ef)
            {
                case TypFaktury.Przetermin: return "Przeterminowane";
                case TypFaktury.Terminowe: return "Terminowe";
                case TypFaktury.Wszystkie: return "(wszystkie)";
                case TypFaktury.Przetermin4_7dni: return "Przeterminowane - niezapłacone od 4 do 7 dni";
                case TypFaktury.PrzeterminDo3dni: return "Przeterminowane - niezapłacone do 3 dni";
                case TypFaktury.Przetermin8_14dni: return "Przeterminowane - niezapłacone od 8 do 14 dni";
                case TypFaktury.Przetermin15_30dni: return "Przeterminowane - niezapłacone od 15 do 30 dni";
                case TypFaktury.Przetermin31_45dni: return "Przeterminowane - niezapłacone od 31 do 45 dni";
                case TypFaktury.Przetermin46_60dni: return "Przeterminowane - niezapłacone od 46 do 60 dni";
                case TypFaktury.PrzeterminPow60dni: return "Przeterminowane - niezapłacone powyżej 60 dni";
                case TypFaktury.PrzeterminPow3dni: return "Przeterminowane - niezapłacone powyżej 3 dni";
                case TypFaktury.PrzeterminPow7dni: return "Przeterminowane - niezapłacone powyżej 7 dni";
                case TypFaktury.PrzeterminPow14dni: return "Przeterminowane - niezapłacone powyżej 14 dni";
                case TypFaktury.PrzeterminPow30dni: return "Przeterminowane - niezapłacone powyżej 30 dni";
                case TypFaktury.Terminowe7dni: return "Terminowe - płatne w ciągu najbliższych 7 dni";
                case TypFaktury.Terminowe3dni: return "Terminowe - płatne w ciągu najbliższych 3 dni";
                case TypFaktury.TerminoweDzisiaj: return "Terminowe - płatne w dniu dzisiejszym";
            }
            return "";
        }

        /// <summary>mBank/iPKO/BZWBK24</summary>
        public enum Format
        {
            /// <summary>
            /// Wszystkie is 0 and the four formats follow implicitly as 1 to 4, so their numbers
            /// depend on this order.
            /// </summary>
            Wszystkie,
            IPKOBiznes,BZWBK24,mBank,AliorBank
        }
        public static string Get(Format item)
        {
            // These labels are separate from the dialog labels in GetFileFilter, so changing one
            // leaves the other as it is.
            switch (item)
            {
                case Format.Wszystkie: return "(wszystkie)";
                case Format.IPKOBiznes: return "iPKObiznes - Elixir-0";
                case Format.BZWBK24: return "BZWBK24";
                case Format.mBank: return "mBank";
                case Format.AliorBank: return "Alior Bank";
            }
            return "";
        }

        /// <summary>Status ściągalności Windykacja</summary>
        public enum StatusSciag
        {
            /// <summary>
            /// Implicit numbering: Wszystkie 0, Sciagalny 1, Niesciagalny 2.
            /// </summary>
            Wszystkie,
            Sciagalny, Niesciagalny
        }
        public static string Get(StatusSciag item)
        {
            switch (item)
            {
                case StatusSciag.Wszystkie: return "(wszystkie)";
                case StatusSciag.Sciagalny: return "Ściągalny";
                case StatusSciag.Niesciagalny: return "Nieściągalny";
            }
            return "";
        }

        /// <summary>Rozrachunki</summary>
        public enum Rozrachunki
        {
            /// <summary>
            /// Numbered explicitly from 0 to 14. Going by their labels in Get below, values 1 to 5
            /// name totals and 6 to 14 name per-invoice values.
            /// </summary>
            Waluta = 0, SaldoBiezace = 1, SumaPierwotna = 2,
            SumaPozostala = 3, SumaOdsetekUst = 4, SumaOdsetekUmow = 5, Nr = 6, Data = 7, Termin = 8,
            Spoznienie = 9, KwotaPierwotna = 10, KwotaPozostala = 11, KwotaPrzelewu = 12,
            OdsetkiUstawowe = 13, OdsetkiUmowne = 14
        }
        public static string Get(Rozrachunki item)
        {
            switch (item)
            {
                case Rozrachunki.Waluta: return "Waluta";
                case Rozrachunki.SaldoBiezace: return "Saldo bieżące";
                case Rozrachunki.SumaPierwotna: return "Suma pierwotna";
                case Rozrachunki.SumaPozostala: return "Suma pozostała do zapłaty";
                case Rozrachunki.SumaOdsetekUst: return "Suma odsetek ustawowych";
                case Rozrachunki.SumaOdsetekUmow: return "Suma odsetek umownych";
                case Rozrachunki.Nr: return "Numer faktury";
                case Rozrachunki.Data: return "Data powstania";
                case Rozrachunki.Termin: return "Termin płatności";
                case Rozrachunki.Spoznienie: return "Liczba dni spóźnienia";
                case Rozrachunki.KwotaPierwotna: return "Kwota pierwotna";
                case Rozrachunki.KwotaPozostala: return "Kwota pozostała do zapłaty";
                case Rozrachunki.KwotaPrzelewu: return "Kwota przelewu";
                case Rozrachunki.OdsetkiUstawowe: return "Kwota odsetek ustawowych";
                case Rozrachunki.OdsetkiUmowne: return "Kwota odsetek umownych";
            }
            return "";
        }
        public enum TypEtykiety
        {
            /// <summary>
            /// Has no Get overload in this class; the values are Wszystkie 0, ZSymbolem 1, ZNazwa
            /// 2.
            /// </summary>
            Wszystkie,
            ZSymbolem, ZNazwa
        }

        /// <summary>Rejestr materialowy</summary>
        public enum WlasnoscMaterialu
        {
            Wszystkie,
            Klient, GartaroProfil
        }
        public static string Get(WlasnoscMaterialu item)
        {
            switch (item)
            {
                case WlasnoscMaterialu.Wszystkie: return "(wszystkie)";
                case WlasnoscMaterialu.Klient: return "Klient";
                case WlasnoscMaterialu.GartaroProfil: return "GARTARO PROFIL";
            }
            return "";
        }

        public enum JakosCieciaWoda
        {
            Wszystkie,
            /// <summary>
            /// The grade members map to one-letter texts in Get below, and Wszystkie stays 0.
            /// </summary>
            GradeS, GradeP, GradeQ
        }
        public static string Get(JakosCieciaWoda item)
        {
            switch (item)
            {
                case JakosCieciaWoda.Wszystkie: return "(wszystkie)";
                case JakosCieciaWoda.GradeS: return "S";
                case JakosCieciaWoda.GradeP: return "P";
                case JakosCieciaWoda.GradeQ: return "Q";
            }
            return "";
        }

        public enum Mikromostki
        {
            /// <summary>
            /// Brak comes first, so it is 0 and also default(Mikromostki).
            /// </summary>
            Brak,
            Automatyczne,
            Programowalne
        }
        public static string Get(Mikromostki item)
        {
            switch (item)
            {
                // Only Brak has Polish text; the other two members return their own identifiers.
                case Mikromostki.Brak: return "NIE";
                // ToString gives the member name, so the shown text is "Automatyczne", and
                // renaming the member changes what the user sees.
                case Mikromostki.Automatyczne: return Mikromostki.Automatyczne.ToString();
                case Mikromostki.Programowalne: return Mikromostki.Programowalne.ToString();
            }
            return "";
        }

        public enum Azur
        {
            Wszystkie,
            /// <summary>
            /// Separate from WlasnoscMaterialu despite the shared member names: here Klient is 2
            /// and GartaroProfil 3, while in WlasnoscMaterialu they are 1 and 2, so converting
            /// between the two enums by number pairs the wrong members.
            /// </summary>
            Zlom, Klient, GartaroProfil
        }
        public static string Get(Azur item)
        {
            switch (item)
            {
                case Azur.Wszystkie: return "(wszystkie)";
                case Azur.Zlom: return "Złom";
                case Azur.Klient: return "Klient";
                case Azur.GartaroProfil: return "GARTARO PROFIL";
            }
            return "";
        }

        public enum Flagi
        {
            /// <summary>
            /// Numbers are set explicitly and no member is 0, so default(Flagi) has no name; 1005
            /// and 1006 are not members either.
            /// </summary>
            WydaneDoKlienta = 1004,
            WykonKompletnie = 1007, WykonCzesc = 1008
        }

        public enum StatusZlecProd
        {
            Wszystkie,
            NieZrealiz, Zrealizowane
        }
        public static string Get(StatusZlecProd item)
        {
            switch (item)
            {
                case StatusZlecProd.Wszystkie: return "(wszystkie)";
                case StatusZlecProd.NieZrealiz: return "Niezrealizowane";
                case StatusZlecProd.Zrealizowane: return "Zrealizowane";
            }
            return "";
        }

        public enum TerminRealizacji
        {
            Wszystkie,
            Terminowe, Przeterminowane
        }
        public static string Get(TerminRealizacji item)
        {
            switch (item)
            {
                case TerminRealizacji.Wszystkie: return "(wszystkie)";
                case TerminRealizacji.Terminowe: return "Terminowe";
                case TerminRealizacji.Przeterminowane: return "Przeterminowane";
            }
            return "";
        }

        public enum TypZapisu
        {
            /// <summary>
            /// No all-items member: Pojedynczo is 0 and therefore the default.
            /// </summary>
            Pojedynczo, Zbiorczo
        }

        public enum StatusZk
        {
            Wszystkie,
            /// <summary>
            /// Wszystkie is 0, then 5 and 8. A value such as (StatusZk)6 is not a member and gets
            /// the empty string from Get.
            /// </summary>
            NieZrealiz = 5, Zrealizowane = 8
        }
        public static string Get(StatusZk item)
        {
            switch (item)
            {
                case StatusZk.Wszystkie: return "(wszystkie)";
                case StatusZk.NieZrealiz: return "Niezrealizowane";
                case StatusZk.Zrealizowane: return "Zrealizowane";
            }
            return "";
        }

        public enum TypCiecia
        {
            Wszystkie, 
            /// <summary>
            /// Implicit numbering 1 to 3, after Wszystkie at 0.
            /// </summary>
            CiecieLaserem, CiecieWoda, CiecieGilotyna
        }
        public static string Get(TypCiecia item)
        {
            switch (item)
            {
                case TypCiecia.Wszystkie: return "(wszystkie)";
                case TypCiecia.CiecieLaserem: return "Laser";
                case TypCiecia.CiecieWoda: return "Woda";
                case TypCiecia.CiecieGilotyna: return "Gilotyna";
            }
            return "";
        }
        public static string GetSymbol(RodzajUslugi rodzaj, TypCiecia typCiecia)
        {
            // Bending wins over the cut type: (Giecie, CiecieLaserem) gives "G". Any other service
            // kind, Wszystkie included, uses the cut letter, so (Ciecie, CiecieWoda) gives "W",
            // and (Ciecie, Wszystkie) matches no case and returns "".
            if (rodzaj == RodzajUslugi.Giecie) return "G"; else
            switch (typCiecia)
            {
                case TypCiecia.CiecieLaserem: return "L";
                case TypCiecia.CiecieWoda: return "W";
                case TypCiecia.CiecieGilotyna: return "C";
            }
            return "";
        }

        public enum RodzajUslugi
        {
            Wszystkie, 
            /// <summary>
            /// Ciecie is 1 and Giecie 2; GetSymbol tests only for Giecie.
            /// </summary>
            Ciecie, Giecie
        }
        public static string Get(RodzajUslugi item)
        {
            switch (item)
            {
                case RodzajUslugi.Wszystkie: return "(wszystkie)";
                case RodzajUslugi.Ciecie: return "Cięcie";
                case RodzajUslugi.Giecie: return "Gięcie";
            }
            return "";
        }
        public static string GetId(eTabl item)
        {
            // Returns the id of whichever row t holds for that table at the moment of the call, so
            // two calls can differ. Only these five tables are handled: Zest_Rozrachunki,
            // Zzzqa_Ama_Uprawnienia and Zzzqa_Ama_Dziennik have names in Get(eTabl) but get ""
            // here.
            switch (item)
            {
                case eTabl.Zzzqa_Ama_ZlecProd: return t.zp.ZpId.ToString();
                case eTabl.Zzzqa_Ama_ZlecProdItem: return t.zpi.ZpiId.ToString();
                case eTabl.Zzzqa_Ama_WydanieZewn: return t.wz.WzId.ToString();
                case eTabl.Zzzqa_Ama_WydanieZewnItem: return t.wzi.WziId.ToString();
                case eTabl.Zzzqa_Ama_UstUslug: return t.uu.UuId.ToString();
            }
            return "";
        }
        public static string Get(eTypAktywnKh item)
        {
            switch (item)
            {
                // Like "(wszystkie)" elsewhere, the parenthesised text marks the no-restriction
                // choice.
                case eTypAktywnKh.Dowolny: return "(dowolny)";
                case eTypAktywnKh.Aktywny: return "Aktywny";
                case eTypAktywnKh.Nieaktywny: return "Nieaktywny";
            }
            return "";
        }
        public static string Get(eZgodaMark item)
        {
            switch (item)
            {
                // Uses the feminine "(dowolna)", the form that fits this setting's noun, unlike
                // "(dowolny)" in the neighbouring overloads.
                case eZgodaMark.Dowolna: return "(dowolna)";
                case eZgodaMark.Tak: return "Tak";
                case eZgodaMark.Nie: return "Nie";
            }
            return "";
        }
        public static string Get(eRodzajUmowy item)
        {
            switch (item)
            {
                // Three contract kinds follow the any-kind entry; an unmatched value returns "".
                case eRodzajUmowy.Dowolny: return "(dowolny)";
                case eRodzajUmowy.Niekresl: return "nieokreślony";
                case eRodzajUmowy.Okresl: return "określony";
                case eRodzajUmowy.Probny: return "okres próbny";
            }
            return "";
        }
        public static string Get(eStatusDekretu item)
        {
            switch (item)
            {
                case eStatusDekretu.Zaksieg: return "Zaksięgowany";
                case eStatusDekretu.Niezaksieg: return "Niezaksięgowany";
                case eStatusDekretu.DodanyBo: return "Dodany jako zapis w Bilansie otwarcia";

                // Any value without a case, whether an unlisted member or a cast integer, is shown
                // as "Nie wybrano" ("not selected") rather than as an empty string.
                default:
                    return "Nie wybrano";
            }
        }
        public static string Get(MailPriority en)
        {
            switch (en)
            {
                case MailPriority.High: return "Wysoki";
                case MailPriority.Low: return "Niski";
                case MailPriority.Normal: return "Normalny";
                // MailPriority defines only Normal, Low and High, so this branch catches only cast
                // integers and shows them with the same text as Normal.
                default: return "Normalny";
                    
            }
        }
        public static string Get(eOperacje en)
        {
            switch (en)
            {
                // The labels are verb nouns for the logged operation; an unmatched value returns
                // "".
                case eOperacje.Wszystkie: return "(wszystkie)";
                case eOperacje.Dodaj: return "Dodawanie";
                case eOperacje.Edytuj: return "Edycja";
                case eOperacje.Usun: return "Usuwanie";
                case eOperacje.Powiel: return "Powielanie";
            }
            return "";
        }
        public static string Get(eTabl item)
        {
            switch (item)
            {
                // Names eight tables; GetId gives ids for only five of them, so a table can have a
                // name here and still get an empty id.
                case eTabl.Zest_Rozrachunki: return "Rozrachunki";
                case eTabl.Zzzqa_Ama_ZlecProdItem: return "Zlecenia produkcyjne - pozycja";
                case eTabl.Zzzqa_Ama_ZlecProd: return "Zlecenia produkcyjne";
                case eTabl.Zzzqa_Ama_WydanieZewn: return "Wydania zewnętrzne";
                case eTabl.Zzzqa_Ama_WydanieZewnItem: return "Wydania zewnętrzne - pozycja";
                case eTabl.Zzzqa_Ama_Uprawnienia: return "Uprawnienia pracowników";
                case eTabl.Zzzqa_Ama_Dziennik: return "Dziennik zdarzeń";
                case eTabl.Zzzqa_Ama_UstUslug: return "Ustawienia usług";

                // Every other table value, including any added to eTabl later, is shown as "Nie
                // wybrano" rather than "".
                default:
                    return "Nie wybrano";
            }
        }
    }
}
