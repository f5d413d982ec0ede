/*
 * Manages truck loading for one destination site: a truck-line combo box, a single-truck item
 * control, and a batch form for multi-truck loading. InitialationControl must run first, because
 * it resolves the services, builds the batch form and connects the item control's callbacks to
 * this control's public actions. SetSiteToTruck then loads delivery directions and truck lines for
 * a site. Changing the selected line sends it to both the item control and the batch form, and a
 * task is created when single-truck mode is on. SetGetCurrentTruck takes the truck from whichever
 * mode the checkbox selects, and StartLoadTruck queues a start-load bill for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.窗体.UserControls;
using NewLife.Model;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.Client.Services;
using NewLife.Log;

namespace DRARELOR.Scan.ClientData
{
    public partial class UCSiteTruckControl : UserControl
    {
        private string Feature;
        private IScanService ScanService;
        private StarTruckService TruckService;
        private FrmBatchCarGrid BatchCarGridFrm;
        /// <summary>
        /// Set by SetGetCurrentTruck and replaced with an empty DTO on completion or reset;
        /// StartLoadTruck and IsSiteDeliveryCenterOperation read it.
        /// </summary>
        private TruckLoadTaskDTO CurrentTruck;

        /// <summary>
        /// Stored by SetSiteToTruck and read by SetTurckLine to preselect a line;
        /// SetSiteToTruckWithCheckBox leaves it unchanged, so it reuses the last stored value.
        /// </summary>
        private string defaultLineNumber;

        public Action<string> CompletedAction { get; set; }
        public Action InputTiggerAction { get; set; }

        public Action InputingTiggerAction { get; set; }
        public Action<CreateTruckTaskVO> TaskCreatedAction { get; set; }

        public UCSiteTruckControl()
        {
            InitializeComponent();
            // The batch form is not in Controls, so disposing this control would not reach it; it
            // is disposed here instead.
            this.Disposed += (sender, e) => BatchCarGridFrm?.Dispose();
        }
        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="feature"></param>
        public void InitialationControl(string feature)
        {
            this.Feature = feature;
            this.ScanService = ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
            TruckService = ObjectContainer.Current.BuildServiceProvider().GetService<StarTruckService>();

            this.ucSiteTruckItemInfo.SetService(feature);
            this.ucSiteTruckItemInfo.ResetFrom();

            // Calling this method again disposes the earlier batch form before building a new one.
            this.BatchCarGridFrm?.Dispose();
            this.BatchCarGridFrm = new FrmBatchCarGrid(feature, this.ScanService, TruckService, false);
            this.BatchCarGridFrm.ClearForm();

            // The lambdas read the outer action properties when they run, so handlers assigned
            // after this call are still used.
            ucSiteTruckItemInfo.InputingTiggerAction = () => this.InputingTiggerAction?.Invoke();

            ucSiteTruckItemInfo.InputTiggerAction = controlTrigger =>
            {
                this.InputTiggerAction?.Invoke();
                // The flag from the item control chooses the checkbox offset in
                // ChangeChkMultipLocation.
                ChangeChkMultipLocation(controlTrigger);
            };

            ucSiteTruckItemInfo.CompletedAction = (args) =>
            {
                // Control.Invoke runs the label update on the label's UI thread, so this callback
                // can be raised from another thread.
                this.lbOperationCode.Invoke(new Action(() => { lbOperationCode.Visible = false; lbOperationCode.Text = string.Empty; }));
                // An empty DTO, not null, so StartLoadTruck's status check rejects it rather than
                // its null check.
                CurrentTruck = new TruckLoadTaskDTO();
                CompletedAction?.Invoke(args);
            };
            ucSiteTruckItemInfo.TaskCreatedAction = (task) =>
            {
                // Shows the new task's operation number until the next completion hides it.
                this.lbOperationCode.Invoke(new Action(() => { lbOperationCode.Visible = true; lbOperationCode.Text = task.loadOperateNo; }));
                TaskCreatedAction?.Invoke(task);
            };
        }

        public SiteTruckLineVO CurrentTruckLine()
        {
            // Returns null when nothing is selected; the 'as' cast also gives null for items of
            // another type.
            if (cbTruckLine.SelectedItem.IsNull())
            {
                return null;
            }
            else
            {
                return cbTruckLine.SelectedItem as SiteTruckLineVO;
            }
        }

        public bool IsSiteDeliveryCenterOperation()
        {
            if (CurrentTruck.IsNull())
            {
                return false;
            }
            // True only when the current truck has a load operation number.
            return CurrentTruck.loadOperateNo.IsNotNull();
        }

        public TruckLoadTaskDTO SetGetCurrentTruck(string siteCode = "", string billCode = "")
        {
            // Cleared first, so if a lookup below throws, the previous truck is not left in place.
            CurrentTruck = null;
            if (chkMultipTurck.Checked)
            {
                // Multi-truck mode: the delivery direction is found from the bill code and next
                // site, and the batch form picks the truck for that direction.
                var direction = TruckService.GetDeliveryByBillCode(new SiteTruckDeliveryReq { billCode = billCode, nextSiteCode = siteCode });
                CurrentTruck = BatchCarGridFrm.GetCurrentTruck(direction);
            }
            else
            {
                // Single-truck mode: the item control's truck, which may be null.
                CurrentTruck = ucSiteTruckItemInfo?.CurrentTruck;
            }
            return CurrentTruck;
        }

        public bool SetSiteToTruck(string siteCode, string siteName, string lineNumber = "", int lineTruckType = 2, bool direction = true)
        {
            defaultLineNumber = lineNumber;

            this.ucSiteTruckItemInfo.SetSiteInfoResetForm(siteCode, siteName);

            // Deliveries are loaded before lines because selecting a line checks
            // chkMultipTurck.Checked, and this step may uncheck it.
            SetDeliveriesResetForm(siteCode, siteName, direction);
            return SetTurckLine(siteCode, lineTruckType);
        }

        public bool SetSiteToTruckWithCheckBox(string siteCode, string siteName)
        {
            // Same defaults as SetSiteToTruck.
            var lineTruckType = 2;
            var direction = true;
            this.ucSiteTruckItemInfo.SetSiteInfoResetForm(siteCode, siteName);
            SetDeliveriesResetForm(siteCode, siteName, direction);
            return SetTurckLine(siteCode, lineTruckType);
        }

        private List<DeliverDirectionConfigDto> SetDeliveriesResetForm(string siteCode, string siteName, bool direction)
        {
            // Cleared on every call so directions from the previous site do not remain.
            BatchCarGridFrm.ClearForm();
            var deliveries = new List<DeliverDirectionConfigDto>();
            if (direction)
            {
                deliveries = TruckService.GetDeliveriesBySite(siteCode);
                if (deliveries.IsNotNull() && deliveries.Count > 0)
                {
                    deliveries.ForEach(item =>
                    {
                        // Each config is stamped with the site before being handed to the batch
                        // form.
                        item.siteCode = siteCode;
                        item.siteName = siteName;
                    });
                    BatchCarGridFrm.DeliverDirections = deliveries;
                    BatchCarGridFrm.InitDeliveries();
                    chkMultipTurck.Visible = true;
                    chkMultipTurck.BringToFront();
                }
            }
            // Covers direction false as well as a null or empty result; unchecking raises
            // CheckedChanged when the box was checked, which restores the single-truck view.
            if (deliveries.IsNull() || deliveries.Count == 0)
            {
                chkMultipTurck.Checked = false;
                chkMultipTurck.Visible = false;
            }

            return deliveries;
        }



        private bool SetTurckLine(string siteCode, int lineTruckType = 2)
        {
            // A null site returns false and leaves the combo box as it was.
            if (siteCode.IsNull()) return false;

            var lines = TruckService.GetTruckLineBySite(new SiteTruckLineReq { nextSiteCode = siteCode, lineTruckType = lineTruckType });
            if (lines.IsNull() || lines.Count == 0)
            {
                // No lines: the combo box is emptied, the whole form is reset, and the caller gets
                // false.
                this.cbTruckLine.Text = string.Empty;
                this.cbTruckLine.SelectedIndex = -1;
                this.cbTruckLine.DataSource = new List<SiteTruckLineVO>();
                ResetFrom();
                return false;
            }

            //因为有降级时线路显示需要指定颜色--颜色定了true。线路=绿色，未知线路=红色  
            lines.ForEach(item =>
            {
                // Lines with serverError mark matching trucks as downgraded.
                if (item.serverError)
                {
                    SetLineDowngrade(item);
                }
            });
            // The handler is detached while DataSource and selection change, so it does not fire
            // during binding; it is attached again and called once explicitly below.
            this.cbTruckLine.SelectedIndexChanged -= CbxTruckLineControl_SelectedIndexChanged;
            this.cbTruckLine.DataSource = lines;
            if (lines.Count > 0)
            {
                if (defaultLineNumber.IsNotNull())
                {
                    // Example: defaultLineNumber "L2" with lines L1, L2, L3 gives index 1; when
                    // there is no match, the first line is used.
                    var index = lines.FindIndex(x => x.lineNumber == defaultLineNumber);
                    if (index > -1)
                    {
                        this.cbTruckLine.SelectedItem = lines[index];
                        this.cbTruckLine.SelectedIndex = index;
                        this.cbTruckLine.SelectedIndexChanged += CbxTruckLineControl_SelectedIndexChanged;
                        // Called directly because the selection changed while the handler was
                        // detached.
                        CbxTruckLineControl_SelectedIndexChanged(this.cbTruckLine, EventArgs.Empty);
                        return true;
                    }
                }
                this.cbTruckLine.SelectedItem = lines.FirstOrDefault();
                this.cbTruckLine.SelectedIndex = 0;
            }
            this.cbTruckLine.SelectedIndexChanged += CbxTruckLineControl_SelectedIndexChanged;
            CbxTruckLineControl_SelectedIndexChanged(this.cbTruckLine, EventArgs.Empty);
            return true;


        }

        /// <summary>
        /// 装车开始
        /// </summary>
        /// <param name="model"></param>
        public void StartLoadTruck(BillModel model)
        {
            // Only a truck in CanStartTruck proceeds; it is set to StartEd below, so a second call
            // for the same truck returns here.
            if (CurrentTruck.IsNull() || CurrentTruck.loadStatus != LoadTruckStatus.CanStartTruck)
            {
                return;
            }
            // A truck without an operation number needs a carSign; otherwise it is only logged and
            // no bill is queued.
            if (CurrentTruck.loadOperateNo.IsNull())
            {
                if (CurrentTruck.carSign.IsNull())
                {
                    //强制补车缀需要手输扫描
                    XTrace.WriteLine("强制补车缀不存在" + JsonNetHelper.SerializeObject(CurrentTruck));
                    return;
                }
            }
            // The fields set below go on the new bill, not on the caller's model.
            var bill = new BillModel();
            bill.Copy(model);
            bill.Id = ScanService.CreateId();
            bill.Kind = DRARELOR.Scan.Models.ScanKinds.StartTruckLoadBill;
            bill.TailBarCode = CurrentTruck.tailTruckCode;
            bill.TailNumber = CurrentTruck.tailTruckNumber;
            bill.OldLineNumber = CurrentTruck.oldLineNumber;
            bill.LineNumber = CurrentTruck.lineNumber;
            bill.Feature = this.Feature;
            bill.LoadOperateNo = CurrentTruck.loadOperateNo;
            bill.ModifiedLine = CurrentTruck.isModified;
            bill.TruckBatchNumber = CurrentTruck.batchNumber;
            bill.TruckNumberType = (int)CurrentTruck.departType;
            bill.TruckCode = CurrentTruck.truckCode;
            bill.TruckNumber = CurrentTruck.truckNumber;
            bill.HasDowngrade = CurrentTruck.hasDowngrade;
            bill.DepartType = (int)CarType.Normal;
            bill.CodeStatus = (int)YNTypeEnum.NO;

            // Status changes before queueing, which blocks repeat starts for this truck.
            CurrentTruck.loadStatus = LoadTruckStatus.StartEd;

            this.ScanService.AddToQueue(bill);
            XTrace.WriteLine("未装车--->已装车" + JsonNetHelper.SerializeObject(CurrentTruck));
        }

        private void CbxTruckLineControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when the data source is empty or has just been replaced.
            if (cbTruckLine.SelectedItem.IsNull())
            {
                return;
            }
            var truckLine = cbTruckLine.SelectedItem as SiteTruckLineVO;
            SetTruckLineToControl(truckLine);
        }
        /// <summary>
        /// 关联task到捆显示界面
        /// </summary>
        /// <param name="truckLine"></param>
        private void SetTruckLineToControl(SiteTruckLineVO truckLine)
        {
            // The line goes to both the item control and the batch form, so either mode has it.
            ucSiteTruckItemInfo.SetCurrentTruckLine(truckLine, false);
            BatchCarGridFrm.SetFormCurrentTruckLine(truckLine);
            // In multi-truck mode, task creation is left to the batch form.
            if (chkMultipTurck.Checked) { return; }
            ucSiteTruckItemInfo.CreateTruckTask(false, false);
        }

        public void ResetFrom()
        {
            CurrentTruck = new TruckLoadTaskDTO();
            this.ucSiteTruckItemInfo.ResetFrom();
            BatchCarGridFrm.ResetForm();
        }

        private void SetLineDowngrade(SiteTruckLineVO truckLineVO)
        {
            //对当前捆需要设置值
            var truck = ucSiteTruckItemInfo?.CurrentTruck;
            // Only the item's truck on the same line number is flagged.
            if (truck.IsNotNull() && truck.lineNumber == truckLineVO.lineNumber)
            {
                truck.lineHasDowngrade = true;
            }

            //对排车界面的捆需要设置值
            var truckItems = BatchCarGridFrm.UCSiteTruckItems;
            // Trucks configured in the batch form get the same flag.
            if (truckItems.IsNotNull())
            {
                truckItems.ForEach(item =>
                 {
                     if (item.CurrentTruck.IsNotNull()
                     && item.CurrentTruck.lineNumber == truckLineVO.lineNumber)
                     {
                         item.CurrentTruck.lineHasDowngrade = true;
                     }
                });
            }
        }

        private void chkMultipTurck_CheckedChanged(object sender, EventArgs e)
        {
            // Multi-truck mode shows the config button, hides the single item and moves the
            // checkbox to the shorter offset.
            if (chkMultipTurck.Checked)
            {
                this.cxFlatBtnMutipleTruckConfig.Visible = true;
                this.ucSiteTruckItemInfo.Visible = false;
                ChangeChkMultipLocation(false);//常规位置
            }
            else
            {
                this.cxFlatBtnMutipleTruckConfig.Visible = false;
                this.ucSiteTruckItemInfo.Visible = true;
            }
            // Runs on every toggle, dropping the item's current truck.
            ucSiteTruckItemInfo.ResetFrom();

        }

        private void ChangeChkMultipLocation(bool setRight = true)
        {
            if (setRight)
            {
                // Example: with the item at X 322, the checkbox moves to X 1002 here or to X 672
                // in the other branch; Y is kept.
                chkMultipTurck.Location = new Point(ucSiteTruckItemInfo.Location.X + 680, chkMultipTurck.Location.Y);
            }
            else
            {
                chkMultipTurck.Location = new Point(ucSiteTruckItemInfo.Location.X + 350, chkMultipTurck.Location.Y);
            }

        }

        private void cxFlatBtnMutipleTruckConfig_Click(object sender, EventArgs e)
        {
            // A selected line is required before the batch form opens.
            if (cbTruckLine.SelectedItem.IsNull())
            {
                MBOX.Show("请选择目的地分拨中心后操作", "提示", false);
                return;
            }
            // Opens the form built in InitialationControl modally; the same instance is shown on
            // each click.
            BatchCarGridFrm.ShowDialog();
        }
    }
}
