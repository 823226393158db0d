using System.Linq;

namespace Pelmeto.Utils
{
    // Party data of a bank transfer.
    public class DaneDoPrzelewu
    {
        public string NrKonta { get; set; }
        public string Nazwa { get; set; }
        public string Adres { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }

        // The bank's 8-digit sort code: digits 3..10 of a 26-digit account number (NRB), else "".
        public string NrBanku
        {
            get
            {
                string nr = (NrKonta ?? "").Replace(" ", "").Replace("-", "").Trim();
                if (nr.StartsWith("PL") || nr.StartsWith("pl")) nr = nr.Substring(2);
                return nr.Length == 26 && nr.All(char.IsDigit) ? nr.Substring(2, 8) : "";
            }
        }
    }
}
