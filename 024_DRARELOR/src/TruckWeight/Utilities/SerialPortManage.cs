using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 串口调用类
    /// </summary>
    public class SerialPortManage
    {
        /// <summary>
        /// 判断是否关闭
        /// </summary>
        bool _continue = true;

        // 创建串口通信对象
        public SerialPort serialPort1 = new SerialPort();
        /// <summary>
        /// 成功后的信息
        /// </summary>
        string message = string.Empty;
        /// <summary>
        /// 开始线程
        /// </summary>
        public Thread readThread;

        /// <summary>
        /// 开始获取数据前的缓冲数据
        /// </summary>
        private static int buffersize = 50;

        /// <summary>
        /// 时间间隔
        /// </summary>
        public int Space;

        /// <summary>
        /// 串口配置信息
        /// </summary>
        string[] strArray;

        /// <summary>
        /// 转反标识
        /// </summary>
        public bool Reverse = true;

        /// <summary>
        /// 创建时初始化串口配置信息
        /// </summary>
        public SerialPortManage()
        {
            GetPortInfo();
        }

        /// <summary>
        /// 保存串口配置信息
        /// </summary>
        public void SetPortInfo()
        {
            string connectionString = DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection;
            BaseParameterManager baseParameterManager = new BaseParameterManager(new DotNet.Utilities.SqLiteHelper(connectionString), "BaseParameter");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrUrl", "10.10.13.250");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrUrl2", "10.10.13.250");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrPort", "8000");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrPort2", "8000");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrUserName", "admin");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrUserName2", "admin");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrPassword", "12345");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "DvrPassword2", "12345");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "Chanel1", "1");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "Chanel2", "2");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDName", "COM3");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDBaudRate", "1200");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDDataBits", "8");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDStopBit", "1");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDParity", "无");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDWidthType", "反转重量字符串");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "comboxDNumType", "十进制");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "txtEndStr", "=");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "txtStartStr", "=");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "txtSpace", "500");
            baseParameterManager.SetParameter("BaseParameter", "User", "PortConfig", "checkBoxStart", "True");
        }

        /// <summary>
        /// 快递串口配置信息
        /// </summary>
        public void GetPortInfo()
        {
            try
            {
                string connectionString = DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection;
                BaseParameterManager baseParameterManager = new BaseParameterManager(new DotNet.Utilities.SqLiteHelper(connectionString), "BaseParameter");
                string PortName = baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "comboxDName");
                int BaudRate = int.Parse(baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "comboxDBaudRate"));
                int DataBits = int.Parse(baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "comboxDDataBits"));
                int space = int.Parse(baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "txtSpace"));
                String strStopBit = baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "comboxDStopBit");
                StopBits sb;
                switch (strStopBit)
                {
                    case "1": sb = StopBits.One; break;
                    case "1.5": sb = StopBits.OnePointFive; break;
                    case "2": sb = StopBits.Two; break;
                    default:
                        sb = StopBits.None; break;
                }
                bool reverse = false;
                if (baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "checkBoxStart") == "True" && !baseParameterManager.GetParameter("BaseParameter", "User", "PortConfig", "comboxDWidthType").Equals("无"))
                {
                    reverse = true;
                }

                serialPort1.Encoding = Encoding.ASCII;
                serialPort1.PortName = PortName;
                serialPort1.BaudRate = BaudRate;
                serialPort1.Parity = Parity.None;
                serialPort1.StopBits = sb;
                serialPort1.DataBits = DataBits;

                Space = space;
                Reverse = reverse;
            }
            catch (Exception)
            {
                if (serialPort1.IsOpen)
                {
                    //1.如果端口已经打开，关闭，终止线程
                    StopPoint();
                }

                MessageBox.Show("未能从本地数据库中获取到串口配置数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool OpenPoint()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();

                    _continue = true;

                    //创建读取线程
                    readThread = new Thread(Read);
                    if (readThread != null)
                    {
                        //设置线程以后台运行
                        readThread.IsBackground = true;
                        //启动线程
                        readThread.Start();
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " 您没有连接地磅设备。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void StopPoint()
        {
            _continue = false;
            try
            {
                if (readThread == null)
                {
                    return;
                }

                //清废数据线程
                if (readThread.IsAlive)
                {
                    readThread.Suspend();
                }

                //2.关闭端口
                if (serialPort1 != null && serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }

                //3.终止线程
                if (readThread != null)
                {
                    if ((readThread.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                    {
                        readThread.Resume();
                    }
                    readThread.Abort();
                }

            }
            catch (Exception ex)
            {
                new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + ex.Message);
            }
        }

        /// <summary>
        /// 串口方法
        /// </summary>
        public void Read()
        {
            new LogHelper().WriteLog(DateTime.Now.ToString() + ":开始读取");
            //1.循环
            while (_continue)
            {
                //如果端口是打开的，还是要进行业务操作
                if (serialPort1.IsOpen)
                {
                    byte[] buf = new byte[buffersize];
                    int count;
                    try
                    {
                        count = serialPort1.Read(buf, 0, buffersize);
                    }
                    catch (Exception readErr)
                    {
                        new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + readErr.Message);
                        UpdateSerialPortValue("-1");
                        Thread.Sleep(Space);
                        continue;
                    }
                    Array.Resize(ref buf, count);

                    message = byteToHexStr(buf);
                    int StartIndex = -1;

                    try
                    {
                        new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + message);
                    }
                    catch (Exception err)
                    {
                        new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + err.Message);
                    }

                    if (FindMarker(message, "2B") >= 0)
                    {
                        StartIndex = FindMarker(message, "2B");
                        message = message.Substring(StartIndex + 2, 12);
                        message = message.Substring(1, 1) + message.Substring(3, 1) + message.Substring(5, 1) + message.Substring(7, 1) + message.Substring(9, 1) + message.Substring(11, 1);
                    }
                    else if (FindMarker(message, "3D") >= 0)
                    {
                        StartIndex = FindMarker(message, "3D");
                        message = message.Substring(StartIndex + 2, 12);
                        message = message.Substring(11, 1) + message.Substring(9, 1) + message.Substring(7, 1) + message.Substring(5, 1) + message.Substring(3, 1) + message.Substring(1, 1);
                    }

                    if (StartIndex >= 0)
                    {
                        try
                        {
                            UpdateSerialPortValue(Convert.ToDouble(message).ToString());
                        }
                        catch (Exception ex)
                        {
                            new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + ex.Message);
                        }
                    }
                    //获取完成，休眠
                    Thread.Sleep(Space);
                }
                else
                {
                    UpdateSerialPortValue("-1");
                }

                try
                {
                    if (serialPort1.BytesToRead == 0)
                    {
                        UpdateSerialPortValue("-2");
                    }
                }
                catch (Exception)
                {
                    UpdateSerialPortValue("-1");
                }


            }
        }

        /// <summary>
        /// 在字节边界上查找标记，且其后有完整的12个字符
        /// </summary>
        private static int FindMarker(string hex, string marker)
        {
            for (int i = 0; i + 14 <= hex.Length; i += 2)
            {
                if (string.Compare(hex, i, marker, 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 将byte转换为字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string byteToHexStr(byte[] bytes)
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

        /// <summary>
        /// 更新窗口中的文本
        /// </summary>
        public void UpdateSerialPortValue(string text)
        {
            SerialPortUtils.SerialPortValue = text;
        }
    }
}
