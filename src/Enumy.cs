/*
 * Enumerations used across the program. eOperacje and eTabl reach SQL: eOperacje as a byte and
 * eTabl as an int in journal rows, and eTabl also as the module id in permission queries and by
 * member name as the table name. Renaming or renumbering their members therefore changes queries
 * and stored data.
 */
namespace Pelmeto
{
    public enum eAction
    {
        Dodaj = 0,
        Edytuj = 1,
        Powiel = 2,
        Przegladaj = 3,
        WyslijWiad = 4,
    }

    public enum eDniTygodnia
    {
        N = 0,
        Pn = 1,
        Wt = 2,
        Śr = 3,
        Cz = 4,
        Pt = 5,
        So = 6,
    }

    enum eDruk
    {
        Zlecenie = 0,
        ZlecenieNaklejka = 1,
        WydanieZewn = 2,
    }

    public enum eFunkcje
    {
        fnZzzQaAma_IloscZrealizowanaPom = 0,
        fnZzzQaAma_IloscZrealizowana = 1,
        fnZzzQaAma_WykonanoPozZk = 2,
    }

    public enum eOdsetkiOkres
    {
        Dzienny = 1,
        Roczny = 2,
    }

    /// <summary>
    /// Dodaj and Powiel make MsSql.ExeCom look up the new row id.
    /// </summary>
    public enum eOperacje
    {
        Wszystkie = 0,
        Dodaj = 1,
        Edytuj = 2,
        Usun = 3,
        Powiel = 4,
    }

    public enum eRodzajUmowy
    {
        Dowolny = 0,
        Niekresl = 1,
        Okresl = 2,
        Probny = 3,
    }

    public enum eStatusDekretu
    {
        Zaksieg = 1,
        Niezaksieg = 3,
        DodanyBo = 5,
    }

    /// <summary>
    /// Member names must match real table names, since concatenation writes the name, e.g.
    /// Zzzqa_Ama_Dziennik.
    /// </summary>
    public enum eTabl
    {
        NieWybrano = 0,
        Zest_Rozrachunki = 1,
        Zzzqa_Ama_ZlecProd = 2,
        Zzzqa_Ama_ZlecProdItem = 3,
        Zzzqa_Ama_WydanieZewn = 4,
        Zzzqa_Ama_WydanieZewnItem = 5,
        Zzzqa_Ama_Dziennik = 6,
        Zzzqa_Ama_UstUslug = 7,
        Zzzqa_Eip_Ustawienia = 8,
        Zzzqa_Ama_Uprawnienia = 9,
        Zzzqa_Ama_UprawnieniaModuly = 10,
        Zzzqa_Eip_Pamietanie = 11,
    }

    public enum eTypAktywnKh
    {
        Dowolny = 0,
        Aktywny = 1,
        Nieaktywny = 2,
    }

    public enum eUprawn
    {
        Modul = 0,
        Dodawanie = 1,
        Edycja = 2,
        Usuwanie = 3,
        Powielanie = 4,
    }

    public enum eZgodaMark
    {
        Dowolna = 0,
        Tak = 1,
        Nie = 2,
    }
}
