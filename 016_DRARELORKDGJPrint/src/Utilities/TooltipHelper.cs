using DevExpress.Utils;
using DotNet.Utilities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 用于Control显示ToolTip的拓展函数集合类。
    /// </summary>
    public static class TooltipHelper
    {
        #region Control 自带Tip拓展

        /// <summary>
        /// 用于给 Control 显示一个气泡 Form 样式的 Tip，内容为参数 message。该提示的显示时间由 System.Windows.Forms.ToolTip 内部决定。
        /// </summary>
        /// <param name="control">显示提示信息的控件。</param>
        /// <param name="tip">显示控件使用的 ToolTip 对象。</param>
        /// <param name="message">显示到提示窗体的内容。</param>
        public static void ShowTooltip( this Control control, ToolTip tip, string message )
        {
            // The pointer position is converted to control-client coordinates, which is the frame
            // ToolTip.Show expects for its x and y.
            tip.Show( message, control, control.PointToClient( Control.MousePosition ).X, control.PointToClient( Control.MousePosition ).Y );
            // Active is set only after Show. If the ToolTip was inactive beforehand, this call's
            // tip may not appear.
            tip.Active = true;
        }

        /// <summary>
        /// 用于给 Control 显示一个气泡 Form 样式的 Tip，内容为参数 message。参数 durationTime 用于设置该提示窗体的显示时间。
        /// </summary>
        /// <param name="control">显示提示信息的控件。</param>
        /// <param name="tip">显示控件使用的 ToolTip 对象。</param>
        /// <param name="message">显示到提示窗体的内容。</param>
        /// <param name="durationTime">提示状态窗口的显示时间</param>
        public static void ShowTooltip( this Control control, ToolTip tip, string message, int durationTime )
        {
            // durationTime is in milliseconds and is passed straight to ToolTip.Show, so the tip
            // hides after that time.
            tip.Show( message, control, control.PointToClient( Control.MousePosition ).X, control.PointToClient( Control.MousePosition ).Y, durationTime );
            tip.Active = true;
        }

        /// <summary>
        /// 用于给 Control 显示一个气泡 Form 样式的 Tip，内容为参数 message。参数 xoffset 为  Tip 相对于 control 横坐标的偏移量，参数 yoffset 为 Tip 与 control 纵坐标的偏移量。该提示窗体的显示时间由 System.Windows.Forms.ToolTip 内部决定。
        /// </summary>
        /// <param name="control">显示提示信息的控件。</param>
        /// <param name="tip">显示控件使用的 ToolTip 对象。</param>
        /// <param name="message">显示到提示窗体的内容。</param>
        /// <param name="xoffset">tip 相对于 control 横坐标的偏移量。 </param>
        /// <param name="yoffset">tip 于 control 纵坐标的偏移量。</param>
        public static void ShowTooltip( this Control control, ToolTip tip, string message, int xoffset, int yoffset )
        {
            // The offsets are added after conversion to client coordinates. For example, a pointer
            // at client (10, 20) with offsets (5, 15) shows the tip at (15, 35).
            tip.Show( message, control, control.PointToClient( Control.MousePosition ).X + xoffset, control.PointToClient( Control.MousePosition ).Y + yoffset );
            tip.Active = true;
        }

        /// <summary>
        /// 用于给 Control 显示一个气泡 Form 样式的 Tip，内容为参数 message。参数 xoffset 为  Tip 相对于 control 横坐标的偏移量，参数 yoffset 为 Tip 与 control 纵坐标的偏移量。参数 durationTime 用于设置该提示窗体的显示时间。
        /// </summary>
        /// <param name="control">显示提示信息的控件。</param>
        /// <param name="tip">显示控件使用的 ToolTip 对象。</param>
        /// <param name="message">显示到提示窗体的内容。</param>
        /// <param name="xoffset">tip 相对于 control 横坐标的偏移量。 </param>
        /// <param name="yoffset">tip 于 control 纵坐标的偏移量。</param>
        /// <param name="durationTime">提示状态窗口的显示时间</param>
        public static void ShowTooltip( this Control control, ToolTip tip, string message, int xoffset, int yoffset, int durationTime )
        {
            // The offsets work as in the overload without a duration, and the tip then hides after
            // durationTime milliseconds.
            tip.Show( message, control, control.PointToClient( Control.MousePosition ).X + xoffset, control.PointToClient( Control.MousePosition ).Y + yoffset, durationTime );
            tip.Active = true;
        }

        #endregion Control 自带Tip拓展

        #region DevExpress Tip

        /// <summary>
        ///  显示基于DevExpress ToolTipController提示。
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="title">提示标题，显示的第一行书写标题，可为空，无标题时为空 </param>
        /// <param name="content">提示内容，为空时显示 "???" </param>
        /// <param name="tipLocation">提示位置</param>
        /// <param name="toolTipType">提示类型</param>
        /// <param name="showTime">显示时长</param>
        /// <param name="isAutoHide">是否自动隐藏</param>
        /// <param name="tipIconType">图标类型</param>
        /// <param name="imgList"></param>
        /// <param name="imgIndex">图片位置</param>
        public static void ShowTip(this Control ctl, string title, string content, ToolTipLocation tipLocation = ToolTipLocation.BottomLeft, ToolTipType toolTipType = ToolTipType.Standard, int showTime = 2000, bool isAutoHide = true, ToolTipIconType tipIconType =ToolTipIconType.None, System.Windows.Forms.ImageList imgList = null, int imgIndex = 0)
        {
            // Any exception from building or showing the hint is logged and swallowed, so callers
            // never see a failure and get no hint instead.
            try
            {
                // A null or empty content becomes "???", so a hint with some text always appears.
                content = string.IsNullOrEmpty(content) ? "???" : content;

                // A null title is turned into an empty string, so SetTitle and ShowHint always get
                // a string.
                title = string.IsNullOrEmpty(title) ? "" : title;

                ToolTipController c = new ToolTipController();
                // The args object is created again before showing, given AutoHide and passed to
                // ShowHint, so the setting applies to the hint that is shown.
                ToolTipControllerShowEventArgs d = (ToolTipControllerShowEventArgs)c.CreateShowArgs();

                //提示类型
                c.ToolTipType = toolTipType;
                //提示内容
                c.SetToolTip(ctl, content);
                c.SetTitle(ctl, title);
                //提示图标类型
                c.SetToolTipIconType(ctl, tipIconType);
                c.Active = true;

                c.ImageList = imgList;

                // Without an image list the index is forced to 0, so a caller's imgIndex is
                // ignored.
                c.ImageIndex = (imgList == null) ? 0 : imgIndex;

                d.AutoHide = isAutoHide;
                //显示时长，mc
                c.AutoPopDelay = showTime == 0 ? 2000 : showTime;
                //样式
                c.Appearance.BackColor = Color.FromArgb(254, 254, 254);
                c.ShowBeak = true;
                // With HTML text allowed, markup in content or title is rendered rather than shown
                // literally.
                c.AllowHtmlText = true;
                c.ShowShadow = true;
                c.Rounded = true;
                // Each call builds a new controller, so this HideHint only acts on that new
                // controller and leaves hints shown by earlier calls alone.
                c.HideHint();
                // Content and title are passed again here. Placement follows tipLocation relative
                // to ctl, not the mouse pointer as in the ToolTip overloads.
                d = (ToolTipControllerShowEventArgs)c.CreateShowArgs();
                d.AutoHide = isAutoHide;
                d.ToolTip = content;
                d.Title = title;
                d.ToolTipLocation = tipLocation;
                c.ShowHint(d, ctl);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
        }

        /// <summary>
        /// 显示基于DevExpress ToolTipController提示，无标题。
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="content">提示内容，可为空，无内容时显示空窗体 </param>
        /// <param name="tipLocation">提示位置</param>
        /// <param name="toolTipType">提示类型</param>
        /// <param name="showTime">显示时长</param>
        /// <param name="isAutoHide">是否自动隐藏</param>
        /// <param name="tipIconType">图标类型</param>
        /// <param name="imgList"></param>
        /// <param name="imgIndex">图片位置</param>
        public static void ShowTip(this Control ctl, string content, ToolTipLocation tipLocation = ToolTipLocation.BottomLeft, ToolTipType toolTipType = ToolTipType.Standard, int showTime = 2000, bool isAutoHide = true, ToolTipIconType tipIconType = ToolTipIconType.None, ImageList imgList = null, int imgIndex = 0)
        {
            try
            {
                ToolTipController c = new ToolTipController();
                ToolTipControllerShowEventArgs d = (ToolTipControllerShowEventArgs)c.CreateShowArgs();

                c.ImageList = imgList;

                // Same rule as the titled overload: the index only counts when an image list is
                // given.
                c.ImageIndex = (imgList == null) ? 0 : imgIndex;

                d.AutoHide = isAutoHide;
                c.AllowHtmlText = true;

                //提示类型
                c.ToolTipType = toolTipType;

                //显示时长，mc
                c.AutoPopDelay = showTime == 0 ? 2000 : showTime;
               
                c.SetToolTip(ctl, content);
                
                //提示图标类型
                c.SetToolTipIconType(ctl, tipIconType);
                c.Active = true;
                //样式
                c.Appearance.BackColor = Color.FromArgb(254, 254, 254);
                c.ShowBeak = true;
                
               
                c.ShowShadow = true;
                c.Rounded = true;

                c.HideHint();
                // Unlike the titled overload, content is not defaulted, so a null or empty content
                // reaches ShowHint as is. The title is passed as null.
                d = (ToolTipControllerShowEventArgs)c.CreateShowArgs();
                d.AutoHide = isAutoHide;
                d.ToolTip = content;
                d.Title = null;
                d.ToolTipLocation = tipLocation;
                c.ShowHint(d, ctl);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
        }

        #endregion DevExpress Tip
    }
}
