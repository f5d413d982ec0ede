/*
 * Holds device settings as plain data. BarCodeXMl groups one instance each of SystemConfig,
 * RollerConfig, CameraConfig and WeightConfig, created by field initializers, so a new BarCodeXMl
 * starts with no null section. The section classes are get/set holders with no validation,
 * conversion or shared state. Unset values keep the language defaults: 0 for int and double, and
 * null for string. Several settings whose names begin with Is are typed as string rather than
 * bool, so they hold whatever text is assigned and callers must interpret it.
 */
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARELOR.Scan.Client.Utilities
{
    /// <summary>
    /// The section fields are public and writable, so a caller can replace a whole section, even
    /// with null. The initializers cover only the freshly built object.
    /// </summary>
    public class BarCodeXMl
    {
        public SystemConfig systemConfig = new SystemConfig();
        public RollerConfig rollerConfig = new RollerConfig();
        public CameraConfig cameraConfig = new CameraConfig();
        public WeightConfig weightConfig = new WeightConfig();
    }

    /// <summary>
    /// Numeric camera values are double or int, while AutoFind, AutoExposure, AutoGain and
    /// CamPixelType are strings that are stored as given, with no parsing.
    /// </summary>
    public class CameraConfig
    {
        private double frameRate;

        public double FrameRate
        {
            get { return frameRate; }
            set { frameRate = value; }
        }

        private double exposureTime;

        public double ExposureTime
        {
            get { return exposureTime; }
            set { exposureTime = value; }
        }

        private double gain;

        public double Gain
        {
            get { return gain; }
            set { gain = value; }
        }

        private string autoFind;

        public string AutoFind
        {
            get { return autoFind; }
            set { autoFind = value; }
        }

        private double gamma;

        public double Gamma
        {
            get { return gamma; }
            set { gamma = value; }
        }

        private string autoExposure;

        public string AutoExposure
        {
            get { return autoExposure; }
            set { autoExposure = value; }
        }

        private string autoGain;

        public string AutoGain
        {
            get { return autoGain; }
            set { autoGain = value; }
        }

        /// <summary>
        /// This is an int rather than a bool, so any integer is accepted, and it reads 0 until
        /// assigned.
        /// </summary>
        private int gammaEnable;

        public int GammaEnable
        {
            get { return gammaEnable; }
            set { gammaEnable = value; }
        }

        private int gevSCPD;

        public int GevSCPD
        {
            get { return gevSCPD; }
            set { gevSCPD = value; }
        }
        private string camPixelType;

        public string CamPixelType
        {
            get { return camPixelType; }
            set { camPixelType = value; }
        }
    }

    /// <summary>
    /// Every roller setting, including Baudrate, Speed and RunTime, is a string. Numeric-looking
    /// values stay as text for the consumer to parse, unlike WeightConfig.Baudrate, which is an
    /// int.
    /// </summary>
    public class RollerConfig
    {
        private string comIndex;

        public string ComIndex
        {
            get { return comIndex; }
            set { comIndex = value; }
        }

        private string baudrate;

        public string Baudrate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }

        private string dir;

        public string Dir
        {
            get { return dir; }
            set { dir = value; }
        }

        private string speed;

        public string Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        private string runTime;

        public string RunTime
        {
            get { return runTime; }
            set { runTime = value; }
        }
    }

    /// <summary>
    /// SystemConfig mixes backing-field properties with the auto-properties at the end. Both kinds
    /// store and return the assigned value unchanged.
    /// </summary>
    public class SystemConfig
    {
        private int deviceNum;

        public int DeviceNum
        {
            get { return deviceNum; }
            set { deviceNum = value; }
        }

        private string outputWay;

        public string OutputWay
        {
            get { return outputWay; }
            set { outputWay = value; }
        }

        private string outputType;

        public string OutputType
        {
            get { return outputType; }
            set { outputType = value; }
        }

        private string imageSavePath;

        public string ImageSavePath
        {
            get { return imageSavePath; }
            set { imageSavePath = value; }
        }

        /// <summary>
        /// FixWeight and IsFixWeight are separate properties. Nothing here links them, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private double fixWeight;

        public double FixWeight
        {
            get { return fixWeight; }
            set { fixWeight = value; }
        }

        private string isOutputCsv;

        public string IsOutputCsv
        {
            get { return isOutputCsv; }

            set { isOutputCsv = value; }
        }


        private string isVisibleSetButton;

        public string IsVisibleSetButton
        {
            get { return isVisibleSetButton; }
            set { isVisibleSetButton = value; }
        }
        
        private string isOutputByUDP;

        public string IsOutputByUDP
        {
            get { return isOutputByUDP; }
            set { isOutputByUDP = value; }
        }

        private string isStartRollWeight;

        public string IsStartRollWeight
        {
            get { return isStartRollWeight; }
            set { isStartRollWeight = value; }
        }

        private string isFixWeight;

        public string IsFixWeight
        {
            get { return isFixWeight; }
            set { isFixWeight = value; }
        }

        private int compareNum;

        /// <summary>
        /// 自动比对几次
        /// </summary>
        public int CompareNum
        {
            get { return compareNum; }
            set { compareNum = value; }
        }

        private string codeType;

        /// <summary>
        /// 二维码 yes/no
        /// </summary>
        public string CodeType
        {
            get { return codeType; }
            set { codeType = value; }
        }

        private string weightChange;

        public string WeightChange
        {
            get { return weightChange; }
            set { weightChange = value; }
        }

        /// <summary>
        /// This is a plain int with no range check, so negative values are stored as given. It is 0
        /// until set.
        /// </summary>
        private int weightOutPrecision;

        public int WeightOutPrecision
        {
            get { return weightOutPrecision; }
            set { weightOutPrecision = value; }
        }

        private string isSaveImage;

        public string IsSaveImage
        {
            get { return isSaveImage; }
            set { isSaveImage = value; }
        }

        private string saveImageType;

        public string SaveImageType
        {
            get { return saveImageType; }
            set { saveImageType = value; }
        }

        /// <summary>
        /// This is typed as string, so any text is accepted, and no range is enforced.
        /// </summary>
        private string jPEGQUALITY;

        public string JPEGQUALITY
        {
            get { return jPEGQUALITY; }
            set { jPEGQUALITY = value; }
        }

        /// <summary>
        /// MaxWeight, MinWeight, MinWeightOut and MaxWeightOut are independent doubles. Nothing
        /// here keeps a minimum below its maximum, and all four read 0 until set.
        /// </summary>
        private double maxweight;

        public double MaxWeight
        {
            get { return maxweight; }
            set { maxweight = value; }
        }

        public string VolumeType { get; set; }

        public double MinWeight { get; set; }

        public double MinWeightOut { get; set; }

        public double MaxWeightOut { get; set; }

    }

    /// <summary>
    /// Baudrate, DataBits, StopBits and the offsets below are ints. SerialPort, Parity, InString
    /// and IDentifier are strings, so Parity is not limited to any fixed set of values here.
    /// </summary>
    public class WeightConfig
    {
        private string serialPort;

        public string SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        private int baudrate;

        public int Baudrate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }

        private int dataBits;

        public int DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        private string parity;

        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        private int stopBits;

        public int StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }

        }

        private string inString;

        public string InString
        { get { return inString; } set { inString = value; } }

        private string identifier;

        /// <summary>
        /// The public name IDentifier differs in case from its backing field identifier. Code that
        /// looks this setting up by name must use IDentifier exactly.
        /// </summary>
        public string IDentifier
        { get { return identifier; } set { identifier = value; } }

        /// <summary>
        /// Strlen, IntegerBegin and DecimalsBegin are plain ints with no bounds check, so negative
        /// or oversized values are kept as assigned.
        /// </summary>
        private int strlen;

        public int Strlen
        { get { return strlen; } set { strlen = value; } }

        private int integerBegin;

        public int IntegerBegin
        { get { return integerBegin; } set { integerBegin = value; } }

        private int decimalsBegin;

        public int DecimalsBegin
        { get { return decimalsBegin; } set { decimalsBegin = value; } }
    }
}
