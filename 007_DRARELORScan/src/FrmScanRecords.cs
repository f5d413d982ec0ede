using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 本地扫描记录：按扫描种类和扫描日期列出本地库的扫描（扫描表中待上传的，和备份库中已上传的）
    /// </summary>
    public class FrmScanRecords : BaseForm
    {
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScanBak = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection);

        /// <summary>
        /// 扫描种类与其查询语句（列标题为中文）
        /// </summary>
        private static readonly string[][] scanKinds =
        {
            new[] { "到件扫描", UCHelper.cmdStrForScanCome },
            new[] { "收件扫描", UCHelper.cmdStrForScanRec },
            new[] { "发件扫描", UCHelper.cmdStrForScanSend },
            new[] { "派件扫描", UCHelper.cmdStrForScanDisp },
            new[] { "集包扫描", UCHelper.cmdStrForScanBag },
            new[] { "问题件扫描", UCHelper.cmdStrForScanProb },
            new[] { "留仓件扫描", UCHelper.cmdStrForScanRemain },
            new[] { "退件扫描", UCHelper.cmdStrForReturnScan }
        };

        private PanelControl panelControl1;
        public ComboBoxEdit cmbScanKind;
        public DateEdit dateScan;
        private SimpleButton btnQuery;
        public GridControl gridControlScanRecords;
        public GridView gridViewScanRecords;

        public FrmScanRecords()
        {
            InitializeComponent();
            foreach (string[] kind in scanKinds)
            {
                cmbScanKind.Properties.Items.Add(kind[0]);
            }
            cmbScanKind.SelectedIndex = 0;
            dateScan.DateTime = DateTime.Today;
        }

        /// <summary>
        /// 查询：所选种类、所选日期的扫描
        /// </summary>
        public void btnQuery_Click(object sender, EventArgs e)
        {
            string cmdStr = scanKinds[Math.Max(cmbScanKind.SelectedIndex, 0)][1] + " WHERE date(SCAN_DATE) = @SCAN_DATE";
            string scanDate = dateScan.DateTime.ToString("yyyy-MM-dd");
            DataTable dt = dbHelperForDrarelorScan.Fill(cmdStr, new[] { dbHelperForDrarelorScan.MakeParameter("SCAN_DATE", scanDate) });
            try
            {
                //已上传的在备份库
                dt.Merge(dbHelperForDrarelorScanBak.Fill(cmdStr, new[] { dbHelperForDrarelorScanBak.MakeParameter("SCAN_DATE", scanDate) }));
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
            //每种扫描的列不同：先去掉上一次查询的列，再按本次的表生成
            gridControlScanRecords.DataSource = null;
            gridViewScanRecords.Columns.Clear();
            gridControlScanRecords.DataSource = dt;
            gridViewScanRecords.Columns["运单编号"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gridViewScanRecords.Columns["运单编号"].SummaryItem.DisplayFormat = "总计：{0}";
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.cmbScanKind = new ComboBoxEdit();
            this.dateScan = new DateEdit();
            this.btnQuery = new SimpleButton();
            this.gridControlScanRecords = new GridControl();
            this.gridViewScanRecords = new GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            this.panelControl1.Controls.Add(this.cmbScanKind);
            this.panelControl1.Controls.Add(this.dateScan);
            this.panelControl1.Controls.Add(this.btnQuery);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(800, 46);
            this.cmbScanKind.Location = new System.Drawing.Point(12, 12);
            this.cmbScanKind.Name = "cmbScanKind";
            this.cmbScanKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbScanKind.Size = new System.Drawing.Size(120, 24);
            this.dateScan.Location = new System.Drawing.Point(144, 12);
            this.dateScan.Name = "dateScan";
            this.dateScan.Size = new System.Drawing.Size(130, 24);
            this.btnQuery.Location = new System.Drawing.Point(288, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.gridControlScanRecords.Dock = DockStyle.Fill;
            this.gridControlScanRecords.MainView = this.gridViewScanRecords;
            this.gridControlScanRecords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewScanRecords });
            this.gridViewScanRecords.GridControl = this.gridControlScanRecords;
            this.gridViewScanRecords.OptionsBehavior.Editable = false;
            this.gridViewScanRecords.OptionsView.ColumnAutoWidth = false;
            this.gridViewScanRecords.OptionsView.ShowFooter = true;
            this.gridViewScanRecords.OptionsView.ShowGroupPanel = false;
            this.ClientSize = new System.Drawing.Size(800, 420);
            this.Controls.Add(this.gridControlScanRecords);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmScanRecords";
            this.Text = "本地扫描记录";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
