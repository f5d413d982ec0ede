using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 订单打印窗体工具菜单的共用处理(各窗体 override 后调用 base)。
    /// 购买打印机的几项链到商城页面，页面地址不在程序里：不做任何事。
    /// </summary>
    public partial class BaseForm
    {
        public virtual void tspBuyPrinterFromJD_Click(object sender, EventArgs e)
        {
        }

        public virtual void tspBuyPrinterFromTaoBao_Click(object sender, EventArgs e)
        {
        }

        public virtual void tspBuyPrinterFromZtBest_Click(object sender, EventArgs e)
        {
        }

        public virtual void tspBuyPrinterFromBrateLix_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 计算器
        /// </summary>
        public virtual void tspCalculator_Click(object sender, EventArgs e)
        {
            Process.Start("calc.exe");
        }

        /// <summary>
        /// 记事本
        /// </summary>
        public virtual void TspNotePadClick(object sender, EventArgs e)
        {
            Process.Start("notepad.exe");
        }

        /// <summary>
        /// 网络检测(检测工具不在程序里；网络配置窗体只属于登录窗体)
        /// </summary>
        public virtual void TspCheckNetWorkClick(object sender, EventArgs e)
        {
        }

        protected virtual void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
