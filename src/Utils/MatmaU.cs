using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Pelmeto.Utils
{
    // The program's own deterministic functions: a signature of a text and a check byte over bytes.
    public class MatmaU
    {
        // MD5 of the UTF-8 text (16 bytes).
        public static byte[] podpisz(string tekst)
        {
            using (MD5 md5 = MD5.Create()) return md5.ComputeHash(Encoding.UTF8.GetBytes(tekst ?? ""));
        }

        // Weighted sum of the bytes (weight = position + 1) mod 255, plus 1: a value in 1..255.
        public static int Checksum(byte[] B)
        {
            int suma = 0;
            for (int i = 0; B != null && i < B.Length; i++) suma = (suma + (i + 1) * B[i]) % 255;
            return suma + 1;
        }

        // The first byte is the Checksum of the others.
        public static bool TestSum(byte[] b)
        {
            return b != null && b.Length > 1 && b[0] == Checksum(b.Skip(1).ToArray());
        }
    }
}
