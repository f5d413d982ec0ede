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
    /// 车辆过磅：“选择班车”打开班车选择（FrmTruck），选中的班车填入本窗体；录入毛重后“保存”把称重存入
    /// DRARELOR_TRUCK_WEIGHT 并上传到地磅接口（/loadometer/addweight），上传成功的标为已上传。
    /// </summary>
    public class FrmTruckWeight : BaseForm
    {
        /// <summary>
        /// 选中班车的主键
        /// </summary>
        public string TruckId { get; set; }

        internal DevExpress.XtraEditors.TextEdit txtTruckNumber;
        internal DevExpress.XtraEditors.TextEdit txtOwnerSite;
        internal DevExpress.XtraEditors.TextEdit txtGrossWeight;
        internal DevExpress.XtraEditors.TextEdit txtTareWeight;
        internal DevExpress.XtraEditors.TextEdit txtNetWeight;
        private DevExpress.XtraEditors.SimpleButton btnSelectTruck;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        internal System.Windows.Forms.Label lblMessage;

        public FrmTruckWeight()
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
            this.txtGrossWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Location = new System.Drawing.Point(100, 72);
            this.txtGrossWeight.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(new System.Windows.Forms.Label { Text = "毛重(吨)", Location = new System.Drawing.Point(12, 75), AutoSize = true });
            this.Controls.Add(this.txtGrossWeight);
            this.txtTareWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtTareWeight.Name = "txtTareWeight";
            this.txtTareWeight.Location = new System.Drawing.Point(100, 102);
            this.txtTareWeight.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(new System.Windows.Forms.Label { Text = "皮重(吨)", Location = new System.Drawing.Point(12, 105), AutoSize = true });
            this.Controls.Add(this.txtTareWeight);
            this.txtNetWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.Location = new System.Drawing.Point(100, 132);
            this.txtNetWeight.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(new System.Windows.Forms.Label { Text = "净重(吨)", Location = new System.Drawing.Point(12, 135), AutoSize = true });
            this.Controls.Add(this.txtNetWeight);
            this.btnSelectTruck = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectTruck.Name = "btnSelectTruck";
            this.btnSelectTruck.Text = "选择班车";
            this.btnSelectTruck.Location = new System.Drawing.Point(100, 162);
            this.btnSelectTruck.Size = new System.Drawing.Size(80, 23);
            this.btnSelectTruck.Click += new EventHandler(this.btnSelectTruck_Click);
            this.Controls.Add(this.btnSelectTruck);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new System.Drawing.Point(180, 162);
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            this.lblMessage = new System.Windows.Forms.Label { Name = "lblMessage", Location = new System.Drawing.Point(12, 192), Size = new System.Drawing.Size(276, 20) };
            this.Controls.Add(this.lblMessage);
            this.ClientSize = new System.Drawing.Size(300, 222);
            this.Name = "FrmTruckWeight";
            this.Text = "车辆过磅";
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
        /// 保存称重：毛重必填，净重 = 毛重 - 皮重（不小于 0）
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal grossWeight, tareWeight;
            if (string.IsNullOrEmpty(this.TruckId))
            {
                this.lblMessage.Text = "请选择班车。";
                return;
            }
            if (!decimal.TryParse(this.txtGrossWeight.Text, out grossWeight) || grossWeight <= 0M)
            {
                this.lblMessage.Text = "请输入毛重。";
                return;
            }
            decimal.TryParse(this.txtTareWeight.Text, out tareWeight);
            this.txtNetWeight.Text = Math.Max(grossWeight - tareWeight, 0M).ToString();
            IDbHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);
            BaseUserInfo userInfo = BaseSystemInfo.UserInfo;
            TruckWeightFormVO vo = new TruckWeightFormVO
            {
                TruckID = this.TruckId, TruckNum = this.txtTruckNumber.Text, SiteName = this.txtOwnerSite.Text,
                WeightMao = grossWeight, WeightCar = tareWeight, WeightReal = decimal.Parse(this.txtNetWeight.Text),
                CompanyId = userInfo.CompanyId, CompanyName = userInfo.CompanyName, UserID = userInfo.Id, RealName = userInfo.RealName,
                IsManual = 1
            };
            var entity = CommonsHelper.CopyByVO(vo, new DrarelorTruckManager(dbHelper).GetObject(this.TruckId));
            DrarelorTruckWeightManager manager = new DrarelorTruckWeightManager(dbHelper);
            manager.Add(entity);
            if (new LoadometerService().AddWeight(entity))
            {
                manager.UpdateTruckWeightDataState(new string[] { entity.Id });
                this.lblMessage.Text = "保存成功，已上传。";
            }
            else
            {
                this.lblMessage.Text = "已保存，上传失败。";
            }
            this.txtGrossWeight.Text = string.Empty;
        }
    }
}
