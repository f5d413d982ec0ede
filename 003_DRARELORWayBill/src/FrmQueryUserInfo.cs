/*
 * A dialog that shows candidate sender or receiver address rows in a DevExpress grid and lets the
 * user pick one. The caller passes a DataTable and a type string to SetTextValues, which binds the
 * table and sets the column captions. Double-clicking a row, or pressing Enter, copies the row's
 * first six values, trimmed, into a new result object exposed through UserInfoEntity, then closes
 * the dialog with DialogResult.OK. Escape and the close button close it without setting OK.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    public class FrmQueryUserInfo : BaseForm
    {
        private IContainer components;
        private DevExpress.XtraGrid.GridControl dgvQueryUserInfo;
        private GridView gridViewQueryUserInfo;
        private Pager ucPager;
        private TextEdit txtCustomerCode;
        private Label label2;
        private TextEdit txtCustomerName;
        private Label label1;
        private SimpleButton btnEdit;
        private SimpleButton btnClose;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private BASECUSTOMEREntityExtend customerEntity;
        /// <summary>
        /// Holds the chosen row; it keeps whatever the caller assigned (null by default) until a
        /// selection replaces it.
        /// </summary>
        private result userInfoEntity;

        public FrmQueryUserInfo()
        {
            this.InitializeComponent();
            // Widens the row indicator column so the row numbers drawn by
            // gridView1_CustomDrawRowIndicator fit.
            this.gridViewQueryUserInfo.IndicatorWidth = 40;
        }

        public DRARELOR.WayBill.Model.BASECUSTOMEREntityExtend CustomerEntity
        {
            get
            {
                return this.customerEntity;
            }
            set
            {
                this.customerEntity = value;
            }
        }

        public DRARELOR.WayBill.Utilities.result UserInfoEntity
        {
            get
            {
                return this.userInfoEntity;
            }
            set
            {
                this.userInfoEntity = value;
            }
        }

        public void InitData()
        {
        }

        private void dgvQueryUserInfo_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A null row means nothing is focused, so the dialog stays open and no result is
                // built.
                DataRow row = DotNet.WinForm.BaseInterfaceLogic.GetFocusedDataRow(this.gridViewQueryUserInfo);
                if (row == null)
                {
                    return;
                }
                // A fresh object per selection keeps no values from an earlier pick.
                this.userInfoEntity = new result();
                // The positional reads rely on the column order uuid, filterName, province, city,
                // country, filterAddress, the same names SetGridView configures. A row with fewer
                // than six values throws, and the catch below only logs it, leaving the dialog
                // open.
                object[] objArray = row.ItemArray;
                // DBNull and empty text both become string.Empty, and other values are trimmed, so
                // " 12 " is stored as "12".
                if ((objArray[0] != DBNull.Value) && !string.IsNullOrEmpty(objArray[0].ToString()))
                {
                    this.userInfoEntity.uuid = objArray[0].ToString().Trim();
                }
                else
                {
                    this.userInfoEntity.uuid = string.Empty;
                }
                if ((objArray[1] != DBNull.Value) && !string.IsNullOrEmpty(objArray[1].ToString()))
                {
                    this.userInfoEntity.filterName = objArray[1].ToString().Trim();
                }
                else
                {
                    this.userInfoEntity.filterName = string.Empty;
                }
                if ((objArray[2] != DBNull.Value) && !string.IsNullOrEmpty(objArray[2].ToString()))
                {
                    this.userInfoEntity.province = objArray[2].ToString().Trim();
                }
                else
                {
                    this.userInfoEntity.province = string.Empty;
                }
                if ((objArray[3] != DBNull.Value) && !string.IsNullOrEmpty(objArray[3].ToString()))
                {
                    this.userInfoEntity.city = objArray[3].ToString().Trim();
                }
                else
                {
                    this.userInfoEntity.city = string.Empty;
                }
                if ((objArray[4] != DBNull.Value) && !string.IsNullOrEmpty(objArray[4].ToString()))
                {
                    this.userInfoEntity.country = objArray[4].ToString().Trim();
                }
                else
                {
                    this.userInfoEntity.country = string.Empty;
                }
                if ((objArray[5] != DBNull.Value) && !string.IsNullOrEmpty(objArray[5].ToString()))
                {
                    this.userInfoEntity.filterAddress = objArray[5].ToString().Trim();
                }
                else
                {
                    this.userInfoEntity.filterAddress = string.Empty;
                }
                // DialogResult is set before Close so the caller of ShowDialog sees OK and can
                // then read UserInfoEntity.
                base.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exception)
            {
                LogUtil.WriteException(exception);
            }
        }

        private void ucPager_PageChanged(object sender, EventArgs e)
        {
            this.InitData();
        }

        private void btnQueryUserInfo_Click(object sender, EventArgs e)
        {
            int num;
            // Searches with the pager's current page index and page size plus the trimmed code and
            // name texts; the out value is the total record count, not the number of rows
            // returned.
            DataTable dataTable = DRARELOR.WayBill.Utilities.CommonValidate.TestPostPageSearchCustomerUser(out num, this.ucPager.PageIndex, this.ucPager.PageSize, this.txtCustomerCode.Text.Trim(), this.txtCustomerName.Text.Trim());
            // RecordCount is assigned before InitPageInfo so the pager's page info is computed
            // from the new total.
            this.ucPager.RecordCount = num;
            this.ucPager.InitPageInfo();
            this.dgvQueryUserInfo.DataSource = dataTable;
        }

        /// <summary>
        /// Escape closes the form on either of the two key-down message codes checked. Returning
        /// false for every key lets normal key handling continue, so the form's KeyDown handler
        /// still sees Enter and Ctrl+S.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (((msg.Msg == 0x100) || (msg.Msg == 260)) && (keyData == Keys.Escape))
            {
                this.Close();
            }
            return false;
        }

        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right alignment is set before the row-indicator check, so it applies to every
            // indicator cell drawn.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            // Data rows show a 1-based number, so handle 0 displays "1". Negative handles down to
            // -999 get a tinted background and a "G" prefix, so -2 displays "G-2". Handles of
            // -1000 or less are left as drawn by default.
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

        private void QueryUserInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S reruns the search through the button handler; Enter takes the same path as a
            // double-click, selecting the focused row.
            if ((e.KeyCode == Keys.S) && (e.Modifiers == Keys.Control))
            {
                this.btnQueryUserInfo_Click(this, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                this.dgvQueryUserInfo_DoubleClick(this, EventArgs.Empty);
            }
        }

        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These settings are view-wide and identical on each call, so setting them for every
            // cell styled gives the same alternating odd and even row colors.
            this.gridViewQueryUserInfo.Appearance.OddRow.BackColor = Color.White;
            this.gridViewQueryUserInfo.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewQueryUserInfo.Appearance.EvenRow.BackColor = Color.FromArgb(0xff, 250, 0xcd);
            this.gridViewQueryUserInfo.OptionsView.EnableAppearanceEvenRow = true;
        }

        private void txtFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs after each key release so special characters are stripped from the customer
            // name box as they are typed.
            CommonValidate.FilterSpecialChar(this.txtCustomerName, false);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string url = "http://crm.example/Login/LoginByOpenId?OpenId={OpenId}";
            // GetUserParameter fills the {OpenId} placeholder for the current user before the
            // browser is opened.
            url = BaseSystemInfo.UserInfo.GetUserParameter(url, null);
            ToolHelper.OpenBrowserUrl(url);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetGridView(DataTable dt, string type)
        {
            // Clearing the columns first makes the grid regenerate them from the new table's
            // columns, so the name lookups below find the fresh columns.
            this.gridViewQueryUserInfo.Columns.Clear();
            this.dgvQueryUserInfo.DataSource = dt;
            // Focuses the last row, so pressing Enter right away selects it.
            this.gridViewQueryUserInfo.MoveLast();
            // Only these two type values set sender or receiver captions; any other value keeps
            // the default captions. Either way, dt must contain columns named uuid and
            // filterAddress, and for the two named types also filterName, province, city and
            // country, or the lookups fail.
            if (type == "寄件")
            {
                this.gridViewQueryUserInfo.Columns["filterName"].Caption = "寄件人";
                this.gridViewQueryUserInfo.Columns["province"].Caption = "寄件省份";
                this.gridViewQueryUserInfo.Columns["city"].Caption = "寄件城市";
                this.gridViewQueryUserInfo.Columns["country"].Caption = "寄件区县";
                this.gridViewQueryUserInfo.Columns["filterAddress"].Caption = "寄件详细地址";
            }
            else if (type == "收件")
            {
                this.gridViewQueryUserInfo.Columns["filterName"].Caption = "收件人";
                this.gridViewQueryUserInfo.Columns["province"].Caption = "收件省份";
                this.gridViewQueryUserInfo.Columns["city"].Caption = "收件城市";
                this.gridViewQueryUserInfo.Columns["country"].Caption = "收件区县";
                this.gridViewQueryUserInfo.Columns["filterAddress"].Caption = "收件详细地址";
            }
            // uuid is only hidden, so it stays at position 0 of each row's ItemArray, where the
            // double-click handler reads it.
            this.gridViewQueryUserInfo.Columns["uuid"].Visible = false;
            this.gridViewQueryUserInfo.Columns["filterAddress"].Width = 165;
            this.gridViewQueryUserInfo.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            // Every column is made read-only and center-aligned, so a click never edits a cell.
            for (int num = 0; num < this.gridViewQueryUserInfo.Columns.Count; num++)
            {
                this.gridViewQueryUserInfo.Columns[num].OptionsColumn.ReadOnly = true;
                this.gridViewQueryUserInfo.Columns[num].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            }
            this.gridViewQueryUserInfo.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            this.gridViewQueryUserInfo.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
        }

        private void dgvQueryUserInfo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Callers use this public entry point to load rows and captions before showing the dialog.
        /// </summary>
        public void SetTextValues(DataTable dt, string type)
        {
            this.SetGridView(dt, type);
        }

        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            // Draws the whole frame itself: it clears the box, writes the title at (10, 1), then
            // draws the top line at y = 7 in two pieces so the title stays unobstructed. One piece
            // runs from x = 1 to x = 8, the other from the title's measured width plus 8 to the
            // right edge. The left, bottom and right sides are inset 2 pixels from the box's size.
            Graphics graphics = e.Graphics;
            graphics.Clear(this.groupBox1.BackColor);
            graphics.DrawString(this.groupBox1.Text, this.groupBox1.Font, Brushes.Black, 10f, 1f);
            graphics.DrawLine(Pens.Gray, 1, 7, 8, 7);
            graphics.DrawLine(Pens.Gray, graphics.MeasureString(this.groupBox1.Text, this.groupBox1.Font).Width + 8f, 7f, this.groupBox1.Width - 2, 7f);
            graphics.DrawLine(Pens.Gray, 1, 7, 1, this.groupBox1.Height - 2);
            graphics.DrawLine(Pens.Gray, 1, this.groupBox1.Height - 2, this.groupBox1.Width - 2, this.groupBox1.Height - 2);
            graphics.DrawLine(Pens.Gray, this.groupBox1.Width - 2, 7, this.groupBox1.Width - 2, this.groupBox1.Height - 2);
        }

        private void groupBox2_Paint(object sender, PaintEventArgs e)
        {
            // Draws the same custom frame as groupBox1_Paint, using groupBox2's text, font and
            // size.
            Graphics graphics = e.Graphics;
            graphics.Clear(this.groupBox2.BackColor);
            graphics.DrawString(this.groupBox2.Text, this.groupBox2.Font, Brushes.Black, 10f, 1f);
            graphics.DrawLine(Pens.Gray, 1, 7, 8, 7);
            graphics.DrawLine(Pens.Gray, graphics.MeasureString(this.groupBox2.Text, this.groupBox2.Font).Width + 8f, 7f, this.groupBox2.Width - 2, 7f);
            graphics.DrawLine(Pens.Gray, 1, 7, 1, this.groupBox2.Height - 2);
            graphics.DrawLine(Pens.Gray, 1, this.groupBox2.Height - 2, this.groupBox2.Width - 2, this.groupBox2.Height - 2);
            graphics.DrawLine(Pens.Gray, this.groupBox2.Width - 2, 7, this.groupBox2.Width - 2, this.groupBox2.Height - 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires the grid, pager, text box, button and form key events.
        /// The customer code and name boxes, their labels, the edit button, label3 and the pager
        /// are created disabled and hidden. Only the grid, the close button and the two hint group
        /// boxes are visible.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmQueryUserInfo));
            this.dgvQueryUserInfo = new DevExpress.XtraGrid.GridControl();
            this.gridViewQueryUserInfo = new GridView();
            this.ucPager = new Pager();
            this.txtCustomerCode = new TextEdit();
            this.label2 = new Label();
            this.txtCustomerName = new TextEdit();
            this.label1 = new Label();
            this.btnEdit = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            ((ISupportInitialize) this.dgvQueryUserInfo).BeginInit();
            ((ISupportInitialize) this.gridViewQueryUserInfo).BeginInit();
            ((ISupportInitialize) this.txtCustomerCode.Properties).BeginInit();
            ((ISupportInitialize) this.txtCustomerName.Properties).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.dgvQueryUserInfo.Location = new Point(2, 0x5c);
            this.dgvQueryUserInfo.MainView = this.gridViewQueryUserInfo;
            this.dgvQueryUserInfo.Name = "dgvQueryUserInfo";
            this.dgvQueryUserInfo.Size = new Size(0x418, 0x16f);
            this.dgvQueryUserInfo.TabIndex = 0;
            this.dgvQueryUserInfo.ViewCollection.AddRange(new BaseView[] { this.gridViewQueryUserInfo });
            this.dgvQueryUserInfo.Load += new EventHandler(this.dgvQueryUserInfo_Load);
            this.dgvQueryUserInfo.DoubleClick += new EventHandler(this.dgvQueryUserInfo_DoubleClick);
            this.gridViewQueryUserInfo.GridControl = this.dgvQueryUserInfo;
            this.gridViewQueryUserInfo.Name = "gridViewQueryUserInfo";
            this.gridViewQueryUserInfo.OptionsView.ShowGroupPanel = false;
            this.gridViewQueryUserInfo.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridViewQueryUserInfo.RowCellStyle += new RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.ucPager.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ucPager.Cursor = Cursors.Hand;
            this.ucPager.Enabled = false;
            this.ucPager.Location = new Point(0x139, 0x1af);
            this.ucPager.Name = "ucPager";
            this.ucPager.PageIndex = 1;
            this.ucPager.PageSize = 20;
            this.ucPager.RecordCount = 0;
            this.ucPager.Size = new Size(0x1bc, 0x17);
            this.ucPager.TabIndex = 17;
            this.ucPager.Visible = false;
            this.ucPager.PageChanged += new PageChangedEventHandler(this.ucPager_PageChanged);
            this.txtCustomerCode.Enabled = false;
            this.txtCustomerCode.Location = new Point(70, 234);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Properties.Mask.BeepOnError = true;
            this.txtCustomerCode.Properties.Mask.EditMask = "[a-zA-Z0-9_]*";
            this.txtCustomerCode.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtCustomerCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCustomerCode.Size = new Size(0x90, 20);
            this.txtCustomerCode.TabIndex = 18;
            this.txtCustomerCode.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new Point(225, 237);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3b, 14);
            this.label2.TabIndex = 21;
            this.label2.Text = "客户名称:";
            this.label2.Visible = false;
            this.txtCustomerName.Enabled = false;
            this.txtCustomerName.Location = new Point(286, 234);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new Size(0x90, 20);
            this.txtCustomerName.TabIndex = 20;
            this.txtCustomerName.Visible = false;
            this.txtCustomerName.KeyUp += new KeyEventHandler(this.txtFilter_KeyUp);
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new Point(11, 237);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3b, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "客户编号:";
            this.label1.Visible = false;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(436, 231);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x4b, 0x17);
            toolTipTitleItem1.Text = "系统提示";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btnEdit.SuperTip = superToolTip1;
            this.btnEdit.TabIndex = 23;
            this.btnEdit.Text = "编辑客户";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnClose.Location = new Point(875, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(158, 74);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "无可用地址，点击关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.ForeColor = Color.Blue;
            this.label3.Location = new Point(514, 235);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xb4, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "编辑客户在 客户系统->客户管理";
            this.label3.Visible = false;
            this.label4.Location = new Point(10, 0x1a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(571, 14);
            this.label4.TabIndex = 26;
            this.label4.Text = "1、省市区/县匹配，详细地址不匹配的话，可选择后进入录单界面修改详细地址，或者直接退出手动录入。";
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(10, 0x31);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x237, 14);
            this.label5.TabIndex = 27;
            this.label5.Text = "2、为保护隐私，客户名称与详细地址脱敏显示，不需要把\" * \"改为明文，确认填写完整后正常保存即可。";
            this.label6.ForeColor = Color.FromArgb(0x20, 0x1f, 0x35);
            this.label6.Location = new Point(3, 52);
            this.label6.Name = "label6";
            this.label6.Size = new Size(259, 14);
            this.label6.TabIndex = 28;
            this.label6.Text = "（选择方式：鼠标双击；按键上下加回车确认）";
            this.label7.ForeColor = Color.FromArgb(0x20, 0x1f, 0x35);
            this.label7.Location = new Point(3, 0x1a);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xd9, 14);
            this.label7.TabIndex = 29;
            this.label7.Text = "（无可用地址退出快捷键：键盘Esc键）";
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new Point(0x12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x247, 0x51);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "注意";
            this.groupBox1.Paint += new PaintEventHandler(this.groupBox1_Paint);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new Point(0x25d, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x108, 0x51);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作提示";
            this.groupBox2.Paint += new PaintEventHandler(this.groupBox2_Paint);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x41c, 0x1cd);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.dgvQueryUserInfo);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtCustomerName);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtCustomerCode);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.ucPager);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmQueryUserInfo";
            this.Text = "选择用户信息";
            base.KeyDown += new KeyEventHandler(this.QueryUserInfo_KeyDown);
            ((ISupportInitialize) this.dgvQueryUserInfo).EndInit();
            ((ISupportInitialize) this.gridViewQueryUserInfo).EndInit();
            ((ISupportInitialize) this.txtCustomerCode.Properties).EndInit();
            ((ISupportInitialize) this.txtCustomerName.Properties).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
