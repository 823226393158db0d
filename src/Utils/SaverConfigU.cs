/*
 * Keeps one process-wide ConfigU in the static config field. ReadStartArgs fills it from Key=value
 * start arguments, an XML file, or both, and SaveToFile writes it back to FileName. The six keys
 * in Pola are paired by index with the values from Wartosci, and Ustaw is the single setter by
 * key. Password keys are encoded with SzyfrHaslaU whenever they are written to a file or to
 * arguments, and decoded whenever they are read. ConfigToArgsString produces quoted arguments that
 * ReadStartArgs can parse back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Pelmeto.Utils
{
    // The connection settings: read from start arguments (Klucz=wartość, keys of enu.eArgKeys) or from an XML file.
    public class SaverConfigU
    {
        /// <summary>
        /// Replaced as a whole at the end of ReadStartArgs, and read by SferaU when it logs in.
        /// </summary>
        public static ConfigU config = new ConfigU();
        /// <summary>
        /// Set only by ReadStartArgs: true when no argument was recognised or when a Plik argument
        /// was given.
        /// </summary>
        public static bool saveFileConfig;
        public static string FileName;

        /// <summary>
        /// The order must match Wartosci, e.g. Haslo is paired with msPassword. Plik is not listed,
        /// so it is never written to the file.
        /// </summary>
        static readonly enu.eArgKeys[] Pola = { enu.eArgKeys.Serwer, enu.eArgKeys.Baza, enu.eArgKeys.Uzytkownik,
            enu.eArgKeys.Haslo, enu.eArgKeys.Operator, enu.eArgKeys.HasloOperatora };

        static string DomyslnyPlik { get { return Path.Combine(Application.StartupPath, "Pelmeto.config.xml"); } }

        static bool Haslo(enu.eArgKeys k) { return k == enu.eArgKeys.Haslo || k == enu.eArgKeys.HasloOperatora; }

        static string[] Wartosci(ConfigU c)
        {
            return new[] { c.msServer, c.msDatabase, c.msUser, c.msPassword, c.sfOperator, c.sfPassword };
        }

        static void Ustaw(ConfigU c, enu.eArgKeys k, string v)
        {
            // A null value becomes empty, and a key without a case, such as Plik, changes nothing.
            v = v ?? "";
            switch (k)
            {
                case enu.eArgKeys.Serwer: c.msServer = v; break;
                case enu.eArgKeys.Baza: c.msDatabase = v; break;
                case enu.eArgKeys.Uzytkownik: c.msUser = v; break;
                case enu.eArgKeys.Haslo: c.msPassword = v; break;
                case enu.eArgKeys.Operator: c.sfOperator = v; break;
                case enu.eArgKeys.HasloOperatora: c.sfPassword = v; break;
            }
        }

        // Arguments apply in their order: Plik=<file> names the config file that is saved after connecting and
        // reads it when it exists; without arguments the default file (Pelmeto.config.xml next to the program) is used.
        public static void ReadStartArgs(string[] args)
        {
            var pary = new List<KeyValuePair<enu.eArgKeys, string>>();
            foreach (string a in args ?? new string[0])
            {
                string s = BezCudzyslowow(a.Trim());
                int i = s.IndexOf('=');
                // A missing '=' or an '=' at position 0 gives no key. The name is matched
                // case-insensitively, so serwer=X counts, and unknown names are dropped without
                // notice.
                string nazwa = i < 1 ? null : Enum.GetNames(typeof(enu.eArgKeys))
                    .FirstOrDefault(n => n.Equals(s.Substring(0, i).Trim(), StringComparison.OrdinalIgnoreCase));
                if (nazwa != null)
                    pary.Add(new KeyValuePair<enu.eArgKeys, string>((enu.eArgKeys)Enum.Parse(typeof(enu.eArgKeys), nazwa), BezCudzyslowow(s.Substring(i + 1))));
            }
            FileName = DomyslnyPlik;
            saveFileConfig = pary.Count == 0 || pary.Any(p => p.Key == enu.eArgKeys.Plik);
            // With no arguments the default file is read if it exists. With any argument the
            // config starts empty and only the given keys are set.
            ConfigU c = pary.Count == 0 && File.Exists(FileName) ? ReadFromFile(FileName) : new ConfigU();
            foreach (var p in pary)
                if (p.Key != enu.eArgKeys.Plik) Ustaw(c, p.Key, Haslo(p.Key) ? SzyfrHaslaU.OdKoduj(p.Value) : p.Value);
                else if (p.Value.Trim().Length > 0)
                {
                    // Plik applies in its position. A file read here replaces every value set by
                    // earlier arguments, while later arguments still override it, e.g. Serwer=A
                    // Plik=x.xml keeps the file's server when x.xml exists.
                    FileName = Path.GetFullPath(p.Value.Trim());
                    if (File.Exists(FileName)) c = ReadFromFile(FileName);
                }
            config = c;
        }

        public static void SaveToFile(ConfigU c)
        {
            if (string.IsNullOrEmpty(FileName)) FileName = DomyslnyPlik;
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("PelmetoConfig");
            doc.AppendChild(root);
            string[] w = Wartosci(c);
            for (int i = 0; i < Pola.Length; i++)
                root.AppendChild(doc.CreateElement(Pola[i].ToString())).InnerText = Haslo(Pola[i]) ? SzyfrHaslaU.ZaKoduj(w[i]) : w[i];
            // The folder is created when missing, so a new Plik path can be saved to.
            string katalog = Path.GetDirectoryName(Path.GetFullPath(FileName));
            if (!Directory.Exists(katalog)) Directory.CreateDirectory(katalog);
            doc.Save(FileName);
        }

        public static ConfigU ReadFromFile(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            var c = new ConfigU();
            foreach (enu.eArgKeys k in Pola)
            {
                XmlNode n = doc.DocumentElement == null ? null : doc.DocumentElement[k.ToString()];
                if (n != null) Ustaw(c, k, Haslo(k) ? SzyfrHaslaU.OdKoduj(n.InnerText) : n.InnerText);
            }
            return c;
        }

        // The current settings as start arguments ("Klucz=wartość", each quoted, passwords encoded).
        public static string ConfigToArgsString()
        {
            string[] w = Wartosci(config);
            return string.Join(" ", Pola.Select((k, i) => Cytuj(k + "=" + (Haslo(k) ? SzyfrHaslaU.ZaKoduj(w[i]) : w[i]))));
        }

        static string BezCudzyslowow(string s)
        {
            return s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;
        }

        // Quotes one argument the way the Windows command line splits it back.
        static string Cytuj(string s)
        {
            // Backslashes just before a quote are doubled and the quote is escaped, and a trailing
            // run of backslashes is doubled so the closing quote stays a delimiter, e.g. C:\dir\
            // becomes "C:\dir\\".
            return "\"" + Regex.Replace(Regex.Replace(s, "(\\\\*)\"", "$1$1\\\""), "(\\\\+)$", "$1$1") + "\"";
        }
    }
}
