/*
 * Declares a static integer shared by all scan form instances, set to 100, and three callback
 * delegate types for handing scan results to a caller.
 */
using DotNet.Utilities;
using DotNet.WinForm;
using System.Net.Sockets;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;

namespace DRARELOR.Scan
{
    public partial class FrmElectronicBalanceScan : BaseForm
    {
        private static int volume = 100;
    

        /// <summary>
        /// Passes barcode, weight and picture path together.
        /// </summary>
        public delegate void CallbackDelegate(string barcode, string weigth,string picPath);
        /// <summary>
        /// 回调委托（支持父窗口调用）
        /// </summary>
        public delegate void CallbackDelegateEx(string barcode, string weigth);
        /// <summary>
        /// 回调委托（支持父窗口调用）
        /// </summary>
        public delegate void CallbackDelegatePic(string barcode, string picPath,int picType);
    }
}
