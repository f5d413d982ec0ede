/*
 * Reads weights from a serial-port electronic scale and reports each accepted reading through the
 * Received event. The constructor keeps the settings and reads the log switch once. Open builds
 * and opens the port and hooks the data and error handlers. Each data event waits for the frame to
 * finish arriving, then reads the text and parses it with a protocol built from the settings. It
 * bounds the value and raises the event. The time of the last processed frame is shared across
 * events, so frames arriving within WaitInterval of it are drained and dropped.
 */
using System;
using System.IO.Ports;
using System.Text;
using NewLife;
using NewLife.Log;
using NewLife.Xml;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>电子秤</summary>
    public class Weigher1 : DisposeBase
    {
        #region 属性

        /// <summary>配置</summary>
        public WeigherSetting Setting { get; private set; }

        /// <summary>别的位置收到消息后</summary>
        public event EventHandler<WeigherEventArgs> Received;

        /// <summary>读取间隔。10ms</summary>
        public Int32 ByteTimeout { get; set; } = 10;

        #endregion

        #region 构造
        /// <summary>实例化一个快件秤类</summary>
        /// <param name="set"></param>
        public Weigher1(WeigherSetting set)
        {
            Setting = set;
            var config = XmlConfig<Setting>.Current;
            // The log switch is read only here, so later changes to the global config do not
            // affect an existing instance.
            CanWriteLog = config.ElectronicWeightLogSwitch == 1;
        }

        /// <summary>销毁</summary>
        /// <param name="disposing"></param>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);

            // The port is disposed after the base dispose runs.
            _serialPort.TryDispose();
            XTrace.WriteLine("Scanner.Dispose");
        }
        #endregion

        #region 方法
        public SerialPort _serialPort;

        #region 写入日志
        bool CanWriteLog;
        #endregion
        /// <summary>打开称重设备</summary>
        public void Open()
        {
            var set = Setting;
            ByteTimeout = set.ReceiveInterval;
            // A receive interval below 1 falls back to 10 ms, so for example 0 becomes 10.
            if (ByteTimeout < 1) ByteTimeout = 10;

            var sp = new SerialPort
            {
                Encoding = Encoding.ASCII,
                PortName = set.PortName,          // 计算机用USB接口连接的端口
                BaudRate = set.BaudRate,          // 波特率
                DataBits = set.DataBits,     // 数据长度
                Parity = set.Parity,        //奇偶性
                StopBits = set.StopBits        // 停止位长
            };
            XTrace.WriteLine($"{sp.Encoding}={sp.PortName},{sp.BaudRate}," + $"{sp.DataBits},{sp.Parity},{sp.StopBits}");

            // 读取数据处理委托
            sp.DataReceived += Sp_DataReceived;
            // 读取数据出错事件
            sp.ErrorReceived += Sp_ErrorReceived;

            sp.Open();
            // The field is set only after Open returns, so it refers to a port that opened
            // successfully.
            _serialPort = sp;
        }

        /// <summary>错误接收</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Sp_ErrorReceived(Object sender, SerialErrorReceivedEventArgs e)
        {
            XTrace.Log.Error("PortName={0},SerialErrorReceivedEventArgs={1}", Setting.PortName, e.EventType);
        }

        /// <summary>
        /// This starts at DateTime.MinValue, so the first frame is never skipped.
        /// </summary>
        DateTime lastSendTime;
        /// <summary>读取数据处理</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //等待时间 单位/ms
            // Frames within the wait window are read and dropped, so they do not come back with the next frame.
            if (lastSendTime.AddMilliseconds(Setting.WaitInterval) > DateTime.Now)
            {
                var skip = sender as SerialPort;
                // Reading clears the buffer, so the dropped bytes are not prepended to the next
                // frame.
                try { if (skip != null && skip.IsOpen) skip.ReadExisting(); }
                catch (Exception ex) { XTrace.WriteException(ex); }
                return;
            }
            try
            {
                var sp = sender as SerialPort;
                if (sp == null)
                    return;
                // Waiting before reading lets a frame split across several events be read whole.
                WaitMore_Fix(sp);

                if (!sp.IsOpen) return;

                string str = sp.ReadExisting();
                if (!str.IsNullOrEmpty())
                {
                    // A new protocol model is built from the current settings for every frame.
                    var protocol = getProtocol(Setting);
                    if (protocol != null)
                    {
                        var readWeight = ElectronicWeigherProtocolTools.Parse(str, protocol);

                        if (CanWriteLog)
                        {
                            XTrace.WriteLine($"正常日志 原始数据={str}，处理后={readWeight}，协议={JsonNetHelper.SerializeObject(protocol)}"
                           );
                        }
                        if (readWeight.IsNullOrEmpty())
                            return;
                        // Text that cannot be parsed becomes -999, which the next check drops.
                        // Values from -10 up to below MinWeight are raised to MinWeight. For
                        // example, with MinWeight 0.01 a reading of -0.5 is sent as 0.01.
                        var w = readWeight.ToDouble(-999);
                        if (w < -10)
                            return;
                        else if (w < Setting.MinWeight)
                            w = Setting.MinWeight;

                        Received?.Invoke(this, new WeigherEventArgs { Weight = w, });
                    }
                }
                // This is reached after the event fires, and also when the read is empty.
                lastSendTime = DateTime.Now;
            }
            catch (Exception ex) { XTrace.WriteException(ex); }
        }

        /// <summary>等待更多数据</summary>
        /// <param name="serialPort"></param>
        void WaitMore_Fix(SerialPort serialPort)
        {
            var timeout = ByteTimeout;
            // The loop sleeps at most three times, at counts 0, 1 and 2, because it breaks once
            // count reaches 3. With ByteTimeout at 10, the wait is about 30 ms at most.
            var retry = 2;

            Int32 count = 0;
            var lastlen = serialPort.BytesToRead;

            while (serialPort.IsOpen)
            {
                if (count > retry) break;

                System.Threading.Thread.Sleep(timeout);
                count += 1;
                if (!serialPort.IsOpen) break;

                Int32 readlen = serialPort.BytesToRead;
                // The wait ends early as soon as a sleep brings no new bytes.
                if (readlen <= lastlen) break;

                lastlen = readlen;
            }
        }

        /// <summary>
        /// 获取协议
        /// </summary>
        /// <returns></returns>
        private static ElectronicWeigherProtocolModel getProtocol(WeigherSetting set)
        {
            var protocol = new ElectronicWeigherProtocolModel
            {
                Reverse = set.Reverse
            };
            protocol.Mark = set.Mark;
            protocol.IntegerStartPosition = set.IntegerStartPosition;
            protocol.IntegerEndPosition = set.IntegerEndPosition;
            protocol.DecimalStartPosition = set.DecimalStartPosition;
            protocol.DecimalEndPosition = set.DecimalEndPosition;

            // A missing mark, or any position of zero or below, gets a default. The mark becomes
            // "=", the integer positions 4 and 7, and the decimal positions 1 and 2.
            if (protocol.Mark.IsNullOrEmpty())
                protocol.Mark = "=";
            if (protocol.IntegerStartPosition <= 0)
                protocol.IntegerStartPosition = 4;
            if (protocol.IntegerEndPosition <= 0)
                protocol.IntegerEndPosition = 7;
            if (protocol.DecimalStartPosition <= 0)
                protocol.DecimalStartPosition = 1;
            if (protocol.DecimalEndPosition <= 0)
                protocol.DecimalEndPosition = 2;
            return protocol;
        }

        #endregion
    }
}
