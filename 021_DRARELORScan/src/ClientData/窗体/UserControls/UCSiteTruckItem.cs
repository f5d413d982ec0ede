/*
 * Runs one site-unloading entry: a first truck barcode scanned into the main box is looked up
 * through TruckService and stored in the head or tail slot of CurrentTruck according to the
 * returned type, and when a second part is needed the completion panel opens so a second scan can
 * fill the other slot. Once the codes and the line are complete, CreateTruckTask asks the service
 * for an unloading task, stores its operate number and status in CurrentTruck and shows the
 * Complete button, whose click confirms the task through a dialog and the service. CurrentTruck is
 * the state every handler reads and writes. SetSiteInfoResetForm should run before scanning,
 * because ResetFrom copies SiteCode into linkSiteCode and task creation needs that value; progress
 * is reported to the host through the public Action callbacks.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;
using static System.MBOX;
using NewLife;
using NewLife.Log;
using NewLife.Model;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;

namespace DRARELOR.Scan.ClientData.窗体.UserControls
{
    /// <summary>
    /// 网点卸车 单项
    /// </summary>
    public partial class UCSiteTruckItem : System.Windows.Forms.UserControl
    {
        private string deliveryCode;
        private string deliverDirection;
        /// <summary>
        /// Holds the scanned codes, the line and the task state of the entry in progress; ResetFrom
        /// replaces it with a new object and ReSetCurrentTruck clears only its task fields.
        /// </summary>
        private TruckLoadTaskDTO currentTruck;
        private Action inputingTiggerAction;
        private Action<bool> inputTiggerAction;
        private Action<string> completedAction;
        private Action<CreateTruckTaskVO> taskCreatedAction;
        private bool noNeedTruckLine;
        private SiteTruckLineVO currentTruckLine;
        private bool preLoad;
        private IScanService scanService;
        private StarTruckService truckService;
        /// <summary>
        /// Set by SetService and copied into the BillModel sent when the task is completed.
        /// </summary>
        private string Feature;
        private string SiteCode;
        private string SiteName;
        /// <summary>
        /// Result of the site lookup in SetTruckNeedOnlyTail; when true a head-type scan (type 1)
        /// is rejected and a tail code alone is enough to create the task.
        /// </summary>
        private bool NeedOnlyTruckTail;

        /// <summary>
        /// 当前交接单
        /// </summary>
        public string DeliveryCode
        {
            get => deliveryCode;
            set => deliveryCode = value;
        }

        /// <summary>
        /// 交接单 方向
        /// </summary>
        public string DeliverDirection
        {
            get => deliverDirection;
            set => deliverDirection = value;
        }

        /// <summary>
        /// 小车 Task DTO
        /// </summary>
        public TruckLoadTaskDTO CurrentTruck
        {
            get => currentTruck;
            set => currentTruck = value;
        }

        /// <summary>
        /// 正在输入触发考核事件
        /// </summary>
        public Action InputingTiggerAction
        {
            // Fired once a scan is about to be processed; the main box fires it after a successful
            // lookup, the completion box fires it before its lookup.
            get => inputingTiggerAction;
            set => inputingTiggerAction = value;
        }

        /// <summary>
        /// 录入框，清除按钮显示隐藏触发考核事件
        /// </summary>
        public Action<bool> InputTiggerAction
        {
            // Receives the controlTrigger value computed by the scan handlers and by
            // CreateTruckTask, each time the Complete button is repositioned.
            get => inputTiggerAction;
            set => inputTiggerAction = value;
        }

        /// <summary>
        /// 完毕时
        /// </summary>
        public Action<string> CompletedAction
        {
            // Called with loadOperateNo after completion, both when the service confirms and when
            // the bill is queued after an ApiException.
            get => completedAction;
            set => completedAction = value;
        }

        /// <summary>
        /// 创建网点卸车任务成功时回调
        /// </summary>
        public Action<CreateTruckTaskVO> TaskCreatedAction
        {
            // Invoked with the service result after every successful task creation, by both
            // creation methods.
            get => taskCreatedAction;
            set => taskCreatedAction = value;
        }

        /// <summary>
        /// 是否不需要设置来车班次
        /// </summary>
        public bool NoNeedTruckLine
        {
            // When true the line check in CreateTruckTask is skipped, notCreateStationPlan is sent
            // as 1, and the line fields are taken from the service result.
            get => noNeedTruckLine;
            set => noNeedTruckLine = value;
        }

        /// <summary>
        /// 当前来车班次
        /// </summary>
        public SiteTruckLineVO CurrentTruckLine
        {
            get => currentTruckLine;
            set => currentTruckLine = value;
        }

        ///<summary>
        /// 是否预装车
        /// </summary>
        public bool PreLoad
        {
            // When true CreateTruckTask creates the task without checking which truck codes were
            // scanned.
            get => preLoad;
            set => preLoad = value;
        }

        private IScanService ScanService
        {
            get => scanService;
            set => scanService = value;
        }

        private StarTruckService TruckService
        {
            get => truckService;
            set => truckService = value;
        }

        public UCSiteTruckItem()
        {
            InitializeComponent();

            // Starts with an empty DTO so the handlers can write into it before ResetFrom runs.
            CurrentTruck = new TruckLoadTaskDTO();
            // Both services are resolved from ObjectContainer once, at construction, and kept for
            // the life of the control.
            ScanService = ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
            TruckService = ObjectContainer.Current.BuildServiceProvider().GetService<StarTruckService>();
        }

        /// <summary>
        /// Only stores the feature string; no service is changed here.
        /// </summary>
        public void SetService(string feature)
        {
            this.Feature = feature;
        }

        /// <summary>
        /// 设置网点信息，并重置表单
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="siteName"></param>
        public void SetSiteInfoResetForm(string siteCode, string siteName)
        {
            SiteCode = siteCode;
            SiteName = siteName;
            // Queries the site rule with a fresh, blank line object, so NeedOnlyTruckTail reflects
            // the new site before any line is chosen.
            SetTruckNeedOnlyTail(new SiteTruckLineVO());
            // Runs after SiteCode and SiteName are set so the new CurrentTruck carries them as
            // linkSiteCode and linkSiteName.
            ResetFrom();
        }

        /// <summary>
        /// 设置当前班次信息
        /// </summary>
        /// <param name="siteTruckLineVO"></param>
        public void SetCurrentTruckLine(SiteTruckLineVO siteTruckLineVO, bool noNeedTruckLine = false)
        {
            this.CurrentTruckLine = siteTruckLineVO;

            // Re-queries the tail-only rule for the chosen line, since the rule is looked up per
            // line number.
            SetTruckNeedOnlyTail(siteTruckLineVO);

            // The noNeedTruckLine parameter is distinct from the NoNeedTruckLine property and is
            // not stored; it only suppresses focus, and focus is also skipped when called from a
            // non-UI thread.
            if (!txtTruckTaiCode.InvokeRequired && !noNeedTruckLine)
            {
                txtTruckTaiCode.Focus();
            }
        }

        /// <summary>
        /// 外部调用设置输入框焦点
        /// </summary>
        public void SetTruckCodeFocus()
        {
            txtTruckTaiCode.Focus();
        }

        /// <summary>
        /// 查询统一的网点是否支持只录入尾车重量
        /// </summary>
        private void SetTruckNeedOnlyTail(SiteTruckLineVO siteTruckLineVO)
        {
            NeedOnlyTruckTail = TruckService.SiteNeedOnlyTruckTail(new NeedOnlyTruckVO()
            {
                lineNumber = siteTruckLineVO.IsNotNull() ? siteTruckLineVO.lineNumber : ""
            });
        }

        #region 事件调用函数

        /// <summary>
        /// Places the Complete button after the panel when it is shown and at the panel's left edge
        /// otherwise; with the designer layout that is X 273 + 325 = 598 or X 273, at Y 15.
        /// </summary>
        private void SetCompleteBtnLocation(bool controlTrigger)
        {
            if (panelCompletion.Visible)
            {
                cxFlatBtnCompltedTruckLoad.Location = new System.Drawing.Point(panelCompletion.Location.X + panelCompletion.Width, 15);
            }
            else
            {
                cxFlatBtnCompltedTruckLoad.Location = new System.Drawing.Point(panelCompletion.Location.X, 15);
            }

            InputTiggerAction?.Invoke(controlTrigger);
        }

        private void txtTruckTaiCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys rejected by InputTBXHelper.Rule1 end handling before anything else, then an
            // empty box, and only Enter goes on to the lookup.
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                return;
            }

            if (txtTruckTaiCode.Text.IsNullOrEmpty())
            {
                return;
            }

            if (e.KeyChar != (char)Keys.Enter)
            {
                return;
            }

            // The trimmed box text is looked up as a truck code; the result decides which slot of
            // CurrentTruck is filled.
            var truckCar = TruckService.GetTruckByTailCode(new SiteTruckScanBillReq()
            {
                truckCode = txtTruckTaiCode.Text.Trim()
            });
            //后端返回空结果||后端返回条码为空 || 查询网点是否不支持头车录头车录入//
            if (truckCar.IsNull() || truckCar.truckCode.IsNull() || (NeedOnlyTruckTail && truckCar.truckNumberType == 1))
            {
                CurrentTruck.truckCode = string.Empty;
                CurrentTruck.truckNumber = string.Empty;
                txtTruckTaiCode.Text = string.Empty;
                txtTruckTaiCode.Tag = null;
                return;
            }

            InputingTiggerAction?.Invoke();
            // firstTruckType is kept so the completion handler can tell which slot the second scan
            // belongs to and reject a second scan of the same type.
            CurrentTruck.truckHasDowngrade = truckCar.isDowngrade;
            CurrentTruck.firstTruckType = truckCar.truckNumberType;
            //小车尾小车条码 后端返回是尾或者头
            if (truckCar.truckNumberType == 2)
            {
                CurrentTruck.tailTruckCode = truckCar.truckCode;
                CurrentTruck.tailTruckNumber = truckCar.truckNumber;
            }
            else
            {
                CurrentTruck.truckCode = truckCar.truckCode;
                CurrentTruck.truckNumber = truckCar.truckNumber;
            }
            // Tag keeps the lookup result; the box shows the truck number, or the code when the
            // number is missing.
            txtTruckTaiCode.Tag = truckCar;
            txtTruckTaiCode.Text = truckCar.truckNumber.IsNull() ? truckCar.truckCode : truckCar.truckNumber;


            // Defaults to true and stays true on the two-scan path, so InputTiggerAction receives
            // true while the completion panel is open.
            bool controlTrigger = true;
            // 已经获取到车数据，判断是否需要录入小车尾重量
            if (truckCar.truckNumberType == 3 || NeedOnlyTruckTail || truckCar.isDowngrade)// 已经录入了 联合车条码||需要录入小车尾重量||已降级     不需要录入虚拟条码、注释头车条码
            {
                // Returns true on success or when the replace-task dialog is cancelled, false when
                // codes, line or service result are missing.
                controlTrigger = CreateTruckTask(true, true);
                //联合车
                if (truckCar.truckNumberType == 3)
                {
                    // A combined truck always reports false, whatever the creation result.
                    controlTrigger = false;
                }
            }
            else
            {
                //填写完成字段有绑定统一的点击事件
                lbTruckCompletion.Text = string.Format("请录入小{0}重", (truckCar.truckNumberType == 2 ? "头" : "尾"));//区分头尾小车标识
                cxTruckCompletion.Hint = string.Format("小{0}条码", (truckCar.truckNumberType == 2 ? "头" : "尾"));//区分头尾小车标识
                cxFlatBtnCompltedTruckLoad.Visible = false;
                cxTruckCompletion.Text = string.Empty;
                panelCompletion.Visible = true;
                cxTruckCompletion.Focus();
            }

            // Runs on every path past the lookup so the button follows the panel's new visibility.
            SetCompleteBtnLocation(controlTrigger);
        }

        /// <summary>
        /// 创建网点卸车任务 转运中心不限制来车班次时对应的事件函数在 UCSiteTruckItem 界面不用写
        /// </summary>
        /// <returns>不返回 任务ID是因为在创建任务过程中不需要使用</returns>
        public bool CreateTruckTask(bool controlTrigger = false, bool isNormalCar = false)
        {
            // An existing task with a non-default status is only replaced after confirmation;
            // Cancel returns controlTrigger and keeps the old task fields untouched.
            if (CurrentTruck.loadOperateNo.IsNotNull() && CurrentTruck.loadStatus != LoadTruckStatus.Default)
            {
                XTrace.WriteLine("【对话框】是否创建新任务请求参数" + JsonNetHelper.SerializeObject(CurrentTruck));
                if (DialogResult.Cancel == MBOX.Show("是否创建新任务，会丢失之前未完成的", "创建新任务", true))
                {
                    return controlTrigger;
                }
            }

            // Clears the previous task's sign, batch, operate number and status but keeps the
            // scanned codes and line.
            ReSetCurrentTruck();
            // On the single-scan path the second-scan box and the tail slot are cleared and the
            // panel hidden, except on a tail-only site where the tail slot holds the only code.
            if (isNormalCar && !NeedOnlyTruckTail)
            {
                //界面数据刷新
                cxTruckCompletion.Text = "";
                cxTruckCompletion.Tag = null;
                CurrentTruck.tailTruckCode = string.Empty;
                CurrentTruck.tailTruckNumber = string.Empty;
                panelCompletion.Visible = false;
            }
            cxFlatBtnCompltedTruckLoad.Visible = false;

            //未选择班次
            if (!NoNeedTruckLine)
            {
                // With a line required, a missing line or line number returns false before any
                // service call.
                if (CurrentTruckLine.IsNull() || CurrentTruckLine.lineNumber.IsNull())
                {
                    XTrace.WriteLine($"【运行参数】{nameof(CurrentTruckLine)}为空或者LineNumber为空");
                    return false;
                }
            }

            //OLDLINENUMBER就是当前班次
            if (CurrentTruckLine.IsNotNull())
            {
                var currentTrip = CurrentTruckLine;
                if (currentTrip.IsNotNull() && currentTrip.lineNumber.IsNotNull())
                {
                    CurrentTruck.oldLineId = currentTrip.lineId;
                    CurrentTruck.oldLineNumber = currentTrip.lineNumber;

                    CurrentTruck.lineId = currentTrip.lineId;
                    CurrentTruck.lineNumber = currentTrip.lineNumber;
                    CurrentTruck.lineName = currentTrip.lineName;
                }
            }

            var toCreate = false;

            // A downgraded truck or a pre-load skips the code checks below.
            if (CurrentTruck.truckHasDowngrade || PreLoad)
            {
                toCreate = true;
            }

            if (!toCreate)
            {
                // Site code and at least one truck code are always needed; the line number is
                // needed unless the line is downgraded or NoNeedTruckLine is set. For example,
                // line set, site set, head "H" and tail "T" passes this test and the third inner
                // branch.
                if (CurrentTruck.lineHasDowngrade && CurrentTruck.linkSiteCode.IsNotNull() && (CurrentTruck.truckCode.IsNotNull() || CurrentTruck.tailTruckCode.IsNotNull()) ||
                    (!CurrentTruck.lineHasDowngrade && CurrentTruck.lineNumber.IsNotNull() && CurrentTruck.linkSiteCode.IsNotNull() && (CurrentTruck.truckCode.IsNotNull() || CurrentTruck.tailTruckCode.IsNotNull()) ||
                    (NoNeedTruckLine && CurrentTruck.linkSiteCode.IsNotNull() && (CurrentTruck.truckCode.IsNotNull() || CurrentTruck.tailTruckCode.IsNotNull()))
                    )
                )
                {


                    // A combined truck needs only the head slot, a tail-only site only the tail
                    // slot, and every other case needs both.
                    if (CurrentTruck.firstTruckType == 3 && CurrentTruck.truckCode.IsNotNull())
                    {
                        toCreate = true;
                    }
                    else if (NeedOnlyTruckTail && CurrentTruck.tailTruckCode.IsNotNull())
                    {
                        toCreate = true;
                    }
                    else if (CurrentTruck.truckCode.IsNotNull() && CurrentTruck.tailTruckCode.IsNotNull())
                    {
                        toCreate = true;
                    }
                }
            }

            if (!toCreate)
            {
                XTrace.WriteLine("【运行参数】小车相关条码录入未完整无法创建任务" + JsonNetHelper.SerializeObject(CurrentTruck));
                return false;
            }

            // The request always sends dispatchTransferCenter as true; the end site is the site
            // code copied in by ResetFrom.
            var createTask = TruckService.CreateTruckTask(new CreateTruckTaskReq
            {
                lineId = CurrentTruck.oldLineId,
                lineNumber = CurrentTruck.oldLineNumber,
                truckCode = CurrentTruck.truckCode,
                truckNumber = CurrentTruck.truckNumber,
                tailTruckCode = CurrentTruck.tailTruckCode,
                tailTruckNumber = CurrentTruck.tailTruckNumber,
                departType = (int)CurrentTruck.departType,
                notCreateStationPlan = NoNeedTruckLine ? 1 : 0,// 检查、创建卸车任务
                endSiteCode = CurrentTruck.linkSiteCode,
                dispatchTransferCenter = true//识别转运中心段调度计划
            });
            if (createTask.IsNull())
            {
                // OK retries with isNormalCar false so the second-scan fields are kept; this call
                // returns false whatever the retry returns, and Cancel resets the whole form.
                if (DialogResult.OK == MBOX.Show("网点卸车创建任务失败，是否重试，否则需重新录入", "警告", true))
                {
                    CreateTruckTask(controlTrigger, false);
                }
                else
                {
                    XTrace.WriteLine("网点卸车创建任务失败，不进行重试，重置表单");
                    ResetFrom();
                }

                return false;
            }

            // With no line selected, the line the service assigned becomes the current line.
            if (NoNeedTruckLine)
            {
                CurrentTruck.lineId = createTask.lineId;
                CurrentTruck.lineNumber = createTask.lineNumber;
                CurrentTruck.lineName = createTask.lineName;
            }
            CurrentTruck.carSign = createTask.carSign;
            CurrentTruck.batchNumber = createTask.batchNumber;
            CurrentTruck.loadOperateNo = createTask.loadOperateNo;
            // A new task starts at CanStartTruck; the Complete button below does not accept that
            // status.
            CurrentTruck.loadStatus = LoadTruckStatus.CanStartTruck;
            CurrentTruck.hasDowngrade = createTask.hasDowngrade;
            CurrentTruck.isModified = false;
            cxFlatBtnCompltedTruckLoad.Visible = true;

            TaskCreatedAction?.Invoke(createTask);
            // Repositions the button and reports controlTrigger, which the scan handlers then
            // report again through their own call.
            SetCompleteBtnLocation(controlTrigger);

            return controlTrigger;
        }

        /// <summary>
        /// 预装车时按当前班次创建网点卸车任务
        /// </summary>
        public void CreateTruckTaskForPreLoad()
        {
            if (CurrentTruck.loadOperateNo.IsNotNull() && CurrentTruck.loadStatus != LoadTruckStatus.Default)
            {
                XTrace.WriteLine("【对话框】是否创建新任务请求参数" + JsonNetHelper.SerializeObject(CurrentTruck));
                if (DialogResult.Cancel == MBOX.Show("是否创建新任务，会丢失之前未完成的", "创建新任务", true))
                {
                    return;
                }
            }

            ReSetCurrentTruck();

            //未选择班次
            if (!NoNeedTruckLine)
            {
                if (CurrentTruckLine.IsNull() || CurrentTruckLine.lineNumber.IsNull())
                {
                    XTrace.WriteLine($"【运行参数】{nameof(CurrentTruckLine)}为空或者LineNumber为空");
                    return;
                }
            }

            //OLDLINENUMBER就是当前班次
            if (CurrentTruckLine.IsNotNull())
            {
                var currentTrip = CurrentTruckLine;
                if (currentTrip.IsNotNull() && currentTrip.lineNumber.IsNotNull())
                {
                    CurrentTruck.oldLineId = currentTrip.lineId;
                    CurrentTruck.oldLineNumber = currentTrip.lineNumber;

                    CurrentTruck.lineId = currentTrip.lineId;
                    CurrentTruck.lineNumber = currentTrip.lineNumber;
                    CurrentTruck.lineName = currentTrip.lineName;
                }
            }

            // Only line, depart type and end site are sent, since a pre-load has no scanned truck.
            var createTask = TruckService.CreateTruckTask(new CreateTruckTaskReq
            {
                lineId = CurrentTruck.oldLineId,
                lineNumber = CurrentTruck.oldLineNumber,
                departType = (int)CurrentTruck.departType,
                notCreateStationPlan = NoNeedTruckLine ? 1 : 0,// 检查、创建卸车任务
                endSiteCode = CurrentTruck.linkSiteCode,
                dispatchTransferCenter = true//识别转运中心段调度计划
            });

            if (createTask.IsNull())
            {
                if (DialogResult.OK == MBOX.Show("网点卸车创建任务失败，是否重试，否则需重新录入", "警告", true))
                {
                    // The retry goes through CreateTruckTask, which sends the current truck codes
                    // as well; with PreLoad set its code checks are passed.
                    CreateTruckTask(false, false);
                }
                else
                {
                    XTrace.WriteLine("网点卸车创建任务失败，不进行重试，重置表单");
                    ResetFrom();
                }

                return;
            }
            // Unlike CreateTruckTask, this path neither shows the Complete button nor repositions
            // it.
            CurrentTruck.carSign = createTask.carSign;
            CurrentTruck.batchNumber = createTask.batchNumber;
            CurrentTruck.loadOperateNo = createTask.loadOperateNo;
            CurrentTruck.loadStatus = LoadTruckStatus.CanStartTruck;
            CurrentTruck.hasDowngrade = createTask.hasDowngrade;
            CurrentTruck.isModified = false;

            TaskCreatedAction?.Invoke(createTask);
        }

        private void cxTruckCompletion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filtering as the main box: Rule1, then an empty box, then only Enter continues.
            if (!InputTBXHelper.Rule1(e.KeyChar))
            {
                return;
            }

            if (cxTruckCompletion.Text.IsNullOrEmpty())
            {
                return;
            }

            if (e.KeyChar != (char)Keys.Enter)
            {
                return;
            }
            InputingTiggerAction?.Invoke();

            var securityCode = cxTruckCompletion.Text.Trim();

            // The second scan is looked up with the same service call as the first.
            var siteTruckScanBillVO = TruckService.GetTruckByTailCode(new SiteTruckScanBillReq() { truckCode = securityCode });
            // A failed lookup clears the slot this scan was meant to fill: the tail slot after a
            // head-type first scan (type 1), otherwise the head slot.
            if (siteTruckScanBillVO.IsNull() || siteTruckScanBillVO.truckCode.IsNull())
            {
                cxTruckCompletion.Text = string.Empty;
                cxTruckCompletion.Focus();
                if (CurrentTruck.firstTruckType == 1)
                {
                    CurrentTruck.tailTruckCode = string.Empty;
                    CurrentTruck.tailTruckNumber = string.Empty;
                }
                else
                {
                    CurrentTruck.truckCode = string.Empty;
                    CurrentTruck.truckNumber = string.Empty;
                }
                cxFlatBtnCompltedTruckLoad.Visible = false;
                // Drops any task fields left from an earlier creation so the Complete button
                // cannot act on them.
                ReSetCurrentTruck();
                return;
            }

            // A downgraded second scan skips the same-type check, so two codes of one type are
            // allowed then.
            if (!siteTruckScanBillVO.isDowngrade)
            {
                // For example, a type 1 first scan followed by a type 1 second scan is refused
                // with the consecutive-head message and the tail slot is cleared.
                if (CurrentTruck.firstTruckType == siteTruckScanBillVO.truckNumberType)
                {
                    string carTail = siteTruckScanBillVO.truckNumberType == 1 ? "头" : "尾";
                    MBOX.Show($"不支持扫描连续{carTail}车条码", "警告", false);

                    cxTruckCompletion.Text = string.Empty;
                    cxTruckCompletion.Focus();
                    if (CurrentTruck.firstTruckType == 1)
                    {
                        CurrentTruck.tailTruckCode = string.Empty;
                        CurrentTruck.tailTruckNumber = string.Empty;
                    }
                    else
                    {
                        CurrentTruck.truckCode = string.Empty;
                        CurrentTruck.truckNumber = string.Empty;
                    }
                    cxFlatBtnCompltedTruckLoad.Visible = false;
                    ReSetCurrentTruck();
                    return;
                }
            }

            // A combined truck is refused as the second part in every case, downgraded or not.
            if (siteTruckScanBillVO.truckNumberType == 3)
            {
                MBOX.Show($"不支持前后车都为联合车", "警告", false);

                if (CurrentTruck.firstTruckType == 1)
                {
                    CurrentTruck.tailTruckCode = string.Empty;
                    CurrentTruck.tailTruckNumber = string.Empty;
                }
                else
                {
                    CurrentTruck.truckCode = string.Empty;
                    CurrentTruck.truckNumber = string.Empty;
                }
                cxTruckCompletion.Text = string.Empty;
                cxTruckCompletion.Focus();
                cxFlatBtnCompltedTruckLoad.Visible = false;
                ReSetCurrentTruck();
                return;
            }

            // Downgrade only turns on here: once set by either scan it is not cleared by a later
            // scan.
            if (!CurrentTruck.truckHasDowngrade)
            {
                CurrentTruck.truckHasDowngrade = siteTruckScanBillVO.isDowngrade;
            }

            // A downgraded truck always puts the second code in the tail slot, whatever the first
            // type was.
            if (CurrentTruck.firstTruckType == 1 || CurrentTruck.truckHasDowngrade)
            {
                CurrentTruck.tailTruckCode = siteTruckScanBillVO.truckCode;
                CurrentTruck.tailTruckNumber = siteTruckScanBillVO.truckNumber;
            }
            else
            {
                CurrentTruck.truckCode = siteTruckScanBillVO.truckCode;
                CurrentTruck.truckNumber = siteTruckScanBillVO.truckNumber;
            }

            cxTruckCompletion.Text = siteTruckScanBillVO.truckNumber.IsNull() ? siteTruckScanBillVO.truckCode : siteTruckScanBillVO.truckNumber;
            cxTruckCompletion.Tag = siteTruckScanBillVO;

            // isNormalCar stays false so the panel and tail slot are kept; the return value is not
            // used here.
            CreateTruckTask(true);
        }
        #endregion

        #region 操作函数

        public void ResetFrom()
        {
            // A new DTO drops every code and task field at once; site and depart type are
            // restored, while CurrentTruckLine and NeedOnlyTruckTail are kept.
            CurrentTruck = new TruckLoadTaskDTO
            {
                linkSiteCode = SiteCode,
                linkSiteName = SiteName,
                departType = DepartTypeEnum.Site
            };

            cxTruckCompletion.Tag = null;

            txtTruckTaiCode.Tag = null;

            txtTruckTaiCode.Text = string.Empty;

            lbTruckCompletion.Text = string.Empty;
            cxTruckCompletion.Text = string.Empty;
            panelCompletion.Visible = false;
            cxFlatBtnCompltedTruckLoad.Visible = false;
        }

        private void cxFlatBtnCompltedTruckLoad_Click(object sender, EventArgs e)
        {
            // Only a task in the StartEd status gets past this check; this control never sets
            // StartEd itself, so the status reaches it only through the public CurrentTruck.
            if (CurrentTruck.loadStatus == LoadTruckStatus.CanStartTruck || CurrentTruck.loadStatus != LoadTruckStatus.StartEd)
            {
                MBOX.Show("当前卸车状态无法确认完成任务", "警告", false);
                return;
            }

            if (CurrentTruck.loadStatus == LoadTruckStatus.Ended)
            {
                XTrace.WriteLine("卸车任务已完成" + JsonNetHelper.SerializeObject(CurrentTruck));
                MBOX.Show("卸车任务已完成", "警告", false);
                return;
            }

            // Aborts only when both the operate number and the car sign are missing.
            if (CurrentTruck.loadOperateNo.IsNull() && CurrentTruck.carSign.IsNull())
            {
                MBOX.Show("卸车任务异常", "警告", false);
                return;
            }

            // The dialog receives the task and whether a line is required; any result but OK
            // leaves the task as it is.
            using (var frmCompleted = new FrmCarLoadCompleted(CurrentTruck, !NoNeedTruckLine))
            {
                if (frmCompleted.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // The bill's Code and LoadOperateNo both carry loadOperateNo, and TruckNumberType is
            // filled from departType.
            var billModel = new BillModel()
            {
                Id = ScanService.CreateId(),
                Kind = ScanKinds.确认卸车任务,
                Code = CurrentTruck.loadOperateNo,
                LinkCode = CurrentTruck.linkSiteCode,
                Owner = CurrentTruck.carSign?.Trim(),
                Time = GlobalCfg.GetSystemCurrentDate(),
                TailBarCode = CurrentTruck.tailTruckCode,
                TailNumber = CurrentTruck.tailTruckNumber,
                OldLineNumber = CurrentTruck.oldLineNumber,
                LineNumber = CurrentTruck.lineNumber,
                Feature = Feature,
                LoadOperateNo = CurrentTruck.loadOperateNo,
                ModifiedLine = CurrentTruck.isModified,
                TruckBatchNumber = CurrentTruck.batchNumber,

                TruckNumberType = (int)CurrentTruck.departType,
                TruckCode = CurrentTruck.truckCode,
                TruckNumber = CurrentTruck.truckNumber,
                HasDowngrade = CurrentTruck.hasDowngrade,
                CodeStatus = (int)CodeStatus.Normal,
            };

            try
            {
                // A false result shows a warning and keeps the form so the operator can press
                // Complete again.
                if (TruckService.ConfrimCompletedTruckTask(billModel))
                {
                    MBOX.Show("完成卸车任务", "日志", false);

                    XTrace.WriteLine($"当前调用卸车完成的任务号是{CurrentTruck.loadOperateNo}");
                    CompletedAction?.Invoke(CurrentTruck.loadOperateNo);
                    ResetFrom();
                }
                else
                {
                    MBOX.Show("未完成卸车任务", "警告", false);
                }
            }
            catch (NewLife.Remoting.ApiException ex)
            {
                // An ApiException queues the bill through ScanService and then finishes exactly
                // like a success; other exceptions are not caught here.
                ScanService.AddToQueue(new BillModel[] { billModel });

                XTrace.WriteLine($"当前调用卸车完成的任务号是{CurrentTruck.loadOperateNo}");
                CompletedAction?.Invoke(CurrentTruck.loadOperateNo);
                ResetFrom();
                XTrace.WriteLine($"当前卸车提交失败的任务参数是{JsonNetHelper.SerializeObject(billModel)},具体原因是{ex}");
            }
        }

        /// <summary>
        /// Clears only the task fields; scanned codes, line, site, firstTruckType and
        /// truckHasDowngrade stay, so creation can be retried with the same scans.
        /// </summary>
        public void ReSetCurrentTruck()
        {
            CurrentTruck.carSign = string.Empty;
            CurrentTruck.batchNumber = string.Empty;
            CurrentTruck.loadOperateNo = string.Empty;
            CurrentTruck.loadStatus = LoadTruckStatus.Default;
            CurrentTruck.departType = DepartTypeEnum.Site;
            CurrentTruck.hasDowngrade = false;
            CurrentTruck.isModified = false;
        }
        #endregion
    }
}
