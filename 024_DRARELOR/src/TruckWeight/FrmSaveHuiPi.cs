/*
 * Records an empty truck's tare weight and the tare type the user picks. On save it checks the
 * network, asks LoadometerService whether the truck is at the site, builds a
 * DrarelorTruckTareEntity from the form fields and the logged-in user, and submits it with
 * AddTare. Only after that succeeds does it take JPEG snapshots from up to two cameras, upload
 * them and refresh the parent FrmHuiPi. While the form is active, a short-lived thread hands
 * GetPortData to the UI thread, which either feeds live scale readings into the tare box or
 * switches to manual entry. Saving relies on the FrmHuiPi and ParamterEntity passed to the
 * three-argument constructor; the parameterless constructor leaves them unset.
 */
using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DevExpress.XtraEditors;
using DRARELOR.TruckWeight.Model;
using DRARELOR.TruckWeight.Utilities;
using System.Threading;

namespace DRARELOR.TruckWeight
{
    /// <summary>
    /// 保存回皮信息。
    /// </summary>
    public partial class FrmSaveHuiPi : Form
    {
        #region 全局变量
        /// <summary>
        /// Used for the position check and AddTare. UploadFile is called statically on the class
        /// instead.
        /// </summary>
        LoadometerService ladometerService = new LoadometerService();

        /// <summary>
        /// After a successful save, ReSearch is called on this form with weightRequest so its list
        /// is reloaded.
        /// </summary>
        private FrmHuiPi FrmHuiPi;

        /// <summary>
        /// Holds the camera login ids (UserId, UserId2) and channel strings (Chanel1, Chanel2) that
        /// SaveJpegPicture reads.
        /// </summary>
        ParamterEntity ParamterEntity;

        /// <summary>
        /// Replaced by the constructor argument. It is only passed back to FrmHuiPi.ReSearch.
        /// </summary>
        WeightRequest weightRequest = new WeightRequest();

        #endregion

        public FrmSaveHuiPi()
        {
            InitializeComponent();
            this.ControlBox = false;//不显示控制按钮。
            // Truck number and owner site are shown but locked. Nothing in this file's code sets
            // their text.
            txtTruckNumber.Enabled = false; 
            txtOwnerSite.Enabled = false;
        }
        public FrmSaveHuiPi(WeightRequest WeightRequest, FrmHuiPi FrmHuiPi, ParamterEntity ParamterEntity)
        {
            InitializeComponent();
            this.ControlBox = false;//不显示控制按钮。
            txtTruckNumber.Enabled = false;
            txtOwnerSite.Enabled = false;
            // Keep the caller's query, parent form and camera settings for btnSave_Click and
            // SaveJpegPicture.
            this.weightRequest = WeightRequest;
            this.FrmHuiPi = FrmHuiPi;
            this.ParamterEntity = ParamterEntity;
        }

        #region 取消按钮

        /// <summary>
        /// 取消按钮。
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 保存回皮

        /// <summary>
        /// 保存回皮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both the position check and AddTare are remote calls, so nothing is built or sent
            // while offline.
            if (!NetWorkHelper.IsConnectedInternet())
            {
                XtraMessageBox.Show("当前电脑未连接网络，无法保存。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);    
                return;
            }
            // An exception from the position check blocks the save the same way a negative answer
            // does, after logging the details.
            try
            {
                //判断当前车牌的车是否已到达实际的场地。
                var responseResult = ladometerService.CheckActualPosition(txtTruckNumber.Text);

                // Status false means the service answered but refused. Its own Message is shown as
                // is.
                if (!responseResult.Status)//Status==false，表明网络正常，但是该车不在预到经理定义的中心内。
                {
                    XtraMessageBox.Show(responseResult.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                XLogHelper.WriteLine(ex.ToString());
                XtraMessageBox.Show("无法确认车辆是否已到达场地，无法保存。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Each record gets a fresh GUID as Id. Photos are later linked to the record through
            // this Id.
            DrarelorTruckTareEntity zttEntity = new DrarelorTruckTareEntity();
            zttEntity.Id = Guid.NewGuid().ToString();
            zttEntity.TruckId = decimal.Parse(txtTruckId.Text);
            zttEntity.TruckNumber = txtTruckNumber.Text;
            zttEntity.OwnerCenterId = decimal.Parse(BaseSystemInfo.UserInfo.CompanyId);
            zttEntity.OwnerSiteId = decimal.Parse(txtSiteId.Text);
            // 1 means the weight was typed by hand, 0 means it came from the scale.
            zttEntity.WeightType = chkManualWeight.Checked ? 1 : 0;
            // The designer mask \d+ with MaxLength 7 limits the text to at most seven digits, e.g.
            // "12500" parses to 12500.
            zttEntity.TareWeight = decimal.Parse(txtTareWeight.Text);
            zttEntity.RecordDate = DateTime.Now;
            zttEntity.RecordSiteId = decimal.Parse(BaseSystemInfo.UserInfo.CompanyId);
            zttEntity.RecordSite = BaseSystemInfo.UserInfo.CompanyName;
            zttEntity.CreateUserId = decimal.Parse(BaseSystemInfo.UserInfo.Id);
            zttEntity.CreateBy = BaseSystemInfo.UserInfo.RealName;
            // SelectedIndex is stored, not the radio EditValue. The items are ordered with value 1
            // first, so the default EditValue 0 selects the second item: index 1, TareType 1, name
            // "过路班车".
            zttEntity.TareType = radioTareType.SelectedIndex;//0：空车回皮 1：过路班车
            zttEntity.TareTypeName = zttEntity.TareType == 1 ? "过路班车" : "空车回皮";
            zttEntity.WeightId = txtWeightId.Text;
            // Photos and the parent refresh happen only when AddTare returns true. On false the
            // form stays open so the user can try again.
            if (ladometerService.AddTare(zttEntity))
            {
                SaveJpegPicture(zttEntity);

                XtraMessageBox.Show("操作成功。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);//提示信息。

                this.FrmHuiPi.ReSearch(weightRequest);
                this.Close();
            }
            else
            {
                XtraMessageBox.Show("操作失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);//提示信息。
            }

        }
        /// <summary>
        /// Camera and upload errors are swallowed here, so a missing photo never affects the tare
        /// record that has already been saved.
        /// </summary>
        private void SaveJpegPicture(object truckTareObject)
        {
            try
            {
                IDbHelper dbHelperTruckWeightThread = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);

                DrarelorTruckTareEntity truckTare = (DrarelorTruckTareEntity)truckTareObject;

                // The same JPEG parameters are used for both cameras. File names are
                // TruckBarcode_Id_1.jpg and TruckBarcode_Id_2.jpg, so the two snapshots of one
                // save never collide.
                CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara;
                lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                lpJpegPara.wPicQuality = 0;
                lpJpegPara.wPicSize = 0xff;
                string sJpegPicFileName;


                //JPEG图象抓图接口2 
                sJpegPicFileName = this.GetPicturePath(truckTare.TruckBarcode + "_" + truckTare.Id + "_1" + ".jpg");

                // A negative camera user id means that camera is not logged in; then, or when its
                // channel is empty or not a number, its snapshot is skipped. Each camera is handled
                // on its own.
                int channel1;
                if (ParamterEntity.UserId >= 0 && int.TryParse(ParamterEntity.Chanel1, out channel1))
                {
                    // If the capture fails, that camera's upload is skipped and the other camera
                    // is still tried.
                    if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(ParamterEntity.UserId, channel1, ref lpJpegPara, sJpegPicFileName))
                    {
                        CHCNetSDK.NET_DVR_GetLastError();
                    }
                    else
                    {
                        #region 
                        UploadWeightPicture(dbHelperTruckWeightThread, truckTare, sJpegPicFileName, "1");
                        #endregion
                    }
                }

                // The second camera is checked on its own terms: its login id must be non-negative
                // and its channel must parse as a number.
                int channel2;
                if (ParamterEntity.UserId2 >= 0 && int.TryParse(ParamterEntity.Chanel2, out channel2))
                {
                    //JPEG图象抓图接口2 
                    sJpegPicFileName = this.GetPicturePath(truckTare.TruckBarcode + "_" + truckTare.Id + "_2" + ".jpg");
                    if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(ParamterEntity.UserId2, channel2, ref lpJpegPara, sJpegPicFileName))
                    {
                        CHCNetSDK.NET_DVR_GetLastError();
                    }
                    else
                    {
                        #region 
                        UploadWeightPicture(dbHelperTruckWeightThread, truckTare, sJpegPicFileName, "2");
                        #endregion
                    }
                }


            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Builds a picture record whose WeightId is the tare Id. The channel is appended to the
        /// truck number, e.g. "X_2" for camera 2. PictureType is set to 2.
        /// </summary>
        private static void UploadWeightPicture(IDbHelper dbHelperTruckWeightThread, DrarelorTruckTareEntity truckTare, string sJpegPicFileName, string cameraChannel)
        {
            DrarelorWeightPictureEntity zoyPictureEntity = new DrarelorWeightPictureEntity();
            zoyPictureEntity.Id = Guid.NewGuid().ToString();
            zoyPictureEntity.WeightId = truckTare.Id;
            zoyPictureEntity.TruckNumber = truckTare.TruckNumber + "_" + cameraChannel;
            zoyPictureEntity.PicturePath = sJpegPicFileName;
            zoyPictureEntity.RecordSiteId = decimal.Parse(BaseSystemInfo.UserInfo.CompanyId);
            zoyPictureEntity.RecordSiteCode = BaseSystemInfo.UserInfo.CompanyCode;
            zoyPictureEntity.RecordSite = BaseSystemInfo.UserInfo.CompanyName;
            zoyPictureEntity.RecordMan = BaseSystemInfo.UserInfo.RealName;
            zoyPictureEntity.RecordManCode = BaseSystemInfo.UserInfo.Code;
            zoyPictureEntity.ScanDate = DateTime.Now;
            zoyPictureEntity.PictureType = 2;//照片类型

            string fileId = string.Empty;
            // The local JPEG is deleted only after a successful upload. A failed upload leaves it
            // in the dated folder, and delete errors are ignored.
            if (LoadometerService.UploadFile(sJpegPicFileName, zoyPictureEntity, out fileId))
            {
                try
                {
                    System.IO.File.Delete(sJpegPicFileName);
                }
                catch (Exception ex)
                {
                }
            }

        }
        /// <summary>
        /// 获得照片存放的目录。
        /// </summary>
        private string GetPicturePath(string fileName)
        {
            // Files go under StartupPath\bak\pic\<yyyy-MM-dd>\TruckTare, and the folder is created
            // on first use each day. On error the exception is logged and an empty string is
            // returned.
            try
            {
                string picturePath=Application.StartupPath + @"\bak\pic\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\TruckTare";
                if (!System.IO.Directory.Exists(picturePath))
                {
                    System.IO.Directory.CreateDirectory(picturePath);
                }
                return picturePath + @"\" + fileName;
            }
            catch (Exception ex)
            {
                XLogHelper.WriteLine(ex.ToString());
            }
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Undoes Activated: stops the scale port, drops the weight handler and aborts the reader
        /// thread. The thread may already have ended, since it only posts a BeginInvoke.
        /// </summary>
        private void FrmSaveHuiPi_Deactivate(object sender, EventArgs e)
        {
            //关闭电子秤的端口。
            SerialPortUtils.SerialPortManage.StopPoint();
            SerialPortUtils.WeightChanged -= SerialPortUtils_WeightChanged;
            threadForGetPortData.Abort();
        }

        /// <summary>
        /// A new thread is created on every activation, so each Activated is paired with the
        /// Deactivate that follows.
        /// </summary>
        private void FrmSaveHuiPi_Activated(object sender, EventArgs e)
        {
            threadForGetPortData = new Thread(InvokeGetPortData);
            threadForGetPortData.IsBackground = true;
            threadForGetPortData.Start();
        }
        Thread threadForGetPortData;

        /// <summary>
        /// The thread touches no controls. It only queues GetPortData on the UI thread and then
        /// ends.
        /// </summary>
        private void InvokeGetPortData()
        {
            MethodInvoker mi = new MethodInvoker(GetPortData);
            this.BeginInvoke(mi); //BeginInvoke异步执行
        }

        /// <summary>
        /// With manual entry unchecked, the tare box is locked and fed from the scale. With it
        /// checked, the box is editable and the port is stopped.
        /// </summary>
        private void GetPortData()
        {
            if (!chkManualWeight.Checked)
            {
                txtTareWeight.Properties.ReadOnly = true;
                if (SerialPortUtils.SerialPortManage.OpenPoint())
                {
                    // Remove-then-add keeps exactly one subscription, even though this runs on
                    // every activation and checkbox change.
                    SerialPortUtils.WeightChanged -= SerialPortUtils_WeightChanged;
                    SerialPortUtils.WeightChanged += SerialPortUtils_WeightChanged;
                }
                else
                {
                    // If the port cannot be opened, the form falls back to manual entry. Setting
                    // Checked raises CheckedChanged, which queues GetPortData again; that call
                    // takes the manual branch.
                    chkManualWeight.Checked = true;
                    txtTareWeight.Properties.ReadOnly = false;
                    SerialPortUtils.SerialPortManage.StopPoint();
                    txtTareWeight.Text = "0";
                }
            }
            else
            {
                txtTareWeight.Properties.ReadOnly = false;
                SerialPortUtils.SerialPortManage.StopPoint();
            }
        }

        /// <summary>
        /// Each reading replaces the tare text with the raw string from the scale.
        /// </summary>
        private void SerialPortUtils_WeightChanged(string serialPortValue)
        {
            txtTareWeight.Text = serialPortValue;
        }

        /// <summary>
        /// Every toggle re-runs GetPortData through BeginInvoke, so the port state follows the
        /// checkbox.
        /// </summary>
        private void chkManualWeight_CheckedChanged(object sender, EventArgs e)
        {
            this.InvokeGetPortData();
        }
        /// <summary>
        /// 阻止双击标题栏。
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The message is still passed to the base handler, but with its WParam cleared.
            if (!String.IsNullOrEmpty(m.WParam.ToString()) && m.Msg == 0xA3)
            {//阻止鼠标双击
                m.WParam = IntPtr.Zero;//将参数设为无效  
            }
            base.WndProc(ref m);
        }

    }
}
