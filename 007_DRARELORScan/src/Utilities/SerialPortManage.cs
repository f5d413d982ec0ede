/*
 * Reads weights from a serial-port scale and publishes them as text through
 * SerialPortUtils.SerialPortValue. The constructor loads the port settings from the SQLite
 * parameter store through GetPortInfo; SetPortInfo writes a default set into that store. OpenPort
 * opens the port and starts a background thread running Read, which polls every Space
 * milliseconds, parses weight tokens and hands them to UpdateSerialPortValue. StopPort clears
 * _continue, aborts the thread and closes the port. OpenPortForTest does the same with
 * ReadForTest, which forwards raw text unparsed, so weight handlers run on the reader thread, not
 * the UI thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using DotNet.Utilities;
using System.Windows.Forms;
using DotNet.Business;


namespace DRARELOR.Scan.Utilities
{
    public class SerialPortManage
    {
        /// <summary>
        /// 数据库
        /// </summary>
        public SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        /// <summary>
        /// 字符串
        /// </summary>
        public string startStr = string.Empty;
        /// <summary>
        /// 字符串
        /// </summary>
        public string endStr = string.Empty;
        /// <summary>
        /// The sleep between polls, in milliseconds. It starts at 0 and keeps its previous value
        /// when GetPortInfo fails; SetPortInfo's default is 500.
        /// </summary>
        public int Space;
        /// <summary>
        /// Starts true, but GetPortInfo overwrites it. Read takes Reverse from the instance held by
        /// SerialPortUtils, not from this field.
        /// </summary>
        public bool Reverse = true;
        /// <summary>
        /// 线程
        /// </summary>
        public Thread readThread = null;
        private string message = string.Empty;
        private string[] strArray = null;
        /// <summary>
        /// The loop flag shared by the reader thread and StopPort. Both open methods set it true
        /// before starting a thread.
        /// </summary>
        private bool _continue = true;
        private static int buffersize = 50;
        public SerialPort serialPort1 = new SerialPort();
        public PictureLogHelper logHelper = new PictureLogHelper();
        public SerialPortManage()
        {
            // Because loading happens here, a missing database or parameter shows GetPortInfo's
            // warning box while the object is still being built.
            GetPortInfo();
        }
        /// <summary>
        /// 设置串口信息
        /// </summary>
        public void SetPortInfo()
        {
            try
            {
                // Writes defaults for two scales. GetPortInfo reads back only the comboxD name,
                // baud rate, data bits, stop bits and width type, plus the TextBox and CheckBox
                // entries. After this call the port settles on COM2, 1200 baud, 8 data bits, one
                // stop bit and a 500 ms poll, with reversal on.
                BaseParameterManager parameterManger = new BaseParameterManager(dbHelperForDrarelorScan);
                //A磅秤(下秤)
                parameterManger.SetParameter("PortOption", "ComBox", "comBoxBName", "COM1");//端口
                parameterManger.SetParameter("PortOption", "ComBox", "comboxBBaudRate", "19200");//波特率
                parameterManger.SetParameter("PortOption", "ComBox", "comboxBDataBits", "8");//数据位
                parameterManger.SetParameter("PortOption", "ComBox", "comboxBParity", "无");//奇偶校验
                parameterManger.SetParameter("PortOption", "ComBox", "comboxBStopBit", "1");//停止位
                //B磅秤((下秤)
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDName", "COM2");//端口
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDBaudRate", "1200");//波特率
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDDataBits", "8");//数据位
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDStopBit", "1");//停止位
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDParity", "无");//奇偶校验
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDWidthType", "反转重量字符串");
                parameterManger.SetParameter("PortOption", "ComBox", "comboxDNumType", "十进制");
                parameterManger.SetParameter("PortOption", "TextBox", "txtEndStr", "=");
                parameterManger.SetParameter("PortOption", "TextBox", "txtStartStr", "=");
                parameterManger.SetParameter("PortOption", "TextBox", "txtSpace", "500");
                parameterManger.SetParameter("PortOption", "CheckBox", "checkBoxStart", "True");
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void GetPortInfo()
        {
            try
            {
                BaseParameterManager parameterManger = new BaseParameterManager(dbHelperForDrarelorScan);
                string bName = parameterManger.GetParameter("PortOption", "ComBox", "comboxDName");
                // int.Parse throws on a missing or non-numeric value before any port property is
                // assigned, so the earlier settings stay in place.
                int bBaudRate = int.Parse(parameterManger.GetParameter("PortOption", "ComBox", "comboxDBaudRate"));
                int bDataBits = int.Parse(parameterManger.GetParameter("PortOption", "ComBox", "comboxDDataBits"));
                string startStr1 = parameterManger.GetParameter("PortOption", "TextBox", "txtStartStr");
                string endStr1 = parameterManger.GetParameter("PortOption", "TextBox", "txtEndStr");
                int space = int.Parse(parameterManger.GetParameter("PortOption", "TextBox", "txtSpace"));
                StopBits stopbit1;
                // "1", "1.5" and "2" map to their StopBits values; any other text falls back to
                // StopBits.One.
                switch (parameterManger.GetParameter("PortOption", "ComBox", "comboxDStopBit"))
                {
                    case "1":
                        stopbit1 = StopBits.One;
                        break;
                    case "1.5":
                        stopbit1 = StopBits.OnePointFive;
                        break;
                    case "2":
                        stopbit1 = StopBits.Two;
                        break;
                    default:
                        stopbit1 = StopBits.One;
                        break;
                }
                bool isreverse = false;
                // Reversal turns on only when checkBoxStart is "True" and the width type is
                // anything other than "无".
                if (parameterManger.GetParameter("PortOption", "CheckBox", "checkBoxStart") == "True")
                {
                    if (!parameterManger.GetParameter("PortOption", "ComBox", "comboxDWidthType").Equals("无"))
                    {
                        isreverse = true;
                    }
                }
                #region 转换其他类型
                //串口参数
                serialPort1.Encoding = Encoding.ASCII;
                // Parity is always None and the encoding ASCII, whatever parity the store holds.
                serialPort1.PortName = bName;
                serialPort1.BaudRate = bBaudRate;
                serialPort1.Parity = Parity.None;
                serialPort1.StopBits = stopbit1;
                serialPort1.DataBits = bDataBits;
                startStr = startStr1;
                endStr = endStr1;
                Space = space;
                Reverse = isreverse;
                #endregion
            }
            catch (Exception)
            {
                // Assigning PortName to an open port throws, so an open port is closed through
                // StopPort before the warning is shown.
                if (serialPort1.IsOpen)
                {
                    //关闭串口
                    StopPort();
                }
                //不能没有获取到串口信息
                MessageBox.Show("未能从本地数据库中获取到串口配置数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Returns true after opening the port and starting the reader, or the current _continue
        /// value if the port was already open. Returns false when Open throws, for example when the
        /// port does not exist or is in use; isTip decides whether that failure also appears in a
        /// message box.
        /// </summary>
        public bool OpenPort(bool isTip = true)
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    //打开串口
                    serialPort1.Open();
                    //必须有此句柄用于控制循环
                    _continue = true;
                    // _continue has to be true before Start, or the new thread's loop would exit
                    // on its first check.
                    readThread = new Thread(Read);
                    if (readThread != null)
                    {
                        // As a background thread, it does not keep the process alive once the
                        // foreground threads end.
                        readThread.IsBackground = true;
                        readThread.Start();
                    }
                }
                return _continue;
            }
            catch (Exception e)
            {
                //没有找到指定的串口，则需要重新配置
                if (isTip)
                    MessageBox.Show(e.Message + " 您没有连接电子秤设备。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                return false;
            }
            
        }

        /// <summary>
        /// 异步读取事件。单独开个线程持续读取“秤子”发来的数据。
        /// </summary>             
        public void Read()
        {

            // Each pass takes whatever text has arrived, without blocking on an empty buffer, then
            // sleeps for Space. While the port is closed, SerialBreak receives "0" on every pass.
            // Exceptions are logged and the loop continues, so it ends only when StopPort clears
            // the flag or aborts the thread.
            while (_continue)  //如果没停止线程，就一直读取
            {
                try
                {
                    //串口没有关闭才重新读取
                    if (serialPort1.IsOpen)
                    {
                        //以字符方式读
                        message = serialPort1.ReadExisting();
                        //以字符串("="),字符串('kg','\r','\n','wn')方式拆分字符串
                        string[] strChar = new string[] { "=" };
                        string[] strChars = new string[] { "kg", "\r", "\n", "wn" };
                        //判断是否包括“=”，开始读取
                        if (message.Contains("="))
                        {
                            // Splitting on "=" gives one piece per reading. Several readings that
                            // arrive between polls are published in turn, so the last valid one is
                            // what SerialPortValue holds.
                            strArray = message.Split(strChar, StringSplitOptions.RemoveEmptyEntries);
                            //可能会是多行
                            foreach (string str in strArray)
                            {
                                //判断是否数字
                                double d = 0.0;
                                // A piece counts only if it parses as a double, has a '.' after
                                // its first character and does not end in '.'. So "08.1000"
                                // passes, while ".5", "12" and "12." are skipped.
                                if (!double.TryParse(str, out d) || !(str.IndexOf('.') > 0) || str[str.Length - 1] == '.')
                                {
                                    continue;
                                }
                                
                                char[] chars = str.ToCharArray();
                                if (SerialPortUtils.SerialPortManage.Reverse)
                                {
                                    Array.Reverse(chars); //要反转字符串
                                }
                                string chars1 = new string(chars);
                                // Only 7-character pieces are used. With reversal on, "08.1000"
                                // becomes "0001.80"; the integer part parses to 1 and "1.80" is
                                // published. Leading zeros go, the fraction digits stay as sent,
                                // and parse errors here are ignored.
                                if (chars1.Length == 7)
                                {
                                    try
                                    {
                                    //设置文本  
                                    UpdateSerialPortValue(int.Parse(chars1.Split(new char[]{'.'})[0])+"."+chars1.Split(new char[] { '.' })[1]);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        else if (!message.Contains("="))
                        {
                            // Without "=", pieces are split on the unit and line-end markers in
                            // strChars, and no reversal is applied.
                            strArray = message.Split(strChars, StringSplitOptions.RemoveEmptyEntries);
                            //可能会是多行
                            foreach (string str in strArray)
                            {
                                //判断是否数字
                                double d = 0.0;
                                if (!double.TryParse(str, out d) || !(str.IndexOf('.') > 0) || str[str.Length - 1] == '.')
                                {
                                    continue;
                                }
                                char[] chars = str.ToCharArray();
                                string chars1 = new string(chars);
                                // Only 8-character pieces count here, so "0012.345" is published
                                // as "12.345". A parse failure is rethrown to the outer catch,
                                // which logs it.
                                if (chars1.Length == 8)
                                {
                                    try
                                    {
                                    //设置文本  
                                        UpdateSerialPortValue(int.Parse(chars1.Split(new char[] { '.' })[0]) + "." + chars1.Split(new char[] { '.' })[1]);
                                    }
                                    catch (Exception)
                                    {

                                        throw;
                                    }
                                }
                            }
                        }

                        #region 十六进制格式
                        else
                        {

                            #region
                            //直接按.NET线程方式使用Read读取数据 
                            byte[] readBuffer2 = new byte[buffersize];
                            serialPort1.Read(readBuffer2, 0, buffersize);
                            message = ByteToHexStr(readBuffer2);
                            //查找十六进制是否存在2B,存在则截取其后的12个字符
                            int index = message.ToUpper().IndexOf("2B", StringComparison.OrdinalIgnoreCase);
                            if (index > 0)
                            {
                                //截取指定的长度
                                message = message.Substring(index + 2, 12);
                                //每个字节取低位
                                message = message.Substring(1, 1) + message.Substring(3, 1) + message.Substring(5, 1) + message.Substring(7, 1) + message.Substring(9, 1) + message.Substring(11, 1);
                                try
                                {
                                    UpdateSerialPortValue(Convert.ToDouble(message).ToString());
                                    LogUtil.WriteException(new Exception(message));
                                }
                                catch (Exception ex)
                                {
                                    LogUtil.WriteException(ex);
                                }

                            }
                            #endregion
                        }
                        #endregion
                    }
                    else
                    {
                        //事件处理
                        SerialPortUtils.SerialBreak?.Invoke("0");
                    }
                    
                }

                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                }
                //设置读取buffer的时间
                Thread.Sleep(Space);
            }
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public void StopPort()
        {
            // Clearing the flag first lets the loop end at its next check. Abort stops the thread
            // even while it sleeps, and Close frees the port so it can be opened again.
            _continue = false;
            if (readThread != null)
            {
                readThread.Abort();
            }
            serialPort1.Close();
        }

        //显示信息
        public void UpdateSerialPortValue(string text)
        {
            // Runs on the calling thread, which for Read and ReadForTest is the reader thread; the
            // SerialPortUtils setter raises WeightChanged on that same thread.
            SerialPortUtils.SerialPortValue = text;
            
        }


        /// <summary>
        /// Two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF"; null gives an empty
        /// string.
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        public string ReverseStringByArray(string str)
        {
            char[] chars = str.ToCharArray();
            Array.Reverse(chars); //要反转字符串
            return new string(chars);
        }


        #region 测试配置秤端信息
        /// <summary>
        /// Starts up like OpenPort but runs ReadForTest and always shows the failure box. If the
        /// port is already open, nothing new starts and the running reader keeps going.
        /// </summary>
        public void OpenPortForTest()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    //打开串口
                    serialPort1.Open();
                    //必须有此句柄用于控制循环
                    _continue = true;
                    readThread = new Thread(ReadForTest);
                    if (readThread != null)
                    {
                        readThread.IsBackground = true;
                        readThread.Start();
                    }
                }
            }
            catch (Exception e)
            {
                //没有找到指定的串口，则需要重新配置
                MessageBox.Show(e.Message + " 您没有连接电子秤设备。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        }

        /// <summary>
        /// 异步读取事件。单独开个线程持续读取“秤子”发来的数据。
        /// </summary>             
        public void ReadForTest()
        {
            // Each raw ReadExisting chunk goes to UpdateSerialPortValue unparsed, so WeightChanged
            // fires on every poll, with an empty string when nothing arrived.
            while (_continue)  //如果没停止线程，就一直读取
            {
                try
                {
                //串口没有关闭才重新读取
                if (serialPort1.IsOpen)
                {
                    //以字符方式读
                    message = serialPort1.ReadExisting();
                    //直接展示接收到的数据
                    UpdateSerialPortValue(message);
                }
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                }
                //设置读取buffer的时间
                Thread.Sleep(Space);
            }
;
        }
        #endregion
    }

}
