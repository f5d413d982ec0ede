using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>扫描界面的历史选项（下一站、车签、班次…），按界面特征保存</summary>
    public class CommonScanFO
    {
    }

    /// <summary>扫描界面的设备监控数据</summary>
    public class DeviceMonitorScanModel
    {
    }

    /// <summary>单号规则</summary>
    public class DRARELORRegexVO
    {
    }

    /// <summary>基础资料（班次、物品类别…）</summary>
    public class DRARELORBasicVO
    {
    }

    /// <summary>导入的一行</summary>
    public class ImportModel
    {
    }

    /// <summary>导入结果</summary>
    public class ImportResultModel
    {
    }

    /// <summary>用户信息</summary>
    public class BisUserInfoDTO
    {
    }

    /// <summary>中台综合校验结果</summary>
    public class ZTCommonCheckModel
    {
    }

    /// <summary>设备收到的图片</summary>
    public class ImageReceiveModel
    {
    }

    /// <summary>图片</summary>
    public class ImgModel
    {
    }

    /// <summary>电子秤协议</summary>
    public class ElectronicWeigherProtocolModel
    {
    }

    public class CommonRealNameModel { }
    public class CommonDialogModel { }
    public class CommonAutoTargetModel { }
    public class UserFuzzyDetail { }
    public class DeviceSerialNumberRequest { }
    public class DeviceManufacter { }
    public class AcquireModel { }
    public class LogInfo { }
}
