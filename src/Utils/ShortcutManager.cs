using System;
using System.IO;
using System.Text;

namespace Pelmeto.Utils
{
    // Writes a Windows shell link (.lnk, MS-SHLLINK): header, LinkInfo with the local target path,
    // the working folder and the command line arguments.
    public class ShortcutManager
    {
        public static void CreateShortcut(string lnkPath, string targetPath, string arguments)
        {
            Encoding ansi;
            try { ansi = Encoding.GetEncoding(1250); } catch { ansi = Encoding.ASCII; }
            byte[] sciezka = ansi.GetBytes(targetPath + "\0");
            FileInfo fi = new FileInfo(targetPath);
            int k = targetPath.LastIndexOfAny(new[] { '\\', '/' });
            string katalog = k > 0 ? targetPath.Substring(0, targetPath[k - 1] == ':' ? k + 1 : k) : "";
            long[] czasy = fi.Exists ? new[] { fi.CreationTimeUtc.ToFileTimeUtc(), fi.LastAccessTimeUtc.ToFileTimeUtc(), fi.LastWriteTimeUtc.ToFileTimeUtc() } : new long[3];

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // ShellLinkHeader (76 bytes)
            w.Write(0x4C);
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            w.Write(0x02 | 0x10 | 0x20 | 0x80);             // HasLinkInfo | HasWorkingDir | HasArguments | IsUnicode
            w.Write(0x20);                                  // FILE_ATTRIBUTE_ARCHIVE
            foreach (long t in czasy) w.Write(t);
            w.Write(fi.Exists ? (uint)fi.Length : 0u);
            w.Write(0);                                     // IconIndex
            w.Write(1);                                     // SW_SHOWNORMAL
            w.Write((ushort)0); w.Write((ushort)0); w.Write(0); w.Write(0); // HotKey, reserved
            // LinkInfo: header 0x1C, VolumeID (fixed drive, empty label), LocalBasePath, empty CommonPathSuffix
            const int volumeId = 0x1C, volumeSize = 0x11;
            int baseOff = volumeId + volumeSize, sufiksOff = baseOff + sciezka.Length;
            w.Write(sufiksOff + 1); w.Write(0x1C); w.Write(1); w.Write(volumeId); w.Write(baseOff); w.Write(0); w.Write(sufiksOff);
            w.Write(volumeSize); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
            w.Write(sciezka);
            w.Write((byte)0);
            // StringData: WORKING_DIR, COMMAND_LINE_ARGUMENTS (count + UTF-16)
            foreach (string s in new[] { katalog, arguments ?? "" })
            {
                w.Write((ushort)s.Length);
                w.Write(Encoding.Unicode.GetBytes(s));
            }
            w.Write(0);                                     // TerminalBlock
            File.WriteAllBytes(lnkPath, ms.ToArray());
        }
    }
}
