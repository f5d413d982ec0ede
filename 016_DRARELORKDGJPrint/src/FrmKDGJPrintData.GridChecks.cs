/*
 * Draws and drives a check-box column named "Check" in the form's grid view. The header paints one
 * box that shows checked only when every visible row is checked. A single left click on that
 * header flips all rows, and a click on a row's cell flips the focused row. GetCheckedCount is the
 * shared tally behind both the header state and that toggle decision. Row styling makes the
 * focused row and checked rows bold, the indicator column shows row numbers, and the edit button
 * reads the same Check column to open an edit dialog for exactly one checked bill.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;

using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        /// <summary>
        /// Paints a stand-alone check box into rectangle r by using the view info and painter of a
        /// throwaway check-edit repository item, so no editor control is needed. The GraphicsCache
        /// wrapping g is created per call and disposed once drawing is done.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            ControlGraphicsInfoArgs drawArgs = null;
            RepositoryItemCheckEdit check = new RepositoryItemCheckEdit();
            CheckEditViewInfo info = check.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = check.CreatePainter() as CheckEditPainter;
            if (info != null)
            {
                info.EditValue = Checked;
                info.Bounds = r;
                info.PaintAppearance.ForeColor = Color.Black;
                // CalcViewInfo runs after EditValue and Bounds are set so that the glyph position
                // and checked state are computed from them.
                info.CalcViewInfo(g);
                drawArgs = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            }
            painter.Draw(drawArgs);
            if (drawArgs != null)
            {
                drawArgs.Cache.Dispose();
            }
        }

        /// <summary>
        /// 重新里绘表头全选checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_ColumnHeaderCustomDrawEvent(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null && e.Column == view.Columns["Check"])
            {
                // Clearing the inner elements removes extra glyphs the header would otherwise
                // draw, and then DrawObject paints the header itself.
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Black;
                e.Painter.DrawObject(e.Info);
                // The box shows checked only when the tally equals RowCount. With an empty grid
                // both are 0, so it draws checked. Handled = true stops the default header drawing
                // from painting over it.
                DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gridView) == gridView.RowCount);
                e.Handled = true;
            }
        }

        // 计数器
        public int GetCheckedCount(GridView gridViewBill)
        {
            int count = 0;
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                if ((bool)gridViewBill.GetRowCellValue(i, gridViewBill.Columns["Check"]))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 序号  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowIndicatorCustomDrawEvent(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                // Data rows have non-negative handles and are shown one-based, so handle 0
                // displays "1". Negative handles above -1000 get a grey background and a G prefix,
                // so handle -1 displays "G-1". Handles at or below -1000 keep the default text.
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.CurrentCulture);
                }
                else if (e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = Color.WhiteSmoke;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
            }
        }   

        /// <summary>  
        /// 单元格点击  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click toggles anything. Hit-testing uses the current mouse
            // position converted to grid coordinates.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                Point point = gridView.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo info = gridView.CalcHitInfo(point);
                if (info.InColumn && info.Column.FieldName == "Check")
                {
                    // A header click on Check flips the whole column. If all rows are checked they
                    // are all cleared, otherwise every row is checked, so 3 of 5 checked becomes 5
                    // of 5.
                    if (GetCheckedCount(gridView) == gridView.RowCount)
                    {
                        unselectAll(gridView);
                    }
                    else
                    {
                        selectAll(gridView);
                    }
                }

                // A click on a Check cell inverts the focused row's value. Convert.ToBoolean turns
                // a null cell into false, so an empty cell becomes checked.
                if (info.InRow && info.InRowCell && info.Column.FieldName == "Check")
                {
                    //Check事件
                    if (!Convert.ToBoolean(gridView.GetFocusedRowCellValue("Check")))
                    {
                        selectallrow(gridView);
                    }
                    else
                    {
                        unselectallrow(gridView);
                    }
                }
            }
        }

        private void selectAll(GridView gridViewBill)
        {
            // Sets Check to true on each visible row handle. unselectAll mirrors this with false.
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                gridViewBill.SetRowCellValue(i, gridViewBill.Columns["Check"], true);
            }
        }

        private void unselectAll(GridView gridViewBill)
        {
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                gridViewBill.SetRowCellValue(i, gridViewBill.Columns["Check"], false);
            }
        }
        private void selectallrow(GridView gridViewBill)
        {
            // Acts on FocusedRowHandle only, not on a row found by hit-testing. unselectallrow
            // mirrors this with false.
            gridViewBill.SetRowCellValue(gridViewBill.FocusedRowHandle, gridViewBill.Columns["Check"], true);
        }

        private void unselectallrow(GridView gridViewBill)
        {
            gridViewBill.SetRowCellValue(gridViewBill.FocusedRowHandle, gridViewBill.Columns["Check"], false);
        }


        /// <summary>
        /// Created once and shared by every RowCellStyle call instead of allocating a font per
        /// cell.
        /// </summary>
        private static readonly Font boldRowFont = new Font("宋体", 9, FontStyle.Bold);

        /// <summary>  
        /// 选中行一直为蓝色  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            //设置选中行背景颜色   
            gridView.Appearance.FocusedRow.BackColor = Color.LightBlue;
            // These view-wide appearance settings are reassigned on every cell styling call. The
            // per-cell rules follow.
            gridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView.Appearance.FocusedCell.BackColor = Color.FromArgb(255, 250, 205);
            gridView.OptionsSelection.EnableAppearanceFocusedCell = true;

            // The focused row, and any row whose Check value prints as "true" in any letter case,
            // is drawn bold black. Other rows keep their default style.
            if (e.RowHandle == gridView.FocusedRowHandle)
            {
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Black;
            }
            else
            {
                if (gridView.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true")
                {
                    e.Appearance.Font = boldRowFont;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 编辑勾选的订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only data rows are scanned, because DataRowCount excludes group rows. Null or
            // unparsable Check values count as unchecked.
            if (gridView.DataRowCount > 0)
            {
                string selectedIds = string.Empty;
                for (int i = 0; i < gridView.DataRowCount; i++)
                {
                    object checkValue = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (checkValue == null)
                    {
                        continue;
                    }
                    bool isChecked;
                    bool.TryParse(checkValue.ToString(), out isChecked);
                    if (isChecked)
                    {
                        // Checked Ids are collected as "id_" pieces. One checked row with Id 12
                        // gives "12_", which splits into two parts.
                        selectedIds = selectedIds + gridView.GetRowCellValue(i, gridView.Columns["Id"]).ToString() + "_";
                    }
                    // A second checked row makes "12_15_", which splits into three parts, so the
                    // loop stops at once with a message instead of scanning on.
                    if (selectedIds.Contains("_") && selectedIds.Split('_').Length > 2)
                    {
                        MessageBox.Show("一次只能勾选编辑一条数据，请重新操作。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                string[] ids = selectedIds.Split('_').ToArray();
                // Exactly one checked row yields two parts. No checked row leaves "", whose single
                // part reaches the else message.
                if (ids.Length == 2)
                {
                    FrmAddDrarelorBillData frmAddBill = new FrmAddDrarelorBillData();
                    frmAddBill.Owner = this;
                    frmAddBill.SelectedId = ids[0];
                    // The edit dialog runs modally with the selected Id. The grid is requeried
                    // only when it returns OK, and the dialog is disposed either way.
                    if (frmAddBill.ShowDialog() == DialogResult.OK)
                    {
                        QueryData();
                    }
                    frmAddBill.Dispose();
                }
                else
                {
                    MessageBox.Show("请选择一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
