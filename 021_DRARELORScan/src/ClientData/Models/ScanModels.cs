using System;
using System.Collections.Generic;
using System.Drawing;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>扫描界面的历史选项（上一站、下一站、车签、班次、物品…），按界面特征保存，再次打开时恢复</summary>
    public class CommonScanFO
    {
        public ScanKinds? Kind { get; set; }
        public string PreSiteCode { get; set; }
        public string PreSiteName { get; set; }
        public string NextSiteCode { get; set; }
        public string NextSiteName { get; set; }
        public bool NextSiteIsCenter { get; set; }
        public string TargetSiteCode { get; set; }
        public string TargetSiteName { get; set; }
        public string RecUserCode { get; set; }
        public string RecUserName { get; set; }
        public string DispUserCode { get; set; }
        public string DispUserName { get; set; }
        public string CarCode { get; set; }
        public string LineNumber { get; set; }
        public DRARELORBasicVO Classes { get; set; }
        public DRARELORBasicVO Goods { get; set; }
        public DRARELORBasicVO OperationTypes { get; set; }
        public DRARELORBasicVO WarmLayerTypes { get; set; }
        public int UploadTimeTick { get; set; }
        public bool AutoBisManChecked { get; set; }
        public bool TruckLoadChecked { get; set; }
        public TruckScanBillVO truckScanBillVO { get; set; }
    }

    /// <summary>扫描界面的设备监控数据（上报给设备接口）</summary>
    public class DeviceMonitorScanModel
    {
        public string LinkCode { get; set; }
        public int UnUploadCount { get; set; }
        public int UploadFailCount { get; set; }
        public int UploadedCount { get; set; }
    }

    /// <summary>单号规则（服务端 GetRegex 下发）</summary>
    public class DRARELORRegexVO
    {
        public string AllBillRule { get; set; }
        public string BagBill { get; set; }
        public string ElecBagBill { get; set; }
        public string ElecBill { get; set; }
        public string GoodsPay { get; set; }
        public string LoopBagRule { get; set; }
        public string CarBillRule { get; set; }
        public string CarSignCodeVir { get; set; }
        public string LocalCompanyPattern { get; set; }
        public string OtherCompanyPattern { get; set; }
    }

    /// <summary>基础资料（班次、物品类别、温层、操作类型…）</summary>
    public class DRARELORBasicVO
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public DRARELORBasicVO() { }

        public DRARELORBasicVO(string code, string name)
        {
            Code = code;
            Name = name;
        }

        public override string ToString() => Name;
    }

    /// <summary>导入的一行</summary>
    public class ImportModel
    {
        public string Code { get; set; }
        public ScanKinds Kind { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string LinkCode { get; set; }
        public string LinkName { get; set; }
        public string Owner { get; set; }
        public string WeightKG { get; set; }
        public int Weight { get; set; }
        public string LWH { get; set; }
        public string GoodsCode { get; set; }
        public string GoodsName { get; set; }
        public string ClassCode { get; set; }
        public string ClassName { get; set; }
        public bool IsOK { get; set; }
        public string Msg { get; set; }

        /// <summary>转为扫描记录（来源"导入"）</summary>
        public BillView ToView()
        {
            return new BillView
            {
                Code = Code,
                Kind = Kind,
                UserCode = UserCode,
                UserName = UserName,
                LinkCode = LinkCode,
                LinkName = LinkName,
                Owner = Owner,
                Weight = Weight,
                LWH = LWH,
                Goods = GoodsCode,
                GoodsName = GoodsName,
                Class = ClassCode,
                ClassName = ClassName,
                Source = "导入",
                Time = DateTime.Now,
            };
        }
    }

    /// <summary>导入校验结果</summary>
    public class ImportResultModel
    {
        public IList<ImportModel> OKData { get; set; } = new List<ImportModel>();
        public IList<ImportModel> FailData { get; set; } = new List<ImportModel>();
        public int OKCount => OKData?.Count ?? 0;
        public int FailCount => FailData?.Count ?? 0;
    }

    /// <summary>业务员信息</summary>
    public class BisUserInfoDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Msg { get; set; }
        public ResTypeEnum ResType { get; set; }
    }

    /// <summary>中台综合校验请求的一条</summary>
    public class ZTCommonCheckModel
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public int Kind { get; set; }
        public string LinkCode { get; set; }
        public int Weight { get; set; }
        public string ScanSiteCode { get; set; }
        public string Remark { get; set; }
        public List<int> checkTypes { get; set; } = new List<int>();

        public ZTCommonCheckModel() { }

        public ZTCommonCheckModel(BillModel model, string remark = "")
        {
            Id = model.Id;
            Code = model.Code;
            Kind = (int)model.Kind;
            LinkCode = model.LinkCode;
            Weight = model.Weight;
            ScanSiteCode = model.ScanSiteCode;
            Remark = remark;
        }
    }

    /// <summary>设备图片服务收到的一帧</summary>
    public class ImageReceiveModel
    {
        public int CIndex { get; set; }
        public int TotalCamera { get; set; }
        public Image ImageSource { get; set; }
    }

    /// <summary>图片</summary>
    public class ImgModel
    {
        public string imgDfsUrl { get; set; }
    }

    /// <summary>电子秤协议（从秤配置取位）</summary>
    public class ElectronicWeigherProtocolModel
    {
        public bool Reverse { get; set; }
        public string Mark { get; set; }
        public int IntegerStartPosition { get; set; }
        public int IntegerEndPosition { get; set; }
        public int DecimalStartPosition { get; set; }
        public int DecimalEndPosition { get; set; }
    }

    public class CommonRealNameModel
    {
        public bool Status { get; set; }
        public string Msg { get; set; }
        public string Code { get; set; }
        public bool IsReal { get; set; }
    }

    public class CommonDialogModel
    {
        public bool Status { get; set; }
        public bool ShowDialog { get; set; }
        public string Msg { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class CommonAutoTargetModel
    {
        public bool Status { get; set; }
        public string Msg { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Layer { get; set; }
    }

    /// <summary>按模式匹配到的人员</summary>
    public class UserFuzzyDetail
    {
        public string code { get; set; }
        public string nickname { get; set; }
        public bool enable { get; set; }
    }

    public class UserFuzzyResponse
    {
        public List<UserFuzzyDetail> userList { get; set; }
    }
    public class DeviceSerialNumberRequest { }
    public class DeviceManufacter { }

    /// <summary>按功能申请服务（购买/欠费）的结果</summary>
    public class AcquireModel
    {
        public bool IsArrearage { get; set; }
    }

    /// <summary>一条日志</summary>
    public class LogInfo
    {
        public string Message { get; set; }
        public string ClassFullName { get; set; }
        public string MethodName { get; set; }
        public NewLife.Log.LogLevel LogLevel { get; set; }

        public override string ToString() => $"[{LogLevel}] {ClassFullName}.{MethodName} {Message}";
    }
}

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>网点查询结果</summary>
    public class SiteInfoDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsCenter { get; set; }
        public bool Ok { get; set; }
        public string Msg { get; set; }
    }
}

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>Venus 接口的应答：status 成功与否，statusCode/message 说明，result 数据</summary>
    public class VenusBaseModel<T>
    {
        public bool status { get; set; }
        public string statusCode { get; set; }
        public string message { get; set; }
        public T result { get; set; }
    }

    /// <summary>云端接口的应答：Code 为 0 成功，Data 数据</summary>
    public class BaseCloudResponse<T>
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
        public T Result { get; set; }
    }
}

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>上传日志的请求</summary>
    public class LogInfoRequestModel
    {
        public string errorInfo { get; set; }
    }
}
