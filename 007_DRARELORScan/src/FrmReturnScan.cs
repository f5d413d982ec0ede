using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 退件扫描：单号回车后检查单号，落地 DRARELOR_SCAN_RETURN，并按上传间隔上传（ObReturnScan）
    /// </summary>
    public class FrmReturnScan : BaseForm
    {
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        private string cmdStr = UCHelper.cmdStrForReturnScan;
        private DataTable dt = null;

        private PanelControl panelControl1;
        private LabelControl lblBillCode;
        public TextEdit txtBillCode;
        private LabelControl lblIndicator;
        public GridControl gridControlReturnScan;
        public GridView gridViewReturnScan;

        public FrmReturnScan()
        {
            InitializeComponent();
        }

        private void FrmReturnScan_Load(object sender, EventArgs e)
        {
            try
            {
                GridDataBind();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            gridViewReturnScan.Columns["运单编号"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gridViewReturnScan.Columns["运单编号"].SummaryItem.DisplayFormat = "总计：{0}";
            gridViewReturnScan.Columns["扫描时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
        }

        /// <summary>
        /// 绑定表格数据
        /// </summary>
        public void GridDataBind()
        {
            dt = dbHelperForDrarelorScan.Fill(cmdStr);
            gridControlReturnScan.DataSource = dt;
            gridViewReturnScan.MoveLast();
        }

        /// <summary>
        /// 上传结果
        /// </summary>
        public void IndicatorShow(int upCount, int failCount)
        {
            lblIndicator.Text = string.Format("上传成功：{0}  上传失败：{1}", upCount, failCount);
        }

        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return || string.IsNullOrEmpty(txtBillCode.Text))
            {
                return;
            }
            string strBillCode = txtBillCode.Text.Trim();
            string message = null;
            if (!UCHelper.CheckBillRules(strBillCode))
            {
                message = "警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：000 - 00000000 - 0000";
            }
            else if (UCHelper.CheckBillRepeat(strBillCode, "DRARELOR_SCAN_RETURN"))
            {
                message = "已扫描，请勿重复操作。";
            }
            if (message != null)
            {
                SoundAlert.PlayWrongSound();
                XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBillCode.SelectAll();
                return;
            }
            DRARELOR_SCAN_RETURNEntity entity = new DRARELOR_SCAN_RETURNEntity();
            entity.BillCode = strBillCode;
            entity.ScanDate = DateTime.Now;
            entity.ScanManCode = BaseSystemInfo.UserInfo.Code;
            entity.ScanMan = BaseSystemInfo.UserInfo.RealName;
            entity.ScanSiteId = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
            entity.ScanSiteCode = BaseSystemInfo.UserInfo.CompanyCode;
            entity.ScanSite = BaseSystemInfo.UserInfo.CompanyName;
            TaskQueue.AddClientQueue<DRARELOR_SCAN_RETURNEntity>(entity, typeof(FrmReturnScan).Name, null, TaskQueue.ModifyFlag.Add);
            TaskQueue.AddSerQueue<DRARELOR_SCAN_RETURNEntity>(entity, typeof(FrmReturnScan).Name);
            SoundAlert.PlayRightSound();
            txtBillCode.SelectAll();
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.lblBillCode = new LabelControl();
            this.txtBillCode = new TextEdit();
            this.lblIndicator = new LabelControl();
            this.gridControlReturnScan = new GridControl();
            this.gridViewReturnScan = new GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            this.panelControl1.Controls.Add(this.lblBillCode);
            this.panelControl1.Controls.Add(this.txtBillCode);
            this.panelControl1.Controls.Add(this.lblIndicator);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(800, 57);
            this.lblBillCode.Location = new System.Drawing.Point(12, 21);
            this.lblBillCode.Text = "运单编号：";
            this.txtBillCode.Location = new System.Drawing.Point(82, 16);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtBillCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtBillCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtBillCode.Properties.Appearance.Options.UseFont = true;
            this.txtBillCode.Size = new System.Drawing.Size(198, 26);
            this.txtBillCode.KeyPress += new KeyPressEventHandler(this.txtBillCode_KeyPress);
            this.lblIndicator.Location = new System.Drawing.Point(300, 21);
            this.lblIndicator.Text = "上传成功：0  上传失败：0";
            this.gridControlReturnScan.Dock = DockStyle.Fill;
            this.gridControlReturnScan.MainView = this.gridViewReturnScan;
            this.gridControlReturnScan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewReturnScan });
            this.gridViewReturnScan.GridControl = this.gridControlReturnScan;
            this.gridViewReturnScan.OptionsBehavior.Editable = false;
            this.gridViewReturnScan.OptionsView.ShowFooter = true;
            this.gridViewReturnScan.OptionsView.ShowGroupPanel = false;
            this.ClientSize = new System.Drawing.Size(800, 420);
            this.Controls.Add(this.gridControlReturnScan);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmReturnScan";
            this.Text = "退件扫描";
            this.Load += new EventHandler(this.FrmReturnScan_Load);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
