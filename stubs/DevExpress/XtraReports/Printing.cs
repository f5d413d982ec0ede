// Stand-in for DevExpress XtraPrinting / XtraPrintingLinks (printing system, links, print tool, export options), written from
// this code's calls: a renderer is not rebuilt; a link over a grid exports that grid's rows to the file the code names.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, TopJustify, MiddleJustify, BottomJustify }
    [Flags] public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum PageInfo { None, Number, NumberOfTotal, RomNumber, DateTime, UserName, Total }
    public enum TextExportMode { Value, Text }
    public enum BrickModifier { None, MarginalHeader, MarginalFooter, ReportHeader, ReportFooter, InnerPageHeader, InnerPageFooter, DetailHeader, Detail, DetailFooter }
    public enum XlsExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }
    public enum BrickAlignment { None, Near, Center, Far }

    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) : this() { Left = left; Right = right; Top = top; Bottom = bottom; }
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) : this(left, right, top, bottom) { }
        public PaddingInfo(int all) : this(all, all, all, all) { }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
    }

    public class ExportOptionsBase { }

    public class XlsExportOptions : ExportOptionsBase
    {
        public XlsExportOptions() { }
        public XlsExportOptions(TextExportMode mode) { TextExportMode = mode; }
        public XlsExportOptions(TextExportMode mode, bool showGridLines) : this(mode) { ShowGridLines = showGridLines; }
        public TextExportMode TextExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public string SheetName { get; set; }
        public XlsExportMode ExportMode { get; set; }
        public bool ExportHyperlinks { get; set; }
    }

    public class XlsxExportOptions : XlsExportOptions
    {
        public XlsxExportOptions() { }
        public XlsxExportOptions(TextExportMode mode) : base(mode) { }
    }

    public class PdfExportOptions : ExportOptionsBase { }
    public class CsvExportOptions : ExportOptionsBase { public string Separator { get; set; } = ","; }

    public class BrickStringFormat
    {
        public BrickStringFormat() { }
        public BrickStringFormat(StringAlignment alignment) { Alignment = alignment; }
        public BrickStringFormat(StringAlignment alignment, StringAlignment lineAlignment) : this(alignment) { LineAlignment = lineAlignment; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
    }

    public class Brick { public object Value { get; set; } public string Text { get; set; } public RectangleF Rect { get; set; } }
    public class TextBrick : Brick { }
    public class PageInfoBrick : Brick
    {
        public PageInfo PageInfo { get; set; }
        public string Format { get; set; }
        public BrickAlignment Alignment { get; set; }
        public BrickAlignment LineAlignment { get; set; }
        public bool AutoWidth { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>What a link's area handlers draw on: kept as bricks (nothing is rendered).</summary>
    public class BrickGraphics
    {
        public System.Collections.Generic.List<Brick> Bricks { get; } = new System.Collections.Generic.List<Brick>();
        public Font Font { get; set; } = new Font("Tahoma", 9F);
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public BrickStringFormat StringFormat { get; set; } = new BrickStringFormat();
        public BrickModifier Modifier { get; set; }
        public float ClientPageSize2 { get; set; }
        public SizeF ClientPageSize { get { return new SizeF(800, 1100); } }

        public TextBrick DrawString(string text, RectangleF rect) { var b = new TextBrick { Text = text, Rect = rect }; Bricks.Add(b); return b; }
        public TextBrick DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides) { return DrawString(text, rect); }
        public PageInfoBrick DrawPageInfo(PageInfo info, string format, Color foreColor, RectangleF rect, BorderSide sides)
        {
            var b = new PageInfoBrick { PageInfo = info, Format = format, Rect = rect };
            Bricks.Add(b);
            return b;
        }
        public Brick DrawRect(RectangleF rect, BorderSide sides, Color fill, Color border) { var b = new Brick { Rect = rect }; Bricks.Add(b); return b; }
        public Brick DrawImage(Image image, RectangleF rect) { var b = new Brick { Value = image, Rect = rect }; Bricks.Add(b); return b; }
    }

    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(BrickGraphics graph) { Graph = graph; }
        public BrickGraphics Graph { get; }
    }

    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);

    public class PrintingSystemBase : Component
    {
        public LinkCollection Links { get; } = new LinkCollection();
        public BrickGraphics Graph { get; } = new BrickGraphics();
        public PageSettings PageSettings { get; } = new PageSettings();
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public int PageCount { get { return 1; } }
        public void ExportToXls(string filePath) { foreach (var l in Links) l.ExportToXls(filePath); }
        public void ExportToXlsx(string filePath) { foreach (var l in Links) l.ExportToXlsx(filePath); }
        public void ExportToPdf(string filePath) { foreach (var l in Links) l.ExportToPdf(filePath); }
        public void ExportToXls(string filePath, XlsExportOptions options) { ExportToXls(filePath); }
        public void ExportToXlsx(string filePath, XlsxExportOptions options) { ExportToXlsx(filePath); }
        public void Print() { }
        public void Print(string printerName) { }
        public void PrintDlg() { }
        public void ShowPrintStatusDialog2() { }
        public void ClearContent() { }
    }

    public class PrintingSystem : PrintingSystemBase
    {
        public PrintingSystem() { }
        public PrintingSystem(IContainer container) { container?.Add(this); }
    }

    public class LinkCollection : System.Collections.Generic.List<LinkBase>
    {
        public void AddRange(LinkBase[] links) { base.AddRange(links); }
    }

    public interface IPrintable { }

    /// <summary>A printable piece over a component; a grid component is exported row by row.</summary>
    public class LinkBase : Component
    {
        private PrintingSystemBase ps;
        public LinkBase() { }
        public LinkBase(PrintingSystemBase ps) { PrintingSystem = ps; }

        public event CreateAreaEventHandler CreateMarginalHeaderArea;
        public event CreateAreaEventHandler CreateMarginalFooterArea;
        public event CreateAreaEventHandler CreateReportHeaderArea;
        public event CreateAreaEventHandler CreateReportFooterArea;
        public event CreateAreaEventHandler CreatePageHeaderArea;
        public event CreateAreaEventHandler CreateDetailArea;

        public PrintingSystemBase PrintingSystem { get { return ps; } set { ps = value; if (value != null && !value.Links.Contains(this)) value.Links.Add(this); } }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public Size CustomPaperSize { get; set; }
        public string PaperName { get; set; }
        public bool EnablePageDialog { get; set; }
        public object PageHeaderFooter { get; set; }
        public string RtfReportHeader { get; set; }

        /// <summary>Runs the area handlers the code attached (their drawing is kept, not rendered).</summary>
        public virtual void CreateDocument()
        {
            var g = ps?.Graph ?? new BrickGraphics();
            var e = new CreateAreaEventArgs(g);
            CreateMarginalHeaderArea?.Invoke(this, e);
            CreateReportHeaderArea?.Invoke(this, e);
            CreatePageHeaderArea?.Invoke(this, e);
            CreateDetailArea?.Invoke(this, e);
            CreateReportFooterArea?.Invoke(this, e);
            CreateMarginalFooterArea?.Invoke(this, e);
        }

        public virtual void CreateDocument(PrintingSystemBase ps) { PrintingSystem = ps; CreateDocument(); }
        public void ShowPreview() { }
        public void ShowPreviewDialog() { }
        public void ShowPreview(object lookAndFeel) { }
        public void ShowPreviewDialog(object owner) { }
        public void ShowRibbonPreview(object lookAndFeel) { }
        public void ShowRibbonPreviewDialog(object lookAndFeel) { }
        public void Print() { }
        public void Print(string printerName) { }
        public void PrintDlg() { }
        public virtual void ExportToXls(string filePath) { ExportComponent(filePath); }
        public virtual void ExportToXlsx(string filePath) { ExportComponent(filePath); }
        public virtual void ExportToXls(string filePath, XlsExportOptions options) { ExportComponent(filePath); }
        public virtual void ExportToXlsx(string filePath, XlsxExportOptions options) { ExportComponent(filePath); }
        public virtual void ExportToPdf(string filePath) { ExportComponent(filePath); }
        public virtual void ExportToCsv(string filePath) { ExportComponent(filePath); }

        protected virtual void ExportComponent(string filePath) { }
    }

    public class Link : LinkBase
    {
        public Link() { }
        public Link(PrintingSystemBase ps) : base(ps) { }
    }

    public class PrintableComponentLinkBase : LinkBase
    {
        public PrintableComponentLinkBase() { }
        public PrintableComponentLinkBase(PrintingSystemBase ps) : base(ps) { }
        public object Component { get; set; }

        protected override void ExportComponent(string filePath)
        {
            if (Component is XtraGrid.GridControl grid) grid.ExportToXls(filePath);
            else if (Component is XtraGrid.Views.Base.BaseView view) view.ExportToXls(filePath);
            else if (Component is System.Windows.Forms.Control c) System.IO.File.WriteAllText(filePath, c.Text ?? "");
        }
    }

    public class CompositeLinkBase : LinkBase
    {
        public CompositeLinkBase() { }
        public CompositeLinkBase(PrintingSystemBase ps) : base(ps) { }
        public LinkCollection Links { get; } = new LinkCollection();
    }

    /// <summary>Shows or prints what a printing system or report holds: a plain stand-in (no renderer).</summary>
    public class PrintTool : IDisposable
    {
        public PrintTool(PrintingSystemBase ps) { PrintingSystem = ps; }
        public PrintingSystemBase PrintingSystem { get; }
        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();
        public virtual void ShowPreview() { }
        public virtual void ShowPreviewDialog() { ShowPreview(); }
        public virtual void ShowRibbonPreview() { ShowPreview(); }
        public virtual void ShowRibbonPreviewDialog() { ShowPreview(); }
        public virtual void Print() { }
        public virtual void Print(string printerName) { }
        public virtual bool? PrintDialog() { return false; }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintControl : System.Windows.Forms.Control
    {
        public XtraPrinting.PrintingSystemBase PrintingSystem { get; set; }
        public float Zoom { get; set; } = 1;
        public void ExecCommand(object command) { }
    }

    public class DocumentViewer : PrintControl
    {
        public object DocumentSource { get; set; }
    }

    public class PrintPreviewFormEx : XtraEditors.XtraForm
    {
        public XtraPrinting.PrintingSystemBase PrintingSystem { get; set; }
    }
}

namespace DevExpress.XtraPrinting.Drawing
{
    public enum DirectionMode { Horizontal, ForwardDiagonal, Vertical, BackwardDiagonal }

    public class Watermark
    {
        public string Text { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public int TextTransparency { get; set; }
        public DirectionMode TextDirection { get; set; }
        public Image Image { get; set; }
        public bool ShowBehind { get; set; }
    }
}

namespace DevExpress.XtraPrinting.BarCode { }
namespace DevExpress.XtraPrinting.Export.Pdf { }
namespace DevExpress.XtraPrinting.Control.Native { }
namespace DevExpress.Printing { }

namespace DevExpress.XtraPrintingLinks
{
    public class PrintableComponentLink : XtraPrinting.PrintableComponentLinkBase
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(XtraPrinting.PrintingSystemBase ps) : base(ps) { }
        public PrintableComponentLink(IContainer container) { container?.Add(this); }
    }

    public class CompositeLink : XtraPrinting.CompositeLinkBase
    {
        public CompositeLink() { }
        public CompositeLink(XtraPrinting.PrintingSystemBase ps) : base(ps) { }
    }
}
