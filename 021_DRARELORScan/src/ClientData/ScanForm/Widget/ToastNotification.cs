/*
 * Shows a borderless, topmost popup with a title and a shortened body that closes when its timer
 * fires or when clicked. All open toasts share one static queue, oldest first. Loading a toast
 * places it at the top-right or bottom-right of the primary screen's working area, pushes every
 * earlier toast away by its height plus 2 pixels, and then closes the oldest if the cap is
 * reached. Closing a toast moves the older ones back and drops it from the queue. Show records the
 * foreground window, so activation hands focus back to that window until the popup has been shown.
 */
using CxFlatUI;
using NewLife;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    /// <summary>
    /// 右下角弹窗框
    /// </summary>
    public class ToastNotification : Form
    {
        public enum AlertType
        {
            Success,
            Warning,
            info,
            Error
        }


        /// <summary>
        /// 是否显示关闭按钮
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
        /// <summary>
        /// 提示框的样式（即四种颜色）
        /// </summary>
        public AlertType Type { get; set; } = AlertType.Warning;
        /// <summary>
        /// Top stacks new toasts downward from the top-right corner; any other value stacks them
        /// upward from the bottom-right. It is read on load and on close, so it must be set before
        /// Show.
        /// </summary>
        public FormAnimator.FormLocation FormLocation { get; set; } = FormAnimator.FormLocation.Top;
        /// <summary>
        /// Cap checked by CheckNotification once this toast has joined the queue; zero or less
        /// disables it.
        /// </summary>
        public int MaxNumber { get; set; } = 3;

        #region 静态方法提供创建默认样式的弹窗
        /// <summary>
        /// 创建一个弹窗
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="body">内容</param>
        /// <param name="duration"> 持续时间，单位秒</param>
        public static void ShowToast(String title, String body, int duration = 3)
        {
            ToastNotification toast = new ToastNotification(title, body, duration, FormAnimator.AnimationMethod.Slide, FormAnimator.AnimationDirection.Down);
            toast.Show();
        }

        #endregion


        /// <summary>
        /// Shared by every toast, with the oldest at the head: the order decides which toasts move
        /// when one closes and which one is closed when the cap is reached.
        /// </summary>
        private static readonly ConcurrentQueue<ToastNotification> OpenNotifications = new ConcurrentQueue<ToastNotification>();

        private int defaultDuration = 1500; // default duration in miliseconds
        private bool _allowFocus; // used to determine when form can take focus

        private readonly FormAnimator _animator;
        /// <summary>
        /// Window that was in front when Show ran; Notification_Activated sends focus back to it.
        /// </summary>
        private IntPtr _currentForegroundWindow = IntPtr.Zero;

        private System.ComponentModel.IContainer components;
        private Label labelBody;
        private Label labelTitle;


        #region #构造
        /// <summary>
        /// 构造提示框
        /// </summary>
        /// <param name="title">通知框标题</param>
        /// <param name="body">通知框内容</param>
        /// <param name="duration">消失时间，设置为0永不消失</param>
        /// <param name="animation">动画效果</param>
        /// <param name="direction">动画出现方向</param>
        public ToastNotification(String title, String body, int duration, FormAnimator.AnimationMethod animation = FormAnimator.AnimationMethod.Slide, FormAnimator.AnimationDirection direction = FormAnimator.AnimationDirection.Down)
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Seconds become milliseconds, so 3 gives a 3000 ms timer; zero or a negative value
            // falls back to the 1500 ms default.
            if (duration > 0)
            {
                duration *= 1000; // st to miliseconds
            }
            else
            {
                duration = defaultDuration;
            }

            // This timer starts in the constructor, so the lifetime counts from construction, not
            // from Show; the tick stops and disposes it, so it fires only once.
            var lifeTimer = new Timer();
            lifeTimer.Interval = duration;
            lifeTimer.Tick += (arg, events) =>
            {
                CloseForm();
                lifeTimer.Stop();
                //释放资源
                lifeTimer.Dispose();
            };
            lifeTimer.Start();

            labelTitle.Text = title;
            // Body must not be null, because its Length is read first; only bodies longer than 25
            // characters are cut, so a 25-character body is shown whole.
            if (body.Length > 25)
            {
                body = body.Cut(25) + "...";
            }
            labelBody.Text = body;
            _animator = new FormAnimator(this, animation, direction, 500);
        }
        /// <summary>
        /// A failing Close is retried once and a second failure is swallowed, so the timer tick
        /// that calls this still goes on to stop and dispose its timer.
        /// </summary>
        private void CloseForm()
        {
            try
            {
                Close();
            }
            catch
            {
                try
                {
                    Close();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// This runs after this toast has been enqueued, so the count includes it, and only the
        /// oldest toast is closed. Its FormClosed handler then removes it and restacks the rest.
        /// Example: with MaxNumber 3 and two toasts open, the new toast makes the count 3, so the
        /// oldest closes.
        /// </summary>
        private void CheckNotification()
        {
            if (MaxNumber > 0 && MaxNumber <= OpenNotifications.Count)
            {
                ToastNotification currentToast;
                if (OpenNotifications.TryPeek(out currentToast))
                {
                    currentToast.Close();
                }
            }
        }

        /// <summary>
        /// 构造提示框
        /// </summary>
        /// <param name="title">通知框标题</param>
        /// <param name="body">通知框内容</param>
        /// <param name="duration">消失时间，设置为0永不消失</param>
        /// <param name="animation">动画效果</param>
        /// <param name="direction">动画出现方向</param>
        /// <param name="location">FormLocation</param>
        public ToastNotification(String title, String body, int duration, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction, FormAnimator.FormLocation location)
            : this(title, body, duration, animation, direction)
        {
            // Set before Show can run, so Notification_Load already sees the chosen location.
            this.FormLocation = location;
        }

        /// <summary>
        /// 构造提示框
        /// </summary>
        /// <param name="title">通知框标题</param>
        /// <param name="body">通知框内容</param>
        /// <param name="duration">消失时间，设置为0永不消失</param>
        /// <param name="maxNumber">允许弹窗数量</param>
        /// <param name="animation">动画效果</param>
        /// <param name="direction">动画出现方向</param>
        /// <param name="location">FormLocation</param>
        public ToastNotification(String title, String body, int duration, int maxNumber, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction, FormAnimator.FormLocation location)
            : this(title, body, duration, animation, direction, location)
        {
            this.MaxNumber = maxNumber;
        }
        #endregion

        #region #轮廓和填充颜色

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            g.Clear(Color.White);


            // Both brushes start as the primary theme colour, which is used if Type matches no
            // case; each case disposes them before replacing them.
            SolidBrush sbg = new SolidBrush(ThemeColors.PrimaryColor);
            SolidBrush sb = new SolidBrush(ThemeColors.PrimaryColor);
            switch (this.Type)
            {
                case AlertType.Success:
                    sbg.Dispose(); sb.Dispose();
                    // The fill is the type colour at alpha 25 of 255, roughly a tenth opaque, laid
                    // over white; the outline and the text use the full colour.
                    sbg = new SolidBrush(Color.FromArgb(25, ThemeColors.Success));
                    sb = new SolidBrush(ThemeColors.Success);
                    break;
                case AlertType.Warning:
                    sbg.Dispose(); sb.Dispose();
                    sbg = new SolidBrush(Color.FromArgb(25, ThemeColors.Warning));
                    sb = new SolidBrush(ThemeColors.Warning);
                    break;
                case AlertType.info:
                    sbg.Dispose(); sb.Dispose();
                    sbg = new SolidBrush(Color.FromArgb(25, ThemeColors.Info));
                    sb = new SolidBrush(ThemeColors.Info);
                    break;
                case AlertType.Error:
                    sbg.Dispose(); sb.Dispose();
                    sbg = new SolidBrush(Color.FromArgb(25, ThemeColors.Danger));
                    sb = new SolidBrush(ThemeColors.Danger);
                    break;

            }

            // The path is inset half a pixel and is one pixel smaller than the form, so the
            // 1-pixel outline stays inside the client area; the corner radius is 3.
            System.Drawing.Drawing2D.GraphicsPath p = DrawHelper.CreateRoundRect(0.5F, 0.5F, this.Width - 1, this.Height - 1, 3f);
            using (SolidBrush white = new SolidBrush(Color.White))
                g.FillPath(white, p);
            g.FillPath(sbg, p);
            using (Pen outline = new Pen(sb, 1))
                g.DrawPath(outline, p);

            // Draws the form's own Text, not the title label, with a 20-pixel margin on each side.
            g.DrawString(this.Text, this.Font, sb, new RectangleF(20, 0, this.Width - 40, this.Height), StringAlign.Left);

            if (ShowCloseButton)
            {
                // In Marlett the letter r is the close cross. It is only a glyph: closing comes
                // from the click handlers, which react anywhere on the form.
                using (Font marlett = new Font("Marlett", 10f))
                using (SolidBrush closeBrush = new SolidBrush(DrawHelper.DarkBackColor))
                    g.DrawString("r", marlett, closeBrush, new Rectangle(this.Width - 34, 0, 34, 34), StringAlign.Center);
            }
            sbg.Dispose();
            sb.Dispose();
            p.Dispose();
        }

        #endregion

        // show the notification window
        public new void Show()
        {
            try
            {
                // The handle is captured before base.Show, because showing activates the form.
                // Because this hides Form.Show with new, a call through a Form reference skips the
                // capture.
                _currentForegroundWindow = NativeMethods.GetForegroundWindow();
                base.Show();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
        #region #其它事件和方法
        // load the notificaiton window
        private void Notification_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                // Each open toast moves by this toast's height plus the 2-pixel spacing, so a
                // 139-pixel toast moves the others 141 pixels. The new toast sits at the top edge
                // or flush with the bottom edge of the working area.
                int spacing = 2;
                if (FormLocation == FormAnimator.FormLocation.Top)
                {
                    Rectangle workingArea = Screen.PrimaryScreen.WorkingArea; //获取工作区大小
                    Location = new Point(workingArea.Width - Width - spacing, spacing);
                    foreach (ToastNotification openFrm in OpenNotifications)
                    {
                        openFrm.Top += (Height + spacing);
                    }
                }
                else
                {
                    Rectangle workingArea = Screen.PrimaryScreen.WorkingArea; //获取工作区大小
                    Location = new Point(workingArea.Width - Width - spacing, workingArea.Height - Height);
                    foreach (ToastNotification openFrm in OpenNotifications)
                    {
                        openFrm.Top -= (Height + spacing);
                    }

                }
                // The toast is enqueued only after the others have moved, so its own arrival does
                // not shift it; the cap check then runs.
                OpenNotifications.Enqueue(this);
                CheckNotification();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }


        }

        /// <summary>
        /// Until Shown has run, any activation hands the foreground back to the window recorded in
        /// Show, so a toast that is appearing does not take focus.
        /// </summary>
        private void Notification_Activated(object sender, EventArgs e)
        {
            if (!_allowFocus)
                NativeMethods.SetForegroundWindow(_currentForegroundWindow);
        }

        private void Notification_Shown(object sender, EventArgs e)
        {
            _allowFocus = true;


            _animator.Duration = 0;
            _animator.Direction = FormAnimator.AnimationDirection.Down;
        }

        private void Notification_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // remove from queue and adjust the rest of the open notifications
                foreach (ToastNotification openFrm in OpenNotifications)
                {
                    // Only toasts enqueued before this one were shifted when it loaded, so only
                    // they move back, by the same amount in the opposite direction; the walk stops
                    // at this toast.
                    if (openFrm == this)
                        break;
                    openFrm.Top += FormLocation == FormAnimator.FormLocation.Top ? -(Height + 2) : Height + 2;
                }
                ToastNotification unUsed = null;
                // Every entry is taken off once and put back in order, except this toast.
                int count = OpenNotifications.Count;
                // The count is read beforehand so the loop ends after one pass; otherwise the
                // entries it enqueues again would keep being dequeued.
                for (int i = 0; i < count && OpenNotifications.TryDequeue(out unUsed); i++)
                {
                    if (unUsed != this)
                        OpenNotifications.Enqueue(unUsed);
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        #endregion

        #region #测试窗体关闭事件方法
        /// <summary>
        /// Clicking the form or either label closes the toast early, which runs the restacking in
        /// Notification_FormClosed.
        /// </summary>
        private void Notification_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void labelTitle_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void labelRO_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Wires Load, Shown, Activated, FormClosed and Click to the handlers above; the form is
        /// borderless, topmost and kept out of the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToastNotification));
            this.labelBody = new Label();
            this.labelTitle = new Label();
            this.SuspendLayout();
            // 
            // labelBody
            // 
            this.labelBody.BackColor = Color.Transparent;
            this.labelBody.Dock = DockStyle.Bottom;
            this.labelBody.Font = new Font(DefaultFont.FontFamily, 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.labelBody.ForeColor = Color.Black;
            this.labelBody.Location = new Point(0, 50);
            this.labelBody.Margin = new Padding(4, 0, 4, 0);
            this.labelBody.Name = "labelBody";
            this.labelBody.Size = new Size(471, 89);
            this.labelBody.TabIndex = 0;
            this.labelBody.TextAlign = ContentAlignment.TopCenter;
            this.labelBody.Click += new EventHandler(this.labelRO_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Cursor = Cursors.Hand;
            this.labelTitle.Font = new Font(DefaultFont.FontFamily, 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = Color.Red;
            this.labelTitle.Location = new Point(8, 9);
            this.labelTitle.Margin = new Padding(4, 0, 4, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(365, 31);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Click += new EventHandler(this.labelTitle_Click);
            // 
            // ToastNotification
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(471, 139);
            this.ControlBox = false;
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelBody);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "ToastNotification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Activated += new EventHandler(this.Notification_Activated);
            this.FormClosed += new FormClosedEventHandler(this.Notification_FormClosed);
            this.Load += new EventHandler(this.Notification_Load);
            this.Shown += new EventHandler(this.Notification_Shown);
            this.Click += new EventHandler(this.Notification_Click);
            this.ResumeLayout(false);
        }
    }
}
