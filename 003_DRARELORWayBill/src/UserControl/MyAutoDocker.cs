/*
 * Docks a Windows Forms window to the top, left or right edge of the primary screen and slides it
 * almost out of view whenever the pointer is outside it. Initialize hooks the form's
 * LocationChanged and SizeChanged events: a move reclassifies the edge through ComputeDockSide
 * and, the first time, captures the normal bounds, while a resize refreshes those bounds only
 * while the form is shown normally. A 300 ms timer, created in either constructor, does every move
 * and resize on each tick. ShowOnce keeps the form fully shown until the pointer next enters it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DRARELOR.WayBill.UserControl
{
    public class MyAutoDocker : System.ComponentModel.Component
    {
        private Form dockedForm;
        private bool isLoaded;
        /// <summary>
        /// Normal-size bounds; captured on the first move and refreshed on resize only while shown
        /// normally, so hiding never overwrites them.
        /// </summary>
        private Rectangle storedBounds;
        private FormDockHideStatus dockHideStatus = FormDockHideStatus.ShowNormally;
        /// <summary>
        /// Edge the form was last classified against; written only by ComputeDockSide.
        /// </summary>
        internal DockHideType dockSide;
        private System.Windows.Forms.Timer checkTimer;
        /// <summary>
        /// Set by ShowOnce and cleared by the first tick that finds the pointer inside the form.
        /// </summary>
        private bool showOnce;

        public MyAutoDocker()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            this.InitializeComponent();
        }

        public MyAutoDocker(System.ComponentModel.IContainer container)
        {
            // Adding to the container ties this component's disposal, and so its timer's, to the
            // container's.
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        ///
        ///需要吸附的窗口
        ///
        /// </summary>
        /// <param name="needDockedForm"></param>
        public void Initialize(Form needDockedForm)
        {
            dockedForm = needDockedForm;
            // A null form hooks nothing, and every tick then returns early.
            if (dockedForm == null)
            {
                return;
            }
            dockedForm.LocationChanged += new System.EventHandler(this.DockedForm_LocationChanged);
            dockedForm.SizeChanged += new System.EventHandler(this.DockedForm_SizeChanged);
        }

        private void CheckTimer_Tick(System.Object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            // isLoaded turns true only on the first move, so nothing is moved or resized before
            // storedBounds exists.
            if (this.dockedForm == null || !this.isLoaded)
            {
                return;
            }

            Rectangle rectangle = this.dockedForm.Bounds;
            if (rectangle.Contains(Cursor.Position))
            {
                // Once the pointer has visited the form, the forced show ends and normal hiding
                // resumes.
                this.showOnce = false;
            }

            // While forced, the form is pinned fully on screen at its edge and resized to its
            // stored size on every tick, skipping all hide logic.
            if (this.showOnce)
            {
                if (this.dockSide == DockHideType.Top)
                {
                    this.dockedForm.Location = new Point(this.dockedForm.Location.X, 0);
                }
                else if (this.dockSide == DockHideType.Right)
                {
                    // Right edge flush with the screen, e.g. screen width 1920 and form width 400
                    // give X = 1520.
                    this.dockedForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.dockedForm.Width, this.dockedForm.Location.Y);
                }
                else if (this.dockSide == DockHideType.Left)
                {
                    this.dockedForm.Location = new Point(0, this.dockedForm.Location.Y);
                }
                this.dockedForm.Size = new Size(this.storedBounds.Width, this.storedBounds.Height);
                return;
            }

            rectangle = this.dockedForm.Bounds;
            // With the pointer inside, only a hidden form is pulled back; a form that is shown or
            // about to hide stays where it is.
            if (rectangle.Contains(Cursor.Position))
            {
                if (this.dockSide == DockHideType.Top)
                {
                    if (this.dockHideStatus == FormDockHideStatus.Hide)
                    {
                        this.dockedForm.Location = new Point(this.dockedForm.Location.X, 0);
                    }
                }
                else if (this.dockSide == DockHideType.Left)
                {
                    if (this.dockHideStatus == FormDockHideStatus.Hide)
                    {
                        this.dockedForm.Location = new Point(0, this.dockedForm.Location.Y);
                    }
                }
                else if (this.dockSide == DockHideType.Right)
                {
                    if (this.dockHideStatus == FormDockHideStatus.Hide)
                    {
                        this.dockedForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.dockedForm.Width, this.dockedForm.Location.Y);
                    }
                }
                return;
            }

            // Pointer outside: a docked form is pushed off screen leaving a 4-pixel strip, e.g.
            // height 300 gives Y = -296, width 400 gives X = -396, and on a 1920-wide screen the
            // right case gives X = 1916. Each such move fires LocationChanged, which marks the
            // form Hide.
            switch (this.dockSide)
            {
                case DockHideType.None:
                    // An undocked form gets its stored size back if its size has drifted from it.
                    if (this.isLoaded && this.dockHideStatus == FormDockHideStatus.ShowNormally)
                    {
                        rectangle = this.dockedForm.Bounds;
                        if (rectangle.Width != this.storedBounds.Width || rectangle.Height != this.storedBounds.Height)
                        {
                            this.dockedForm.Size = new Size(this.storedBounds.Width, this.storedBounds.Height);
                        }
                    }
                    break;
                case DockHideType.Top:
                    this.dockedForm.Location = new Point(this.dockedForm.Location.X, (this.dockedForm.Height - 4) * -1);
                    break;
                case DockHideType.Left:
                    this.dockedForm.Location = new Point(-1 * (this.dockedForm.Width - 4), this.dockedForm.Location.Y);
                    break;
                default:
                    if (this.dockSide == DockHideType.Right)
                    {
                        this.dockedForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - 4, this.dockedForm.Location.Y);
                    }
                    break;
            }
        }

        private void DockedForm_LocationChanged(System.Object sender, System.EventArgs e)
        {
            // Runs on every move, including the timer's own, so the status follows the form's
            // latest position.
            this.ComputeDockSide();
            if (!this.isLoaded)
            {
                // The first position seen supplies the bounds used later to restore the size.
                this.storedBounds = this.dockedForm.Bounds;
                this.isLoaded = true;
            }
        }

        private void ComputeDockSide()
        {
            Rectangle rectangle;
            // Top is tested before Left and Left before Right, so a form in the top-left corner
            // counts as Top. A pointer inside the form means ReadyToHide; outside means Hide, with
            // TopMost set so the strip stays above other windows.
            if (this.dockedForm.Top <= 0)
            {
                this.dockSide = DockHideType.Top;
                rectangle = this.dockedForm.Bounds;
                if (rectangle.Contains(Cursor.Position))
                {
                    this.dockHideStatus = FormDockHideStatus.ReadyToHide;
                }
                else
                {
                    this.dockedForm.TopMost = true;
                    this.dockHideStatus = FormDockHideStatus.Hide;
                }
                return;
            }

            if (this.dockedForm.Left <= 0)
            {
                this.dockSide = DockHideType.Left;
                rectangle = this.dockedForm.Bounds;
                if (rectangle.Contains(Cursor.Position))
                {
                    this.dockHideStatus = FormDockHideStatus.ReadyToHide;
                }
                else
                {
                    this.dockedForm.TopMost = true;
                    this.dockHideStatus = FormDockHideStatus.Hide;
                }
                return;
            }

            int left = this.dockedForm.Left;
            rectangle = Screen.PrimaryScreen.Bounds;
            // True when the form's right edge is at or beyond the screen's right edge, e.g. 1920 -
            // 400 = 1520, so any Left of 1520 or more.
            if (left >= rectangle.Width - this.dockedForm.Width)
            {
                this.dockSide = DockHideType.Right;
                rectangle = this.dockedForm.Bounds;
                if (rectangle.Contains(Cursor.Position))
                {
                    this.dockHideStatus = FormDockHideStatus.ReadyToHide;
                }
                else
                {
                    this.dockedForm.TopMost = true;
                    this.dockHideStatus = FormDockHideStatus.Hide;
                }
                return;
            }

            // Touching no edge: the form stays fully visible and resizes are stored again.
            this.dockSide = DockHideType.None;
            this.dockHideStatus = FormDockHideStatus.ShowNormally;
        }

        private void DockedForm_SizeChanged(System.Object sender, System.EventArgs e)
        {
            // Sizes seen while hidden or about to hide are ignored, so storedBounds keeps the
            // normal size.
            if (isLoaded && dockHideStatus == FormDockHideStatus.ShowNormally)
            {
                storedBounds = this.dockedForm.Bounds;
            }
        }

        public void ShowOnce()
        {
            // Resetting the status lets resizes be stored; the next tick brings the form fully
            // into view.
            this.showOnce = true;
            this.dockHideStatus = FormDockHideStatus.ShowNormally;
        }

        #region Component 设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the timer it owns, which stops the ticks.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            checkTimer = new System.Windows.Forms.Timer(components);
            checkTimer.Enabled = true;
            checkTimer.Interval = 300;
            checkTimer.Tick += new System.EventHandler(this.CheckTimer_Tick);
        }
        #endregion
    }
}
