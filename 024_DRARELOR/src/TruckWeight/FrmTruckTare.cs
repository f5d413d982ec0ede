using System;
using DotNet.WinForm;

namespace DRARELOR.TruckWeight
{
    /// <summary>
    /// 车辆皮重：“选择班车”打开班车选择（FrmTruck），选中的班车填入本窗体。
    /// </summary>
    public class FrmTruckTare : BaseForm
    {
        /// <summary>
        /// 选中班车的主键
        /// </summary>
        public string TruckId { get; set; }

        internal DevExpress.XtraEditors.TextEdit txtTruckNumber;
        internal DevExpress.XtraEditors.TextEdit txtOwnerSite;
        private DevExpress.XtraEditors.SimpleButton btnSelectTruck;

        public FrmTruckTare()
        {
            this.SuspendLayout();
            this.txtTruckNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtTruckNumber.Name = "txtTruckNumber";
            this.txtTruckNumber.Location = new System.Drawing.Point(100, 12);
            this.txtTruckNumber.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(new System.Windows.Forms.Label { Text = "班车牌号", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            this.Controls.Add(this.txtTruckNumber);
            this.txtOwnerSite = new DevExpress.XtraEditors.TextEdit();
            this.txtOwnerSite.Name = "txtOwnerSite";
            this.txtOwnerSite.Location = new System.Drawing.Point(100, 42);
            this.txtOwnerSite.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(new System.Windows.Forms.Label { Text = "所属站点", Location = new System.Drawing.Point(12, 45), AutoSize = true });
            this.Controls.Add(this.txtOwnerSite);
            this.btnSelectTruck = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectTruck.Name = "btnSelectTruck";
            this.btnSelectTruck.Text = "选择班车";
            this.btnSelectTruck.Location = new System.Drawing.Point(100, 72);
            this.btnSelectTruck.Size = new System.Drawing.Size(80, 23);
            this.btnSelectTruck.Click += new EventHandler(this.btnSelectTruck_Click);
            this.Controls.Add(this.btnSelectTruck);
            this.ClientSize = new System.Drawing.Size(300, 112);
            this.Name = "FrmTruckTare";
            this.Text = "车辆皮重";
            this.ResumeLayout(false);
        }

        private void btnSelectTruck_Click(object sender, EventArgs e)
        {
            using (FrmTruck frmTruck = new FrmTruck(this))
            {
                frmTruck.ShowDialog(this);
            }
        }
    }
}
