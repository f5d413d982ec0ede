// Stand-in for DevExpress XtraEditors.XtraForm / XtraUserControl, written from this code's calls: a WinForms Form/UserControl
// whose Appearance sets its font and colours.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => ApplyAppearance(this, Appearance);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean AllowFormSkin { get; set; }
        public bool AllowMdiBar { get; set; }
        public bool ShowMdiChildCaptionInParentTitle { get; set; }
        /// <summary>The designer's background image and its layout: the form's own.</summary>
        public System.Drawing.Image BackgroundImageStore { get { return BackgroundImage; } set { BackgroundImage = value; } }
        public ImageLayout BackgroundImageLayoutStore { get { return BackgroundImageLayout; } set { BackgroundImageLayout = value; } }

        internal static void ApplyAppearance(Control c, AppearanceObject a)
        {
            if (a.Options.UseFont) c.Font = a.Font;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) c.BackColor = a.BackColor;
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => XtraForm.ApplyAppearance(this, Appearance);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
