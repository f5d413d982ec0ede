/*
 * Provides a WinForms control for starting a truck departure without a pre-planned line, wrapping
 * a single-truck item control and a batch-truck grid dialog. InitialationControl must run first:
 * it resolves the services, configures the item control, creates the dialog and routes the item
 * control's callbacks through this control's own actions. SetSiteToTruck loads delivery directions
 * for a site, and the multi-truck checkbox appears only when some exist. SetGetCurrentTruck takes
 * the current truck from the dialog or from the item control, depending on that checkbox, and
 * StartLoadTruck turns it into a queued StartTruck bill. CurrentTruck is the shared state linking
 * GetCarSign, SetGetCurrentTruck, IsSiteDeliveryCenterOperation and StartLoadTruck.
 */
using CxFlatUI;
using NewLife.Log;
using NewLife.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.窗体.UserControls;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData
{
    /// <summary>
    /// 没有预发车的发车控件
    /// </summary>
    public partial class UCSiteTruckNoNeedLineControl : UserControl
    {
        /// <summary>
        /// Relayed from the item control's completion; the line name box is cleared right after it
        /// runs.
        /// </summary>
        public Action<string> CompletedAction { get; set; }

        /// <summary>
        /// 输入触发
        /// </summary>
        public Action InputingTiggerAction { get; set; }

        /// <summary>
        /// 输入框失焦
        /// </summary>
        public Action InputTiggerAction { get; set; }

        /// <summary>
        /// 车辆任务创建
        /// </summary>
        public Action<CreateTruckTaskVO> TaskCreatedAction { get; set; }

        /// <summary>
        /// Exposes the inner single-truck control so callers can drive it directly.
        /// </summary>
        public UCSiteTruckItem UCSiteTruckItemInfo
        {
            get
            {
                return ucSiteTruckItemInfo;
            }
        }

        /// <summary>
        /// 功能
        /// </summary>
        private string Feature;

        /// <summary>
        /// These three stay null until InitialationControl runs, so ResetFrom, SetSiteToTruck,
        /// StartLoadTruck and batch-mode SetGetCurrentTruck throw NullReferenceException if called
        /// before it.
        /// </summary>
        private IScanService ScanService;
        private StarTruckService TruckService;
        /// <summary>
        /// Owned by this control: it is replaced on each initialisation and disposed with the
        /// control, since it is a separate form and not in Controls.
        /// </summary>
        private FrmBatchCarNoLineGrid BatchCarGridFrm;

        /// <summary>
        /// 当前车辆
        /// </summary>
        private TruckLoadTaskDTO CurrentTruck;

        public UCSiteTruckNoNeedLineControl()
        {
            InitializeComponent();
            // The dialog is not a child control, so it must be disposed here explicitly.
            this.Disposed += (sender, e) => BatchCarGridFrm?.Dispose();
        }

        public void InitialationControl(string feature)
        {
            Feature = feature;
            ScanService = ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
            TruckService = ObjectContainer.Current.BuildServiceProvider().GetService<StarTruckService>();

            this.ucSiteTruckItemInfo.SetService(feature);
            this.ucSiteTruckItemInfo.NoNeedTruckLine = true;
            this.ucSiteTruckItemInfo.ResetFrom();

            // Disposes the dialog from any earlier initialisation so repeated calls do not leave
            // forms behind.
            BatchCarGridFrm?.Dispose();
            BatchCarGridFrm = new FrmBatchCarNoLineGrid(feature, ScanService, TruckService, true);
            BatchCarGridFrm.ClearForm();

            ucSiteTruckItemInfo.InputingTiggerAction = () =>
            {
                InputingTiggerAction?.Invoke();
            };
            // The item control's flag is passed on as setRight, so losing focus can also move the
            // multi-truck checkbox.
            ucSiteTruckItemInfo.InputTiggerAction = (inputTrigger) =>
            {
                InputTiggerAction?.Invoke();
                ChangeChkMultipLocation(inputTrigger);
            };
            ucSiteTruckItemInfo.CompletedAction = (args) =>
            {
                CompletedAction?.Invoke(args);
                this.txtLineName.Text = string.Empty;
            };
            // After a task is created, its line is pushed back into the item control and shown in
            // the read-only line name box.
            ucSiteTruckItemInfo.TaskCreatedAction = (task) =>
            {
                TaskCreatedAction?.Invoke(task);
                SetTruck(task);
            };
        }

        private void SetTruck(CreateTruckTaskVO taskVO)
        {
            // Only the line id, number and name are carried over from the created task.
            var truckLine = new SiteTruckLineVO()
            {
                lineId = taskVO.lineId,
                lineNumber = taskVO.lineNumber,
                lineName = taskVO.lineName,
            };
            SetTruckLineToControl(truckLine);
            txtLineName.Text = taskVO.lineName;
        }

        /// <summary>
        /// 获取当前车辆
        /// </summary>
        public string GetCarSign(string siteCode, string billCode)
        {
            // Refreshes CurrentTruck as a side effect and returns null when no truck is found.
            this.CurrentTruck = SetGetCurrentTruck(siteCode, billCode);
            return this.CurrentTruck?.carSign;
        }

        /// <summary>
        /// 是否是分拨中心落地操作
        /// </summary>
        public bool IsSiteDeliveryCenterOperation()
        {
            // With no current truck the answer is false; otherwise a set loadOperateNo marks a
            // distribution-centre landing.
            if (Extensions.IsNull(CurrentTruck))
            {
                return false;
            }

            return CurrentTruck.loadOperateNo.IsNotNull();
        }

        /// <summary>
        /// 设置获取当前车辆
        /// </summary>
        public TruckLoadTaskDTO SetGetCurrentTruck(string siteCode = "", string billCode = "")
        {
            // Cleared first so a failed lookup leaves null rather than the previous truck.
            CurrentTruck = null;
            if (chkMultipTurck.Checked)
            {
                //单号匹配目的地（批量车）
                var direction = TruckService.GetDeliveryByBillCode(new SiteTruckDeliveryReq()
                {
                    billCode = billCode,
                    nextSiteCode = siteCode
                });

                // In batch mode the bill's destination is fetched by bill code and next site, and
                // the dialog picks the truck configured for that direction.
                CurrentTruck = BatchCarGridFrm.GetCurrentTruck(direction);
            }
            else
            {
                CurrentTruck = ucSiteTruckItemInfo?.CurrentTruck;
            }

            return CurrentTruck;
        }


        /// <summary>
        /// 设置下一场
        /// </summary>
        public bool SetSiteToTruck(string siteCode, string siteName, int lineTruckType = 2, bool direction = true)
        {
            // Order matters: the site goes to the item control, then the directions are loaded,
            // then focus moves to the truck code box.
            this.ucSiteTruckItemInfo.SetSiteInfoResetForm(siteCode, siteName);

            SetDeliveriesResetForm(siteCode, siteName, direction);

            ucSiteTruckItemInfo.SetTruckCodeFocus();

            // Always returns true.
            return true;
        }

        /// <summary>
        /// 设置获取的车辆信息到批量车辆表格
        /// </summary>
        private List<DeliverDirectionConfigDto> SetDeliveriesResetForm(string siteCode, string siteName, bool direction)
        {
            // Clears the grid first so directions from a previous site do not remain.
            BatchCarGridFrm.ClearForm();

            var deliverDirections = new List<DeliverDirectionConfigDto>();
            if (direction)
            {
                deliverDirections = TruckService.GetDeliveriesBySite(siteCode);

                if (deliverDirections.IsNotNull() && deliverDirections.Count > 0)
                {
                    deliverDirections.ForEach(item =>
                    {
                        // Each direction is tagged with the site code and name passed in before it
                        // is handed to the dialog.
                        item.siteCode = siteCode;
                        item.siteName = siteName;
                    });
                    BatchCarGridFrm.DeliverDirections = deliverDirections;

                    //单号匹配目的地（批量车）
                    //根据下一场DB查询获取批量配置
                    BatchCarGridFrm.InitDeliveries();

                    chkMultipTurck.Visible = true;
                    chkMultipTurck.BringToFront();
                }
            }

            // This covers direction being false, a null result and an empty list: the checkbox is
            // unchecked and hidden, so SetGetCurrentTruck falls back to the item control.
            if (deliverDirections.IsNull() || deliverDirections.Count == 0)
            {
                chkMultipTurck.Checked = false;
                chkMultipTurck.Visible = false;
            }
            return deliverDirections;
        }

        public void StartLoadTruck(BillModel model)
        {
            // Only a truck in CanStartTruck status departs; any other state is ignored without
            // logging.
            if (Extensions.IsNull(CurrentTruck) || CurrentTruck.loadStatus != LoadTruckStatus.CanStartTruck)
            {
                return;
            }
            // A truck needs either an operation number or a car sign; with neither, it is logged
            // and skipped.
            if (Extensions.IsNull(CurrentTruck.loadOperateNo) && Extensions.IsNull(CurrentTruck.carSign))
            {//车辆必须有一个车辆标识
                XTrace.WriteLine("发车异常：" + JsonNetHelper.SerializeObject(CurrentTruck));
                return;
            }

            // The scanned bill is copied, given a new id, and then overwritten with the truck's
            // fields.
            var task = new BillModel();
            task.Copy(model);
            task.Id = ScanService.CreateId();
            task.Kind = ScanKinds.StartTruck;
            task.TailBarCode = CurrentTruck.tailTruckCode;
            task.TailNumber = CurrentTruck.tailTruckNumber;
            task.OldLineNumber = CurrentTruck.oldLineNumber;
            task.LineNumber = CurrentTruck.lineNumber;
            task.Feature = Feature;
            task.LoadOperateNo = CurrentTruck.loadOperateNo;
            task.ModifiedLine = CurrentTruck.isModified;
            task.TruckBatchNumber = CurrentTruck.batchNumber;
            task.TruckNumberType = (int)CurrentTruck.departType;
            task.TruckCode = CurrentTruck.truckCode;
            task.TruckNumber = CurrentTruck.truckNumber;
            task.HasDowngrade = CurrentTruck.hasDowngrade;
            task.DepartType = (int)BillFlowDirectionTypeEnum.Send;
            task.CodeStatus = (int)BillStatusEnum.Normal;

            // Marking the truck started before queuing makes a second call for the same truck stop
            // at the status check.
            CurrentTruck.loadStatus = LoadTruckStatus.StartEd;
            ScanService.AddToQueue(task);
            XTrace.WriteLine("发车：" + JsonNetHelper.SerializeObject(CurrentTruck));
        }

        /// <summary>
        /// 设置车辆
        /// </summary>

        private void SetTruckLineToControl(SiteTruckLineVO truckLine)
        {
            ucSiteTruckItemInfo.SetCurrentTruckLine(truckLine, true);
        }

        public void ResetFrom()
        {
            ucSiteTruckItemInfo.ResetFrom();
            BatchCarGridFrm.ResetForm();
        }

        #region 事件

        /// <summary>
        /// 多车配置
        /// </summary>
        private void chkMultipTurck_CheckedChanged(object sender, EventArgs e)
        {
            // Checked switches to batch mode: the single-truck item is hidden, the config button
            // is shown and the checkbox moves left.
            if (chkMultipTurck.Checked)
            {
                this.cxFlatBtnMutipleTruckConfig.Visible = true;
                this.ucSiteTruckItemInfo.Visible = false;
                this.lbRequireCarSign.Visible = false;

                ChangeChkMultipLocation(false);
            }
            else
            {
                this.cxFlatBtnMutipleTruckConfig.Visible = false;
                this.ucSiteTruckItemInfo.Visible = true;

                this.lbRequireCarSign.Visible = true;
            }
            // Both branches clear the line name and reset the item control.
            this.txtLineName.Text = string.Empty;

            ucSiteTruckItemInfo.ResetFrom();
        }

        private void ChangeChkMultipLocation(bool setRight = true)
        {
            if (setRight)
            {
                // Right position is item width plus 423; with the designer width of 779 that gives
                // x = 1202.
                chkMultipTurck.Location = new Point(ucSiteTruckItemInfo.Width + 423, chkMultipTurck.Location.Y);
            }
            else
            {
                // Left position is item X plus 350; with the designer X of 58 that gives x = 408.
                chkMultipTurck.Location = new Point(ucSiteTruckItemInfo.Location.X + 350, chkMultipTurck.Location.Y);
            }
        }

        /// <summary>
        /// 多车直连配置
        /// </summary>
        private void cxFlatBtnMutipleTruckConfig_Click(object sender, EventArgs e)
        {
            // Opens the batch-truck grid as a modal dialog.
            BatchCarGridFrm.ShowDialog();
        }

        #endregion
    }
}
