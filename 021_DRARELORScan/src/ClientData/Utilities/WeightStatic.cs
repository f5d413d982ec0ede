/*
 * Holds one shared weigher: Open builds it from the current setting and subscribes once, each
 * reading is stored as text in SerialPortValue, which passes it to WeightChanged.
 */
using System;
using DRARELOR.Scan.ClientData.Devices;

namespace DRARELOR.Scan.ClientData.Utilities
{
    /// <summary>
    /// 电子称静态类
    /// </summary>
    public class WeightStatic
    {
        private static NewWeigher _weigher;
        private static String _WeithPort;

        public static Action<string> WeightChanged;

        /// <summary>
        /// 更新重量
        /// </summary>
        public static String SerialPortValue
        {
            get { return _WeithPort; }
            set
            {
                _WeithPort = value;
                // The setter raises WeightChanged on every assignment, even when the value is
                // unchanged.
                if(WeightChanged != null)
                {
                    WeightChanged(value);
                }
            }
        }

        /// <summary>
        /// 打开
        /// </summary>
        public static void Open()
        {
            WeigherSetting setting = WeigherSetting.Current;
            // Repeated Open calls reuse the existing weigher, so the handler is never attached
            // twice; with no setting, nothing opens.
            if(setting != null && _weigher == null)
            {
                _weigher = new NewWeigher(setting);
                _weigher.Received += _weigher_Received;
            }
            if(_weigher != null)
                _weigher.Open();
        }

        /// <summary>
        /// 释放
        /// </summary>
        public static void Dispose()
        {
            if(_weigher != null)
                _weigher.Dispose();
            // Clearing the field lets the next Open build a new weigher from the setting current
            // then.
            _weigher = null;

        }

        static void _weigher_Received(object sender, WeigherEventArgs e)
        {
            SerialPortValue = e.Weight.ToString();
        }
    }
}
