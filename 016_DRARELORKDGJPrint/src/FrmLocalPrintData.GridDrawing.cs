/*
 * Handles the bill grid on the local print-data form: it opens an edit dialog for the focused
 * bill, and it controls how the grid draws and labels rows, headers and cells. The edit handler
 * reads bill entities from a SQLite database, picks one of two edit dialogs, and refreshes the
 * list when that dialog returns OK. The "Check" column is state that several handlers share.
 * Selection changes rewrite it, the row style bolds checked rows, and the header check box is
 * drawn ticked only when the checked count equals the data row count.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// This font is shared by every bolded cell, so the style handler does not create a new
        /// font for each cell it paints.
        /// </summary>
        private static readonly Font BoldRowFont = new Font("宋体", 9f, FontStyle.Bold);

        /// <summary>
        /// 编辑当前选中的面单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // If the shop combo yields a null or empty value, the edit stops before any database
            // access.
            string shopInfo = (string)ObjectToString(GetSelectOrderInfo(cmbShop));
            if (string.IsNullOrEmpty(shopInfo))
            {
                MessageBox.Show("您还没有创建店铺，请先进行维护!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The entity starts empty so that the bill-type test further down still has an object
            // to read when no row is checked or focused, or when a load throws.
            DrarelorPrintBillEntity printBillEntity = new DrarelorPrintBillEntity();
            // The helper is opened here and closed in the finally block, whether or not a load
            // throws.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                DrarelorPrintBillManager manager = new DrarelorPrintBillManager(dbHelper);
                // Each ticked row reloads the entity; the focused row's bill is loaded last, so it
                // is the one kept.
                for (int i = 0; i < gridViewBills.RowCount; i++)
                {
                    object checkValue = gridViewBills.GetRowCellValue(i, gridViewBills.Columns["Check"]);
                    if (checkValue == null)
                    {
                        continue;
                    }
                    bool isChecked;
                    // TryParse leaves isChecked false for any text other than "true" or "false" in
                    // any letter case, so such values count as unchecked.
                    bool.TryParse(checkValue.ToString(), out isChecked);
                    if (isChecked)
                    {
                        object id = gridViewBills.GetRowCellValue(i, "Id");
                        printBillEntity = (DrarelorPrintBillEntity)manager.GetObject(id.ToString());
                    }
                }
                object focusedId = gridViewBills.GetFocusedRowCellValue("Id");
                if (focusedId != null)
                {
                    printBillEntity = (DrarelorPrintBillEntity)manager.GetObject(focusedId.ToString());
                }
            }
            catch (Exception ex)
            {
                // Load errors are reported and then swallowed, so the method goes on with whatever
                // entity was loaded before the error.
                ProcessException(ex);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Close();
                }
            }

            // The focused DataRow supplies the order type and the id passed to the dialog; if no
            // row is focused, no dialog opens.
            DataRow dataRow = gridViewBills.GetFocusedDataRow();
            if (dataRow == null)
            {
                return;
            }

            string orderType = dataRow["订单类型"].ToString();
            string selectedId = dataRow["Id"].ToString();
            // An empty id means there is no bill to edit, so neither dialog is shown.
            if (string.IsNullOrEmpty(selectedId))
            {
                return;
            }

            // The dialog depends on two sources: the order type of the focused row, and the bill
            // type of the entity loaded for the focused row. If the order type is empty or
            // the bill type is not "2|0", the local-data dialog opens.
            if (!string.IsNullOrEmpty(orderType) && printBillEntity.BillType == "2|0")
            {
                FrmAddDrarelorBillData frmAddDrarelorBillData = new FrmAddDrarelorBillData();
                frmAddDrarelorBillData.Owner = this;
                frmAddDrarelorBillData.SelectedId = selectedId;
                // Only an OK result calls BN_REFRESH_ItemClick to reload the grid. The form is
                // disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                if (frmAddDrarelorBillData.ShowDialog() == DialogResult.OK)
                {
                    BN_REFRESH_ItemClick(sender, e);
                }
                frmAddDrarelorBillData.Dispose();
            }
            else
            {
                FrmAddDrarelorBillLocalData frmAddDrarelorBillLocalData = new FrmAddDrarelorBillLocalData();
                frmAddDrarelorBillLocalData.Owner = this;
                frmAddDrarelorBillLocalData.SelectedId = selectedId;
                if (frmAddDrarelorBillLocalData.ShowDialog() == DialogResult.OK)
                {
                    BN_REFRESH_ItemClick(sender, e);
                }
                frmAddDrarelorBillLocalData.Dispose();
            }
        }

        /// <summary>
        /// 设置不同背景色与字体颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These appearance settings are assigned again on every cell-style event; the values
            // never change, so repeating them has no further effect.
            gridViewBills.Appearance.FocusedRow.BackColor = Color.LightBlue;
            gridViewBills.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridViewBills.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 250, 205);
            gridViewBills.OptionsSelection.EnableAppearanceFocusedCell = true;

            // The focused row is bolded whatever its Check value. Any other row is bolded when its
            // Check cell reads "true", and ToLower lets the "True" text of a boolean match.
            if (e.RowHandle == gridViewBills.FocusedRowHandle
                || gridViewBills.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true")
            {
                e.Appearance.Font = BoldRowFont;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 设置CheckBox的位置以及选中颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="Checked"></param>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            // A new check-edit item, view info and painter are built on each call, so this drawing
            // never touches the editors the grid itself uses.
            ControlGraphicsInfoArgs args = null;
            RepositoryItemCheckEdit checkEdit = new RepositoryItemCheckEdit();
            CheckEditViewInfo checkInfo = checkEdit.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = checkEdit.CreatePainter() as CheckEditPainter;
            if (checkInfo != null)
            {
                checkInfo.EditValue = Checked;
                checkInfo.Bounds = r;
                checkInfo.Appearance.ForeColor = Color.Blue;
                // CalcViewInfo lays out the glyph inside r before painting. The GraphicsCache that
                // wraps g is disposed once drawing ends.
                checkInfo.CalcViewInfo(g);
                args = new ControlGraphicsInfoArgs(checkInfo, new GraphicsCache(g), r);
            }
            painter.Draw(args);
            if (args != null)
            {
                args.Cache.Dispose();
            }
        }

        /// <summary>
        /// 设置表头复选框的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">事件参数</param>
        private void gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null || e.Column != view.Columns["Check"])
            {
                return;
            }
            // Clearing the header's inner elements before DrawObject keeps them from being painted
            // beneath the check box.
            e.Info.InnerElements.Clear();
            e.Info.Appearance.ForeColor = Color.Black;
            e.Painter.DrawObject(e.Info);
            // For example, with 5 data rows and 5 checked the box is drawn ticked, and with 4
            // checked it is drawn empty. Setting Handled stops the grid from painting its default
            // header over this.
            DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gridViewBills) == gridViewBills.DataRowCount);
            e.Handled = true;
        }

        /// <summary>
        /// 加载表格的序号信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // The alignment is set before the indicator test, so it applies to every indicator
            // cell this event receives.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            // Visible numbering starts at 1: handle 0 shows "1" and handle 4 shows "5". Negative
            // handles above -1000 get a gray background and "G" plus the handle, so -1 shows
            // "G-1". Handles of -1000 and below keep their default text.
            if (e.RowHandle >= 0)
            {
                e.Info.DisplayString = (e.RowHandle + 1).ToString(CultureInfo.CurrentCulture);
            }
            else if (e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.LightGray;
                e.Info.DisplayString = "G" + e.RowHandle;
            }
        }

        /// <summary>
        /// 设置表格的某一列显示文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "打印状态")
            {
                // Both an empty value and the literal text "null" are replaced; any other status
                // text is shown unchanged.
                if (string.IsNullOrEmpty(e.DisplayText) || e.DisplayText == "null")
                {
                    e.DisplayText = "等待提交给打印机";
                }
            }
        }

        /// <summary>
        /// 监听表格行选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Check column is made to mirror the grid selection. Every row is cleared first,
            // then each row that has a selected cell is set true, so any tick that does not match
            // the selection is lost. A row with several selected cells is simply set true more
            // than once.
            UncheckAllRows(gridViewBills);
            GridCell[] selectedCells = gridViewBills.GetSelectedCells();
            for (int i = 0; i < selectedCells.Length; i++)
            {
                GridCell cell = selectedCells[i];
                gridViewBills.SetRowCellValue(cell.RowHandle, gridViewBills.Columns["Check"], true);
            }
        }
    }
}
