/*
 * A WinForms panel that captures the truck for a center loading scan and obtains a load task for
 * it. Either the operator enters a tail code and presses Enter (or a cached truck is pushed in),
 * or the not-on-load box is ticked so a task is requested with no truck codes. The truck service
 * looks up the code and creates the task, which fills the operation number and car sign.
 * StartLoadTruck then queues one StartTrunk bill through the scan service. InitialationControl
 * must run before any of this, and the site must be set first, because task creation is skipped
 * while the site code is empty.
 */
using NewLife;
using NewLife.Log;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CxFlatUI;
using NewLife.Model;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client
{
    public class UCCenterTruckNoCarSignControl : UserControl
    {
        /// <summary>
        /// Backed by the ye field; ResetFrom, ResetFromAllControl and SetNewTruckData replace the
        /// whole object rather than editing it, so references taken earlier go stale after a reset.
        /// </summary>
        public CenterTruckLoadTaskDTO CurrentTruck
        {
            get
            {
                return ye;
            }
            set
            {
                ye = value;
            }
        }

        /// <summary>
        /// Only stores the flag in yf; the flag's meaning is given by the comment on that field.
        /// </summary>
        public bool CarSignRequire
        {
            get
            {
                return yf;
            }
            set
            {
                yf = value;
            }
        }

        /// <summary>
        /// Stores the flag in yg and returns it unchanged.
        /// </summary>
        public bool TruckCodeRequire
        {
            get
            {
                return yg;
            }
            set
            {
                yg = value;
            }
        }

        /// <summary>
        /// Reads the not-on-load checkbox live, so it reflects the box even between resets.
        /// </summary>
        public bool TruckNotOnload
        {
            get { return this.chkTruckStatus.Checked; }
        }

        /// <summary>
        /// Reads the reuse checkbox live; ResetFrom unchecks it, ResetFromAllControl does not.
        /// </summary>
        public bool ReUsedTruck
        {
            get { return this.chkReUsedTurck.Checked; }
        }

        public UCCenterTruckNoCarSignControl()
        {
            this.InitializeComponent();
           
        }

        /// <summary>
        /// Must run before input or reset calls, because TruckService is resolved here from the
        /// current object container and the key handler and task creation call it. ResetFrom(null)
        /// falls back to the car-sign box, and SiteCode is still unset unless site info was given
        /// earlier.
        /// </summary>
        public void InitialationControl(string feature, bool carSignRequire, IScanService scanService, ICommonCheckService commonCheckService)
        {
            this.Feature = feature;
            this.ScanService = scanService;
            this.CommonCheckService = commonCheckService;
            this.CurrentTruck = new CenterTruckLoadTaskDTO();
            this.TruckService = ObjectContainerHelper.BuildServiceProvider(ObjectContainer.Current).GetService<StarTruckService>();
            this.ResetFrom(null);
        }

        /// <summary>
        /// Does the same as SetSiteInfo: stores the site and runs ResetFromAllControl, which may
        /// call the truck service to create a task.
        /// </summary>
        public void ResetTextCarSignFocus(string siteCode, string siteName)
        {
            this.SiteCode = siteCode;
            this.SiteName = siteName;
            this.ResetFromAllControl();
        }

        public void SetCheckService(ICommonCheckService checkService)
        {
            this.CommonCheckService = checkService;
        }

        public void SetScanService(IScanService scanService)
        {
            this.ScanService = scanService;
        }

        /// <summary>
        /// A site change goes through ResetFromAllControl, so with either checkbox ticked it
        /// immediately tries to create a task for the new site.
        /// </summary>
        public void SetSiteInfo(string siteCode, string siteName)
        {
            this.SiteCode = siteCode;
            this.SiteName = siteName;
            this.ResetFromAllControl();
        }

        /// <summary>
        /// Returns the car sign from the last successful CreateTruckTask, or an empty string after
        /// a reset; the argument does not change the result.
        /// </summary>
        public string GetCarSign(bool isCenterScan = false)
        {
            return this.CurrentTruck.carSign;
        }

        /// <summary>
        /// 车辆已经扫描
        /// </summary>
        /// <returns></returns>
        public bool TruckAlreadyInput()
        {
            // With not-on-load ticked, truck codes are not required, so the method reports true
            // even when both codes are empty.
            if (!this.chkTruckStatus.Checked)
            {
                if (Extensions.IsNull(this.CurrentTruck.truckCode) && Extensions.IsNull(this.CurrentTruck.tailTruckCode))
                {
                    return false;
                }

                return true;
            }

            return true;
        }

       
        public void SetTextTruckInfo(TruckScanBillVO cachedTruck)
        {

            // A null cache leaves the text box and CurrentTruck untouched.
            if (Extensions.IsNull(cachedTruck))
            {
                return;
            }

            this.txtTruckTaiCode.Text = cachedTruck.truckNumber;
            this.txtTruckTaiCode.Tag = new SiteTruckScanBillVO { truckCode = cachedTruck.tailCode, truckNumber = cachedTruck.truckNumber };
            // The text and Tag are already set here, so a cached truck without a tail code changes
            // the display but not CurrentTruck.
            if (Extensions.IsNull(cachedTruck.tailCode))
            {
                return;
            }

            // Type 2 stores the code in the tail pair and clears the head pair; every other type
            // does the reverse, so exactly one pair is filled.
            if (cachedTruck.truckNumberType == 2)
            {
                this.CurrentTruck.tailTruckCode = cachedTruck.tailCode;
                this.CurrentTruck.tailTruckNumber = cachedTruck.truckNumber;
                this.CurrentTruck.truckCode = string.Empty;
                this.CurrentTruck.truckNumber = string.Empty;
            }
            else
            {
                this.CurrentTruck.truckCode = cachedTruck.tailCode;
                this.CurrentTruck.truckNumber = cachedTruck.truckNumber;
                this.CurrentTruck.tailTruckCode = string.Empty;
                this.CurrentTruck.tailTruckNumber = string.Empty;
            }

            this.CurrentTruck.hasTruckInfo = true;
            this.CurrentTruck.loadOperateNo = cachedTruck.loadOperateNo;
            // Copying loadStatus decides whether StartLoadTruck will act: it proceeds only when
            // this is CanStartTruck.
            this.CurrentTruck.loadStatus = cachedTruck.loadStatus;
            this.CurrentTruck.truckNumberType = cachedTruck.truckNumberType;
        }

        public void StartLoadTruck(BillModel model)
        {
            // Only a truck whose task was created and not yet started passes this check.
            if (Extensions.IsNull(this.CurrentTruck) || this.CurrentTruck.loadStatus != LoadTruckStatus.CanStartTruck)
            {
                return;
            }

            BillModel billModel = new BillModel();
            // The caller's bill supplies the shared scan fields; every truck-specific field is
            // then overwritten from CurrentTruck, and a fresh Id keeps it from clashing with the
            // source bill.
            billModel.Copy(model);
            billModel.Id = this.ScanService.CreateId();
            billModel.Kind = ScanKinds.StartTrunk;
            billModel.TailBarCode = this.CurrentTruck.tailTruckCode;
            billModel.TailNumber = this.CurrentTruck.tailTruckNumber;
            billModel.Feature = this.Feature;
            billModel.LoadOperateNo = this.CurrentTruck.loadOperateNo;
            billModel.TruckNumberType = this.CurrentTruck.truckNumberType;
            billModel.TruckCode = this.CurrentTruck.truckCode;
            billModel.TruckNumber = this.CurrentTruck.truckNumber;
            billModel.HasDowngrade = this.CurrentTruck.hasDowngrade;
            billModel.DepartType = (byte)0;
            billModel.CodeStatus = (byte)0;
            // The status moves to StartEd before queueing, so a second call for the same task
            // returns at the guard. Example: two calls after one CreateTruckTask queue one bill.
            this.CurrentTruck.loadStatus = LoadTruckStatus.StartEd;
            this.ScanService.AddToQueue(new BillModel[] { billModel });
            XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1215826011 ^ -1215828383) + JsonNetHelper.SerializeObject(this.CurrentTruck));
        }

        private void txtTruckTaiCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key clears the head-truck fields and flags but keeps the tail pair, so a tail
            // code found earlier survives until the next successful lookup or reset.
            this.CurrentTruck.truckCode = string.Empty;
            this.CurrentTruck.truckNumber = string.Empty;
            this.CurrentTruck.hasTruckInfo = false;
            this.CurrentTruck.firstLoadSite = false;
            // The box is wiped when Rule1 rejects the key or the text is empty when the event
            // fires.
            if (!InputTBXHelper.Rule1(e.KeyChar) || this.txtTruckTaiCode.Text.IsNullOrEmpty())
            {
                this.txtTruckTaiCode.Text = string.Empty;
                this.txtTruckTaiCode.Tag = null;
                this.txtTruckTaiCode.Focus();
                return;
            }
            // Non-Enter keys stop here, so the lookup runs only when Enter is pressed.
            if (e.KeyChar != '\r')
            {
                return;
            }

            SiteTruckScanBillVO truckByTailCode = this.TruckService.GetTruckByTailCode(new SiteTruckScanBillReq
            {
                truckCode = this.txtTruckTaiCode.Text.Trim()
            });
            if (Extensions.IsNull(truckByTailCode))
            {
                this.txtTruckTaiCode.Text = string.Empty;
                this.txtTruckTaiCode.Tag = null;
                this.txtTruckTaiCode.Focus();
                return;
            }

            // A downgraded result always goes into the tail pair, whatever its truckNumberType.
            if (truckByTailCode.isDowngrade)
            {
                this.CurrentTruck.tailTruckCode = truckByTailCode.truckCode;
                this.CurrentTruck.tailTruckNumber = truckByTailCode.truckNumber;
            }
            else if (truckByTailCode.truckNumberType == 1)
            {
                MBOX.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-191042539 ^ -191040057) + truckByTailCode.truckNumber + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1220059970 ^ 2034326315 ^ 838459791), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1059073429 ^ 1059077645), false);
                return;
            }
            else if (truckByTailCode.truckNumberType == 2)
            {
                this.CurrentTruck.tailTruckCode = truckByTailCode.truckCode;
                this.CurrentTruck.tailTruckNumber = truckByTailCode.truckNumber;
            }
            else
            {
                this.CurrentTruck.truckCode = truckByTailCode.truckCode;
                this.CurrentTruck.truckNumber = truckByTailCode.truckNumber;
            }

            this.txtTruckTaiCode.Tag = truckByTailCode;
            // Shows the truck number, or the code when no number came back.
            this.txtTruckTaiCode.Text = truckByTailCode.truckNumber.IsNull() ? truckByTailCode.truckCode : truckByTailCode.truckNumber;
            this.CurrentTruck.hasTruckInfo = true;
            this.CurrentTruck.truckNumberType = truckByTailCode.truckNumberType;
            // A task is requested only when the lookup succeeded and the type was not 1.
            this.CreateTruckTask(this.txtTruckTaiCode);
        }

        /// <summary>
        /// 创建车辆任务
        /// </summary>
        /// <param name="cxFlatTextBox"></param>
        private void CreateTruckTask(CxFlatTextBox cxFlatTextBox)
        {
            this.lbOperationCode.Text = string.Empty;
          
            // Before a site is set, linkSiteCode is empty, so the request is logged and skipped
            // with no dialog.
            if (Extensions.IsNull(this.CurrentTruck.linkSiteCode))
            {
                XTrace.WriteLine( SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1896700150 ^ -1896694520) + JsonNetHelper.SerializeObject(this.CurrentTruck));
                return;
            }

            CreateTruckTaskVO createTruckTaskVO = this.TruckService.CreateTruckTask(new CreateTruckTaskReq
            {
                truckCode = this.CurrentTruck.truckCode,
                truckNumber = this.CurrentTruck.truckNumber,
                tailTruckCode = this.CurrentTruck.tailTruckCode,
                tailTruckNumber = this.CurrentTruck.tailTruckNumber,
                departType = (int)this.CurrentTruck.departType,
                endSiteCode = this.CurrentTruck.linkSiteCode,
            });
            // A null result asks the user whether to retry. OK calls this method again with the
            // same CurrentTruck, repeating for as long as the user keeps choosing OK; any other
            // answer logs and clears the given box through ResetFrom.
            if (Extensions.IsNull(createTruckTaskVO))
            {

                DialogResult dialogResult = MBOX.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1784322678 + -466239188) ^ 1318076810), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1255406614 ^ -1255404394), true);
                //重试
                if (dialogResult == DialogResult.OK)
                {

                    this.CreateTruckTask(cxFlatTextBox);
                }
                else
                {
                    XTrace.WriteLine( SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(92657175 << 6 ^ 1635098524));
                    this.ResetFrom(cxFlatTextBox);
                }
                return;
            }

            this.CurrentTruck.loadOperateNo = createTruckTaskVO.loadOperateNo;
            this.CurrentTruck.hasDowngrade = createTruckTaskVO.hasDowngrade;
            this.CurrentTruck.firstLoadSite = createTruckTaskVO.firstLoadSite;
            this.CurrentTruck.carSign = createTruckTaskVO.carSign;
            // Setting CanStartTruck here is the step that lets StartLoadTruck queue the start
            // bill.
            this.CurrentTruck.loadStatus = LoadTruckStatus.CanStartTruck;
            this.lbOperationCode.Text = this.CurrentTruck.loadOperateNo;
            this.txtCarSign.Text = createTruckTaskVO.carSign;
            // The tail-check warning appears only when the server reports this as the first
            // loading site.
            this.lblNeedCheckTail.Visible = createTruckTaskVO.firstLoadSite;
            // Subscribers run only after a successful creation; the failure paths above return
            // without raising the event.
            if (this.CreatedTaskEvent.IsNotNull())
            {
                this.CreatedTaskEvent();
            }

        }

        private void chkTruckStatus_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking not-on-load hides the truck input, resets CurrentTruck to an empty truck and
            // requests a task without any truck or tail code.
            if (this.chkTruckStatus.Checked)
            {
                this.txtTruckTaiCode.Visible = false;
                this.lbTruckCode.Visible = false;
                this.chkReUsedTurck.Visible = false;
                this.lbTailRequire.Visible = false;
                this.ResetFrom(this.txtTruckTaiCode);
                this.CreateTruckTask(this.txtTruckTaiCode);
                return;
            }

            // Unticking only restores the inputs and resets; no task is requested until a code is
            // entered.
            this.txtTruckTaiCode.Visible = true;
            this.lbTruckCode.Visible = true;
            this.chkReUsedTurck.Visible = true;
            this.lbTailRequire.Visible = true;
            this.panelTurck.Visible = true;
            this.ResetFrom(this.txtTruckTaiCode);
        }

        /// <summary>
        /// A null argument means the car-sign box is the one cleared and focused. The new
        /// CurrentTruck copies the current site, so task creation afterwards depends on SiteCode
        /// being set.
        /// </summary>
        public void ResetFrom(CxFlatTextBox cxFlatTextBox)
        {
            if (Extensions.IsNull(cxFlatTextBox))
            {
                cxFlatTextBox = this.txtCarSign;
            }

            this.CurrentTruck = new CenterTruckLoadTaskDTO
            {
                hasTruckInfo = false,
                firstLoadSite = false,
                linkSiteCode = this.SiteCode,
                linkSiteName = this.SiteName,
                carSign = string.Empty,
                departType = DepartTypeEnum.Center
            };
            cxFlatTextBox.Tag = null;
            cxFlatTextBox.Text = string.Empty;
            // Runs after the box is cleared, so when the car-sign box is the target it ends with
            // this fixed text rather than empty.
            this.txtCarSign.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-654651637 ^ -654649975);
            this.lbOperationCode.Text = string.Empty;
            this.lblNeedCheckTail.Visible = false;
            this.chkReUsedTurck.Checked = false;
            cxFlatTextBox.Focus();
        }

        /// <summary>
        /// 复位控件 
        /// 
        /// </summary>
        public void ResetFromAllControl()
        {
            // With either box ticked the truck codes are kept and a new task is sought for the
            // current site instead of clearing the input.
            if (this.chkTruckStatus.Checked || this.chkReUsedTurck.Checked)
            {
                this.CurrentTruck = this.SetNewTruckData();

                // A reused truck with no codes cannot get a task, so subscribers are notified
                // without one and CurrentTruck keeps an empty car sign and Default status.
                if (this.chkReUsedTurck.Checked && this.CurrentTruck.truckCode.IsNull() && this.CurrentTruck.tailTruckCode.IsNull())
                {
                    XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(186727331 << 3 ^ 1493813120) + JsonConvert.SerializeObject(this.CurrentTruck));
                    if (this.CreatedTaskEvent.IsNotNull())
                    {
                        this.CreatedTaskEvent();
                    }

                    return;
                }

                // Not-on-load reaches this with or without codes, so it requests a task either
                // way.
                this.CreateTruckTask(this.txtTruckTaiCode);
                return;
            }

            // Neither box ticked: everything is cleared and focus returns to the tail-code box for
            // new input.
            this.CurrentTruck = new CenterTruckLoadTaskDTO
            {
                hasTruckInfo = false,
                firstLoadSite = false,
                linkSiteCode = this.SiteCode,
                linkSiteName = this.SiteName,
                carSign = string.Empty,
                departType = DepartTypeEnum.Center
            };
            this.lblNeedCheckTail.Visible = false;
            this.txtTruckTaiCode.Tag = null;
            this.txtTruckTaiCode.Text = string.Empty;
            this.lbOperationCode.Text = string.Empty;
            this.txtCarSign.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(768105228 ^ 768098702);
            this.txtTruckTaiCode.Focus();
        }

        /// <summary>
        /// Keeps only the four truck and tail fields from the current truck and resets everything
        /// else (status Default, empty car sign, flags false) under the current site.
        /// </summary>
        private CenterTruckLoadTaskDTO SetNewTruckData()
        {
            string truckCode = this.CurrentTruck.truckCode;
            string truckNumber = this.CurrentTruck.truckNumber;
            string tailTruckCode = this.CurrentTruck.tailTruckCode;
            string tailTruckNumber = this.CurrentTruck.tailTruckNumber;
            return new CenterTruckLoadTaskDTO
            {
                truckCode = truckCode,
                truckNumber = truckNumber,
                tailTruckCode = tailTruckCode,
                tailTruckNumber = tailTruckNumber,
                linkSiteCode = this.SiteCode,
                linkSiteName = this.SiteName,
                departType = DepartTypeEnum.Center,

                loadStatus = LoadTruckStatus.Default,
                carSign = string.Empty,
                hasTruckInfo = false,
                firstLoadSite = false
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The two checkboxes sit on the control, and the tail-code box, the
        /// read-only car-sign box and the labels sit in the panel. Only two events are wired: the
        /// not-on-load checkbox change and the tail-code box key press.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkTruckStatus = new CheckBox();
            this.panelTurck = new Panel();
            this.lbTailRequire = new Label();
            this.lbOperationCode = new Label();
            this.lblNeedCheckTail = new Label();
            this.txtTruckTaiCode = new CxFlatTextBox();
            this.lbTruckCode = new Label();
            this.txtCarSign = new CxFlatTextBox();
            this.label3 = new Label();
            this.chkReUsedTurck = new CheckBox();
            this.panelTurck.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkTruckStatus
            // 
            this.chkTruckStatus.AutoSize = true;
            this.chkTruckStatus.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1753625146 ^ 1753621341), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.chkTruckStatus.Location = new Point(2, 30);
            this.chkTruckStatus.Margin = new Padding(3, 2, 3, 2);
            this.chkTruckStatus.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-985236103 ^ -985241685);
            this.chkTruckStatus.Size = new Size(91, 22);
            this.chkTruckStatus.TabIndex = 112;
            this.chkTruckStatus.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1905020463 + 320384743) ^ -1584629174);
            this.chkTruckStatus.UseVisualStyleBackColor = true;
            this.chkTruckStatus.CheckedChanged += new EventHandler(this.chkTruckStatus_CheckedChanged);
            // 
            // panelTurck
            // 
            this.panelTurck.Controls.Add(this.lbTailRequire);
            this.panelTurck.Controls.Add(this.lbOperationCode);
            this.panelTurck.Controls.Add(this.lblNeedCheckTail);
            this.panelTurck.Controls.Add(this.txtTruckTaiCode);
            this.panelTurck.Controls.Add(this.lbTruckCode);
            this.panelTurck.Controls.Add(this.txtCarSign);
            this.panelTurck.Controls.Add(this.label3);
            this.panelTurck.Location = new Point(94, 8);
            this.panelTurck.Margin = new Padding(3, 2, 3, 2);
            this.panelTurck.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1896700150 ^ -1896694282);
            this.panelTurck.Size = new Size(719, 88);
            this.panelTurck.TabIndex = 115;
            // 
            // lbTailRequire
            // 
            this.lbTailRequire.AutoSize = true;
            this.lbTailRequire.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2146096555 ^ 2146092239), 9f);
            this.lbTailRequire.ForeColor = Color.Red;
            this.lbTailRequire.Location = new Point(0, 20);
            this.lbTailRequire.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-652969780 - 804572520) ^ -1457541008);
            this.lbTailRequire.Size = new Size(17, 18);
            this.lbTailRequire.TabIndex = 123;
            this.lbTailRequire.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1255406614 ^ -1255401256);
            // 
            // lbOperationCode
            // 
            this.lbOperationCode.AutoSize = true;
            this.lbOperationCode.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1259397350 ^ -1259404254), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lbOperationCode.ForeColor = Color.Red;
            this.lbOperationCode.Location = new Point(391, 56);
            this.lbOperationCode.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(638737985 ^ 638731525);
            this.lbOperationCode.Size = new Size(28, 25);
            this.lbOperationCode.TabIndex = 122;
            this.lbOperationCode.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1553295394 >> 2 ^ -388317551);
            // 
            // lblNeedCheckTail
            // 
            this.lblNeedCheckTail.AutoSize = true;
            this.lblNeedCheckTail.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-540432300 >> 5 ^ -16886150), 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lblNeedCheckTail.ForeColor = Color.Red;
            this.lblNeedCheckTail.Location = new Point(114, 56);
            this.lblNeedCheckTail.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(1704306040)) ^ -1704312346);
            this.lblNeedCheckTail.Size = new Size(106, 28);
            this.lblNeedCheckTail.TabIndex = 119;
            this.lblNeedCheckTail.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1784322678 + -466239188) ^ 1318076464);
            this.lblNeedCheckTail.Visible = false;
            // 
            // txtTruckTaiCode
            // 
            this.txtTruckTaiCode.AutoCompletedMode = AutoCompleteMode.None;
            this.txtTruckTaiCode.DataSource = null;
            this.txtTruckTaiCode.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(46700406 + -219195455) ^ -172493809), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.txtTruckTaiCode.ForeColor = Color.Gainsboro;
            this.txtTruckTaiCode.Hint = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-45810581 - 1621028992) ^ -1666838453);
            this.txtTruckTaiCode.Location = new Point(79, 6);
            this.txtTruckTaiCode.Margin = new Padding(4);
            this.txtTruckTaiCode.MaxLength = 32767;
            this.txtTruckTaiCode.Multiline = false;
            this.txtTruckTaiCode.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-654651637 ^ -654650177);
            this.txtTruckTaiCode.PasswordChar = '\0';
            this.txtTruckTaiCode.ScrollBars = ScrollBars.None;
            this.txtTruckTaiCode.SelectedText = "";
            this.txtTruckTaiCode.SelectionLength = 0;
            this.txtTruckTaiCode.SelectionStart = 0;
            this.txtTruckTaiCode.Size = new Size(215, 48);
            this.txtTruckTaiCode.TabIndex = 117;
            this.txtTruckTaiCode.TabStop = false;
            this.txtTruckTaiCode.UseSystemPasswordChar = false;
            this.txtTruckTaiCode.KeyPress += new KeyPressEventHandler(this.txtTruckTaiCode_KeyPress);
            // 
            // lbTruckCode
            // 
            this.lbTruckCode.AutoSize = true;
            this.lbTruckCode.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(267263678 ^ 267257222), 9f, FontStyle.Bold);
            this.lbTruckCode.Location = new Point(13, 19);
            this.lbTruckCode.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1634317533 ^ 1634316043);
            this.lbTruckCode.Size = new Size(71, 25);
            this.lbTruckCode.TabIndex = 118;
            this.lbTruckCode.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1472176639 ^ -1472182799);
            // 
            // txtCarSign
            // 
            this.txtCarSign.AutoCompletedMode = AutoCompleteMode.None;
            this.txtCarSign.BackColor = SystemColors.Control;
            this.txtCarSign.DataSource = null;
            this.txtCarSign.Enabled = false;
            this.txtCarSign.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1784322678 + -466239188) ^ 1318076570), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.txtCarSign.ForeColor = Color.Black;
            this.txtCarSign.Hint = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-377481390 ^ -377483824);
            this.txtCarSign.Location = new Point(479, 4);
            this.txtCarSign.Margin = new Padding(4);
            this.txtCarSign.MaxLength = 32767;
            this.txtCarSign.Multiline = false;
            this.txtCarSign.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(47973173 ^ 47978697);
            this.txtCarSign.PasswordChar = '\0';
            this.txtCarSign.ScrollBars = ScrollBars.None;
            this.txtCarSign.SelectedText = "";
            this.txtCarSign.SelectionLength = 0;
            this.txtCarSign.SelectionStart = 0;
            this.txtCarSign.Size = new Size(224, 48);
            this.txtCarSign.TabIndex = 115;
            this.txtCarSign.TabStop = false;
            this.txtCarSign.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-429322328 ^ -429320918);
            this.txtCarSign.UseSystemPasswordChar = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~764868590 ^ -764865751), 9f, FontStyle.Bold);
            this.label3.Location = new Point(388, 18);
            this.label3.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-540432300 >> 5 ^ -16884316);
            this.label3.Size = new Size(89, 25);
            this.label3.TabIndex = 116;
            this.label3.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(476784931 << 6 ^ 449467604);
            // 
            // chkReUsedTurck
            // 
            this.chkReUsedTurck.AutoSize = true;
            this.chkReUsedTurck.Font = new Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-734538654 ^ -734542586), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.chkReUsedTurck.Location = new Point(821, 25);
            this.chkReUsedTurck.Margin = new Padding(3, 2, 3, 2);
            this.chkReUsedTurck.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1568358589 + -2020930247) ^ -452570668);
            this.chkReUsedTurck.Size = new Size(110, 22);
            this.chkReUsedTurck.TabIndex = 121;
            this.chkReUsedTurck.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1882302679 ^ -1882305685);
            this.chkReUsedTurck.UseVisualStyleBackColor = true;
            // 
            // UCCenterTruckNoCarSignControl
            // 
            this.AutoScaleDimensions = new SizeF(9f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelTurck);
            this.Controls.Add(this.chkTruckStatus);
            this.Controls.Add(this.chkReUsedTurck);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1553295394 >> 2 ^ -388318791);
            this.Size = new Size(961, 104);
            this.panelTurck.ResumeLayout(false);
            this.panelTurck.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 当前任务节点
        /// </summary>
        private CenterTruckLoadTaskDTO ye;

        /// <summary>
        /// Copied into each StartTrunk bill that StartLoadTruck queues.
        /// </summary>
        private string Feature;

        /// <summary>
        /// Supplies the bill Id and the queue that StartLoadTruck uses.
        /// </summary>
        private IScanService ScanService;

        /// <summary>
        /// Stays null until InitialationControl resolves it; the lookup and task-creation calls go
        /// through it.
        /// </summary>
        private StarTruckService TruckService;

        public ICommonCheckService CommonCheckService;

        /// <summary>
        /// 是否必须输入车签号，true：必去输入车签号，false：不需要输入车签号
        /// </summary>
        private bool yf = false;

        /// <summary>
        /// Backing store for TruckCodeRequire.
        /// </summary>
        private bool yg = false;

        /// <summary>
        /// Copied into linkSiteCode on every reset; CreateTruckTask returns early while it is
        /// empty.
        /// </summary>
        private string SiteCode;
        private string SiteName;

        /// <summary>
        /// Raised after a task is created, and also when a reused truck has no codes.
        /// </summary>
        public Action CreatedTaskEvent;

        private IContainer components;

        private CheckBox chkTruckStatus;

        private Panel panelTurck;

        private Label lbTailRequire;

        private Label lbOperationCode;

        private CheckBox chkReUsedTurck;

        private Label lblNeedCheckTail;

        /// <summary>
        /// Its Tag holds the SiteTruckScanBillVO of the last accepted lookup or cached truck, and
        /// is null after a clear.
        /// </summary>
        private CxFlatTextBox txtTruckTaiCode;

        private Label lbTruckCode;

        /// <summary>
        /// Disabled, so it only shows the car sign returned by task creation or the fixed reset
        /// text.
        /// </summary>
        private CxFlatTextBox txtCarSign;

        private Label label3;
    }
}
