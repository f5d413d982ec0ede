/*
 * Holds serial-port and reading-parse settings for a weighing scale. A shared static instance is
 * exposed through Current, which any caller may replace. Every property passes straight through to
 * its field without validation. Reset writes a fixed set of values onto the instance it is called
 * on. The field defaults and Reset agree on the port settings, intervals and MinWeight except the
 * port name. Protocol, Mark and the four positions only get their values from Reset.
 */
using System.IO.Ports;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace DRARELOR.Scan.ClientData.Devices
{
    public class WeigherSetting
    {
        #region - Private Fields -

        /// <summary>
        /// The default is COM1, while Reset sets COM2.
        /// </summary>
        private string _portName = "COM1";

        private int _baudRate = 9600;

        private int _dataBits = 8;

        private StopBits _stopBits = StopBits.One;

        private Parity _parity = Parity.None;

        private bool _reverse = true;

        private int _receiveInterval = 10;

        private int _waitInterval = 250;

        private double _minWeight = 0;

        /// <summary>
        /// The default is 0, which is neither documented mode (1 or 2) until Reset sets 1.
        /// </summary>
        private int switchProtocol;

        /// <summary>
        /// Null until Reset assigns ":=".
        /// </summary>
        private string _mark;

        /// <summary>
        /// This and the other three position fields stay 0 until Reset assigns 4, 7, 1 and 2.
        /// </summary>
        private int integerStartPosition;

        private int integerEndPosition;

        private int decimalStartPosition;

        private int decimalEndPosition;

        /// <summary>
        /// Created when the type is initialized, so Current is never null unless a caller assigns
        /// null.
        /// </summary>
        private static WeigherSetting Setting = new WeigherSetting();

        #endregion

        #region - Public Properties -

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName
        {
            get
            {
                return _portName;
            }
            set
            {
                _portName = value;
            }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
            }
        }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits
        {
            get
            {
                return _dataBits;
            }
            set
            {
                _dataBits = value;
            }
        }

        /// <summary>
        /// 校验方式
        /// </summary>
        public Parity Parity
        {
            get
            {
                return _parity;
            }
            set
            {
                _parity = value;
            }
        }

        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits StopBits
        {
            get
            {
                return _stopBits;
            }
            set
            {
                _stopBits = value;
            }
        }

        /// <summary>
        /// 是否反转
        /// </summary>
        public bool Reverse
        {
            get
            {
                return _reverse;
            }
            set
            {
                _reverse = value;
            }
        }

        /// <summary>
        /// 接收间隔
        /// </summary>
        public int ReceiveInterval
        {
            get
            {
                return _receiveInterval;
            }
            set
            {
                _receiveInterval = value;
            }
        }

        /// <summary>
        /// 发送等待间隔
        /// </summary>
        public int WaitInterval
        {
            get
            {
                return _waitInterval;
            }
            set
            {
                _waitInterval = value;
            }
        }

        /// <summary>
        /// 称重最低门限值（单位：KG）
        /// </summary>
        public double MinWeight
        {
            get { return _minWeight; }
            set { _minWeight = value; }
        }

        /// <summary>
        /// 运行模式 1:手动输入数据协议 2:新协议
        /// </summary>
        public int SwitchProtocol
        {
            get { return switchProtocol; }
            set { switchProtocol = value; }
        }

        /// <summary>
        /// 解析数值标记
        /// </summary>
        public string Mark
        {
            get { return _mark; }
            set { _mark = value; }
        }

        /// <summary>
        /// 整数位起始位置
        /// </summary>
        public int IntegerStartPosition
        {
            get { return integerStartPosition; }
            set { integerStartPosition = value; }
        }

        /// <summary>
        /// 整数结束位置
        /// </summary>
        public int IntegerEndPosition
        {
            get { return integerEndPosition; }
            set { integerEndPosition = value; }
        }

        /// <summary>
        /// 小数位起始位置
        /// </summary>
        public int DecimalStartPosition
        {
            get { return decimalStartPosition; }
            set { decimalStartPosition = value; }
        }

        /// <summary>
        /// 小数位结束位置
        /// </summary>
        public int DecimalEndPosition
        {
            get { return decimalEndPosition; }
            set { decimalEndPosition = value; }
        }

        /// <summary>
        /// 当前正在使用的称重设置
        /// </summary>
        public static WeigherSetting Current
        {
            get
            {
                return Setting;
            }
            // There is no null check or locking, so a replacement is seen by every later reader of
            // Current.
            set
            {
                Setting = value;
            }
        }

        #endregion

        /// <summary>
        /// 按扫描模块配置项重置称重模块配置项
        /// </summary>
        public WeigherSetting Reset()
        {
            // Changes this instance rather than Current, and returns it for chaining, as in
            // WeigherSetting.Current = new WeigherSetting().Reset().
            this.PortName = "COM2";
            this.BaudRate = 9600;
            this.DataBits = 8;
            this.StopBits = StopBits.One;
            this.Parity = Parity.None;
            this.Reverse = true;
            this.ReceiveInterval = 10;
            this.WaitInterval = 250;
            this.MinWeight = 0;
            this.SwitchProtocol = 1;
            this.Mark = ":=";
            this.IntegerStartPosition = 4;
            this.IntegerEndPosition = 7;
            this.DecimalStartPosition = 1;
            this.DecimalEndPosition = 2;
            return this;
        }
    }
}
