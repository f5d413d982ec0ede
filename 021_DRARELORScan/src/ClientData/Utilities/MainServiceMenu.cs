using System.Drawing;

namespace DRARELOR.Scan.ClientData.Utilities
{
    /// <summary>
    ///     导航菜单实体
    /// </summary>
    public class MainServiceMenu
    {
        /// <summary>
        /// 窗体名称
        /// </summary>
        public string FormName { get; set; }

        /// <summary>
        /// 标题名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// TAG
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 菜单图标
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// 菜单字体
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// 菜单背景色
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// 菜单选中色
        /// </summary>
        public Color HoverColor { get; set; }

        /// <summary>
        /// 菜单鼠标离开颜色
        /// </summary>
        public Color LeaveColor { get; set; }

        /// <summary>
        /// 菜单大小
        /// </summary>
        public Size Size { get; set; }
    }
}
