// Stand-in for DevExpress XtraReport's PDF export: no package registry serves DevExpress. Writes a PDF by hand:
// each page is the page image (JPEG, /DCTDecode) with the page's texts over it as invisible text (render mode 3,
// Helvetica, Polish letters through an /Differences encoding) so the texts can be found and extracted.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraReports.UI
{
    internal static class Pdf
    {
        const string PL = "ĄĆĘŁŃŚŹŻąćęłńśźż", PLBase = "ACELNSZZacelnszz";
        // Helvetica advance widths (1/1000 em) of the characters 32..126.
        static readonly int[] HW = ("278 278 355 556 556 889 667 191 333 333 389 584 278 333 278 278 556 556 556 556 556 556 556 556 556 556 " +
            "278 278 584 584 584 556 1015 667 667 722 722 667 611 778 722 278 500 667 556 833 722 778 667 778 722 667 611 722 667 944 667 667 " +
            "611 278 278 278 469 556 333 556 556 500 556 556 278 556 556 222 222 500 222 833 556 556 556 556 333 500 278 556 500 722 500 500 500 " +
            "334 260 334 584").Split(' ').Select(int.Parse).ToArray();

        /// <summary>
        /// Characters outside Latin-1 and the Polish letters fall back to their decomposed base
        /// letter or '?', unlike the DevExpress PDF export, which embeds the report's fonts so such
        /// characters keep their glyphs.
        /// </summary>
        static int Code(char c)
        {
            int i = PL.IndexOf(c);
            if (i >= 0) return 128 + i;
            if (c >= 32 && c < 127 || c >= 0xA0 && c <= 0xFF) return c;
            char d = c.ToString().Normalize(NormalizationForm.FormD)[0];
            return d >= 32 && d < 127 ? d : '?';
        }

        static int Width(char c)
        {
            int i = PL.IndexOf(c);
            char a = i >= 0 ? PLBase[i] : c.ToString().Normalize(NormalizationForm.FormD)[0];
            return a >= 32 && a < 127 ? HW[a - 32] : 556;
        }

        static string Str(string s)
        {
            var b = new StringBuilder("(");
            foreach (char ch in s)
            {
                int c = Code(ch);
                if (c == '(' || c == ')' || c == '\\') b.Append('\\').Append((char)c);
                else if (c < 32 || c > 126) b.Append('\\').Append(Convert.ToString(c, 8).PadLeft(3, '0'));
                else b.Append((char)c);
            }
            return b.Append(')').ToString();
        }

        static string N(double v) => v.ToString("0.###", CultureInfo.InvariantCulture);

        public static void Write(XtraReport r, string path)
        {
            var pages = r.Pages;
            float k = 72f / r.Dpi, wPt = r.PageWidth * k, hPt = r.PageHeight * k;
            var ms = new MemoryStream();
            var offsets = new System.Collections.Generic.List<long>();
            var latin = Encoding.GetEncoding(28591);
            void W(string s) { var b = latin.GetBytes(s); ms.Write(b, 0, b.Length); }
            void Obj(string dict, byte[] stream = null)
            {
                offsets.Add(ms.Position);
                W(offsets.Count + " 0 obj\n" + dict);
                if (stream != null) { W("\nstream\n"); ms.Write(stream, 0, stream.Length); W("\nendstream"); }
                W("\nendobj\n");
            }
            W("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            Obj("<< /Type /Catalog /Pages 2 0 R >>");
            Obj("<< /Type /Pages /Count " + pages.Count + " /Kids [" + string.Join(" ", pages.Select((p, i) => (5 + 3 * i) + " 0 R")) + "] >>");
            Obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /BaseEncoding /WinAnsiEncoding /Differences [128 " +
                "/Aogonek /Cacute /Eogonek /Lslash /Nacute /Sacute /Zacute /Zdotaccent /aogonek /cacute /eogonek /lslash /nacute /sacute /zacute /zdotaccent] >> >>");
            Obj("<< /Title " + Str(r.DisplayName ?? "") + " /Producer (Pelmeto XtraReports stand-in) >>");
            var jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            for (int i = 0; i < pages.Count; i++)
            {
                byte[] img; int iw, ih;
                // Each page is rasterized at 150 dpi and stored as a JPEG, so text and lines
                // appear only as pixels, unlike the DevExpress PDF export, which writes them as
                // vector content.
                using (var bmp = r.Render(i, 150))
                using (var im = new MemoryStream())
                using (var ep = new EncoderParameters(1))
                {
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                    bmp.Save(im, jpeg, ep);
                    img = im.ToArray(); iw = bmp.Width; ih = bmp.Height;
                }
                var c = new StringBuilder("q " + N(wPt) + " 0 0 " + N(hPt) + " 0 0 cm /Im0 Do Q\nBT 3 Tr\n");
                foreach (var b in pages[i].Where(b => b.C is XRLabel && b.Lines.Count > 0))
                {
                    var f = b.C.Font; float size = f.SizeInPoints, asc = XtraReport.Ascent(r.UnitFont(f));
                    int n = 0;
                    foreach (var pt in r.LinePositions(b))
                    {
                        string line = b.Lines[n]; float measured = b.Widths[n++] * k;
                        double helv = line.Sum(Width) / 1000.0 * size;
                        if (line.Trim().Length == 0) continue;
                        c.Append("/F1 ").Append(N(size)).Append(" Tf ").Append(N(helv > 0 ? 100 * measured / helv : 100)).Append(" Tz 1 0 0 1 ")
                         .Append(N(pt.X * k)).Append(' ').Append(N(hPt - (pt.Y + asc) * k)).Append(" Tm ").Append(Str(line)).Append(" Tj\n");
                    }
                }
                var content = latin.GetBytes(c.Append("ET").ToString());
                Obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(wPt) + " " + N(hPt) + "] /Contents " + (6 + 3 * i) + " 0 R /Resources << /Font << /F1 3 0 R >> /XObject << /Im0 " + (7 + 3 * i) + " 0 R >> >> >>");
                Obj("<< /Length " + content.Length + " >>", content);
                Obj("<< /Type /XObject /Subtype /Image /Width " + iw + " /Height " + ih + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + img.Length + " >>", img);
            }
            long xref = ms.Position;
            W("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            W("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R /Info 4 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(path, ms.ToArray());
        }
    }
}
