/*
 * Shows one row per sort lane of the current site, each row holding a lane truck-task control and
 * a count label, and routes scanned bills to those lanes. InitDeliveries rebuilds the rows from
 * StarTruckService unless some lane already has a started task. GetSiteByBillAndSetTotal asks the
 * service for a bill's sort port, picks a matching started lane or falls back to the first one,
 * bumps that lane's count label and returns the lane with its current truck. StartLoadTruck passes
 * a bill to the lane whose port matches. AddItem fills the lane and label lists together, and a
 * count label is found by a name that ends in its lane's sort port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife.Log;
using NewLife.Model;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.窗体.UserControl;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    public class FrmBatchCenterCarGrid : Form
    {
        /// <summary>
        /// Passed unchanged to every lane control that AddItem constructs.
        /// </summary>
        private string Feature;

        /// <summary>
        /// Read from the session once, at construction, and used as the site for both service
        /// queries.
        /// </summary>
        private string CurrentSiteCode;

        private System.ComponentModel.IContainer components = null;

        private CxFlatButton btnConfirm;

        private Panel pnlTruck;

        private StarTruckService TruckService { get; set; }

        /// <summary>
        /// Null until the first build; AddItem appends to it and to SiteTruckDeliveryLabels in
        /// step, so entries at the same index belong to the same row.
        /// </summary>
        public List<UCSiteMultiTurckControl> UCSiteTruckItems { get; set; }

        public List<Label> SiteTruckDeliveryLabels { get; set; }

        public IList<DeliverSiteLineVO> DeliverDirections { get; set; }

        /// <summary>
        /// Set to true by the Load handler and never reset in this class.
        /// </summary>
        public bool FormShowed { get; set; }

        public FrmBatchCenterCarGrid(string feature)
        {
            InitializeComponent();

            SetWindowLocation();

            Feature = feature;

            // Resolves the truck service from the NewLife object container.
            TruckService = ObjectContainer.Current.BuildServiceProvider().GetService<StarTruckService>();

            CurrentSiteCode = GlobalCfg.UserSession.SiteCode;
        }

        /// <summary>
        /// Returns true when started lanes are kept or the rows were built; returns false when the
        /// site has no lanes or any row failed to initialise.
        /// </summary>
        public bool InitDeliveries()
        {
            ClearForm();

            SetWindowLocation();

            return InitUcSiteDirection();
        }

        /// <summary>
        /// Returns null when the lanes are not built, when any lane is still Default, when no lane
        /// is Started, or when a started lane has no current truck. For example, with started lanes
        /// on ports "A" and "B" and the service answering "b", lane B is chosen because the match
        /// ignores case.
        /// </summary>
        public DeliverSiteLineDTO GetSiteByBillAndSetTotal(string billCode)
        {
            if (UCSiteTruckItems.IsNull())
            {
                XTrace.WriteLine("线路线控件未初始化，");
                return null;
            }

            if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Default))
            {
                XTrace.WriteLine("有未发车任务");
                return null;
            }

            var deliveyUCS = UCSiteTruckItems.Where(
                i => i.TaskStatus == TruckTaskEnum.Started);
            if (!deliveyUCS.Any())
            {
                XTrace.WriteLine("没有发车中的任务");
                return null;
            }

            if (deliveyUCS.Any(i => i.GetCurrentTruck().IsNull()))
            {
                XTrace.WriteLine("车辆未在加载导向区");
                return null;
            }

            // If the service returns nothing, sortPort stays the empty string.
            var sortPort = string.Empty;
            var sortPort1 = TruckService.GetDeliveriesSortLinePortByCode(
                new SiteTruckDeliverySortReq
                {
                    billCode = billCode,
                    siteCode = CurrentSiteCode
                });

            if (sortPort1.IsNotNull())
            {
                sortPort = sortPort1.sortPort;
            }

            UCSiteMultiTurckControl currentItem = null;
            foreach (var i in deliveyUCS)
            {
                // The first started lane whose port matches wins; if sortPort passes the IsNull
                // check, the first started lane is taken.
                if (sortPort.IsNull() || i.SortPort.Equals(sortPort, StringComparison.OrdinalIgnoreCase))
                {
                    currentItem = i;
                    break;
                }
            }
            // No lane matched the returned port, so the first started lane is used; the earlier
            // Any check means there is at least one.
            if (currentItem.IsNull())
            {
                currentItem = deliveyUCS.FirstOrDefault();
                XTrace.WriteLine("单号在派件统计时没有匹配的大件导向区，使用第一个导向区" + currentItem.SortPort);
            }

            if (currentItem.IsNull() || currentItem.SiteCode.IsNull())
            {
                XTrace.WriteLine("派件统计的始发网点为空");
                return null;
            }

            // The label name is compared exactly against the "lblTotal_" plus sort port name that
            // AddItem gave it; the return inside the lambda only skips the direct increment after
            // marshalling it to the UI thread.
            SiteTruckDeliveryLabels.ForEach(citem =>
            {
                if (citem.Name.Equals($"lblTotal_{currentItem.SortPort}"))
                {
                    if (citem.InvokeRequired)
                    {
                        citem.Invoke(new Action(() => IncreamentTag(citem)));
                        return;
                    }

                    IncreamentTag(citem);
                }
            });

            // GetCurrentTruck is called again here, so the DTO carries whatever truck the lane
            // holds at this moment.
            return new DeliverSiteLineDTO
            {
                SortPort = currentItem.SortPort,
                SiteCode = currentItem.SiteCode,
                SiteName = currentItem.SiteName,
                TruckDTO = currentItem.GetCurrentTruck()
            };
        }


        /// <summary>
        /// Does nothing when the port is null, the lanes are not built or no lane port matches
        /// (case ignored); otherwise the lane loads the bill and the code and batch number are
        /// logged.
        /// </summary>
        public void StartLoadTruck(string sortPort, DRARELOR.Scan.Models.BillModel billModel)
        {
            if (sortPort.IsNull() || UCSiteTruckItems.IsNull())
            {
                return;
            }

            UCSiteMultiTurckControl item = null;
            foreach (var ucSiteMultiTurckControl in UCSiteTruckItems)
            {
                if (ucSiteMultiTurckControl.SortPort.Equals(sortPort, StringComparison.OrdinalIgnoreCase))
                {
                    item = ucSiteMultiTurckControl;
                    break;
                }
            }

            if (item.IsNotNull())
            {
                item.StartLoadTruck(billModel);
                XTrace.WriteLine("中心满载扫描件数：" + billModel.Code +
                                 "，成功匹配到班次号：" + billModel.TruckBatchNumber);
            }
        }

        /// <summary>
        /// Tag holds the running count as an int seeded with 0 in AddItem and is parsed back from
        /// its string form; Tag 4 becomes 5 and the text becomes "数量：5件".
        /// </summary>
        private void IncreamentTag(Label citem)
        {
            citem.Tag = int.Parse(citem.Tag.ToString()) + 1;
            citem.Text = "数量：" + citem.Tag + "件";
        }

        /// <summary>
        /// Centres the form horizontally on the virtual screen, then shifts it 160 pixels right,
        /// with the top at 180. A 1920-wide screen and a 1440-wide form give x = 960 − 720 + 160 =
        /// 400.
        /// </summary>
        private void SetWindowLocation()
        {
            var width = SystemInformation.VirtualScreen.Width;
            Location = new Point(width / 2 - Width / 2 + 160, 180);
        }

        /// <summary>
        /// Keeps the current rows while any lane is started. Otherwise it hides the form and warns
        /// when the service returns no lanes, or rebuilds every row in id order. The loop keeps
        /// going after a failed row, so every lane is attempted before the form is cleared.
        /// </summary>
        private bool InitUcSiteDirection()
        {
            if (UCSiteTruckItems.IsNotNull())
            {
                if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Started))
                {
                    return true;
                }
            }

            var deliveries = TruckService.GetDeliveriesFromSortLine(CurrentSiteCode);
            if (deliveries.IsNull() || deliveries.Count == 0)
            {
                Visible = false;
                MBOX.ShowIcon("导向区无大件，请检查自建设置", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Sorts in ascending order of id, so row numbers and vertical order follow the lane
            // ids.
            deliveries.Sort((x, y) => x.id > y.id ? 1 : x.id == y.id ? 0 : -1);
            UCSiteTruckItems = new List<UCSiteMultiTurckControl>();
            SiteTruckDeliveryLabels = new List<Label>();
            DeliverDirections = deliveries;
            var flag = true;
            for (var i = 0; i < DeliverDirections.Count; i++)
            {
                if (!AddItem(i, DeliverDirections[i]))
                {
                    flag = false;
                }
            }

            if (!flag)
            {
                MBOX.ShowIcon("中心导向区网点初始化失败，请按照操作提示处理", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // ClearForm also empties DeliverDirections, which is the same list as deliveries,
                // so after a failure the title below shows a count of 0.
                ClearForm();
            }

            Text = $@"中心大件导向区任务 {DeliverDirections.Count}";
            return flag;
        }

        /// <summary>
        /// True only while some lane has a started task; that case is also logged.
        /// </summary>
        public bool IsSiteDeliveryCenterOperation()
        {
            if (UCSiteTruckItems.IsNull())
            {
                return false;
            }

            if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Started))
            {
                XLogHelper.WriteLine("OperationType", LogLevelEnum.Info);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves everything in place when nothing has been built or a lane is started. Otherwise
        /// it empties the three lists, removes the row panels and disposes them.
        /// </summary>
        private void ClearForm()
        {
            if (UCSiteTruckItems.IsNull() && DeliverDirections.IsNull())
            {
                return;
            }
            if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Started))
            {
                return;
            }


            if (UCSiteTruckItems.IsNotNull())
            {
                UCSiteTruckItems.Clear();
            }

            if (DeliverDirections.IsNotNull())
            {
                DeliverDirections.Clear();
            }

            if (SiteTruckDeliveryLabels.IsNotNull())
            {
                SiteTruckDeliveryLabels.Clear();
            }

            // Copied to an array first because clearing the panel's Controls would otherwise
            // change the collection being walked.
            var removedPanels = pnlTruck.Controls.Cast<Control>().ToArray();
            pnlTruck.Controls.Clear();
            foreach (var removedPanel in removedPanels)
            {
                // The label fonts are collected before the panel is disposed, because each font
                // was created per label in AddItem and is disposed separately afterwards.
                var fonts = removedPanel.Controls.OfType<Label>().Select(l => l.Font).ToArray();
                removedPanel.Dispose();
                foreach (var font in fonts)
                {
                    font.Dispose();
                }
            }
        }

        /// <summary>
        /// Places row 0 at y = 3 and row n at 5 + n × 212; for example, row 2 sits at 429. Returns
        /// false, adding nothing to the panel or the lists, when the lane control reports that it
        /// failed to initialise.
        /// </summary>
        private bool AddItem(int index, DeliverSiteLineVO siteLine)
        {
            var itemHeight = 212;
            var itemY = index == 0 ? 3 : 5 + index * itemHeight;

            var panel = new Panel();
            var lblTotal = new Label();
            var lblNo = new Label();
            var lblCode = new Label();
            var ucSiteTruckControl =
                new UCSiteMultiTurckControl(
                    Feature,
                    siteLine.siteCode,
                    siteLine.siteName,
                    siteLine.sortPort,
                    siteLine.title);

            // The panel and labels created above are simply dropped here and never added to the
            // form.
            if (!ucSiteTruckControl.InitalSuccess)
            {
                return false;
            }

            panel.Location = new Point(10, itemY);
            panel.Name = "pnlSiteLoad_" + siteLine.sortPort;
            panel.Size = new Size(pnlTruck.Width - 30, 212);
            panel.TabIndex = 0;
            panel.BorderStyle = BorderStyle.None;
            panel.BackColor = Color.FromArgb(250, 250, 248);

            lblCode.AutoSize = true;
            lblCode.Font = new Font("微软雅黑", 6.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCode.Location = new Point(2, 5);
            lblCode.Name = "lblSiteCode_" + siteLine.sortPort;
            lblCode.Size = new Size(44, 25);
            lblCode.ForeColor = SystemColors.MenuHighlight;
            lblCode.TabIndex = 70;
            lblCode.Text = "";

            lblNo.AutoSize = true;
            lblNo.Font = new Font("微软雅黑", 7.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblNo.Location = new Point(30, 5);
            lblNo.Name = "lblSiteNo_" + siteLine.sortPort;
            lblNo.Size = new Size(44, 25);
            lblNo.ForeColor = SystemColors.MenuHighlight;
            lblNo.TabIndex = 70;
            lblNo.Text = (index + 1).ToString();

            lblTotal.AutoSize = true;
            lblTotal.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblTotal.Location = new Point(2, 35);
            lblTotal.Name = "lblTotal_" + siteLine.sortPort;
            lblTotal.Size = new Size(44, 25);
            lblTotal.ForeColor = SystemColors.ControlDarkDark;
            lblTotal.TabIndex = 69;
            lblTotal.Text = $"数量:0件";
            // Seeds the count that IncreamentTag parses and increments.
            lblTotal.Tag = 0;

            ucSiteTruckControl.SortPort = siteLine.sortPort;
            ucSiteTruckControl.Location = new Point(114, 3);
            ucSiteTruckControl.Name = "UCSiteScanControl_" + siteLine.sortPort;
            ucSiteTruckControl.SiteCode = siteLine.siteCode;
            ucSiteTruckControl.SiteName = siteLine.siteName;
            ucSiteTruckControl.Size = new Size(1224, 203);
            ucSiteTruckControl.TabIndex = 0;
            ucSiteTruckControl.Title = siteLine.title;

            panel.Controls.Add(lblNo);
            panel.Controls.Add(lblTotal);
            panel.Controls.Add(lblCode);
            panel.Controls.Add(ucSiteTruckControl);
            pnlTruck.Controls.Add(panel);

            // Appended only after the row is on screen, keeping both lists aligned with the
            // visible rows.
            SiteTruckDeliveryLabels.Add(lblTotal);
            UCSiteTruckItems.Add(ucSiteTruckControl);
            return true;
        }

        /// <summary>
        /// Only hides the form, so the lanes and counts remain for the next time it is shown.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        private void FrmBatchCenterCarGrid_Load(object sender, EventArgs e)
        {
            FormShowed = true;
        }

        private void FrmBatchCenterCarGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close only hides the form, so the lanes, trucks and counts survive and the same
            // instance can be shown again.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                // Closes for any reason other than the user's go ahead normally.
                return;
            }
            e.Cancel = true;
            this.Visible = false;
        }

        /// <summary>
        /// Disposes the designer container; the runtime row panels are disposed through pnlTruck
        /// and ClearForm.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlTruck scrolls automatically, so rows placed past its 612-pixel height stay reachable.
        /// Because StartPosition is Manual, SetWindowLocation decides where the form opens.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchCenterCarGrid));
            this.btnConfirm = new CxFlatButton();
            this.pnlTruck = new Panel();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.ButtonType = ButtonType.Customize;
            this.btnConfirm.CustomizedColor = SystemColors.MenuHighlight;
            this.btnConfirm.Font = new Font("微软雅黑", 9F);
            this.btnConfirm.Location = new Point(1256, 631);
            this.btnConfirm.Margin = new Padding(4);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Radius = 5;
            this.btnConfirm.Size = new Size(114, 36);
            this.btnConfirm.TabIndex = 71;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextColor = Color.White;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // pnlTruck
            // 
            this.pnlTruck.AutoScroll = true;
            this.pnlTruck.BackColor = SystemColors.ControlLightLight;
            this.pnlTruck.Location = new Point(3, 12);
            this.pnlTruck.Name = "pnlTruck";
            this.pnlTruck.Size = new Size(1418, 612);
            this.pnlTruck.TabIndex = 72;
            // 
            // FrmBatchCenterCarGrid
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1433, 680);
            this.Controls.Add(this.pnlTruck);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchCenterCarGrid";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "中心大件导向区任务";
            this.FormClosing += new FormClosingEventHandler(this.FrmBatchCenterCarGrid_FormClosing);
            this.Load += new EventHandler(this.FrmBatchCenterCarGrid_Load);
            this.ResumeLayout(false);
        }
    }
}
