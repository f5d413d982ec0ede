using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using DevExpress.XtraBars;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportLocalExcel : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        public Hashtable CheckBillManager;
        public object threaddObj;
        public int BillCodeCount = 0;
        public int BillCodeIndex = 0;
        public DateTime StartDt = DateTime.Now;
        public List<DrarelorPrintBillEntity> PrintBillEntities = new List<DrarelorPrintBillEntity>();
        public List<DrarelorPrintBillEntity> PrintSourceBillList = new List<DrarelorPrintBillEntity>();
        public List<DrarelorPrintBillEntity> listComplete = null;

        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private SimpleButton btnPrint;
        private SimpleButton btnImport;
        private SimpleButton btnBroweExcel;
        private LabelControl lblExcelPath;
        private LabelControl lblOrderId;
        private TextEdit txtExcelPath;
        private Label lblTip;
        private LabelControl lblDrarelorOrderVersion;
        private LabelControl lblDrarelorOrderName;
        private PanelControl pnlOptions;
        private GroupControl grpImportOptions;
        private CheckEdit checkEdit1;
        private Label lblProgress;
        private Label lblCount;
        private MarqueeProgressBarControl marqueeProgressBar;
        private Label lblJsonFile;
        private ComboBoxEdit cmbOrderId;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit4;
        private CheckEdit checkEdit5;
        private PictureEdit picDrarelorOrderLogo;
        private Label lblStartTime;
        private Label lblElapsed;
        private SplashScreenManager splashScreenManager;

        private void FrmImportExcel_Load(object sender, EventArgs e)
        {
            GetDrarelorOrderInfos(cmbOrderId);
            BuilderGridLocalizer.SetGridLocalizer();
            txtExcelPath.Text = string.Empty;
        }

        /// <summary>
        ///  获取当前登陆账户的商家ID
        /// </summary>
        /// <returns></returns>
        public string getStoreId()
        {
            string str_storeId = "";
            var selectOrderInfo = GetSelectOrderInfo(cmbOrderId);
            if (selectOrderInfo != null)
            {
                str_storeId = selectOrderInfo.ShopId;
            }
            return str_storeId;
        }

        private void btnBroweExcel_Click(object sender, EventArgs e)
        {
            btnBroweExcel.Enabled = false;
            using (OpenFileDialog op = new OpenFileDialog())
            {
                op.Filter = "Excel文件|*.xls;*.xlsx";
                if (op.ShowDialog() == DialogResult.OK)
                    txtExcelPath.Text = op.FileName;
            }
            btnBroweExcel.Enabled = true;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            btnImport.Enabled = false;
            try
            {
                string current = UrlUtilities.GetConnectionFile("api/KDGJ/", "GetServerDateTime");
                //返回结果将双引号去掉
                string datetimenow = current.Replace("\"","");

                DateTime datenow = DateTime.Now;
                if (!string.IsNullOrEmpty(datetimenow) && CheckIsDate(datetimenow))
                {
                    if (DateTime.Compare(Convert.ToDateTime(datetimenow).AddHours(-2), datenow) < 0
                        && DateTime.Compare(datenow, Convert.ToDateTime(datetimenow).AddHours(2)) < 0)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(cmbOrderId.SelectedItem)))
                        {
                            PrintBillEntities = new List<DrarelorPrintBillEntity>();
                            Import();
                            btnImport.Enabled = true;
                        }
                        else
                        {
                            lblJsonFile.Visible = true;
                            lblJsonFile.Text = "您的账户还未分配快递,请联系客服人员分配快递";
                            btnImport.Enabled = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("检测到你当前电脑时间和北京时间存在较大差异，请调整当前时间为北京时间，同步方法请百度", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnImport.Enabled = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("异常S0011:无法连接到服务器时间",AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnImport.Enabled = true;
                    return;
                }
                btnImport.Enabled = true;
            }
            catch (Exception ex)
            {
                ProcessException(ex);
                btnImport.Enabled = true;
            }
            finally
            {
                btnImport.Enabled = true;
            }
        }
    }
}
