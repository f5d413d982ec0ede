/*
 * Drives a device over one serial port through a lazily created shared instance. Send loads
 * settings from ScannerSetting's XML when none were assigned, opens the port with those settings
 * if it is closed, then writes two eight-byte frames 100 ms apart, each ending in an XOR check
 * byte computed by getXor. Port parameters are applied only inside Open, so a changed
 * ScannerSetting takes effect only after Close and the next Send. Close, and so the finalizer,
 * logs close errors instead of throwing them.
 */
using System;
using System.IO.Ports;
using DRARELOR.GatewayAgent;

namespace DRARELOR.Scan.HKSDK
{
    public class ScannerDevice
    {
        /// <summary>
        /// Holds the instance handed out by GetInstance; the constructor is private, so outside
        /// code cannot create a second object or a second port.
        /// </summary>
        private static ScannerDevice uniqueInstance;

        /// <summary>
        /// Used by Open and Send; when still null at Send time it is read from the XML file, while
        /// a value assigned beforehand is used as it is.
        /// </summary>
        public ScannerSetting ScannerSetting { get; set; }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static ScannerDevice GetInstance()
        {
            if (uniqueInstance == null)
            {
                uniqueInstance = new ScannerDevice();
            }

            return uniqueInstance;
        }

        /// <summary>
        /// The port's name, speed and framing are written in Open just before it is opened.
        /// </summary>
        SerialPort comDevice = new SerialPort();

        private ScannerDevice()
        {
            comDevice.DataReceived += Com_DataReceived;
        }


        private void Com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

        }

        /// <summary>
        /// 打开端口
        /// </summary>
        private void Open()
        {
            // An already open port is left alone, so new settings do not reach it until it has
            // been closed.
            if (!comDevice.IsOpen)
            {
                try
                {
                    comDevice.PortName = ScannerSetting.Port;
                    // The settings are text, so Convert.ToInt32 parses them; text that is not a
                    // number throws here and goes to the catch.
                    comDevice.BaudRate = Convert.ToInt32(ScannerSetting.BaudRate);
                    comDevice.Parity = GetParity();
                    comDevice.DataBits = Convert.ToInt32(ScannerSetting.DataBit);
                    // The number maps to the StopBits member with that value, e.g. "1" gives
                    // StopBits.One.
                    comDevice.StopBits = (StopBits)Convert.ToInt32(ScannerSetting.StopBit);
                    comDevice.Open();
                }
                catch (Exception ex)
                {
                    // A failure is logged and passed on to the caller.
                    LogUtil.WriteException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// 发送
        /// </summary>
        public void Send()
        {
            // ReadConfigure returns a new object, or null when the file cannot be read.
            if (ScannerSetting == null)
                ScannerSetting = new ScannerSetting().ReadConfigure();

            //重新打开串口
            if (!comDevice.IsOpen)
                Open();

            if (comDevice.IsOpen)
            {
                byte[] data = new byte[8] {
                        //帧首
                        0x85,
                        //方向
                        0x41,
                        //速度
                        0x14,
                        //数据预留
                        0x00,
                        //时间
                        0x64,
                        //数据预留
                        0x00,
                        //模式
                        0x04,
                        //CRC校验
                        0x00 
                        };
                // Only the exact text "反转" selects 0x01 for the direction byte; any other value,
                // including null, sends 0x41.
                if (ScannerSetting.Direction == "反转")
                    data[1] = 0x01;
                else
                    data[1] = 0x41;

                // The cast keeps only the low eight bits in an unchecked context, so a speed of
                // "20" gives 0x14 while "300" would give 44 (0x2C); the time byte below behaves
                // the same way.
                data[2] = (byte)Convert.ToInt32(ScannerSetting.RunSpeed);
                data[3] = 0x00;
                data[4] = (byte)Convert.ToInt32(ScannerSetting.RunTime);
                data[5] = 0x00;
                // Only "时间模式" clears the mode byte; any other text sends 0x04.
                if (ScannerSetting.RunMode == "时间模式")
                    data[6] = 0x00;
                else
                    data[6] = 0x04;
                // Worked example: direction 0x41, speed 20 (0x14), time 100 (0x64) and mode 0x04
                // give 0x41 ^ 0x14 ^ 0x64 ^ 0x04 = 0x35 as the last byte.
                data[7] = getXor(data);

                comDevice.Write(data, 0, data.Length);

                // Blocks the calling thread for 100 ms between the first and the second frame.
                System.Threading.Thread.Sleep(100);

                // Only the header and address bytes are set in this frame; every other byte stays
                // zero.
                byte[] data2 = new byte[8] {
                        //帧首
                        0x8A,
                        //地址
                        0x01,
                        //数据预留
                        0x00,
                        //数据预留
                        0x00,
                        //数据预留
                        0x00,
                        //数据预留
                        0x00,
                        //数据预留
                        0x00,
                        //CRC校验
                        0x00 
                        };

                // Every byte in the XOR range other than the address is zero, so the check byte
                // here works out to 0x01.
                data2[7] = getXor(data2);

                comDevice.Write(data2, 0, data2.Length);
            }
        }

        /// <summary>
        /// 异或校验
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte getXor(byte[] data)
        {
            // Starts at index 1 and stops before the last index, so the first byte and the check
            // byte itself are left out of the XOR; a two-byte array returns data[1] unchanged.
            byte result = data[1];

            for (int i = 2; i < data.Length - 1; i++)
            {
                result = (byte)(result ^ data[i]);
            }

            return result;
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void Close()
        {
            try
            {
                // Any error on close is logged and not rethrown to the caller.
                comDevice.Close();
            }
            catch (Exception ex)
            { LogUtil.WriteException(ex); }
        }

        /// <summary>
        /// 设置端口
        /// </summary>
        /// <returns></returns>
        private Parity GetParity()
        {
            Parity result;

            // Text outside the five listed values, and null, falls through to Parity.None.
            switch (ScannerSetting.Parity)
            {
                case "偶":
                    result = Parity.Even;
                    break;
                case "奇":
                    result = Parity.Odd;
                    break;
                case "无":
                    result = Parity.None;
                    break;
                case "标志":
                    result = Parity.Mark;
                    break;
                case "空格":
                    result = Parity.Space;
                    break;
                default:
                    result = Parity.None;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Closes the port when the object is finalized; Close catches its own errors, so they are
        /// logged rather than thrown here.
        /// </summary>
        ~ScannerDevice()
        {
            Close();
        }
    }
}
