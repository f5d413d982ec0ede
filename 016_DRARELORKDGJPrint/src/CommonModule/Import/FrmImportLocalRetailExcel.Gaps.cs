using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 导入零售订单：构造、字段及各部分调用的小方法
    /// </summary>
    public partial class FrmImportLocalRetailExcel
    {
        public Hashtable CheckBillManager = new Hashtable();
        public int BillCodeCount = 0;
        public int BillCodeIndex = 0;
        public DateTime StartDt = DateTime.Now;
        public List<DrarelorPrintBillEntity> PrintBillEntities = new List<DrarelorPrintBillEntity>();
        public List<DrarelorPrintBillEntity> PrintSourceBillList = new List<DrarelorPrintBillEntity>();
        public List<DrarelorPrintBillEntity> listComplete = new List<DrarelorPrintBillEntity>();

        public FrmImportLocalRetailExcel()
        {
            InitializeComponent();
        }

        private void FrmImportLocalRetailExcel_Load(object sender, EventArgs e)
        {
            GetDrarelorOrderInfos(cmbShop);
            txtExcelPath.Text = string.Empty;
        }

        /// <summary>
        /// 选中店铺的编号
        /// </summary>
        public string getStoreId()
        {
            DrarelorShopInfo shop = GetSelectOrderInfo(cmbShop);
            return shop == null ? string.Empty : shop.ShopId;
        }

        /// <summary>
        /// 选择要导入的Excel文件
        /// </summary>
        private void btnBroweExcel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog op = new OpenFileDialog())
            {
                op.Filter = "Excel文件|*.xls;*.xlsx";
                if (op.ShowDialog() == DialogResult.OK)
                {
                    txtExcelPath.Text = op.FileName;
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            btnImport.Enabled = false;
            lblTip.Visible = false;
            listComplete.Clear();
            PrintBillEntities = new List<DrarelorPrintBillEntity>();
            Import();
            btnImport.Enabled = true;
        }

        /// <summary>
        /// 联网补全前停止上一次的线程
        /// </summary>
        private void StopPreviousCheck()
        {
            StopCheckThreads();
        }

        /// <summary>
        /// 一个线程补全完一批：全部完成时写回本地库
        /// </summary>
        private void OnCheckBatchDone(string code)
        {
            DoNext(code);
        }

        /// <summary>
        /// 补全结束：显示进度文字
        /// </summary>
        private void OnCheckFinished()
        {
            ShowProgress();
        }

        private void DoShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            XtraMessageBox.Show(text, caption, buttons, icon);
        }

        private void ExportExcelTemplate(string templateName)
        {
            DownloadTemplate.DownloadExcelTemplate(templateName);
        }
    }
}
