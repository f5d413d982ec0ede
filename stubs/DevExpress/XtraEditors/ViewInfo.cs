// Stand-in for DevExpress XtraEditors.ViewInfo / XtraEditors.Drawing (view infos and painters the code draws check boxes with),
// written from this code's calls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseControlViewInfo
    {
        public Rectangle Bounds { get; set; }
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
        public virtual void CalcViewInfo(Graphics g) { }
        public virtual void CalcViewInfo(Graphics g, MouseButtons buttons, Point mousePosition, Rectangle bounds) { Bounds = bounds; }
    }

    public class BaseEditViewInfo : BaseControlViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public string DisplayText { get { return Item?.GetDisplayText(EditValue); } }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(RepositoryItem item) : base(item) { }
        public AppearanceObject Appearance { get { return PaintAppearance; } }
        public bool Checked { get { return (Item as RepositoryItemCheckEdit)?.IsChecked(EditValue) ?? EditValue is bool b && b; } }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(ViewInfo.BaseControlViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo; Cache = cache; Bounds = bounds;
        }
        public ViewInfo.BaseControlViewInfo ViewInfo { get; }
    }

    public class BaseControlPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info) { }
    }

    public class BaseEditPainter : BaseControlPainter
    {
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo as ViewInfo.BaseEditViewInfo;
            if (vi == null) return;
            vi.PaintAppearance.DrawString(info.Cache, vi.DisplayText, info.Bounds);
        }
    }

    /// <summary>Draws a check box centred in the bounds, checked as the view info's edit value says.</summary>
    public class CheckEditPainter : BaseEditPainter
    {
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo as ViewInfo.CheckEditViewInfo;
            Rectangle r = info.Bounds;
            int size = System.Math.Min(13, System.Math.Min(r.Width, r.Height));
            if (size <= 0) return;
            var box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(info.Cache.Graphics, box, vi != null && vi.Checked ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
