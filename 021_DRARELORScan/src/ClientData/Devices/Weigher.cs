/*
 * Reads weights from a scale over a serial port and raises Received for each accepted reading.
 * Open builds the port from the WeigherSetting and attaches Sp_DataReceived. That handler waits
 * briefly for the rest of a frame in WaitMore_Fix and reads it as ASCII. It then builds a protocol
 * from the setting's positions in getProtocol and passes text and protocol to
 * ElectronicWeigherProtocolTools.Parse. The handler keeps lastSendTime across calls, so frames
 * that arrive within WaitInterval of an accepted reading are discarded. GetNames and GetPortNames
 * list serial ports from the Windows registry without needing an instance.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;

using Microsoft.Win32;
using NewLife;
using NewLife.Log;
using NewLife.Serialization;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>称重机。串口接收的方式</summary>
    public class Weigher : DisposeBase
    {
        #region 属性
        private WeigherSetting _Setting;
        /// <summary>配置</summary>
        public WeigherSetting Setting { get { return _Setting; } private set { _Setting = value; } }
        #endregion

        #region 构造
        /// <summary>实例化称重机</summary>
        /// <param name="set"></param>
        public Weigher(WeigherSetting set)
        {
            // Default wait between byte polls, in milliseconds; Open replaces it with
            // Setting.ReceiveInterval when that is at least 1.
            ByteTimeout = 10;
            Setting = set;

            // Reading logs are written only when ElectronicWeightLogSwitch is exactly 1. The flag
            // is fixed at construction, so a later change to the setting needs a new Weigher.
            var config = NewLife.Xml.XmlConfig<Setting>.Current;
            this.CanWriteLog = config.ElectronicWeightLogSwitch == 1;
        }

        /// <summary>释放资源</summary>
        /// <param name="disposing"></param>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);

            // Releases the port that Open stored in _serialPort.
            _serialPort.TryDispose();
            XTrace.WriteLine("关闭称重机");
        } //Dispose
        #endregion

        #region 核心打开方法

        #region 称重数据返回重构逻辑

        /// <summary>数据接收事件</summary>
        public event EventHandler<WeigherEventArgs> Received;

        /// <summary>多少时间范围内的数据认为只收到一个报文，10ms</summary>
        public Int32 ByteTimeout { get; set; }

        /// <summary>
        /// Assigned by Open only after sp.Open() succeeds, and released in Dispose.
        /// </summary>
        public SerialPort _serialPort;
        private bool CanWriteLog;

        /// <summary>
        /// 收到数据后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sp_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // Frames arriving within WaitInterval ms of the last handled reading are read and
            // dropped, so their bytes do not come back with the next accepted frame.
            if (this.lastSendTime.AddMilliseconds(this.Setting.WaitInterval) > DateTime.Now)
            {
                // Reading empties the driver buffer. Errors from a port that closes mid-read are
                // logged rather than thrown, because this handler runs on the port's event thread.
                try
                {
                    var skipPort = sender as SerialPort;
                    if (skipPort != null && skipPort.IsOpen)
                        skipPort.ReadExisting();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
                return;
            }

            try
            {
                var serialPort = sender as SerialPort;
                if (serialPort == null)
                    return;

                // Lets the rest of a frame arrive so ReadExisting below returns one whole message
                // instead of a fragment. The port can close during the wait, which is why IsOpen
                // is checked after it.
                WaitMore_Fix(serialPort);

                if (!serialPort.IsOpen)
                    return;

                var str = serialPort.ReadExisting();
                if (!String.IsNullOrEmpty(str))
                {
                    // The protocol is rebuilt from Setting on every frame, so changes to the mark
                    // and positions apply from the next reading.
                    var protocol = getProtocol(Setting);
                    if (protocol != null)
                    {
                        var weightStr = ElectronicWeigherProtocolTools.Parse(str, protocol);

                        if (this.CanWriteLog)
                        {
                            XTrace.WriteLine("当前接收的数据=" + str + ",解析到的重量字符串=" + weightStr + ",当前使用的协议=" + JsonNetHelper.SerializeObject(protocol));
                        }

                        if (String.IsNullOrEmpty(weightStr))
                        {
                            return;
                        }

                        // Text that is not a number becomes -999, which the next check drops, so
                        // no event is raised for it.
                        var weight = weightStr.ToDouble(-999);

                        // Values below -10 are dropped. Values from -10 up to MinWeight are kept
                        // but raised to MinWeight, so with MinWeight 0 a reading of -3.5 is
                        // reported as 0.
                        if (weight < -10)
                            return;

                        if (weight < Setting.MinWeight)
                            weight = Setting.MinWeight;

                        Received?.Invoke(this, new WeigherEventArgs { Weight = weight });
                    }
                }
                // Starts the WaitInterval window that the first check uses to drop the frames that
                // follow. The returns above for an empty parse or a weight below -10 skip this
                // line, so those frames do not start a window. lastSendTime is first set when the
                // Weigher is created, so frames within WaitInterval of construction are dropped
                // too.
                this.lastSendTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

        }

        /// <summary>最后一次发送数据时间。可能因为设备原来，一次重量会返回好几组数据，只保留第一组数据</summary>
        private DateTime lastSendTime = DateTime.Now;

        /// <summary>字符间延迟读完</summary>
        private void WaitMore_Fix(SerialPort serialPort)
        {
            // 字符间延迟
            Int32 wait = ByteTimeout;

            //最多循环次数
            Int32 i = 2;

            // Polls BytesToRead after each sleep of ByteTimeout ms and stops once the count stops
            // growing, or after three sleeps at most. With the default 10 ms, the wait lasts
            // between 10 and 30 ms.
            Int32 count = 0;
            var n = serialPort.BytesToRead;
            while (serialPort.IsOpen)
            {
                if (count > i) break;

                Thread.Sleep(wait);

                count++;

                if (!serialPort.IsOpen) break;

                var n2 = serialPort.BytesToRead;
                // No new bytes since the previous poll means the frame is taken as complete.
                if (n2 <= n) break;

                n = n2;
            }
        }

        #endregion

        #region 静态方法(查询端口、获取端口对应的名称)

        /// <summary>获取所有端口名称</summary>
        /// <returns></returns>
        public static String[] GetPortNames()
        {
            // Returns only the keys of GetNames, which are port names such as COM3.
            var list = new List<String>();
            foreach (var item in GetNames())
            {
                list.Add(item.Key);
            }

            return list.ToArray();
        }

        /// <summary>获取端口及名称</summary>
        /// <returns></returns>
        public static Dictionary<String, String> GetNames()
        {
            // Keys are port names compared without regard to case, and values are display names.
            // If the same port name appears more than once, it keeps the last name found.
            var dic = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);

            using (var rk = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false))
            using (var UsbRk = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB", false))
            {
                if (rk != null)
                {
                    foreach (var skName in rk.GetValueNames())
                    {
                        // Each SERIALCOMM value name is a device path, and its data is the port
                        // name, which becomes the dictionary key.
                        var key = rk.GetValue(skName)?.ToString() ?? "";
                        var name = "";
                        // Searches every USB device instance for a FriendlyName that contains the
                        // port in parentheses. For example, a name ending in "(COM3)" gives the
                        // text before that suffix. The first match ends both loops.
                        foreach (var UsbSubKeyName in UsbRk.GetSubKeyNames())
                        {
                            using (var tmpUsbSubKey = UsbRk.OpenSubKey(UsbSubKeyName))
                            foreach (var tmpUsbSubKeyName in tmpUsbSubKey.GetSubKeyNames())
                            {
                                String tmp;
                                using (var tmpDevKey = tmpUsbSubKey.OpenSubKey(tmpUsbSubKeyName))
                                    tmp = tmpDevKey.GetValue("FriendlyName")?.ToString() ?? "";
                                if (tmp.Contains(String.Format("({0})", key)))
                                {
                                    name = tmp.TrimEnd(String.Format("({0})", key)).Trim();
                                    break;
                                }
                            }

                            if (!String.IsNullOrEmpty(name))
                            {
                                break;
                            }
                        }

                        //没有查找到设备名，使用端口名
                        if (String.IsNullOrEmpty(name))
                        {
                            // Falls back to the part of the device path after the last backslash,
                            // so a value name of \Device\Serial0 gives Serial0.
                            name = skName;
                            var index = skName.LastIndexOf('\\');
                            if (index >= 0)
                                name = name.Substring(index + 1);
                        }

                        dic[key] = name;
                    }

                }
            }

            return dic;
        }

        private static ElectronicWeigherProtocolModel getProtocol(WeigherSetting set)
        {
            // Copies the parsing fields from the setting and fills defaults where they are unset.
            // An empty Mark and any position of zero or less are replaced, so IntegerStartPosition
            // 0 becomes 4.
            var obj = new ElectronicWeigherProtocolModel
            {
                Reverse = set.Reverse
            };
            obj.Mark = set.Mark;
            obj.IntegerStartPosition = set.IntegerStartPosition;
            obj.IntegerEndPosition = set.IntegerEndPosition;
            obj.DecimalStartPosition = set.DecimalStartPosition;
            obj.DecimalEndPosition = set.DecimalEndPosition;

            if (string.IsNullOrEmpty(obj.Mark))
            {
                obj.Mark = "WNWNS";
            }
            if (obj.IntegerStartPosition <= 0)
            {
                obj.IntegerStartPosition = 4;
            }
            if (obj.IntegerEndPosition <= 0)
            {
                obj.IntegerEndPosition = 7;
            }
            if (obj.DecimalStartPosition <= 0)
            {
                obj.DecimalStartPosition = 1;
            }
            if (obj.DecimalEndPosition <= 0)
            {
                obj.DecimalEndPosition = 2;
            }

            return obj;
        }

        #endregion




        /// <summary>打开称重机（并返加重量（公斤））</summary>
        public void Open()
        {
            var set = Setting;
            // A ReceiveInterval below 1 falls back to 10 ms, because WaitMore_Fix sleeps this long
            // between polls.
            this.ByteTimeout = set.ReceiveInterval;
            if (this.ByteTimeout < 1)
                this.ByteTimeout = 10;

            var sp = new SerialPort();
            // The encoding decides how ReadExisting turns received bytes into the text the
            // protocol parser reads.
            sp.Encoding = Encoding.ASCII;    //非常重要的编码格式
            sp.PortName = set.PortName;
            sp.BaudRate = set.BaudRate;
            sp.DataBits = set.DataBits;
            sp.Parity = set.Parity;
            sp.StopBits = set.StopBits;

            XTrace.WriteLine(String.Format("打开串口:Encoding={0},PortName={1},波特={2}", sp.Encoding, sp.PortName, sp.BaudRate) + String.Format("DataBits={0},Parity={1},StopBits={2}", sp.DataBits, sp.Parity, sp.StopBits));

            // Handlers are attached before the port opens, so no early data event is missed.
            sp.DataReceived += Sp_DataReceived;
            sp.ErrorReceived += Sp_ErrorReceived;

            sp.Open();

            // Stored only after sp.Open() succeeds, so if opening throws, the field is left
            // unchanged.
            _serialPort = sp;
        }
        private void Sp_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Port errors are only logged with the port name and error type; this handler neither
            // raises an event nor closes the port.
            XTrace.Log.Error(String.Format("打开[{0}]电子秤发生异常，EventType={1}", Setting.PortName, e.EventType));
        }
        #endregion
    }
}
