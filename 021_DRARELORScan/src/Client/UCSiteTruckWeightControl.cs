/*
 * Shows up to three truck weight assessment messages fetched from a check service, refreshed by a
 * 60-second timer, by the Refresh button, and whenever a caller sets the service and query. Every
 * refresh goes through RefershWeightData, which marshals GetData onto the UI thread; GetData
 * blanks the three labels, then fills them from GetSignInfoV3. The Auto refresh checkbox starts
 * and stops the timer, and no messages appear until SetServiceAndStartTicks supplies both a
 * service and a query.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Services;

namespace DRARELOR.Scan.Client
{
    public class UCSiteTruckWeightControl : UserControl
    {
        private ICommonCheckService checkService;
        private QueryCarWeightParam queryCarWeight;
        private System.ComponentModel.IContainer components;
        private Panel panelContent;
        private CxFlatCheckBox cxGetSignInfo;
        private CxFlatButton cxbtnRefreshSign;
        private Label lbSignCount2;
        private Label lbSignCount0;
        private Label lbSignCount1;
        /// <summary>
        /// Elapsed is raised on a thread-pool thread, not the UI thread, so its handler must not
        /// touch controls directly; 60000 ms gives one refresh a minute.
        /// </summary>
        public System.Timers.Timer timer = new System.Timers.Timer(60000);

        public UCSiteTruckWeightControl()
        {
            InitializeComponent();
            cxGetSignInfo.Checked = true;
            this.timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>没有车辆任务时重新开始：沿用已设置的校验服务，不带车辆参数</summary>
        public void SetServiceAndStartTicks() => SetServiceAndStartTicks(this.checkService, null);

        /// <summary>
        /// Stores both values, starts the timer only when auto refresh is checked, and refreshes at
        /// once so the labels match the new query without waiting a minute; a null query just
        /// leaves the labels blank.
        /// </summary>
        public void SetServiceAndStartTicks(ICommonCheckService _checkService, QueryCarWeightParam _queryCarWeight)
        {
            this.checkService = _checkService;
            this.queryCarWeight = _queryCarWeight;
            if (this.cxGetSignInfo.Checked)
            {
                this.timer.Start();
            }
            this.RefershWeightData();
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            RefershWeightData();
        }

        private void RefershWeightData()
        {
            // Invoke needs a window handle, so a tick or call made before the control has one is
            // dropped rather than failing.
            if (!this.IsHandleCreated)
            {
                return;
            }
            this.panelContent.Invoke(new Action(GetData));
        }

        private void GetData()
        {
            // Labels are blanked first so an empty or rejected result never leaves messages from
            // an earlier query on screen.
            for (int i = 0; i < 3; i++)
            {
                Control[] cons = this.panelContent.Controls.Find("lbSignCount" + i.ToString(), true);
                if (cons.IsNotNull() && cons.Length > 0)
                {
                    cons.First().Text = "";
                }
            }
            if (this.checkService.IsNull() || this.queryCarWeight.IsNull())
            {
                return;
            }
            CarTruckAssessmentVO carTruckAssessmentVO = this.checkService.GetSignInfoV3(this.queryCarWeight);
            // With loadAssess false nothing is shown, even when messages are present.
            if (carTruckAssessmentVO.IsNull() || !carTruckAssessmentVO.loadAssess || carTruckAssessmentVO.dialogMessages.IsNull())
            {
                return;
            }
            // Message i goes to label lbSignCount plus i; with five messages, indexes 3 and 4 find
            // no control and are skipped, so at most three show.
            for (int i = 0; i < carTruckAssessmentVO.dialogMessages.Count; i++)
            {
                Control[] cons = this.panelContent.Controls.Find("lbSignCount" + i.ToString(), true);
                if (cons.IsNotNull() && cons.Length > 0)
                {
                    cons.First().Text = carTruckAssessmentVO.dialogMessages[i];
                }
            }
        }

        /// <summary>
        /// Unchecking only stops the timer; the Refresh button still works.
        /// </summary>
        private void cxGetSignInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cxGetSignInfo.Checked)
            {
                this.timer.Start();
            }
            else
            {
                this.timer.Stop();
            }
        }

        private void cxbtnRefreshSign_Click(object sender, EventArgs e)
        {
            this.RefershWeightData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is stopped and unhooked before disposal so a pending tick does not
                // call into a disposed control.
                this.timer.Stop();
                this.timer.Elapsed -= Timer_Elapsed;
                this.timer.Dispose();
            }
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelContent = new Panel();
            this.lbSignCount2 = new Label();
            this.lbSignCount0 = new Label();
            this.lbSignCount1 = new Label();
            this.cxGetSignInfo = new CxFlatCheckBox();
            this.cxbtnRefreshSign = new CxFlatButton();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.BackColor = SystemColors.ControlLightLight;
            this.panelContent.Controls.Add(this.lbSignCount2);
            this.panelContent.Controls.Add(this.lbSignCount0);
            this.panelContent.Controls.Add(this.lbSignCount1);
            this.panelContent.Dock = DockStyle.Bottom;
            this.panelContent.Location = new Point(0, 50);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(329, 113);
            this.panelContent.TabIndex = 0;
            // 
            // lbSignCount2
            // 
            this.lbSignCount2.AutoSize = true;
            this.lbSignCount2.Font = new Font(SystemFonts.DefaultFont.FontFamily, 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbSignCount2.Location = new Point(3, 73);
            this.lbSignCount2.Name = "lbSignCount2";
            this.lbSignCount2.Size = new Size(39, 28);
            this.lbSignCount2.TabIndex = 97;
            this.lbSignCount2.Text = "";
            // 
            // lbSignCount0
            // 
            this.lbSignCount0.AutoSize = true;
            this.lbSignCount0.Font = new Font(SystemFonts.DefaultFont.FontFamily, 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbSignCount0.Location = new Point(3, 4);
            this.lbSignCount0.Name = "lbSignCount0";
            this.lbSignCount0.Size = new Size(39, 28);
            this.lbSignCount0.TabIndex = 95;
            this.lbSignCount0.Text = "";
            // 
            // lbSignCount1
            // 
            this.lbSignCount1.AutoSize = true;
            this.lbSignCount1.Font = new Font(SystemFonts.DefaultFont.FontFamily, 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbSignCount1.Location = new Point(3, 40);
            this.lbSignCount1.Name = "lbSignCount1";
            this.lbSignCount1.Size = new Size(39, 28);
            this.lbSignCount1.TabIndex = 96;
            this.lbSignCount1.Text = "";
            // 
            // cxGetSignInfo
            // 
            this.cxGetSignInfo.AutoSize = true;
            this.cxGetSignInfo.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold);
            this.cxGetSignInfo.Location = new Point(8, 13);
            this.cxGetSignInfo.Margin = new Padding(3, 2, 3, 2);
            this.cxGetSignInfo.Name = "cxGetSignInfo";
            this.cxGetSignInfo.Size = new Size(147, 20);
            this.cxGetSignInfo.TabIndex = 89;
            this.cxGetSignInfo.Text = "Auto refresh";
            this.cxGetSignInfo.UseVisualStyleBackColor = true;
            this.cxGetSignInfo.CheckedChanged += new EventHandler(this.cxGetSignInfo_CheckedChanged);
            // 
            // cxbtnRefreshSign
            // 
            this.cxbtnRefreshSign.ButtonType = ButtonType.Customized;
            this.cxbtnRefreshSign.CustomizedColor = SystemColors.MenuHighlight;
            this.cxbtnRefreshSign.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f);
            this.cxbtnRefreshSign.Location = new Point(253, 5);
            this.cxbtnRefreshSign.Margin = new Padding(4);
            this.cxbtnRefreshSign.Name = "cxbtnRefreshSign";
            this.cxbtnRefreshSign.Radius = 5;
            this.cxbtnRefreshSign.Size = new Size(54, 36);
            this.cxbtnRefreshSign.TabIndex = 90;
            this.cxbtnRefreshSign.Text = "Refresh";
            this.cxbtnRefreshSign.TextColor = Color.White;
            this.cxbtnRefreshSign.Click += new EventHandler(this.cxbtnRefreshSign_Click);
            // 
            // UCSiteTruckWeightControl
            // 
            this.AutoScaleDimensions = new SizeF(9f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.Controls.Add(this.cxGetSignInfo);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.cxbtnRefreshSign);
            this.Name = "UCSiteTruckWeightControl";
            this.Size = new Size(329, 163);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
