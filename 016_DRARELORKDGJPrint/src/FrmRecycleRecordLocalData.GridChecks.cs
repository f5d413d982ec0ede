/*
 * The form's bill grid uses a boolean "Check" column as a per-row tick mark. Header clicks, cell
 * clicks, grid selection changes and the context menu commands all set it. The Check column header
 * is painted as a check box that shows ticked only when every row is ticked, and the ticked rows
 * are recounted on each paint. Both export handlers need a grid selection and a non-empty table
 * from getlookupTB(false) before AdoHelper writes an .xls file. The row indicator shows one-based
 * numbers for data rows and a "G" label for group rows.
 */
#region 系统引用

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;

#endregion

namespace DRARELOR.KDGJPrint
{
    public partial class FrmRecycleRecordLocalData : AddBillForm.BaseForm
    {
        void BarExportExcel_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataTable exportTable;
            string fileFilter;
            bool noSelection;
            exportTable = null;
            // The selection count is checked first, so no export table is built when nothing is
            // selected.
            noSelection = this.gridViewBills.SelectedRowsCount <= 0;
            if (noSelection)
            {
                MessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            exportTable = this.getlookupTB(false);
            // getlookupTB can still return null or an empty table, so a second guard shows the
            // same message.
            if (exportTable == null || exportTable.Rows.Count <= 0)
            {
                MessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            fileFilter = "Excel文件(*.xls)|*.xls";
            AdoHelper.DataTableToExcel(exportTable,fileFilter);
        }
        void GridView_CustomDrawColumnHeader(object sender,DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            bool isCheckColumn;
            // The column is looked up by field name on the sending view and compared by reference
            // to the column being drawn.
            isCheckColumn = e.Column == (sender as GridView).Columns["Check"];
            if (isCheckColumn)
            {
                // The default inner elements of the header are cleared so they are not drawn under
                // the painted check box.
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Blue;
                e.Painter.DrawObject(e.Info);
                // The ticked state is recomputed on every paint, so 4 of 5 rows ticked draws an
                // empty box and 5 of 5 draws a ticked one; with no rows, 0 equals 0 and the box
                // shows ticked.
                DrawCheckBox(e.Graphics,e.Bounds,GetCheckedCount(gridViewBills) == gridViewBills.RowCount);
                // Marking the event handled stops the grid from drawing its default header over
                // the custom one.
                e.Handled = true;
            }
        }

        /// <summary>
        /// A temporary check editor supplies the view info and painter that draw the box into r
        /// with the given state, and the graphics cache wrapping g is disposed after drawing.
        /// </summary>
        protected void DrawCheckBox(Graphics g,Rectangle r,bool Checked)
        {
            CheckEditViewInfo info;
            CheckEditPainter painter;
            ControlGraphicsInfoArgs args;
            RepositoryItemCheckEdit edit;
            args = null;
            edit = new RepositoryItemCheckEdit();
            info = edit.CreateViewInfo() as CheckEditViewInfo;
            painter = edit.CreatePainter() as CheckEditPainter;
            if (info != null)
            {
                info.EditValue = Checked;
                info.Bounds = r;
                info.PaintAppearance.ForeColor = Color.Black;
                // The layout is calculated only after the value and bounds are set, so it reflects
                // both.
                info.CalcViewInfo(g);
                args = new ControlGraphicsInfoArgs(info,new DevExpress.Utils.Drawing.GraphicsCache(g),r);
            }
            painter.Draw(args);
            args.Cache.Dispose();
        }

        /// <summary>
        /// Visible row indices 0 to RowCount-1 are used as row handles, and every Check cell must
        /// hold a boolean for the cast to succeed.
        /// </summary>
        public int GetCheckedCount(GridView gridViewBills)
        {
            int Count=0,i=0;
            bool isChecked;
            while (i < gridViewBills.RowCount)
            {
                isChecked = (bool)gridViewBills.GetRowCellValue(i,gridViewBills.Columns["Check"]);
                if (isChecked) Count += 1;
                i += 1;
            }
            return Count;
        }
        void GridView_MouseDown(object sender,System.Windows.Forms.MouseEventArgs e)
        {
            bool isSingleLeftClick;
            GridHitInfo hitInfo;
            System.Drawing.Point pt;
            // Only single left clicks toggle ticks, and double clicks are ignored.
            isSingleLeftClick = e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Left;
            if (!isSingleLeftClick) return;
            // The current cursor position, converted to grid coordinates, is hit-tested instead of
            // e.Location.
            pt = gridViewBills.GridControl.PointToClient(Control.MousePosition);
            hitInfo = (GridHitInfo)gridViewBills.CalcHitInfo(pt);
            // A header click ticks every row unless all rows are already ticked, so a partly
            // ticked grid becomes fully ticked.
            if (hitInfo.InColumn && hitInfo.Column.FieldName == "Check")
            {
                bool allChecked;
                allChecked = GetCheckedCount(gridViewBills) == gridViewBills.RowCount;
                if (allChecked)
                {
                    UncheckAllRows(gridViewBills);
                }
                else
                {
                    CheckAllRows(gridViewBills);
                }
            }
            // A cell click reads and writes the focused row rather than hitInfo's row handle, and
            // Convert.ToBoolean treats a null cell as unticked.
            if (hitInfo.InRow && hitInfo.InRowCell && hitInfo.Column.FieldName == "Check")
            {
                bool isUnchecked;
                isUnchecked = !Convert.ToBoolean(gridViewBills.GetFocusedRowCellValue("Check"));
                if (isUnchecked)
                {
                    CheckFocusedRow(gridViewBills);
                }
                else
                {
                    UncheckFocusedRow(gridViewBills);
                }
            }
        }
        /// <summary>
        /// Each selection change rebuilds the ticks, so afterwards only rows holding a selected
        /// cell stay ticked.
        /// </summary>
        void GridView_SelectionChanged(object sender,DevExpress.Data.SelectionChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.GridCell[] selectedCells;
            int i;
            DevExpress.XtraGrid.Views.Base.GridCell cell;
            UncheckAllRows(gridViewBills);
            // 选择改变时，先清除所有勾选
            selectedCells = gridViewBills.GetSelectedCells();
            // 勾选选中单元格所在的行
            for (i = 0; i <= selectedCells.Length - 1; i++)
            {
                cell = selectedCells[i];
                // A row with several selected cells is set to true more than once, which gives the
                // same result.
                gridViewBills.SetRowCellValue(cell.RowHandle,gridViewBills.Columns["Check"],true);
            }
        }
        void UncheckFocusedRow(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            view.SetRowCellValue(view.FocusedRowHandle,view.Columns["Check"],false);
        }
        void CheckAllRows(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            int i;
            i = 0;
            // Each visible row index from 0 to RowCount-1 is written as a row handle.
            while (i < view.RowCount)
            {
                view.SetRowCellValue(i,view.Columns["Check"],true);
                i += 1;
            }
        }
        void UncheckAllRows(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            int i;
            i = 0;
            while (i < view.RowCount)
            {
                view.SetRowCellValue(i,view.Columns["Check"],false);
                i += 1;
            }
        }
        void CheckFocusedRow(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            view.SetRowCellValue(view.FocusedRowHandle,view.Columns["Check"],true);
        }
        void GridView_CustomDrawRowIndicator(object sender,DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            bool isRowIndicator,isDataRow;
            // Alignment is set before the indicator check, so it applies to every indicator cell
            // drawn.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            isRowIndicator = e.Info.IsRowIndicator;
            if (!isRowIndicator) return;
            isDataRow = e.RowHandle >= 0;
            if (isDataRow)
            {
                // Handle 0 displays "1", handle 1 displays "2", and so on.
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (e.RowHandle > -1000)
            {
                // Negative handles above -1000 get a light blue label, so handle -1 shows "G-1",
                // while lower handles keep the default text.
                e.Info.Appearance.BackColor = Color.LightBlue;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }
        void BtnView_Click(object sender,System.EventArgs e)
        {
          // Clicking View reloads the grid data.
          GetBindDataEvent();
        }
 
        void MenuCopyCell_Click(object sender, System.EventArgs e)
        {
            string cellText;
            bool noFocusedValue,hasText;
            noFocusedValue = gridViewBills.FocusedValue == null;
            // An empty focused cell copies nothing. A value that is present is copied as its
            // ToString text.
            if (noFocusedValue) return;
            cellText = gridViewBills.GetFocusedRowCellValue(gridViewBills.FocusedColumn.FieldName).ToString();
            hasText = !string.IsNullOrEmpty(cellText);
            if (hasText)
            {
                try
                {
                    // Clipboard errors are swallowed, so a failed copy leaves the form running
                    // without a message.
                    Clipboard.SetText(cellText);
                }
                catch
                {
                }
            }
        }
        void MenuCheckAll_Click(object sender,System.EventArgs e)
        {
            CheckAllRows(gridViewBills);
        }

        void MenuUncheckAll_Click(object sender,System.EventArgs e)
        {
            UncheckAllRows(gridViewBills);
        }
        public override void TspOpenElecFolderClick(object sender,System.EventArgs e)
        {
            // Base behaviour is kept unchanged.
            base.TspOpenElecFolderClick(sender,e);
        }
        /// <summary>
        /// Runs the same checks as the toolbar export. A missing selection and an empty table both
        /// fall through to the one message at the end.
        /// </summary>
        void ExportExcel_Click(object sender, System.EventArgs e)
        {
            DataTable exportTable = null;
            if (this.gridViewBills.SelectedRowsCount > 0)
            {
                exportTable = this.getlookupTB(false);
                bool isEmpty = exportTable == null || exportTable.Rows.Count <= 0;
                if (!isEmpty)
                {
                    AdoHelper.DataTableToExcel(exportTable,"Excel文件(*.xls)|*.xls");
                    return;
                }
            }
            MessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
