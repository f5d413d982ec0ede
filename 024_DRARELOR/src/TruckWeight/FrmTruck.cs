/*
 * Lets the user pick a truck from a searchable grid of truck records and pushes the chosen truck
 * back into whichever owning form opened this one, either a weighing form or a tare form.
 * BindTruck builds a WHERE clause from the search scope and text, fills a DataTable from the
 * SQLite database and binds it to the grid; it runs on load and on every edit of the search text.
 * Double-click, the OK button or Enter call GetTruckInfo, which copies the focused row into the
 * owner form, raises SelectedTruckFinished and closes this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.TruckWeight.Utilities;
using DRARELOR.TruckWeight.Model;

namespace DRARELOR.TruckWeight
{
    public class FrmTruck : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Static, so every FrmTruck instance shares this field; BindTruck replaces it with a fresh
        /// table on each query.
        /// </summary>
        private static DataTable TruckDataTable = new DataTable();

        private FrmTruckWeight FormTruckWeight;
        private FrmTruckTare FormTruckTare;

        #region 构造
        /// <summary>
        /// 无参构造
        /// </summary>
        public FrmTruck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 称重录入
        /// </summary>
        /// <param name="frmTruckWeight"></param>
        public FrmTruck(FrmTruckWeight frmTruckWeight)
            : this()
        {
            // Set only by this constructor; GetTruckInfo checks it before FormTruckTare, so it
            // receives the selection and also gets tare and net weight filled in.
            FormTruckWeight = frmTruckWeight;
        }
        /// <summary>
        /// 车次校表
        /// </summary>
        /// <param name="frmTruckTare"></param>
        public FrmTruck(FrmTruckTare frmTruckTare)
            : this()
        {
            // Set only by this constructor; this owner receives only id, truck number and site.
            FormTruckTare = frmTruckTare;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Raised by GetTruckInfo after the owner form's fields are written and before this form
        /// closes.
        /// </summary>
        public event EventHandler SelectedTruckFinished;
        #endregion

        private void FrmTruck_Load(object sender, EventArgs e)
        {
            BindTruck();
        }

        #region 绑定班车
        /// <summary>
        /// 绑定班车
        /// </summary>
        private void BindTruck()
        {
            try
            {
                // A new table is created before the query, so if Fill throws the grid keeps
                // showing the table it was last bound to.
                TruckDataTable = new DataTable();
                // Doubles single quotes so the text can sit inside the quoted LIKE literals, e.g.
                // O'Neil becomes O''Neil.
                string searchContent = (this.txtSearchContent.Text ?? "").Replace("'", "''");
                //查询条件
                string strWhere = " 1=1 ";
                strWhere += string.Format(" AND {0} = {1} ", DrarelorTruckEntity.FieldDeletionStateCode, "0");
                strWhere += string.Format(" AND {0} = {1} ", DrarelorTruckEntity.FieldEnabled, "1");
                // CompanyId is inserted without quotes, so the clause compares it as a bare value.
                strWhere += string.Format(" AND {0} = {1} ", DrarelorTruckEntity.FieldOwnerCenterId, BaseSystemInfo.UserInfo.CompanyId);
                // If the scope text matches none of the four SearchScopShow values, no text filter
                // is added and every enabled, non-deleted truck of the company is listed.
                if (this.txtSearchScop.Text == EnumSearchScop.SearchScopShow(1))
                {
                    // Argument {3} is reused, so the same search text is matched against barcode,
                    // number and site with OR.
                    strWhere += string.Format(" AND ({0} LIKE '%{3}%' OR {1} LIKE '%{3}%' OR {2} LIKE '%{3}%') ",
                    DrarelorTruckEntity.FieldTruckNumber, DrarelorTruckEntity.FieldTruckBarcode, DrarelorTruckEntity.FieldOwnerSite, searchContent);
                }
                else if (this.txtSearchScop.Text == EnumSearchScop.SearchScopShow(2))
                {
                    strWhere += string.Format(" AND ({0} LIKE '%{1}%' ) ", DrarelorTruckEntity.FieldTruckBarcode, searchContent);
                }
                else if (this.txtSearchScop.Text == EnumSearchScop.SearchScopShow(3))
                {
                    strWhere += string.Format(" AND ({0} LIKE '%{1}%' ) ", DrarelorTruckEntity.FieldTruckNumber, searchContent);
                }
                else if (this.txtSearchScop.Text == EnumSearchScop.SearchScopShow(4))
                {
                    strWhere += string.Format(" AND ({0} LIKE '%{1}%' ) ", DrarelorTruckEntity.FieldOwnerSite, searchContent);
                }
                //查询语句
                string cmdText = @"SELECT ID,TRUCK_NAME,TRUCK_BARCODE,TRUCK_NUMBER,OWNER_CENTER_ID,OWNER_CENTER,OWNER_SITE_ID,OWNER_SITE,TRUCK_TYPE,TEMP_MARKING,CENTER_MARKING,TARE_WEIGHT,ENABLED,DELETION_STATE_CODE,CREATE_ON,CREATE_USER_ID,CREATE_BY,MODIFIEDON,MODIFIED_USER_ID,MODIFIED_BY,TRUCK_CAR_TYPE,IS_TRAILER FROM DRARELOR_TRUCK WHERE " + strWhere;
                //绑定
                IDbHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);
                dbHelper.Fill(TruckDataTable, cmdText);
                this.gridTruck.DataSource = TruckDataTable;
            }
            catch (System.Exception ex)
            {
                LogHelper logHelper = new LogHelper();
                // Errors are only logged with a timestamp; the user sees no message.
                logHelper.WriteLog(System.DateTime.Now.ToString() + ":" + ex.Message);
            }
        }
        #endregion

        #region 获取选择班车的信息
        /// <summary>
        /// 获取选择班车信息
        /// </summary>
        private void GetTruckInfo()
        {
            // With no focused row nothing happens and the form stays open.
            DataRow row = this.gvTruck.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            string truckId = row["ID"] == null ? "" : row["ID"].ToString();
            string truckNumber = row["TRUCK_NUMBER"] == null ? "" : row["TRUCK_NUMBER"].ToString();
            string ownerSite = row["OWNER_SITE"] == null ? "" : row["OWNER_SITE"].ToString();

            //绑定班车数据..
            if (this.FormTruckWeight != null)
            {
                //班车信息
                this.FormTruckWeight.TruckId = truckId;
                this.FormTruckWeight.txtTruckNumber.Text = truckNumber;
                this.FormTruckWeight.txtOwnerSite.Text = ownerSite;
                //车辆标签重量
                this.FormTruckWeight.txtTareWeight.Text = row["TARE_WEIGHT"] == null ? "" : row["TARE_WEIGHT"].ToString();
                //计算毛重净重
                decimal grossWeight;
                // TryParse leaves zero on empty or unparsable text, so a blank gross weight counts
                // as 0.
                decimal.TryParse(this.FormTruckWeight.txtGrossWeight.Text, out grossWeight);
                decimal tareWeight;
                decimal.TryParse(this.FormTruckWeight.txtTareWeight.Text, out tareWeight);
                decimal netWeight = grossWeight - tareWeight;
                // Negative results show as "0": gross 1200 and tare 350 give 850, but gross 0 and
                // tare 350 give -350, shown as "0".
                this.FormTruckWeight.txtNetWeight.Text = netWeight > 0M ? netWeight.ToString() : "0";
            }
            else if (this.FormTruckTare != null)
            {
                this.FormTruckTare.TruckId = truckId;
                this.FormTruckTare.txtTruckNumber.Text = truckNumber;
                this.FormTruckTare.txtOwnerSite.Text = ownerSite;
            }

            // Only subscribers at this moment are notified; the owner's fields are already
            // updated.
            if (SelectedTruckFinished != null)
            {
                SelectedTruckFinished(this, new EventArgs());
            }
            // Closing here ends the selection, so each pick is made once per form instance.
            this.Close();
        }
        #endregion

        private void gvTruck_DoubleClick(object sender, EventArgs e)
        {
            GetTruckInfo();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty grid closes the form without notifying the owner, unlike GetTruckInfo,
            // which keeps the form open when no row is focused.
            if ((this.gvTruck as DevExpress.XtraGrid.Views.Base.BaseView).RowCount == 0)
            {
                this.Close();
                return;
            }
            GetTruckInfo();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmTruck_KeyUp(object sender, KeyEventArgs e)
        {
            // Reacts only to Enter released at form level; other keys are ignored.
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            GetTruckInfo();
        }

        private void txtSearchContent_EditValueChanged(object sender, EventArgs e)
        {
            // The query reruns on every change to the search text; the scope combo has no handler,
            // so a new scope takes effect only on the next text edit.
            BindTruck();
        }

        private void txtSearchContent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Focus moves to the grid while the focused row changes, then returns to the
                // search box so typing can continue.
                this.gridTruck.Focus();
                // Stops at the last row so the handle never goes past RowCount - 1.
                if (this.gvTruck.FocusedRowHandle < this.gvTruck.RowCount - 1)
                {
                    this.gvTruck.FocusedRowHandle = this.gvTruck.FocusedRowHandle + 1;
                }
                this.txtSearchContent.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.gridTruck.Focus();
                // Stops at row 0 so Up never moves above the first row.
                if (this.gvTruck.FocusedRowHandle > 0)
                {
                    this.gvTruck.FocusedRowHandle = this.gvTruck.FocusedRowHandle - 1;
                }
                this.txtSearchContent.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter in the search box selects the focused row without leaving the box.
                GetTruckInfo();
            }
        }

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraGrid.GridControl gridTruck;
        public DevExpress.XtraGrid.Views.Grid.GridView gvTruck;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl panelTruck;
        private DevExpress.XtraGrid.Columns.GridColumn colTruckBarcode;
        private DevExpress.XtraGrid.Columns.GridColumn colTruckNumber;
        private DevExpress.XtraGrid.Columns.GridColumn cloOwnerSite;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblInserType;
        private DevExpress.XtraEditors.TextEdit txtSearchContent;
        private DevExpress.XtraEditors.ComboBoxEdit txtSearchScop;

        /// <summary>
        /// Frees the designer container's components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds grid columns to the TRUCK_BARCODE, TRUCK_NUMBER, OWNER_SITE and ID fields, with ID
        /// kept hidden but readable from the row, sets the scope combo to its first item "全部" and
        /// wires every event handler in this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridTruck = new DevExpress.XtraGrid.GridControl();
            this.gvTruck = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTruckBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTruckNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cloOwnerSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelTruck = new DevExpress.XtraEditors.PanelControl();
            this.txtSearchScop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtSearchContent = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblInserType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridTruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTruck)).BeginInit();
            this.panelTruck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchScop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchContent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTruck
            // 
            this.gridTruck.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridTruck.Location = new System.Drawing.Point(0, 59);
            this.gridTruck.MainView = this.gvTruck;
            this.gridTruck.Name = "gridTruck";
            this.gridTruck.Size = new System.Drawing.Size(637, 226);
            this.gridTruck.TabIndex = 35;
            this.gridTruck.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTruck});
            // 
            // gvTruck
            // 
            this.gvTruck.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvTruck.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvTruck.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTruckBarcode,
            this.colTruckNumber,
            this.cloOwnerSite,
            this.colId});
            this.gvTruck.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvTruck.GridControl = this.gridTruck;
            this.gvTruck.Name = "gvTruck";
            this.gvTruck.OptionsBehavior.Editable = false;
            this.gvTruck.OptionsCustomization.AllowColumnMoving = false;
            this.gvTruck.OptionsCustomization.AllowFilter = false;
            this.gvTruck.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTruck.OptionsView.ShowFooter = true;
            this.gvTruck.OptionsView.ShowGroupPanel = false;
            this.gvTruck.DoubleClick += new System.EventHandler(this.gvTruck_DoubleClick);
            // 
            // colTruckBarcode
            // 
            this.colTruckBarcode.Caption = "快速查询码";
            this.colTruckBarcode.FieldName = "TRUCK_BARCODE";
            this.colTruckBarcode.Name = "colTruckBarcode";
            this.colTruckBarcode.Visible = true;
            this.colTruckBarcode.VisibleIndex = 0;
            // 
            // colTruckNumber
            // 
            this.colTruckNumber.Caption = "班车牌号";
            this.colTruckNumber.FieldName = "TRUCK_NUMBER";
            this.colTruckNumber.Name = "colTruckNumber";
            this.colTruckNumber.Visible = true;
            this.colTruckNumber.VisibleIndex = 1;
            // 
            // cloOwnerSite
            // 
            this.cloOwnerSite.Caption = "所属站点";
            this.cloOwnerSite.FieldName = "OWNER_SITE";
            this.cloOwnerSite.Name = "cloOwnerSite";
            this.cloOwnerSite.Visible = true;
            this.cloOwnerSite.VisibleIndex = 2;
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "ID";
            this.colId.Name = "colId";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(371, 300);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 36;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(489, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelTruck
            // 
            this.panelTruck.Controls.Add(this.txtSearchScop);
            this.panelTruck.Controls.Add(this.txtSearchContent);
            this.panelTruck.Controls.Add(this.labelControl1);
            this.panelTruck.Controls.Add(this.lblInserType);
            this.panelTruck.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTruck.Location = new System.Drawing.Point(0, 0);
            this.panelTruck.Name = "panelTruck";
            this.panelTruck.Size = new System.Drawing.Size(637, 59);
            this.panelTruck.TabIndex = 38;
            // 
            // txtSearchScop
            // 
            this.txtSearchScop.EditValue = "全部";
            this.txtSearchScop.Location = new System.Drawing.Point(139, 19);
            this.txtSearchScop.Name = "txtSearchScop";
            this.txtSearchScop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtSearchScop.Properties.Items.AddRange(new object[] {
            "全部",
            "快速查询码",
            "班车牌号",
            "所属站点"});
            this.txtSearchScop.Size = new System.Drawing.Size(123, 20);
            this.txtSearchScop.TabIndex = 224;
            // 
            // txtSearchContent
            // 
            this.txtSearchContent.Location = new System.Drawing.Point(352, 19);
            this.txtSearchContent.Name = "txtSearchContent";
            this.txtSearchContent.Size = new System.Drawing.Size(164, 20);
            this.txtSearchContent.TabIndex = 222;
            this.txtSearchContent.EditValueChanged += new System.EventHandler(this.txtSearchContent_EditValueChanged);
            this.txtSearchContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchContent_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(286, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 221;
            this.labelControl1.Text = "查找内容：";
            // 
            // lblInserType
            // 
            this.lblInserType.Location = new System.Drawing.Point(73, 22);
            this.lblInserType.Name = "lblInserType";
            this.lblInserType.Size = new System.Drawing.Size(60, 14);
            this.lblInserType.TabIndex = 219;
            this.lblInserType.Text = "查找范围：";
            // 
            // FrmTruck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 331);
            this.Controls.Add(this.gridTruck);
            this.Controls.Add(this.panelTruck);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTruck";
            this.Tag = "";
            this.Text = "班车信息";
            this.Load += new System.EventHandler(this.FrmTruck_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmTruck_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.gridTruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTruck)).EndInit();
            this.panelTruck.ResumeLayout(false);
            this.panelTruck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchScop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchContent.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
