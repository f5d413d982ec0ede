/*
 * Modal dialog shown once a truck's pre-loading is finished. SetCurrentTruck passes the truck,
 * feature and line to the embedded control and fills the next-site and route links. On load the
 * form hooks that control's completion callback, which returns OK to the ShowDialog caller. The
 * cancel button returns Cancel.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.窗体.UserControls;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    public class FrmCarPreLoadCompleted : Form
    {
        private IContainer components;
        private UCSiteTruckPreLoadFinished ucTruckPreLoadFinished;
        private CxFlatButton btnCancel;
        private Label label7;
        private LinkLabel lbNextSite;
        private Label label10;
        private Label lbTitle;
        private LinkLabel lbRouteInfo;

        public FrmCarPreLoadCompleted()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the dialog; currentTruckDto is dereferenced directly, so a null
        /// value throws.
        /// </summary>
        public void SetCurrentTruck(string feature, TruckLoadTaskDTO currentTruckDto, SiteTruckLineVO siteTruckLineVO)
        {
            ucTruckPreLoadFinished.SetCurrentTruck(feature, currentTruckDto, siteTruckLineVO);
            lbNextSite.Text = currentTruckDto.linkSiteName;
            lbRouteInfo.Text = currentTruckDto.lineName;
        }

        private void FrmFeedback_Load(object sender, EventArgs e)
        {
            // Subscribed on load, so completion reported by the embedded control closes the
            // dialog.
            ucTruckPreLoadFinished.CompletedAction += Ct_Complated;
        }

        private void Ct_Complated(string args)
        {
            // Setting DialogResult on a modal form closes it; the string argument is ignored.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCarPreLoadCompleted));
            this.ucTruckPreLoadFinished = new UCSiteTruckPreLoadFinished();
            this.btnCancel = new CxFlatButton();
            this.label7 = new Label();
            this.lbNextSite = new LinkLabel();
            this.label10 = new Label();
            this.lbTitle = new Label();
            this.lbRouteInfo = new LinkLabel();
            this.SuspendLayout();
            // 
            // ucTruckPreLoadFinished
            // 
            this.ucTruckPreLoadFinished.CompletedAction = null;
            this.ucTruckPreLoadFinished.CurrentTruck = null;
            this.ucTruckPreLoadFinished.CurrentTruckLine = null;
            this.ucTruckPreLoadFinished.DeliverDirection = null;
            this.ucTruckPreLoadFinished.DeliveryCode = null;
            this.ucTruckPreLoadFinished.InputTiggerAction = null;
            this.ucTruckPreLoadFinished.Location = new Point(11, 78);
            this.ucTruckPreLoadFinished.Name = nameof(ucTruckPreLoadFinished);
            this.ucTruckPreLoadFinished.Size = new Size(1088, 72);
            this.ucTruckPreLoadFinished.TabIndex = 0;
            this.ucTruckPreLoadFinished.TaskCreatedAction = null;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.ButtonType = ButtonType.Warning;
            this.btnCancel.CustomizedColor = Color.FromArgb(255, 128, 0);
            this.btnCancel.Font = new Font("", 10.5f);
            this.btnCancel.Location = new Point(443, 247);
            this.btnCancel.Name = nameof(btnCancel);
            this.btnCancel.Radius = 10;
            this.btnCancel.Size = new Size(158, 56);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "";
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label7.Location = new Point(384, 34);
            this.label7.Name = nameof(label7);
            this.label7.Size = new Size(53, 25);
            this.label7.TabIndex = 107;
            this.label7.Text = "";
            // 
            // lbNextSite
            // 
            this.lbNextSite.AutoSize = true;
            this.lbNextSite.Location = new Point(91, 37);
            this.lbNextSite.Name = nameof(lbNextSite);
            this.lbNextSite.Size = new Size(62, 18);
            this.lbNextSite.TabIndex = 106;
            this.lbNextSite.TabStop = true;
            this.lbNextSite.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("", 9f, FontStyle.Bold);
            this.label10.Location = new Point(23, 33);
            this.label10.Name = nameof(label10);
            this.label10.Size = new Size(71, 25);
            this.label10.TabIndex = 105;
            this.label10.Text = "";
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("", 14f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbTitle.Location = new Point(20, 173);
            this.lbTitle.Margin = new Padding(4, 0, 4, 0);
            this.lbTitle.Name = nameof(lbTitle);
            this.lbTitle.Size = new Size(1072, 74);
            this.lbTitle.TabIndex = 109;
            this.lbTitle.Text = "";
            // 
            // lbRouteInfo
            // 
            this.lbRouteInfo.AutoSize = true;
            this.lbRouteInfo.Location = new Point(443, 41);
            this.lbRouteInfo.Name = nameof(lbRouteInfo);
            this.lbRouteInfo.Size = new Size(35, 18);
            this.lbRouteInfo.TabIndex = 110;
            this.lbRouteInfo.TabStop = true;
            this.lbRouteInfo.Text = "";
            // 
            // FrmCarPreLoadCompleted
            // 
            this.AutoScaleDimensions = new SizeF(9f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1108, 312);
            this.Controls.Add(this.lbRouteInfo);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbNextSite);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ucTruckPreLoadFinished);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(FrmCarPreLoadCompleted);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.FrmFeedback_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
