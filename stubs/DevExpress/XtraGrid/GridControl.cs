// Stand-in for DevExpress XtraGrid.GridControl, written from this code's calls: a WinForms DataGridView shows the main view's
// rows from DataSource, with a group-panel caption above and a summary footer below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object dataSource;
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.None, RowHeadersWidth = 20,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize, EditMode = DataGridViewEditMode.EditOnEnter
            };
            GroupPanel = new Label { Dock = DockStyle.Top, Height = 22, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
            Footer = new FooterPanel(this) { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            Controls.Add(Grid);
            Controls.Add(GroupPanel);
            Controls.Add(Footer);
            Grid.DataError += (s, e) => e.ThrowException = false;
            Size = new Size(400, 200);
        }

        /// <summary>The WinForms grid that shows the main view.</summary>
        public DataGridView Grid { get; }
        internal Label GroupPanel { get; }
        internal FooterPanel Footer { get; }

        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (initCount == 0) mainView?.Bind();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
                mainView?.RaiseDataSourceChanged();
            }
        }

        public string DataMember { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                    if (initCount == 0) value.Bind();
                }
            }
        }

        public BaseView DefaultView { get { return mainView; } }
        public BaseView FocusedView { get { return mainView; } set { } }
        public Repository.ViewRepositoryCollection ViewCollection { get; } = new Repository.ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository { get; set; }
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool UseDisabledStatePainter { get; set; } = true;
        public bool IsLoaded { get { return IsHandleCreated; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (--initCount > 0) return;
            initCount = 0;
            if (mainView == null && ViewCollection.Count > 0) MainView = ViewCollection[0];
            mainView?.Bind();
        }

        public void BeginUpdate() { Grid.SuspendLayout(); }
        public void EndUpdate() { Grid.ResumeLayout(); mainView?.RefreshData(); }
        public void RefreshDataSource() { mainView?.Bind(); }
        public void ForceInitialize() { mainView?.Bind(); }
        public BaseView GetViewAt(Point pt) { return mainView; }
        public BaseView CreateView(string name) { return new Views.Grid.GridView(); }

        public void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { }
        /// <summary>Prints the view's rows: a text page (caption line, then one tab-separated line per row) into the
        /// PrintSpool folder beside the program, one file per job, as the grproLib stand-in prints.</summary>
        public void Print()
        {
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintSpool");
            System.IO.Directory.CreateDirectory(folder);
            GridExport.Write(mainView as ColumnView, System.IO.Path.Combine(folder, string.Format("print-grid-{0:yyyyMMddHHmmssfff}-{1}.txt", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 6))));
        }
        public bool IsPrintingAvailable { get { return false; } }

        public void ExportToXls(string filePath) { GridExport.Write(mainView as ColumnView, filePath); }
        public void ExportToXlsx(string filePath) { GridExport.Write(mainView as ColumnView, filePath); }
        public void ExportToCsv(string filePath) { GridExport.Write(mainView as ColumnView, filePath, ","); }
        public void ExportToText(string filePath) { GridExport.Write(mainView as ColumnView, filePath, "\t"); }
        public void ExportToHtml(string filePath) { GridExport.Write(mainView as ColumnView, filePath); }
        public void ExportToPdf(string filePath) { GridExport.Write(mainView as ColumnView, filePath, "\t"); }
        public void ExportToXls(string filePath, object options) { ExportToXls(filePath); }
        public void ExportToXlsx(string filePath, object options) { ExportToXlsx(filePath); }

        /// <summary>Paints the footer's summary texts under their columns.</summary>
        internal class FooterPanel : Panel
        {
            private readonly GridControl owner;
            public FooterPanel(GridControl owner) { this.owner = owner; DoubleBuffered = true; BackColor = SystemColors.Control; }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var view = owner.mainView as ColumnView;
                if (view == null) return;
                foreach (GridColumn col in view.Columns)
                {
                    if (col.GridColumnControl == null || col.Summary.Count == 0) continue;
                    var parts = new List<string>();
                    foreach (var s in col.Summary) if (s.SummaryType != Data.SummaryItemType.None) parts.Add(s.SummaryText);
                    if (parts.Count == 0) continue;
                    Rectangle r = owner.Grid.GetColumnDisplayRectangle(col.GridColumnControl.Index, false);
                    if (r.Width <= 0) continue;
                    TextRenderer.DrawText(e.Graphics, string.Join(" ", parts), Font, new Rectangle(r.X, 0, r.Width, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public bool TextStringFormat { get; set; }
        public event DevExpress.XtraEditors.NavigatorButtonClickEventHandler ButtonClick;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }

    public class NavigatorButton : DevExpress.XtraEditors.NavigatorButtonBase
    {
    }

    /// <summary>Writes a view's visible columns and rows (display texts) to a file: an Excel workbook for .xls/.xlsx (NPOI),
    /// else text with the given separator.</summary>
    internal static class GridExport
    {
        public static void Write(ColumnView view, string path, string separator = "\t")
        {
            if (view == null) return;
            var cols = view.GetVisibleColumnsInOrder();
            string ext = System.IO.Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".xls" || ext == ".xlsx")
            {
                NPOI.SS.UserModel.IWorkbook book = ext == ".xls" ? new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
                var sheet = book.CreateSheet("Sheet1");
                var header = sheet.CreateRow(0);
                for (int c = 0; c < cols.Count; c++) header.CreateCell(c).SetCellValue(cols[c].GetCaption());
                for (int r = 0; r < view.RowCount; r++)
                {
                    var row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < cols.Count; c++) row.CreateCell(c).SetCellValue(view.GetRowCellDisplayText(r, cols[c]));
                }
                using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write)) book.Write(fs);
                return;
            }
            using (var w = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                var line = new List<string>();
                foreach (var c in cols) line.Add(Escape(c.GetCaption(), separator));
                w.WriteLine(string.Join(separator, line));
                for (int r = 0; r < view.RowCount; r++)
                {
                    line.Clear();
                    foreach (var c in cols) line.Add(Escape(view.GetRowCellDisplayText(r, c), separator));
                    w.WriteLine(string.Join(separator, line));
                }
            }
        }

        private static string Escape(string s, string sep)
        {
            s = s ?? "";
            if (sep == "," && (s.Contains(",") || s.Contains("\"") || s.Contains("\n"))) return "\"" + s.Replace("\"", "\"\"") + "\"";
            return s.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button) { Button = button; ButtonType = button.ButtonType; }
        public NavigatorButtonBase Button { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}
