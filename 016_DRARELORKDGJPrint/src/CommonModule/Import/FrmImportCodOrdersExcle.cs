/*
 * Windows form that lets a user pick a store, choose an Excel file (.xls or .xlsx) and start an
 * import of COD orders, then shows imported bills in a DevExpress grid. On load, the store combo
 * box is filled and the grid's built-in texts are localized. Clicking Import first passes a
 * permission check, then fetches the server time and requires the local clock to be within two
 * hours of it. It then requires a selected store, clears PrintBillEntities and calls Import.
 * FormatGridColumns projects listComplete into display rows and sizes, hides and totals the grid
 * columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Localization;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportCodOrdersExcle : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {

        #region ================== 变量/属性 ==================
        /// <summary>
        /// 线程，检出时用
        /// </summary>
        public object threaddObj = null;
        /// <summary>
        /// 检出存储
        /// </summary>
        public Hashtable CheckBillManager = new Hashtable();
        /// <summary>
        /// 总共需要检出的条数
        /// </summary>
        public int BillCodeCount = 0;
        /// <summary>
        /// 已执行检出的条数
        /// </summary>
        public int BillCodeIndex = 0;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDt = DateTime.Now;
        /// <summary>
        /// Replaced with a new empty list by btnImport_Click just before each Import call, so
        /// entries from an earlier run are not carried over.
        /// </summary>
        public List<DrarelorPrintBillEntity> PrintBillEntities = new List<DrarelorPrintBillEntity>();
        /// <summary>
        /// 提取出成功的运单
        /// </summary>
        public List<DrarelorPrintBillEntity> PrintSourceBillList = new List<DrarelorPrintBillEntity>();
        /// <summary>
        /// 保存导入成功的集合
        /// </summary>
        public List<DrarelorPrintBillEntity> listComplete = new List<DrarelorPrintBillEntity>();
        #endregion

        /// <summary>
        /// Designer-created controls; the grid view and grid control are public, while the
        /// file-path box, store combo box and buttons are read and toggled by the handlers below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl;
        private DevExpress.XtraEditors.CheckEdit chkSelectAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Label label3;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewImportExcel;
        public DevExpress.XtraGrid.GridControl gridControlImportExcel;
        private System.Windows.Forms.Panel panelButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnSelectFile;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtFilePath;
        private System.Windows.Forms.Label lblStoreTip;
        private DevExpress.XtraEditors.ComboBoxEdit cmbStore;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;

        /// <summary>
        /// 列表展示格式化
        /// </summary>
        private void FormatGridColumns()
        {
            // The grid is bound and formatted only when this check returns false; otherwise the
            // method exits and the grid keeps whatever it showed before.
            if (CheckAuth.HasAuthentication(3652))
            {
                return;
            }
            // Each bill becomes an anonymous row whose property names are the grid column keys
            // used below, so renaming one here makes the matching Columns[...] lookup return null
            // and the formatting fail. Receiver names longer than four characters are cut, e.g. a
            // seven-character name becomes its first four characters plus "...".
            var dataSource = from c in listComplete
                             select new
                             {
                                 // Id is kept in the row but hidden below; Check starts false on
                                 // every row and is shown as a narrow untitled column.
                                 Id = c.Id,
                                 Check = false,
                                 订单号 = c.OrderNumber,
                                 渠道来源 = c.Surplus5,
                                 收件人姓名 = c.ReceiveMan.Length > 4 ? c.ReceiveMan.Substring(0, 4) + "..." : c.ReceiveMan,
                                 收件省份 = c.ReceiveProvince,
                                 收件城市 = c.ReceiveCity,
                                 收件区县 = c.ReceiveCounty,
                                 收件人详细地址 = c.ReceiveAddress,
                                 收件电话 = c.ReceivePhone,
                                 收件人单位 = c.ReceiveCompany,
                                 品名 = c.GoodsName,
                                 重量 = c.Weight,
                                 数量 = c.TotalNumber,
                                 代收货款 = c.GOODS_PAYMENT,
                                 到付款 = c.TOPAYMENT,
                                 备注 = c.Remark,
                                 创建时间 = DateTime.Parse(c.CreateOn.ToString()),
                                 创建人 = c.CreateUserName,
                                 店铺 = c.Surplus1
                             };
            this.gridViewImportExcel.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            this.gridViewImportExcel.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            // Binding must come before the Columns[...] calls, because the grid creates its
            // columns from the data source's properties.
            this.gridControlImportExcel.DataSource = dataSource;
            this.gridViewImportExcel.OptionsView.ShowGroupPanel = false;
            this.gridViewImportExcel.Columns["Id"].Visible = false;
            this.gridViewImportExcel.Columns["Check"].Width = 22;
            this.gridViewImportExcel.Columns["Check"].OptionsColumn.ShowCaption = false;
            this.gridViewImportExcel.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridViewImportExcel.Columns["Check"].OptionsColumn.AllowMove = false;
            this.gridViewImportExcel.Columns["订单号"].Width = 100;
            this.gridViewImportExcel.Columns["店铺"].Width = 80;
            this.gridViewImportExcel.Columns["渠道来源"].Width = 80;
            this.gridViewImportExcel.Columns["到付款"].Width = 60;
            this.gridViewImportExcel.Columns["代收货款"].Width = 60;
            this.gridViewImportExcel.Columns["创建时间"].Width = 160;
            this.gridViewImportExcel.Columns["创建人"].Width = 100;
            this.gridViewImportExcel.Columns["收件人姓名"].Width = 80;
            // The footer under the receiver-name column shows the row count; weight and quantity
            // below show column sums.
            this.gridViewImportExcel.Columns["收件人姓名"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridViewImportExcel.Columns["收件人姓名"].SummaryItem.DisplayFormat = "总计：{0}";
            this.gridViewImportExcel.Columns["收件电话"].Width = 100;
            this.gridViewImportExcel.Columns["收件省份"].Width = 80;
            this.gridViewImportExcel.Columns["收件城市"].Width = 80;
            this.gridViewImportExcel.Columns["收件区县"].Width = 80;
            this.gridViewImportExcel.Columns["收件人详细地址"].Width = 300;
            this.gridViewImportExcel.Columns["收件人单位"].Width = 80;
            this.gridViewImportExcel.Columns["品名"].Width = 80;
            this.gridViewImportExcel.Columns["重量"].Width = 60;
            this.gridViewImportExcel.Columns["重量"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridViewImportExcel.Columns["重量"].SummaryItem.DisplayFormat = "{0}";
            this.gridViewImportExcel.Columns["数量"].Width = 60;
            this.gridViewImportExcel.Columns["数量"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridViewImportExcel.Columns["数量"].SummaryItem.DisplayFormat = "{0}";
            this.gridViewImportExcel.Columns["备注"].Width = 100;
            this.gridViewImportExcel.Columns["创建时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            // Runs after the explicit widths are set and may resize columns to fit their content.
            this.gridViewImportExcel.BestFitColumns();
        }

        /// <summary>
        /// 本地化
        /// </summary>
        private void FrmImportCodOrdersExcle_Load(object sender, EventArgs e)
        {
            // Fills cmbStore with the available stores before the user can pick one; getStoreId
            // and the import button both read this selection.
            GetDrarelorOrderInfos(this.cmbStore);
            Dictionary<GridStringId, string> str = BuilderGridLocalizer.SetGridLocalizer();
            BuilderGridLocalizer.CustomButtonText(this.gridViewImportExcel, str);
            this.txtFilePath.Text = string.Empty;
        }

        public string getStoreId()
        {
            DrarelorShopInfo temp = GetSelectOrderInfo(this.cmbStore);
            // Returns an empty string when no store is selected, otherwise the selected shop's
            // ShopId as text.
            return temp == null ? "" : temp.ShopId.ToString();
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // The button is disabled while the dialog is open so a second click cannot open
            // another dialog.
            this.btnSelectFile.Enabled = false;
            OpenFileDialog openFileDialog = default(OpenFileDialog);
            try
            {
                OpenFileDialog openFileDialog2 = new OpenFileDialog();
                openFileDialog2.Filter = "Excel文件|*.xls;*.xlsx";
                openFileDialog = openFileDialog2;
                // If the dialog is cancelled, txtFilePath keeps its previous text.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.txtFilePath.Text = openFileDialog.FileName;
                }
            }
            finally
            {
                // The dialog is disposed in finally so it is released whether ShowDialog returns
                // or throws.
                if (openFileDialog != null)
                {
                    openFileDialog.Dispose();
                }
            }
            this.btnSelectFile.Enabled = true;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // When this check returns false, the click does nothing and the button stays enabled.
            if (CheckAuth.HasAuthentication(3656))
            {
                try
                {
                    this.btnImport.Enabled = false;
                    // The server reply is split on double quotes, empty pieces are dropped and the
                    // first remaining piece is taken. For a reply that is one quoted value, the
                    // split gives an empty string, the value and another empty string, so the
                    // value is picked. A reply with no non-empty piece makes First throw, and the
                    // catch below handles it.
                    string time = (from p in UrlUtilities.GetConnectionFile("api/KDGJ/", "GetServerDateTime").Split(new char[]
                    {
                        '\"'
                    })
                                   where p != ""
                                   select p).First<string>().Replace("\"", "");
                    DateTime nowDate = DateTime.Now;
                    // TryParse only confirms that the text is a valid date; because of this guard,
                    // the Parse calls on the next condition cannot throw.
                    bool flag = !string.IsNullOrEmpty(time) && DateTime.TryParse(time, out DateTime serverDate);
                    if (flag)
                    {
                        // Local time must lie in an inclusive window of two hours on each side of
                        // the server time. For example, a server time of 10:00 accepts local times
                        // from 08:00 to 12:00, so 11:30 passes and 12:30 shows the clock warning.
                        // No time-zone conversion is done, so both values are compared as read.
                        bool flag2 = nowDate >= DateTime.Parse(time).AddHours(-2.0) && nowDate <= DateTime.Parse(time).AddHours(2.0);
                        if (flag2)
                        {
                            // A missing selection or an item whose text is empty takes the else
                            // branch.
                            bool flag3 = this.cmbStore.SelectedItem != null && !string.IsNullOrEmpty(this.cmbStore.SelectedItem.ToString());
                            if (flag3)
                            {
                                this.PrintBillEntities = new List<DrarelorPrintBillEntity>();
                                // Import runs synchronously on the UI thread, and the button is
                                // turned back on only after it returns.
                                this.Import();
                                this.btnImport.Enabled = true;
                            }
                            else
                            {
                                this.lblStoreTip.Visible = true;
                                // Instead of importing, the store tip label is shown with the text
                                // from GetShopTip.
                                this.lblStoreTip.Text = GetShopTip();
                                this.btnImport.Enabled = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("检测到你当前电脑时间和北京时间存在较大差异，请调整当前时间为北京时间，同步方法请百度", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.btnImport.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("异常S0011:无法连接到服务器时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.btnImport.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    // Network errors, an empty server reply and failures inside Import all land
                    // here and are passed to the base form's exception handling.
                    base.ProcessException(ex);
                    this.btnImport.Enabled = true;
                }
                finally
                {
                    // Runs on every exit path, including an exception, so the button never stays
                    // disabled after a click.
                    this.btnImport.Enabled = true;
                }
            }
        }
    }
}
