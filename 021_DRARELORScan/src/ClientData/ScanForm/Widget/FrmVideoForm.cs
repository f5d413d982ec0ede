/*
 * Hosts up to four camera preview boxes in a tool window and routes each camera's barcode image to
 * its box. InitPics runs once. It shows the first totalCamera boxes, renames each with its camera
 * index as a suffix and records it in vedioPictureBoxList. With one camera it also stretches the
 * first box over the whole client area. SetPictureBox then looks a box up by that suffixed name.
 * When the user closes the window it is only hidden and FormIsOpen is cleared, so the same
 * instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    public class FrmVideoForm : Form
    {

        /// <summary>
        /// 视频窗体是否已经打开
        /// </summary>
        public Boolean FormIsOpen { get; set; }

        /// <summary>
        /// 视频窗，是否已经初始化
        /// </summary>
        public Boolean IsInitialed { get; set; }

        /// <summary>
        /// 主窗口已经展示
        /// </summary>
        public bool MainFormShowed { get; set; }

        private IContainer components = null;
        private PictureBox picOne;
        private PictureBox picTwo;
        private PictureBox picThree;
        private PictureBox picFour;

        #region 图片容器
        /// <summary>
        /// 图片名字容器（应该有一样多的，个数）
        /// </summary>
        private string[] vedioNameList = { "picOne", "picTwo", "picThree", "picFour" };

        /// <summary>
        /// 图片容器
        /// </summary>
        Dictionary<string, PictureBox> vedioPictureBoxList = new Dictionary<string, PictureBox>();

        #endregion

        public FrmVideoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置视频图片框，设置摄像头扫描出来的条码
        /// </summary>
        /// <param name="cIndex"></param>
        /// <param name="barcoeImage"></param>
        public void SetPictureBox(int cIndex, Image barcoeImage)
        {

            // Box i is registered under its name plus "_i", so for cIndex 2 only "picThree_2"
            // matches; an index with no registered box changes nothing.
            PictureBox pic = null;
            // 遍历一遍所有的图片那放的名字
            foreach (var item in vedioNameList)
            {
                // 图片框名字，图片框index
                if (vedioPictureBoxList.TryGetValue($"{item}_{cIndex}", out pic))
                {
                    pic.Image = barcoeImage;
                    pic.Invalidate();
                }
            }

        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        /// <param name="totalCamera"></param>
        public void InitPics(int totalCamera)
        {
            // 如果已经初始化了，直接返回。
            if (totalCamera == 0 || IsInitialed) return;

            // 只有一个摄像头
            if (totalCamera == 1)
            {
                // 调整显示大小为一个图片显示区域大小
                picOne.Location = new Point(0, 0);
                // Takes the client size at the time of the call; the box has no anchoring, so a
                // later resize does not follow.
                picOne.Width = ClientSize.Width;
                picOne.Height = ClientSize.Height;
                // 设置Padding
                picOne.Padding = new Padding(3);
            }

            // 初始化视频预览区域
            for (int i = 0; i < totalCamera; i++)
            {
                // 可以访问控件，能够访问，内部控件
                var controls = Controls.Find(vedioNameList[i], true);
                // totalCamera must be at most 4, because vedioNameList[i] is read before this
                // check; a name that is not found is skipped.
                if (controls is null || controls.Length == 0) continue;
                var scanCtrl = controls.First();
                scanCtrl.Visible = true;
                // Once a box is renamed, Find no longer matches its plain name, so a repeated pass
                // would register nothing; IsInitialed prevents that repeat.
                scanCtrl.Name = $"{scanCtrl.Name}_{i}";
                vedioPictureBoxList.Add(scanCtrl.Name, (PictureBox)scanCtrl);
            }

            // Also set when totalCamera is negative and no box was registered, so later calls
            // never retry.
            IsInitialed = true;
        }


        /// <summary>
        /// 如果是点击X键关闭的窗体
        /// 只隐藏窗台，不做关闭操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closes from code, from an owner closing or from Windows shutdown pass through and
            // really close the form.
            if (e.CloseReason != CloseReason.UserClosing) return;

            var form = (Form)sender;

            form.Hide();
            // 窗口已经关闭
            FormIsOpen = false;

            // Cancelling keeps the instance and its registered boxes alive for the next Show.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmVideoForm));
            this.picOne = new PictureBox();
            this.picTwo = new PictureBox();
            this.picThree = new PictureBox();
            this.picFour = new PictureBox();
            ((ISupportInitialize)(this.picOne)).BeginInit();
            ((ISupportInitialize)(this.picTwo)).BeginInit();
            ((ISupportInitialize)(this.picThree)).BeginInit();
            ((ISupportInitialize)(this.picFour)).BeginInit();
            this.SuspendLayout();
            // 
            // picOne
            // 
            this.picOne.BackColor = SystemColors.ControlDarkDark;
            this.picOne.Location = new Point(7, 1);
            this.picOne.Name = "picOne";
            this.picOne.Size = new Size(201, 176);
            this.picOne.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOne.TabIndex = 0;
            this.picOne.TabStop = false;
            this.picOne.Visible = false;
            // 
            // picTwo
            // 
            this.picTwo.BackColor = SystemColors.ControlDarkDark;
            this.picTwo.Location = new Point(214, 1);
            this.picTwo.Name = "picTwo";
            this.picTwo.Size = new Size(203, 178);
            this.picTwo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picTwo.TabIndex = 1;
            this.picTwo.TabStop = false;
            this.picTwo.Visible = false;
            // 
            // picThree
            // 
            this.picThree.BackColor = SystemColors.ControlDarkDark;
            this.picThree.Location = new Point(7, 183);
            this.picThree.Name = "picThree";
            this.picThree.Size = new Size(201, 166);
            this.picThree.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picThree.TabIndex = 2;
            this.picThree.TabStop = false;
            this.picThree.Visible = false;
            // 
            // picFour
            // 
            this.picFour.BackColor = SystemColors.ControlDarkDark;
            this.picFour.Location = new Point(214, 185);
            this.picFour.Name = "picFour";
            this.picFour.Size = new Size(203, 164);
            this.picFour.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picFour.TabIndex = 3;
            this.picFour.TabStop = false;
            this.picFour.Visible = false;
            // 
            // FrmVideoForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 347);
            this.Controls.Add(this.picFour);
            this.Controls.Add(this.picThree);
            this.Controls.Add(this.picTwo);
            this.Controls.Add(this.picOne);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVideoForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "视频预览";
            this.FormClosing += new FormClosingEventHandler(this.VideoForm_FormClosing);
            ((ISupportInitialize)(this.picOne)).EndInit();
            ((ISupportInitialize)(this.picTwo)).EndInit();
            ((ISupportInitialize)(this.picThree)).EndInit();
            ((ISupportInitialize)(this.picFour)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
