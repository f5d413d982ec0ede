/*
 * Shows a loaded truck's next site, truck number and route, and lets the user switch the route
 * before confirming or cancelling. The constructor fills the labels and stores the task DTO and a
 * selection flag. Load then either shows the route read-only, or fetches candidate routes from
 * StarTruckService for the next site and truck type, binds them to the combo box and preselects
 * the current one. Only after that is the change handler attached. The handler asks before moving
 * to a route other than the original one, then copies lineId, lineNumber and lineName into the
 * shared DTO and sets isModified. The buttons set DialogResult to OK or Cancel and close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    /// <summary>
    /// Dialog shown when truck loading is finished. Route changes are written straight into the DTO
    /// passed in, so the caller sees them whatever DialogResult ends up being.
    /// </summary>
    public class FrmCarLoadCompleted : Form
    {
        /// <summary>
        /// Backing store for CurrentTruckDto. Load and the change handler both read it, and the
        /// handler writes to it.
        /// </summary>
        private TruckLoadTaskDTO brf;

        /// <summary>
        /// Backing store for TruckSelectEnabled. It is set once by the two-argument constructor and
        /// read in Load.
        /// </summary>
        private bool brg;

        private IContainer components;

        private CxFlatUI.Controls.CxFlatButton btnConfirm;

        private CxFlatUI.Controls.CxFlatButton btnCancel;

        private Label label10;

        private LinkLabel lbNextSite;

        private LinkLabel linkTruckNumber;

        private Label label1;

        /// <summary>
        /// Public, so a caller can reach the combo box directly. Load still decides whether it is
        /// visible.
        /// </summary>
        public CxFlatUI.CxFlatComboBox cbTruckLine;

        private Label label7;

        private Label lbTitle;

        private CxFlatUI.CxFlatTextBox ctxRouteInfo;

        public TruckLoadTaskDTO CurrentTruckDto
        {
            get
            {
                return brf;
            }
            set
            {
                brf = value;
            }
        }

        private bool TruckSelectEnabled
        {
            get
            {
                return brg;
            }
            set
            {
                brg = value;
            }
        }

        public FrmCarLoadCompleted()
        {
            InitializeComponent();
            int screenWidth = SystemInformation.VirtualScreen.Width;
            // Places the form 300 px in from the right edge of the virtual screen. For example, a
            // 1920-wide desktop and an 866-wide form give x = 754.
            Location = new Point(screenWidth - base.Width - 300, 400);
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent and positioning first, so the labels exist
        /// before they are filled. The flag is only stored here and takes effect when Load runs.
        /// </summary>
        public FrmCarLoadCompleted(TruckLoadTaskDTO truckLoadDto, bool cbTruckEnabled)
            : this()
        {
            lbNextSite.Text = truckLoadDto.linkSiteName;
            linkTruckNumber.Text = truckLoadDto.truckNumber;
            cbTruckLine.Text = truckLoadDto.lineName;
            CurrentTruckDto = truckLoadDto;
            TruckSelectEnabled = cbTruckEnabled;
        }

        private void FrmCarLoadCompleted_Load(object sender, EventArgs e)
        {
            // With route selection off, the route is shown in the disabled text box and no service
            // call is made.
            if (!TruckSelectEnabled)
            {
                cbTruckLine.Visible = false;
                ctxRouteInfo.Visible = true;
                ctxRouteInfo.Text = CurrentTruckDto.lineName;
                return;
            }
            cbTruckLine.Visible = true;
            ctxRouteInfo.Visible = false;
            // The service is resolved before the try block, so an exception from resolving it is
            // not handled by the catch below.
            StarTruckService requiredService = NewLife.Model.ModelExtension.GetRequiredService<StarTruckService>(NewLife.Model.ObjectContainerHelper.BuildServiceProvider(NewLife.Model.ObjectContainer.Current));
            try
            {
                // Routes are requested by the task's next site code and its lineTruckType.
                List<SiteTruckLineVO> list = requiredService.GetTruckLineBySite(new SiteTruckLineReq
                {
                    nextSiteCode = CurrentTruckDto.linkSiteCode,
                    lineTruckType = CurrentTruckDto.lineTruckType
                });
                // A null or empty list, or any item flagged serverError, leaves the combo without
                // data and the change handler unattached, so the route cannot be changed.
                if (list.IsNull() || list.Count == 0)
                {
                    MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-(-1124286806) ^ 1124316048), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-540432300 >> 5 ^ -16884006), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Enumerable.Any<SiteTruckLineVO>(list, item => item.serverError))
                {
                    MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1564161376 ^ -1564198788), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-930822250 - 105736991 ^ -1036562449), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The combo box shows and returns values through the DisplayMember and
                    // ValueMember set in InitializeComponent.
                    cbTruckLine.DataSource = list;
                    // If no route matches the task's current lineNumber, the combo keeps the
                    // selection that binding gave it.
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The first route whose lineNumber equals the task's wins. For example,
                        // with routes numbered A, B, C and a task on B, SelectedIndex becomes 1.
                        if (list[i].lineNumber == CurrentTruckDto.lineNumber)
                        {
                            cbTruckLine.SelectedIndex = i;
                            break;
                        }
                    }
                    // The handler is attached only after binding and preselection, so those steps
                    // raise no confirmation prompt. Removing it first keeps it from being attached
                    // twice.
                    cbTruckLine.SelectedIndexChanged -= cbTruckLine_SelectedIndexChanged;
                    cbTruckLine.SelectedIndexChanged += cbTruckLine_SelectedIndexChanged;
                }
            }
            catch (Exception)
            {
                // Any failure while loading routes only shows a message, and the dialog stays
                // usable.
                MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(227458399 ^ 227430317), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(46700406 + -219195455 ^ -172491601), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Cancel only sets the result. Any route the user already confirmed in the change handler
        /// stays written into CurrentTruckDto.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs only for user changes made after Load attached it. It compares the chosen item
        /// against oldLineNumber, not against the route selected at the moment.
        /// </summary>
        private void cbTruckLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, such as while the list is being rebound, is ignored.
            if (!cbTruckLine.SelectedItem.IsNull())
            {
                // Picking the task's original route clears isModified without a prompt.
                if (!(!(cbTruckLine.SelectedItem is SiteTruckLineVO item) || CurrentTruckDto.oldLineNumber == item.lineNumber))
                {
                    // The DTO is updated only when the user presses OK.
                    if (MessageBox.Show(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1274444299 - -1837790899) ^ -1182792786) + item.lineName + SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-734638210 + -926730837 ^ -1661399695), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(188264939 ^ 188260979), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        CurrentTruckDto.lineId = item.lineId;
                        CurrentTruckDto.lineNumber = item.lineNumber;
                        CurrentTruckDto.lineName = item.lineName;
                        if (CurrentTruckDto.oldLineNumber == CurrentTruckDto.lineNumber)
                        {
                            return;
                        }
                        CurrentTruckDto.isModified = true;
                    }
                    else
                    {
                        // Detaching the handler keeps the revert below from firing this handler
                        // again and repeating the prompt.
                        cbTruckLine.SelectedIndexChanged -= cbTruckLine_SelectedIndexChanged;
                        // The revert targets the DTO's current lineNumber, which may be a route
                        // confirmed earlier rather than the original. If no item matches, the
                        // declined item stays selected, but the DTO is left unchanged.
                        for (int i = 0; i < cbTruckLine.Items.Count; i++)
                        {
                            if (cbTruckLine.Items[i] is SiteTruckLineVO line && line.lineNumber == CurrentTruckDto.lineNumber)
                            {
                                cbTruckLine.SelectedIndex = i;
                                break;
                            }
                        }
                        cbTruckLine.SelectedIndexChanged += cbTruckLine_SelectedIndexChanged;
                    }
                }
                else
                {
                    // This branch is also reached when the selected item is not a SiteTruckLineVO.
                    // In that case only isModified is cleared.
                    if (cbTruckLine.SelectedItem is SiteTruckLineVO originalItem)
                    {
                        CurrentTruckDto.lineId = originalItem.lineId;
                        CurrentTruckDto.lineNumber = originalItem.lineNumber;
                        CurrentTruckDto.lineName = originalItem.lineName;
                    }
                    CurrentTruckDto.isModified = false;
                }
            }
        }

        /// <summary>
        /// Releases the designer component container, then lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbTruckLine and ctxRouteInfo overlap and both start hidden. Load shows exactly one of
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCarLoadCompleted));
            btnConfirm = new CxFlatUI.Controls.CxFlatButton();
            btnCancel = new CxFlatUI.Controls.CxFlatButton();
            label10 = new System.Windows.Forms.Label();
            lbNextSite = new System.Windows.Forms.LinkLabel();
            linkTruckNumber = new System.Windows.Forms.LinkLabel();
            label1 = new System.Windows.Forms.Label();
            cbTruckLine = new CxFlatUI.CxFlatComboBox();
            label7 = new System.Windows.Forms.Label();
            lbTitle = new System.Windows.Forms.Label();
            ctxRouteInfo = new CxFlatUI.CxFlatTextBox();
            SuspendLayout();
            btnConfirm.ButtonType = CxFlatUI.ButtonType.Main;
            btnConfirm.CustomizedColor = System.Drawing.Color.Empty;
            btnConfirm.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(24045001 >> 4 ^ 1506978), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            btnConfirm.Location = new System.Drawing.Point(260, 169);
            btnConfirm.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1784322678 + -466239188 ^ 1318090146);
            btnConfirm.Radius = 10;
            btnConfirm.Size = new System.Drawing.Size(147, 55);
            btnConfirm.TabIndex = 4;
            btnConfirm.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-774075025 << 5 ^ 999377706);
            btnConfirm.TextColor = System.Drawing.Color.White;
            btnConfirm.Click += new System.EventHandler(btnConfirm_Click);
            btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnCancel.ButtonType = CxFlatUI.ButtonType.Clean;
            btnCancel.CustomizedColor = System.Drawing.Color.FromArgb(255, 128, 0);
            btnCancel.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2146096555 ^ 2146092373), 10.5f);
            btnCancel.Location = new System.Drawing.Point(493, 169);
            btnCancel.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-866482957 ^ -866479907);
            btnCancel.Radius = 10;
            btnCancel.Size = new System.Drawing.Size(158, 55);
            btnCancel.TabIndex = 0;
            btnCancel.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1891442701 << 4 ^ -198372820);
            btnCancel.TextColor = System.Drawing.Color.White;
            btnCancel.Click += new System.EventHandler(btnDelete_Click);
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1801734791 ^ 1801736639), 9f, System.Drawing.FontStyle.Bold);
            label10.Location = new System.Drawing.Point(35, 24);
            label10.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~1264739207 ^ -1264734300);
            label10.Size = new System.Drawing.Size(71, 25);
            label10.TabIndex = 93;
            label10.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1215826011 ^ -1215885215);
            lbNextSite.AutoSize = true;
            lbNextSite.Location = new System.Drawing.Point(103, 28);
            lbNextSite.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(227458399 ^ 227422439);
            lbNextSite.Size = new System.Drawing.Size(62, 18);
            lbNextSite.TabIndex = 94;
            lbNextSite.TabStop = true;
            lbNextSite.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-527998718 << 5 ^ 283903898);
            linkTruckNumber.AutoSize = true;
            linkTruckNumber.Location = new System.Drawing.Point(299, 28);
            linkTruckNumber.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1828908411 ^ -1828855377);
            linkTruckNumber.Size = new System.Drawing.Size(44, 18);
            linkTruckNumber.TabIndex = 96;
            linkTruckNumber.TabStop = true;
            linkTruckNumber.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-303840629 ^ -303877689);
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1472176639 ^ -1472182983), 9f, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(250, 24);
            label1.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1006711096 ^ 1006707025);
            label1.Size = new System.Drawing.Size(53, 25);
            label1.TabIndex = 95;
            label1.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1478424706 ^ 1478364117);
            cbTruckLine.DisplayMember = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-624997470 ^ -624951308);
            cbTruckLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbTruckLine.DropDownHeight = 300;
            cbTruckLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTruckLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbTruckLine.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(24045001 >> 4 ^ 1504612), 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
            cbTruckLine.FormattingEnabled = true;
            cbTruckLine.IntegralHeight = false;
            cbTruckLine.ItemHeight = 40;
            cbTruckLine.Location = new System.Drawing.Point(457, 13);
            cbTruckLine.Margin = new System.Windows.Forms.Padding(4);
            cbTruckLine.MaxLength = 40;
            cbTruckLine.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1478424706 ^ 1478380779);
            cbTruckLine.Size = new System.Drawing.Size(375, 46);
            cbTruckLine.TabIndex = 102;
            cbTruckLine.ValueMember = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(186727331 << 3 ^ 1493773894);
            cbTruckLine.Visible = false;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1259397350 ^ -1259404254), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)134));
            label7.Location = new System.Drawing.Point(396, 25);
            label7.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(24045001 >> 4 ^ 1504820);
            label7.Size = new System.Drawing.Size(53, 25);
            label7.TabIndex = 101;
            label7.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-774075025 << 5 ^ 999365036);
            lbTitle.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-912198292 ^ 912202743), 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)134));
            lbTitle.Location = new System.Drawing.Point(26, 83);
            lbTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbTitle.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(528938265 ^ 528895169);
            lbTitle.Size = new System.Drawing.Size(796, 74);
            lbTitle.TabIndex = 103;
            lbTitle.Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1704306040 ^ -1704285722);
            ctxRouteInfo.AutoCompletedMode = System.Windows.Forms.AutoCompleteMode.None;
            ctxRouteInfo.DataSource = null;
            ctxRouteInfo.Enabled = false;
            ctxRouteInfo.Font = new System.Drawing.Font(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(316392201 ^ 316396535), 12f);
            ctxRouteInfo.Hint = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked((int)0x34B8AF34) ^ 0x65E22FD9 ^ 0x480BEBCC);
            ctxRouteInfo.Location = new System.Drawing.Point(455, 13);
            ctxRouteInfo.MaxLength = 32767;
            ctxRouteInfo.Multiline = false;
            ctxRouteInfo.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1319904169 ^ 52959981 ^ 1300548330);
            ctxRouteInfo.PasswordChar = '\0';
            ctxRouteInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            ctxRouteInfo.SelectedText = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(0x43F08F24 ^ unchecked((int)0xBB2A66BC));
            ctxRouteInfo.SelectionLength = 0;
            ctxRouteInfo.SelectionStart = 0;
            ctxRouteInfo.Size = new System.Drawing.Size(377, 48);
            ctxRouteInfo.TabIndex = 104;
            ctxRouteInfo.TabStop = false;
            ctxRouteInfo.UseSystemPasswordChar = false;
            ctxRouteInfo.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(848, 237);
            base.Controls.Add(ctxRouteInfo);
            base.Controls.Add(lbTitle);
            base.Controls.Add(cbTruckLine);
            base.Controls.Add(label7);
            base.Controls.Add(linkTruckNumber);
            base.Controls.Add(label1);
            base.Controls.Add(lbNextSite);
            base.Controls.Add(label10);
            base.Controls.Add(btnConfirm);
            base.Controls.Add(btnCancel);
            base.Icon = (System.Drawing.Icon)resources.GetObject(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1828908411 ^ -1828912945));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(188264939 ^ 188236321);
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(534903313 ^ 534841829);
            base.Load += new System.EventHandler(FrmCarLoadCompleted_Load);
            ResumeLayout(performLayout: false);
            PerformLayout();
        }
    }
}
