namespace Pelmeto.Utils
{
    /// <summary>
    /// Wspólne wyliczenia biblioteki.
    /// </summary>
    public class enu
    {
        /// <summary>
        /// Sposób druku raportu; wartości od 4 w górę zapisują pliki do katalogu.
        /// </summary>
        public enum SposobDruku
        {
            Podglad = 1,
            Drukuj = 2,
            DrukujZWyborem = 3,
            ZapiszPdf = 4,
        }

        /// <summary>
        /// Klucze argumentów startowych w postaci Klucz=wartość.
        /// </summary>
        public enum eArgKeys
        {
            Serwer,
            Baza,
            Uzytkownik,
            Haslo,
            Operator,
            HasloOperatora,
            Plik,
        }
    }
}
