/*
 * Static hub that holds one lazily created SerialPortManage and passes weight text and port-break
 * signals to subscribers through the WeightChanged and SerialBreak delegates. Setting
 * SerialPortValue stores the text, then invokes WeightChanged with it on the setting thread.
 */
using System;
using System.Windows.Forms;

namespace DRARELOR.Scan.Utilities
{
    public class SerialPortUtils
    {
        //修改重量串口文本
        private static string _serialPortValue;

        public static Action<string> WeightChanged;

        public static Action<string> SerialBreak;

        /// <summary>
        /// 本地串口管理
        /// </summary>
        public static SerialPortManage SerialPortManage
        {
            get
            {
                // The first get builds the manager, which reads its port settings from the
                // database. Setting null makes the next get build a new one.
                if (_serialPortManage == null)
                {
                    _serialPortManage = new SerialPortManage();
                }
                return _serialPortManage;
            }
            set
            {
                _serialPortManage = value;
            }
        }
        
        /// <summary>
        /// 串口值改变后，调用刷新界面的方法
        /// </summary>
        public static string SerialPortValue
        {
            get { return _serialPortValue; }
            set
            {
                _serialPortValue = value;
                //执行方法
                WeightChanged?.Invoke(value);
            } }

        /// <summary>
        /// 客户端串口管理
        /// </summary>
        private static SerialPortManage _serialPortManage = null;
    }
}
