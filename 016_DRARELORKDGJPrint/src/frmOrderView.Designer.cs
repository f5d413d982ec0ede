namespace DRARELOR.KDGJPrint
{
    partial class frmOrderView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ExpressPackageInfoDTO = new DRARELOR.KDGJPrint.ExpressPackageInfoDTO();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colexpressID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpackageQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.collockCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgdsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtShippCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.txtDestinationPackage = new DevExpress.XtraEditors.TextEdit();
            this.txtSourcePackage = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpressPackageInfoDTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationPackage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourcePackage.Properties)).BeginInit();
            this.SuspendLayout();
            this.InitializeOrderFields();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.ExpressPackageInfoDTO;
            // 
            // ExpressPackageInfoDTO
            // 
            this.ExpressPackageInfoDTO.Data = null;
            this.ExpressPackageInfoDTO.EnforceConstraints = false;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId1,
            this.colcode,
            this.colexpressID,
            this.colpackageQuantity,
            this.collockCode,
            this.colgdsName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // colId1
            // 
            this.colId1.FieldName = "id";
            this.colId1.Name = "colId1";
            // 
            // colcode
            // 
            this.colcode.Caption = "gridColumn5";
            this.colcode.FieldName = "code";
            this.colcode.Name = "colcode";
            this.colcode.Visible = true;
            this.colcode.VisibleIndex = 1;
            // 
            // colexpressID
            // 
            this.colexpressID.FieldName = "expressID";
            this.colexpressID.Name = "colexpressID";
            // 
            // colpackageQuantity
            // 
            this.colpackageQuantity.FieldName = "packageQuantity";
            this.colpackageQuantity.Name = "colpackageQuantity";
            // 
            // collockCode
            // 
            this.collockCode.FieldName = "lockCode";
            this.collockCode.Name = "collockCode";
            // 
            // colgdsName
            // 
            this.colgdsName.Caption = "gridColumn6";
            this.colgdsName.FieldName = "gdsName";
            this.colgdsName.Name = "colgdsName";
            this.colgdsName.Visible = true;
            this.colgdsName.VisibleIndex = 2;
            // 
            // txtShippCompanyName
            // 
            this.txtShippCompanyName.Location = new System.Drawing.Point(557, 334);
            this.txtShippCompanyName.Name = "txtShippCompanyName";
            this.txtShippCompanyName.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtShippCompanyName.Properties.Appearance.Options.UseForeColor = true;
            this.txtShippCompanyName.Properties.ReadOnly = true;
            this.txtShippCompanyName.Size = new System.Drawing.Size(100, 20);
            this.txtShippCompanyName.TabIndex = 1;
            // 
            // txtDestinationPackage
            // 
            this.txtDestinationPackage.Location = new System.Drawing.Point(3, 0);
            this.txtDestinationPackage.Name = "txtDestinationPackage";
            this.txtDestinationPackage.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtDestinationPackage.Properties.Appearance.Options.UseForeColor = true;
            this.txtDestinationPackage.Properties.ReadOnly = true;
            this.txtDestinationPackage.Size = new System.Drawing.Size(101, 20);
            this.txtDestinationPackage.TabIndex = 2;
            // 
            // txtSourcePackage
            // 
            this.txtSourcePackage.Location = new System.Drawing.Point(110, 0);
            this.txtSourcePackage.Name = "txtSourcePackage";
            this.txtSourcePackage.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtSourcePackage.Properties.Appearance.Options.UseForeColor = true;
            this.txtSourcePackage.Properties.ReadOnly = true;
            this.txtSourcePackage.Size = new System.Drawing.Size(100, 20);
            this.txtSourcePackage.TabIndex = 3;
            // 
            // frmOrderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 627);
            this.Controls.Add(this.txtSourcePackage);
            this.Controls.Add(this.txtDestinationPackage);
            this.Controls.Add(this.txtShippCompanyName);
            this.Controls.Add(this.gridControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmOrderView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmOrderView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpressPackageInfoDTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationPackage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourcePackage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExpressPackageInfoDTO ExpressPackageInfoDTO;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraGrid.Columns.GridColumn colcode;
        private DevExpress.XtraGrid.Columns.GridColumn colexpressID;
        private DevExpress.XtraGrid.Columns.GridColumn colpackageQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn collockCode;
        private DevExpress.XtraGrid.Columns.GridColumn colgdsName;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txtShippCompanyName;
        private DevExpress.XtraEditors.TextEdit txtDestinationPackage;
        private DevExpress.XtraEditors.TextEdit txtSourcePackage;
    }
}
