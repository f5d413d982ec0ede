/*
 * Hosts one row per delivery direction, each pairing a counter label with a UCSiteTruckItem, and
 * picks which truck a scan should go to. The caller assigns DeliverDirections and then calls
 * InitDeliveries, which builds the rows and fills UCSiteTruckItems and SiteTruckDeliveryLabels
 * together. GetCurrentTruck finds the first row with a loaded operation number and increments that
 * row's label. Each row's CompletedAction feeds CompletedInvoke, which resets every row holding
 * the finished load operation. ClearForm empties the lists and disposes the rows so the form can
 * be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.窗体.UserControls;
using XTrace = NewLife.Log.XTrace;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    /// <summary>
    /// 多动线车辆扫描窗体
    /// </summary>
    public partial class FrmBatchCarGrid : Form
    {
        /// <summary>
        /// 当前交互UC
        /// </summary>
        public List<UCSiteTruckItem> UCSiteTruckItems { get; set; }

        /// <summary>
        /// 当前交互UCLabel
        /// </summary>
        public List<Label> SiteTruckDeliveryLabels { get; set; }

        /// <summary>
        /// 当前站点的设置的网点交接的配置集合
        /// </summary>
        public List<DeliverDirectionConfigDto> DeliverDirections { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        private readonly string Feature;

        /// <summary>
        /// 服务类
        /// </summary>
        private readonly IScanService ScanService;

        /// <summary>
        /// 车操作任务服务
        /// </summary>
        private readonly StarTruckService TruckService;

        /// <summary>
        /// 是否需要车线-场地叉车盘点不需要线路
        /// </summary>
        private bool NoNeedTruckLine;

        /// <summary>
        /// The two services are only stored here; the feature name and the noNeedTruckLine flag are
        /// handed on to each row built later in AddItem.
        /// </summary>
        public FrmBatchCarGrid(string feature, IScanService scanService, StarTruckService starTruckService, bool noNeedTruckLine = false)
        {
            InitializeComponent();
            Feature = feature;
            ScanService = scanService;
            TruckService = starTruckService;
            NoNeedTruckLine = noNeedTruckLine;
            SetWindowLocation();
        }

        /// <summary>
        /// DeliverDirections must be assigned before this call, otherwise no rows are built. The
        /// window is re-centred afterwards.
        /// </summary>
        public void InitDeliveries()
        {
            InitUcSiteDirection();
            SetWindowLocation();
        }

        /// <summary>
        /// 获取当前交接网点的的车辆
        /// </summary>
        /// <param name="delivery">交接网点</param>
        /// <returns>交接网点的车辆</returns>
        public TruckLoadTaskDTO GetCurrentTruck(DeliverDirectionConfigDto delivery)
        {
            // When the list is missing or empty, for example after ClearForm, the method returns
            // null without touching any label.
            UCSiteTruckItem ucSiteItem = null;
            if (UCSiteTruckItems.IsNull() || UCSiteTruckItems.Count == 0)
            {
                return null;
            }

            // With no delivery code, any direction's row qualifies. With a code, it must match
            // DeliveryCode ignoring case under the current culture. In both cases the first row
            // whose CurrentTruck has a non-null loadOperateNo wins.
            if (delivery.IsNull() || delivery.deliverDirectionCode.IsNull())
            {
                // CurrentTruck is created as an empty DTO in AddItem, so it is never null here.
                // Only loadOperateNo decides whether a row is ready.
                ucSiteItem = UCSiteTruckItems.Where(item => item.CurrentTruck.loadOperateNo.IsNotNull())
                    .FirstOrDefault();
            }
            else
            {
                ucSiteItem = UCSiteTruckItems.Where(item =>
                        item.CurrentTruck.loadOperateNo.IsNotNull() &&
                        item.DeliveryCode.Equals(delivery.deliverDirectionCode, StringComparison.CurrentCultureIgnoreCase))
                    .FirstOrDefault();
            }

            if (ucSiteItem.IsNull())
            {
                return null;
            }

            // Labels are matched by the Name given in AddItem. If two directions share a code,
            // every label with that name is incremented.
            SiteTruckDeliveryLabels.ForEach(citem =>
            {
                if (!citem.Name.Equals($"directionCode_{ucSiteItem.DeliveryCode}"))
                {
                    return;
                }

                // The update is marshalled to the label's UI thread when this is called from
                // another thread.
                if (citem.InvokeRequired)
                {
                    citem.Invoke(new Action(() => { IncreamentTag(ucSiteItem, citem); }));
                }
                else
                {
                    IncreamentTag(ucSiteItem, citem);
                }
            });

            return ucSiteItem.CurrentTruck;
        }

        private void IncreamentTag(UCSiteTruckItem delivery, Label citem)
        {
            // Tag starts as the int 0 from AddItem and is re-parsed from its string form. For
            // example, Tag 2 becomes 3 and the text becomes "<direction> (3)".
            citem.Tag = int.Parse(citem.Tag.ToString()) + 1;
            citem.Text = $"{delivery.DeliverDirection} ({citem.Tag?.ToString() ?? ""})";
        }

        private void SetWindowLocation()
        {
            // Centres horizontally across the whole virtual screen, which spans all monitors, and
            // fixes the top at 200. For example, a width of 3840 and a form width of 1080 give x =
            // 1920 - 540 = 1380.
            var screenWight = SystemInformation.VirtualScreen.Width;
            Location = new Point(screenWight / 2 - Width / 2, 200);
        }

        private void InitUcSiteDirection()
        {
            if (DeliverDirections.IsNull() || DeliverDirections.Count == 0)
            {
                return;
            }

            // Both lists are recreated together so that GetCurrentTruck can rely on
            // SiteTruckDeliveryLabels existing whenever UCSiteTruckItems has items.
            UCSiteTruckItems = new List<UCSiteTruckItem>();
            SiteTruckDeliveryLabels = new List<Label>();

            for (int i = 0; i < DeliverDirections.Count; i++)
            {
                var siteDirection = AddItem(i, DeliverDirections[i]);
                UCSiteTruckItems.Add(siteDirection);
            }
        }

        /// <summary>
        /// 清空交接方向
        /// </summary>
        public void ClearForm()
        {
            // The lists are cleared but kept, so later null checks pass and the empty-count checks
            // return early. DeliverDirections is the list the caller assigned, so it is emptied as
            // well.
            if (UCSiteTruckItems.IsNotNull()) UCSiteTruckItems.Clear();
            if (DeliverDirections.IsNotNull()) DeliverDirections.Clear();
            if (SiteTruckDeliveryLabels.IsNotNull()) SiteTruckDeliveryLabels.Clear();
            // The controls are copied out before clearing so they can still be disposed once they
            // are detached from the panel.
            var oldControls = pnlTruck.Controls.Cast<Control>().ToList();
            pnlTruck.Controls.Clear();
            foreach (var control in oldControls) { control.Dispose(); }
        }

        /// <summary>
        /// 重置UC样式
        /// </summary>
        public void ResetForm()
        {
            if (UCSiteTruckItems.IsNull())
            {
                return;
            }

            foreach (var siteTruckItem in UCSiteTruckItems)
            {
                siteTruckItem.ResetFrom();
            }
        }

        /// <summary>
        /// 如果当前动线不为空则刷新交接网点信息
        /// </summary>
        /// <param name="siteTruckLineVO"></param>
        public void SetFormCurrentTruckLine(SiteTruckLineVO siteTruckLineVO)
        {
            // The plain title is set first so it stays in place when the method returns early.
            this.Text = "多动线配置界面";

            if (siteTruckLineVO.IsNull() || UCSiteTruckItems.IsNull() || DeliverDirections.IsNull())
            {
                return;
            }

            this.Text = "多动线配置界面  线路:" + siteTruckLineVO.lineName + " 已自动执行线立操作";

            foreach (var truckItem in UCSiteTruckItems)
            {
                // Unlike AddItem, which passes NoNeedTruckLine, this always passes false.
                truckItem.SetCurrentTruckLine(siteTruckLineVO, false);
            }
        }

        /// <summary>
        /// 创建一个用户控件
        /// </summary>
        private UCSiteTruckItem AddItem(int index, DeliverDirectionConfigDto deliverDirection)
        {
            // Each row sits 78 px below the previous one, starting at 8. For example, index 2 is
            // placed at y = 164. The 77 px panel height leaves a 1 px gap.
            int topHeihgt = 78;
            int topOffset = 5;

            var panel = new Panel
            {
                BackColor = SystemColors.ControlLightLight,
                Location = new Point(topOffset, index * topHeihgt + 8),
                Name = "panel" + deliverDirection.deliverDirection,
                Size = new Size(960, 77),
                TabIndex = 0
            };

            // The Name built here is the key GetCurrentTruck searches for. Tag holds the running
            // count that IncreamentTag parses.
            var label = new Label
            {
                AutoSize = true,
                Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, (byte) (134)),
                Location = new Point(9, 32),
                Name = "directionCode_" + deliverDirection.deliverDirectionCode,
                Size = new Size(34, 21),
                TabIndex = 1,
                Tag = 0,
                Text = deliverDirection.deliverDirection + "(0)"
            };

            var direction = new UCSiteTruckItem
            {
                DeliveryCode = deliverDirection.deliverDirectionCode,
                DeliverDirection = deliverDirection.deliverDirection,
                CurrentTruck = new TruckLoadTaskDTO()
            };
            direction.Location = new Point(180, 3);
            direction.Name = "ucSiteTruckItem_" + index;
            direction.Size = new Size(779, 70);
            direction.TabIndex = index;
            direction.SetCurrentTruckLine(deliverDirection.siteTruckLineVO, NoNeedTruckLine);
            direction.SetSiteInfoResetForm(deliverDirection.siteCode, deliverDirection.siteName);
            direction.SetService(Feature);
            // Every row reports completion back to this form, so one completed load can reset
            // several rows.
            direction.CompletedAction += (loadOperationNo) => { CompletedInvoke(loadOperationNo); };
            direction.ResetFrom();


            panel.Controls.Add(label);
            panel.Controls.Add(direction);

            SiteTruckDeliveryLabels.Add(label);
            pnlTruck.Controls.Add(panel);
            return direction;
        }

        private void CompletedInvoke(string loadOperationNo)
        {
            try
            {
                // Rows are matched by load operation number ignoring case with ordinal comparison.
                // Any exception is logged and swallowed so the row callback never throws.
                if (UCSiteTruckItems.IsNull() || loadOperationNo.IsNull()) return;

                UCSiteTruckItems.ForEach((item) =>
                {
                    if (item.IsNotNull() && item.CurrentTruck.IsNotNull() &&
                        string.Compare(item.CurrentTruck.loadOperateNo, loadOperationNo, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        item.ResetFrom();
                    }
                });
            }
            catch (Exception ex)
            {
                XTrace.WriteLine($"CompletedInvoke抛出异常:{ex}");
            }
        }

        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult closes it and returns OK to
        /// the caller.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
