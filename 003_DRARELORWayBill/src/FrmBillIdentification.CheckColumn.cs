/*
 * Shows shipping records from a SQLite query or a given DataTable in a banded grid, with a Boolean
 * Check column placed in front of the data. LoadTable, BindTable and GridViewBindIF each fill the
 * shared pictureTable field, add the Check column and set it to false on every row. They then bind
 * the table to gridControl, shape the Check column in bandedGridView and focus the last row. The
 * Check header is drawn as a checkbox that appears checked when every row is checked, and a left
 * click on it checks all rows or, if all are already checked, clears them. A left click on a row
 * cell flips the focused row's Check value.
 */
using System;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Data;
using Newtonsoft.Json;
using DotNet.Model;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.WayBill;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {
        /// <summary>
        /// Runs the query text in messageInfo against sqLiteDatabase and shows the result,
        /// replacing whatever pictureTable held before.
        /// </summary>
        private void LoadTable(string messageInfo)
        {
            pictureTable = (DataTable)FillDataTable(sqLiteDatabase, messageInfo);
            // Check is added to the fetched table itself, so it exists only in memory and is never
            // part of the query.
            AddDataColumn(GetTableColumns(pictureTable), "Check", typeof(bool));
            SetColumnOrdinal(GetDataColumnByName(GetTableColumns(pictureTable), "Check"), 0);
            // Every row starts unchecked, so the later bool cast in CountCheckedRows always finds
            // a bool here and never a DBNull.
            for (int rowIndex = 0; rowIndex < GetCollectionCount(GetTableRows(pictureTable)); rowIndex++)
            {
                SetDataRowValue(GetDataRowAt(GetTableRows(pictureTable), rowIndex), "Check", false);
            }
            SetGridDataSource(gridControl, pictureTable);
            // The view column named Check is looked up only after binding, so this and the next
            // lines shape the column that the new data source brought in.
            SetColumnVisible(GetColumnByName2(GetViewColumns(bandedGridView), "Check"), true);
            SetColumnShowCaption(GetColumnOptions(GetColumnByName2(GetViewColumns(bandedGridView), "Check")), false);
            // Sorting is turned off, so a left click on this header reaches OnGridMouseDown as a
            // check-all toggle and does not reorder rows.
            SetColumnAllowSort(GetColumnOptions(GetColumnByName2(GetViewColumns(bandedGridView), "Check")), DefaultBoolean.False);
            // A width of 13 leaves room for just the checkbox, since the caption is hidden.
            SetGridColumnWidth(GetColumnByName2(GetViewColumns(bandedGridView), "Check"), 13);
            MoveToLastRow(bandedGridView);
        }
        /// <summary>
        /// Shows a table supplied by the caller. DataTable is a reference type, so the Check column
        /// and its false values are added to the caller's own table, not to a copy.
        /// </summary>
        private void BindTable(DataTable table)
        {
            int rowIndex;
            pictureTable = table;
            AddDataColumn(GetTableColumns(pictureTable), "Check", typeof(bool));
            SetColumnOrdinal(GetDataColumnByName(GetTableColumns(pictureTable), "Check"), 0);
            for (rowIndex = 0; rowIndex < GetCollectionCount(GetTableRows(pictureTable)); rowIndex++)
            {
            SetDataRowValue(GetDataRowAt(GetTableRows(pictureTable), rowIndex), "Check", false);
            }
            SetGridDataSource(gridControl, pictureTable);
            // Unlike LoadTable, this refreshes the view's data right after binding.
            RefreshViewData(bandedGridView);
            SetColumnVisible(GetColumnByName2(GetViewColumns(bandedGridView), "Check"), true);
            SetColumnShowCaption(GetColumnOptions(GetColumnByName2(GetViewColumns(bandedGridView), "Check")), false);
            SetColumnAllowSort(GetColumnOptions(GetColumnByName2(GetViewColumns(bandedGridView), "Check")), DefaultBoolean.False);
            SetGridColumnWidth(GetColumnByName2(GetViewColumns(bandedGridView), "Check"), 13);
            MoveToLastRow(bandedGridView);
        }
        /// <summary>
        /// Fills the grid from the query in cmdSqLite while a wait indicator is shown. The
        /// indicator is opened only if it is not already visible, and it is always closed at the
        /// end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GridViewBindIF()
        {
            if (!IsSplashVisible(splashManager))
            {
                ShowWaitIndicator(splashManager);
            }
            // Pending window messages are handled here, so the indicator can paint before the
            // query blocks the UI thread.
            ProcessPendingEvents();
            SetWaitCaption(splashManager, "请稍后");
            // The table is bound once before the Check column is added and again after it.
            try
            {
                pictureTable = (DataTable)FillDataTable(sqLiteDatabase, cmdSqLite);
                SetGridDataSource(gridControl, pictureTable);
                AddDataColumn(GetTableColumns(pictureTable), "Check", typeof(bool));
                SetColumnOrdinal(GetDataColumnByName(GetTableColumns(pictureTable), "Check"), 0);
                for (int rowIndex = 0; rowIndex < GetCollectionCount(GetTableRows(pictureTable)); rowIndex++)
                {
                    SetDataRowValue(GetDataRowAt(GetTableRows(pictureTable), rowIndex), "Check", false);
                }
                SetGridDataSource(gridControl, pictureTable);
                SetColumnVisible(GetColumnByName2(GetViewColumns(bandedGridView), "Check"), true);
                SetColumnShowCaption(GetColumnOptions(GetColumnByName2(GetViewColumns(bandedGridView), "Check")), false);
                SetColumnAllowSort(GetColumnOptions(GetColumnByName2(GetViewColumns(bandedGridView), "Check")), DefaultBoolean.False);
                SetGridColumnWidth(GetColumnByName2(GetViewColumns(bandedGridView), "Check"), 13);
                MoveToLastRow(bandedGridView);
            }
            finally
            {
                CloseWaitIndicator(splashManager);
            }
        }
        /// <summary>
        /// Presets the range to start two calendar days before now and end today, as short date
        /// strings in the current culture, so any time of day is dropped.
        /// </summary>
        private void SetDefaultDates(object sender, EventArgs e)
        {
            SetControlText(startDateEdit, GetCurrentTime().AddDays(-2).ToShortDateString());
            SetControlText(endDateEdit, GetCurrentTime().ToShortDateString());
        }
        /// <summary>
        /// Paints a checkbox glyph in rectangle r with the look of checkEditRepository and the
        /// given state. CalcControlViewInfo must run before drawing so the glyph's layout inside r
        /// is known. The GraphicsCache made for the draw is disposed afterwards.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            CheckEditViewInfo viewInfo = checkEditRepository.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = checkEditRepository.CreatePainter() as CheckEditPainter;
            SetEditValue2(viewInfo, Checked);
            SetViewInfoBounds(viewInfo, r);
            SetAppearanceForeColor(viewInfo.PaintAppearance, GetBlackColor());
            CalcControlViewInfo(viewInfo, g);
            ControlGraphicsInfoArgs drawArgs = new ControlGraphicsInfoArgs(viewInfo, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            DrawControlGraphics(painter, drawArgs);
            DisposeGraphicsCache(GetGraphicsCache(drawArgs));
        }
        /// <summary>
        /// For the Check header only, the inner header elements are cleared so no caption or sort
        /// glyph is drawn. The empty header background is then painted, with the checkbox on top.
        /// </summary>
        private void OnColumnHeaderCustomDraw(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (GetHeaderColumn(e) == GetColumnByName(GetColumns(view), "Check"))
            {
                ClearCollection(GetHeaderInnerElements(GetHeaderInfo(e)));
                SetAppearanceForeColor(GetStyleAppearance(GetHeaderInfo(e)), GetBlueColor());
                DrawObjectInfo(GetObjectPainter(e), GetHeaderInfo(e));
                // The box shows checked when the checked count equals the row count. With no rows
                // both are zero, so an empty grid shows a checked header.
                DrawCheckBox((Graphics)GetDrawGraphics(e), GetDrawBounds(e), CountCheckedRows() == GetDataRowCount(bandedGridView));
                // Marking the event handled keeps the grid from drawing its default header over
                // this one.
                SetDrawHandled(e, true);
            }
        }
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo;
            Point clientPoint;
            // Only single left clicks count. The hit test uses the current cursor position turned
            // into grid client coordinates, not the event's own point.
            if (GetClickCount(e) == 1)
            {
                if (GetMouseButton(e) != System.Windows.Forms.MouseButtons.Left)
                {
                    return;
                }
                clientPoint = ConvertToClientPoint(GetViewGridControl(bandedGridView), GetMousePosition());
                hitInfo = (GridHitInfo)CalcBandedHitInfo(bandedGridView, clientPoint);
                if (IsHitInColumn(hitInfo))
                {
                    if (AreStringsEqual(GetColumnFieldName(GetHitColumn(hitInfo)), "Check"))
                    {
                        // The header click checks every row unless all are already checked, in
                        // which case it clears every row. For example, with 3 of 5 checked the
                        // click checks all 5, and a second click clears all 5.
                        if (CountCheckedRows() != GetDataRowCount(bandedGridView))
                        {
                            CheckEachRow();
                        }
                        else
                        {
                            UncheckEachRow();
                        }
                    }
                }
                if (IsHitInRow(hitInfo))
                {
                    if (IsHitInRowCell(hitInfo))
                    {
                        // A click on a row cell flips the Check value of the focused row. True
                        // calls UncheckFocusedRow and false calls CheckAllRows, which sets only
                        // the focused row to true.
                        if (ToBool(GetFocusedCellValue(bandedGridView, "Check")))
                        {
                            UncheckFocusedRow();
                            return;
                        }
                        else
                        {
                            CheckAllRows();
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies a DataRow into a new T, matching each writable property to a column by name and
        /// skipping DBNull values. A null row returns default(T), even though a T has already been
        /// built.
        /// </summary>
        public static T DataRowToModel<T>(DataRow dr) where T : new()
        {
            T model = new T();
            if (dr == null)
            {
                return default(T);
            }
            System.Reflection.PropertyInfo[] properties = model.GetType().GetProperties();
            DataColumnCollection columns = dr.Table.Columns;
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                string propertyName = property.Name;
                if (columns.Contains(propertyName))
                {
                    object value = dr[propertyName];
                    if (property.CanWrite && !(value is System.DBNull) && value != System.DBNull.Value)
                    {
                        try
                        {
                            // The switch keys on the full type name, so a nullable property such
                            // as Nullable<Int32> falls to the default branch and gets the raw
                            // column value. A string column holding "12" mapped to an Int32
                            // property becomes 12.
                            switch (property.PropertyType.ToString())
                            {
                                case "System.String":
                                    property.SetValue(model, Convert.ToString(value), null);
                                    break;
                                case "System.Decimal":
                                    property.SetValue(model, Convert.ToDecimal(value), null);
                                    break;
                                case "System.Double":
                                    property.SetValue(model, Convert.ToDouble(value), null);
                                    break;
                                case "System.DateTime":
                                    property.SetValue(model, Convert.ToDateTime(value), null);
                                    break;
                                case "System.Int32":
                                    property.SetValue(model, Convert.ToInt32(value), null);
                                    break;
                                case "System.Int64":
                                    property.SetValue(model, Convert.ToInt64(value), null);
                                    break;
                                case "System.Boolean":
                                    property.SetValue(model, Convert.ToBoolean(value), null);
                                    break;
                                default:
                                    property.SetValue(model, value, null);
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return model;
        }
        private void OnEventPlaceholder(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Counts the rows whose Check cell is true. The loop runs over view row indexes from 0 up
        /// to the view's data row count.
        /// </summary>
        private int CountCheckedRows()
        {
            int checkedCount = 0;
            for (int rowIndex = 0; rowIndex < GetDataRowCount(bandedGridView); rowIndex++)
            {
                if ((bool)GetCellValueAt(bandedGridView, rowIndex, GetColumnByName2(GetViewColumns(bandedGridView), "Check")))
                {
                    checkedCount++;
                }
            }
            return checkedCount;
        }
        /// <summary>
        /// Sets Check to true on every row in the view, one cell at a time.
        /// </summary>
        private void CheckEachRow()
        {
            for (int rowIndex = 0; rowIndex < GetDataRowCount(bandedGridView); rowIndex++)
            {
                SetCellValueAt(bandedGridView, rowIndex, GetColumnByName2(GetViewColumns(bandedGridView), "Check"), true);
            }
        }
        private void UncheckEachRow()
        {
            for (int rowIndex = 0; rowIndex < GetDataRowCount(bandedGridView); rowIndex++)
            {
                SetCellValueAt(bandedGridView, rowIndex, GetColumnByName2(GetViewColumns(bandedGridView), "Check"), false);
            }
        }
        /// <summary>
        /// Sets Check to true on the focused row only.
        /// </summary>
        private void CheckAllRows()
        {
            SetCellValueAt(bandedGridView, GetFocusedRowHandle(bandedGridView), GetColumnByName2(GetViewColumns(bandedGridView), "Check"), true);
        }
        private void UncheckFocusedRow()
        {
            SetCellValueAt(bandedGridView, GetFocusedRowHandle(bandedGridView), GetColumnByName2(GetViewColumns(bandedGridView), "Check"), false);
        }
    }
}
