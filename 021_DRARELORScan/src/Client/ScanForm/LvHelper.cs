/*
 * Static helpers for WinForms ListViews: tint a row by a bill's result, drop rows with no matching
 * bill, and size a column as a share of the control's width.
 */
using System;
using NewLife;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Models;
using System.Drawing;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// 控制ListView开发中非常常用的帮助类
    /// </summary>
    public class LvHelper
    {
        /// <summary>
        /// 设置ListView子项的颜色
        /// </summary>
        public static void SetLvColorNew(BillView view, ListViewItem vi)
        {
            // Any result without its own case gets the last colour, and the simulated case clears
            // the tint.
            switch (view.Result)
            {
                case ResultKinds.模拟派:
                    vi.BackColor = Color.Empty;
                    break;
                case ResultKinds.有网点直接派件成功:
                    vi.BackColor = Color.FromArgb(38, 199, 64);
                    break;
                case ResultKinds.警告:
                    vi.BackColor = Color.FromArgb(213, 179, 43);
                    break;
                case ResultKinds.云签:
                    vi.BackColor = Color.FromArgb(196, 60, 60);
                    break;
                default:
                    vi.BackColor = Color.FromArgb(34, 184, 221);
                    break;
            }
        }

        /// <summary>
        /// listview 删除
        /// </summary>
        /// <param name="views">源删除的列表项</param>
        /// <param name="lv">与源对对应的listview</param>
        public static void ProcessDel(IList<BillView> views, ListView lv)
        {
            var removelist = new List<ListViewItem>();

            // A row is kept only if its Text equals some view's Id as a string, so an empty views
            // list removes every row.
            foreach (ListViewItem vi in lv.Items)
            {
                if (views.FirstOrDefault(e => (e.Id.ToString() ?? "") == vi.Text) == null)
                {
                    removelist.Add(vi);
                }
            }

            // Rows are removed in a second loop because removing them while enumerating lv.Items
            // would break the first loop.
            foreach (ListViewItem item in removelist)
            {
                lv.Items.Remove(item);
            }
        }

        /// <summary>
        /// 设置列宽
        /// </summary>
        /// <param name="lv">控件名</param>
        /// <param name="column">对应的列头</param>
        /// <param name="width">比例</param>
        public static void SetLvColumnWidth(ListView lv, ColumnHeader column, int width, int value = 0)
        {
            // Example: width 800 with 4 columns gives 200, and width 5 gives 200 × 0.5 = 100 plus
            // value.
            double tmp = (double)lv.Width / lv.Columns.Count;
            column.Width = Convert.ToInt32(tmp * (Utility.ToDouble(width, 0) / 10)) + value;
        }
    }
}
