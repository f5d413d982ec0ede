/*
 * Runs the bill grid's check column, sending and export in the print-data form: a click on the
 * Check header checks or clears every row, a click on a Check cell flips that row, and row styling
 * draws checked and focused rows in bold red. Sending reads the Id of each checked row, loads the
 * bill from the local SQLite store and builds send models stamped with the chosen store's Id. It
 * then posts them, Base64-encoded and signed, to the web API and reloads the grid on success. The
 * "Check" cell value is the state that selection, styling and sending all read.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJModel.CS.Search;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
using DotNetBarMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 快递管家打印数据表
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 全选和反选

        /// <summary>
        /// Counts rows whose Check value converts to true; a null cell counts as unchecked because
        /// Convert.ToBoolean(null) returns false. The header click compares this count with
        /// RowCount to choose between select-all and clear-all.
        /// </summary>
        public int GetCheckedCount(GridView gridViewBill)
        {
            int num = 0;
            // The loop index is passed straight to GetRowCellValue as the row handle, for every
            // row from 0 to RowCount minus one.
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                if (Convert.ToBoolean(gridViewBill.GetRowCellValue(i, gridViewBill.Columns["Check"])))
                {
                    num++;
                }
            }
            return num;

        }

     

        /// <summary>
        /// gridViewBillConstrl行序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewBillConstrl_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right-aligns the indicator text so row numbers line up at the column's edge.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    // Data rows have non-negative handles, so handle 0 shows as "1" and handle 9
                    // as "10".
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
                else if (e.RowHandle > -1000)
                {
                    // Negative handles above -1000 get a tinted background and "G" plus the
                    // handle, so handle -1 shows "G-1"; handles at -1000 or lower keep the default
                    // drawing.
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
            }
        }

        /// <summary>
        /// 列表内的全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewBillConstrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click is handled; double clicks and other buttons return at once.
            if (e.Clicks != 1 || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The hit test uses the cursor's current screen position, converted to grid client
            // coordinates, not the event's own coordinates.
            Point point = gridViewBills.GridControl.PointToClient(Cursor.Position);
            GridHitInfo hInfo = (GridHitInfo)gridViewBills.CalcHitInfo(point);
            // InColumn is tested first, so Column is only read on a header hit. With 5 rows and 3
            // checked, the count differs and every row is checked; with 5 of 5 checked, every row
            // is cleared. On an empty grid 0 equals 0, so the clear-all path runs and does
            // nothing.
            if (hInfo.InColumn && hInfo.Column.FieldName == "Check")
            {
                if (GetCheckedCount(gridViewBills) != gridViewBills.RowCount)
                {
                    SelectAllGridColumn(gridViewBills);
                }
                else
                {
                    CancelAllGridColumn(gridViewBills);
                }
            }

            // InRowCell is tested before reading Column, so this branch only handles a click on a
            // cell of the Check column; it focuses the clicked row and flips its current value.
            if (hInfo.InRow && hInfo.InRowCell && hInfo.Column.FieldName == "Check")
            {
                // The row must be focused first, because SelectFocusedRow and CancelFocusedRow
                // write to FocusedRowHandle rather than to the clicked handle.
                gridViewBills.FocusedRowHandle = hInfo.RowHandle;
                if (Convert.ToBoolean(gridViewBills.GetFocusedRowCellValue("Check")))
                {
                    CancelFocusedRow(gridViewBills);
                }
                else
                {
                    SelectFocusedRow(gridViewBills);
                }
            }
        }
        /// <summary>
        /// 单击全选按钮调用 
        /// </summary>
        /// <param name="c"></param>
        private void SelectAllGridColumn(GridView c)
        {
            // Writes true into each row's Check cell through the view, one SetRowCellValue per
            // row.
            for (int i = 0; i < c.RowCount; i++)
            {
                c.SetRowCellValue(i, c.Columns["Check"], true);
            }
        }

        /// <summary>
        /// 单击反选按钮调用
        /// </summary>
        /// <param name="c"></param>
        private void CancelAllGridColumn(GridView c)
        {
            // Writes false into each row's Check cell, the reverse of SelectAllGridColumn.
            for (int i = 0; i < c.RowCount; i++)
            {
                c.SetRowCellValue(i, c.Columns["Check"], false);
            }
        }

        /// <summary>
        /// 订单数据——数字选择框添加行选中标记方法
        /// </summary>
        /// <param name="c">表格控件</param>
        private void SelectFocusedRow(GridView c)
        {
            //给颜色行打标记
            c.SetRowCellValue(c.FocusedRowHandle, c.Columns["Check"], true);
        }

        /// <summary>
        /// 订单数据——数字选择框去除行选中标记方法
        /// </summary>
        /// <param name="c">表格控件</param>
        private void CancelFocusedRow(GridView c)
        {
            //给颜色行打标记
            c.SetRowCellValue(c.FocusedRowHandle, c.Columns["Check"], false);

        }


        //选择和取消勾选时,修改列表行颜色
        private static readonly Font boldRowFont = new Font("宋体", 9, FontStyle.Bold);

        private void gridViewBillConstrl_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These view-wide appearance settings are set again on every cell-style call; they
            // always get the same values.
            gridViewBills.Appearance.SelectedRow.BackColor = Color.LemonChiffon;
            gridViewBills.OptionsSelection.EnableAppearanceHideSelection = true;
            gridViewBills.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 250, 205);
            gridViewBills.OptionsSelection.EnableAppearanceFocusedRow = true;
            //行焦点颜色
            if (e.RowHandle == gridViewBills.FocusedRowHandle)
            {
                // The focused row takes the bold red style first, whether or not it is checked.
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Red;
            }
            //被选择行颜色
            else if (gridViewBills.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true")
            {
                // A checked row gets the same bold red style; a Boolean true prints as "True",
                // which is lowered to "true" before the comparison. Rows that are neither focused
                // nor checked keep their default look.
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Red;
            }
        }

        #endregion

        #region 其他方法

        /// <summary>
        /// 榜定当前授权平台
        /// </summary>
        /// <returns></returns>
        private string GetSourcePlatformName()
        {
            // Returns the Id of the store whose PlatformName, an underscore and Id match the
            // combo's EditValue, so "P_12" matches the store named P with Id 12 and yields "12".
            // If nothing matches, the result is an empty string; if several match, the last one
            // wins.
            string str = "";

            foreach (var item in StoreInfoResultModelList)
            {
                // With no store selected, every item is skipped and the empty string is returned.
                if (cmbStoreName.EditValue == null)
                {
                    continue;
                }
                if (this.cmbStoreName.EditValue.ToString() == item.PlatformName + "_" + item.Id)
                {
                    str = item.Id;
                }
            }

            return str;
        }

        #endregion

        #region 发货
        /// <summary>
        /// 发货操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripButtonSend_Click(object sender, ItemClickEventArgs e)
        {
            // An empty grid stops the send before any store check or database work.
            if (Convert.ToInt32(this.gridViewBills.RowCount) <= 0)
            {
                DotNetBarMessageBox.Show("请添加运单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var platformCode = this.cmbStoreName.EditValue;
            // A null or empty store selection stops the send before any database work.
            if (platformCode == null || string.IsNullOrEmpty(platformCode.ToString()))
            {
                DotNetBarMessageBox.Show("请选择授权平台", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<OrderSendModel> list = new List<OrderSendModel>();

            IDbHelper dbHelper = null;
            try
            {
                // The SQLite helper is opened only for the bill lookups; the finally block
                // disposes it even if a lookup throws.
                dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
                DrarelorOrderPrintBillManager manager = new DrarelorOrderPrintBillManager(dbHelper);
                for (int i = 0; i < this.gridViewBills.RowCount; i++)
                {
                    object checkValue = this.gridViewBills.GetRowCellValue(i, this.gridViewBills.Columns["Check"]);
                    if (checkValue == null)
                    {
                        continue;
                    }
                    bool isChecked;
                    // TryParse leaves isChecked false when the text is not a Boolean, so such rows
                    // are skipped, as are null ones.
                    bool.TryParse(checkValue.ToString(), out isChecked);
                    if (!isChecked)
                    {
                        continue;
                    }
                    // The grid's Id cell is the key used to load the full bill entity from the
                    // local store.
                    string obj = this.gridViewBills.GetRowCellValue(i, "Id").ToString();

                    DrarelorOrderPrintBillEntity entity = manager.GetObject(obj.ToString());

                    list.Add(new OrderSendModel()
                    {
                        // This program's send model holds no platform code.
                        OrderId = entity.Id.ToString(),
                        // the local row id means nothing to the server: the order number names the order
                        OrderCode = entity.OrderNumber,
                        StoreId = this.GetSourcePlatformName()
                    });
                }
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

            // If no checked row was found, the user is told and no request is sent.
            if (!list.Any())
            {
                DotNetBarMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Cancel in the confirmation dialog returns without sending; the dialog shows how many
            // orders will be sent.
            if (DotNetBarMessageBox.Show(String.Format("确定发货选中的{0}条记录吗(请确保面单都已经打出)？", list.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            HttpUtil httpUtil = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            // The list is serialized to JSON and Base64-encoded as UTF-8; the sign below is
            // computed from this same encoded string, so both must come from one value.
            string data = SecretUtil.EncodeBase64("UTF-8", JsonHelper.ToJson(list));

            var requestParms = new[]
            {
                new KeyValuePair<string, string>("action","UpdateOrderSend"),
                new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                new KeyValuePair<string,string>("data", data),
                new KeyValuePair<string,string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                new KeyValuePair<string,string>("sign",BaseSystemInfo.TokenDataSign(data)),
                new KeyValuePair<string,string>("version","1.0"),
            };
            // The post is synchronous, so the form waits for the server's StandardResult before
            // going on.
            StandardResult result = httpUtil.HttpPostStringSync<StandardResult>(url, requestParms.ToList());
            if (result.status)
            {
                DotNetBarMessageBox.Show(result.msg, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // On success the server's message is shown and the list is loaded again from the
                // network.
                FromNetWork();//重新搜索
            }
            else
            {
                // On failure the server's message is shown after the fixed prefix, and the grid is
                // left as it was.
                DotNetBarMessageBox.Show(String.Format("发货失败,失败原因:" + result.msg, list.Count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 导出数据
        /// <summary>
        /// 导出为Excel格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xls_Click(object sender, ItemClickEventArgs e)
        {   
            // Exports the grid view to Xls through ExportHelper, passing the control, the view and
            // an empty final argument.
            ExportHelper.Export(ExportEnum.Xls, gridViewBillsConstrl, gridViewBills, "");
        }

        /// <summary>
        /// 导出为xlsx格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xlsx_Click(object sender, ItemClickEventArgs e)
        {
            // An empty grid is rejected with a message before the Xlsx export.
            if (this.gridViewBills.RowCount == 0)
            {
                DotNetBarMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ExportHelper.Export(ExportEnum.Xlsx, gridViewBillsConstrl, gridViewBills, "");
        }

        /// <summary>
        /// 导出为CSV格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CVS_Click(object sender, ItemClickEventArgs e)
        {
            // As with Xlsx, an empty grid stops the Csv export with a message.
            if (this.gridViewBills.RowCount == 0)
            {
                DotNetBarMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ExportHelper.Export(ExportEnum.Csv, gridViewBillsConstrl, gridViewBills, "");

        }
        #endregion
    }
}
