using System;

namespace DRARELOR
{
    /// <summary>
    /// 单号、重量、图片路径（设备写入）
    /// </summary>
    public delegate void AddMonitorSingleMessageHandler(string strcode, string weight, string imagepath);
    /// <summary>
    /// 单号、重量、图片（设备写入）
    /// </summary>
    public delegate void AddMonitorSingleImageMessageHandler(string strcode, string weight, string imagepath);
    /// <summary>
    /// 单号、重量、图片路径、RFID及备用字段（设备写入）
    /// </summary>
    public delegate void AddMonitorSingleRfidSpareMessageHandler(string strcode, string weight, string imagepath, string rfid, string spare1, string spare2);
    /// <summary>
    /// 设备注册（设备写入）
    /// </summary>
    public delegate void AddMonitorDeviceAuthorizationHandler(string sncode, string model, string manufacturer);
    /// <summary>
    /// 设备授权状态（客户端回写）
    /// </summary>
    public delegate void AddMonitorDeviceAuthorizationStatusHandler(bool status);
    /// <summary>
    /// 物流运单号规则（客户端回写）
    /// </summary>
    public delegate void AddMonitorBillCodeRegularExpressHandler(string regularExpress);
    /// <summary>
    /// 单号写入状态（客户端回写）
    /// </summary>
    public delegate void AddHXMonitorSingleStatusMessageHandler(string strcode, bool zt, string msg);
    /// <summary>
    /// 目的地（客户端回写）
    /// </summary>
    public delegate void AddMonitorDestinationMessageHandler(string strcode, string destination, bool zt, string msg);

    /// <summary>
    /// 设备与扫描客户端之间的通道：设备一侧写入单号、重量和设备注册（DRARELORWriter*），
    /// 客户端一侧收到 AddMonitor* 事件，处理后回写状态（Writeback*、WriteBillCodeRegularExpress），设备一侧收到回写事件。
    /// 同一进程内的所有实例共用一个通道。
    /// </summary>
    public class DRARELORCommissioned
    {
        private static readonly object locker = new object();
        private static AddMonitorSingleMessageHandler singleMessage;
        private static AddMonitorSingleImageMessageHandler singleImageMessage;
        private static AddMonitorSingleRfidSpareMessageHandler singleRfidSpareMessage;
        private static AddMonitorDeviceAuthorizationHandler deviceAuthorization;
        private static AddMonitorDeviceAuthorizationStatusHandler deviceAuthorizationStatus;
        private static AddMonitorBillCodeRegularExpressHandler billCodeRegularExpress;
        private static AddHXMonitorSingleStatusMessageHandler singleStatusMessage;
        private static AddMonitorDestinationMessageHandler destinationMessage;

        /// <summary>
        /// 通道名称
        /// </summary>
        public string Name { get; private set; }

        public DRARELORCommissioned(string name)
        {
            Name = name ?? string.Empty;
        }

        #region 客户端监听（设备写入的数据）

        public event AddMonitorSingleMessageHandler AddMonitorSingleMessage
        {
            add { lock (locker) { singleMessage += value; } }
            remove { lock (locker) { singleMessage -= value; } }
        }

        public event AddMonitorSingleImageMessageHandler AddMonitorSingleImageMessage
        {
            add { lock (locker) { singleImageMessage += value; } }
            remove { lock (locker) { singleImageMessage -= value; } }
        }

        public event AddMonitorSingleRfidSpareMessageHandler AddMonitorSingleImageRfidSpareMessage
        {
            add { lock (locker) { singleRfidSpareMessage += value; } }
            remove { lock (locker) { singleRfidSpareMessage -= value; } }
        }

        public event AddMonitorDeviceAuthorizationHandler AddMonitorDeviceAuthorization
        {
            add { lock (locker) { deviceAuthorization += value; } }
            remove { lock (locker) { deviceAuthorization -= value; } }
        }

        #endregion

        #region 设备监听（客户端回写的数据）

        public event AddMonitorDeviceAuthorizationStatusHandler AddMonitorDeviceAuthorizationStatus
        {
            add { lock (locker) { deviceAuthorizationStatus += value; } }
            remove { lock (locker) { deviceAuthorizationStatus -= value; } }
        }

        public event AddMonitorBillCodeRegularExpressHandler AddMonitorBillCodeRegularExpress
        {
            add { lock (locker) { billCodeRegularExpress += value; } }
            remove { lock (locker) { billCodeRegularExpress -= value; } }
        }

        public event AddHXMonitorSingleStatusMessageHandler AddHXMonitorSingleStatusMessage
        {
            add { lock (locker) { singleStatusMessage += value; } }
            remove { lock (locker) { singleStatusMessage -= value; } }
        }

        public event AddMonitorDestinationMessageHandler AddMonitorDestinationMessage
        {
            add { lock (locker) { destinationMessage += value; } }
            remove { lock (locker) { destinationMessage -= value; } }
        }

        #endregion

        #region 设备写入

        /// <summary>
        /// 设备注册：交给客户端做设备授权，没有客户端监听时返回false
        /// </summary>
        public bool DRARELORWriterDeviceAuthorization(string snCode, string model, string manufacturer)
        {
            AddMonitorDeviceAuthorizationHandler handler = deviceAuthorization;
            if (handler == null)
            {
                return false;
            }
            handler(snCode, model, manufacturer);
            return true;
        }

        /// <summary>
        /// 写入单号（单号，重量，图片保存路径）：交给客户端扫描，没有客户端监听时返回false
        /// </summary>
        public bool DRARELORWriterSingle(string strcode, string weight, string imagepath)
        {
            AddMonitorSingleMessageHandler handler = singleMessage;
            if (handler == null)
            {
                return false;
            }
            handler(strcode, weight, imagepath);
            return true;
        }

        /// <summary>
        /// 关闭：设备一侧不再接收回写
        /// </summary>
        public void Close()
        {
            lock (locker)
            {
                deviceAuthorizationStatus = null;
                billCodeRegularExpress = null;
                singleStatusMessage = null;
                destinationMessage = null;
            }
        }

        #endregion

        #region 客户端回写

        public void WritebackDeviceAuthorizationStatus(bool status)
        {
            deviceAuthorizationStatus?.Invoke(status);
        }

        public void WriteBillCodeRegularExpress(string regularExpress)
        {
            billCodeRegularExpress?.Invoke(regularExpress ?? string.Empty);
        }

        public void WritebackDRARELORWriterSingleStatus(string strcode, bool zt, string msg)
        {
            singleStatusMessage?.Invoke(strcode ?? string.Empty, zt, msg ?? string.Empty);
        }

        public void WritebackDRARELORWriterDestination(string strcode, string destination, bool zt, string msg)
        {
            destinationMessage?.Invoke(strcode ?? string.Empty, destination ?? string.Empty, zt, msg ?? string.Empty);
        }

        #endregion
    }

    /// <summary>
    /// 扫描客户端取得通道
    /// </summary>
    public static class DrarelorCommissionedUtil
    {
        private static readonly DRARELORCommissioned commissioned = new DRARELORCommissioned("DRARELOR.Scan");

        public static DRARELORCommissioned CreateCommissioned()
        {
            return commissioned;
        }
    }
}

namespace DRARELORCommissioned
{
    // The scan forms name this namespace in their using lines; the channel itself is DRARELOR.DRARELORCommissioned.
    internal static class NamespaceAnchor { }
}

namespace DRARELORCommissioned.Service
{
    internal static class NamespaceAnchor { }
}
