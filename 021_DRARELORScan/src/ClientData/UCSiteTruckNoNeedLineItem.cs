/*
 * Hosts a site truck item control in no-line mode and shows the line name of the most recently
 * created task. InitialationControl must run first: it resolves the scan and truck services,
 * configures the inner control, rebuilds the batch car grid form and relays the inner control's
 * callbacks outward. SetSiteToTruck then loads the site's delivery directions into the grid form.
 * StartLoadTruck queues a load-start bill built from the truck cached by GetCarSign, once that
 * truck is ready to start. The grid form is owned here and disposed both on reinitialisation and
 * with the control.
 */
using NewLife.Log;
using NewLife.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.窗体.UserControls;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData
{
    public partial class UCSiteTruckNoNeedLineItem : UserControl
    {
        /// <summary>
        /// Set by InitialationControl and stamped onto every queued load-start bill.
        /// </summary>
        private string Feature;

        /// <summary>
        /// Both services stay null until InitialationControl resolves them, so the other methods
        /// depend on that call.
        /// </summary>
        private IScanService ScanService;
        private StarTruckService TruckService;
        public Action<string> CompletedAction { get; set; }
        //控件输入倒计时后触发事件
        public Action InputingTiggerAction { get; set; }
        //控件输入触发值后触发事件
        public Action InputTiggerAction { get; set; }
        public Action<CreateTruckTaskVO> TaskCreatedAction { get; set; }
        public UCSiteTruckItem UCSiteTruckItemInfo
        {
            get { return ucSiteTruckItemInfo; }
        }

        /// <summary>
        /// Replaced on each InitialationControl call and disposed with this control.
        /// </summary>
        FrmBatchCarGrid BatchCarGridFrm;

        /// <summary>
        /// Cached only by GetCarSign; IsSiteDeliveryCenterOperation and StartLoadTruck read this
        /// cached value, not the inner control's property.
        /// </summary>
        private TruckLoadTaskDTO CurrentTruck = null;
        #region 
        public UCSiteTruckNoNeedLineItem()
        {
            InitializeComponent();
            // The grid form is created by this control rather than added as a child, so it is
            // disposed explicitly here.
            this.Disposed += (sender, e) => BatchCarGridFrm?.Dispose();
        }


        #endregion
        #region 初始化
        public void InitialationControl(string feature)
        {
            Feature = feature;
            ScanService = ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
            TruckService = ObjectContainer.Current.BuildServiceProvider().GetService<StarTruckService>();
            ucSiteTruckItemInfo.SetService(feature);
            ucSiteTruckItemInfo.NoNeedTruckLine = true;
            ucSiteTruckItemInfo.ResetFrom();
            // The previous form is disposed before a new one is built, so repeated initialisation
            // does not leave old forms alive.
            BatchCarGridFrm?.Dispose();
            BatchCarGridFrm = new FrmBatchCarGrid(feature, ScanService, TruckService, true);
            BatchCarGridFrm.ClearForm();
            ucSiteTruckItemInfo.InputingTiggerAction = () =>
            {
                InputingTiggerAction?.Invoke();
            };
            // The controlTrigger argument is dropped; outside listeners get a parameterless
            // callback.
            ucSiteTruckItemInfo.InputTiggerAction = (controlTrigger) =>
            {
                InputTiggerAction?.Invoke();
            };
            ucSiteTruckItemInfo.CompletedAction = (args) =>
            {
                CompletedAction?.Invoke(args);
                // The line name is cleared after outside listeners have run.
                txtLineName.Text = string.Empty;
            };
            ucSiteTruckItemInfo.TaskCreatedAction = (task) =>
            {
                TaskCreatedAction?.Invoke(task);
                // Outside listeners are notified before the new line is pushed into the inner
                // control and the grid form.
                SetTruck(task);
            };
        }
        private void SetTruck(CreateTruckTaskVO taskVO)
        {
            // Only the line id, number and name are taken from the created task.
            SetTruckLineToControl(new SiteTruckLineVO() { lineId = taskVO.lineId, lineNumber = taskVO.lineNumber, lineName = taskVO.lineName });
            txtLineName.Text = taskVO.lineName;
        }
        public string GetCarSign(string siteCode, string billCode)
        {
            // The site and bill codes are not used by SetGetCurrentTruck; the result is null when
            // there is no current truck.
            CurrentTruck = SetGetCurrentTruck(siteCode, billCode);
            return CurrentTruck?.carSign;
        }
        /// <summary>
        /// 操作中心自动创建直接返回true
        /// </summary>
        /// <returns></returns>
        public bool IsSiteDeliveryCenterOperation()
        {
            // With no cached truck (GetCarSign not called, or it found none), the result is false.
            if (CurrentTruck.IsNull())
            {
                return false;
            }
            return CurrentTruck.loadOperateNo.IsNotNull();
        }

        public TruckLoadTaskDTO SetGetCurrentTruck(string siteCode = "", string billCode = "")
        {
            // The arguments are ignored; the result is null when the inner control or its truck is
            // null.
            return ucSiteTruckItemInfo?.CurrentTruck;
        }

        #endregion
        #region 开始集货
        /// <summary>
        /// 设置网点信息
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="siteName"></param>
        /// <param name="lineTruckType">默认网点装车 1-干线出港 2-网点装车 3-转运网点装车 4-转运干线装车</param>
        /// <returns></returns>
        public bool SetSiteToTruck(string siteCode, string siteName, int lineTruckType = (int)SiteTruckType.SiteLoad, bool direction = true)
        {
            // The site is set first, then the delivery directions are reloaded, then focus moves
            // to truck entry; the result is true in every case.
            ucSiteTruckItemInfo.SetSiteInfoResetForm(siteCode, siteName); //设置网点
            SetDeliveriesResetForm(siteCode, siteName, direction);
            ucSiteTruckItemInfo.SetTruckCodeFocus();
            return true;
        }
        /// <summary>
        /// 获取可建车网点维护的流向
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="siteName"></param>
        private List<DeliverDirectionConfigDto> SetDeliveriesResetForm(string siteCode, string siteName, bool direction)
        {
            // Cleared even when direction is false, so directions from a previous site never
            // remain in the grid.
            BatchCarGridFrm.ClearForm();

            var deliverDirections = new List<DeliverDirectionConfigDto>();
            if (direction)
            {
                deliverDirections = TruckService.GetDeliveriesBySite(siteCode);
                if (deliverDirections.IsNotNull() && deliverDirections.Count > 0)
                {
                    // Each direction is stamped with the current site code and name before the
                    // list is handed to the grid form.
                    deliverDirections.ForEach(item =>
                    {
                        item.siteCode = siteCode;
                        item.siteName = siteName;
                    });
                    BatchCarGridFrm.DeliverDirections = deliverDirections;
                    BatchCarGridFrm.InitDeliveries();
                }
            }
            return deliverDirections;
        }
        #endregion
        public void StartLoadTruck(BillModel model)
        {
            // Runs at most once per cached truck, because its status is moved to StartEd below,
            // and a second call returns here.
            if (CurrentTruck.IsNull() || CurrentTruck.loadStatus != LoadTruckStatus.CanStartTruck)
            {
                return;
            }
            // Either an operation number or a car sign is required; with neither, the truck is
            // logged and nothing is queued.
            if (CurrentTruck.loadOperateNo.IsNull() && CurrentTruck.carSign.IsNull())
            {
                XTrace.WriteLine("请先智能分拣获取分拨建车号返回车牌或操作号：" + JsonNetHelper.SerializeObject(CurrentTruck));
                return;
            }
            //开始装车
            var billModel = new BillModel();
            // A new bill gets a fresh id and the PleaseCart kind, then takes its truck fields from
            // the cached truck.
            billModel.Copy(model);
            billModel.Id = ScanService.CreateId();
            billModel.Kind = ScanKinds.PleaseCart;
            billModel.TailBarCode = CurrentTruck.tailTruckCode;
            billModel.TailNumber = CurrentTruck.tailTruckNumber;
            billModel.OldLineNumber = CurrentTruck.oldLineNumber;
            billModel.LineNumber = CurrentTruck.lineNumber;
            billModel.Feature = Feature;
            billModel.LoadOperateNo = CurrentTruck.loadOperateNo;
            billModel.ModifiedLine = CurrentTruck.isModified;
            billModel.TruckBatchNumber = CurrentTruck.batchNumber;
            billModel.TruckNumberType = (int)CurrentTruck.departType;
            billModel.TruckCode = CurrentTruck.truckCode;
            billModel.TruckNumber = CurrentTruck.truckNumber;
            billModel.HasDowngrade = CurrentTruck.hasDowngrade;
            // DepartType is fixed at 1, while the truck's own depart type goes into
            // TruckNumberType above.
            billModel.DepartType = 1;
            //默认建车不打印
            billModel.CodeStatus = (int)UploadCodeStatus.CanAddTruck;
            // The status is marked started before queueing, which blocks a repeat start for this
            // truck.
            CurrentTruck.loadStatus = LoadTruckStatus.StartEd;
            ScanService.AddToQueue(billModel);
            XTrace.WriteLine("start truck 开始装车：" + JsonNetHelper.SerializeObject(CurrentTruck));
        }

        /// <summary>
        /// 设置车辆
        /// </summary>
        /// <param name="truckLine"></param>
        private void SetTruckLineToControl(SiteTruckLineVO truckLine)
        {
            ucSiteTruckItemInfo.SetCurrentTruckLine(truckLine, true);
            // The inner control and the grid form receive the same line so the two stay in step.
            BatchCarGridFrm.SetFormCurrentTruckLine(truckLine);
        }
        /// <summary>
        /// 重置
        /// </summary>
        public void ResetFrom()
        {
            ucSiteTruckItemInfo.ResetFrom();
            // Both the inner control and the grid form are reset, so neither keeps the previous
            // truck or line.
            BatchCarGridFrm.ResetForm();
        }
    }
}
