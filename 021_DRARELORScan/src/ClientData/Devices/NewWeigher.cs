/*
 * Reads an electronic scale over a serial port and turns the text it sends into weights, which it
 * raises through the Received event. The constructor starts a long-running background loop at
 * once. The loop idles until Open creates and opens the port, and it ends once Dispose sets the
 * disposed flag. On each pass the loop drains the port and, depending on the settings, either
 * passes the raw text on, parses it with configured positions, or picks out dotted numbers of a
 * fixed length. ParseWeigher and the static GetWeigher offer a separate, caller-driven way to pull
 * weights from the same port.
 */
using System;
using System.Configuration;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using NewLife.Xml;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>
    /// Holds at most one SerialPort at a time: Open replaces it, and Close releases it and sets the
    /// property back to null.
    /// </summary>
    public class NewWeigher : IDisposable
    {
        /// <summary>
        /// Null until Open and again after Close; the background loop skips every pass while it is
        /// null or not open.
        /// </summary>
        public SerialPort SerialPort { get; private set; }
        /// <summary>
        /// Supplies the port parameters used by Open, plus the interval, minimum weight and parsing
        /// options that the loop reads again on each pass.
        /// </summary>
        private readonly WeigherSetting set;

        /// <summary>
        /// When true, the loop raises Received with only the raw text and skips all parsing.
        /// </summary>
        public bool ShowProtocol { get; set; } = false;

        /// <summary>
        /// Raised on the background thread, not the caller's; the sender is this object for the
        /// custom protocol and the SerialPort in every other case.
        /// </summary>
        public event EventHandler<WeigherEventArgs> Received;

        /// <summary>
        /// 电子秤操作类
        /// </summary>
        /// <param name="set">电子秤设置</param>
        public NewWeigher(WeigherSetting set)
        {
            this.set = set;
            // The log switch is read only once, here, so changing it in the config later has no
            // effect on this instance.
            var setting = XmlConfig<Setting>.Current;
            this.CanWriteLog = setting.ElectronicWeightLogSwitch == 1;
            // The reader starts before any port exists; it just sleeps and retries until Open is
            // called.
            Task.Factory.StartNew(readElectronicWeigher2, TaskCreationOptions.LongRunning);
        }
        public void Dispose()
        {
            // The loop checks the flag at the top of its next pass and breaks; until then it only
            // finds a null port.
            this.Close();
            this.IsDispose = true;
            XTrace.WriteLine("电子秤释放");
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        public void Open()
        {
            // Any earlier port is closed first, so calling Open again reconnects with the current
            // settings.
            this.Close();
            // ASCII decoding turns any byte above 127 from the scale into '?' in the text that
            // ReadExisting returns.
            SerialPort = new SerialPort
            {
                Encoding = Encoding.ASCII,
                PortName = set.PortName,
                BaudRate = set.BaudRate,
                DataBits = set.DataBits,
                Parity = set.Parity,
                StopBits = set.StopBits,
            };
            XTrace.WriteLine($"打开电子秤接口,{SerialPort.Encoding},串口号：{SerialPort.PortName}，波特率：{SerialPort.BaudRate}，数据位：{SerialPort.DataBits}，校验位：{SerialPort.Parity}，停止位：{SerialPort.StopBits}");
            // Line errors are only logged; they do not stop reading.
            SerialPort.ErrorReceived += Sp_ErrorReceived;
            // If the port cannot be opened, the exception goes to the caller and the property
            // keeps the unopened port, which the loop then skips.
            SerialPort.Open();
            XTrace.WriteLine("打开电子秤接口成功");
        }

        private void Sp_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // SerialPort raises this on its own thread for framing, overrun or parity errors; the
            // port name and error type are logged and nothing else happens.
            XTrace.Log.Error("串口号：{0}，数据异常{1}", set.PortName, e.EventType);
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void Close()
        {
            // Errors while closing are logged and swallowed, so the property is still cleared
            // below.
            try
            {
                if (SerialPort != null && SerialPort.IsOpen)
                {
                    SerialPort.Close();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            // Cleared even when closing failed, which also makes the loop idle.
            SerialPort = null;
        }


        /// <summary>
        /// 是否记录日志
        /// </summary>
        private bool CanWriteLog;

        /// <summary>
        /// Set only by Dispose; once true, the background loop exits and is not restarted.
        /// </summary>
        private bool IsDispose;

        ///  <summary>
        /// 直接接收电子秤通讯协议，结果放在事件
        /// </summary>
        private void readElectronicWeigher2()
        {
            // A configured interval under 10 ms is treated as unset and replaced by 500 ms, e.g. 0
            // becomes 500 while 50 stays 50.
            int sleepTime = set.WaitInterval;
            sleepTime = sleepTime < 10 ? 500 : sleepTime;

            // Every continue below still passes through the finally block, so idle and skipped
            // passes also sleep for sleepTime.
            while (true)
            {
                try
                {
                    if (IsDispose)
                    {
                        XTrace.WriteLine("readElectronicWeigher2退出循环");
                        break;
                    }
                    if (SerialPort == null)
                    {
                        continue;
                    }

                    if (!SerialPort.IsOpen)
                    {
                        continue;
                    }

                    // Takes whatever text has arrived since the last pass, so one chunk may hold
                    // several readings or only part of one.
                    var text = SerialPort.ReadExisting();
                    if (string.IsNullOrEmpty(text))
                    {
                        continue;
                    }
                    // Raw chunks are logged before any parsing when the switch was on at
                    // construction.
                    if (CanWriteLog)
                    {
                        XTrace.WriteLine(text);
                    }

                    // In this mode sleepTime is never refreshed from the settings, because the
                    // continue comes before that step.
                    if (ShowProtocol)
                    {
                        Received?.Invoke(SerialPort, new WeigherEventArgs { OriginProtocol = text });
                        continue;
                    }

                    // Recomputed on each pass so that a changed WaitInterval takes effect without
                    // a restart.
                    sleepTime = set.WaitInterval;
                    sleepTime = sleepTime < 10 ? 500 : sleepTime;

                    // The floor uses the absolute value, so a configured -0.5 still raises
                    // readings up to 0.5.
                    var minWeight = Math.Abs(set.MinWeight);

                    // 协议类型为自定义时
                    if (set.SwitchProtocol == 1)
                    {
                        // getProtocol always returns a new model with its defaults filled in, so
                        // the null check below does not skip in practice.
                        var protocolModel = getProtocol(set);
                        if (protocolModel == null)
                        {
                            continue;
                        }

                        // 通过配置的获取重量
                        // 解析通讯协议
                        var value = ElectronicWeigherProtocolTools.Parse(text, protocolModel);

                        if (CanWriteLog)
                        {
                            XTrace.WriteLine("原始协议：" + text + "，原始输出：" + value + $"，配置：{JsonNetHelper.SerializeObject(protocolModel)}");
                        }

                        // An empty result from Parse means this chunk held no reading, and no
                        // event is raised.
                        if (value.IsNullOrEmpty())
                        {
                            continue;
                        }

                        // Text that won't convert falls back to -999, which the next check rejects
                        // along with anything below -10.
                        var weight = value.ToDouble(-999);
                        // 重量错误，忽略
                        if (weight < -10)
                        {
                            continue;
                        }

                        // Values from -10 up to the floor are raised to the floor, e.g. -3 with
                        // MinWeight 0 is sent as 0.
                        if (weight < minWeight)
                        {
                            weight = minWeight;
                        }

                        Received?.Invoke(this, new WeigherEventArgs { Weight = weight });
                    }
                    // 默认使用小数点获取
                    else
                    {
                        // Only used when the chunk contains '=', splitting on line breaks and on
                        // the '=' marks.
                        var splitList = new string[] { "\r\n", "=" };
                        // Used when there is no '='; these unit spellings act as separators
                        // between the numbers.
                        var splitList2 = new string[] { "=", "kg", "k9", "Kg" };
                        // 内脏秤数据
                        if (text.Contains("="))
                        {
                            // Each piece that passes the checks raises its own event, so one chunk
                            // can yield several weights.
                            foreach (var item in text.Split(splitList, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (!double.TryParse(item, out var weightTemp))
                                {
                                    continue;
                                }

                                // Rejects pieces with no dot or with the dot in first place;
                                // together with the next check, the dot must sit inside the
                                // digits.
                                if (item.IndexOf('.') <= 0)
                                {
                                    continue;
                                }

                                if (item[item.Length - 1] == '.')
                                {
                                    continue;
                                }

                                var arr = item.ToCharArray();
                                // With Reverse set, the characters are flipped before the length
                                // check, e.g. '05.2100' becomes '0012.50'.
                                if (set.Reverse)
                                {
                                    Array.Reverse(arr);
                                }
                                var resultString = new string(arr);
                                if (CanWriteLog)
                                {
                                    XTrace.WriteLine($"原始协议（=）：【{resultString}】是否反转{set.Reverse}");
                                }

                                // Only seven-character readings are used here; other lengths are
                                // dropped without logging.
                                if (resultString.Length == 7)
                                {
                                    try
                                    {
                                        // int.Parse drops leading zeros from the integer part
                                        // while the decimal part is kept as written: '0012.50'
                                        // gives '12.50' and a weight of 12.5. A failure here lands
                                        // in the empty catch and drops just this piece.
                                        var nn3 = int.Parse(resultString.Split('.')[0]) + "." + resultString.Split('.')[1];
                                        var weight = nn3.ToDouble(-1);
                                        if (weight < minWeight)
                                        {
                                            weight = minWeight;
                                        }

                                        // The normalized text travels with the weight as
                                        // OriginProtocol.
                                        Received?.Invoke(SerialPort, new WeigherEventArgs() { Weight = weight, OriginProtocol = nn3 });
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        // 其余的秤数据
                        else
                        {
                            foreach (var item in text.Split(splitList2, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (!double.TryParse(item, out var weightTemp))
                                {
                                    continue;
                                }

                                // Same checks as in the '=' branch, applied to the pieces left
                                // after removing the unit marks.
                                if (item.IndexOf('.') <= 0)
                                {
                                    continue;
                                }

                                if (item[item.Length - 1] == '.')
                                {
                                    continue;
                                }

                                var arr = item.ToCharArray();
                                if (set.Reverse)
                                {
                                    Array.Reverse(arr);
                                }
                                var resultString = new string(arr);
                                if (CanWriteLog)
                                {
                                    XTrace.WriteLine($"原始协议（非=）：【{resultString}】是否反转{set.Reverse}");
                                }

                                // Unlike the '=' branch, eight-character readings are accepted
                                // too, e.g. '00012.50' gives 12.5.
                                if (resultString.Length == 8 || resultString.Length == 7)
                                {
                                    try
                                    {
                                        var nn3 = int.Parse(resultString.Split('.')[0]) + "." + resultString.Split('.')[1];
                                        var weight = nn3.ToDouble(-1);
                                        if (weight < minWeight)
                                        {
                                            weight = minWeight;
                                        }

                                        Received?.Invoke(SerialPort, new WeigherEventArgs() { Weight = weight, OriginProtocol = nn3 });
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from reading or parsing are logged, and the loop carries on with
                    // the next pass.
                    XTrace.WriteException(ex);
                }
                finally
                {
                    // Runs after every pass, including skipped ones and ones that threw, so the
                    // loop always pauses between reads.
                    System.Threading.Thread.Sleep(sleepTime);
                }
            }
        }

        /// <summary>
        /// 读取电子秤重量
        /// </summary>
        public void ParseWeigher(string mark, bool reverse, Action<double> act)
        {
            // 获取数据
            var origStr = SerialPort.ReadExisting();

            // 若无数据返回空
            if (string.IsNullOrEmpty(origStr))
            {
                // This reads the same buffer the background loop drains, so text taken here is not
                // seen there, and the reverse holds as well.
                return;
            }
            // 分离数据
            var txtList = origStr.Split(mark);
            // 解析数据
            if (!txtList.Any())
            {
                return;
            }
            // The last piece, the text after the final mark, is never parsed; e.g. 'A;B;C' split
            // on ';' handles only A and B.
            for (var i = 0; i < txtList.Length - 1; i++)
            {
                var txt = (txtList[i] ?? "").Trim();
                try
                {
                    // Any negative result is skipped, including the -1 that GetWeigher returns for
                    // rejected text.
                    var weigher = GetWeigher(txt, reverse);
                    if (weigher < 0)
                    {
                        continue;
                    }
                    // act runs once for each accepted piece, in the order the pieces arrived.
                    act?.Invoke(weigher);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 根据协议及配置获取数据
        /// </summary>
        public static double GetWeigher(string protocolStr, bool Reverse)
        {
            var str = (protocolStr ?? "").Trim();
            // 若无数据返回空

            if (str.IsNullOrEmpty())
            {
                return -1;
            }

            StringBuilder sb = new StringBuilder();

            foreach (var chr in str)
            {
                // Keeps only the digits '0' to '9', the characters between '/' and ':', plus dots,
                // and drops signs, units and spaces, e.g. ' +012.34kg' becomes '012.34'.
                if (chr > '/' && chr < ':')
                {
                    sb.Append(chr);
                }
                else if (chr == '.')
                {
                    sb.Append(chr);
                }
            }

            var value = sb.ToString();

            // Fewer than four kept characters is not a usable reading and is reported as -1.
            if (value.Length < 4)
            {
                return -1;
            }

            if (!value.Contains("."))
            {
                return -1;
            }

            // A dot at either end is rejected before any reversal, so after flipping the dot is
            // still inside the digits.
            if (value.EndsWith(".") || value.StartsWith("."))
            {
                return -1;
            }
            // 解析数据
            if (Reverse)
            {
                // 反转并替换
                var arry1 = value.ToCharArray();
                // Flipping happens after validation, e.g. '43.210' becomes '012.34' and returns
                // 12.34.
                Array.Reverse(arry1);
                value =  new string(arry1);
            }
            // Only digits and dots reach this point, so an accepted value is never negative, which
            // lets callers treat -1 as rejected.
            return value.ToDouble();
        }

        /// <summary>
        /// 获取协议实体，用于区分新老代码
        /// </summary>
        private static ElectronicWeigherProtocolModel getProtocol(WeigherSetting set)
        {
            // A fresh model is built on each call from the current settings, so edits to
            // WeigherSetting apply on the next loop pass.
            var protocolModel = new ElectronicWeigherProtocolModel()
            {
                Reverse = set.Reverse,
            };
            protocolModel.Mark = set.Mark;
            protocolModel.IntegerStartPosition = set.IntegerStartPosition;
            protocolModel.IntegerEndPosition = set.IntegerEndPosition;
            protocolModel.DecimalStartPosition = set.DecimalStartPosition;
            protocolModel.DecimalEndPosition = set.DecimalEndPosition;
            // Empty or non-positive settings fall back to defaults: mark '=', integer positions 4
            // to 7 and decimal positions 1 to 2.
            if (protocolModel.Mark.IsNullOrEmpty())
            {
                protocolModel.Mark = "=";
            }

            // Any value at or below zero counts as unset, so a position of 0 cannot be configured.
            if (protocolModel.IntegerStartPosition <= 0)
            {
                protocolModel.IntegerStartPosition = 4;
            }

            if (protocolModel.IntegerEndPosition <= 0)
            {
                protocolModel.IntegerEndPosition = 7;
            }

            if (protocolModel.DecimalStartPosition <= 0)
            {
                protocolModel.DecimalStartPosition = 1;
            }

            if (protocolModel.DecimalEndPosition <= 0)
            {
                protocolModel.DecimalEndPosition = 2;
            }

            return protocolModel;
        }
    }
}
