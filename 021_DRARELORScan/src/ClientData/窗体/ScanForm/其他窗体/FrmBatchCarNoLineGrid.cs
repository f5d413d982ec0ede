/*
 * Shows one row per delivery direction, each pairing a label with a truck-binding control, and
 * tracks which load task each direction is bound to. The caller sets DeliverDirections and then
 * calls InitDeliveries, which builds a row per direction inside pnlTruck and keeps the row
 * controls and their labels in two lists filled in the same order. GetCurrentTruck looks up a row
 * by direction code and returns its truck, raising a counter shown on that row's label. When a row
 * reports a completed binding, every row holding the same load operation number is reset;
 * ClearForm detaches those handlers and disposes the rows.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.窗体.UserControls;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    /// <summary>
    /// 绑定车次（全部网点绑定）窗体
    /// </summary>
    public class FrmBatchCarNoLineGrid : Form
    {
        /// <summary>
        /// Passed to each row's InitialationControl and SetService.
        /// </summary>
        private string Feature;
        private IScanService ScanService;
        private StarTruckService TruckService;
        /// <summary>
        /// Only forwarded to each row's SetCurrentTruckLine.
        /// </summary>
        private bool NoNeedTruckLine;

        private IContainer components;
        private Panel pnlTruck;
        private CxFlatButton btnConfirm;

        /// <summary>
        /// Filled by InitUcSiteDirection in the same order as DeliverDirections, so index i here
        /// matches label i in SiteTruckDeliveryLabels.
        /// </summary>
        public List<UCSiteTruckNoNeedLineItem> UCSiteTruckItems { get; set; }
        public List<Label> SiteTruckDeliveryLabels { get; set; }
        /// <summary>
        /// Must be set before InitDeliveries; ClearForm empties this same list object.
        /// </summary>
        public List<DeliverDirectionConfigDto> DeliverDirections { get; set; }

        public FrmBatchCarNoLineGrid(string feature, IScanService scanService, StarTruckService starTruckService,bool noNeedTruckLine = false)
        {
            InitializeComponent();
            Feature = feature;
            ScanService = scanService;
            TruckService = starTruckService;
            NoNeedTruckLine = noNeedTruckLine;
            // StartPosition is Manual, so the Location set here is what the form opens at.
            SetWindowLocation();
        }

        /// <summary>
        /// Rows are added to pnlTruck without removing earlier ones; ClearForm is what removes
        /// previous rows. With an empty or null DeliverDirections the existing lists are left as
        /// they are.
        /// </summary>
        public void InitDeliveries()
        {
            InitUcSiteDirection();
            SetWindowLocation();
        }

        public TruckLoadTaskDTO GetCurrentTruck(DeliverDirectionConfigDto delivery)
        {
            UCSiteTruckNoNeedLineItem ucSiteTruckItem = null;

            if (UCSiteTruckItems.IsNull() || UCSiteTruckItems.Count == 0)
            {
                return null;
            }

            if (delivery.IsNull() || delivery.deliverDirectionCode.IsNull())
            {
                // With no usable code, the first row that has item info is taken, whether or not
                // it is bound.
                ucSiteTruckItem = UCSiteTruckItems.Where(item => item.UCSiteTruckItemInfo.IsNotNull()).FirstOrDefault();
            }
            else
            {
                //屏蔽[方向键（商业方向）]相同，[网点（商业方向）]不同的网点
                ucSiteTruckItem = UCSiteTruckItems.Where(item => item.UCSiteTruckItemInfo.CurrentTruck.loadOperateNo.IsNotNull() && item.UCSiteTruckItemInfo.DeliveryCode.Equals(delivery.deliverDirectionCode, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            }

            if (ucSiteTruckItem.IsNull() || ucSiteTruckItem.UCSiteTruckItemInfo.IsNull())
            {
                return null;
            }

            UCSiteTruckItem ucSiteItem = ucSiteTruckItem.UCSiteTruckItemInfo;

            // The label is found by its name, built in AddItem from the same configured code
            // stored in DeliveryCode, so each match raises that label's counter by one per call.
            SiteTruckDeliveryLabels.ForEach(citem =>
            {
                if (citem.Name.Equals("lblSiteDeliverDesc-" + ucSiteItem.DeliveryCode))
                {
                    // Marshals to the UI thread when called from another thread, because a label's
                    // Tag and Text may only be changed on its own thread.
                    if (citem.InvokeRequired)
                    {
                        Invoke(new Action(() => { IncreamentTag(ucSiteItem,citem); }));
                    }
                    else
                    {
                        IncreamentTag(ucSiteItem, citem);
                    }
                }
            });


            // The row's own TruckLoadTaskDTO object is returned, not a copy.
            return ucSiteItem.CurrentTruck;
        }

        private void IncreamentTag(UCSiteTruckItem delivery, Label citem)
        {
            // Tag starts at 0 in AddItem; with Tag 2 this stores 3 and shows the direction name
            // followed by four spaces and "(3)", replacing the initial "name:" text.
            citem.Tag = int.Parse(citem.Tag.ToString()) + 1;
            citem.Text = string.Format("{0}    ({1})", delivery.DeliverDirection, ((citem.Tag?.ToString()) ?? ""));
        }

        /// <summary>
        /// 设置站位
        /// </summary>
        private void SetWindowLocation()
        {
            var virtualScreenWidth = SystemInformation.VirtualScreen.Width;
            // Centers horizontally on the virtual screen, 200 pixels from the top: width 1920 and
            // form width 1400 give x = 960 - 700 = 260.
            this.Location = new Point(virtualScreenWidth / 2 - this.Width / 2, 200);
        }

        /// <summary>
        /// 初始化方向
        /// </summary>
        private void InitUcSiteDirection()
        {
            if (DeliverDirections.IsNull() || DeliverDirections.Count == 0)
            {
                return;
            }

            // New lists replace any previous ones, and AddItem appends to SiteTruckDeliveryLabels,
            // so this line must come before the loop.
            UCSiteTruckItems = new List<UCSiteTruckNoNeedLineItem>();
            SiteTruckDeliveryLabels = new List<Label>();

            // The index fixes each row's vertical position and its TabIndex.
            for (int cindex = 0; cindex < DeliverDirections.Count; cindex++)
            {
                var uctruck = AddItem(cindex, DeliverDirections[cindex]);
                UCSiteTruckItems.Add(uctruck);
            }
        }

        /// <summary>
        /// 清空窗体
        /// </summary>
        public void ClearForm()
        {
            // The lists and the panel's children are cleared; the direction controls are disposed
            // here.
            if (UCSiteTruckItems.IsNotNull())
            {
                foreach (var item in UCSiteTruckItems)
                {
                    // Detaching the handler stops a removed row from still resetting rows through
                    // CompletedInvoke.
                    if (item.IsNotNull() && item.UCSiteTruckItemInfo.IsNotNull()) { item.UCSiteTruckItemInfo.CompletedAction -= CompletedInvoke; }
                }
                UCSiteTruckItems.Clear();
            }
            if (DeliverDirections.IsNotNull()) { DeliverDirections.Clear(); }
            if (SiteTruckDeliveryLabels.IsNotNull()) { SiteTruckDeliveryLabels.Clear(); }
            // The children are copied first so they can be disposed after Clear has detached them
            // from the panel.
            var oldControls = pnlTruck.Controls.Cast<Control>().ToList();
            pnlTruck.Controls.Clear();
            foreach (var control in oldControls) { control.Dispose(); }
        }

        /// <summary>
        /// 重置界面控件
        /// </summary>
        public void ResetForm()
        {
            if (UCSiteTruckItems.IsNull()) return;
            foreach (var item in UCSiteTruckItems)
            {
                // Resets every row, bound or not.
                item.ResetFrom();
            }
        }


        /// <summary>
        /// 创建一个方向的容器
        /// </summary>
        /// <returns></returns>
        private UCSiteTruckNoNeedLineItem AddItem(int index, DeliverDirectionConfigDto deliverDirection)
        {
            // Rows are stacked 78 pixels apart from y = 8, so index 2 sits at 2 * 78 + 8 = 164;
            // the panel is 77 high and the item control 70.
            int height = 78;
            Panel panel = new Panel();
            panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            panel.Location = new System.Drawing.Point(5, index * height + 8);
            // The panel is named after the direction text, while the label below uses the
            // direction code, which is the name GetCurrentTruck searches for.
            panel.Name = "pnlTruck-"+ deliverDirection.deliverDirection;
            panel.Size = new System.Drawing.Size(1388, height - 1);
            panel.TabIndex = 0;

            Label lblSiteDeliverDesc = new Label();
            lblSiteDeliverDesc.AutoSize = true;
            lblSiteDeliverDesc.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSiteDeliverDesc.Location = new System.Drawing.Point(9, 32);
            lblSiteDeliverDesc.Name = "lblSiteDeliverDesc-" + deliverDirection.deliverDirectionCode;
            lblSiteDeliverDesc.Size = new System.Drawing.Size(34, 21);
            lblSiteDeliverDesc.TabIndex = 1;
            // The integer 0 seeds the counter that IncreamentTag parses and raises.
            lblSiteDeliverDesc.Tag = 0;
            lblSiteDeliverDesc.Text = deliverDirection.deliverDirection + @":";


            UCSiteTruckNoNeedLineItem ucsiteItem = new UCSiteTruckNoNeedLineItem();
            ucsiteItem.Location = new System.Drawing.Point(120, 3);
            ucsiteItem.Name = "ucSiteItem-" + index.ToString();
            ucsiteItem.Size = new System.Drawing.Size(1388, height - 8);
            ucsiteItem.InitialationControl(Feature);

            UCSiteTruckItem ucsiteItemObj = ucsiteItem.UCSiteTruckItemInfo;
            ucsiteItemObj.DeliveryCode = deliverDirection.deliverDirectionCode;
            ucsiteItemObj.DeliverDirection = deliverDirection.deliverDirection;
            ucsiteItemObj.NoNeedTruckLine = true;
            // A fresh, empty task means loadOperateNo starts unset, so GetCurrentTruck cannot
            // match this row until a truck is bound.
            ucsiteItemObj.CurrentTruck = new TruckLoadTaskDTO();


            ucsiteItemObj.TabIndex = index;
            ucsiteItemObj.SetCurrentTruckLine(deliverDirection.siteTruckLineVO, NoNeedTruckLine);
            ucsiteItemObj.SetSiteInfoResetForm(deliverDirection.siteCode, deliverDirection.siteName);
            ucsiteItemObj.SetService(Feature);
            // The handler is added once for each new item; ClearForm removes it from the items it
            // clears.
            ucsiteItemObj.CompletedAction += CompletedInvoke;
            // Reset runs after the handler is attached, and the row is added to the panel only
            // after it is fully set up.
            ucsiteItemObj.ResetFrom();

            panel.Controls.Add(lblSiteDeliverDesc);
            panel.Controls.Add(ucsiteItem);
            //保存网点方向的label
            SiteTruckDeliveryLabels.Add(lblSiteDeliverDesc);

            //加到父容器pnlTruck
            pnlTruck.Controls.Add(panel);
            return ucsiteItem;
        }




        /// <summary>
        /// 绑定后会重置使用同一车次的网点
        /// </summary>
        /// <param name="loadOperationNo"></param>
        private void CompletedInvoke(string loadOperationNo)
        {
            try
            {
                // A null operation number is ignored, so no row is reset.
                if (UCSiteTruckItems.IsNull() || loadOperationNo.IsNull())
                {
                    return;
                }

                UCSiteTruckItems.ForEach((item) =>
                {
                    // The row that raised the event also matches and is reset, along with any
                    // other row using the same operation number, ignoring case.
                    if (item.IsNotNull() && item.UCSiteTruckItemInfo.CurrentTruck.IsNotNull() && string.Compare(item.UCSiteTruckItemInfo.CurrentTruck.loadOperateNo, loadOperationNo, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        item.ResetFrom();
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure here never reaches the row that raised the
                // event.
                XTrace.WriteLine($"【绑定车次（全部网点绑定）窗体】车次条码绑定出错!{ex}");
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed panel and the confirm button; the rows are added later at run time by
        /// AddItem.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBatchCarNoLineGrid));
            this.pnlTruck = new Panel();
            this.btnConfirm = new CxFlatButton();
            this.SuspendLayout();
            // 
            // pnlTruck
            // 
            this.pnlTruck.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlTruck.Location = new System.Drawing.Point(0, 8);
            this.pnlTruck.Name = "pnlTruck";
            this.pnlTruck.Size = new System.Drawing.Size(1388, 448);
            this.pnlTruck.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.ButtonType = ButtonType.Customized;
            this.btnConfirm.CustomizedColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnConfirm.Location = new System.Drawing.Point(1250, 472);
            this.btnConfirm.Margin = new Padding(4);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Radius = 5;
            this.btnConfirm.Size = new System.Drawing.Size(114, 36);
            this.btnConfirm.TabIndex = 71;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextColor = System.Drawing.Color.White;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // FrmBatchCarNoLineGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 521);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.pnlTruck);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchCarNoLineGrid";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "绑定车次（全部网点绑定）";
            this.ResumeLayout(false);
        }
    }
}
