/*
 * Appends one bank-transfer row per call to a caller-supplied StringBuilder, in one of two
 * layouts. DodajWierszIpko, ZapiszWierszMbank and ZapiszWierszAliorBank write comma-separated rows
 * with quoted text fields; DodajWierszBZWBK24 writes a pipe-separated row. In the comma layouts
 * each text field runs through the same chain: UsunZnakiZastrzezone strips characters that would
 * break the row, Przytnij cuts it to 140 characters, and DodajZnak inserts '|' after every 35
 * characters. Every row ends with CRLF, so repeated calls on one builder form a multi-line file
 * body, dated with DateTime.Today at each call.
 */
using System;
using System.Text;
using Pelmeto.Utils;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Pelmeto
{
    class Eksport
    {
        /// <summary>
        /// Account numbers and the trailing fields are unquoted, and the row ends with a comma
        /// before CRLF; unlike ZapiszWierszMbank, '&lt;' and '&gt;' stay in names.
        /// </summary>
        public static void DodajWierszIpko(DaneDoPrzelewu danePd, DaneDoPrzelewu daneKh, string tytulem, decimal kwota, StringBuilder sbPlik)
        {
            sbPlik.Append("110");
            sbPlik.Append(",");
            sbPlik.Append(DateTime.Today.ToString("yyyyMMdd"));
            sbPlik.Append(",");
            // Amount goes out in hundredths with no decimal separator, e.g. 12.34 becomes "1234".
            sbPlik.Append((kwota * 100).ToString("F0"));
            sbPlik.Append(",");
            sbPlik.Append(danePd.NrBanku);
            sbPlik.Append(",");
            sbPlik.Append("0");
            sbPlik.Append(",");
            sbPlik.Append(danePd.NrKonta);
            sbPlik.Append(",");
            sbPlik.Append(daneKh.NrKonta);
            sbPlik.Append(",");

                sbPlik.Append("\"");
                // Payer parts are joined with ", ", but UsunZnakiZastrzezone turns each comma into
                // a space, so "Name, Street" ends up as "Name  Street" with two spaces.
                string PdNaz = danePd.Nazwa + ", " + danePd.Adres + ", " + danePd.KodPocztowy + " " + danePd.Miejscowosc;

                // Cleaning first removes any '|' already in the text, so the only markers left are
                // those DodajZnak adds. Cutting to 140 before marking gives at most four
                // 35-character segments and 143 characters.
                sbPlik.Append(DodajZnak(Przytnij(UsunZnakiZastrzezone(PdNaz), 140), "|", 35));

                sbPlik.Append("\"");

                sbPlik.Append(",");

                sbPlik.Append("\"");
                string KhNaz = daneKh.Nazwa + " " + daneKh.Adres + " " + daneKh.KodPocztowy + " " + daneKh.Miejscowosc;

                sbPlik.Append(DodajZnak(Przytnij(UsunZnakiZastrzezone(KhNaz), 140),"|",35));

                sbPlik.Append("\"");
                
                sbPlik.Append(",");
            sbPlik.Append("0");
            sbPlik.Append(",");
            sbPlik.Append(daneKh.NrBanku);
            sbPlik.Append(",");

            sbPlik.Append("\"");
            tytulem = DodajZnak(Przytnij(UsunZnakiZastrzezone(tytulem), 140), "|", 35);
            
            sbPlik.Append(tytulem);
            sbPlik.Append("\"");

            sbPlik.Append(",");
            sbPlik.Append("");
            sbPlik.Append(",");
            sbPlik.Append("");
            sbPlik.Append(",");
            // Fixed last field, followed by a comma and CRLF.
            sbPlik.Append("51");
            sbPlik.Append(",");
            sbPlik.Append("\r\n");
        }

        /// <summary>
        /// Keeps the first iloscZnakow characters; text of that length or shorter comes back
        /// unchanged. A null txt throws.
        /// </summary>
        public static string Przytnij(string txt, int iloscZnakow)
        {
            if (txt.Length > iloscZnakow)
                txt = txt.Substring(0, iloscZnakow);
            return txt;
        }

        /// <summary>
        /// Inserts znak after every interwal characters of the original text; the position advances
        /// by interwal plus the marker length so earlier inserts don't shift the spacing. Trace
        /// with 80 characters, interwal 35 and "|": insert at 35 (length 81), next position 71,
        /// insert (length 82), next 107 is past the end, giving segments of 35, 35 and 10. Text
        /// exactly interwal long gets no marker because the test is strict.
        /// </summary>
        public static string DodajZnak(string txt, string znak, int interwal)
        {
            int pozycja = interwal;
            while (txt.Length > pozycja)
            {
                txt = txt.Insert(pozycja, znak);
                pozycja += interwal + znak.Length;
            }
            return txt;
        }

        /// <summary>
        /// Since '|' is the field separator here, it is removed from each text field instead of
        /// calling UsunZnakiZastrzezone. The payee name is not shortened; town and address are cut
        /// to 32 characters and the title to 140.
        /// </summary>
        public static void DodajWierszBZWBK24(DaneDoPrzelewu danePd, DaneDoPrzelewu daneKh, string tytulem, decimal kwota, StringBuilder sbPlik)
        {
            sbPlik.Append("1");
            sbPlik.Append("|");
            sbPlik.Append(danePd.NrKonta);
            sbPlik.Append("|");
            sbPlik.Append(daneKh.NrKonta);
            sbPlik.Append("|");
            sbPlik.Append(daneKh.Nazwa.Replace("|", ""));
            sbPlik.Append("|");
            
            string tmp = daneKh.Miejscowosc.Replace("|", "");
            if (tmp.Length > 32) tmp = tmp.Substring(0, 32);

            sbPlik.Append(tmp);
            sbPlik.Append("|");
            sbPlik.Append(Przytnij(daneKh.Adres.Replace("|", ""),32));
            sbPlik.Append("|");
            sbPlik.Append(daneKh.KodPocztowy.Replace("|", ""));
            sbPlik.Append("|");

            // A CultureInfo built from the current culture's name is a writable copy, so forcing
            // ',' leaves the thread culture untouched; e.g. 1234.5 is written as "1234,50".
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            ci.NumberFormat.NumberDecimalSeparator = ",";
            sbPlik.Append(kwota.ToString("F2", ci));
            sbPlik.Append("|");
            sbPlik.Append("1");
            sbPlik.Append("|");
            sbPlik.Append(Przytnij(tytulem.Replace("|", ""),140));
            sbPlik.Append("|");
            // Day-month-year with hyphens here, unlike yyyyMMdd in the comma layouts.
            sbPlik.Append(DateTime.Today.ToString("dd-MM-yyyy"));
            sbPlik.Append("|\r\n");
        }

        /// <summary>
        /// Same field order as DodajWierszIpko, but both accounts and the last three fields are
        /// quoted, '&lt;' and '&gt;' are removed from names (not from the title), and there is no
        /// trailing comma.
        /// </summary>
        public static void ZapiszWierszMbank(DaneDoPrzelewu danePd, DaneDoPrzelewu daneKh, string tytulem, decimal kwota, StringBuilder sbPlik)
        {
            sbPlik.Append("110");
            sbPlik.Append(",");
            sbPlik.Append(DateTime.Today.ToString("yyyyMMdd"));
            sbPlik.Append(",");
            sbPlik.Append((kwota * 100).ToString("F0"));
            sbPlik.Append(",");
            sbPlik.Append(danePd.NrBanku);
            sbPlik.Append(",");
            sbPlik.Append("0");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append(danePd.NrKonta);
            sbPlik.Append("\"");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append(daneKh.NrKonta);
            sbPlik.Append("\"");
            sbPlik.Append(",");

            sbPlik.Append("\"");
            string PdNaz = danePd.Nazwa + ", " + danePd.Adres + ", " + danePd.KodPocztowy + " " + danePd.Miejscowosc;

            PdNaz = PdNaz.Replace("<", "").Replace(">", "");

            sbPlik.Append(DodajZnak(Przytnij(UsunZnakiZastrzezone(PdNaz), 140), "|", 35));

            sbPlik.Append("\"");

            sbPlik.Append(",");

            sbPlik.Append("\"");
            string KhNaz = daneKh.Nazwa + " " + daneKh.Adres + " " + daneKh.KodPocztowy + " " + daneKh.Miejscowosc;

            KhNaz = KhNaz.Replace("<","").Replace(">","");

            sbPlik.Append(DodajZnak(Przytnij(UsunZnakiZastrzezone(KhNaz), 140), "|", 35));

            sbPlik.Append("\"");

            sbPlik.Append(",");
            sbPlik.Append("0");
            sbPlik.Append(",");
            sbPlik.Append(daneKh.NrBanku);
            sbPlik.Append(",");

            sbPlik.Append("\"");
            tytulem = DodajZnak(Przytnij(UsunZnakiZastrzezone(tytulem), 140), "|", 35);

            sbPlik.Append(tytulem);
            sbPlik.Append("\"");

            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append("\"");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append("\"");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append("51");
            sbPlik.Append("\"");
            sbPlik.Append("\r\n");
        }

        /// <summary>
        /// Produces exactly the same text as ZapiszWierszMbank; a change to one does not reach the
        /// other.
        /// </summary>
        public static void ZapiszWierszAliorBank(DaneDoPrzelewu danePd, DaneDoPrzelewu daneKh, string tytulem, decimal kwota, StringBuilder sbPlik)
        {
            sbPlik.Append("110");
            sbPlik.Append(",");
            sbPlik.Append(DateTime.Today.ToString("yyyyMMdd"));
            sbPlik.Append(",");
            sbPlik.Append((kwota * 100).ToString("F0"));
            sbPlik.Append(",");
            sbPlik.Append(danePd.NrBanku);
            sbPlik.Append(",");
            sbPlik.Append("0");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append(danePd.NrKonta);
            sbPlik.Append("\"");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append(daneKh.NrKonta);
            sbPlik.Append("\"");
            sbPlik.Append(",");

            sbPlik.Append("\"");
            string PdNaz = danePd.Nazwa + ", " + danePd.Adres + ", " + danePd.KodPocztowy + " " + danePd.Miejscowosc;

            PdNaz = PdNaz.Replace("<", "").Replace(">", "");

            sbPlik.Append(DodajZnak(Przytnij(UsunZnakiZastrzezone(PdNaz), 140), "|", 35));

            sbPlik.Append("\"");

            sbPlik.Append(",");

            sbPlik.Append("\"");
            string KhNaz = daneKh.Nazwa + " " + daneKh.Adres + " " + daneKh.KodPocztowy + " " + daneKh.Miejscowosc;

            KhNaz = KhNaz.Replace("<", "").Replace(">", "");

            sbPlik.Append(DodajZnak(Przytnij(UsunZnakiZastrzezone(KhNaz), 140), "|", 35));

            sbPlik.Append("\"");

            sbPlik.Append(",");
            sbPlik.Append("0");
            sbPlik.Append(",");
            sbPlik.Append(daneKh.NrBanku);
            sbPlik.Append(",");

            sbPlik.Append("\"");
            tytulem = DodajZnak(Przytnij(UsunZnakiZastrzezone(tytulem), 140), "|", 35);

            sbPlik.Append(tytulem);
            sbPlik.Append("\"");

            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append("\"");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append("\"");
            sbPlik.Append(",");
            sbPlik.Append("\"");
            sbPlik.Append("51");
            sbPlik.Append("\"");
            sbPlik.Append("\r\n");
        }

        /// <summary>
        /// Takes any object and uses its ToString, so null throws. '|' and '"' are removed so they
        /// can't clash with DodajZnak markers or field quotes, and ',' becomes a space so text
        /// can't split a comma-separated row.
        /// </summary>
        private static string UsunZnakiZastrzezone(Object item)
        {
            return Regex.Replace(item.ToString(), @"\||""", "").Replace(",", " ");
        }

        private static string str4x35(string txt)
        {
            //ustaw tekst na dobre znaki i ogranicz na dole do 4x35 (|)

            txt = UsunZnakiZastrzezone(txt);

            MatchCollection mc = Regex.Matches(txt, @".{0,34}\b");

            int liczWiersz = 1;

            string strwyn = string.Empty;
            foreach (Match m in mc)
            {
                if (liczWiersz != mc.Count)
                {
                    if (liczWiersz <= 4)
                    {
                        if (liczWiersz > 1)
                            strwyn += "|";

                        strwyn += m.Value;
                    }
                    liczWiersz++;
                }
            }
            return strwyn;
        }

    }
}
