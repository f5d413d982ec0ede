// Stand-in for the Grid++Report COM library (grproLib), written from DRARELOR.KDGJPrint's calls.
// A plain renderer and printer: a report collects the records the code appends (field name = value) and
// "prints" them as text pages into the PrintSpool folder beside the program, one file per print job,
// named after the printer. No .grf layout is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace grproLib
{
    public enum GRPrintGenerateStyle
    {
        grpgsOnlyForm = 1,
        grpgsPreviewAll = 2,
        grpgsPreviewForm = 3,
    }

    public enum GRPictureAlignment
    {
        grpaTopLeft = 1,
        grpaCenter = 5,
    }

    public enum GRPictureSizeMode
    {
        grpsmClip = 1,
        grpsmStretch = 2,
        grpsmZoom = 3,
        grpsmEnsureFullView = 4,
        grpsmTile = 5,
    }

    public enum GRPaperOrientation
    {
        grpoDefault = 0,
        grpoPortrait = 1,
        grpoLandscape = 2,
    }

    public enum GRToolControlType
    {
        grtctPrint = 1,
        grtctPageSetup = 2,
        grtctPrinterSetup = 3,
        grtctExport = 4,
        grtctExportXLS = 5,
        grtctMail = 6,
        grtctMailXLS = 7,
    }

    /// <summary>A field of the report: the value of the current record.</summary>
    public interface IGRField
    {
        string Name { get; }
        string AsString { get; set; }
    }

    public interface IGRRecordset
    {
        void Append();
        void Post();
    }

    public interface IGRPrinter
    {
        string PrinterName { get; set; }
        int PaperSize { get; set; }
        double PaperWidth { get; set; }
        double PaperLength { get; set; }
        double LeftMargin { get; set; }
        GRPaperOrientation PaperOrientation { get; set; }
    }

    public interface IGRDetailGrid
    {
        IGRRecordset Recordset { get; }
    }

    internal sealed class Field : IGRField
    {
        public Field(string name) { Name = name; }
        public string Name { get; private set; }
        public string AsString { get; set; }
    }

    internal sealed class Printer : IGRPrinter
    {
        public string PrinterName { get; set; }
        public int PaperSize { get; set; }
        public double PaperWidth { get; set; }
        public double PaperLength { get; set; }
        public double LeftMargin { get; set; }
        public GRPaperOrientation PaperOrientation { get; set; }
    }

    internal sealed class RecordList : IGRRecordset, IGRDetailGrid
    {
        private readonly GridppReport report;
        public RecordList(GridppReport report) { this.report = report; }
        public IGRRecordset Recordset => this;
        public void Append() { report.BeginRecord(); }
        public void Post() { report.PostRecord(); }
    }

    public class GridppReport
    {
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();
        private readonly List<string> records = new List<string>();
        private readonly Printer printer = new Printer();
        private readonly RecordList recordset;

        /// <summary>Raised when a job starts, before any record (the code looks its fields up here).</summary>
        public event Action Initialize;
        /// <summary>Raised after Initialize for the code to fill the records (DetailGrid.Recordset Append/Post).</summary>
        public event Action FetchRecord;

        public GridppReport()
        {
            recordset = new RecordList(this);
            DesignPaperOrientation = GRPaperOrientation.grpoPortrait;
        }

        /// <summary>The folder print jobs are written to.</summary>
        public static string SpoolFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintSpool"); }
        }

        public string TemplateFile { get; private set; }
        public IGRPrinter Printer => printer;
        public IGRDetailGrid DetailGrid => recordset;
        public bool PrintAsDesignPaper { get; set; }
        public GRPaperOrientation DesignPaperOrientation { get; set; }
        public GRPictureSizeMode WatermarkSizeMode { get; set; }
        public GRPictureAlignment WatermarkAlignment { get; set; }
        public string WatermarkFile { get; private set; }

        public bool LoadFromFile(string fileName)
        {
            TemplateFile = fileName;
            fields.Clear();
            records.Clear();
            return File.Exists(fileName);
        }

        public void LoadWatermarkFromFile(string fileName)
        {
            WatermarkFile = fileName;
        }

        /// <summary>Resets the report's records (the code calls Init(0) before filling a new job).</summary>
        public void Init(int flags)
        {
            records.Clear();
        }

        public IGRField FieldByName(string name)
        {
            Field field;
            if (!fields.TryGetValue(name, out field))
            {
                field = new Field(name);
                fields.Add(name, field);
            }
            return field;
        }

        internal void BeginRecord()
        {
            foreach (Field field in fields.Values)
            {
                field.AsString = null;
            }
        }

        internal void PostRecord()
        {
            records.Add(CurrentPage());
        }

        private string CurrentPage()
        {
            StringBuilder page = new StringBuilder();
            foreach (Field field in fields.Values)
            {
                if (!string.IsNullOrEmpty(field.AsString))
                {
                    page.Append(field.Name).Append('=').Append(field.AsString).AppendLine();
                }
            }
            return page.ToString();
        }

        public void Print(bool showPrintDialog)
        {
            WriteJob("print");
        }

        public void PrintEx(GRPrintGenerateStyle style, bool showPrintDialog)
        {
            WriteJob("print");
        }

        public void PrintPreview(bool modal)
        {
            WriteJob("preview");
        }

        private void WriteJob(string kind)
        {
            Initialize?.Invoke();
            FetchRecord?.Invoke();
            Directory.CreateDirectory(SpoolFolder);
            string printerName = string.IsNullOrEmpty(printer.PrinterName) ? "default" : printer.PrinterName;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                printerName = printerName.Replace(c, '_');
            }
            if (records.Count == 0)
            {
                // Fields set without a recordset print as one page.
                records.Add(CurrentPage());
            }
            StringBuilder job = new StringBuilder();
            job.Append("template=").Append(Path.GetFileName(TemplateFile ?? string.Empty)).AppendLine();
            for (int i = 0; i < records.Count; i++)
            {
                job.Append("--- page ").Append(i + 1).AppendLine(" ---");
                job.Append(records[i]);
            }
            string file = Path.Combine(SpoolFolder, string.Format("{0}-{1}-{2:yyyyMMddHHmmssfff}-{3}.txt", kind, printerName, DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6)));
            File.WriteAllText(file, job.ToString(), Encoding.UTF8);
            records.Clear();
        }
    }
}
