/*
 * Handles the bill-printing form's toolbar, button, link, alert and grid events. Most handlers
 * open a child MDI form, a desktop tool, a folder or a browser page, or show a message box.
 * btnReceiveCheck_Click and btnReceiveUpdate_Click share the printBillList field. The first fills
 * it from the checked rows and stamps each bill's send date. The second, allowed only once
 * progressBar is full, writes the receive province, city and county of whatever the list holds.
 * Both write through a DrarelorPrintBillManager keyed by bill Id and then call QueryData to reload
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
using DotNet.Business;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        private void barBtnOnline_ItemClick(object sender, EventArgs e)
        {
            // When BaseSystemInfo.OnInternet is false, the handler shows a notice and returns
            // before calling ServerIp.XUCUO.
            if (!BaseSystemInfo.OnInternet)
            {
                MessageBox.Show("未连接网络", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The returned string is shown as-is in a message box, with no parsing or checking.
            string order = ServerIp.XUCUO();
            MessageBox.Show(order, AppMessage.MSG0000);
        }

        private void barBtnNotePad_ItemClick(object sender, EventArgs e)
        {
            ToolHelper.OpenNotePad(null);
        }

        private void barBtnCalculator_ItemClick(object sender, EventArgs e)
        {
            ToolHelper.OpenCalculator(null);
        }

        private void barBtnPrintBoxLib_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void barBtnWindowMode_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            // The dialog opens with the DevExpress default font, not the grid's current font.
            fontDialog.Font = DevExpress.Utils.AppearanceObject.DefaultFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The grid font changes only when the dialog closes with OK. Cancel leaves the
                // grid as it was.
                SetGridFont(gridView, fontDialog.Font);
            }
        }

        private void barBtnPrintPreview_ItemClick(object sender, EventArgs e)
        {
            // Each click builds a fresh link and printing system around gridControlBills, so
            // preview settings do not carry over between clicks.
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = this.gridControlBills;
            link.Landscape = true;
            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // The header handler has to be attached before CreateDocument. Otherwise the pages are
            // built without the title row.
            link.CreatePageHeaderArea += new CreateAreaEventHandler(HeaderArea);
            link.CreateDocument(); //显示打印的样式

            // CreateDocument runs first so the preview shows the landscape A4 pages that were just
            // built.
            link.ShowPreview();
        }

        void HeaderArea(object sender, CreateAreaEventArgs e)
        {
            // Draws the title as page-info text with PageInfo.None, so no page number or date is
            // added.
            PageInfoBrick header = e.Graph.DrawPageInfo(PageInfo.None, "面单打印数据", Color.Black, new RectangleF(0, 0, 100, 21), BorderSide.None);
            header.LineAlignment = BrickAlignment.Center;
            // AutoWidth lets the brick grow past the 100-unit rectangle, so a long title is not
            // cut off before it is centred.
            header.AutoWidth = true;
            header.Alignment = BrickAlignment.Center;
            header.Font = new Font("宋体", 11, FontStyle.Bold);
        }

        private void barPrintSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The child form is looked up by its type name and namespace and opened inside this
            // form's MDI parent.
            ChildFormManagementHelper.LoadMdiForm(this.MdiParent, "FrmPrintHistoryRecord", "DRARELOR.KDGJPrint");
        }

        private void titeemSupplyDelivery_Click(object sender, EventArgs e)
        {
            // Creating the folder first means the shell always has an existing path to open.
            if (!Directory.Exists(Utilities.Helper.ConfigHelper.SaveFilePath))
            {
                Directory.CreateDirectory(Utilities.Helper.ConfigHelper.SaveFilePath);
            }
            // Process.Start on a directory path opens it in the shell's file browser.
            System.Diagnostics.Process.Start(Utilities.Helper.ConfigHelper.SaveFilePath);
        }

        private void designer1_FieldsLoaded(object sender, EventArgs e)
        {
        }

        private void repositoryItemCalcEdit1_ValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
        }

        private void lblHot_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://search.jd.com/Search?keyword=%E7%83%AD%E6%95%8F%E6%89%93%E5%8D%B0%E6%9C%BA&enc=utf-8&suggest=1.def.0&wq=remin&pvid=aurjn9ji.kdg1");
        }

        private void rlblTaobao_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://s.taobao.com/search?q=%E7%83%AD%E6%95%8F%E6%89%93%E5%8D%B0%E6%9C%BA&imgfile=&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&spm=a21bo.7724922.8452-taobao-item.1&ie=utf8&initiative_id=tbindexz_20160111");
        }

        private void lkbmore_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shop.example/index.php?app=search&keyword=%E6%89%93%E5%8D%B0%E6%9C%BA");
        }

        private void btnReceiveCheck_Click(object sender, EventArgs e)
        {
            // DataRowCount counts data rows only. With an empty grid, the user is asked to add
            // waybill data instead.
            if (gridView.DataRowCount > 0)
            {
                // Keeps the checked records in printBillList, which btnReceiveUpdate_Click also
                // iterates.
                printBillList = GetCheckedRecord(gridView);
                // A null or empty result stops the handler before any database write.
                if (printBillList == null || printBillList.Count == 0)
                {
                    MessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DrarelorPrintBillManager m_notifyBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                foreach (var item in printBillList)
                {
                    // SendDate is stored as text in BaseSystemInfo.DateFormat, while ModifiedOn
                    // gets the DateTime value itself.
                    List<KeyValuePair<string, object>> keyValues = new List<KeyValuePair<string, object>>() { 
                         new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldSendDate,DateTime.Now.ToString(BaseSystemInfo.DateFormat)),
                        new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldModifiedOn,DateTime.Now)
                    };
                    // Each bill is updated separately by its Id. For three checked bills this
                    // makes three SetProperty calls.
                    m_notifyBillManager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, item.Id), keyValues);
                }
                // The grid is reloaded before the count is reported, so the message appears over
                // the refreshed data.
                QueryData();
                MessageBox.Show("更新成功" + printBillList.Count + "条。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("请添加运单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void gvDX_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // All Check marks are cleared first, so afterwards only rows that have a selected cell
            // stay checked.
            unselectAll(gridView);

            //获取选中单元格的值
            var cells = gridView.GetSelectedCells();
            // A row with several selected cells is set to true once per cell, which ends in the
            // same result.
            foreach (var cell in cells)
            {
                gridView.SetRowCellValue(cell.RowHandle, gridView.Columns["Check"], true);
            }
        }

        private void barBtnBuildBarCode_ItemClick(object sender, EventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this.MdiParent, "FrmBuildBarCode", "DRARELOR.KDGJPrint");
        }

        private void repositoryItemCalcEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            // The alert's Tag holds the target to open. Alerts without a Tag do nothing when
            // clicked.
            if (e.Info.Tag != null)
            {
                System.Diagnostics.Process.Start(e.Info.Tag.ToString());
            }
        }

        private void btnGetBigPen_Click(object sender, EventArgs e)
        {
            // With no rows, nothing changes and no message is shown.
            if (gridView.RowCount > 0)
            {
                int count = 0;
                int j = 0;
                string bigPen;

                // j walks row handles from 0 to RowCount - 1. Each row is either checked or
                // unchecked, so earlier Check marks are overwritten.
                while (j < gridView.RowCount)
                {
                    bigPen = gridView.GetRowCellValue(j, "大头笔").ToString();
                    // Rows with an empty 大头笔 value are the ones checked and counted. For values
                    // "", "A", "" the count is 2 and only the middle row is unchecked.
                    if (string.IsNullOrEmpty(bigPen))
                    {
                        gridView.SetRowCellValue(j, gridView.Columns["Check"], true);
                        count++;
                    }
                    else
                    {
                        gridView.SetRowCellValue(j, gridView.Columns["Check"], false);
                    }
                    j++;
                }

                // The count reports only rows with an empty 大头笔 value.
                MessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔后打印。", count), AppMessage.MSG0000);
            }
        }

        private void btnImportTm_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show("导入淘宝订单开发中");
        }

        private void btnImportJd_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show("导入京东订单开发中");
        }

        //更新收件信息
        private void btnReceiveUpdate_Click(object sender, EventArgs e)
        {
            // Runs only once progressBar.Value has reached its Maximum, and timer is stopped before
            // any writes. Otherwise the click does nothing.
            if (progressBar.Value == progressBar.Maximum)
            {
                // The timer is stopped so it no longer runs while the bills are written.
                this.timer.Stop();
                DrarelorPrintBillManager m_notifyBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                // Writes whatever printBillList holds at this point. This handler does not rebuild it
                // from the current Check column, so a changed selection is not picked up here.
                foreach (var item in printBillList)
                {
                    // Only the receive province, city and county, plus ModifiedOn, are written.
                    // Other fields of the bill are left as stored.
                    List<KeyValuePair<string, object>> keyValues = new List<KeyValuePair<string, object>>() { 
                         new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldReceiveProvince,item.ReceiveProvince),
                            new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldReceiveCity,item.ReceiveCity),
                            new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldReceiveCounty,item.ReceiveCounty),
                        new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldModifiedOn,DateTime.Now)
                    };
                    m_notifyBillManager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, item.Id), keyValues);
                }
                // QueryData reloads the grid so the saved address fields show before the user is
                // asked to check them.
                QueryData();
                // The count shown is recordIndex, not the size of printBillList.
                MessageBox.Show("更新成功" + recordIndex + "条收件省市区，请再次检查一下收件省市区，这些信息必须准确才可以提取到大头笔，也可以自己直接界面编辑省市区信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnImportWdj_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show("导入微店订单开发中");
        }

        private void btnImportAliBaBa_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show("导入阿里巴巴订单开发中");
        }

        private void logisticInfAddr_Click(object sender, EventArgs e)
        {

        }

        private void lblStopCollect_Click(object sender, EventArgs e)
        {

        }

        private void lblDonwPatch_Click(object sender, EventArgs e)
        {

        }

        private void barBtnGetBigPen_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
    }
}
