/*
 * Keeps a boolean "Check" column in the bill grid and runs the form's branch-code print,
 * add-local-data and copy-cell actions. The check-all, uncheck-all and focused-row helpers write
 * that column. The branch-code action and GetCheckedCount read it back. On a mouse press, a click
 * on the Check header flips the whole grid between all checked and all unchecked, and a click in a
 * Check cell flips the focused row. Both dialog actions reload the grid only when their modal
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;


namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 界面名称：本地数据打印
    /// 功能说明：用于打印通过【导出】界面创建的本地数据文件，功能复制【网点寄件】界面
    /// </summary>
    public partial class FrmLocalPrintData : AddBillForm.BaseForm
    {
        /// <summary>
        /// 打印选中订单的网点编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintBranchCode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty grid shows the same prompt as a grid with no checked rows.
            if (GetRowCount(gridViewBills) > 0)
            {
                List<string> idList = new List<string>();
                for (int i = 0; i < GetRowCount(gridViewBills); i++)
                {
                    // The Check column is looked up by name on every pass, and rows whose cell is
                    // null are skipped.
                    object checkValue = GetRowCellValueByColumn(gridViewBills, i, GetGridColumnByName(GetViewColumns(gridViewBills), "Check"));
                    if (checkValue == null)
                    {
                        continue;
                    }
                    bool isCheck;
                    // TryParse leaves isCheck false for any text other than "True" or "False", so
                    // such rows count as unchecked.
                    bool.TryParse(checkValue.ToString(), out isCheck);
                    if (isCheck)
                    {
                        object id = GetRowCellValueByName(gridViewBills, i, "Id");
                        // Ids are collected as strings in row order and passed to FrmBranchCode as
                        // one list.
                        idList.Add(id.ToString());
                    }
                }
                if (idList.Any())
                {
                    Form frmBranchCode = new FrmBranchCode(idList);
                    SetFormOwner(frmBranchCode, this);
                    // The grid is rebound only on OK, but the dialog is disposed either way.
                    if (ShowFormDialog(frmBranchCode) == DialogResult.OK)
                    {
                        Bind();
                    }
                    DisposeComponent(frmBranchCode);
                }
                else
                {
                    ShowMessage("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ShowMessage("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 新增本地数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddLocalData_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The add button stays disabled while the dialog is open and is enabled again both on
            // the early return and after the dialog closes, which stops a second click from
            // opening another dialog.
            SetBarItemEnabled(barAddLocal, false);
            string selectInfo = (string)ObjectToString(GetSelectOrderInfo(cmbShop));
            // With no shop info from cmbShop, no dialog opens and the user is told to create a
            // shop first.
            if (selectInfo == null || IsNullOrEmpty(selectInfo))
            {
                SetBarItemEnabled(barAddLocal, true);
                ShowMessage("您还没有创建店铺，请先进行维护!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Form f = new FrmAddDrarelorBillLocalData();
            SetFormOwner(f, this);
            if (ShowFormDialog(f) == DialogResult.OK)
            {
                // Refreshing reuses the refresh button's handler, passing on the same sender and
                // event args.
                BN_REFRESH_ItemClick(sender, e);
            }
            SetBarItemEnabled(barAddLocal, true);
            DisposeComponent(f);
        }

        /// <summary>
        /// 当前单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusedCellItem_Click(object sender, EventArgs e)
        {
            if (GetFocusedDataRow(gridViewBills) == null)
            {
                return;
            }
            // The cell value is looked up by the focused column's caption, and an empty value
            // copies nothing.
            string cellValue = GetFocusedRowCellValue(gridViewBills, GetColumnCaption(GetFocusedColumn(gridViewBills))).ToString();
            if (IsNullOrEmpty(cellValue))
            {
                return;
            }
            // Clipboard errors are swallowed, so a failed copy shows no message.
            try
            {
                SetClipboardText(cellValue);
            }
            catch
            {
            }
        }

        private void SelectAllItem_Click(object sender, EventArgs e)
        {
            CheckAllRows(gridViewBills);
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void CheckAllRows(DevExpress.XtraGrid.Views.Grid.GridView gridViewBill)
        {
            // Indexes from 0 to GetRowCount minus one serve as row handles, and every row's Check
            // cell is set to true.
            for (int i = 0; i < GetRowCount(gridViewBill); i++)
            {
                SetRowCellValue(gridViewBill, i, GetGridColumnByName(GetViewColumns(gridViewBill), "Check"), true);
            }
        }

        private void UncheckAllItem_Click(object sender, EventArgs e)
        {
            UncheckAllRows(gridViewBills);
        }

        /// <summary>
        /// 取消全选
        /// </summary>
        private void UncheckAllRows(DevExpress.XtraGrid.Views.Grid.GridView gridViewBill)
        {
            for (int i = 0; i < GetRowCount(gridViewBill); i++)
            {
                // Same walk as CheckAllRows, but each Check cell is set to false.
                SetRowCellValue(gridViewBill, i, GetGridColumnByName(GetViewColumns(gridViewBill), "Check"), false);
            }
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        private void CheckFocusedRow(DevExpress.XtraGrid.Views.Grid.GridView gridViewBill)
        {
            // Only the cell of the focused row handle is written; other rows keep their state.
            SetRowCellValue(gridViewBill, GetFocusedRowHandle(gridViewBill), GetGridColumnByName(GetViewColumns(gridViewBill), "Check"), true);
        }

        /// <summary>
        /// 取消选中当前行
        /// </summary>
        private void UncheckFocusedRow(DevExpress.XtraGrid.Views.Grid.GridView gridViewBill)
        {
            SetRowCellValue(gridViewBill, GetFocusedRowHandle(gridViewBill), GetGridColumnByName(GetViewColumns(gridViewBill), "Check"), false);
        }

        private void gridViewBill_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press for which GetMouseClicks(e) equals 1 reaches the
            // toggles.
            if (GetMouseClicks(e) == 1 && GetMouseButton(e) == MouseButtons.Left)
            {
                // The point comes from the current cursor position mapped into the grid's client
                // area, not from e.Location.
                Point point = ControlPointToClient(GetGridControl(gridViewBills), GetMousePosition());
                GridHitInfo hitInfo = (GridHitInfo)CalcHitInfo(gridViewBills, point);
                // A header hit on Check toggles the whole grid. For example, with 5 rows all
                // checked, all are unchecked; with 3 of 5 checked, all 5 become checked.
                if (IsInColumn(hitInfo) && StringEquals(GetColumnFieldName(GetHitColumn(hitInfo)), "Check"))
                {
                    Boolean isSelectAll = GetCheckedCount(gridViewBills) == GetRowCount(gridViewBills);
                    if (isSelectAll)
                    {
                        UncheckAllRows(gridViewBills);
                    }
                    else
                    {
                        CheckAllRows(gridViewBills);
                    }
                }
                // A hit inside a Check cell toggles the focused row, based on that row's current
                // Check value.
                if (IsInRow(hitInfo) && IsInRowCell(hitInfo) && StringEquals(GetColumnFieldName(GetHitColumn(hitInfo)), "Check"))
                {
                    // ToBoolean turns the cell value into a flag, and a false value means the row
                    // is about to be checked.
                    bool isUnchecked = !ToBoolean(GetFocusedRowCellValue(gridViewBills, "Check"));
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
        }

        /// <summary>
        /// 当前选择的订单数量
        /// </summary>
        /// <returns></returns>
        public int GetCheckedCount(DevExpress.XtraGrid.Views.Grid.GridView gridViewBill)
        {
            int count = 0;
            for (int i = 0; i < GetRowCount(gridViewBill); i++)
            {
                // The cell is cast straight to bool, so each row's Check value must be a boolean
                // here. Values true, false, true give a count of 2.
                bool isCheck = (bool)GetRowCellValueByColumn(gridViewBill, i, GetGridColumnByName(GetViewColumns(gridViewBill), "Check"));
                if (isCheck)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
