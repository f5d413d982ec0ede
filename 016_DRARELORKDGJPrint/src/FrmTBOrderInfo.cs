/*
 * Displays one print-bill order in a resizable tool window by hosting a TBOrderInfo control built
 * from the entity. The entity constructor chains to the parameterless one, so designer setup runs
 * first; then it stores the order and adds the control, replacing the title set during setup. A
 * null order changes only the title and leaves the window empty.
 */
using System;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    public class FrmTBOrderInfo : BaseForm
    {
        private int InitWidth;
        private int InitHeight;
        private System.ComponentModel.IContainer components = null;
        public DrarelorTBOrderPrintBillEntity orderInfo { get; set; }
        public FrmTBOrderInfo() : base()
        {
            InitializeComponent();
        }
        public FrmTBOrderInfo(DrarelorTBOrderPrintBillEntity orderInfo) : this()
        {
            this.orderInfo = orderInfo;
            InitOrderInfo();
        }

        private void InitOrderInfo()
        {
            this.Text = "淘宝订单详细";
            if (orderInfo == null)
            {
                return;
            }
            TBOrderInfo tbOrderInfo = new TBOrderInfo(orderInfo);
            this.Resize += new EventHandler(FrmTBOrderInfo_Resize);
            InitWidth = this.Width;
            InitHeight = this.Height;
            tbOrderInfo.Appearance.BackColor = System.Drawing.Color.White;
            tbOrderInfo.Appearance.Options.UseBackColor = true;
            // Fill docking stretches the control over the whole client area, so the size set below
            // lasts only until layout runs.
            tbOrderInfo.Dock = DockStyle.Fill;
            tbOrderInfo.Location = new System.Drawing.Point(0, 0);
            tbOrderInfo.Margin = new Padding(3, 4, 3, 4);
            tbOrderInfo.Name = "tbOrderInfo";
            tbOrderInfo.Size = new System.Drawing.Size(724, 500);
            tbOrderInfo.TabIndex = 0;
            this.Controls.Add(tbOrderInfo);
        }

        private void FrmTBOrderInfo_Resize(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while font, scaling and border settings are applied, then resumed
        /// without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 611);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTBOrderInfo";
            this.Text = "淘宝订单详情";
            this.Resize += new EventHandler(this.FrmTBOrderInfo_Resize);
            this.ResumeLayout(false);
        }
    }
}
