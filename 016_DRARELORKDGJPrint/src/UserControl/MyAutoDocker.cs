/*
 * Makes a Windows Forms window auto-hide against the top, left or right edge of the primary
 * screen, leaving a 4-pixel strip visible, and slide back out when the cursor is over it. A 300 ms
 * timer polls the cursor position and moves the form, while the form's LocationChanged handler
 * works out which edge it touches and whether it should hide. The form's bounds from its first
 * move, and from later resizes made while it is shown normally, are kept so its size can be
 * restored. Nothing happens until Initialize is given the form, and ShowOnce forces the form fully
 * visible until the cursor next enters it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRARELOR.KDGJPrint.UserControl
{
    public class MyAutoDocker : Component
    {
        private Form needDockedForm;

        /// <summary>
        /// Set by the first LocationChanged of the form; until then every tick returns at once.
        /// </summary>
        private bool isEnterFormOnce = false;

        /// <summary>
        /// Only the width and height are used, to restore the form's size.
        /// </summary>
        private Rectangle formCorrectRectangle;

        /// <summary>
        /// ReadyToHide means docked with the cursor still inside, so the tick leaves the form in
        /// place; Hide means the tick slides it out when the cursor enters.
        /// </summary>
        private FormDockHideStatus dockStatus = FormDockHideStatus.ShowNormally;
        /// <summary>
        /// Public, but PositionChanged overwrites it every time the form moves.
        /// </summary>
        public DockHideType DockHideType;

        private Timer tickTimer;

        /// <summary>
        /// Set by ShowOnce and cleared on the first tick that finds the cursor inside the form.
        /// </summary>
        private bool showOnce = false;
        private IContainer components = null;

        public MyAutoDocker()
        {
            this.InitializeComponent();
        }
        public MyAutoDocker(IContainer container)
        {

            // Adding to the container means the container disposes this component along with
            // itself.
            container.Add(this);
            InitializeComponent();
        }

        //初始化（在FORM.LOAD中需初始化该控件）
        public void Initialize(Form needDockedForm)
        {
            this.needDockedForm = needDockedForm;
            if((this.needDockedForm != null))
            {
                this.needDockedForm.LocationChanged += this.needDockedForm_LocationChanged;
                this.needDockedForm.SizeChanged += this.needDockedForm_SizeChanged;
                this.needDockedForm.TopMost = true;
            }
        }

        private void tickTimer_Tick(object sender, EventArgs e)
        {
            if(this.DesignMode)
            {
                return;
            }
            if(this.needDockedForm == null || !this.isEnterFormOnce)
            {
                return;
            }
            // Clearing this before the showOnce branch ends the forced display on the same tick
            // the cursor arrives, handing control to the normal hide logic.
            if(this.needDockedForm.Bounds.Contains(Cursor.Position))
            {
                this.showOnce = false;
            }
            // While the flag is set, every tick pins the form fully onto its docked edge and
            // restores the saved size, even if the resulting LocationChanged has marked it Hide.
            if(this.showOnce)
            {
                if(DockHideType == DockHideType.Top)
                {
                    needDockedForm.Location=new Point(needDockedForm.Location.X,0);
                }
                else if(DockHideType == DockHideType.Right)
                {
                    this.needDockedForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.needDockedForm.Width, needDockedForm.Location.Y);
                }
                else if(DockHideType == DockHideType.Left)
                {
                    needDockedForm.Location=new Point(0,needDockedForm.Location.Y);
                }
                this.needDockedForm.Size = new Size(formCorrectRectangle.Width, formCorrectRectangle.Height);
                return;
            }

            var currentRectangle = this.needDockedForm.Bounds;
            var isCursorInFormRectangle = currentRectangle.Contains(Cursor.Position);
            // With the cursor inside, only a Hide form is pulled fully on screen; a ReadyToHide
            // form already is.
            if(isCursorInFormRectangle)
            {
                switch(DockHideType)
                {
                    case DockHideType.Top:
                        {
                            if(dockStatus == FormDockHideStatus.Hide)
                            {
                                this.needDockedForm.Location = new Point(needDockedForm.Location.X, 0);
                            }
                            break;
                        }

                    case DockHideType.Left:
                        {
                            if(dockStatus == FormDockHideStatus.Hide)
                            {
                                this.needDockedForm.Location = new Point(0, needDockedForm.Location.Y);
                            }
                            break;
                        }

                    case DockHideType.Right:
                        {
                            if(dockStatus == FormDockHideStatus.Hide)
                            {
                                this.needDockedForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.needDockedForm.Width, needDockedForm.Location.Y);
                            }
                            break;
                        }
                }
            }
            else
            {
                switch(DockHideType)
                {
                    // SizeChanged ignores resizes made while the form is docked, so this puts back
                    // the size saved while it was last shown normally.
                    case DockHideType.None:
                        {
                            bool isSizeChanged = this.isEnterFormOnce
                                && dockStatus == FormDockHideStatus.ShowNormally
                                && (this.needDockedForm.Bounds.Width != formCorrectRectangle.Width || this.needDockedForm.Bounds.Height != formCorrectRectangle.Height);
                            if(isSizeChanged)
                            {
                                this.needDockedForm.Size = new Size(formCorrectRectangle.Width, formCorrectRectangle.Height);
                            }
                            break;
                        }

                    case DockHideType.Top:
                        {
                            // Leaves a 4-pixel strip: a 300-pixel-high form goes to y = -296,
                            // showing only its bottom 4 rows. This repeats on every tick while the
                            // cursor stays outside.
                            this.needDockedForm.Location = new Point(needDockedForm.Location.X, (needDockedForm.Height - 4) * (-1));
                            break;
                        }

                    case DockHideType.Left:
                        {
                            // Same rule on the left: a 400-pixel-wide form goes to x = -396.
                            this.needDockedForm.Location = new Point(-1 * (needDockedForm.Width - 4), needDockedForm.Location.Y);
                            break;
                        }

                    case DockHideType.Right:
                        {
                            // Uses the primary screen's width, so on a 1920-pixel screen the form
                            // moves to x = 1916 and only its left 4 pixels stay visible.
                            this.needDockedForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - 4, needDockedForm.Location.Y);
                            break;
                        }
                }
            }
        }

        private void needDockedForm_LocationChanged(object sender, EventArgs e)
        {
            // The first move also records the form's bounds as the size to restore later.
            this.PositionChanged();
            if(!this.isEnterFormOnce)
            {
                this.formCorrectRectangle = this.needDockedForm.Bounds;
                this.isEnterFormOnce = true;
            }
        }

        private void needDockedForm_SizeChanged(object sender, EventArgs e)
        {
            // Resizes made while docked or hidden are not recorded.
            if((this.dockStatus == FormDockHideStatus.ShowNormally) && (this.isEnterFormOnce))
            {
                this.formCorrectRectangle = this.needDockedForm.Bounds;
            }
        }

        /// <summary>
        /// Reclassifies the form after every move. Top is checked first, so a form in the top-left
        /// corner docks to the top. The right edge counts only when the form's left reaches the
        /// primary width minus its own width and it sits on the primary screen. Entering a dock
        /// with the cursor inside gives ReadyToHide; otherwise the form gets Hide and TopMost.
        /// </summary>
        private void PositionChanged()
        {
            if(this.needDockedForm.Top <= 0)
            {
                this.DockHideType = DockHideType.Top;
                var currentRectangle = this.needDockedForm.Bounds;
                if(currentRectangle.Contains(Cursor.Position))
                {
                    dockStatus = FormDockHideStatus.ReadyToHide;
                }
                else
                {
                    this.needDockedForm.TopMost = true;
                    dockStatus = FormDockHideStatus.Hide;
                }
            }
            else if(this.needDockedForm.Left <= 0)
            {
                this.DockHideType = DockHideType.Left;
                var currentRectangle = this.needDockedForm.Bounds;
                if(currentRectangle.Contains(Cursor.Position))
                {
                    dockStatus = FormDockHideStatus.ReadyToHide;
                }
                else
                {
                    this.needDockedForm.TopMost = true;
                    dockStatus = FormDockHideStatus.Hide;
                }
            }
            else if(this.needDockedForm.Left < Screen.PrimaryScreen.Bounds.Width - this.needDockedForm.Width || !Screen.FromControl(this.needDockedForm).Primary)
            {
                this.DockHideType = DockHideType.None;
                dockStatus = FormDockHideStatus.ShowNormally;
            }
            else
            {
                this.DockHideType = DockHideType.Right;
                var currentRectangle = this.needDockedForm.Bounds;
                if(currentRectangle.Contains(Cursor.Position))
                {
                    dockStatus = FormDockHideStatus.ReadyToHide;
                }
                else
                {
                    this.needDockedForm.TopMost = true;
                    dockStatus = FormDockHideStatus.Hide;
                }
            }
        }

        /// <summary>
        /// The forced display begins on the next tick that finds the cursor outside the form.
        /// </summary>
        public void ShowOnce()
        {
            this.showOnce = true;
            this.dockStatus = FormDockHideStatus.ShowNormally;
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the timer, so disposing it stops the polling.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is enabled at construction, so ticks start before Initialize and return early
        /// until the form has been bound and has moved once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tickTimer = new Timer(this.components);
            this.tickTimer.Enabled = true;
            this.tickTimer.Interval = 300;
            this.tickTimer.Tick += new EventHandler(this.tickTimer_Tick);
        }
    }
}
