// Stand-in for DevExpress XtraReports (XtraReport, bands, XR controls, bindings, parameters, ReportPrintTool), written from this
// code's calls: a renderer is not rebuilt; CreateDocument asks the parameter handlers for data and fills the bound controls'
// texts, and the preview shows those texts in a plain window.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool MultiValue { get; set; }
        public bool AllowNull { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public void AddRange(Parameter[] ps) { base.AddRange(ps); }
        public Parameter this[string name] { get { return Find(p => p.Name == name); } }
    }

    public class ParameterInfo
    {
        public ParameterInfo(Parameter p) { Parameter = p; }
        public Parameter Parameter { get; }
    }

    public class ParametersRequestEventArgs : EventArgs
    {
        public ParametersRequestEventArgs(ParameterInfo[] info) { ParametersInformation = info; }
        public ParameterInfo[] ParametersInformation { get; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    /// <summary>A data binding of a control's property to a data member (or a parameter).</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) : this(propertyName, dataSource, dataMember) { FormatString = formatString; }
        public XRBinding(Parameter parameter, string propertyName, string formatString) { Parameter = parameter; PropertyName = propertyName; FormatString = formatString; }
        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
        public Parameter Parameter { get; }

        /// <summary>The bound value as text: the parameter's value, or the first row's field.</summary>
        internal string GetText(object reportSource)
        {
            object v;
            if (Parameter != null) v = Parameter.Value;
            else
            {
                object src = DataSource ?? reportSource;
                if (src is DataSet ds && ds.Tables.Count > 0) src = ds.Tables[0];
                var rows = XtraEditors.Repository.LookUpData.GetRows(src);
                string member = DataMember ?? "";
                int dot = member.LastIndexOf('.');
                if (dot >= 0) member = member.Substring(dot + 1);
                v = rows.Count > 0 ? XtraEditors.Repository.LookUpData.GetValue(rows[0], member) : null;
            }
            if (v == null || v == DBNull.Value) return "";
            if (string.IsNullOrEmpty(FormatString)) return Convert.ToString(v);
            try { return string.Format(FormatString, v); } catch (FormatException) { return Convert.ToString(v); }
        }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        public new void Add(XRBinding b) { base.Add(b); }
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
        public void AddRange(XRBinding[] bindings) { base.AddRange(bindings); }
        public XRBinding this[string propertyName] { get { return Find(b => b.PropertyName == propertyName); } }
    }

    public class XRControlCollection : List<XRControl>
    {
        private readonly XRControl owner;
        internal XRControlCollection(XRControl owner) { this.owner = owner; }
        public new void Add(XRControl c) { c.Parent = owner; base.Add(c); }
        public void AddRange(XRControl[] cs) { foreach (var c in cs) Add(c); }
    }

    public class XRControl : Component, ISupportInitialize
    {
        public XRControl() { Controls = new XRControlCollection(this); }
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public PointFloat LocationFloat { get; set; } = new PointFloat();
        public SizeF SizeF { get; set; }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public double Weight { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public float Dpi { get; set; } = 100;
        public object Tag { get; set; }
        public string TextFormatString { get; set; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }

        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;

        public void BeginInit() { }
        public void EndInit() { }

        internal IEnumerable<XRControl> AllControls()
        {
            foreach (var c in Controls)
            {
                yield return c;
                foreach (var d in c.AllControls()) yield return d;
            }
        }

        internal void Fill(object reportSource)
        {
            BeforePrint?.Invoke(this, EventArgs.Empty);
            var b = DataBindings["Text"];
            if (b != null) Text = b.GetText(reportSource);
            AfterPrint?.Invoke(this, EventArgs.Empty);
        }
    }

    public class XRLabel : XRControl
    {
        public object Summary { get; set; }
        public bool AutoWidth { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public int RowSpan { get; set; } = 1;
    }

    public class XRTableCellCollection : List<XRTableCell>
    {
        private readonly XRTableRow row;
        internal XRTableCellCollection(XRTableRow row) { this.row = row; }
        public new void Add(XRTableCell c) { base.Add(c); row.Controls.Add(c); }
        public void AddRange(XRTableCell[] cells) { foreach (var c in cells) Add(c); }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; }
    }

    public class XRTableRowCollection : List<XRTableRow>
    {
        private readonly XRTable table;
        internal XRTableRowCollection(XRTable table) { this.table = table; }
        public new void Add(XRTableRow r) { base.Add(r); table.Controls.Add(r); }
        public void AddRange(XRTableRow[] rows) { foreach (var r in rows) Add(r); }
    }

    public class XRTable : XRControl
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; }
        public void BeginInit2() { }
    }

    public class XRLine : XRControl { public float LineWidth { get; set; } }
    public class XRPictureBox : XRControl { public Image Image { get; set; } public string ImageUrl { get; set; } }
    public class XRPageInfo : XRControl { public PageInfo PageInfo { get; set; } public string Format { get; set; } }
    public class XRBarCode : XRControl { }
    public class XRPanel : XRControl { }
    public class XRRichText : XRControl { }

    public enum BandKind { TopMargin, BottomMargin, Detail, PageHeader, PageFooter, ReportHeader, ReportFooter, GroupHeader, GroupFooter }

    public class Band : XRControl
    {
        public virtual BandKind Kind { get { return BandKind.Detail; } }
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { public override BandKind Kind { get { return BandKind.TopMargin; } } }
    public class BottomMarginBand : Band { public override BandKind Kind { get { return BandKind.BottomMargin; } } }
    public class PageHeaderBand : Band { public override BandKind Kind { get { return BandKind.PageHeader; } } }
    public class PageFooterBand : Band { public override BandKind Kind { get { return BandKind.PageFooter; } } }
    public class ReportHeaderBand : Band { public override BandKind Kind { get { return BandKind.ReportHeader; } } }
    public class ReportFooterBand : Band { public override BandKind Kind { get { return BandKind.ReportFooter; } } }
    public class GroupHeaderBand : Band { public override BandKind Kind { get { return BandKind.GroupHeader; } } }
    public class GroupFooterBand : Band { public override BandKind Kind { get { return BandKind.GroupFooter; } } }

    public class BandCollection : List<Band>
    {
        public void AddRange(Band[] bands) { base.AddRange(bands); }
        public Band this[BandKind kind] { get { return Find(b => b.Kind == kind); } }
    }

    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }

    /// <summary>A report: bands of bound controls over DataSource, with parameters asked for before the data is read.</summary>
    public class XtraReport : Component, ISupportInitialize
    {
        public event EventHandler<ParametersRequestEventArgs> ParametersRequestBeforeShow;
        public event EventHandler<ParametersRequestEventArgs> ParametersRequestSubmit;
        public event EventHandler DataSourceDemanded;
        public event PrintEventHandler BeforePrint;

        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Version { get; set; }
        public BandCollection Bands { get; } = new BandCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool RequestParameters { get; set; } = true;
        public XtraPrinting.Drawing.Watermark Watermark { get; } = new XtraPrinting.Drawing.Watermark();
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageHeight { get; set; } = 1100;
        public int PageWidth { get; set; } = 850;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public bool Landscape { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public float Dpi { get; set; } = 100;
        public Font Font { get; set; }
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystem();
        public string ScriptLanguage { get; set; }
        public object StyleSheet { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Submits the parameters to the handlers (which set DataSource and bindings) and fills the controls' texts.</summary>
        public void CreateDocument()
        {
            var info = Parameters.ConvertAll(p => new ParameterInfo(p)).ToArray();
            ParametersRequestBeforeShow?.Invoke(this, new ParametersRequestEventArgs(info));
            ParametersRequestSubmit?.Invoke(this, new ParametersRequestEventArgs(info));
            DataSourceDemanded?.Invoke(this, EventArgs.Empty);
            BeforePrint?.Invoke(this, new PrintEventArgs());
            foreach (var band in Bands)
                foreach (var c in band.AllControls()) c.Fill(DataSource);
        }

        /// <summary>The report's texts band by band, row by row.</summary>
        public string GetText()
        {
            var sb = new System.Text.StringBuilder();
            foreach (var band in Bands)
                foreach (var c in band.AllControls())
                {
                    if (c is XRTableRow row)
                    {
                        var cells = new List<string>();
                        foreach (var cell in row.Cells) cells.Add(cell.Text);
                        sb.AppendLine(string.Join("  ", cells));
                    }
                    else if (c is XRLabel l && !(c is XRTableCell)) sb.AppendLine(l.Text);
                }
            return sb.ToString();
        }

        public void ShowPreview() { new ReportPrintTool(this).ShowPreview(); }
        public void ShowPreviewDialog() { new ReportPrintTool(this).ShowPreviewDialog(); }
        public void Print() { CreateDocument(); }
        public void Print(string printerName) { CreateDocument(); }
        public void ExportToPdf(string path) { CreateDocument(); System.IO.File.WriteAllText(path, GetText()); }
        public void ExportToXls(string path) { CreateDocument(); System.IO.File.WriteAllText(path, GetText()); }
        public void ExportToXlsx(string path) { CreateDocument(); System.IO.File.WriteAllText(path, GetText()); }
    }

    /// <summary>Shows a report's filled texts in a plain window.</summary>
    public class ReportPrintTool : PrintTool
    {
        public ReportPrintTool(XtraReport report) : base(report.PrintingSystem) { Report = report; }
        public XtraReport Report { get; }

        public override void ShowPreview()
        {
            var f = Build();
            f.Show();
        }

        public override void ShowPreviewDialog()
        {
            using (var f = Build()) f.ShowDialog();
        }

        public override void Print() { Report.CreateDocument(); }

        private Form Build()
        {
            Report.CreateDocument();
            var f = new Form { Text = Report.DisplayName ?? Report.Name ?? "", Size = new Size(700, 500), StartPosition = FormStartPosition.CenterScreen };
            f.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = Report.GetText() });
            return f;
        }
    }
}

namespace DevExpress.XtraReports { }
namespace DevExpress.XtraReports.Wizard { }
namespace DevExpress.XtraReports.Serialization { }
