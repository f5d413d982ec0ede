/*
 * Holds one CenterTruckLoadTaskDTO for the current truck load task and fills it from a car sign
 * box and a truck or tail code box. The host calls InitialationControl first, which creates the
 * DTO and resolves StarTruckService, then supplies the site through SetSiteInfo or
 * ResetTextCarSignFocus. A checked car sign plus either a looked-up truck code or the checked
 * empty-truck box leads to CreateTruckTask. That method asks TruckService for a load operation
 * number, sets loadStatus to CanStartTruck and raises CreatedTaskEvent. StartLoadTruck then queues
 * one load bill built from the DTO and sets the status to StartEd, so later calls do nothing until
 * a new task is created.
 */
using CxFlatUI;
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using NewLife.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client
{
    public partial class UCCenterTruckControl : UserControl
    {
        /// <summary>
        /// Business feature set by InitialationControl and copied into every bill queued by
        /// StartLoadTruck.
        /// </summary>
        string Feature = string.Empty;

        /// <summary>
        /// Supplies new bill IDs and the send queue in StartLoadTruck, so it must be set before
        /// that method runs; SetScanService can replace it.
        /// </summary>
        IScanService ScanService;

        /// <summary>
        /// 车辆作业单
        /// </summary>
        CenterTruckLoadTaskDTO currentTruck;

        /// <summary>
        /// 车辆作业单
        /// </summary>
        public CenterTruckLoadTaskDTO CurrentTruck { get => currentTruck; set => currentTruck = value; }

        /// <summary>
        /// Resolved from the object container in InitialationControl; it serves the tail code
        /// lookup and CreateTruckTask.
        /// </summary>
        StarTruckService TruckService;

        /// <summary>
        /// 扫描服务
        /// </summary>
        public ICommonCheckService CommonCheckService;

        /// <summary>
        /// Site code and name are copied into linkSiteCode and linkSiteName each time the DTO is
        /// rebuilt; CreateTruckTask stops while linkSiteCode is missing.
        /// </summary>
        string SiteCode = string.Empty;
        string SiteName = string.Empty;
        /// <summary>
        /// Last trimmed car sign from the text box handlers. ResetFrom carries it into the new DTO
        /// and puts it back in the box, and ResetFromAllControl clears it when reuse is unchecked.
        /// </summary>
        string CarSign = string.Empty;

        /// <summary>
        /// 车牌必录
        /// </summary>
        bool carSignRequired;
        /// <summary>
        /// 车牌必录
        /// </summary>
        public bool CarSignRequire { get => carSignRequired; set => carSignRequired = value; }

        /// <summary>
        /// 是否必录标识符
        /// </summary>
        bool truckCodeRequired;

        /// <summary>
        /// 是否需要车牌标识
        /// </summary>
        public bool TruckCodeRequire { get => truckCodeRequired; set => truckCodeRequired = value; }

        /// <summary>
        /// 创建车次成功或者已经存在车次触发
        /// </summary>
        public Action CreatedTaskEvent;

        /// <summary>
        /// 初始化控件
        /// </summary>
        public UCCenterTruckControl()
        {
            // Only lays out the controls; CurrentTruck stays null until InitialationControl runs,
            // so the input handlers need that call first.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="carSignRequire"></param>
        /// <param name="scanService"></param>
        /// <param name="commonCheckService"></param>
        public void InitialationControl(string feature, bool carSignRequire, IScanService scanService, ICommonCheckService commonCheckService)
        {
            this.Feature = feature;
            this.ScanService = scanService;
            this.CommonCheckService = commonCheckService;

            //本地变量
            this.CurrentTruck = new CenterTruckLoadTaskDTO();

            //服务
            this.TruckService = ObjectContainerHelper.BuildServiceProvider(ObjectContainer.Current).GetService<StarTruckService>();

            //车牌必录设置
            this.SetCarSignValid(carSignRequire);
            // Replaces the DTO created above with one carrying the current site and CarSign, both
            // still empty unless set earlier, and focuses the car sign box.
            this.ResetFrom(this.txtCarSign);
        }

        /// <summary>
        /// 网点选择成功后重置
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="siteName"></param>
        public void ResetTextCarSignFocus(string siteCode, string siteName)
        {
            this.SiteCode = siteCode;
            this.SiteName = siteName;
            // When the reuse box is checked, this keeps the truck codes and may create a task for
            // the new site straight away; otherwise everything is cleared.
            this.ResetFromAllControl();
            this.txtCarSign.SelectAll();
            this.txtCarSign.Focus();
        }

        /// <summary>
        /// 设置检验服务
        /// </summary>
        /// <param name="checkService"></param>
        public void SetCheckService(ICommonCheckService checkService)
        {
            this.CommonCheckService = checkService;
        }

        /// <summary>
        /// 设置扫描服务
        /// </summary>
        /// <param name="scanService"></param>
        public void SetScanService(IScanService scanService)
        {
            this.ScanService = scanService;
        }

        /// <summary>
        /// 设置网点信息
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="siteName"></param>
        public void SetSiteInfo(string siteCode, string siteName)
        {
            this.SiteCode = siteCode;
            this.SiteName = siteName;
            ResetFromAllControl();
            txtCarSign.Focus();
        }

        /// <summary>
        /// 设置车牌
        /// </summary>
        /// <param name="carSign"></param>
        public void SetCarSign(string carSign)
        {
            // Writes the DTO's carSign directly; the CarSign field is not touched here.
            this.txtCarSign.Text = carSign;
            this.CurrentTruck.carSign = carSign;
            txtCarSign.SelectAll();
            txtCarSign.Focus();
        }

        /// <summary>
        /// 设置车牌输入框获得焦点
        /// </summary>
        public void SetCarSignFocus()
        {
            this.txtCarSign.Focus();
        }

        /// <summary>
        /// 获取车牌
        /// </summary>
        /// <returns></returns>
        public string GetCarSign(bool isCenterScan = false)
        {
            // For a center scan with the empty-truck box unchecked and neither a truck code nor a
            // tail code recorded, no car sign is reported. For example, with car sign text entered
            // but no truck scanned, the result is empty; once a truck code is stored, the trimmed
            // text is returned.
            if (isCenterScan && !chkTruckStatus.Checked && this.CurrentTruck.truckCode.IsNull() && this.CurrentTruck.tailTruckCode.IsNull())
            {
                return string.Empty;
            }
            return this.txtCarSign.Text.Trim();
        }

        /// <summary>
        /// 设置车牌验证
        /// </summary>
        /// <param name="carSignRequire"></param>
        public void SetCarSignValid(bool carSignRequire)
        {
            // The chained assignment sets the required marker and CarSignRequire together. When
            // required, the empty-truck box is shown and the panel moves right to x 105; otherwise
            // the panel takes the box's own location, (8, 28), over the hidden box.
            this.lbCarSign.Visible = this.CarSignRequire = carSignRequire;
            if (carSignRequire)
            {
                chkTruckStatus.Visible = true;
                this.panelTurck.Location = new Point(105, 12);
            }
            else
            {
                chkTruckStatus.Visible = false;
                panelTurck.Location = new Point(chkTruckStatus.Location.X, chkTruckStatus.Location.Y);
            }

            // The tail code required marker follows the same flag.
            this.SetTruckCodeValid(carSignRequire);
        }

        /// <summary>
        /// 车牌必录验证
        /// </summary>
        /// <param name="truckCodeRequire"></param>
        private void SetTruckCodeValid(bool truckCodeRequire)
        {
            // While the empty-truck box is checked, no truck code is entered, so the marker is
            // hidden even when required.
            this.lbTailRequire.Visible = this.TruckCodeRequire = truckCodeRequire;
            if (chkTruckStatus.Checked)
            {
                lbTailRequire.Visible = false;
            }
        }

        /// <summary>
        /// 设置文本框车辆信息
        /// </summary>
        /// <param name="cachedTruck"></param>
        public void SetTextTruckInfo(TruckScanBillVO cachedTruck)
        {
            // The box text and Tag are filled even when the cached record has no tail code; the
            // DTO changes only when a tail code exists.
            if (cachedTruck.IsNull()) return;

            this.txtTruckTaiCode.Text = cachedTruck.truckNumber;
            this.txtTruckTaiCode.Tag = new SiteTruckScanBillVO { truckCode = cachedTruck.tailCode, truckNumber = cachedTruck.truckNumber };

            if (cachedTruck.tailCode.IsNull()) return;


            // Type 2 fills the tail pair and any other type fills the truck pair; the other pair
            // keeps its earlier value. The cached loadStatus is copied as well, so StartLoadTruck
            // can run without CreateTruckTask when that status is CanStartTruck.
            if (cachedTruck.truckNumberType == 2)
            {
                this.CurrentTruck.tailTruckCode = cachedTruck.tailCode;
                this.CurrentTruck.tailTruckNumber = cachedTruck.truckNumber;
            }
            else
            {
                this.CurrentTruck.truckCode = cachedTruck.tailCode;
                this.CurrentTruck.truckNumber = cachedTruck.truckNumber;
            }

            this.CurrentTruck.hasTruckInfo = true;
            this.CurrentTruck.loadOperateNo = cachedTruck.loadOperateNo;
            this.CurrentTruck.loadStatus = cachedTruck.loadStatus;
            this.CurrentTruck.truckNumberType = cachedTruck.truckNumberType;
        }

        /// <summary>
        /// 开启运单装车
        /// </summary>
        /// <param name="model"></param>
        public void StartLoadTruck(BillModel model)
        {
            // Guard that lets one bill through per created task. For example, after
            // CreateTruckTask the status is CanStartTruck, so the first call queues a bill and
            // sets StartEd, and a second call returns here.
            if (this.CurrentTruck.IsNull() || this.CurrentTruck.loadStatus != LoadTruckStatus.CanStartTruck) return;

            var bill = new BillModel();
            // The new ID, kind and truck fields are set on a fresh BillModel filled through Copy,
            // not on the caller's model.
            bill.Copy(model);

            //重置ID
            bill.Id = ScanService.CreateId();
            bill.Kind = ScanKinds.LoadTruck;

            //车尾处理码
            bill.TailBarCode = this.CurrentTruck.tailTruckCode;
            bill.TailNumber = this.CurrentTruck.tailTruckNumber;
            //业务标识
            bill.Feature = this.Feature;
            //本次装车单号 
            bill.LoadOperateNo = this.CurrentTruck.loadOperateNo;

            //车辆编码类型
            bill.TruckNumberType = this.CurrentTruck.truckNumberType;
            bill.TruckCode = this.CurrentTruck.truckCode;
            bill.TruckNumber = this.CurrentTruck.truckNumber;


            bill.HasDowngrade = this.CurrentTruck.hasDowngrade;
            bill.DepartType = 0;
            bill.CodeStatus = 0;

            // The status is set before the bill is queued, so the guard above is already closed
            // when AddToQueue runs.
            this.CurrentTruck.loadStatus = LoadTruckStatus.StartEd;

            ScanService.AddToQueue(bill);
            XTrace.WriteLine("开启运单装车" + JsonNetHelper.SerializeObject(this.CurrentTruck));
        }

        /// <summary>
        /// 车辆标签扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTruckTaiCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press first clears the truck pair and the flags, so the DTO shows no truck
            // until a lookup succeeds; the tail pair is overwritten only by a successful lookup.
            this.CurrentTruck.truckCode = string.Empty;
            this.CurrentTruck.truckNumber = string.Empty;
            this.CurrentTruck.hasTruckInfo = false;
            this.CurrentTruck.firstLoadSite = false;

            // When Rule1 rejects the character or the box is empty, the box and its Tag are
            // cleared and no lookup is made.
            if (!InputTBXHelper.Rule1(e.KeyChar) || txtTruckTaiCode.Text.IsNullOrEmpty())
            {
                this.txtTruckTaiCode.Text = string.Empty;
                this.txtTruckTaiCode.Tag = null;
                this.txtTruckTaiCode.Focus();
                return;
            }

            // Only Enter (char 13) runs the lookup; other keys stop after the clearing above.
            if (e.KeyChar != Convert.ToChar(13)) return;

            var truck = TruckService.GetTruckByTailCode(new SiteTruckScanBillReq { truckCode = txtTruckTaiCode.Text.Trim() });
            // When the lookup finds nothing, the box is cleared without a message and the DTO
            // keeps the cleared truck pair.
            if (truck.IsNull())
            {
                this.txtTruckTaiCode.Text = string.Empty;
                this.txtTruckTaiCode.Tag = null;
                this.txtTruckTaiCode.Focus();
                return;
            }

            //降级
            if (truck.isDowngrade)
            {
                // In the downgrade case, the result always goes into the tail pair whatever its
                // type; the truck pair was already emptied at the top.
                this.CurrentTruck.tailTruckCode = truck.truckCode;
                this.CurrentTruck.tailTruckNumber = truck.truckNumber;
            }
            else
            {
                //判断是否存在这个车牌   1:车牌 2：尾部车辆 3：未知
                if (truck.truckNumberType == 1)
                {
                    // Type 1 shows a message and stops before the Tag, hasTruckInfo or task are
                    // set.
                    MBOX.Show($"未查询到车辆编码为：'{truck.truckNumber}'的车辆信息", "系统提示", false);
                    return;
                }


                // Only one pair is filled and the other emptied, so the task request carries
                // either a truck code or a tail code. Type 2 fills the tail pair; any other type
                // except 1, such as 3, fills the truck pair.
                if (truck.truckNumberType == 2)
                {
                    this.CurrentTruck.tailTruckCode = truck.truckCode;
                    this.CurrentTruck.tailTruckNumber = truck.truckNumber;

                    //清除无用数据
                    this.CurrentTruck.truckCode = string.Empty;
                    this.CurrentTruck.truckNumber = string.Empty;
                }
                else
                {
                    this.CurrentTruck.truckCode = truck.truckCode;
                    this.CurrentTruck.truckNumber = truck.truckNumber;

                    //清除无用数据
                    this.CurrentTruck.tailTruckCode = string.Empty;
                    this.CurrentTruck.tailTruckNumber = string.Empty;
                }
            }

            this.txtTruckTaiCode.Tag = truck;
            // Shows the truck number, falling back to the code when the number is null.
            this.txtTruckTaiCode.Text = truck.truckNumber.IsNull() ? truck.truckCode : truck.truckNumber;
            this.CurrentTruck.hasTruckInfo = true;
            this.CurrentTruck.truckNumberType = truck.truckNumberType;
            // Creates the task at once, which succeeds only when the car sign and site are already
            // in the DTO.
            CreateTruckTask(this.txtTruckTaiCode);
        }

        /// <summary>
        /// 创建车次任务
        /// </summary>
        private void CreateTruckTask(CxFlatTextBox cxFlatTextBox)
        {
            //清空操作锑
            lbOperationCode.Text = string.Empty;

            // Without a car sign or a site, the DTO is logged and the method returns; the status
            // stays as it was and the operation label stays empty.
            if (this.CurrentTruck.carSign.IsNull() || this.CurrentTruck.linkSiteCode.IsNull())
            {
                XTrace.WriteLine("上次创建车次任务" + JsonNetHelper.SerializeObject(CurrentTruck));
                return;
            }

            // The request sends the single car sign as a list, both code pairs as they stand (one
            // may be empty), departType as its integer value, and the site as endSiteCode.
            var model = TruckService.CreateTruckTask(new CreateTruckTaskReq { signCodes = new List<string> { this.CurrentTruck.carSign }, truckCode = this.CurrentTruck.truckCode, truckNumber = this.CurrentTruck.truckNumber, tailTruckCode = this.CurrentTruck.tailTruckCode, tailTruckNumber = this.CurrentTruck.tailTruckNumber, departType = (int)this.CurrentTruck.departType, endSiteCode = this.CurrentTruck.linkSiteCode });
            if (model.IsNull())
            {
                // OK calls this method again with the same DTO, so it repeats until the service
                // answers or the user cancels. Cancel resets the box that started the call; when
                // that box is txtCarSign, ResetFrom refills it from CarSign.
                var dialogResult = MBOX.Show("创建车辆作业单失败，点击确认继续操作；点击取消重置车辆信息。", "系统提示", true);
                if (DialogResult.OK == dialogResult)
                {
                    CreateTruckTask(cxFlatTextBox);
                    return;
                }

                XTrace.WriteLine($"车辆作业单获取出现异常，即将重置车辆信息");
                ResetFrom(cxFlatTextBox);
                return;
            }

            // On success the load operation number and flags are stored, and CanStartTruck opens
            // StartLoadTruck for one bill.
            this.CurrentTruck.loadOperateNo = model.loadOperateNo;
            this.CurrentTruck.hasDowngrade = model.hasDowngrade;
            this.CurrentTruck.firstLoadSite = model.firstLoadSite;
            this.CurrentTruck.loadStatus = LoadTruckStatus.CanStartTruck;


            lbOperationCode.Text = this.CurrentTruck.loadOperateNo;
            // The warning label is shown only when the service reports firstLoadSite.
            lblNeedCheckTail.Visible = model.firstLoadSite;

            // Listeners are told a task now exists; ResetFromAllControl also raises this when
            // reuse is on but no truck code is kept.
            if (CreatedTaskEvent.IsNotNull())
            {
                this.CreatedTaskEvent();
            }
        }

        #region 车牌

        /// <summary>
        /// 车牌校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCarSign_Leave(object sender, EventArgs e)
        {
            var carSign = (this.txtCarSign.Text ?? "").Trim();
            // An empty box leaves the DTO and CarSign unchanged.
            if (carSign.IsNullOrEmpty()) return;

            // The sign is stored before validation, so an invalid sign stays in the DTO and
            // CarSign; unlike Enter, leaving does not clear the box.
            this.CurrentTruck.carSign = CarSign = carSign;

            if (!BaseDataUtil.IsCarSign(carSign, GlobalCfg.Regex))
            {
                SoundAlert.PlayWrongSound();

                var error = "车牌有误";

                MessageBox.Show(error, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCarSign.Focus();
                return;
            }

            //调用服务
            CarSignResponse responses = CommonCheckService.CheckCarSign(carSign);
            // The server check runs only after the local pattern from GlobalCfg.Regex accepts the
            // sign; its message is shown as returned.
            if (responses.Data == false)
            {
                MessageBox.Show(responses.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCarSign.Focus();
                return;
            }
        }

        /// <summary>
        /// 车牌扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCarSign_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Text is read on every key, but only Enter continues; marking it handled stops the
            // box from processing Enter further.
            var carSign = (this.txtCarSign.Text ?? "").Trim();
            //回车=Enter=13;
            if (e.KeyChar != Convert.ToChar(13)) return;

            e.Handled = true;

            // The value is stored even when empty, and firstLoadSite is reset because a new car
            // sign starts a new task.
            this.CurrentTruck.carSign = CarSign = carSign;
            this.CurrentTruck.firstLoadSite = false;

            //当车牌为空
            if (carSign.IsNullOrEmpty())
            {
                txtCarSign.Focus();
                return;
            }

            if (!BaseDataUtil.IsCarSign(carSign, GlobalCfg.Regex))
            {
                SoundAlert.PlayWrongSound();

                var error = "车牌有误";

                // The box is cleared and focused before the message so the next scan lands in an
                // empty box; the DTO and CarSign still hold the rejected value.
                txtCarSign.Clear();
                txtCarSign.Focus();


                MessageBox.Show(error, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //调用服务
            CarSignResponse responses = CommonCheckService.CheckCarSign(carSign);
            if (responses.Data == false)
            {
                txtCarSign.Clear();
                txtCarSign.Focus();
                MessageBox.Show(responses.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // With the empty-truck box checked, a task is created with no truck codes, using only
            // the car sign and site.
            if (chkTruckStatus.Checked == true)
            {
                //运载空车
                CreateTruckTask(txtCarSign);
                return;
            }

            // Otherwise focus moves to the truck code box only when it is empty, so an existing
            // truck code is kept and no task is created from here.
            if (txtTruckTaiCode.Text.IsNull())
            {
                txtTruckTaiCode.SelectAll();
                txtTruckTaiCode.Focus();
            }
        }

        private void txtCarSign_TextChanged(object sender, EventArgs e)
        {
            // Keeps the DTO's carSign and CarSign equal to the trimmed box text.
            var carSign = (this.txtCarSign.Text ?? "").Trim();
            this.CurrentTruck.carSign = CarSign = carSign;
        }

        #endregion

        /// <summary>
        /// 作业单视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTruckStatus_CheckedChanged(object sender, EventArgs e)
        {
            // Checked hides the truck inputs, rebuilds the DTO without truck codes, and creates
            // the empty-truck task at once, which needs a car sign and site.
            if (this.chkTruckStatus.Checked)
            {
                this.lbCarSign.Visible = true;
                this.txtTruckTaiCode.Visible = false;
                this.lbTruckCode.Visible = false;
                this.chkReUsedTurck.Visible = false;
                this.lbTailRequire.Visible = false;

                this.ResetFrom(this.txtTruckTaiCode);
                this.CreateTruckTask(this.txtTruckTaiCode);
            }
            else
            {
                // Unchecked restores the truck inputs and their markers from the flags and
                // rebuilds the DTO; no task is created until a truck code is entered.
                this.txtTruckTaiCode.Visible = true;
                this.lbTruckCode.Visible = true;
                this.chkReUsedTurck.Visible = true;
                this.lbTailRequire.Visible = TruckCodeRequire;
                this.lblNeedCheckTail.Visible = CarSignRequire;
                this.ResetFrom(this.txtTruckTaiCode);
            }

            // Whichever branch ran, the car sign marker ends up following CarSignRequire.
            this.lbCarSign.Visible = CarSignRequire;
        }

        /// <summary>
        /// 车辆作业单
        /// 运载车辆，自动保存车牌，清除理货信息，清除任务信息
        /// 未勾选，清除车牌，编码，任务信息
        /// </summary>
        public void ResetFrom(CxFlatTextBox cxFlatTextBox)
        {
            // A null box defaults to the car sign box.
            if (cxFlatTextBox.IsNull()) cxFlatTextBox = this.txtCarSign;

            // The new DTO drops the truck codes, load number, flags and status, keeping only the
            // site and the CarSign value.
            this.CurrentTruck = new CenterTruckLoadTaskDTO
            {
                hasTruckInfo = false,
                firstLoadSite = false,
                linkSiteCode = this.SiteCode,
                linkSiteName = this.SiteName,
                carSign = this.CarSign,
                departType = DepartTypeEnum.Center
            };//赋值车牌

            // The given box is cleared first and the car sign box is then refilled. For example,
            // ResetFrom(txtCarSign) with CarSign "X" leaves "X" in that box, and
            // ResetFrom(txtTruckTaiCode) empties the truck box and also shows "X".
            cxFlatTextBox.Tag = null;
            cxFlatTextBox.Text = string.Empty;
            this.txtCarSign.Text = this.CarSign;
            this.lbOperationCode.Text = string.Empty;
            this.lblNeedCheckTail.Visible = false;
            cxFlatTextBox.Focus();
        }

        /// <summary>
        /// 整体重置
        /// </summary>
        public void ResetFromAllControl()
        {
            // With reuse checked, SetNewTruckData keeps the truck codes but moves the DTO to the
            // new site with status Default.
            if (this.chkReUsedTurck.Checked)
            {
                this.CurrentTruck = this.SetNewTruckData();
                // When neither code was kept there is nothing to create, so only the event is
                // raised.
                if (chkReUsedTurck.Checked && this.CurrentTruck.truckCode.IsNull() && this.CurrentTruck.tailTruckCode.IsNull())
                {
                    XTrace.WriteLine($"车辆作业单当切换网点时重置车辆信息" + JsonConvert.SerializeObject(this.CurrentTruck));
                    if (CreatedTaskEvent.IsNotNull())
                    {
                        this.CreatedTaskEvent();
                    }
                    return;
                }

                // With a kept code, a new task is requested for the new site.
                this.CreateTruckTask(this.txtTruckTaiCode);
                return;
            }

            // Without reuse, CarSign is cleared as well, so the new DTO has an empty car sign and
            // both boxes and labels are emptied; focus is left to the callers.
            this.txtCarSign.Text = this.CarSign = string.Empty;
            this.txtCarSign.Tag = null;
            this.CurrentTruck = new CenterTruckLoadTaskDTO
            {
                hasTruckInfo = false,
                firstLoadSite = false,
                linkSiteCode = this.SiteCode,
                linkSiteName = this.SiteName,
                carSign = this.CarSign,
                departType = DepartTypeEnum.Center
            };//赋值车牌

            this.lblNeedCheckTail.Visible = false;
            this.txtTruckTaiCode.Tag = null;
            this.txtTruckTaiCode.Text = string.Empty;
            this.txtCarSign.Text = string.Empty;
            lbOperationCode.Text = string.Empty;
    }

        /// <summary>
        /// 设置车辆信息
        /// </summary>
        /// <returns></returns>
        private CenterTruckLoadTaskDTO SetNewTruckData()
        {
            // Only the four truck fields carry over; loadOperateNo and hasDowngrade are dropped
            // and loadStatus is Default, so StartLoadTruck stays closed until CreateTruckTask
            // succeeds again.
            var truckCode = this.CurrentTruck.truckCode;
            var truckNumber = this.CurrentTruck.truckNumber;
            var tailTruckCode = this.CurrentTruck.tailTruckCode;
            var tailTruckNumber = this.CurrentTruck.tailTruckNumber;

            //赋值车牌
            var truck = new CenterTruckLoadTaskDTO
            {
                truckCode = truckCode,
                truckNumber = truckNumber,
                tailTruckCode = tailTruckCode,
                tailTruckNumber = tailTruckNumber,
                linkSiteCode = this.SiteCode,//网点
                linkSiteName = this.SiteName,//网点
                carSign = this.CarSign,//车牌
                departType = DepartTypeEnum.Center,//自建
                loadStatus = LoadTruckStatus.Default,
                hasTruckInfo = false,
                firstLoadSite = false
            };

            return truck;
        }

    }
}
