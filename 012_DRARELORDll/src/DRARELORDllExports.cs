/*
 * Wraps one shared DRARELORCommissioned instance in static methods and function-pointer callback
 * registration for an outside caller. DRARELORInit subscribes three private handlers to the
 * instance's events. Each handler logs the event. The authorization and bill-code handlers also
 * cache the latest value in static properties. Every handler then forwards to its registered
 * callback, if one is set. Registration can happen before or after Init. An event that arrives
 * while no callback is registered is only logged, though any cached value stays readable.
 */
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows;
using System.Windows.Threading;
using DRARELORCom = DRARELOR.DRARELORCommissioned;

namespace DRARELORDll
{
    public class DRARELORDllExports
    {
        /// <summary>
        /// Created when the class is first used; every export below works through this one
        /// instance.
        /// </summary>
        private static DRARELORCom drarelor = new DRARELORCom("");

        /// <summary>
        /// Stays false until the first authorization event arrives, then holds whatever that event
        /// last reported.
        /// </summary>
        public static bool Authorized {
            get { return m_bAuthorized; }
            set { m_bAuthorized = value; }
        }
        /// <summary>
        /// Empty until the first bill-code rule event; later events overwrite it.
        /// </summary>
        public static string RegularExpress {
            get { return m_strRegular; }
            set { m_strRegular = value; }
        }
        private static bool m_bAuthorized = false;
        private static string m_strRegular = "";

        // @brief 回调函数定义
        // Barcode的Authorization状态
        public delegate void AuthorizationCallback(bool bStatus);
        /// <summary>
        /// Holds only the latest registered callback; a null registration turns forwarding off.
        /// </summary>
        private static AuthorizationCallback m_AuthorizationHandler = null;
        // Barcode的BillCodeRegularExpress的状态
        public delegate void RegularCallback(string strReg);
        private static RegularCallback m_RegularHandler = null;
        // Barcode单号写入的状态
        public delegate void SingleStatusCallback(string strcode, bool zt, string msg);
        private static SingleStatusCallback m_SingleStatusHandler = null;

        // @brief DLL导出函数
        public static bool DRARELORInit()
        {
            MyTool.MyDebugString("DRARELORInit", "INFO");

            //设备注册授权回调
            drarelor.AddMonitorDeviceAuthorizationStatus += Drarelor_AddMonitorDeviceAuthorizationStatus;
            //物流运单号规则回调
            drarelor.AddMonitorBillCodeRegularExpress += Drarelor_AddMonitorBillCodeRegularExpress;
            //实时单号上传回调监听
            drarelor.AddHXMonitorSingleStatusMessage += Drarelor_AddHXMonitorSingleStatusMessage;
            // A second call subscribes the handlers again, so each later event would be logged and
            // forwarded once per subscription.
            return true;
        }

        //设备授权状态
        private static void Drarelor_AddMonitorDeviceAuthorizationStatus(bool status)
        {
            if (status == true) {
                MyTool.MyDebugString("授权成功", "INFO");
            } else {
                MyTool.MyDebugString("授权失败", "INFO");
            }

            // Set before the callback runs, so a callback that reads Authorized already sees the
            // new status.
            Authorized = status;
            if (m_AuthorizationHandler != null) {
                m_AuthorizationHandler.Invoke(status);
            } else {
                MyTool.MyDebugString("Barcode授权回调未注册","INFO");
            }
        }

        //物流运单号规则
        private static void Drarelor_AddMonitorBillCodeRegularExpress(string regularExpress)
        {
            MyTool.MyDebugString(string.Format("Regular Express {0}", regularExpress), "INFO");

            // Cached first, for the same reason as the authorization status, so the callback and
            // later readers agree.
            RegularExpress = regularExpress;
            if (m_RegularHandler != null) {
                m_RegularHandler.Invoke(regularExpress);
            } else {
                MyTool.MyDebugString("Barcode正则回调未注册", "INFO");
            }
        }

        //单单号上传状态
        private static void Drarelor_AddHXMonitorSingleStatusMessage(string strcode, bool zt, string msg)
        {
            MyTool.MyDebugString(string.Format("Barcode {0}, status {1}, msg {2}", strcode, zt, msg), "INFO");

            // Upload results are not cached, so with no callback registered the log is the only
            // trace of them.
            if (m_SingleStatusHandler != null) {
                m_SingleStatusHandler.Invoke(strcode, zt, msg);
            } else {
                MyTool.MyDebugString("Barcode单号写入状态回调未注册", "INFO");
            }
        }

        // 设备注册
        public static bool DRARELORWriterDeviceAuthorization([MarshalAs(UnmanagedType.AnsiBStr)] string snCode,
            [MarshalAs(UnmanagedType.AnsiBStr)] string model, [MarshalAs(UnmanagedType.AnsiBStr)] string manufacturer)
        {
            MyTool.MyDebugString("DRARELORWriterDeviceAuthorization ,"+string.Format("{0} {1} {2}", 
                snCode, model, manufacturer), "INFO");

            // The bool result is passed straight through from DRARELORCommissioned with no change.
            return drarelor.DRARELORWriterDeviceAuthorization(snCode,model,manufacturer);
        }
        //写入单号（字符串，重量，图片保存路径）
        public static bool DRARELORWriterSingle([MarshalAs(UnmanagedType.AnsiBStr)] string strcode,
            [MarshalAs(UnmanagedType.AnsiBStr)] string weight, [MarshalAs(UnmanagedType.AnsiBStr)] string imagepath)
        {
            MyTool.MyDebugString("DRARELORWriterSingle ,"+string.Format("{0} {1} {2}", 
                strcode, weight, imagepath), "INFO");

            // Returns the instance's own result unchanged; delivery status for the bill code comes
            // later through the single-status event.
            return drarelor.DRARELORWriterSingle(strcode,weight,imagepath);
        }
        //关闭
        public static void DRARELORClose()
        {
            MyTool.MyDebugString("DRARELORClose", "INFO");

            // Event subscriptions, registered callbacks and cached values are left as they are.
            drarelor.Close();
        }
        public static void RegisterAuthorizationCallback(
            [MarshalAs(UnmanagedType.FunctionPtr)] AuthorizationCallback callback)
        {
            MyTool.MyDebugString("RegisterAuthorizationCallback", "INFO");

            // Replaces any earlier authorization callback rather than adding to it.
            m_AuthorizationHandler = callback;
        }

        public static void RegisterRegularCallback(
            [MarshalAs(UnmanagedType.FunctionPtr)] RegularCallback callback)
        {
            MyTool.MyDebugString("RegisterRegularCallback", "INFO");

            // Replaces any earlier rule callback; the cached RegularExpress is not replayed to the
            // new one.
            m_RegularHandler = callback;
        }

        public static void RegisterSingleStatusCallback(
            [MarshalAs(UnmanagedType.FunctionPtr)] SingleStatusCallback callback)
        {
            MyTool.MyDebugString("RegisterSingleStatusCallback", "INFO");

            // Replaces any earlier upload-status callback; results raised before this call are not
            // delivered.
            m_SingleStatusHandler = callback;
        }
    }
}
