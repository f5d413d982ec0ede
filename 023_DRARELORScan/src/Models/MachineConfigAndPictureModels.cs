namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 配置模块
    /// </summary>
    #region 配置处理

    public class BarCodeModel
    {
        /// <summary>
        /// 相机配置
        /// </summary>
        public CameraConfigModel camera { get; set; }

        /// <summary>
        /// 翻板机配置
        /// </summary>
        public RollerConfigModel roller { get; set; }

        /// <summary>
        /// 系统配置
        /// </summary>
        public SystemConfigModel system { get; set; }

        /// <summary>
        /// 称重机配置
        /// </summary>
        public WeightConfigModel weight { get; set; }
    }
    /// <summary>
    /// Shared by the camera, roller, system and scale settings; abstract, so only those concrete
    /// settings are created.
    /// </summary>
    public abstract class MachineConfigBaseModel
    { 
        public int SiteID { get; set; }
        public bool IsDefault { get; set; }
        public bool IsEnable { get; set; }
        public int Category { get; set; }
        public string SN { get; set; }
        public int ID { get; set; }
    }

    /// <summary>
    /// The Auto* switches are strings while GammaEnable is an int, so each must be set in its own
    /// form.
    /// </summary>
    public class CameraConfigModel : MachineConfigBaseModel
    {
         public double FrameRate { get; set; }
        public double ExposureTime { get; set; }
        public double Gain { get; set; }
        public string AutoFind { get; set; }
        public double Gamma { get; set; }

        public string AutoExposure { get; set; }
        public string AutoGain { get; set; }
        public int GammaEnable { get; set; }
        public int GevSCPD { get; set; }
        public string CamPixelType { get; set; }
    }

    /// <summary>
    /// Every roller value, Baudrate included, is held as a string, unlike WeightConfigModel where
    /// Baudrate is an int, so convert before any numeric use.
    /// </summary>
    public class RollerConfigModel : MachineConfigBaseModel
    {
         public string ComIndex { get; set; }

        public string Baudrate { get; set; }

        public string Dir { get; set; }

        public string Speed { get; set; }

        public string RunTime { get; set; }
    }
    /// <summary>
    /// Yes/no options here, such as IsOutputCsv and IsSaveImage, are strings rather than bools, and
    /// Jpegquality is a string too.
    /// </summary>
    public class SystemConfigModel : MachineConfigBaseModel
    {
        /// <summary>
        /// 设备数量
        /// </summary>
        public int DeviceNum { get; set; }
        /// <summary>
        /// 输出方式
        /// </summary>
        public string OutputWay { get; set; }
        /// <summary>
        /// 输出格式
        /// </summary>
        public string OutputType { get; set; }
        /// <summary>
        /// 图片存储路径
        /// </summary>
        public string ImageSavePath { get; set; }
        /// <summary>
        /// 默认重量
        /// </summary>
        public double FixWeight { get; set; }
        /// <summary>
        /// 是否csv输出
        /// </summary>
        public string IsOutputCsv { get; set; }
        /// <summary>
        /// 是否显示参数设置
        /// </summary>
        public string IsVisibleSetButton { get; set; }
        /// <summary>
        /// 是否UDP输出
        /// </summary>
        public string IsOutputByUDP { get; set; }
        /// <summary>
        /// 是否开启称重
        /// </summary>
        public string IsStartRollWeight { get; set; }
        /// <summary>
        /// 是否开启默认称重
        /// </summary>
        public string IsFixWeight { get; set; }
        public int CompareNum { get; set; }
        public string CodeType { get; set; }
        /// <summary>
        /// 小数跳动处理
        /// </summary>
        public string WeightChange { get; set; }
        public int WeightOutPrecision { get; set; }
        public string IsSaveImage { get; set; }
        public string SaveImageType { get; set; }
        public string Jpegquality { get; set; }
        /// <summary>
        /// MinWeight and MaxWeight form one range and MinWeightOut and MaxWeightOut another;
        /// nothing in this class links the two.
        /// </summary>
        public double MaxWeight { get; set; }
        public string VolumeType { get; set; }
        public double MinWeight { get; set; }
        public double MinWeightOut { get; set; }
        public double MaxWeightOut { get; set; }
    }
    /// <summary>
    /// Port settings here are numeric except ComIndex and Parity, which are strings.
    /// </summary>
    public class WeightConfigModel : MachineConfigBaseModel
    {
        /// <summary>
        /// 端口号
        /// </summary>
        public string ComIndex { get; set; }
        /// <summary>
        /// 波特率
        /// </summary>
        public int Baudrate { get; set; }
        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits { get; set; }
        /// <summary>
        /// 检验方式
        /// </summary>
        public string Parity { get; set; }
        /// <summary>
        /// 停止位
        /// </summary>
        public int StopBits { get; set; }
        /// <summary>
        /// 触发方式
        /// </summary>
        public string InString { get; set; }
        /// <summary>
        /// 包裹运单标识
        /// </summary>
        public string IDentifier { get; set; }
        /// <summary>
        /// 长度触发
        /// </summary>
        public int Strlen { get; set; }
        /// <summary>
        /// 整数开始位置
        /// </summary>
        public int IntegerBegin { get; set; }
        /// <summary>
        /// 小数开始位置
        /// </summary>
        public int DecimalsBegin { get; set; }
    }

    #endregion

    /// <summary>
    /// 图片信息
    /// </summary>
    #region 图片上传处理

    public class PictureModel
    {
        /// <summary>
        ///  运单
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        ///  图片大小
        /// </summary>
        public long FileSize { get; set; }
        /// <summary>
        ///  base64
        /// </summary>
        public string Base64 { get; set; }
        /// <summary> 
        /// 路径
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// 扩展名
        /// </summary>
        public string Ext { get; set; }



    }
    /// <summary>
    /// Carries BillCode and FullPath as PictureModel does, so each result can be matched to the
    /// picture it reports on.
    /// </summary>
    public class PictureModelResult
    {
        /// <summary>
        ///  运单
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        ///  图片是否上传OK
        /// </summary>
        public bool UploadSuccess { get; set; }

        /// <summary>
        /// 返回说明
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        ///  返回的图片URL
        /// </summary>
        public string FileUrl { get; set; }

        /// <summary> 
        /// 文件绝对路径
        /// </summary>
        public string FullPath { get; set; }


    }
    #endregion

}
