/*
 * Shows hover hints for WinForms controls in two ways. The ShowTooltip overloads place a standard
 * ToolTip at the current mouse position, mapped into the control's client coordinates, and can add
 * offsets and a duration. The ShowTip overloads build a new DevExpress ToolTipController on each
 * call, style it, bind text, title and icon to the control, and show it at a ToolTipLocation. A
 * static dictionary keeps the latest controller for each control, so each ShowTip disposes the one
 * before it. The internal helpers take Object parameters and cast them back to the concrete types,
 * so an argument of the wrong type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARELOR.WayBill.WinFormUtil;
using System.Drawing;
using DotNet.Utilities;
using DevExpress.Utils;

namespace DRARELOR.WayBill.WinFormUtil
{
    /// <summary>
    /// 类名：TooltipHelper
    /// 描述：提供悬浮框的辅助方法
    /// </summary>
    public static class TooltipHelper
    {
        #region 显示指定控件的悬浮框信息
        /// <summary>
        /// 显示指定控件的悬浮框信息
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="tip">悬浮框资源</param>
        /// <param name="message">悬浮框显示的信息</param>
        public static void ShowTooltip(Control control, ToolTip tip, String message)
        {
            // Control.MousePosition is in screen coordinates, and ToolTip.Show takes x and y
            // relative to the window it is given, so PointToClient converts them first. With the
            // mouse at screen (500,300) and the client origin at screen (400,250), the hint opens
            // at (100,50).
            Point p = Control.MousePosition;
            Point p2 = control.PointToClient(p);
            int x = p2.X;
            int y = p2.Y;
            // This overload gives no duration, so the hint stays until the ToolTip hides it by its
            // own rules.
            // Active is set before Show, so an inactive ToolTip is enabled before the hint is
            // requested.
            TooltipHelper.SetToolTipActive(tip, true);
            tip.Show(message, control, x, y);
        }

        /// <summary>
        /// 显示指定控件的悬浮框信息
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="tip">悬浮框资源</param>
        /// <param name="message">悬浮框显示的信息</param>
        /// <param name="durationTime">悬浮框显示时长（毫秒为单位）</param>
        public static void ShowTooltip(Control control, ToolTip tip, String message, Int32 durationTime)
        {
            Point p = Control.MousePosition;
            Point p2 = control.PointToClient(p);
            int x = p2.X;
            int y = p2.Y;
            TooltipHelper.SetToolTipActive(tip, true);
            // The duration is in milliseconds and goes to the Show overload that hides the hint by
            // itself once that time is up.
            TooltipHelper.DisplayToolTipWithDuration(tip, message, control, x, y, durationTime);
        }
        #endregion

        #region 显示指定控件的悬浮框信息，并指定偏移量
        /// <summary>
        /// 显示指定控件的悬浮框信息，并指定偏移量
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="tip">悬浮框资源</param>
        /// <param name="message">悬浮框显示的信息</param>
        /// <param name="xoffset">X偏移量</param>
        /// <param name="yoffset">Y偏移量</param>
        public static void ShowTooltip(Control control, ToolTip tip, String message, Int32 xoffset, Int32 yoffset)
        {
            Point p = Control.MousePosition;
            Point p2 = control.PointToClient(p);
            int x = p2.X;
            int y = p2.Y;
            TooltipHelper.SetToolTipActive(tip, true);
            // Offsets are added in client coordinates. With the mouse at client (100,50) and
            // offsets (10,-20), the hint is placed at (110,30). Negative offsets can move it left
            // of or above the control's origin.
            TooltipHelper.DisplayToolTipAt(tip, message, control, x + xoffset, y + yoffset);
        }

        /// <summary>
        /// 显示指定控件的悬浮框信息，并指定偏移量
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="tip">悬浮框资源</param>
        /// <param name="message">悬浮框显示的信息</param>
        /// <param name="xoffset">X偏移量</param>
        /// <param name="yoffset">Y偏移量</param>
        /// <param name="durationTime">悬浮框显示时长（毫秒为单位）</param>
        public static void ShowTooltip(Control control, ToolTip tip, String message, Int32 xoffset, Int32 yoffset, Int32 durationTime)
        {
            Point p = Control.MousePosition;
            Point p2 = control.PointToClient(p);
            int x = p2.X;
            int y = p2.Y;
            TooltipHelper.SetToolTipActive(tip, true);
            // Offsets and duration combined: the shifted position from the previous overload,
            // hidden after durationTime milliseconds.
            TooltipHelper.DisplayToolTipWithDuration(tip, message, control, x + xoffset, y + yoffset, durationTime);
        }
        #endregion

        #region DevExpress
        /// <summary>
        /// 扩展提醒框（DevExpress）
        /// </summary>
        /// <param name="ctl">提醒框绑定的控件</param>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="tipLocation">位置</param>
        /// <param name="toolTipType">类型</param>
        /// <param name="showTime">显示时间（单位：毫秒）</param>
        public static void ShowTip(Control ctl, String title, String content, ToolTipLocation tipLocation = ToolTipLocation.BottomLeft, ToolTipType toolTipType = ToolTipType.Standard, int showTime = 2000, Boolean isAutoHide = true, ToolTipIconType tipIconType = ToolTipIconType.None, ImageList imgList = null, int imgIndex = 0)
        {
            try
            {
                // A new controller is created on every call, so each call styles its own hint from
                // scratch; the one made by an earlier call for the same control is disposed.
                ToolTipController ttc = new ToolTipController();
                // The controller is registered for ctl before any styling, so the previous
                // controller for that control is disposed before the new one shows anything. With
                // a null ctl nothing is tracked, and the remaining steps still run.
                TooltipHelper.ReplaceController(ctl, ttc);
                ToolTipControllerShowEventArgs e = ttc.CreateShowArgs();
                // Null or empty content becomes the placeholder text, so the hint body always has
                // text, and a null title becomes an empty string. Whitespace-only text counts as
                // text and is kept.
                content = (TooltipHelper.IsEmptyText(content) ? "???" : content);
                title = (TooltipHelper.IsEmptyText(title) ? "" : title);
                TooltipHelper.SetControllerImageList(ttc, imgList);
                // Without an image list the index is forced to 0, whatever imgIndex the caller
                // passed.
                TooltipHelper.SetControllerImageIndex(ttc, (imgList == null) ? 0 : imgIndex);
                // AutoHide is also applied in BeforeShow to the args of each hint this controller
                // shows, so isAutoHide reaches the hint that is shown.
                TooltipHelper.SetShowArgsAutoHide(e, isAutoHide);
                ttc.BeforeShow += (s, a) => TooltipHelper.SetShowArgsAutoHide(a, isAutoHide);
                // Sets the background to an opaque, almost white colour, with every channel at
                // 254.
                TooltipHelper.SetAppearanceBackColor(TooltipHelper.GetControllerAppearance(ttc), TooltipHelper.CreateColorFromRgb(254, 254, 254));
                TooltipHelper.SetControllerShowBeak(ttc, true);
                TooltipHelper.SetControllerAllowHtmlText(ttc, true);
                TooltipHelper.SetControllerShowShadow(ttc, true);
                TooltipHelper.SetControllerRounded(ttc, true);
                // A showTime of 0 falls back to 2000 milliseconds. Any other value, negative ones
                // included, is passed on unchanged.
                TooltipHelper.SetControllerAutoPopDelay(ttc, (showTime == 0) ? 2000 : showTime);
                // Text, title and icon type are associated with ctl on this controller as well as
                // passed directly to ShowHint below.
                TooltipHelper.SetControllerToolTip(ttc, ctl, content);
                TooltipHelper.SetControllerTitle(ttc, ctl, title);
                TooltipHelper.SetControllerIconType(ttc, ctl, tipIconType);
                TooltipHelper.SetControllerActive(ttc, true);
                TooltipHelper.SetControllerType(ttc, toolTipType);
                // Closes any hint this controller has open, so ShowHint starts from a closed
                // state.
                TooltipHelper.HideControllerHint(ttc);
                // Shows the hint immediately at tipLocation relative to ctl, using the possibly
                // substituted content and title.
                TooltipHelper.ShowControllerHint(ttc, content, title, ctl, tipLocation);
            }
            catch (System.Exception ex)
            {
                // Any exception from building or showing the hint is written through LogUtil and
                // swallowed, so the caller gets no sign that no hint appeared.
                TooltipHelper.LogException(ex);
            }
        }

        /// <summary>
        /// 扩展提醒框（DevExpress）
        /// </summary>
        /// <param name="ctl">提醒框绑定的控件</param>
        /// <param name="content">内容</param>
        /// <param name="tipLocation">位置</param>
        /// <param name="toolTipType">类型</param>
        /// <param name="showTime">显示时间（单位：毫秒）</param>
        public static void ShowTip(Control ctl, String content, ToolTipLocation tipLocation = ToolTipLocation.BottomLeft, ToolTipType toolTipType = ToolTipType.Standard, int showTime = 2000, Boolean isAutoHide = true, ToolTipIconType tipIconType = ToolTipIconType.None, ImageList imgList = null, int imgIndex = 0)
        {
            try
            {
                // Same steps as the titled overload, with two differences: content is used as
                // given, with no placeholder for empty text, and no title is set, so ShowHint gets
                // a null title.
                ToolTipController ttc = new ToolTipController();
                TooltipHelper.ReplaceController(ctl, ttc);
                ToolTipControllerShowEventArgs e = ttc.CreateShowArgs();
                TooltipHelper.SetControllerImageList(ttc, imgList);
                TooltipHelper.SetControllerImageIndex(ttc, (imgList == null) ? 0 : imgIndex);
                TooltipHelper.SetShowArgsAutoHide(e, isAutoHide);
                ttc.BeforeShow += (s, a) => TooltipHelper.SetShowArgsAutoHide(a, isAutoHide);
                TooltipHelper.SetAppearanceBackColor(TooltipHelper.GetControllerAppearance(ttc), TooltipHelper.CreateColorFromRgb(254, 254, 254));
                TooltipHelper.SetControllerShowBeak(ttc, true);
                TooltipHelper.SetControllerAllowHtmlText(ttc, true);
                TooltipHelper.SetControllerShowShadow(ttc, true);
                TooltipHelper.SetControllerRounded(ttc, true);
                // Same fallback as above: 0 becomes 2000 milliseconds.
                TooltipHelper.SetControllerAutoPopDelay(ttc, (showTime == 0) ? 2000 : showTime);
                TooltipHelper.SetControllerToolTip(ttc, ctl, content);
                TooltipHelper.SetControllerIconType(ttc, ctl, tipIconType);
                TooltipHelper.SetControllerActive(ttc, true);
                TooltipHelper.SetControllerType(ttc, toolTipType);
                TooltipHelper.HideControllerHint(ttc);
                TooltipHelper.ShowControllerHint(ttc, content, null, ctl, tipLocation);
            }
            catch (System.Exception ex)
            {
                TooltipHelper.LogException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Casts each argument to its WinForms type and shows the hint at client point (x,y) with
        /// no duration.
        /// </summary>
        internal static void DisplayToolTipAt(Object tip, Object message, Object window, Int32 x, Int32 y)
        {
            ((ToolTip)tip).Show((String)message, (IWin32Window)window, x, y);
        }

        internal static void SetToolTipActive(Object tip, Boolean active)
        {
            ((ToolTip)tip).Active = active;
        }

        /// <summary>
        /// Same as DisplayToolTipAt, but with the Show overload that hides the hint after duration
        /// milliseconds.
        /// </summary>
        internal static void DisplayToolTipWithDuration(Object tip, Object message, Object window, Int32 x, Int32 y, Int32 duration)
        {
            ((ToolTip)tip).Show((String)message, (IWin32Window)window, x, y, duration);
        }

        /// <summary>
        /// True only for null or the empty string; a string of spaces returns false. A non-string
        /// argument throws on the cast.
        /// </summary>
        internal static Boolean IsEmptyText(Object text)
        {
            return String.IsNullOrEmpty((String)text);
        }

        internal static void SetControllerImageList(Object controller, Object imageList)
        {
            ((ToolTipController)controller).ImageList = imageList;
        }

        internal static void SetControllerImageIndex(Object controller, Int32 imageIndex)
        {
            ((ToolTipController)controller).ImageIndex = imageIndex;
        }

        internal static void SetShowArgsAutoHide(Object showArgs, Boolean autoHide)
        {
            ((ToolTipControllerShowEventArgs)showArgs).AutoHide = autoHide;
        }

        /// <summary>
        /// Returns the controller's Appearance as Object so it can be passed to
        /// SetAppearanceBackColor, which casts it back to AppearanceObject.
        /// </summary>
        internal static Object GetControllerAppearance(Object controller)
        {
            return ((ToolTipController)controller).Appearance;
        }

        /// <summary>
        /// The three-argument Color.FromArgb gives a fully opaque colour (alpha 255). Each
        /// component must lie in 0 to 255, or it throws ArgumentException.
        /// </summary>
        internal static Color CreateColorFromRgb(Int32 red, Int32 green, Int32 blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetAppearanceBackColor(Object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor = color;
        }

        internal static void SetControllerShowBeak(Object controller, Boolean value)
        {
            ((ToolTipController)controller).ShowBeak = value;
        }

        internal static void SetControllerAllowHtmlText(Object controller, Boolean value)
        {
            ((ToolTipController)controller).AllowHtmlText = value;
        }

        internal static void SetControllerShowShadow(Object controller, Boolean value)
        {
            ((ToolTipController)controller).ShowShadow = value;
        }

        internal static void SetControllerRounded(Object controller, Boolean value)
        {
            ((ToolTipController)controller).Rounded = value;
        }

        /// <summary>
        /// AutoPopDelay is in milliseconds; ShowTip passes 2000 when the caller gives 0.
        /// </summary>
        internal static void SetControllerAutoPopDelay(Object controller, Int32 delay)
        {
            ((ToolTipController)controller).AutoPopDelay = delay;
        }

        internal static void SetControllerToolTip(Object controller, Object control, Object text)
        {
            ((ToolTipController)controller).SetToolTip((Control)control, (String)text);
        }

        /// <summary>
        /// Only the titled ShowTip overload calls this.
        /// </summary>
        internal static void SetControllerTitle(Object controller, Object control, Object title)
        {
            ((ToolTipController)controller).SetTitle((Control)control, (String)title);
        }

        internal static void SetControllerIconType(Object controller, Object control, ToolTipIconType iconType)
        {
            ((ToolTipController)controller).SetToolTipIconType((Control)control, iconType);
        }

        internal static void SetControllerActive(Object controller, Boolean active)
        {
            ((ToolTipController)controller).Active = active;
        }

        internal static void SetControllerType(Object controller, ToolTipType toolTipType)
        {
            ((ToolTipController)controller).ToolTipType = toolTipType;
        }

        internal static void HideControllerHint(Object controller)
        {
            ((ToolTipController)controller).HideHint();
        }

        /// <summary>
        /// Content, title and control are cast from Object; a null title passes through the cast as
        /// null.
        /// </summary>
        internal static void ShowControllerHint(Object controller, Object content, Object title, Object control, ToolTipLocation location)
        {
            ((ToolTipController)controller).ShowHint((String)content, (String)title, (Control)control, location);
        }

        internal static void LogException(Object exception)
        {
            // The cast requires an Exception instance; both ShowTip overloads pass the exception
            // they caught.
            LogUtil.WriteException((System.Exception)exception);
        }

        /// <summary>
        /// Maps each control to the last controller ShowTip created for it. It is static, so it is
        /// shared by every call in the process, and it is accessed without locking.
        /// </summary>
        private static readonly Dictionary<Control, ToolTipController> boundControllers = new Dictionary<Control, ToolTipController>();

        /// <summary>
        /// The first call for a control stores the controller and subscribes once to the control's
        /// Disposed event. Each later call disposes the stored controller and replaces it. For
        /// example, call one stores ttc1, call two disposes ttc1 and stores ttc2, and disposing the
        /// control removes the entry and disposes ttc2.
        /// </summary>
        private static void ReplaceController(Control ctl, ToolTipController ttc)
        {
            if (ctl == null)
            {
                return;
            }
            ToolTipController old;
            if (boundControllers.TryGetValue(ctl, out old))
            {
                old.Dispose();
            }
            else
            {
                // The handler is attached only when the control has no entry yet. A control that
                // keeps its entry gets one handler, however many times ShowTip runs for it.
                ctl.Disposed += (s, a) =>
                {
                    ToolTipController last;
                    // The lookup at dispose time finds whichever controller is stored last, not
                    // the one present when the handler was attached.
                    if (boundControllers.TryGetValue(ctl, out last))
                    {
                        boundControllers.Remove(ctl);
                        last.Dispose();
                    }
                };
            }
            // The indexer adds a new entry or overwrites the existing one, so each control has at
            // most one entry.
            boundControllers[ctl] = ttc;
        }
    }
}
