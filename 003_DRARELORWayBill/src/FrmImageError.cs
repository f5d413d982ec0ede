/*
 * A dialog that lists image-upload errors, one row per bill code with its error text, in a
 * read-only DevExpress grid. The caller sets ErrorList before the form loads. On Load that list
 * becomes the grid's data source, and if any entry's text contains the illegal-login marker, the
 * re-login prompt opens at once. The buttons close the form, open a QQ chat with support, re-login
 * or export the grid to an xls file. Escape also closes the form.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;
    using DevExpress.XtraGrid;

    public class FrmImageError : BaseForm
    {
        /// <summary>
        /// Set by the caller through ErrorList. Load calls Exists on it and Contains on each
        /// ErrorInfo, so a null list or a null message throws there.
        /// </summary>
        private List<ApplicationErrorInfo> errorList;
        private IContainer components;
        private SplitContainerControl splitContainerControl1;
        private SimpleButton btnExportErrorExcel;
        private GridControl dgvErrorInfo;
        private GridView gridErrorInfo;
        private GridColumn colBillCode;
        private GridColumn colErrorInfo;
        private SimpleButton btnClose;
        private SimpleButton btnQQ;
        private SimpleButton btnLogin;
        private Label lblInfo;

        public List<ApplicationErrorInfo> ErrorList
        {
            get
            {
                return this.errorList;
            }
            set
            {
                this.errorList = value;
            }
        }

        public FrmImageError()
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.FrmImageError_Load);
            base.KeyDown += new KeyEventHandler(this.FrmImageError_KeyDown);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnExportErrorExcel_Click(object sender, EventArgs e)
        {
            // An empty grid only shows a notice, and no save dialog opens.
            if (this.gridErrorInfo.RowCount == 0)
            {
                XtraMessageBox.Show("本地暂无数据，请添加", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                SaveFileDialog dialog2 = new SaveFileDialog {
                    Title = "",
                    Filter = "Excel文件(*.xls)|*.xls"
                };
                if (dialog2.ShowDialog(this) == DialogResult.OK)
                {
                    // The sheet name joins the company name, the company code and the current time
                    // in invariant-culture format. Cell values are exported as values rather than
                    // as display text.
                    XlsExportOptions options2 = new XlsExportOptions {
                        SheetName = string.Format("{0}({1})批量导入运单数据错误-{2}", BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.CompanyCode, DateTime.Now.ToString(CultureInfo.InvariantCulture)),
                        TextExportMode = TextExportMode.Value,
                        ShowGridLines = true
                    };
                    this.gridErrorInfo.ExportToXls(dialog2.FileName, options2);
                    XtraMessageBox.Show("导出成功！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btnQQ_Click(object sender, EventArgs e)
        {
            string chatQQ = DrarelorContactUtil.BillProjectManagerQQ;
            // ChatQQ reports failure through its return value. The web chat opens only when that
            // fails and the user answers Yes.
            if (!QQHelper.ChatQQ(chatQQ, false) && (XtraMessageBox.Show("打开QQ聊天失败，是否使用网页打开QQ聊天？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes))
            {
                QQHelper.ChatQQForWeb(chatQQ);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only OK goes on to the logon form, and Cancel leaves everything as it is.
            if (DialogResult.OK == XtraMessageBox.Show("登录超时，请重新登录，然后重新进行上传。", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                // Hides the cached message form, if it is showing, before the logon form opens.
                if ((CacheManager.frmMessage != null) && CacheManager.frmMessage.Visible)
                {
                    CacheManager.frmMessage.Visible = false;
                }
                // The logon form is resolved by the name in BaseSystemInfo.LogOnForm from the
                // DotNet.WinForm assembly. It is shown modally, owned by this form.
                CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void FrmImageError_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void FrmImageError_Load(object sender, EventArgs e)
        {
            this.gridErrorInfo.OptionsView.ColumnAutoWidth = false;
            // A 40-pixel indicator column leaves room for the row numbers drawn in
            // gridView1_CustomDrawRowIndicator.
            this.gridErrorInfo.IndicatorWidth = 40;
            this.gridErrorInfo.OptionsCustomization.AllowColumnResizing = true;
            this.gridErrorInfo.VertScrollVisibility = ScrollVisibility.Auto;
            this.gridErrorInfo.HorzScrollVisibility = ScrollVisibility.Auto;
            this.gridErrorInfo.OptionsMenu.EnableColumnMenu = false;
            this.gridErrorInfo.OptionsMenu.EnableFooterMenu = false;
            this.gridErrorInfo.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridErrorInfo.OptionsNavigation.UseTabKey = false;
            this.gridErrorInfo.OptionsBehavior.Editable = false;
            this.gridErrorInfo.OptionsBehavior.ReadOnly = false;
            this.dgvErrorInfo.DataSource = this.ErrorList;
            // Load runs before the form is first shown, so this prompt appears before the grid is
            // visible. The handler ignores its arguments, which is why null EventArgs is passed.
            if (this.ErrorList.Exists(p => p.ErrorInfo.Contains("非法登录")))
            {
                this.btnLogin_Click(this, null);
            }
        }

        /// <summary>
        /// Runs for every cell as it is styled and sets the same view-wide colours each time. Odd
        /// rows are white and even rows are light yellow (255, 250, 205).
        /// </summary>
        private void FrmImageError_RowStyle(object sender, RowCellStyleEventArgs e)
        {
            this.gridErrorInfo.Appearance.OddRow.BackColor = Color.White;
            this.gridErrorInfo.OptionsView.EnableAppearanceOddRow = true;
            this.gridErrorInfo.Appearance.EvenRow.BackColor = Color.FromArgb(0xff, 250, 0xcd);
            this.gridErrorInfo.OptionsView.EnableAppearanceEvenRow = true;
        }

        /// <summary>
        /// Data rows are numbered from 1, so handle 0 shows "1". Negative handles above -1000 are
        /// shown as "G" plus the handle, so -1 shows "G-1", on an antique-white background.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
                }
                else if (e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Matches the key-down and system-key-down messages for Escape. It always returns
            // false without calling the base, so the key is never reported as handled here.
            if (((msg.Msg == 0x100) || (msg.Msg == 260)) && (keyData == Keys.Escape))
            {
                this.Close();
            }
            return false;
        }

        /// <summary>
        /// The top split panel holds the label and buttons, and the bottom panel holds the grid.
        /// The column field names BillCode and ErrorInfo bind to ApplicationErrorInfo properties.
        /// The login and export buttons start with Visible set to false.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmImageError));
            this.splitContainerControl1 = new SplitContainerControl();
            this.lblInfo = new Label();
            this.btnLogin = new SimpleButton();
            this.btnQQ = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.btnExportErrorExcel = new SimpleButton();
            this.dgvErrorInfo = new GridControl();
            this.gridErrorInfo = new GridView();
            this.colBillCode = new GridColumn();
            this.colErrorInfo = new GridColumn();
            ((ISupportInitialize) this.splitContainerControl1).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((ISupportInitialize) this.dgvErrorInfo).BeginInit();
            ((ISupportInitialize) this.gridErrorInfo).BeginInit();
            base.SuspendLayout();
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.lblInfo);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnLogin);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnQQ);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnExportErrorExcel);
            this.splitContainerControl1.Panel1.Name = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.dgvErrorInfo);
            this.splitContainerControl1.Panel2.Name = "Panel2";
            this.splitContainerControl1.Size = new Size(0x33e, 450);
            this.splitContainerControl1.SplitterPosition = 0x3e;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = Color.Blue;
            this.lblInfo.Location = new Point(15, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0x1c7, 14);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "有错误信息，请马上截图并保存下来。 若提示非法登录，请点击重新登录按钮再上传";
            this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLogin.Location = new Point(0x9d, 0x21);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(0x65, 0x17);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "重新登录再上传";
            this.btnLogin.Visible = false;
            this.btnLogin.Click+=new EventHandler(btnLogin_Click);
            this.btnQQ.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnQQ.Location = new Point(15, 0x21);
            this.btnQQ.Name = "btnQQ";
            this.btnQQ.Size = new Size(0x41, 0x17);
            this.btnQQ.TabIndex = 2;
            this.btnQQ.Text = "技术支持";
            this.btnQQ.Click+=new EventHandler(btnQQ_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(86, 33);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(65, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "退出";
            this.btnClose.Click+=new EventHandler(btnClose_Click);
            this.btnExportErrorExcel.Location = new Point(264, 0x21);
            this.btnExportErrorExcel.Name = "btnExportErrorExcel";
            this.btnExportErrorExcel.Size = new Size(0x90, 0x17);
            this.btnExportErrorExcel.TabIndex = 0;
            this.btnExportErrorExcel.Text = "导出错误信息Excel(E)";
            this.btnExportErrorExcel.Visible = false;
            this.btnExportErrorExcel.Click+=new EventHandler(btnExportErrorExcel_Click);
            this.dgvErrorInfo.Dock = DockStyle.Fill;
            this.dgvErrorInfo.Location = new Point(0, 0);
            this.dgvErrorInfo.MainView = this.gridErrorInfo;
            this.dgvErrorInfo.Name = "dgvErrorInfo";
            this.dgvErrorInfo.Size = new Size(830, 0x17f);
            this.dgvErrorInfo.TabIndex = 0;
            this.dgvErrorInfo.ViewCollection.AddRange(new BaseView[] { this.gridErrorInfo });
            this.gridErrorInfo.Columns.AddRange(new GridColumn[] { this.colBillCode, this.colErrorInfo });
            this.gridErrorInfo.GridControl = this.dgvErrorInfo;
            this.gridErrorInfo.Name = "gridErrorInfo";
            this.gridErrorInfo.OptionsSelection.MultiSelect = true;
            this.gridErrorInfo.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridErrorInfo.OptionsView.ColumnAutoWidth = false;
            this.gridErrorInfo.OptionsView.ShowGroupPanel = false;
            this.gridErrorInfo.CustomDrawRowIndicator+=new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
            this.gridErrorInfo.RowCellStyle+=new RowCellStyleEventHandler(FrmImageError_RowStyle);
            this.colBillCode.Caption = "图片单号";
            this.colBillCode.FieldName = "BillCode";
            this.colBillCode.Name = "colBillCode";
            this.colBillCode.Visible = true;
            this.colBillCode.VisibleIndex = 0;
            this.colBillCode.Width = 180;
            this.colErrorInfo.Caption = "错误信息";
            this.colErrorInfo.FieldName = "ErrorInfo";
            this.colErrorInfo.Name = "colErrorInfo";
            this.colErrorInfo.Visible = true;
            this.colErrorInfo.VisibleIndex = 1;
            this.colErrorInfo.Width = 630;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            base.ClientSize = new Size(0x33e, 450);
            base.Controls.Add(this.splitContainerControl1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmImageError";
            this.Text = "图片信息上传错误列表";
            base.UserInfo = (BaseUserInfo) manager.GetObject("$this.UserInfo");
            ((ISupportInitialize) this.splitContainerControl1).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize) this.dgvErrorInfo).EndInit();
            ((ISupportInitialize) this.gridErrorInfo).EndInit();
            base.ResumeLayout(false);
        }
    }
}
