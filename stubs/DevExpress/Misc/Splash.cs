// Stand-in for DevExpress XtraSplashScreen (SplashScreenManager, SplashScreen) and XtraWaitForm (WaitForm, ProgressPanel),
// written from this code's calls: the wait form is shown modeless over its parent and closed again.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A panel with a caption and a description line.</summary>
    public class ProgressPanel : XtraEditors.BaseStyleControl
    {
        private string caption = "Please Wait", description = "Loading ...";

        public ProgressPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Appearance.Changed += (s, e) => Invalidate();
            AppearanceCaption.Changed += (s, e) => Invalidate();
            AppearanceDescription.Changed += (s, e) => Invalidate();
            Size = new Size(246, 66);
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public string Caption { get { return caption; } set { caption = value ?? ""; Invalidate(); } }
        public string Description { get { return description; } set { description = value ?? ""; Invalidate(); } }
        public bool ShowCaption { get; set; } = true;
        public bool ShowDescription { get; set; } = true;
        public int ImageHorzOffset { get; set; }
        public bool AutoHeight { get; set; }
        public int CaptionToDescriptionDistance { get; set; }
        public int AnimationToTextDistance { get; set; }
        public int FrameInterval { get; set; }
        public int FrameCount { get; set; }
        public bool WaitAnimationType { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Appearance.Options.UseBackColor && Appearance.BackColor != Color.Transparent) using (var b = new SolidBrush(Appearance.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            int x = ImageHorzOffset + 4;
            Font cf = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : new Font(Font.FontFamily, 12F);
            Font df = AppearanceDescription.Options.UseFont ? AppearanceDescription.Font : Font;
            int top = Math.Max(0, (Height - cf.Height - df.Height) / 2);
            if (ShowCaption) TextRenderer.DrawText(e.Graphics, caption, cf, new Point(x, top), ForeColor);
            if (ShowDescription) TextRenderer.DrawText(e.Graphics, description, df, new Point(x, top + cf.Height + 2), ForeColor);
        }
    }

    public class WaitForm : DevExpress.XtraSplashScreen.SplashFormBase
    {
        public WaitForm() { Size = new Size(246, 73); }
        public virtual void SetCaption(string caption) { Caption = caption; }
        public virtual void SetDescription(string description) { Description = description; }
        public string Caption { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>The wait form shown when no wait form type was given: a progress panel.</summary>
    public class DefaultWaitForm : WaitForm
    {
        private readonly ProgressPanel panel = new ProgressPanel { Dock = DockStyle.Fill };
        public DefaultWaitForm() { Controls.Add(panel); }
        public override void SetCaption(string caption) { base.SetCaption(caption); panel.Caption = caption; }
        public override void SetDescription(string description) { base.SetDescription(description); panel.Description = description; }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual }
    public enum ParentFormState { Locked, Unlocked }

    public class SplashFormBase : XtraEditors.XtraForm
    {
        public SplashFormBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
        public bool ShowOnTopMode { get; set; }
    }

    public class SplashScreen : SplashFormBase
    {
    }

    /// <summary>Shows and closes the wait form or splash form of a type, over the given parent form.</summary>
    public class SplashScreenManager : Component
    {
        private static SplashScreenManager defaultManager;
        private readonly Form parent;
        private readonly Type formType;
        private SplashFormBase form;

        public SplashScreenManager() { }
        public SplashScreenManager(Form parent, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parent = parent;
            formType = splashFormType;
        }
        public SplashScreenManager(Form parent, Type splashFormType, bool useFadeIn, bool useFadeOut, bool allowGlowEffect) : this(parent, splashFormType, useFadeIn, useFadeOut) { }

        public static SplashScreenManager Default { get { return defaultManager; } }
        public bool IsSplashFormVisible { get { return form != null && !form.IsDisposed && form.Visible; } }
        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }
        public string ActiveGlowColor { get; set; }
        public bool ClosingDelay2 { get; set; }
        public int ClosingDelay { get; set; }

        // ---------- instance ----------

        /// <summary>Runs a call on the parent form's thread when it comes from another thread.</summary>
        private bool OnUiThread(Action action)
        {
            if (parent == null || !parent.IsHandleCreated || !parent.InvokeRequired) return false;
            try { parent.Invoke(action); } catch (ObjectDisposedException) { } catch (InvalidOperationException) { }
            return true;
        }

        public void ShowWaitForm()
        {
            if (OnUiThread(ShowWaitForm)) return;
            if (IsSplashFormVisible) return;
            defaultManager = this;
            var t = formType != null && typeof(SplashFormBase).IsAssignableFrom(formType) ? formType : typeof(XtraWaitForm.DefaultWaitForm);
            form = (SplashFormBase)Activator.CreateInstance(t);
            Show(form, parent);
        }

        public void CloseWaitForm()
        {
            if (OnUiThread(CloseWaitForm)) return;
            var f = form;
            form = null;
            if (f != null && !f.IsDisposed) { f.Close(); f.Dispose(); }
            if (defaultManager == this) defaultManager = null;
        }

        public void SetWaitFormCaption(string caption) { if (OnUiThread(() => SetWaitFormCaption(caption))) return; (form as XtraWaitForm.WaitForm)?.SetCaption(caption); Refresh(); }
        public void SetWaitFormDescription(string description) { if (OnUiThread(() => SetWaitFormDescription(description))) return; (form as XtraWaitForm.WaitForm)?.SetDescription(description); Refresh(); }
        public void SendCommand(Enum cmd, object arg) { if (OnUiThread(() => SendCommand(cmd, arg))) return; form?.ProcessCommand(cmd, arg); }

        private void Refresh()
        {
            if (form == null || form.IsDisposed) return;
            form.Refresh();
        }

        private static void Show(SplashFormBase f, Form owner)
        {
            if (owner != null && owner.IsHandleCreated && owner.Visible)
            {
                f.StartPosition = FormStartPosition.Manual;
                f.Location = new Point(owner.Left + (owner.Width - f.Width) / 2, owner.Top + (owner.Height - f.Height) / 2);
            }
            f.Show();
            f.Refresh();
        }

        // ---------- static ----------

        public static void ShowForm(Type type) { ShowForm(null, type, true, true, false); }
        public static void ShowForm(Type type, bool useFadeIn, bool useFadeOut) { ShowForm(null, type, useFadeIn, useFadeOut, false); }
        public static void ShowForm(Form parent, Type type) { ShowForm(parent, type, true, true, false); }
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut) { ShowForm(parent, type, useFadeIn, useFadeOut, false); }

        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (defaultManager != null && defaultManager.IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("The splash form has already been displayed");
                return;
            }
            var m = new SplashScreenManager(parent, type, useFadeIn, useFadeOut);
            m.ShowWaitForm();
        }

        public static void ShowDefaultWaitForm() { ShowForm(null, null, true, true, false); }
        public static void ShowDefaultWaitForm(string caption, string description) { ShowDefaultWaitForm(); Default?.SetWaitFormCaption(caption); Default?.SetWaitFormDescription(description); }

        public static void CloseForm() { CloseForm(true); }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (defaultManager == null)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form has not been displayed");
                return;
            }
            defaultManager.CloseWaitForm();
        }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parent) { CloseForm(throwExceptionIfAlreadyClosed); }
        public static void CloseDefaultWaitForm() { CloseForm(false); }

        protected override void Dispose(bool disposing) { if (disposing) CloseWaitForm(); base.Dispose(disposing); }
    }
}
