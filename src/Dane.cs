/*
 * Adds journaling, permission checks and licence lookups on top of the Pelmeto.Utils helpers.
 * MsSql.ExeCom runs a command and, if it succeeds, logs it to Zzzqa_Ama_Dziennik under
 * glo.IdZalogowany, which glo.GetUprawnienia also reads. The licence caption and the Sfera.Subiekt
 * gate both read the settings row with UsId = 1.
 */
using System;
using System.Data;
using Pelmeto.Utils;

namespace Pelmeto
{
    public class MsSql : MsSqlU
    {
        /// <summary>
        /// Returns false without journaling when the command fails; otherwise it returns the
        /// journal insert's result, so true means both statements succeeded.
        /// </summary>
        public static bool ExeCom(string command, eTabl tabela, eOperacje operacja, object IdWiersza1, object IdWiersza2)
        {
            if (ExeCom(command))
            {
                if (operacja == eOperacje.Dodaj || operacja == eOperacje.Powiel)
                {
                    // For Dodaj and Powiel, the row id becomes the table's highest value in the
                    // column that en.GetId gives. Concatenating the enum writes its member name,
                    // so that name serves as the table name. The new id only reaches the journal
                    // row, not the caller.
                    string sql = "SELECT MAX(" +en.GetId(tabela) + ") FROM " + tabela;
                    IdWiersza1 = MsSqlU.ExeComToString(sql);
                }

                string com = "INSERT INTO " + eTabl.Zzzqa_Ama_Dziennik + "(" + t.dz.DzIdPracownika + ", " + t.dz.DzIdWiersza1 + ", " + t.dz.DzIdWiersza2 + ", " + t.dz.DzOperacja + ", " + t.dz.DzPolecenie + ", " + t.dz.DzTabela + ") " +
                "VALUES(" + glo.IdZalogowany + ", " + kU.s(IdWiersza1) + ", " + kU.s(IdWiersza2) + ", " + (byte)operacja + ", " + kU.s(command) + ", " + (int)tabela + ")";

                return ExeCom(com);
            }
            return false;
        }

        /// <summary>
        /// Both shorter overloads pass empty strings for the missing row ids.
        /// </summary>
        public static bool ExeCom(string command, eTabl tabela, eOperacje operacja, object IdWiersza1)
        {
            return ExeCom(command,tabela,operacja,IdWiersza1,"");
        }

        public static bool ExeCom(string command, eTabl tabela, eOperacje operacja)
        {
            return ExeCom(command,tabela,operacja,"","");
        }
    }

    public class glo:GloU
    {
        /// <summary>
        /// Stays 0 until assigned; journal rows and permission queries both use it.
        /// </summary>
        public static int IdZalogowany = 0;
        
        public static string DaneLicencyjneDoklejka()
        {
            string sql = "SELECT * FROM " + eTabl.Zzzqa_Eip_Ustawienia + " WHERE " + t.us.UsId + " = 1";
            DataRow rowUst = MsSqlU.ExeComToDataRow(sql);
            return DaneLicencyjneDoklejka(rowUst);
        }

        public static bool GetUprawnienia(eTabl tabl)
        {
            string sql = "SELECT " + t.up.UpUprawnienia + " FROM " + eTabl.Zzzqa_Ama_Uprawnienia + 
                " WHERE " + t.up.UpIdPracownika + " = " + IdZalogowany + " AND " +
                t.up.UpIdModulu + " = " + (int)tabl;
          int  uprawnienia = MsSqlU.ExeComToInt(sql);
          // Any nonzero value grants access.
          return Convert.ToBoolean(uprawnienia);
        }
        public static string DaneLicencyjneDoklejka(DataRow rowUst)
        {
            string NrLicencjiHex, adres = "";
            string NrLokalu = rowUst[t.us.UsLicNrLokalu.ToString()].ToString().Length > 0 ? "/" + rowUst[t.us.UsLicNrLokalu.ToString()] : "";
            string kod = rowUst[t.us.UsLicKodPt.ToString()] + " " + rowUst[t.us.UsLicMiejsc.ToString()];


            // If street and house number are both empty, adres is a single space and is cleared.
            // The same single-space test after adding postcode and town clears an address that has
            // no data at all.
            adres = rowUst[t.us.UsLicUlica.ToString()] + " " + rowUst[t.us.UsLicNrDomu.ToString()] + NrLokalu;
            if (adres.Length > 1) adres += ", ";
            else adres = String.Empty;

            adres += kod;
            if (adres.Length == 1) adres = String.Empty;

            // The stored number is decoded, parsed as decimal and shown as upper-case hex. A value
            // whose hex digits 4–6 are "000", e.g. "ABC000", gets " (testowa)" appended. Fewer
            // than six hex digits make Substring throw.
            NrLicencjiHex = int.Parse(SzyfrHaslaU.OdKoduj(rowUst[t.us.UsLicNr.ToString()].ToString())).ToString("X");
            if (NrLicencjiHex.Substring(3, 3) == "000") NrLicencjiHex += " (testowa)";

            string strNipTmp = rowUst[t.us.UsLicNip.ToString()].ToString();
            if (strNipTmp.Length > 0) strNipTmp = ", NIP: " + strNipTmp;

            string strLicencja = rowUst[t.us.UsLicNazwa.ToString()].ToString();
            // With no licensee name, address and NIP are dropped and only "brak danych" is shown.
            if (strLicencja.Length == 0) strLicencja = "brak danych";
            else
            {
                strLicencja += ", ";
                strLicencja += adres + strNipTmp;
            }

            string strKlaster = "Wygenerowano z programu " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + 
                " firmy Pelmeto.pl" + Environment.NewLine +
                "Licencja nr " + NrLicencjiHex + " dla: " + strLicencja;

            return strKlaster;
        }
    }

    class Sfera : SferaU
    {
        /// <summary>
        /// Hides the base property. When a base object exists and a licence key is stored, the
        /// licence NIP must pass SferaU.SprawdzNipSubiekt; otherwise an error is shown and null is
        /// returned. The settings row is re-read on every get.
        /// </summary>
        public static InsERT.Subiekt Subiekt
        {
            get
            {
                if (SferaU.Subiekt != null)
                {
                    string sql2 = "SELECT * FROM " + eTabl.Zzzqa_Eip_Ustawienia + " WHERE " + t.us.UsId + " = 1";
                    DataRow rowUst = MsSqlU.ExeComToDataRow(sql2);
                    if (rowUst != null)
                    {
                        if (rowUst[t.us.UsLicKlucz.ToString()].ToString().Length > 0)
                        {
                            if (!SferaU.SprawdzNipSubiekt(rowUst[t.us.UsLicNip.ToString()].ToString()))
                            {
                                MsgU.ErrorStandart("NIP licencji nie jest zgodny z NIP'em podmiotu w Subiekcie GT");
                                return null;
                            }
                        }
                    }
                }
                return SferaU.Subiekt;
            }
        }
    }

    class Const : ConstU
    {
        /// <summary>
        /// The pattern yields each text between two '&lt;' separators. Because of the lookarounds,
        /// one '&lt;' can close one item and open the next, so "&lt;a.pdf&lt;b.doc&lt;" yields
        /// "a.pdf" and "b.doc".
        /// </summary>
        public const string ZalaczSep = "<", ZalaczKreska = "_",
        ZalaczRozsz = "*.pdf;*.doc;*.rtf;*.xls", ZalaczBrakPliku = "# BRAK PLIKU # - ", PatternZalacznikiFromDatabase = @"(?<=<)[^<]{1,}(?=<)";
    }
}
