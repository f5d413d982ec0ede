using System.Drawing;
using DRARELOR.WayBill.Properties;

namespace DRARELOR.WayBill.UserControl
{
    public partial class MyRichEdit
    {
        // Images of the two snap buttons (InitializeComponent).
        private static Image GetSnapScreenGlyph() { return Resources.SnapScreen; }
        private static Image GetSnapFullScreenGlyph() { return Resources.SnapFullScreen; }
    }
}
