/*
 * Shows one row per delivery direction that the truck service returns for the session's site, and
 * routes scanned bills to those rows. InitDeliveries builds the rows. Each row is a panel holding
 * a count label, an index label, a sort-port label and a UCSiteMultiTurckNoNeedLineControl, and
 * the rows are kept in the parallel lists UCSiteTruckItems and SiteTruckDeliveryLabels.
 * GetSiteByBillAndSetTotal and StartLoadTruck then look rows up by sort port, so InitDeliveries
 * must run first or both return without effect. While any row's task is Started, rebuilding and
 * clearing are skipped so the loading state survives, and the confirm button or a user close only
 * hides the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CxFlatUI.Controls;
using NewLife.Model;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.窗体.UserControl;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Common;
using System.Linq;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    public partial class FrmBatchCenterCarNoLineGrid : Form
    {
        /// <summary>
        /// Passed unchanged to every row control that AddItem creates.
        /// </summary>
        private string Feature;
        /// <summary>
        /// Read from the user session once, in the constructor, and used for every service query,
        /// so a later change of site needs a new form.
        /// </summary>
        private string CurrentSiteCode;

        private StarTruckService TruckService { get; set; }
        public List<UCSiteMultiTurckNoNeedLineControl> UCSiteTruckItems { get; set; }

        public List<Label> SiteTruckDeliveryLabels { get; set; }
        public IList<DeliverSiteLineVO> DeliverDirections { get; set; }

        public bool FormShowed { get; set; }

        /// <summary>
        /// The window is placed before Feature and the service are assigned, because
        /// SetWindowLocation uses only the form's width.
        /// </summary>
        public FrmBatchCenterCarNoLineGrid(string feature)
        {
            InitializeComponent();
            SetWindowLocation();
            Feature = feature;
            TruckService =
                ObjectContainer.Current.BuildServiceProvider()
                    .GetService<StarTruckService>();
            CurrentSiteCode = GlobalCfg.UserSession.SiteCode;
        }

        /// <summary>
        /// Clearing comes first so fresh directions replace the old rows, but ClearForm and
        /// InitUcSiteDirection both keep the existing rows when a task has already started.
        /// </summary>
        public bool InitDeliveries()
        {
            ClearForm();
            SetWindowLocation();
            return InitUcSiteDirection();
        }

        /// <summary>
        /// Returns null unless every row has left the Default status, at least one row is Started,
        /// and each Started row has a current truck with a load operation number. Only after those
        /// checks does it ask the service for the bill's sort port and pick a row.
        /// </summary>
        public DeliverSiteLineDTO GetSiteByBillAndSetTotal(string billCode)
        {
            if (UCSiteTruckItems.IsNull())
            {
                return null;
            }

            if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Default))
                return null;

            var bufferItems = (from i in UCSiteTruckItems where i.TaskStatus == TruckTaskEnum.Started select i);
            if (!bufferItems.Any())
                return null;

            // A single Started row whose truck or loadOperateNo is missing rejects the whole bill,
            // so no count is raised for an incomplete setup.
            if (bufferItems.Any(i =>
            {
                TruckLoadTaskDTO la = i.GetCurrentTruck();
                if (la.IsNull()) return true;
                return la.loadOperateNo.IsNull();
            })) return null;

            String sortPort = string.Empty;
            var currentServiceLine = TruckService.GetDeliveriesSortLinePortByCode(new SiteTruckDeliverySortReq()
            {
                billCode = billCode,
                siteCode = CurrentSiteCode
            });
            if (currentServiceLine.IsNotNull())
            {
                sortPort = currentServiceLine.sortPort;
            }
            // The service's sort port is matched against Started rows only, ignoring case, and the
            // first match wins.
            UCSiteMultiTurckNoNeedLineControl currentItem = null;
            foreach (var item in bufferItems)
            {
                //数据库没记录，取第一趟
                if (sortPort.IsNull() || item.SortPort.Equals(sortPort, StringComparison.OrdinalIgnoreCase))
                {
                    currentItem = item;
                    break;
                }
            }
            // When no Started row matches, the bill goes to the first Started row, which cannot be
            // empty here because bufferItems.Any() was checked above.
            if (currentItem.IsNull())
            {
                currentItem = bufferItems.FirstOrDefault();
                XTrace.WriteLine("根据条码从数据库取到的滑道 " + currentItem.SortPort);
            }
            if (currentItem.IsNull() || currentItem.SiteCode.IsNull())
            {
                XTrace.WriteLine("未能通过装车任务获取当前滑道");
                return null;
            }

            // Count labels are found by the name AddItem gave them, "lblCount" plus the sort port.
            // If two directions share a sort port, each matching label is incremented.
            SiteTruckDeliveryLabels.ForEach(citem =>
            {
                if (citem.Name.Equals("lblCount" + currentItem.SortPort, StringComparison.OrdinalIgnoreCase))
                {
                    if (citem.InvokeRequired)
                    {
                        // Invoke runs the increment on the label's UI thread, and the return
                        // leaves only this lambda call, so the label is incremented once.
                        citem.Invoke(new Action(() => IncreamentTag(citem)));
                        return;
                    }
                    IncreamentTag(citem);
                }
            });
            return new DeliverSiteLineDTO()
            {
                SortPort = currentItem.SortPort,
                SiteCode = currentItem.SiteCode,
                SiteName = currentItem.SiteName,
                TruckDTO = currentItem.GetCurrentTruck()
            };
        }

        //任务开始装车
        public void StartLoadTruck(String sortPort, BillModel billModel)
        {
            // Without a sort port or built rows there is nothing to start, and the call returns
            // silently.
            if (sortPort.IsNull()||UCSiteTruckItems.IsNull())
            {
                return;
            }
            UCSiteMultiTurckNoNeedLineControl uCItem = null;
            foreach (var item in UCSiteTruckItems)
            {
                if (item.SortPort.Equals(sortPort, StringComparison.OrdinalIgnoreCase))
                {
                    uCItem = item;
                    break;
                }
            }
            // When no row has this sort port, nothing is started and nothing is logged.
            if (uCItem.IsNotNull())
            {
                uCItem.StartLoadTruck(billModel);
                XTrace.WriteLine("FrmBatchCenterCarNoLineGrid.StartLoadTruck billCode=" 
                    + billModel.Code + ",batchnumber=" 
                    + billModel.TruckBatchNumber);
            } 
        }

        /// <summary>
        /// The running total lives in Tag, which AddItem seeds with 0, and it is parsed back on
        /// each call. For example, a Tag of 2 becomes 3 and the text becomes "待卸 3 件".
        /// </summary>
        private void IncreamentTag(Label citem)
        {
            citem.Tag = int.Parse(citem.Tag.ToString()) + 1;
            citem.Text = "待卸 " + citem.Tag?.ToString() + " 件";
        }

        /// <summary>
        /// Integer division places the form relative to the virtual screen width, at a fixed top of
        /// 100. For a virtual screen 1920 wide and a form 1470 wide, x = 640 - 490 + 200 = 350.
        /// </summary>
        private void SetWindowLocation()
        {
            int x = SystemInformation.VirtualScreen.Width;
            Location = new Point((x / 3) - (Width / 3) + 200, 100);
        }

        /// <summary>
        ///  列出要发货路线的动态表单
        /// </summary>
        /// <returns></returns>
        private bool InitUcSiteDirection()
        {
            //已有任务开始装车，则直接返回
            if (UCSiteTruckItems.IsNotNull())
            {
                // Returning true here keeps the current rows and their counts intact instead of
                // fetching directions again.
                if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Started))
                    return true;
            }
            List<DeliverSiteLineVO> directions = TruckService.GetDeliveriesFromSortLine(CurrentSiteCode);
            // An empty result hides the form and reports failure, and the previous lists are left
            // as they were.
            if (directions.IsNull() || directions.Count == 0)
            {
                this.Visible = false;
                MBOX.ShowIcon("更新失败，请重新开始装车扫描", "邮局揽件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The directions are sorted by ascending id, which fixes both the row order and the
            // 1-based index label shown on each row.
            directions.Sort((x, y) =>
                x.id < y.id ? -1 : (x.id == y.id ? 0 : 1));
            UCSiteTruckItems = new List<UCSiteMultiTurckNoNeedLineControl>();
            SiteTruckDeliveryLabels = new List<Label>();
            DeliverDirections = directions;
            //先预加载控件
            bool isSuccess = true;
            // Every direction is attempted even after one fails. Any failure then clears all rows,
            // so a partial grid is never left visible.
            for (int i = 0; i < DeliverDirections.Count; i++)
            {
                if (!AddItem(i, DeliverDirections[i]))
                {
                    isSuccess = false;
                }
            }
            if (!isSuccess)
            {
                MBOX.ShowIcon("网络错误，请关闭再打开装车扫描", "邮局揽件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearForm();
            }
            // The title shows the number of directions fetched, even when the rows were cleared
            // after a failure.
            Text = "邮局揽件" + DeliverDirections.Count.ToString();
            return isSuccess;
        }

        /// <summary>
        /// True only when rows exist and at least one of them is Started.
        /// </summary>
        public bool IsSiteDeliveryCenterOperation()
        {
            if (UCSiteTruckItems.IsNull())
            {
                return false;
            }
            if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Started))
            {
                XLogHelper.WriteLine("IsSiteDeliveryCenterOperation", LogLevelEnum.Info);
                return true;
            }
            return false;
        }

        private void ClearForm()
        {
            // There is nothing to clear before the first build.
            if (UCSiteTruckItems.IsNull() && DeliverDirections.IsNull()) return;
            // Rows with a Started task are kept, so a running load is never torn down.
            if (UCSiteTruckItems.Any(i => i.TaskStatus == TruckTaskEnum.Started)) return;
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

            // The children are disposed through a copied list because disposing a control removes
            // it from its parent's Controls. Controls.Clear alone would not dispose them.
            foreach (Control ctl in pnlTruck.Controls.Cast<Control>().ToList())
            {
                ctl.Dispose();
            }
            pnlTruck.Controls.Clear();
        }

        /// <summary>
        /// Returns false before creating or adding any UI when the row control fails to initialise,
        /// so the lists only ever hold complete rows.
        /// </summary>
        private bool AddItem(int index, DeliverSiteLineVO siteLine)
        {

            const int itemheight = 212;
            // Rows are stacked 212 pixels apart. Index 0 sits at y = 3, index 1 at 5 + 212 = 217,
            // and index 2 at 5 + 424 = 429.
            int y = index == 0 ? 3 : 5 + (index * itemheight);

            Panel pnl = new Panel();
            Label lblSortPort = new Label();
            Label lblDeliveryIndex = new Label();

            Label lblCount = new Label();

            var c = new UCSiteMultiTurckNoNeedLineControl(Feature, siteLine.siteCode, siteLine.siteName, siteLine.sortPort, siteLine.title);
            if (!c.InitalSuccess)
            {
                return false;
            }

            pnl.Location = new Point(5, y);
            pnl.Name = "pnl_" + siteLine.sortPort;
            pnl.Size = new Size(pnlTruck.Width - 10, itemheight);
            pnl.TabIndex = 0;
            pnl.BorderStyle = BorderStyle.None;
            pnl.BackColor = Color.FromArgb(250, 250, 248);

            lblCount.AutoSize = true;
            lblCount.Font = new Font("微软雅黑", 6.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblCount.Location = new Point(2, 5);
            // This name is what GetSiteByBillAndSetTotal searches for, so it has to stay
            // "lblCount" plus the sort port.
            lblCount.Name = "lblCount" + siteLine.sortPort;
            lblCount.Size = new Size(44, 25);
            lblCount.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            lblCount.TabIndex = 70;
            lblCount.Text = "待卸0件";
            lblCount.Tag = 0;
            //
            // lblDeliveryIndex
            //
            lblDeliveryIndex.AutoSize = true;
            lblDeliveryIndex.Font = new Font("微软雅黑", 7.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            lblDeliveryIndex.Location = new Point(30, 5);
            lblDeliveryIndex.Name = "lblIndex" + siteLine.sortPort;
            lblDeliveryIndex.Size = new Size(44, 25);
            lblDeliveryIndex.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            lblDeliveryIndex.TabIndex = 70;
            lblDeliveryIndex.Text = (index + 1).ToString() ?? "";
            //
            // lblSortPort
            //
            lblSortPort.AutoSize = true;
            lblSortPort.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            lblSortPort.Location = new Point(2, 35);
            lblSortPort.Name = "lblSortport" + siteLine.sortPort;
            lblSortPort.Size = new Size(44, 25);
            lblSortPort.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lblSortPort.TabIndex = 69;
            lblSortPort.Text = "";
            lblSortPort.Tag = 0;

            c.SortPort = siteLine.sortPort;
            c.Location = new System.Drawing.Point(114, 3);
            c.Name = "uCSiteMultiTurckGridControl1" + siteLine.sortPort;
            c.SiteCode = siteLine.siteCode;
            c.SiteName = siteLine.siteName;
            c.Size = new Size(1324, 203);
            c.TabIndex = 0;
            c.Title = siteLine.title;

            pnl.Controls.Add(lblDeliveryIndex);
            pnl.Controls.Add(lblSortPort);
            pnl.Controls.Add(lblCount);
            pnl.Controls.Add(c);

            pnlTruck.Controls.Add(pnl);

            // The label and the control are added at matching positions, keeping the two lists
            // parallel with DeliverDirections.
            SiteTruckDeliveryLabels.Add(lblCount);
            UCSiteTruckItems.Add(c);

            return true;
        }

        /// <summary>
        /// The form is hidden rather than closed, so its rows and counts stay available for the
        /// next scan.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void FrmBatchCenterCarGrid_Load(object sender, EventArgs e)
        {
            // Set on the first Load, which lets callers know whether the form has ever been shown.
            FormShowed = true;
        }

        private void FrmBatchCenterCarGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and the form is only hidden, so the same instance and its
            // loading state are reused; Load therefore runs at most once and FormShowed stays
            // true.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            e.Cancel = true;
            this.Visible = false;
        }
    }
}
