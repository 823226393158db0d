// Stand-in for DevExpress XtraReport: no package registry serves DevExpress. The report is laid out into pages
// (margins, report/group headers and footers, the page footer, the detail band once per data row), each page is drawn with
// System.Drawing, shown in a preview form, printed through System.Drawing.Printing or written as PDF (Pdf.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    // One placed piece of a page, in report units from the page's top left corner.
    internal class Brick
    {
        public XRControl C;
        public RectangleF R;
        public string Text;
        public List<string> Lines = new List<string>();
        public List<float> Widths = new List<float>();
    }

    public class XtraReport : Band, ISupportInitialize
    {
        int pageWidth, pageHeight;
        List<List<Brick>> pages = new List<List<Brick>>();
        List<object> rows;
        Graphics mg;
        readonly Dictionary<Tuple<Font, float>, Font> fonts = new Dictionary<Tuple<Font, float>, Font>();

        public XtraReport() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; }
        /// <summary>
        /// Styles and formatting rules are held here but never applied to any control, unlike
        /// DevExpress.
        /// </summary>
        public List<XRControlStyle> StyleSheet { get; } = new List<XRControlStyle>();
        public List<FormattingRule> FormattingRuleSheet { get; } = new List<FormattingRule>();
        public string DisplayName { get; set; } = "";
        public object DataSource { get; set; }
        public string Version { get; set; }
        public float SnapGridSize { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        // Dpi and ReportUnit name the unit of every size and position of the report (no values are converted).
        public ReportUnit ReportUnit
        {
            get => Dpi == 254f ? ReportUnit.TenthsOfAMillimeter : ReportUnit.HundredthsOfAnInch;
            set => Dpi = value == ReportUnit.TenthsOfAMillimeter ? 254f : 100f;
        }
        public int PageWidth { get => PaperKind == PaperKind.Custom ? pageWidth : Paper().Width; set { pageWidth = value; PaperKind = PaperKind.Custom; } }
        public int PageHeight { get => PaperKind == PaperKind.Custom ? pageHeight : Paper().Height; set { pageHeight = value; PaperKind = PaperKind.Custom; } }
        public void BeginInit() { }
        public void EndInit() { }

        Size Paper()
        {
            // Every paper kind other than Letter and Custom gets the A4 size here; DevExpress uses
            // each kind's own size, such as Legal.
            SizeF mm = PaperKind == PaperKind.Letter ? new SizeF(215.9f, 279.4f) : new SizeF(210, 297);
            return new Size((int)Math.Round(mm.Width / 25.4f * Dpi), (int)Math.Round(mm.Height / 25.4f * Dpi));
        }

        #region layout
        public void CreateDocument()
        {
            pages = new List<List<Brick>>();
            rows = Rows(DataSource);
            using (var bmp = new Bitmap(1, 1))
            using (mg = Graphics.FromImage(bmp))
            {
                mg.PageUnit = GraphicsUnit.Pixel;
                var bands = Controls.OfType<Band>().Where(b => b.Visible).ToList();
                var pageFooter = bands.OfType<PageFooterBand>().FirstOrDefault();
                float limit = PageHeight - Margins.Bottom - (pageFooter?.HeightF ?? 0), y = 0;
                List<Brick> page = null;
                bool body = false;
                int last = Math.Max(0, rows.Count - 1);
                void EndPage()
                {
                    Place(page, bands.OfType<TopMarginBand>().FirstOrDefault(), 0, last);
                    if (pageFooter != null) Place(page, pageFooter, limit, last);
                    Place(page, bands.OfType<BottomMarginBand>().FirstOrDefault(), PageHeight - Margins.Bottom, last);
                }
                void NewPage()
                {
                    if (page != null) EndPage();
                    pages.Add(page = new List<Brick>());
                    y = Margins.Top;
                    body = false;
                }
                void Put(Band b, int row)
                {
                    if (b == null) return;
                    var tmp = new List<Brick>();
                    float h = Place(tmp, b, 0, row);
                    if (y + h > limit && body) NewPage();
                    foreach (var k in tmp) k.R.Y += y;
                    page.AddRange(tmp);
                    y += h;
                    body = true;
                }
                NewPage();
                Put(bands.OfType<ReportHeaderBand>().FirstOrDefault(), 0);
                // Group bands print once, headers before all detail rows and footers after them,
                // with no grouping by field values; DevExpress repeats them for each group.
                foreach (var g in bands.OfType<GroupHeaderBand>()) Put(g, 0);
                var detail = bands.OfType<DetailBand>().FirstOrDefault();
                for (int i = 0; i < Math.Max(1, rows.Count); i++) Put(detail, i);
                foreach (var g in bands.OfType<GroupFooterBand>()) Put(g, last);
                Put(bands.OfType<ReportFooterBand>().FirstOrDefault(), last);
                EndPage();
                for (int p = 0; p < pages.Count; p++)
                    foreach (var k in pages[p].Where(k => k.C is XRPageInfo))
                    {
                        k.Text = string.Format(((XRPageInfo)k.C).Format, p + 1, pages.Count);
                        Wrap(k);
                    }
            }
            mg = null;
        }

        // Lays out a band at page height y and returns its height: it grows or shrinks with its lowest content.
        float Place(List<Brick> page, Band b, float y, int row)
        {
            if (b == null) return 0;
            var vis = b.Controls.Where(c => c.Visible).ToList();
            float designed = vis.Count == 0 ? 0 : vis.Max(c => c.LocationFloat.Y + c.SizeF.Height);
            float bottom = Lay(vis, Margins.Left, y, page, row, b is DetailBand);
            return Math.Max(0, b.HeightF + bottom - designed);
        }

        // Places controls top to bottom; a control that grew (or shrank) moves the controls that start below it.
        float Lay(IEnumerable<XRControl> controls, float ox, float oy, List<Brick> page, int row, bool detail)
        {
            var done = new List<Tuple<float, float>>();
            float bottom = 0;
            foreach (var c in controls.Where(c => c.Visible).OrderBy(c => c.LocationFloat.Y))
            {
                float top = c.LocationFloat.Y, shift = done.Where(d => d.Item1 <= top + 0.01f).Select(d => d.Item2).DefaultIfEmpty(0).Max();
                var r = new RectangleF(ox + c.LocationFloat.X, oy + top + shift, c.SizeF.Width, c.SizeF.Height);
                float h;
                if (c is XRTable t) h = LayTable(t, r, page, row, detail);
                else
                {
                    h = c is XRLabel l ? Math.Max(r.Height, Label(l, r, page, row, detail)) : r.Height;
                    if (!(c is XRLabel)) page.Add(new Brick { C = c, R = r });
                    page[page.Count - 1].R.Height = h;
                    Lay(c.Controls, r.X, r.Y, page, row, detail);
                }
                done.Add(Tuple.Create(top + c.SizeF.Height, shift + h - c.SizeF.Height));
                bottom = Math.Max(bottom, top + shift + h);
            }
            return bottom;
        }

        float LayTable(XRTable t, RectangleF r, List<Brick> page, int row, bool detail)
        {
            double sum = t.InitWeight > 0 ? t.InitWeight : t.Rows.Sum(x => x.Weight);
            float unit = sum > 0 ? (float)(t.SizeF.Height / sum) : 0, y = r.Y;
            foreach (var tr in t.Rows.Where(x => x.Visible))
            {
                float rh = (float)(tr.Weight * unit), x = r.X;
                double cw = tr.Cells.Sum(c => c.Weight);
                var cells = new List<Brick>();
                foreach (var c in tr.Cells)
                {
                    float w = cw > 0 ? (float)(r.Width * c.Weight / cw) : 0;
                    rh = Math.Max(rh, Label(c, new RectangleF(x, y, w, rh), cells, row, detail));
                    x += w;
                }
                for (int i = 0; i < cells.Count; i++)
                {
                    cells[i].R.Height = rh;
                    page.Add(cells[i]);
                    Lay(tr.Cells[i].Controls, cells[i].R.X, y, page, row, detail);
                }
                y += rh;
            }
            return y - r.Y;
        }

        // Adds the label's brick and returns the height its text needs.
        float Label(XRLabel l, RectangleF r, List<Brick> page, int row, bool detail)
        {
            var k = new Brick { C = l, R = r, Text = l is XRPageInfo ? "" : TextOf(l, row, detail) };
            page.Add(k);
            var p = Pad(l);
            return Wrap(k) * LineHeight(UnitFont(l.Font)) + p.Top + p.Bottom;
        }

        string TextOf(XRLabel l, int row, bool detail)
        {
            var b = l.DataBindings.FirstOrDefault(x => x.PropertyName == "Text");
            var s = l.Summary;
            if (s != null && s.Running != SummaryRunning.None)
            {
                // Every summary function gives a sum here, Count, Avg, Min, Max and RecordNumber
                // included. Group and Page running both cover all rows, while DevExpress computes
                // each function over its own range.
                bool running = s.Func == SummaryFunc.RunningSum;
                int upto = detail && running ? row : rows.Count - 1;
                var vals = new List<object>();
                for (int i = 0; i <= upto && i < rows.Count; i++)
                {
                    object v = b == null ? null : Value(b, rows[i]);
                    if (v == null || v is DBNull) { if (s.IgnoreNullValues) continue; v = 0m; }
                    vals.Add(v);
                }
                var nums = vals.Select(v => { try { return (decimal?)Convert.ToDecimal(v); } catch { return null; } }).Where(v => v.HasValue).Select(v => v.Value).ToList();
                object res = nums.Count == 0 ? 0m : (object)nums.Sum();
                return string.Format(s.FormatString ?? "{0}", res);
            }
            if (b == null) return l.Text;
            object val = Value(b, row < rows.Count ? rows[row] : null);
            return b.FormatString != null ? string.Format(b.FormatString, val) : Convert.ToString(val);
        }

        object Value(XRBinding b, object row)
        {
            if (row == null || string.IsNullOrEmpty(b.DataMember)) return null;
            var props = TypeDescriptor.GetProperties(row);
            var p = props.Find(b.DataMember, true) ?? props.Find(b.DataMember.Substring(b.DataMember.LastIndexOf('.') + 1), true);
            return p?.GetValue(row);
        }

        static List<object> Rows(object ds)
        {
            if (ds is IListSource ls) ds = ls.GetList();
            return ds == null ? new List<object>() : ((IEnumerable)ds).Cast<object>().ToList();
        }

        // Word wrap of the brick's text inside its padded width (Multiline keeps line breaks); returns the line count.
        int Wrap(Brick k)
        {
            var l = (XRLabel)k.C;
            Font f = UnitFont(l.Font);
            var p = Pad(l);
            float width = k.R.Width - p.Left - p.Right;
            k.Lines.Clear(); k.Widths.Clear();
            string text = k.Text.Replace("\r\n", "\n");
            if (text.Length == 0) return 0;
            foreach (var para in l.Multiline ? text.Split('\n') : new[] { text.Replace('\n', ' ') })
            {
                string line = "";
                foreach (var w in para.Split(' '))
                {
                    string t = line.Length == 0 ? w : line + " " + w;
                    if (line.Length > 0 && Measure(t, f) > width) { Add(k, line, f); line = w; } else line = t;
                    while (line.Length > 1 && Measure(line, f) > width)
                    {
                        int n = line.Length - 1;
                        while (n > 1 && Measure(line.Substring(0, n), f) > width) n--;
                        Add(k, line.Substring(0, n), f);
                        line = line.Substring(n);
                    }
                }
                Add(k, line, f);
            }
            return k.Lines.Count;
        }

        void Add(Brick k, string line, Font f) { k.Lines.Add(line); k.Widths.Add(Measure(line, f)); }

        static readonly StringFormat Fmt = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };

        float Measure(string s, Font f) => mg.MeasureString(s, f, PointF.Empty, Fmt).Width;

        // A font sized in report units (a report unit drawn as one pixel), scaled by k for drawing.
        internal Font UnitFont(Font f, float k = 1)
        {
            var key = Tuple.Create(f, k);
            if (!fonts.TryGetValue(key, out var u)) fonts[key] = u = new Font(f.FontFamily, f.SizeInPoints * Dpi / 72f * k, f.Style, GraphicsUnit.Pixel);
            return u;
        }

        internal static float LineHeight(Font f) => f.FontFamily.GetLineSpacing(f.Style) * f.Size / f.FontFamily.GetEmHeight(f.Style);
        internal static float Ascent(Font f) => f.FontFamily.GetCellAscent(f.Style) * f.Size / f.FontFamily.GetEmHeight(f.Style);

        internal RectangleF Pad(XRControl c)
        {
            var p = c.Padding; float k = Dpi / (p.Dpi > 0 ? p.Dpi : 100f);
            return RectangleF.FromLTRB(p.Left * k, p.Top * k, p.Right * k, p.Bottom * k);
        }

        // Top left corner of each text line of a brick, in report units.
        internal IEnumerable<PointF> LinePositions(Brick k)
        {
            var l = (XRLabel)k.C; var p = Pad(l); int a = (int)l.TextAlignment;
            float lh = LineHeight(UnitFont(l.Font)), top = k.R.Y + p.Top, h = k.R.Height - p.Top - p.Bottom, th = lh * k.Lines.Count;
            if (a >= 256) top += h - th; else if (a >= 16) top += (h - th) / 2;
            for (int i = 0; i < k.Lines.Count; i++)
            {
                float x = k.R.X + p.Left, free = k.R.Width - p.Left - p.Right - k.Widths[i];
                if ((a & (2 | 32 | 512)) != 0) x += free / 2; else if ((a & (4 | 64 | 1024)) != 0) x += free;
                yield return new PointF(x, top + i * lh);
            }
        }
        #endregion

        #region drawing, preview, print, pdf
        internal List<List<Brick>> Pages => pages;

        internal Bitmap Render(int page, float dpi)
        {
            float s = dpi / Dpi;
            var bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(PageWidth * s)), Math.Max(1, (int)Math.Ceiling(PageHeight * s)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                float pw = Math.Max(1f, dpi / 96f);
                foreach (var k in pages[page])
                {
                    var r = new RectangleF(k.R.X * s, k.R.Y * s, k.R.Width * s, k.R.Height * s);
                    using (var pen = new Pen(k.C.ForeColor, pw))
                    {
                        if (k.C is XRLine) g.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                        else if (k.C is XRPictureBox pic && pic.Image != null) DrawImage(g, pic, r, dpi);
                        else if (k.C is XRLabel l)
                        {
                            var f = UnitFont(l.Font, s);
                            g.SetClip(r);
                            using (var br = new SolidBrush(l.ForeColor))
                            {
                                int i = 0;
                                foreach (var pt in LinePositions(k)) g.DrawString(k.Lines[i++], f, br, pt.X * s, pt.Y * s, Fmt);
                            }
                            g.ResetClip();
                        }
                        var b = k.C.Borders;
                        pen.Color = Color.Black;
                        if ((b & BorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                        if ((b & BorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                        if ((b & BorderSide.Right) != 0) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                        if ((b & BorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                    }
                }
            }
            return bmp;
        }

        static void DrawImage(Graphics g, XRPictureBox pic, RectangleF r, float dpi)
        {
            var img = pic.Image;
            float rx = img.HorizontalResolution > 0 ? img.HorizontalResolution : 96, ry = img.VerticalResolution > 0 ? img.VerticalResolution : 96;
            var nat = new SizeF(img.Width / rx * dpi, img.Height / ry * dpi);
            float k = Math.Min(r.Width / nat.Width, r.Height / nat.Height);
            // Only Squeeze is handled. Other modes such as StretchImage and ZoomImage draw the
            // image at its natural size from the top left, clipped, where DevExpress stretches or
            // zooms it.
            switch (pic.Sizing)
            {
                case ImageSizeMode.Squeeze: if (k < 1) nat = new SizeF(nat.Width * k, nat.Height * k); break;
            }
            bool center = pic.Sizing == ImageSizeMode.Squeeze;
            var d = center ? new RectangleF(r.X + (r.Width - nat.Width) / 2, r.Y + (r.Height - nat.Height) / 2, nat.Width, nat.Height) : new RectangleF(r.Location, nat);
            var st = g.Save();
            g.SetClip(r);
            g.DrawImage(img, d);
            g.Restore(st);
        }

        public void ShowPreviewDialog()
        {
            CreateDocument();
            int cur = 0;
            using (var f = new Form { Text = "Podgląd wydruku - " + DisplayName, Size = new Size(900, 1000), StartPosition = FormStartPosition.CenterScreen, KeyPreview = true })
            using (var pb = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, 10) })
            {
                var panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
                var tool = new ToolStrip();
                var info = new ToolStripLabel();
                void Show(int d)
                {
                    cur = Math.Max(0, Math.Min(pages.Count - 1, cur + d));
                    pb.Image?.Dispose();
                    pb.Image = Render(cur, 96);
                    info.Text = "Strona " + (cur + 1) + " z " + pages.Count;
                }
                tool.Items.Add("<", null, (s, e) => Show(-1));
                tool.Items.Add(info);
                tool.Items.Add(">", null, (s, e) => Show(1));
                tool.Items.Add("Drukuj...", null, (s, e) => PrintDialog());
                tool.Items.Add("Zapisz PDF...", null, (s, e) =>
                {
                    using (var d = new SaveFileDialog { Filter = "PDF|*.pdf", FileName = DisplayName + ".pdf" })
                        if (d.ShowDialog(f) == DialogResult.OK) ExportToPdf(d.FileName);
                });
                f.KeyDown += (s, e) => { if (e.KeyCode == Keys.PageDown) Show(1); else if (e.KeyCode == Keys.PageUp) Show(-1); else if (e.KeyCode == Keys.Escape) f.Close(); };
                panel.Controls.Add(pb);
                f.Controls.Add(panel);
                f.Controls.Add(tool);
                Show(0);
                f.ShowDialog();
                pb.Image?.Dispose();
            }
        }

        public void Print() => PrintTo(new PrinterSettings());

        public DialogResult PrintDialog()
        {
            using (var d = new System.Windows.Forms.PrintDialog { PrinterSettings = new PrinterSettings(), UseEXDialog = true })
            {
                var r = d.ShowDialog();
                if (r == DialogResult.OK) PrintTo(d.PrinterSettings);
                return r;
            }
        }

        void PrintTo(PrinterSettings ps)
        {
            CreateDocument();
            int w = (int)Math.Round(PageWidth * 100 / Dpi), h = (int)Math.Round(PageHeight * 100 / Dpi), i = 0;
            using (var pd = new PrintDocument { PrinterSettings = ps, DocumentName = DisplayName })
            {
                pd.DefaultPageSettings.PaperSize = new PaperSize("Report", w, h);
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pd.PrintPage += (s, e) =>
                {
                    using (var bmp = Render(i, 200))
                        e.Graphics.DrawImage(bmp, new RectangleF(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY, w, h));
                    e.HasMorePages = ++i < pages.Count;
                };
                pd.Print();
            }
        }

        public void ExportToPdf(string path)
        {
            CreateDocument();
            Pdf.Write(this, path);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var f in fonts.Values) f.Dispose();
            fonts.Clear();
            base.Dispose(disposing);
        }
        #endregion
    }
}
