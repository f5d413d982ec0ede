/*
 * Grid helpers for tick-box columns, clearing rows and banded cell selection. DrawCheckBox paints
 * a tick box into a column header using that column's check editor. ClickGridCheckBox sets the
 * named field of every row to the opposite of the status it is given, but only when the mouse is
 * over that field's header. The caller keeps the header's tick state and passes it to both
 * methods.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DotNet.Utilities;
using DevExpress.XtraEditors.Controls;

namespace DRARELOR.WayBill.WinFormUtil
{
    public static class DevControlHelper
    {
        /// <summary>
        /// 复选框
        /// </summary>
        /// <param name="e"></param>
        /// <param name="chk"></param>
        public static void DrawCheckBox(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e, bool chk)
        {
            // A column whose editor is not a check editor gets no tick box drawn.
            RepositoryItemCheckEdit riCheckBox = e.Column.ColumnEdit as RepositoryItemCheckEdit;
            if (riCheckBox != null)
            {
                Graphics g = e.Graphics;
                Rectangle r = e.Bounds;
                CheckEditViewInfo info = riCheckBox.CreateViewInfo() as CheckEditViewInfo;
                CheckEditPainter painter = riCheckBox.CreatePainter() as CheckEditPainter;
                info.EditValue = chk;
                info.Bounds = r;
                // EditValue and Bounds must be set before CalcViewInfo, so the box is laid out in
                // the header rectangle with the given state.
                info.CalcViewInfo(g);
                ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
                painter.Draw(args);
                // The GraphicsCache is made for each call and disposed once the painter has drawn.
                args.Cache.Dispose();
            }

        }
        /// <summary>
        /// 表格中复选框列头单击事件
        /// </summary>
        /// <param name="gridView">GridView表格</param>
        /// <param name="fieldName">列的字段名称</param>
        /// <param name="currentStatus">点击前该单元格的状态</param>
        /// <returns></returns>
        public static bool ClickGridCheckBox(GridView gridView, string fieldName, bool currentStatus)
        {
            bool isClick = false;
            if (gridView != null)
            {
                // Sorting is cleared before the loop writes rows by index, so changed values
                // cannot reorder rows partway through.
                gridView.ClearSorting();
                //提交编辑器更改的值
                gridView.PostEditor();
                //计算此坐标处的信息
                Point point = gridView.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo hitInfo = gridView.CalcHitInfo(point);
                // With currentStatus false, a click on this header sets every row to true and
                // returns true; a click anywhere else returns false.
                if (hitInfo.InColumn && hitInfo.Column != null && hitInfo.Column.FieldName == fieldName)
                {
                    for (int i = 0; i < gridView.RowCount; i++)
                        gridView.SetRowCellValue(i, fieldName, !currentStatus);
                    return true;
                }
            }
            return isClick;
        }
        /// <summary>
        /// 清空表格所有行
        /// </summary>
        public static void ClearRows(GridView gridView)
        {
            // The MultiSelect setting is saved here and restored after the delete.
            bool checkStatus = gridView.OptionsSelection.MultiSelect;
            //如果不抽取出来，数据量太大，DeleteSelectedRows特别慢
            if (!checkStatus)
                gridView.OptionsSelection.MultiSelect = true;
            // MultiSelect must be on for SelectAll to take every row, so a single
            // DeleteSelectedRows call removes them all.
            gridView.SelectAll();
            gridView.DeleteSelectedRows();
            gridView.OptionsSelection.MultiSelect = checkStatus;
        }
        #region BandGrid
        static void SelectColumnCells(BandedGridColumn column)
        {
            for (int i = 0; i < column.View.RowCount; i++)
            {
                column.View.SelectCell(i, column);
            }
        }
        static void SelectBandColumnCells(GridBand band)
        {
            // Selection is added to column by column, and earlier selected cells stay selected.
            foreach (BandedGridColumn column in band.Columns)
            {
                SelectColumnCells(column);
            }
        }
        #endregion
    
        /// <summary>Selects the grid row under the mouse (the rows stay selected while Ctrl is held).</summary>
        public static void SelectCells(object view, System.Windows.Forms.MouseEventArgs e)
        {
            var gridView = (GridView)view;
            var hit = gridView.CalcHitInfo(e.Location);
            if (!hit.InRow)
            {
                return;
            }
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == 0)
            {
                gridView.ClearSelection();
            }
            gridView.SelectRow(hit.RowHandle);
        }
}
}
