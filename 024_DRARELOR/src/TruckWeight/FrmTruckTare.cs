using System;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.TruckWeight.Business;
using DRARELOR.TruckWeight.Commons;
using DRARELOR.TruckWeight.Model.VO;
using DRARELOR.TruckWeight.Utilities;

namespace DRARELOR.TruckWeight
{
    /// <summary>
    /// 车辆皮重：“选择班车”打开班车选择（FrmTruck），选中的班车填入本窗体；录入皮重后“保存”把皮重存入
    /// DRARELOR_TRUCK_TARE 并上传到地磅接口（/loadometer/addtare），上传成功的标为已上传。
    /// </summary>
    public class FrmTruckTare : BaseForm
    {
        /// <summary>
        /// 选中班车的主键
        /// </summary>
        public string TruckId { get; set; }

        internal DevExpress.XtraEditors.TextEdit txtTruckNumber;
        internal DevExpress.XtraEditors.TextEdit txtOwnerSite;
        internal DevExpress.XtraEditors.TextEdit txtTareWeight;
        private DevExpress.XtraEditors.SimpleButton btnSelectTruck;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        internal System.Windows.Forms.Label lblMessage;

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
            this.txtTareWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtTareWeight.Name = "txtTareWeight";
            this.txtTareWeight.Location = new System.Drawing.Point(100, 72);
            this.txtTareWeight.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(new System.Windows.Forms.Label { Text = "皮重(吨)", Location = new System.Drawing.Point(12, 75), AutoSize = true });
            this.Controls.Add(this.txtTareWeight);
            this.btnSelectTruck = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectTruck.Name = "btnSelectTruck";
            this.btnSelectTruck.Text = "选择班车";
            this.btnSelectTruck.Location = new System.Drawing.Point(100, 102);
            this.btnSelectTruck.Size = new System.Drawing.Size(80, 23);
            this.btnSelectTruck.Click += new EventHandler(this.btnSelectTruck_Click);
            this.Controls.Add(this.btnSelectTruck);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new System.Drawing.Point(180, 102);
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            this.lblMessage = new System.Windows.Forms.Label { Name = "lblMessage", Location = new System.Drawing.Point(12, 132), Size = new System.Drawing.Size(276, 20) };
            this.Controls.Add(this.lblMessage);
            this.ClientSize = new System.Drawing.Size(300, 162);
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

        /// <summary>
        /// 保存皮重：皮重必填
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal tareWeight;
            if (string.IsNullOrEmpty(this.TruckId))
            {
                this.lblMessage.Text = "请选择班车。";
                return;
            }
            if (!decimal.TryParse(this.txtTareWeight.Text, out tareWeight) || tareWeight <= 0M)
            {
                this.lblMessage.Text = "请输入皮重。";
                return;
            }
            IDbHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);
            BaseUserInfo userInfo = BaseSystemInfo.UserInfo;
            HuiPiFormVO vo = new HuiPiFormVO
            {
                TruckID = this.TruckId, TruckNum = this.txtTruckNumber.Text, SiteName = this.txtOwnerSite.Text, WeightPi = tareWeight,
                CompanyId = userInfo.CompanyId, CompanyName = userInfo.CompanyName, UserID = userInfo.Id, RealName = userInfo.RealName
            };
            var entity = CommonsHelper.CopyByVO(vo, new DrarelorTruckManager(dbHelper).GetObject(this.TruckId));
            DrarelorTruckTareManager manager = new DrarelorTruckTareManager(dbHelper);
            manager.Add(entity);
            if (new LoadometerService().AddTare(entity))
            {
                manager.UpdateTruckTareDataState(new string[] { entity.Id });
                this.lblMessage.Text = "保存成功，已上传。";
            }
            else
            {
                this.lblMessage.Text = "已保存，上传失败。";
            }
            this.txtTareWeight.Text = string.Empty;
        }
    }
}
