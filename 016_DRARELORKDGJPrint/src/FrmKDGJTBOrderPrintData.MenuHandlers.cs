/*
 * Handles the menu, toolbar and grid events of the order print form, almost all of them working on
 * the gridViewBills grid and its "Check" column. The export and copy handlers read the grid. The
 * check-all, selection and filter handlers write the "Check" column, which GetCheckedRecord later
 * reads to map checked rows back to entries in pageOrders by order number. The search handler
 * checks either the pasted order numbers or the date range and state choices before calling
 * QueryOrder. The detail handler fetches one order remotely and opens it in a window under the
 * same MDI parent.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraGrid.Views.Grid.Handler;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using DotNet.Business;
using System.IO;
using System.Diagnostics;
using DevExpress.Utils;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Model;
using DRARELOR.KDGJModel;

using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
namespace DRARELOR.KDGJPrint
{
    //订单打印
    public partial class FrmKDGJTBOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        //导出Excel数据
        private void btnExport_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Exporting an empty grid is refused with an information box, so ExportHelper is
            // reached only when the view shows at least one row.
            if (gridViewBills.RowCount == 0)
            {
                XtraMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // cbOrderState is passed to the export helper along with the grid, and the empty last
            // argument is passed as it is.
            ExportHelper.Export(ExportEnum.Xlsx, cbOrderState, gridViewBills, "");
        }
        //导出CSV数据
        private void btnExportCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same empty-grid guard as the Excel export; only the export format differs.
            if (gridViewBills.RowCount == 0)
            {
                XtraMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ExportHelper.Export(ExportEnum.Csv, cbOrderState, gridViewBills, "");
        }
        //复制单元格内容
        private void tsmCopyCell_Click(object sender, EventArgs e)
        {
            // Without a focused data row there is nothing to copy.
            if (gridViewBills.GetFocusedDataRow() == null)
            {
                return;
            }
            // Reads the focused row's value in whichever column has focus, so the copied text
            // follows the user's current cell.
            string text = gridViewBills.GetFocusedRowCellValue(gridViewBills.FocusedColumn.FieldName).ToString();
            // An empty cell is not copied, and the clipboard keeps its previous content.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // The clipboard needs a single-threaded apartment, so the text is set on a new thread
            // marked STA before it starts; the handler returns without waiting for it.
            Thread thread = new Thread(() => Clipboard.SetText(text));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //获得选中数据
        public List<DrarelorTBOrderPrintBillEntity> GetCheckedRecord(GridView gridView)
        {
            // Walks every row the view currently exposes and collects the order entity for each
            // row whose "Check" cell reads as true; an empty grid yields an empty list.
            List<DrarelorTBOrderPrintBillEntity> orderRecords = new List<DrarelorTBOrderPrintBillEntity>();
            if (gridView.RowCount > 0)
            {
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    // A null Check cell is treated as unchecked and skipped.
                    var record = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (record == null)
                        continue;
                    bool isCheck;
                    // TryParse leaves isCheck false for any text other than a true or false
                    // literal, so such rows count as unchecked.
                    bool.TryParse(record.ToString(), out isCheck);
                    if (isCheck)
                    {
                        //在订单中查找是否有相同的订单
                        string orderNumber = gridView.GetRowCellValue(i, "订单号").ToString();
                        // The row's order number is looked up in pageOrders, and the first entity
                        // with that ORDER_NUMBER is added; when nothing matches, FirstOrDefault
                        // gives null and that null is what is added.
                        var order = pageOrders.FirstOrDefault(q => q.ORDER_NUMBER == orderNumber);
                        orderRecords.Add(order);
                    }
                }
            }
            // The list keeps row order: with five rows where rows 1 and 3 are checked, it holds
            // those two entities in that order.
            return orderRecords;
        }
        //全选
        private void tsmCheckAll_Click(object sender, EventArgs e)
        {
            CheckAll(gridViewBills);
        }
        //取消全选
        private void tsmUnCheckAll_Click(object sender, EventArgs e)
        {
            UnCheckAll(gridViewBills);
        }
        //打开记事本
        private void tsmNotePad_Click(object sender, EventArgs e)
        {
            ToolHelper.OpenNotePad(null);
        }
        //打开计算器
        private void tsmCalculator_Click(object sender, EventArgs e)
        {
            ToolHelper.OpenCalculator(null);
        }
        //选择打印字体
        private void tsmPrintfontName_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FontDialog fontDialog;
            fontDialog = new FontDialog();
            // The dialog starts from the configured print grid font, and only confirming with OK
            // applies the chosen font to the grid through SetGridFont.
            fontDialog.Font = ConfigHelper.PrintGridFont;
            if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SetGridFont(gridViewBills, (Font)fontDialog.Font);
            }
        }
        // 打开文件保存目录
        private void tsmOpenSaveFilePath_Click(object sender, EventArgs e)
        {
            // The configured save folder is created first if it is missing, so the shell has a
            // directory to open.
            if (!Directory.Exists(ConfigHelper.SaveFilePath))
            {
                Directory.CreateDirectory(ConfigHelper.SaveFilePath);
            }
            System.Diagnostics.Process.Start(ConfigHelper.SaveFilePath);
        }
        //打开购买链接页面 京东
        private void tsbJd_Click(object sender, EventArgs e)
        {
            // Hands the fixed search address to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start("http://search.jd.com/Search?keyword=%E7%83%AD%E6%95%8F%E6%89%93%E5%8D%B0%E6%9C%BA&enc=utf-8&suggest=1.def.0&wq=remin&pvid=aurjn9ji.kdg1");
        }
        //打开购买链接页面，淘宝
        private void tsbTaoBao_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://s.taobao.com/search?q=%E7%83%AD%E6%95%8F%E6%89%93%E5%8D%B0%E6%9C%BA&imgfile=&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&spm=a21bo.7724922.8452-taobao-item.1&ie=utf8&initiative_id=tbindexz_20160111");
        }
        //打开购买链接页面 商城
        private void tsbShop_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shop.example/index.php?app=search&keyword=%E6%89%93%E5%8D%B0%E6%9C%BA");
        }
        // 选中checkBox的状态显示之间选中的样式
        private void gvDataMaint_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Clears every check first, so the checks mirror the current selection exactly instead
            // of adding to earlier checks.
            UnCheckAll(gridViewBills);
            // Each selected cell checks its row; several selected cells in one row just set the
            // same true value again.
            GridCell[] cells = gridViewBills.GetSelectedCells();
            for (int i = 0; i < cells.Length; i++)
            {
                GridCell cell = cells[i];
                gridViewBills.SetRowCellValue(cell.RowHandle, gridViewBills.Columns["Check"], true);
            }
        }
        //运单生成二维码、打印
        private void btnQRCode_ItemClick_1(object sender, EventArgs e)
        {
            // Opens the FrmBuildBarCode child form through the helper, which addresses it by name
            // within the DRARELOR.KDGJPrint namespace.
            DRARELOR.KDGJPrint.Utilities.ChildFormManagementHelper.LoadMdiForm(this, "FrmBuildBarCode", "DRARELOR.KDGJPrint");
        }
        //点击提示打开链接
        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            // Only alerts that carry a Tag open anything; the tag's text is handed to the shell.
            if (e.Info.Tag != null)
            {
                System.Diagnostics.Process.Start(e.Info.Tag.ToString());
            }
        }
        //筛选并选中无大头笔的记录
        private void barBtnPrintNew_Click(object sender, EventArgs e)
        {
            GridView gridView = gridViewBills;
            // Adds a column filter that keeps only rows whose 大头笔 value equals an empty string, so
            // the loop below walks the filtered rows.
            DevExpress.XtraGrid.Columns.ColumnFilterInfo criteriaExpr = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[大头笔] = ''", "");
            gridView.ActiveFilter.Add(gridView.Columns["大头笔"], criteriaExpr);
            // If the filter leaves no rows, it is cleared again and the grid shows all orders.
            if (gridViewBills.RowCount > 0)
            {
                int iUnCheckCount = 0;
                for (int i = 0; i < gridViewBills.RowCount; i++)
                {
                    // Row indexes here refer to the filtered view. Rows with an empty 大头笔 are
                    // checked and counted, and the others are unchecked.
                    string bigPen = gridViewBills.GetRowCellValue(i, "大头笔").ToString();
                    if (string.IsNullOrEmpty(bigPen))
                    {
                        gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], true);
                        iUnCheckCount++;
                    }
                    else
                    {
                        gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], false);
                    }
                }
                // The count is the number of rows just checked: three filtered rows with an empty
                // 大头笔 give "选中3条记录".
                XtraMessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔后打印。", iUnCheckCount), AppMessage.MSG0000);
            }
            else
            {
                gridView.ClearColumnsFilter();
            }
        }

        //订单详情展示
        private void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {

            // Works on the focused row; no row or an empty order number means no request is made.
            System.Data.DataRow row = gridViewBills.GetFocusedDataRow();
            if (row != null)
            {
                string number = row["订单号"].ToString();
                if (string.IsNullOrEmpty(number))
                {
                    return;
                }

                // Builds the detail request from the order number, the session values held in
                // BaseSystemInfo, a fixed platform string and the store id returned by GetGoodsNM.
                DRARELOR.KDGJModel.Search.TBOrderDetailModel tbOrderinfodetailmodel = new DRARELOR.KDGJModel.Search.TBOrderDetailModel()
                {
                    OrderCode = number,
                    Ati = BaseSystemInfo.Ati,
                    UserIp = BaseSystemInfo.UserIp,
                    CrmId = BaseSystemInfo.CUSTOMERID,
                    Platform = "TaoBao",
                    StoreId = GetGoodsNM()
                };
                StandardResultData<DrarelorTBOrderPrintBillEntity> drarelorTBOrderInfo = TBClientHelp.GetTaoBaoOrderInfoDetail(tbOrderinfodetailmodel, "");
                // A failed call shows the service message in an alert; a successful call with no
                // data opens nothing.
                if (drarelorTBOrderInfo.success == false)
                {
                    alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "获取远程订单异常:" +drarelorTBOrderInfo.message));
                }
                else if (drarelorTBOrderInfo.data != null)
                {
                    // The detail form shares this form's MDI parent, so it opens as a sibling
                    // window, and it is maximized after it is shown.
                    FrmTBOrderInfo frm = new FrmTBOrderInfo(drarelorTBOrderInfo.data);
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                    frm.WindowState = FormWindowState.Maximized;
                }
            }
        }
        private void gvDataMaint_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }
        /// <summary>
        /// 清空订单号
        /// </summary>
        private void btnClearWaybillNumber_Click(object sender, EventArgs e)
        {
            // Clearing the box and focusing it lets the next numbers be pasted straight in.
            txtOrders.Text = "";
            txtOrders.Focus();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Upper limit on how many order numbers one search may contain.
            int number = 500;
            // Newlines become commas, so numbers may be given one per line or comma separated, and
            // empty pieces are dropped: "A1\nA2,,A3" splits into three numbers.
            string[] strWaybillNumbers = txtOrders.Text.Replace("\n", ",").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Any text in the box switches to a number search that skips the date and state checks
            // below; more than 500 numbers are refused.
            if (!string.IsNullOrEmpty(txtOrders.Text))
            {
                if (strWaybillNumbers.Count() > number)
                {
                    XtraMessageBox.Show("订单号/运单号查询最多" + number + "个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                QueryOrder();
                return;
            }
            string startTime = txtStartData.Text;
            if (string.IsNullOrWhiteSpace(startTime))
            {
                XtraMessageBox.Show("请选择下单开始时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string endTime = txtEndData.Text;
            if (string.IsNullOrWhiteSpace(endTime))
            {
                XtraMessageBox.Show("请选择下单结束时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only the whole-day part of the span is compared, so 7 days and some hours still
            // passes while 8 days is refused; Convert.ToDateTime throws if either text cannot be
            // read as a date.
            TimeSpan ts = Convert.ToDateTime(endTime) - Convert.ToDateTime(startTime);
            if (ts.Days > 7)
            {
                XtraMessageBox.Show("最多选择查询7天数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Print state and order state must both hold a non-blank value before QueryOrder runs
            // with the date range.
            object printState = cbmPrintState.EditValue;
            if (printState == null || string.IsNullOrWhiteSpace(printState.ToString()))
            {
                XtraMessageBox.Show("请选择打印状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            object orderState = cbmOrderState.EditValue;
            if (orderState == null || string.IsNullOrWhiteSpace(orderState.ToString()))
            {
                XtraMessageBox.Show("请选择订单状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            QueryOrder();
        }
    }
}
