/*
 * Builds a Windows Forms tray icon for a WPF window and hands it back to the caller. SetSystemTray
 * makes the icon visible, applies the optional icon, hover text and balloon tip, and wires the
 * double-click handler. It then attaches a context menu that GetMenuStrip builds from the menu
 * list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IComponent = System.ComponentModel.IComponent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DRARELOR.Scan.Upload.Utils
{
    /// <summary>
    /// WPF窗体显示系统托盘图标工具类
    /// </summary>
    public class WPFSystemTray
    {
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(System.IntPtr hObject);
        /// <summary>
        /// 设置系统托盘图标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NotifyIcon SetSystemTray(SystemTrayParameter pars, List<SystemTrayMenu> menuList)
        {
            NotifyIcon notify = new NotifyIcon();
            notify.Visible = true;

            if (pars.Icon != null)
            {
                notify.Icon = pars.Icon;
            }
            // Blank or whitespace text is skipped, so the icon keeps its default empty tooltip.
            if (!string.IsNullOrWhiteSpace(pars.MinText))
            {
                notify.Text = pars.MinText;//最小化以后，鼠标悬停显示此文本          
            }
            if (!string.IsNullOrWhiteSpace(pars.TipText))
            {
                notify.BalloonTipText = pars.TipText;
                // A Time of zero becomes a 100 ms balloon timeout.
                notify.ShowBalloonTip(pars.Time == 0 ? 100 : pars.Time);
            }

            notify.MouseDoubleClick += pars.dbClick;
            notify.ContextMenuStrip = GetMenuStrip(menuList);

            return notify;
        }

        /// <summary>
        /// 获取托盘菜单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ContextMenuStrip GetMenuStrip(List<SystemTrayMenu> menus)
        {
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            // The array length equals menus.Count and is filled in list order, so menu items
            // appear in the order given.
            ToolStripMenuItem[] toolStripMenuItemArr = new ToolStripMenuItem[menus.Count];
            int i = 0;
            foreach (var item in menus)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = item.Txt;
                toolStripMenuItem.Click += item.Click;
                if (item.Icon != null)
                {
                    using (Bitmap bitmap = item.Icon.ToBitmap())
                    {
                        // Image.FromHbitmap makes its own image from the GDI handle, so the handle
                        // can be deleted in finally, and the using block disposes the temporary
                        // bitmap.
                        System.IntPtr hBitmap = bitmap.GetHbitmap();
                        try
                        {
                            toolStripMenuItem.Image = Image.FromHbitmap(hBitmap);
                        }
                        finally
                        {
                            DeleteObject(hBitmap);
                        }
                    }
                }
                toolStripMenuItemArr[i++] = toolStripMenuItem;
            }
            contextMenuStrip.Items.AddRange(toolStripMenuItemArr);
            return contextMenuStrip;
        }
    }
}
