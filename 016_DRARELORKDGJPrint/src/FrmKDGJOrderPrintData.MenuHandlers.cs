/*
 * Handles the menu, toolbar, advert and grid events of the bill-printing form. Most handlers act
 * on gridViewBills: they copy a cell, export the grid, set or clear the "Check" column, change the
 * font, and filter for rows with an empty 大头笔. GetCheckedRecord reads every checked row's named
 * columns into DrarelorOrderPrintBillEntity objects. The remaining handlers start external
 * programs, folders, child forms or fixed web addresses through Process.Start.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using ConfigHelper = DRARELOR.KDGJPrint.Utilities.Helper.ConfigHelper;
using FrmBindDrarelorElecUserInfo = DRARELOR.KDGJPrint.FrmDrarelorElecPrintLocalSeting;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 控件事件

        /// <summary>
        /// Copies the focused cell's text to the clipboard. It returns without doing anything when
        /// no column is focused or the cell is empty, because Convert.ToString turns a null cell
        /// into an empty string.
        /// </summary>
        private void miCopyCellValue_Click(object sender, EventArgs e)
        {
            if (gridViewBills.FocusedColumn == null) return;
            string text = Convert.ToString(gridViewBills.GetFocusedRowCellValue(gridViewBills.FocusedColumn.FieldName));
            if (string.IsNullOrEmpty(text)) return;
            // The WinForms clipboard needs a single-threaded apartment, so the copy runs on its
            // own thread. The apartment state must be set before Start because it cannot be
            // changed once the thread is running.
            Thread th = new Thread(() =>
            {
                Clipboard.SetText(text);
            });
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
        }


        /// <summary>
        /// The three export handlers pass the same grid control and view to ExportHelper.Export and
        /// differ only in the ExportEnum format.
        /// </summary>
        private void miExportToHTML_Click(object sender, ItemClickEventArgs e)
        {
            ExportHelper.Export(ExportEnum.Html, gridViewBillsConstrl, gridViewBills, "");
        }

        private void itemExportToWord_Click(object sender, ItemClickEventArgs e)
        {
            ExportHelper.Export(ExportEnum.Word, gridViewBillsConstrl, gridViewBills, "");
        }

        private void itemExportToPdf_Click(object sender, ItemClickEventArgs e)
        {
            ExportHelper.Export(ExportEnum.Pdf, gridViewBillsConstrl, gridViewBills, "");
        }
        /// <summary>
        /// 获得Check为True的记录。
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public List<DrarelorOrderPrintBillEntity> GetCheckedRecord(GridView gridView)
        {
            List<DrarelorOrderPrintBillEntity> obj = new List<DrarelorOrderPrintBillEntity>();
            // When the view has no rows, the result is an empty list, not null.
            if (gridView.RowCount <= 0) return obj;

            // Row handles 0 to RowCount-1 cover only the rows the view currently shows, so an
            // active column filter limits which checked rows are collected.
            for (int i = 0; i < gridView.RowCount; i++)
            {
                object check = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                if (check == null) continue;
                bool isChecked;
                // TryParse accepts only "True" or "False" text. Any other value, for example "1",
                // leaves isChecked false, and the row is skipped.
                bool.TryParse(check.ToString(), out isChecked);
                if (!isChecked) continue;
                DrarelorOrderPrintBillEntity entity = new DrarelorOrderPrintBillEntity
                {
                    BillCode = gridView.GetRowCellValue(i, "运单号").ToString(),
                    SendMan = gridView.GetRowCellValue(i, "发件人姓名").ToString(),
                    SendAddress = gridView.GetRowCellValue(i, "发件详细地址").ToString(),
                    SendCompany = gridView.GetRowCellValue(i, "发件单位").ToString(),
                    SendPhone = gridView.GetRowCellValue(i, "发件电话").ToString(),
                };
                entity.SendDeparture = gridView.GetRowCellValue(i, "始发地").ToString();
                entity.ReceiveMan = gridView.GetRowCellValue(i, "收件人姓名").ToString();
                entity.ReceiveAddress = gridView.GetRowCellValue(i, "收件人详细地址").ToString();
                entity.ReceiveCompany = gridView.GetRowCellValue(i, "收件人单位").ToString();
                entity.ReceivePhone = gridView.GetRowCellValue(i, "收件电话").ToString();
                entity.ReceiveProvince = gridView.GetRowCellValue(i, "收件省份").ToString();
                entity.ReceiveCity = gridView.GetRowCellValue(i, "收件城市").ToString();
                entity.ReceiveCounty = gridView.GetRowCellValue(i, "收件区县").ToString();
                entity.ReceiveDestination = gridView.GetRowCellValue(i, "目的地").ToString();
                entity.GoodsName = gridView.GetRowCellValue(i, "品名").ToString();
                entity.TotalNumber = gridView.GetRowCellValue(i, "数量").ToString();
                entity.Weight = gridView.GetRowCellValue(i, "重量").ToString();
                entity.TranFee = gridView.GetRowCellValue(i, "费用总计").ToString();
                entity.SendProvince = gridView.GetRowCellValue(i, "发件省份").ToString();
                entity.SendCity = gridView.GetRowCellValue(i, "发件城市").ToString();
                entity.SendCounty = gridView.GetRowCellValue(i, "发件区县").ToString();
                entity.BigPen = gridView.GetRowCellValue(i, "大头笔").ToString();
                // The Id cell is turned to text and then parsed as a decimal, so a non-numeric Id
                // makes Convert.ToDecimal throw.
                entity.Id = Convert.ToDecimal(gridView.GetRowCellValue(i, "Id").ToString());
                entity.OrderNumber = gridView.GetRowCellValue(i, "订单号").ToString();
                // An empty cash-on-delivery cell gives 0. Any other text is parsed by
                // Convert.ToDecimal, so "12.5" becomes 12.5m. The goods-payment line below uses
                // the same rule.
                entity.TOPAYMENT = String.IsNullOrEmpty(gridView.GetRowCellValue(i, "到付款").ToString()) ? 0 : Convert.ToDecimal(gridView.GetRowCellValue(i, "到付款").ToString());
                entity.GOODS_PAYMENT = String.IsNullOrEmpty(gridView.GetRowCellValue(i, "代收货款").ToString()) ? 0 : Convert.ToDecimal(gridView.GetRowCellValue(i, "代收货款").ToString());

                // These remaining columns are converted through the BaseBusinessLogic helpers
                // rather than by calling ToString directly on the cell.
                entity.CreateOn = BaseBusinessLogic.ConvertToDateTime(gridView.GetRowCellValue(i, "创建时间"));
                entity.CreateUserName = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "创建人"));
                entity.ReceivePostcode = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "收件人邮编"));
                entity.SendPostcode = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "发件邮编"));
                entity.Length = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "长"));
                entity.Width = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "宽"));
                entity.Height = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "高"));
                entity.Remark = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "备注"));
                // SendDate is not read from any grid column here. When it is empty, it gets the
                // current local time formatted with BaseSystemInfo.DateFormat.
                if (string.IsNullOrEmpty(entity.SendDate))
                {
                    entity.SendDate = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                }
                obj.Add(entity);
            }
            return obj;
        }

        #endregion


        #region 工具栏

        /// <summary>
        /// Checking and unchecking all rows is delegated to the shared grid helpers, which work on
        /// the Check column.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            SelectAllGridColumn(gridViewBills);
        }

        private void btnUnCheckAll_Click(object sender, EventArgs e)
        {
            CancelAllGridColumn(gridViewBills);
        }

        /// <summary>
        /// Both tool buttons pass null to ToolHelper.
        /// </summary>
        private void btnNotePad_Click(object sender, EventArgs e)
        {
            ToolHelper.OpenNotePad(null);
        }

        private void btnCalculator_Click(object sender, EventArgs e)
        {
            ToolHelper.OpenCalculator(null);
        }

        /// <summary>
        /// 打开文件保存目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The save folder is created first if it is missing, so Process.Start opens an
            // existing directory in the shell instead of failing on a missing path.
            if (!Directory.Exists(ConfigHelper.SaveFilePath))
            {
                Directory.CreateDirectory(ConfigHelper.SaveFilePath);
            }
            Process.Start(ConfigHelper.SaveFilePath);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontSet_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();

            // The font is applied only when the dialog is confirmed with OK. Cancelling leaves the
            // grid unchanged.
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {

                SetGridFont(gridViewBills, fontDialog.Font);

            }
        }

        #endregion

        #region 绑定商家ID

        private void btnBindElecUser_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this form waits until the binding window is closed.
            FrmBindDrarelorElecUserInfo frmBindElecUser = new FrmBindDrarelorElecUserInfo();
            frmBindElecUser.ShowDialog();
        }
        #endregion

        #region 广告栏控件
        /// <summary>
        /// Each advert handler opens a fixed search address with the system's default handler for
        /// web links.
        /// </summary>
        private void cbeJD_Click(object sender, EventArgs e)
        {
            Process.Start("http://search.jd.com/Search?keyword=%E7%83%AD%E6%95%8F%E6%89%93%E5%8D%B0%E6%9C%BA&enc=utf-8&suggest=1.def.0&wq=remin&pvid=aurjn9ji.kdg1");
        }

        private void cbeTaobao_Click(object sender, EventArgs e)
        {
            Process.Start("https://s.taobao.com/search?q=%E7%83%AD%E6%95%8F%E6%89%93%E5%8D%B0%E6%9C%BA&imgfile=&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&spm=a21bo.7724922.8452-taobao-item.1&ie=utf8&initiative_id=tbindexz_20160111");
        }

        private void cbeLecaiJinHuo_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.shop.example/index.php?app=search&keyword=%E6%89%93%E5%8D%B0%E6%9C%BA");
        }

        private void alertControl_AlertClick(object sender, AlertClickEventArgs e)
        {
            // The alert's Tag carries the address or path to open. Alerts without a Tag do nothing
            // when clicked.
            if (e.Info.Tag != null)
            {
                Process.Start(e.Info.Tag.ToString());
            }
        }
        #endregion

        #region 订单Grid Check列事件

        /// <summary>
        /// Makes the Check column follow the grid selection. All rows are unchecked first, and then
        /// the row of every selected cell is checked. For example, selecting cells in rows 2 and 5
        /// leaves only those two rows checked. Several selected cells in one row just set the same
        /// row again.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            CancelAllGridColumn(gridViewBills);
            GridCell[] cells = gridViewBills.GetSelectedCells();

            int gridRowCount = 0;

            while (true)
            {
                // The loop ends once the index passes the last selected cell, so an empty
                // selection leaves every row unchecked.
                if (gridRowCount > cells.Length - 1) break;
                GridCell cell = cells[gridRowCount];
                gridViewBills.SetRowCellValue(cell.RowHandle, gridViewBills.Columns["Check"], true);

                gridRowCount++;
                continue;
            }
        }
        #endregion

        #region 生成条码
        /// <summary>
        /// 生成条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBarCodeCrt_Click(object sender, EventArgs e)
        {
            // Opens FrmBuildBarCode as an MDI child of this form's MdiParent. The form is found by
            // its name and namespace.
            ChildFormManagementHelper.LoadMdiForm(this.MdiParent, "FrmBuildBarCode", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 获取大头笔

        private void btnFilterBigPen_Click(object sender, EventArgs e)
        {
            ColumnView view = gridViewBills;
            // Adds a filter so the view shows only rows whose 大头笔 value is an empty string.
            view.ActiveFilter.Add(view.Columns["大头笔"], new ColumnFilterInfo("[大头笔] = ''", ""));

            // If no row matches, the filter is cleared again and nothing is checked or reported.
            if (gridViewBills.RowCount <= 0)
            {
                view.ClearColumnsFilter();
                return;
            }

            int count = 0;
            // With the filter active, RowCount and the row handles refer only to the filtered
            // rows. Rows that still hold a 大头笔 value are unchecked, while empty ones are checked
            // and counted.
            for (int i = 0; i < gridViewBills.RowCount; i++)
            {
                if (!String.IsNullOrEmpty(gridViewBills.GetRowCellValue(i, "大头笔").ToString()))
                {
                    gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], false);
                    continue;
                }
                gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], true);
                count++;
            }
            // The filter stays in place after the message, so the user sees only the counted rows.
            // For example, three empty rows give a message reporting 3, shown with an error icon.
            XtraMessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔后打印。", count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
