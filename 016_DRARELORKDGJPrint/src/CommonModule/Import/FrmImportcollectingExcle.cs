/*
 * A WinForms window that imports orders from an Excel template into the local SQLite bill-print
 * store and then shows them in a grid. The Import button first compares the local clock with the
 * server time fetched through WebHelper. It also requires an order-info entry to be selected
 * before Import runs. Import reads and checks the sheet, turns its rows into bill entities through
 * CheckImportData, and writes them in one transaction that any duplicate order number rolls back.
 * Without online area lookup the entities go into listComplete, which InitImportExeclInfo binds to
 * the grid. With it, they are handed to CheckBillCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportcollectingExcle : BaseForm
    {
        public Hashtable CheckBillManager;
        public object threaddObj;
        public int BillCodeCount;
        public int BillCodeIndex;
        public DateTime StartDt;
        /// <summary>
        /// Replaced with a new empty list each time the Import button passes its time and selection
        /// checks.
        /// </summary>
        public List<DrarelorPrintBillEntity> PrintBillEntities;
        public List<DrarelorPrintBillEntity> PrintSourceBillList;
        /// <summary>
        /// Collects the imported entities when online area lookup is off, and InitImportExeclInfo
        /// builds the grid only from this list. It must already be assigned before Import reaches
        /// AddRange, because no shown code creates it.
        /// </summary>
        public List<DrarelorPrintBillEntity> listComplete;
        private IContainer components;
        private MarqueeProgressBarControl marqueeProgressBar;
        private CheckEdit chkOnlineArea;
        private ComboBoxEdit cmbOrderInfo;
        private Label JtpNote;
        private Label label1;
        private GroupControl groupControl1;
        private Label label2;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private PanelControl panelControl1;
        private Panel panel1;
        private SimpleButton simpleButton1;
        private SimpleButton btnImport;
        private SimpleButton btnSelectFile;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private TextEdit txtFilePath;
        private Label lblElapsedTime;
        public GridControl gridControlImportExcel;
        public GridView gridViewImportExcel;
        private SplashScreenManager splash;

        #region "窗体初始化属性等"

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmImportCollectingExcel_Load(object sender, EventArgs e)
        {
            // Fills the order-info combo. btnImport_Click later refuses to import while that combo
            // has no value.
            GetDrarelorOrderInfos(cmbOrderInfo);

            // Builds the grid caption texts and applies them to the import grid view.
            Dictionary<DevExpress.XtraGrid.Localization.GridStringId, string> heji = DRARELOR.KDGJPrint.Utilities.BuilderGridLocalizer.SetGridLocalizer();
            DRARELOR.KDGJPrint.Utilities.BuilderGridLocalizer.CustomButtonText(this.gridViewImportExcel, heji);

            // Starts with an empty path, so the first Import call warns and opens the file dialog.
            txtFilePath.Text = "";
        }

        #endregion
        public string getStoreId()
        {
            // Returns the ShopId of the selected order info, or an empty string when nothing is
            // selected.
            string storeid = "";
            var selectOrder = this.GetSelectOrderInfo(cmbOrderInfo);
            if (selectOrder != null)
            {
                storeid = selectOrder.ShopId;
            }
            else
            {
                storeid = "";
            }
            return storeid;
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                btnImport.Enabled = false;
                // Quote characters are stripped from the returned text so that the numeric check
                // below can accept it. Only numeric text is then converted with
                // WebHelper.GetDateTime.
                string sTime = WebHelper.GetBeijingDateTime(BaseSystemInfo.WebApiUrl + "api/KDGJ/GetServerDateTime").Replace("\"", "");
                DateTime Ondate = DateTime.Now;
                if (!string.IsNullOrEmpty(sTime) && WebHelper.IsNumeric(sTime))
                {
                    // Local time must lie strictly within two hours of server time on either side.
                    // For example, with a server time of 10:00, a local time of 11:59 passes, but
                    // 12:00 or 07:59 falls through to the clock warning.
                    if ((WebHelper.GetDateTime(sTime).AddHours(-2) < Ondate))
                    {
                        if (Ondate < WebHelper.GetDateTime(sTime).AddHours(+2))
                        {
                            // With no order info selected, the note label shows a text instead and
                            // nothing is imported.
                            if (!string.IsNullOrEmpty(Convert.ToString(cmbOrderInfo.EditValue)))
                            {
                                // Resets PrintBillEntities before each import; listComplete is not
                                // reset here and keeps rows from earlier imports.
                                PrintBillEntities = new List<DrarelorPrintBillEntity>();
                                Import();
                                btnImport.Visible = true;
                            }
                            else
                            {
                                JtpNote.Visible = true;
                                JtpNote.Text = Copyright.GetImportCollectCopyright();
                                btnImport.Enabled = true;
                            }
                            btnImport.Visible = true;
                            return;
                        }
                    }
                    MessageBox.Show("检测到你当前电脑时间和北京时间存在较大差异，请调整当前时间为北京时间，同步方法请百度", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnImport.Visible = true;
                    return;
                }
                // Reached when the server time text is empty or not numeric.
                MessageBox.Show("异常S0011:无法连接到服务器时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnImport.Visible = true;
            }
            catch (Exception ex)
            {
                ProcessException(ex);
                btnImport.Enabled = true;
            }
            finally
            {
                // Runs on every path, so the button is re-enabled whether the import succeeded,
                // was refused or threw.
                btnImport.Enabled = true;
            }
        }
        #region "导入Excel相关"

        /// <summary>
        /// 导入Excel
        /// </summary>
        public bool Import()
        {
            DateTime ondata = DateTime.Now;
            // An empty or missing path opens the file dialog again, but still returns false, so
            // the user has to press Import once more.
            if (string.IsNullOrEmpty(txtFilePath.Text))
            {
                MessageBox.Show("请选择订单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ImportExcelClick(this, null);
                return false;
            }
            if (!File.Exists(txtFilePath.Text))
            {
                MessageBox.Show("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ImportExcelClick(this, null);
                return false;
            }

            // StartDt takes the time captured on entry. The elapsed time shown later is measured
            // from that same local value.
            StartDt = ondata;
            // The wait form is shown only if it is not already open. DoEvents then lets it paint
            // before the blocking Excel read.
            if (!splash.IsSplashFormVisible)
            {
                splash.ShowWaitForm();
            }
            Application.DoEvents();
            try
            {
                //读取Excel中的数据
                DataTable dtExcel = ExcelHelper.ExcelToDataTablelocal(txtFilePath.Text, (int)ImportExceFileColumns.excelfile, 0, 1);
                // The sheet must have exactly the column count given by
                // ImportExceFileColumns.excelfile (19). Any other count is rejected as a wrong
                // template.
                if (dtExcel.Columns.Count != (int)ImportExceFileColumns.excelfile)
                {
                    if (splash != null && splash.IsSplashFormVisible)
                    {
                        splash.CloseWaitForm();
                    }

                    MessageBox.Show("您导入的模板格式有误，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (dtExcel.Rows.Count <= 0)
                {
                    if (splash != null && splash.IsSplashFormVisible)
                    {
                        splash.CloseWaitForm();
                    }

                    MessageBox.Show("您导入数据为空，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // This initial list is replaced by the out argument of CheckImportData. A false
                // result from it ends the import with false, and the finally block closes the wait
                // form.
                var result = new List<DrarelorPrintBillEntity>();
                //检查数据是否符合规范
                if (CheckImportData(dtExcel, out result))
                {

                    int count = 0;
                    int repeatCount = 0;

                    // The helper is disposed at the end of the using block. All inserts share one
                    // transaction, so the file is stored completely or not at all.
                    using (DotNet.Utilities.IDbHelper DbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, DRARELOR.KDGJPrint.Utilities.Helper.ConStrHelper.BillPrintConnectionString))
                    {
                        DbHelper.BeginTransaction();
                        DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DbHelper);


                        foreach (DrarelorPrintBillEntity EntityImport in result)
                        {
                            // count is the 1-based position of the entity in result, and the error
                            // message reports that position. For example, a duplicate found in the
                            // third entity shows 第3行.
                            count++;
                            // An order number already stored rolls back every insert made so far
                            // for this file and aborts the import.
                            if (manager.Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, EntityImport.OrderNumber)))
                            {
                                repeatCount++;
                                if (splash != null && splash.IsSplashFormVisible)
                                {
                                    splash.CloseWaitForm();
                                }
                                MessageBox.Show(string.Format("第{0}行数据 有问题 订单号{1}已经存在，导入失败", count, EntityImport.OrderNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                DbHelper.RollbackTransaction();
                                return false;

                            }
                            manager.Add(EntityImport, true, false);
                        }
                        // Reaching this point means no duplicate was found, because a duplicate
                        // returns early. The commit therefore always runs here.
                        if (repeatCount == 0)
                        {
                            DbHelper.CommitTransaction();
                            splash.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", count, dtExcel.Rows.Count));
                        }

                    }
                    // When online area lookup is on, listComplete is not filled here. The entities
                    // go to CheckBillCode instead, and the method returns true without binding the
                    // grid or closing the form. The finally block still closes the wait form.
                    if (!chkOnlineArea.Checked)
                    {
                        listComplete.AddRange(result);
                    }
                    if (chkOnlineArea.Checked)
                    {
                        splash.SetWaitFormDescription("正在联网只能获取省市区信息，请稍后......");
                        CheckBillCode(result);
                        return true;
                    }
                    InitImportExeclInfo();
                    // Formats the time since entry. For example, 65.25 seconds shows as
                    // 耗时:0时1分5秒250毫秒.
                    TimeSpan elapsed = DateTime.Now - ondata;
                    lblElapsedTime.Text = string.Format("耗时:{0}时{1}分{2}秒{3}毫秒", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds);
                    splash.SetWaitFormCaption("导入成功！");
                    if (splash != null && splash.IsSplashFormVisible)
                    {
                        splash.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("总计{0}行数据 导入成功！", count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form is disposed after the success message, so a completed offline
                    // import closes the window. The finally block still runs afterwards, and true
                    // is returned.
                    this.Dispose();
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                ProcessException(ex);
                return false;
            }
            finally
            {
                if (splash != null && splash.IsSplashFormVisible)
                {
                    splash.CloseWaitForm();

                }
            }
            return true;
        }

        #region "获取导入数据具体实体"

        /// <summary>
        /// 导入文件涉及的列
        /// </summary>
        private enum ImportExceFileColumns
        {
            /// <summary>
            /// 导入文件涉及的列的总数
            /// </summary>
            excelfile = 19,
            /// <summary>
            /// 订单号
            /// </summary>
            orderNumber9 = 9,
            /// <summary>
            /// 第二单号
            /// </summary>
            orderNumber2 = 10,
            /// <summary>
            /// 物品数量
            /// </summary>
            qty,
            /// <summary>
            /// 物品重量
            /// </summary>
            weight,
            /// <summary>
            /// 产品类型
            /// </summary>
            productSort,
            /// <summary>
            /// 支付类型
            /// </summary>
            payType,
            /// <summary>
            /// 渠道来源
            /// </summary>
            shopChannel,
            /// <summary>
            /// 物品名称
            /// </summary>
            itemName,
            /// <summary>
            /// 备注
            /// </summary>
            remark,
            /// <summary>
            /// 收件人姓名
            /// </summary>
            receiverName,
            /// <summary>
            /// 收件公司
            /// </summary>
            receiverCompany,
            /// <summary>
            /// 收件手机
            /// </summary>
            receiverMobile,
            /// <summary>
            /// 收件固话
            /// </summary>
            receiverPhone,
            /// <summary>
            /// 省
            /// </summary>
            receiverProvince,
            /// <summary>
            /// 城市
            /// </summary>
            receiverCity,
            /// <summary>
            /// 区、县
            /// </summary>
            receiverCounty,
            /// <summary>
            /// 街道
            /// </summary>
            receiverAddress
        }

        #endregion

        #region "关联按钮操作"
        /// <summary>
        /// 选择导入文件
        /// </summary>
        private void ImportExcelClick(object sender, EventArgs e)
        {
            // The select button stays disabled while the dialog is open. Cancelling the dialog
            // leaves the current path unchanged.
            btnSelectFile.Enabled = false;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel文件|*.xls;*.xlsx";
            using (ofd)
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.txtFilePath.Text = ofd.FileName;
                }
            }
            btnSelectFile.Enabled = true;
        }
        /// <summary>
        /// 绑定导入结果，设置列宽、汇总及单元格样式等
        /// </summary>
        private void InitImportExeclInfo()
        {
            // The property names of this projection become the grid column field names. Every
            // Columns["…"] lookup below must match them exactly. Weight is converted to decimal so
            // that its column can be summed.
            var dataSource = listComplete.Select(p => new
            {
                重量 = Convert.ToDecimal(p.Weight),
                Check = false,
                Id = Convert.ToString(p.Id),
                收件人姓名 = p.ReceiveMan,
                店铺 = p.Surplus1,
                品名 = Convert.ToString(p.GoodsName),
                数量 = Convert.ToString(p.TotalNumber),
                收件省份 = p.ReceiveProvince,
                收件城市 = p.ReceiveCity,
                收件区县 = p.ReceiveCounty,
                收件人详细地址 = p.ReceiveAddress,
                收件人单位 = Convert.ToString(p.ReceiveCompany),
                收件电话 = Convert.ToString(p.ReceivePhone),
                渠道来源 = Convert.ToString(p.Surplus5),
                订单号 = p.OrderNumber,
                创建人 = p.CreateUserName,
                创建时间 = Convert.ToDateTime(p.CreateOn),
                备注 = p.Remark
            });

            this.gridViewImportExcel.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gridViewImportExcel.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Binding creates the columns. For that reason, the column settings can only be
            // applied after this line.
            this.gridControlImportExcel.DataSource = dataSource;
            this.gridViewImportExcel.OptionsPrint.AutoWidth = false;

            // Id is kept in the data but hidden. The Check column is fixed at 22 pixels and is
            // neither editable nor resizable.
            this.gridViewImportExcel.Columns["Id"].Visible = false;
            this.gridViewImportExcel.Columns["Check"].Width = 22;
            this.gridViewImportExcel.Columns["Check"].OptionsColumn.AllowEdit = false;
            this.gridViewImportExcel.Columns["Check"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewImportExcel.Columns["Check"].OptionsColumn.AllowSize = false;
            this.gridViewImportExcel.Columns["订单号"].Width = 100;
            this.gridViewImportExcel.Columns["店铺"].Width = 100;
            this.gridViewImportExcel.Columns["渠道来源"].Width = 100;
            this.gridViewImportExcel.Columns["创建时间"].Width = 160;
            this.gridViewImportExcel.Columns["创建人"].Width = 100;
            this.gridViewImportExcel.Columns["收件人姓名"].Width = 80;
            // The footer under the receiver name column counts rows and shows them as 总计：N.
            this.gridViewImportExcel.Columns["收件人姓名"].SummaryItem.SummaryType = SummaryItemType.Count;
            this.gridViewImportExcel.Columns["收件人姓名"].SummaryItem.DisplayFormat = "总计：{0}";
            this.gridViewImportExcel.Columns["收件省份"].Width = 80;
            this.gridViewImportExcel.Columns["收件城市"].Width = 80;
            this.gridViewImportExcel.Columns["收件区县"].Width = 80;
            this.gridViewImportExcel.Columns["收件电话"].Width = 100;
            this.gridViewImportExcel.Columns["收件人详细地址"].Width = 300;
            this.gridViewImportExcel.Columns["收件人单位"].Width = 80;
            this.gridViewImportExcel.Columns["品名"].Width = 80;
            this.gridViewImportExcel.Columns["重量"].Width = 60;
            this.gridViewImportExcel.Columns["重量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            this.gridViewImportExcel.Columns["重量"].SummaryItem.DisplayFormat = "{0}";
            this.gridViewImportExcel.Columns["数量"].Width = 60;
            this.gridViewImportExcel.Columns["数量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            this.gridViewImportExcel.Columns["数量"].SummaryItem.DisplayFormat = "{0}";
            this.gridViewImportExcel.Columns["备注"].Width = 100;
            this.gridViewImportExcel.Columns["创建时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";

            // Sizes the columns to their content, after the explicit widths above have been set.
            gridViewImportExcel.BestFitColumns();
        }

        #endregion
        #endregion
    }
}
