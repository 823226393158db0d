using System;
using System.Text;

namespace Pelmeto.Utils
{
    // The program's own reversible encoding for values it stores and reads back:
    // "~1" + Base64 of the UTF-8 bytes XORed with a fixed byte sequence.
    // OdKoduj inverts ZaKoduj only; any other text is returned unchanged.
    public class SzyfrHaslaU
    {
        const string Znacznik = "~1";
        static readonly byte[] Klucz = Encoding.ASCII.GetBytes("Pelmeto.Utils.SzyfrHaslaU");

        static byte[] Xor(byte[] b)
        {
            for (int i = 0; i < b.Length; i++) b[i] ^= (byte)(Klucz[i % Klucz.Length] + 7 * i);
            return b;
        }

        public static string ZaKoduj(string tekst)
        {
            return Znacznik + Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(tekst ?? "")));
        }

        public static string OdKoduj(string tekst)
        {
            if (tekst == null) return "";
            if (!tekst.StartsWith(Znacznik, StringComparison.Ordinal)) return tekst;
            try { return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(tekst.Substring(Znacznik.Length)))); }
            catch { return tekst; }
        }
    }
}
