using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Base of the program's A4 reports (tenths of a millimetre at 254 dpi): detail band, margins, a page footer with
    /// a line, the generation note and the page number, and a report footer with the "prepared by" label.
    /// </summary>
    public class Report0 : XtraReport
    {
        protected DetailBand Detail;
        protected TopMarginBand TopMargin;
        protected BottomMarginBand BottomMargin;
        protected PageFooterBand PageFooter;
        protected ReportFooterBand ReportFooter;
        protected XRLine xrLine1;
        protected XRLabel lblWygenerowano;
        protected XRPageInfo xrPageInfo1;
        protected XRLabel lblSporzadzil;

        public Report0()
        {
            Dpi = 254F;
            ReportUnit = ReportUnit.TenthsOfAMillimeter;
            PaperKind = PaperKind.A4;
            Margins = new Margins(100, 100, 100, 100);
            var small = new Font("Times New Roman", 6.75F);
            xrLine1 = new XRLine { Name = "xrLine1", Dpi = 254F, ForeColor = Color.Gray, LocationFloat = new PointFloat(10.58F, 10F), SizeF = new SizeF(1715.42F, 5F) };
            lblWygenerowano = new XRLabel
            {
                Name = "lblWygenerowano", Dpi = 254F, Font = small, ForeColor = Color.Gray, Multiline = true, TextAlignment = TextAlignment.TopLeft,
                LocationFloat = new PointFloat(10.58F, 25F), SizeF = new SizeF(1378F, 67.65F)
            };
            xrPageInfo1 = new XRPageInfo
            {
                Name = "xrPageInfo1", Dpi = 254F, Font = small, Format = "Strona {0} z {1}", TextAlignment = TextAlignment.TopRight,
                LocationFloat = new PointFloat(1388.58F, 25F), SizeF = new SizeF(337.42F, 40F)
            };
            lblSporzadzil = new XRLabel
            {
                Name = "lblSporzadzil", Dpi = 254F, TextAlignment = TextAlignment.MiddleLeft, Text = "Sporządził:",
                LocationFloat = new PointFloat(10.58F, 38.57F), SizeF = new SizeF(1715.42F, 51.43F)
            };
            Detail = new DetailBand { Name = "Detail", Dpi = 254F, HeightF = 50F };
            TopMargin = new TopMarginBand { Name = "TopMargin", Dpi = 254F, HeightF = 100F };
            BottomMargin = new BottomMarginBand { Name = "BottomMargin", Dpi = 254F, HeightF = 100F };
            PageFooter = new PageFooterBand { Name = "PageFooter", Dpi = 254F, HeightF = 100F };
            PageFooter.Controls.AddRange(new XRControl[] { xrLine1, lblWygenerowano, xrPageInfo1 });
            ReportFooter = new ReportFooterBand { Name = "ReportFooter", Dpi = 254F, HeightF = 100F };
            ReportFooter.Controls.Add(lblSporzadzil);
            Bands.AddRange(new Band[] { TopMargin, Detail, PageFooter, ReportFooter, BottomMargin });
        }

        /// <summary>
        /// Shows, prints or saves the report as the user chose: preview (1), default printer (2), printer chosen in a
        /// dialog (3), or a PDF <c>path\name.pdf</c> (4 and up; <paramref name="otworz"/> then opens it). Windows are
        /// shown on the owner's UI thread, so a worker thread may call this; errors propagate to the caller.
        /// </summary>
        public static void Drukowanie(XtraReport rep, enu.SposobDruku sposob, string path, string name, bool otworz, Control owner)
        {
            switch (sposob)
            {
                case enu.SposobDruku.Podglad: OnUi(owner, rep.ShowPreviewDialog); break;
                case enu.SposobDruku.Drukuj: rep.Print(); break;
                case enu.SposobDruku.DrukujZWyborem: OnUi(owner, () => rep.PrintDialog()); break;
                default:
                    var bad = Path.GetInvalidFileNameChars();
                    string file = Path.Combine(path, new string(name.Select(c => bad.Contains(c) ? '-' : c).ToArray()) + ".pdf");
                    rep.ExportToPdf(file);
                    if (otworz) Process.Start(file);
                    break;
            }
        }

        static void OnUi(Control owner, Action a)
        {
            if (owner != null && owner.InvokeRequired) owner.Invoke(a);
            else a();
        }
    }
}
