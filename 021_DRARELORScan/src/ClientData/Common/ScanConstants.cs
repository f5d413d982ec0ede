using System.ComponentModel;
using DRARELOR.Scan.ClientData.Models.SplitFlow;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>扫描记录的来源（BillModel.Source）</summary>
    public static class ScanSources
    {
        public const string Scan = "扫描";
        public const string History = "历史";
    }

    /// <summary>扫描记录的来源（BillModel.Source）</summary>
    public static class CommonScanSource
    {
        public const string Scan = "扫描";
        public const string Delivery = "派件";
        public const string QuickReturn = "快速退回";
    }

    /// <summary>扫描记录的来源（BillModel.Source）</summary>
    public static class BillSource
    {
        public const string Keyboard = "Keyboard";
        public const string SplitDevice = "分拣设备";
        public const string DorbeLia = "DorbeLia";
    }

    /// <summary>扫描记录的来源（BillModel.Source）</summary>
    public static class ScanSource
    {
        public const string BRUSH_BAR = "刷单";
    }

    /// <summary>扫描记录的来源（BillModel.Source）</summary>
    public static class UploadSourceConst
    {
        public const string Cache = "缓存";
    }

    /// <summary>扫描记录的来源（BillModel.Source）：设备类型</summary>
    public static class DeviceTypes
    {
        public const string Handheld = "手持";
    }

    /// <summary>特殊设备编码</summary>
    public static class SpecialDevice
    {
        public const string Code_SmartBoardBSJ = "SmartBoardBSJ";
    }

    /// <summary>扫描记录来源的种类</summary>
    public class SourceKinds
    {
        public string name { get; }

        private SourceKinds(string name) => this.name = name;

        public static readonly SourceKinds 手工录入 = new SourceKinds("手工录入");
        public static readonly SourceKinds 系统对接 = new SourceKinds("系统对接");
    }

    /// <summary>扫描记录的来源（BillModel.Source，取名称）</summary>
    public enum ScanSourceEnum
    {
        Input,
        AutoScan_SenceChange,
        AutoScan_ConnectSucceed,
    }

    /// <summary>扫描记录的来源（BillModel.Source，取 Description）</summary>
    public enum ScanSourceType
    {
        [Description("手工录入")]
        Manual,
    }

    /// <summary>单号的录入方式（BillModel.InputMode）</summary>
    public enum BillInputMode
    {
        KeyboardInput = 1,
        WeightInput = 2,
    }

    /// <summary>单号的录入方式（BillModel.InputMode）</summary>
    public enum InputModes
    {
        扫描 = 1,
    }

    /// <summary>单号状态（BillModel.CodeStatus）</summary>
    public enum CodeStatus
    {
        Normal = 0,
    }

    /// <summary>单号状态（BillModel.CodeStatus）</summary>
    public enum UploadCodeStatus
    {
        Normal = 0,
        CanAddTruck = 1,
    }

    /// <summary>单号状态（BillModel.CodeStatus）</summary>
    public enum BillStatusEnum
    {
        Normal = 0,
    }

    /// <summary>是/否</summary>
    public enum YNTypeEnum
    {
        NO = 0,
        YES = 1,
    }

    /// <summary>发车类型（BillModel.DepartType）</summary>
    public enum CarType
    {
        Normal = 0,
    }

    /// <summary>单号流向（BillModel.DepartType）</summary>
    public enum BillFlowDirectionTypeEnum
    {
        Send = 1,
    }

    /// <summary>综合校验的业务类型</summary>
    public enum BusinessCheckTypeEnum
    {
        QianShou = 4,
    }

    /// <summary>网点特殊配置</summary>
    public enum SpecialConfigEnum
    {
        HubRequireCarSign = 1,
    }

    /// <summary>处理结果</summary>
    public enum ProcessResultEnum
    {
        连续输入,
    }

    /// <summary>数据校验结果</summary>
    public static class DataCheckEnums
    {
        public enum GoodsCheckResultType
        {
            [Description("请选择物品类别")]
            GoodsTypeNotFillIn = 1,
            [Description("请选择班次")]
            PackageWayNotFillIn = 2,
            [Description("下一站信息为空或有误")]
            LinkInfoEmptyOrWrong = 3,
            [Description("请先绑定车辆信息再扫描")]
            BindCarInfoBeforScan = 4,
        }
    }

    /// <summary>校验结果的提示文字</summary>
    public static class DataCheckEnumsExtensions
    {
        /// <summary>物品校验结果码的提示</summary>
        public static string ConvertToString(this int code) => Extensions.GetDescription((DataCheckEnums.GoodsCheckResultType)code);

        /// <summary>结果类型的日志文字（Description，没有时为名称）</summary>
        public static string Logs(this DRARELOR.Scan.Models.ResultKinds kind) => Extensions.GetDescription(kind);
    }

    /// <summary>设备接口的错误码</summary>
    public enum ScanResponseCode
    {
        NoDevice = 401,
        DeviceInterface = 402,
        Config = 500,
    }

    /// <summary>服务端字典的键</summary>
    public static class EDataDictionaryType
    {
        public const string AllianceCarAddress = "AllianceCarAddress";
    }

    /// <summary>服务端字典的键</summary>
    public static class DictionaryInfoTypeCode
    {
        public const string TrailerBindUrl = "TrailerBindUrl";
    }

    /// <summary>服务端字典的键</summary>
    public static class DictionaryEnsures
    {
        public const string DICTIONARY_CAR_RELATIONSHIP_URL_KEY = "DICTIONARY_CAR_RELATIONSHIP_URL_KEY";
    }

    /// <summary>服务端字典的键</summary>
    public static class DictKeys
    {
        public const string SplitMesDialogIsShow = "SplitMesDialogIsShow";
    }

    /// <summary>服务端字典的键</summary>
    public static class ConstKey
    {
        public const string Time_Validation = "Time_Validation";
        public const string DEVICE_HARD_DISK_PERCENT = "DEVICE_HARD_DISK_PERCENT";
    }

    /// <summary>子菜单（功能）标识</summary>
    public static class CommonMenuNames
    {
        public const string ImportDeleteBills = "ImportDeleteBills";
    }

    /// <summary>子菜单（功能）标识与相关程序</summary>
    public static class FeatureList
    {
        public const string Menu_ImportData = "Menu_ImportData";
        /// <summary>称重插件的进程名</summary>
        public const string WeightApplication = "PDA_BalanceInfoApp";
    }

    /// <summary>设备配置（DeviceService.SetConfig）的名称</summary>
    public static class Bits
    {
        public const string SoftName = "Setting2";
    }

    /// <summary>设备配置（DeviceService.SetConfig）的名称</summary>
    public static class SettingConfigKeys
    {
        public const string Setting2 = "Setting2";
    }

    /// <summary>设备配置（DeviceService.SetConfig）的名称</summary>
    public static class SetConfigKey
    {
        public static readonly (string Key, string Name) Setting2 = ("Setting2", "扫描设置");
    }

    /// <summary>设备配置（DeviceService.SetConfig）的名称</summary>
    public static class CommonConst
    {
        public static class SettingFileNames
        {
            public const string SETTING_NAME_CONFIG2 = "Setting2";
        }
    }

    /// <summary>提示文字</summary>
    public static class Const
    {
        public const string LINE1 = "\r\n";
    }

    /// <summary>提示文字</summary>
    public static class CommonAppMsg
    {
        public const string BillAlreadyExistsFormat = "单号已扫描，请勿重复扫描";
    }

    /// <summary>提示文字</summary>
    public static class MessageCommon
    {
        public const string Weight_BalanceOpen = "请先打开电子秤";
    }

    /// <summary>提示文字</summary>
    public static class ConstMessage
    {
        public const string SetSystemTime = "校准系统时间：本地时间{0}，校准后{1}，服务器时间{2}";
        public const string ServerTimeFiftyOut = "本地时间{0}与服务器时间{1}相差超过50分钟";
        public const string ServerTimeFiftyNormal = "本机时间与服务器时间相差超过50分钟，请校准系统时间后再扫描";
        public const string ServerTimeTwentyNormal = "本地时间{0}与服务器时间{1}相差超过20分钟";
        public const string HardDiskPercent = "磁盘{0}已使用{1}%，超过{2}%";
        public const string HardDiskPercent_ND = "磁盘{0}已使用超过{1}%，请清理磁盘";
    }

    /// <summary>摇臂状态说明</summary>
    public static class XJRockerArmState
    {
        public static string Get(XJRockerArmStateEnum state) => Extensions.GetDescription(state);
    }

    /// <summary>恢复扫描数据用的运行时队列</summary>
    public static class MiniDb
    {
        public const string FileName = SQLiteDateConfig.DBFileName;
    }
}

namespace DRARELOR.Scan.Models
{
    /// <summary>扫描记录的来源（BillModel.Source，取名称）</summary>
    public enum InputTriggerSource
    {
        Enter,
        AutoComplete,
        ImpMBBill,
    }

    /// <summary>设备配置的名称</summary>
    public class ScanSetting
    {
        public object Setting2 { get; set; }
    }
}
