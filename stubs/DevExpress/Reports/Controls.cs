// Stand-in for DevExpress XtraReports controls and bands: no package registry serves DevExpress, so the report
// object model the program's reports use (bands, labels, tables, pictures, lines, page info, bindings, summaries)
// is written here; XtraReport.cs lays it out into pages.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }
    public enum SummaryFunc { Sum, Count, Avg, Min, Max, RunningSum, RecordNumber }
    public enum SummaryRunning { None, Group, Page, Report }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public class XRControlStyle
    {
        public string Name { get; set; }
        public PaddingInfo Padding { get; set; }
    }

    public class FormattingRule
    {
        public string Name { get; set; }
    }

    public class XRBinding
    {
        public XRBinding(string propertyName, string dataMember)
        { PropertyName = propertyName; DataMember = dataMember; }
        public string PropertyName { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        /// <summary>
        /// The dataSource argument is dropped here; in DevExpress the new binding keeps it as its
        /// data source.
        /// </summary>
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            var b = new XRBinding(propertyName, dataMember);
            Add(b);
            return b;
        }
    }

    public class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
        public string FormatString { get; set; }
        public bool IgnoreNullValues { get; set; }
    }

    public class XRList<T> : Collection<T> where T : XRControl
    {
        readonly XRControl owner;
        public XRList(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, T item) { item.Parent = owner; base.InsertItem(index, item); }
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
    }

    public class XRControlCollection : XRList<XRControl>
    {
        public XRControlCollection(XRControl owner) : base(owner) { }
        public void SetChildIndex(XRControl c, int index)
        {
            if (Remove(c)) Insert(System.Math.Max(0, System.Math.Min(index, Count)), c);
        }
    }

    // Style values (font, colour, borders, padding, alignment) not set on a control come from its parent, as in DevExpress.
    public class XRControl : Component
    {
        static readonly Font DefFont = new Font("Times New Roman", 9.75f);
        Font font; Color? fore; BorderSide? borders; PaddingInfo? padding; TextAlignment? align; string text = "";

        public XRControl() { Controls = new XRControlCollection(this); }
        public string Name { get; set; }
        public float Dpi { get; set; } = 100f;
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public bool Visible { get; set; } = true;
        public string Text { get => text; set => text = value ?? ""; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public Font Font { get => font ?? Parent?.Font ?? DefFont; set => font = value; }
        public Color ForeColor { get => fore ?? Parent?.ForeColor ?? Color.Black; set => fore = value; }
        public BorderSide Borders { get => borders ?? Parent?.Borders ?? BorderSide.None; set => borders = value; }
        public PaddingInfo Padding { get => padding ?? Parent?.Padding ?? new PaddingInfo(0, 0, 0, 0, 100f); set => padding = value; }
        public TextAlignment TextAlignment { get => align ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; set => align = value; }
    }

    public class XRLabel : XRControl
    {
        public XRLabel() { if (!(this is XRTableCell)) Padding = new PaddingInfo(2, 2, 0, 0, 100f); }
        public bool Multiline { get; set; }
        public XRSummary Summary { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRList<XRTableCell>(this); }
        public XRList<XRTableCell> Cells { get; }
        public double Weight { get; set; } = 1;
    }

    // Row heights are the table height shared by row weight; rows added after EndInit keep that unit height, so the
    // table grows, and hidden rows take no room.
    public class XRTable : XRControl, ISupportInitialize
    {
        internal double InitWeight;
        public XRTable() { Rows = new XRList<XRTableRow>(this); }
        public XRList<XRTableRow> Rows { get; }
        public void BeginInit() { }
        public void EndInit() { InitWeight = Rows.Sum(r => r.Weight); }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRLine : XRControl { }

    // Format gets {0} = page number and {1} = page count.
    public class XRPageInfo : XRLabel
    {
        public string Format { get; set; } = "{0} / {1}";
    }

    public class Band : XRControl { }
    public class DetailBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageFooterBand : Band { }
    public class GroupHeaderBand : Band { }
    public class GroupFooterBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }

    // A report has one band of each kind except group bands: adding another replaces it; adding one again is a no-op.
    public class BandCollection
    {
        readonly XtraReport report;
        internal BandCollection(XtraReport report) { this.report = report; }
        public void Add(Band b)
        {
            if (report.Controls.Contains(b)) return;
            if (!(b is GroupHeaderBand || b is GroupFooterBand))
                foreach (var old in report.Controls.Where(c => c.GetType() == b.GetType()).ToList()) report.Controls.Remove(old);
            report.Controls.Add(b);
        }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
    }
}
