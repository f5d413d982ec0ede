using System;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 串口工具类
    /// </summary>
    public class SerialPortUtils
    {
        /// <summary>
        /// 串口管理类，不暴露至最外面，防止被错误的实例化
        /// </summary>
        private static SerialPortManage _serialPortManage;
        /// <summary>
        /// 串口管理类
        /// </summary>
        public static SerialPortManage SerialPortManage
        {
            get
            {
                if (_serialPortManage == null)
                {
                    _serialPortManage = new SerialPortManage();
                }
                return _serialPortManage;
            }
            set { _serialPortManage = value; }
        }

        /// <summary>
        /// 串口返回值
        /// </summary>
        private static string _serialPortValue;

        /// <summary>  
        /// 重量更改后的的回调。  
        /// </summary>
        public static Action<string> WeightChanged;

        /// <summary>  
        /// 串口重量。  
        /// </summary>
        public static string SerialPortValue
        {
            get
            {
                return _serialPortValue;
            }
            set
            {
                _serialPortValue = value;

                //修改外部显示重量。
                if (WeightChanged != null)
                {
                    WeightChanged(value);
                }
            }
        }
    }
}
