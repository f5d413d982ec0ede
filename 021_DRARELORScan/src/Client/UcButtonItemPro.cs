/*
 * A WinForms menu-button control that puts an icon picture box and a title label on a 191×24
 * panel. A click on the panel, the label or the icon raises Cus_ItemClick with this control as the
 * argument, so subscribers get one event whichever part was hit. Mouse move and leave on the panel
 * and label switch BackColor between HoverColor and LeaveColor, but only while IsNormal is true.
 * Caption and Icon store their value and also push it into the child controls, so
 * InitializeComponent must run first, as the constructor ensures.
 */
namespace DRARELOR.Scan.Client
{
    using System;
using DRARELOR.Scan.Client.Properties;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DRARELOR.Scan.ClientData.Common.Enums;

    public class UcButtonItemPro : UserControl
    {
        private IContainer components;
        private Label lblTitle;
        private PictureBox pbxIcon;
        private string _caption = string.Empty;
        /// <summary>
        /// The delegate passes the clicked control itself, so one handler can serve many buttons
        /// and read FormName or MenuGroup from its argument.
        /// </summary>
        public delegate void ClickEvent(UcButtonItemPro button);

        [Description("按钮单击事件")]
        public event ClickEvent Cus_ItemClick;

        public UcButtonItemPro()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Raises the click from code, as a user click would; it does nothing when no handler is
        /// attached.
        /// </summary>
        public void CustItemClick()
        {
            if (Cus_ItemClick != null)
            { Cus_ItemClick(this); }
        }

        private void label2_MouseLeave(object sender, EventArgs e)
        {
            this.SetLeave();
        }

        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            this.SetHover();
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            // The handler is copied to a local before the null check, so a handler removed between
            // the check and the call cannot cause a null invocation.
            ClickEvent cus_ItemClick = this.Cus_ItemClick;
            if (cus_ItemClick != null)
            {
                cus_ItemClick(this);
            }
        }

        private void pbxIcon_Click(object sender, EventArgs e)
        {
            ClickEvent cus_ItemClick = this.Cus_ItemClick;
            if (cus_ItemClick != null)
            {
                cus_ItemClick(this);
            }
        }

        /// <summary>
        /// Only the background changes here; the label's text color is left as it is.
        /// </summary>
        public void SetHover()
        {
            if (this.IsNormal)
            {
                this.BackColor = this.HoverColor;
            }
        }

        /// <summary>
        /// Resets both background and text color, so a TextForeColor set elsewhere is reverted the
        /// next time the mouse leaves, unless IsNormal is false.
        /// </summary>
        public void SetLeave()
        {
            if (this.IsNormal)
            {
                this.BackColor = this.LeaveColor;
                this.TextForeColor = this.TextLeaveColor;
            }
        }

        private void UcButtonItem_Click(object sender, EventArgs e)
        {
            ClickEvent cus_ItemClick = this.Cus_ItemClick;
            if (cus_ItemClick != null)
            {
                cus_ItemClick(this);
            }
        }

        private void UcButtonItemPro_MouseLeave(object sender, EventArgs e)
        {
            this.SetLeave();
        }

        private void UcButtonItemPro_MouseMove(object sender, MouseEventArgs e)
        {
            this.SetHover();
        }

        [Description("按钮名称")]
        public string Caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                this.lblTitle.Text = value;
                this._caption = value;
            }
        }

        [Description("鼠标获取焦点颜色")]
        public Color HoverColor { get; set; } = Color.FromArgb(0x1a, 0x58, 0xdb);

        private Image _icon;
        public Image Icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this.pbxIcon.Image = value;
                this._icon = value;
            }
        }

        /// <summary>
        /// When false, SetHover and SetLeave do nothing, so whatever colors callers set stay in
        /// place.
        /// </summary>
        public bool IsNormal { get; set; } = true;

        [Description("鼠标离开时颜色")]
        public Color LeaveColor { get; set; } = Color.FromArgb(0x3a, 0x79, 0xff);

        public string FormName { get; set; }

        /// <summary>
        /// 逻辑分组
        /// </summary>
        public MenuGroupTypeEnum MenuGroup { get; set; }


        /// <summary>
        /// Write-only, with no backing field: the value goes straight to the label and cannot be
        /// read back here.
        /// </summary>
        public Color TextForeColor
        {
            set
            {
                this.lblTitle.ForeColor = value;
            }
        }

        public Color TextLeaveColor { get; set; } = Color.FromArgb(0xff, 0xff, 0xff);

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label starts at x=34, where the icon ends (11 + 23), so the icon and text sit side
        /// by side.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pbxIcon = new PictureBox();
            ((ISupportInitialize)this.pbxIcon).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font(Control.DefaultFont.FontFamily, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(34, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(138, 18);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = string.Empty;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new EventHandler(this.lblTitle_Click);
            this.lblTitle.MouseLeave += new EventHandler(this.label2_MouseLeave);
            this.lblTitle.MouseMove += new MouseEventHandler(this.label2_MouseMove);
            // 
            // pbxIcon
            // 
            this.pbxIcon.Image = Resources.index;
            this.pbxIcon.Location = new Point(11, 5);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new Size(23, 16);
            this.pbxIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxIcon.TabIndex = 0;
            this.pbxIcon.TabStop = false;
            this.pbxIcon.Click += new EventHandler(this.pbxIcon_Click);
            // 
            // UcButtonItemPro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pbxIcon);
            this.Name = "UcButtonItemPro";
            this.Size = new Size(191, 24);
            this.Click += new EventHandler(this.UcButtonItem_Click);
            this.MouseLeave += new EventHandler(this.UcButtonItemPro_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.UcButtonItemPro_MouseMove);
            ((ISupportInitialize)this.pbxIcon).EndInit();
            this.ResumeLayout(false);
        }
    }
}
