/*
 * Handles printing of electronic waybills from the order grid cO431WxLye in two ways. The bar
 * button gathers the checked rows and hands them to the FrmOrderPrintDataDZMD dialog. Pressing
 * Enter in oj4ImV1Bu4 while xf6IRtof4L is checked reloads the grid and prints every row at once
 * through avu.PrintEx. Both paths load each row's bill entity by Id from a SQLite helper that is
 * disposed in finally, and both refuse rows with a blank 大头笔. The print settings stored under the
 * "DZMD" key are checked on form load and again before a direct print. The avs flag sets the menu
 * states and caps how many codes the text box may hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using Newtonsoft.Json;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Dialog;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.KDGJForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Properties;
using DRARELOR.KDGJPrint.PublicForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 快递管家打印电子面单信息表单.
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        /// <summary>
        /// Barbutton加载.
        /// </summary>
        /// <param name="sender">相应调用.</param>
        /// <param name="e">时间调用.</param>
        private void btnBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<DrarelorOrderPrintBillEntity> outList;
            DrarelorElecUserInfoEntity elecUserInfoEntity;

            // An empty grid stops here, before any database connection is opened.
            if (this.cO431WxLye.RowCount <= 0)
            {
                XtraMessageBox.Show("请添加运单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            outList = new List<DrarelorOrderPrintBillEntity>();
            // A fresh helper is used for each click; the finally block disposes it on every exit,
            // including the returns inside try.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                DrarelorOrderPrintBillManager manager = new DrarelorOrderPrintBillManager(dbHelper);

                // Counts checked rows whose 大头笔 is blank, not selected rows; three checked rows
                // with one blank 大头笔 give 1.
                int selected = 0;
                // 获取选中运单信息
                for (int i = 0; i < this.cO431WxLye.RowCount; i++)
                {
                    var check = this.cO431WxLye.GetRowCellValue(i, this.cO431WxLye.Columns["Check"]);
                    if (check != null)
                    {
                        bool checkValue;
                        // TryParse leaves checkValue false for text other than true/false, so such
                        // rows count as unchecked.
                        bool.TryParse(check.ToString(), out checkValue);
                        if (checkValue) //表示选中
                        {
                            var id = this.cO431WxLye.GetRowCellValue(i, "Id");

                            var temp = this.cO431WxLye.GetRowCellValue(i, "大头笔");
                            if (temp == null || String.IsNullOrEmpty(temp.ToString()))
                            {
                                selected = selected + 1;
                            }

                            // A null Id cell makes ToString throw; the catch passes the exception
                            // to ProcessException and the click ends.
                            var manifest = manager.GetEntityById(id.ToString());
                            outList.Add(manifest);
                        }
                    }
                }

                // Any blank 大头笔 discards the whole gathered list, not just the bad rows.
                if (selected > 0)
                {
                    XtraMessageBox.Show(String.Format("选择的订单有 {0} 条大头笔为空 请点击系统右上角更新大头笔", selected), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception exception)
            {
                this.ProcessException(exception);
                return;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

            // An empty list here means no row had a Check value that parses as true.
            if (!outList.Any())
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // When custName is missing, the settings dialog opens modally; after it closes,
            // execution goes on to the print dialog.
            elecUserInfoEntity = (DrarelorElecUserInfoEntity)HModles.GetBillUserInfo();

            if (elecUserInfoEntity == null || StringUtils.IsNullOrEmpty(elecUserInfoEntity.custName))
            {
                XtraMessageBox.Show("未绑定商家ID，请进行绑定", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                var model = new FrmPrintSetting();
                model.ShowDialog();
            }

            var sendModel = new OrderPrintOrSendModel();
            sendModel.PrinterId = this.GetPrinterId();

            FrmOrderPrintDataDZMD frm = new FrmOrderPrintDataDZMD(outList, sendModel, true);
            frm.Owner = this;

            // Only an OK result refreshes the bills through updateBillInfo; the dialog is disposed
            // on either result.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.updateBillInfo();
            }

            frm.Dispose();
        }

        /// <summary>
        /// 设置菜单.
        /// </summary>
        private void SetMenuEnabled()
        {
            // The two Checked items and six Enabled items follow !avs, while xf6IRtof4L.Checked
            // follows avs itself.
            this.mgsIGSeEOD.Checked = !this.avs;
            this.vaOIJRIKD3.Checked = !this.avs;
            this.VKNIaQfrij.Enabled = !this.avs;
            this.rhT3BtSNPL.Enabled = !this.avs;
            this.Ov8IBoLysX.Enabled = !this.avs;
            this.rWQI4wDRpi.Enabled = !this.avs;
            this.K3mIDt5UpX.Enabled = !this.avs;
            this.RjpIFYPwFs.Enabled = !this.avs;
            this.xf6IRtof4L.Checked = this.avs;
        }

        /// <summary>
        /// 快递管家打印电子面单信息表单加载
        /// </summary>
        /// <param name="sender">相应调用.</param>
        /// <param name="e">时间调用.</param>
        private void FrmKDGJOrderPrintData_Load(object sender, EventArgs e)
        {
            this.btn_ConfirmPrint();
        }

        /// <summary>
        /// 快递管家打印电子面单信息表单加载.
        /// </summary>
        private void btn_ConfirmPrint()
        {
            // The checks are skipped only when xf6IRtof4L is checked and avs is false.
            if (this.xf6IRtof4L.Checked && !this.avs)
            {
                return;
            }

            DrarelorElecUserInfoEntity elecUserInfoEntity = (DrarelorElecUserInfoEntity)HModles.GetBillUserInfo();
            if (elecUserInfoEntity == null || StringUtils.IsNullOrEmpty(elecUserInfoEntity.custName))
            {
                XtraMessageBox.Show("未绑定商家ID，请进行绑定", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                var settingModel = new FrmPrintSetting();
                settingModel.ShowDialog();
            }

            object printType = HModles.GetSetSrintType("DZMD");
            string devName = (string)HModles.GetSetSrintDevName("DZMD");
            string devModelName = (string)HModles.GetSetSrintDevModelName();

            // All three DZMD settings must be non-empty; otherwise the settings form opens, and
            // the method ends once it closes.
            if (StringUtils.IsNullOrEmpty(printType) || StringUtils.IsNullOrEmpty(devName) || StringUtils.IsNullOrEmpty(devModelName))
            {
                XtraMessageBox.Show("请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                var model = new FrmPrintSetting();
                model.ShowDialog();
            }
        }

        /// <summary>
        ///  Txt输入框的回车键盘加载.
        /// </summary>
        /// <param name="sender">相应调用.</param>
        /// <param name="e">时间调用.</param>
        private void txt_SyncData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.xf6IRtof4L.Checked)
                {
                    // awc works as a busy flag: a second Enter while it is 1 is ignored, and
                    // finally resets it even if MethodPrint throws.
                    if (this.awc != 1)
                    {
                        this.awc = 1;
                        try
                        {
                            // An empty text box does nothing.
                            if (!StringUtils.IsNullOrEmpty(this.oj4ImV1Bu4.Text))
                            {
                                this.MethodPrint();
                            }
                        }
                        finally
                        {
                            this.awc = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 面单标题.
        /// </summary>
        private void MethodPrint()
        {
            // Caps how many codes the text box may hold: 500 normally, 1 when avs is true.
            int valueCount = 500;
            if (this.avs)
            {
                valueCount = 1;
            }

            string printType = (string)HModles.GetSetSrintType("DZMD");
            string devName = (string)HModles.GetSetSrintDevName("DZMD");
            string devModelName = (string)HModles.GetSetSrintDevModelName();

            if (StringUtils.IsNullOrEmpty(printType) || StringUtils.IsNullOrEmpty(devName) || StringUtils.IsNullOrEmpty(devModelName))
            {
                XtraMessageBox.Show("请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string[] printdevName = devModelName.Split('-');

            // devModelName needs at least one '-': "A-B" splits into two parts and passes, while
            // "AB" gives one part and stops here.
            if (printdevName.Length < 2)
            {
                XtraMessageBox.Show("请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string is_memo = this.oj4ImV1Bu4.Text;
            // Newlines become commas, then empty pieces are dropped, so "a\n\nb," yields two
            // codes, a and b.
            string[] orderCodes = is_memo.Replace("\n", ",").Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            if (!String.IsNullOrEmpty(is_memo) && orderCodes.Count() > valueCount)
            {
                XtraMessageBox.Show("订单号/运单号查询最多" + valueCount + "个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The grid is refilled before its rows are read, and RowCount is checked afterwards.
            this.FillGroupGridControl();

            if (this.cO431WxLye.RowCount <= 0)
            {
                // An empty result is shown as an alert through gdrINn6qxS rather than a message
                // box.
                this.gdrINn6qxS.Show(this, new AlertInfo(AppMessage.MSG0000, "未查询到相关订单信息", null, null));
                return;
            }

            var list = new List<DrarelorOrderPrintBillEntity>();
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            try
            {
                var manager = new DrarelorOrderPrintBillManager(dbHelper);
                int selected = 0;

                // 获取选中运单信息
                for (int i = 0; i < this.cO431WxLye.RowCount; i++)
                {
                    // Unlike the button handler, a row is taken whenever its Check cell is
                    // non-null, whether it holds true or false.
                    if (this.cO431WxLye.GetRowCellValue(i, this.cO431WxLye.Columns["Check"]) != null)
                    {
                        var id = this.cO431WxLye.GetRowCellValue(i, "Id");
                        var temp = this.cO431WxLye.GetRowCellValue(i, "大头笔");
                        var zyd = this.cO431WxLye.GetRowCellValue(i, "运单号");
                        // Blank 大头笔 and blank 运单号 each add 1, so a row missing both adds 2; the
                        // message counts blank cells, not rows.
                        if (temp == null || String.IsNullOrEmpty(temp.ToString()))
                        {
                            selected = selected + 1;
                        }

                        if (zyd == null || String.IsNullOrEmpty(zyd.ToString()))
                        {
                            selected = selected + 1;
                        }

                        var manifest = manager.GetEntityById(id.ToString());
                        // The stamp is set only on the in-memory entity, in "yyyy-MM-dd HH:mm:ss"
                        // form.
                        manifest.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        list.Add(manifest);
                    }
                }

                if (selected > 0)
                {
                    XtraMessageBox.Show(String.Format("订单有 {0} 条大头笔或运单号为空 请确认订单信息是否有误", selected), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception exception)
            {
                this.ProcessException(exception);
                return;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

            string msg = string.Empty;
            int sameCount = 0;
            // Keeps only mailNo groups of more than one item; three entities sharing one mailNo
            // give sameCount 3 and three detail lines.
            var groups = list.GroupBy(i => i.mailNo).Where(g => g.Count() > 1).ToList();
            foreach (var g in groups)
            {
                foreach (var item in g)
                {
                    // Items with an empty mailNo are left out of the count and of the detail text.
                    if (string.IsNullOrEmpty(item.mailNo))
                    {
                        continue;
                    }

                    sameCount++;
                    msg = msg + "姓名：" + item.recMan + "  -- 订单号：" + item.mailNo + Environment.NewLine;
                }
            }

            // Any duplicate stops the print, and the message lists each recipient with the
            // repeated number.
            if (sameCount > 0)
            {
                XtraMessageBox.Show(String.Format("存在{0}个相同的订单号，请立刻右击重新生成订单号，明细如下:" + Environment.NewLine, sameCount) + msg, AppMessage.MSG0000);
                return;
            }

            string templateName = string.Empty;
            string templateType = string.Empty;
            string templateData = string.Empty;
            // Only devName is passed in; the three strings are filled by reference.
            this.GetTemplateInfo(devName, ref templateName, ref templateType, ref templateData);

            // The printer name comes from the value read with GetSetSrintType for DZMD, not from
            // devName.
            this.avu.Printer.PrinterName = printType;

            // The list can be empty here when no row had a non-null Check cell.
            if (!list.Any())
            {
                return;
            }

            this.FrmPrintDataDZMDAction(list);
            // The text box is cleared only after FrmPrintDataDZMDAction has returned.
            this.oj4ImV1Bu4.Text = string.Empty;
        }

        /// <summary>
        /// 打印电子面单.
        /// </summary>
        /// <param name="outList">打印数据.</param>
        public void FrmPrintDataDZMDAction(List<DrarelorOrderPrintBillEntity> outList)
        {
            // outList is stored in avr before PrintEx starts a full preview with false as its
            // second argument.
            this.avr = outList;
            this.avu.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
            // Deletes only the printed rows of DRARELOR_ORDER_PRINT_BILL, as soon as PrintEx returns.
            var printedManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            // Each entity in outList gets one Delete call by its Id string, and updateBillInfo
            // runs only after all the deletions.
            outList.ForEach(printed => printedManager.Delete(printed.Id.ToString()));
            this.updateBillInfo();
        }
    }
}
