/*
 * Sends command frames to a PLC over TCP, with this program acting as the server: it listens on
 * host and port, accepts one incoming connection and talks only to that socket. Commands are hex
 * strings that ConvertHexStrToByteArray turns into bytes; SendInstruct sends them and decodes a
 * two-byte reply through GetErrorInfo. Connection first sends a speed frame that DefaultParameters
 * builds from three groups of delay, run time and speed settings in a SQLite parameter table, and
 * BuildSlogan forms run frames. The listening and accepted sockets are static and shared, so
 * Connection must succeed before SendInstruct, and Close clears both so that Connection can run
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using DotNet.Business;
using DotNet.Utilities;
using System.Diagnostics;
using DRARELOR.GatewayAgent;
using LogUtil = DRARELOR.GatewayAgent.LogUtil;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 实现电机转向
    /// </summary>
    public class PLCScoket
    {
        /// <summary>
        /// 格口方向
        /// </summary>
        public enum Direction
        {
            Front,//正
            After //反
        }

        #region 格口命令帧头
        /// <summary>
        /// 运行帧头
        /// </summary>
        public const string runHeader = "59";
        #endregion

        #region 格口速度命令帧头
        /// <summary>
        /// Hex prefix of the speed frames built by DefaultParameters and BildSpeed.
        /// </summary>
        public const string Speed = "53";
        #endregion

        /// <summary>
        /// sSocket is the listening socket and serverSocket is the single accepted connection;
        /// Connection, SendInstruct and Close all share them.
        /// </summary>
        static Socket sSocket = null;
        static Socket serverSocket = null;
        static SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        public static int port = 8080;
        public static string host = "192.168.10.240";

        /// <summary>
        /// 建立socket连接
        /// </summary>
        public static string Connection()
        {
            // When both sockets are already set, the call returns null, the same result as a fresh
            // successful connect.
            if (sSocket != null && serverSocket != null)
            { 
                return null;
            }
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                #region 实例化
                sSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPAddress ip = IPAddress.Parse(host);
                IPEndPoint ie = new IPEndPoint(ip, port);//端口赋值
                #endregion

                // Binding to host means host must be an address of this machine; Accept then
                // blocks the calling thread until the PLC connects.
                sSocket.Bind(ie);//绑定ip
                sSocket.Listen(0);//监视创建的连接
                serverSocket = sSocket.Accept();//连接区
                serverSocket.ReceiveTimeout = 200;

                string res = SendInstruct(DefaultParameters());
                sw.Stop();
                long ss= sw.ElapsedMilliseconds;
                LogUtil.WriteInfo("首次连接格口号下发用时(毫秒):"+ ss.ToString());
                // Any reply other than "ok", compared case-insensitively, is returned as the
                // error, and the sockets are left open.
                if (res.ToLower() != "ok")
                {
                    return res;
                }

            }
            catch (Exception e)
            {
                LogUtil.WriteInfo("建立连接错误:"+e.ToString());
                // The listening socket is released so a later Connection call can bind the port
                // again.
                if (sSocket != null)
                {
                    sSocket.Close();
                    sSocket = null;
                }
                return e.ToString();
            }
            return null;

        }
        /// <summary>
        /// 下发格口信息
        /// </summary>
        public static string SendInstruct(string Slogan)
        {
            try
            {
                #region 将PLC的数据发送至格口机
                // The hex text is converted before the connection check, so malformed text is
                // reported as exception text even when there is no connection.
                byte[] buff = ConvertHexStrToByteArray(Slogan);
                if (serverSocket == null)
                {
                    return "PLC连接失效请重新建立!";
                }
                int count = serverSocket.Send(buff);                
                if (count > 0)
                {
                    // The reply is read into a two-byte buffer; GetErrorInfo decodes a status
                    // byte and returns any other reply, such as "ok", as ASCII text.
                    bts = new byte[2];
                    // Receive waits up to the 200 ms ReceiveTimeout; a timeout throws a
                    // SocketException that is handled below.
                    count = serverSocket.Receive(bts);
                    if (count > 0)
                    {
                        return GetErrorInfo(bts);
                    }
                }
                #endregion 
            }
            catch (Exception e)
            {
                LogUtil.WriteInfo("格口返回消息:" + e.ToString());
                // Only an exception whose text contains this localized phrase triggers the
                // reconnect, so the check depends on the message language. The accepted socket is
                // then dropped, and Accept blocks until the PLC connects again before "timeout" is
                // returned.
                if (e.ToString().Contains("主机没有反应"))
                {
                    serverSocket.Close();
                    serverSocket.Dispose();
                    serverSocket =sSocket.Accept();
                    serverSocket.ReceiveTimeout = 200;
                    return "timeout";
                }
                return e.ToString();
                
            }

            // Null is returned when no bytes were sent or none were received.
            return null;
        }
        /// <summary>
        /// 关闭PLC连接
        /// </summary>
        public static void Close()
        {
            // The early return needs both sockets to be null; if only one is set, closing the
            // other throws and is only logged.
            if (sSocket == null && serverSocket == null) return;
            try
            {
                sSocket.Close();
                sSocket.Dispose();
                sSocket = null;
                serverSocket.Close();
                serverSocket.Dispose();
                serverSocket = null;
                LogUtil.WriteInfo("关闭PLC连接");
            }
            catch (Exception e)
            {
                LogUtil.WriteInfo("关闭PLC连接异常:" + e.ToString());
            }
            
            
        }

        /// <summary>
        /// 初始固定设置
        /// </summary>
        public static string DefaultParameters()
        {
            try
            {

            // Each group gives a delay, a run time and a speed, read as PLCScoket/textEdit
            // parameters. For one group with delay 150, run time 500 and speed 300 the fields are
            // "0F" + "32" + "32", so the frame is "53" followed by nine two-digit fields in group
            // order, as long as each speed stays below 1536.
            BaseParameterManager manager = new BaseParameterManager(dbHelperForDrarelorScan);
            string delaytime1 = Timecalculate(manager.GetParameter("PLCScoket", "textEdit", "tbdelaytime1"));
            string runtime1 = Timecalculate(manager.GetParameter("PLCScoket", "textEdit", "tbruntime1"));
            string runningspeed1 = SpeedConversion(manager.GetParameter("PLCScoket", "textEdit", "tbrunningspeed1"));

            string delaytime2 = Timecalculate(manager.GetParameter("PLCScoket", "textEdit", "tbdelaytime2"));
            string runtime2 = Timecalculate(manager.GetParameter("PLCScoket", "textEdit", "tbruntime2"));
            string runningspeed2 = SpeedConversion(manager.GetParameter("PLCScoket", "textEdit", "tbrunningspeed2"));

            string delaytime3 = Timecalculate(manager.GetParameter("PLCScoket", "textEdit", "tbdelaytime3"));
            string runtime3 = Timecalculate(manager.GetParameter("PLCScoket", "textEdit", "tbruntime3"));
            string runningspeed3 = SpeedConversion(manager.GetParameter("PLCScoket", "textEdit", "tbrunningspeed3"));

            return Speed + delaytime1 + runtime1 + runningspeed1 + delaytime2 + runtime2 + runningspeed2
                + delaytime3 + runtime3 + runningspeed3;

            }
            catch (Exception e)
            {
                LogUtil.WriteInfo("PLC默认命令:" + e.ToString());
                return "";
            }
            
        }
        /// <summary>
        /// 受阻等待时间计算
        /// 延迟时间/帧时间
        /// 毫秒转换,十六进制
        /// </summary>
        /// <param name="time">时间值</param>
        private static string Timecalculate(string time)
        {
            if (string.IsNullOrWhiteSpace(time))
            {
                return "00";
            }
            // Milliseconds go to units of 10 ms, then to hex. For example, 150 becomes 15, which
            // becomes "F" and then "0F".
            int intTime = Math.Min((Convert.ToInt32(time)) / 10, 0xFF);
            // Non-numeric text throws a FormatException, which DefaultParameters catches.
            time = Convert.ToInt32(intTime).ToString("X");
            if (time.Length == 1)
            {
                // A single hex digit gets padded on the left, so 5 becomes "05".
                // Values are capped at one byte so the frame keeps its layout.
                time = "0" + time;
            }
            return time;
        }
        /// <summary>
        /// 格口速度转换
        /// 格口速度除以6后转换为十六进制
        /// </summary>
        private static string SpeedConversion(string speed)
        {
            if (string.IsNullOrWhiteSpace(speed))
            {
                return "00";
            }
            // Speed is divided by 6 with truncation and, unlike Timecalculate, is not capped: 300
            // gives 50 = "32", and 1536 or more gives three or more hex digits.
            int intspeed = Convert.ToInt32(speed) / 6;
            speed = Convert.ToInt32(intspeed).ToString("X");
            if (speed.Length == 1)
            {
                speed = "0" + speed;
            }
            return speed;
        }

        /// <summary>
        /// 十六进制格式化ByteArray
        /// </summary>
        public static byte[] ConvertHexStrToByteArray(string hexStr)
        {
            // Characters are paired from the left, so the input must be an even number of hex
            // digits without spaces: "590A" gives 0x59, 0x0A, and an odd length throws
            // IndexOutOfRangeException.
            string[] HexArray = new string[hexStr.Length / 2];
            byte[] output = new byte[HexArray.Length];
            for (int i = 0; i < hexStr.Length; i++)
            {
                HexArray[i / 2] += hexStr[i];
            }
            for (int i = 0; i < HexArray.Length; i++)
            {
                output[i] = Convert.ToByte(HexArray[i], 16);
            }
            return output;
        }

        /// <summary>
        /// 格口返回信息
        /// </summary>
        static byte[] bts = null;
        /// <summary>
        /// A status byte (0x02, 0xB0 and above) gives its message; any other reply, such as
        /// "ok", is returned as ASCII text.
        /// </summary>
        static string GetErrorInfo(byte[] bts)
        {
            // Example: the reply "ok" starts with 0x6F, which is below 0xB0, so "ok" comes back as
            // text. Status bytes are matched as unpadded hex, which is why 0x02 appears as "2";
            // 0xB2 or any other value without a case returns an empty string, and the second byte
            // is ignored.
            if (bts[0] != 0x02 && bts[0] < 0xB0)
            {
                return System.Text.Encoding.ASCII.GetString(bts);
            }
            else
            {
                string result = string.Empty;
                switch (bts[0].ToString("X"))
                {
                    case "B7":
                        result = "0";
                        break;
                    case "B6":
                        result = "过载";
                        break;
                    case "B5":
                        result = "通讯中断";
                        break;
                    case "B4":
                        result = "参数之前无动作指令";
                        break;
                    case "B3":
                        result = "动作指令前无参数";
                        break;
                    case "2":
                        result = "霍尔错误";
                        break;
                    case "B1":
                        result = "过流保护";
                        break;
                    case "B0":
                        result = "过温";
                        break;
                    default:
                        break;
                }
                return result;
            }
        }
        /// <summary>
        /// 十六进制转为byte
        /// </summary>
        private static byte[] StrToHexByte(string hexString)
        {
            // Spaces are removed first, so "53 0F 32" becomes "530F32" before pairing.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        /// <summary>
        /// PLC下发格口指令
        /// bcCode转换16进制
        /// B0 - 格口号，格口编号为 0x01 - 0x60
        /// </summary>
        public static string BuildSlogan(string bcCode)
        {
            // No conversion happens here, so the code must already be in hex: "7" gives "5907",
            // and "12" is sent as byte 0x12, which is 18.
            if (bcCode.Length == 1)
            {
                bcCode = "0" + bcCode;
            }
            return runHeader + bcCode;
        }

        /// <summary>
        /// 构建速度
        /// </summary>
        public static string BildSpeed(List<SpeedBuilder> Builder)
        {
            // Values are grouped by kind: all delays, then all run times, then all speeds, each as
            // lowercase unpadded hex separated by spaces. Two builders with delays 150 and 50
            // start "f 5". DefaultParameters instead interleaves each group's three values.
            string senddata = string.Empty;
            for (int i = 0; i < Builder.Count; i++)
            {
                senddata = senddata + ((Builder[i].DelayTime) / 10).ToString("x") + " ";
            }
            for (int i = 0; i < Builder.Count; i++)
            {
                senddata = senddata + ((Builder[i].RunTime) / 10).ToString("x") + " ";
            }
            for (int i = 0; i < Builder.Count; i++)
            {
                senddata = senddata + ((Builder[i].RunSpeed) / 6).ToString("x") + " ";
            }
            senddata = senddata.TrimEnd(' ');

            return Speed + " " + senddata;
        }

    }

    /// <summary>
    /// One group of raw settings for BildSpeed, which divides the delay and run time by 10 and the
    /// speed by 6.
    /// </summary>
    public class SpeedBuilder
    {
        /// <summary>
        /// 延迟时间
        /// </summary>
        public int DelayTime { get; set; }

        /// <summary>
        /// 运行时间
        /// </summary>
        public int RunTime { get; set; }

        /// <summary>
        /// 运行速度
        /// </summary>
        public int RunSpeed { get; set; }

    }
}
