/*
 * Holds one scanned bill record as a mutable set of properties, and lets one record take over
 * another's values. Fourteen properties carry CsvColumnLabel titles with Order 0 through 13, so
 * they have a fixed, gap-free column sequence; the rest carry no label. Copy and CopyDetail both
 * overwrite the current instance field by field from a source record. Copy also takes the identity
 * fields Id, Code, Kind, Time and Sequence, while CopyDetail leaves them alone so a record keeps
 * its identity and takes only another's details. Neither method touches Status, CheckStatus,
 * PreLoad or Message.
 */
namespace DRARELOR.Scan.Models
{
    using System;
    using DRARELOR.Scan.ClientData.Common.Core.Enums;
    using DRARELOR.Scan.ClientData.Models;
    using MenuEnum = DRARELOR.Scan.ClientData.Common.Core.Enums.MenuEnum;

    /// <summary>
    /// Instances have no validation of their own. Until a value is set, ints read 0, nullable
    /// properties read null and Time reads DateTime.MinValue, so Status starts at 0.
    /// </summary>
    public class BillModel
    {
        /// <summary>来源：手动输入（手工称重的记录不做重量溢出校验）</summary>
        public const string SourceManual = "手动输入";

        /// <summary>
        /// 数据ID
        /// </summary>
        [CsvColumnLabel(Title = "序号", Order = 0)]
       public  int Id { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [CsvColumnLabel(Title = "单号", Order = 1)]
        public string Code { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public ScanKinds Kind { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [CsvColumnLabel(Title = "业务员", Order = 2)]
        public string UserCode { get; set; }
        /// <summary>
        /// 上(下)一站
        /// </summary>
        [CsvColumnLabel(Title = "上/下一站", Order = 3)]
        public string LinkCode { get; set; }
        /// <summary>
        /// 目的站
        /// </summary>
        [CsvColumnLabel(Title = "目的站点", Order = 4)]
        public string EndCode { get; set; }
        /// <summary>
        /// 背包号码(为空默认)
        /// </summary>
        [CsvColumnLabel(Title = "包号", Order = 5)]
        public string Owner { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        [CsvColumnLabel(Title = "重量", Order = 6)]
        public int Weight { get; set; }
        /// <summary>
        /// 长宽高
        /// </summary>
        [CsvColumnLabel(Title = "长宽高", Order = 7)]
        public string LWH { get; set; }
        /// <summary>
        /// 扫描时间
        /// </summary>
        [CsvColumnLabel(Title = "扫描时间", Order = 8)]
        public DateTime Time { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public int? Sequence { get; set; }
        /// <summary>
        /// 是否大件
        /// </summary>
        public string Goods { get; set; }
        /// <summary>
        /// 一级类型（长宽高）
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// 包裹类型
        /// </summary>
        public string ClassType { get; set; }
        /// <summary>
        /// 输入源
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// 菜单
        /// </summary>
        [CsvColumnLabel(Title = "菜单", Order = 9)]
        public string Feature { get; set; }
        /// <summary>
        /// 备用字段1
        /// </summary>
        [CsvColumnLabel(Title = "备注", Order = 10)]
        public string Remark { get; set; }
        /// <summary>
        /// 菜单界面
        /// </summary>
        public MenuEnum MenuType { get; set; }
        /// <summary>
        /// 上传状态 1等待上传,100上传成功, -10未上传,-1上传失败,4更新中, -44, -3, -5, -6, -7, -33 
        /// </summary>
        [CsvColumnLabel(Title = "状态", Order = 11)]
        public int Status { get; set; }
        /// <summary>
        /// 原始重量
        /// </summary>
        public double? OriginalWeight { get; set; }
        /// <summary>
        /// 录入方式
        /// </summary>
        public int? InputMode { get; set; }
        /// <summary>
        /// 目标场地
        /// </summary>
        public int? InputTargetSite { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public int? InputUser { get; set; }
        /// <summary>
        /// 前一一站地
        /// </summary>
        public int? InputPreNextSite { get; set; }
        /// <summary>
        /// 车挂交接单号
        /// </summary>
        public string TailBarCode { get; set; }
        /// <summary>
        /// 车挂编码
        /// </summary>
        [CsvColumnLabel(Title = "车挂", Order = 12)]
        public string TailNumber { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        public string TruckBatchNumber { get; set; }
        /// <summary>
        /// 车次类型 1:区域内;2跨区域;3航空;4:空运跨境;5:陆运跨境
        /// </summary>
        public int? TruckNumberType { get; set; }
        /// <summary>
        /// 查验状态 0 无查验结论，1 预查验，2 详细查验,3终查验
        /// </summary>
        public int? CheckStatus { get; set; }
        /// <summary>
        /// 装卸货操作编号
        /// </summary>
        public string LoadOperateNo { get; set; }
        /// <summary>
        /// 是否线路修改
        /// </summary>
        public bool? ModifiedLine { get; set; }
        /// <summary>
        /// 无法终结发班状态
        /// </summary>
        public int? CodeStatus { get; set; }
        /// <summary>
        /// 修改之前的原线路
        /// </summary>
        public string OldLineNumber { get; set; }
        /// <summary>
        /// 线路
        /// </summary>
        [CsvColumnLabel(Title = "线路", Order = 13)]
        public string LineNumber { get; set; }
        /// <summary>
        /// TruckNumber and TruckCode carry no CSV label, and both copy methods pass them on.
        /// </summary>
        public string TruckNumber { get; set; }
        public string TruckCode { get; set; }
        //3.0.0.2 dcs-265 优先等级
        public bool? HasDowngrade { get; set; }

        /// <summary>
        /// 区域类型
        /// </summary>
        public int? DepartType { get; set; }
        /// <summary>
        /// 保温层
        /// </summary>
        public string WarmLayer { get; set; }
        /// <summary>
        /// 上传隔离域字段
        /// </summary>
        public string ScanSiteCode { get; set; }
        /// <summary>
        /// ScanUserCode, like ScanSiteCode above, is copied by both Copy and CopyDetail.
        /// </summary>
        public string ScanUserCode { get; set; }
        /// <summary>
        /// ScanSiteID is a non-nullable int, so an unset value reads as 0 rather than null, and the
        /// copy methods pass that 0 on.
        /// </summary>
        public int ScanSiteID { get; set; }


        /// <summary>
        /// 预装车辆
        /// </summary>
        public int? PreLoad { get; set; }

        /// <summary>
        /// 支持多架几台用 发件楼栋编码
        /// </summary>
        public string SourceBuildingCode { get; set; }
        /// <summary>
        /// 发件楼栋名称
        /// </summary>
        public string SourceBuildingName { get; set; }
        /// <summary>
        /// 目的楼栋名称
        /// </summary>
        public string TargetBuildingName { get; set; }
        /// <summary>
        /// 目的楼栋编码
        /// </summary>
        public string TargetBuildingCode { get; set; }

        /// <summary>
        /// 校验消息
        /// </summary>
        public string Message { get; set; }


        /// <summary>
        /// Overwrites this instance with nearly every property of model, including Id, Code, Kind,
        /// Time and Sequence, and leaves Status, CheckStatus, WarmLayer, PreLoad and Message as
        /// they were. model must not be null, because the first read of model.Id throws
        /// NullReferenceException. Value types are copied and string references are shared, and
        /// since strings are immutable neither record can change the other through them.
        /// </summary>
        public void Copy(BillModel model)
        {
            // Because Id is copied too, the target ends up with the same Id as the source; use
            // CopyDetail when the target must keep its own Id.
            Id = model.Id;
            Code = model.Code;
            Kind = model.Kind;
            UserCode = model.UserCode;
            LinkCode = model.LinkCode;
            EndCode = model.EndCode;
            Owner = model.Owner;
            // Weight (int) and OriginalWeight (double?) are copied separately with no conversion
            // between them. For example, a source with Weight 3 and OriginalWeight 2.8 gives the
            // target exactly 3 and 2.8.
            Weight = model.Weight;
            LWH = model.LWH;
            Time = model.Time;
            Goods = model.Goods;
            Class = model.Class;
            ClassType = model.ClassType;
            Source = model.Source;
            Feature = model.Feature;
            Remark = model.Remark;
            MenuType = model.MenuType;
            // Sequence is nullable, so a null on the source clears any sequence the target already
            // had.
            Sequence = model.Sequence;
            OriginalWeight = model.OriginalWeight;
            InputMode = model.InputMode;
            InputPreNextSite = model.InputPreNextSite;
            InputTargetSite = model.InputTargetSite;
            InputUser = model.InputUser;
            TailBarCode = model.TailBarCode;
            TailNumber = model.TailNumber;
            TruckBatchNumber = model.TruckBatchNumber;
            LoadOperateNo = model.LoadOperateNo;
            ModifiedLine = model.ModifiedLine;
            CodeStatus = model.CodeStatus;
            OldLineNumber = model.OldLineNumber;
            // OldLineNumber, LineNumber and ModifiedLine are copied together, so the target takes
            // over the source's line-change state unchanged.
            LineNumber = model.LineNumber;
            HasDowngrade = model.HasDowngrade;
            TruckCode = model.TruckCode;
            TruckNumber = model.TruckNumber;
            TruckNumberType = model.TruckNumberType;
            DepartType = model.DepartType;
            ScanUserCode = model.ScanUserCode;
            ScanSiteCode = model.ScanSiteCode;
            ScanSiteID = model.ScanSiteID;
            SourceBuildingCode = model.SourceBuildingCode;
            SourceBuildingName = model.SourceBuildingName;
            TargetBuildingCode = model.TargetBuildingCode;
            TargetBuildingName = model.TargetBuildingName;
        }

        /// <summary>
        /// Overwrites this instance's detail fields from model but keeps its own Id, Code, Kind,
        /// Time and Sequence, as well as Status, CheckStatus, PreLoad and Message. Unlike Copy, it
        /// also takes WarmLayer. The same rules on null input and shared string references as in
        /// Copy apply.
        /// </summary>
        public void CopyDetail(BillModel model)
        {
            // Copying starts at UserCode and skips the identity fields that Copy writes first, so
            // the receiving record keeps its own key and scan time.
            UserCode = model.UserCode;
            LinkCode = model.LinkCode;
            EndCode = model.EndCode;
            Owner = model.Owner;
            Weight = model.Weight;
            LWH = model.LWH;
            Goods = model.Goods;
            Class = model.Class;
            ClassType = model.ClassType;
            Source = model.Source;
            Feature = model.Feature;
            Remark = model.Remark;
            MenuType = model.MenuType;
            OriginalWeight = model.OriginalWeight;
            InputMode = model.InputMode;
            InputPreNextSite = model.InputPreNextSite;
            InputTargetSite = model.InputTargetSite;
            InputUser = model.InputUser;
            TailBarCode = model.TailBarCode;
            TailNumber = model.TailNumber;
            TruckBatchNumber = model.TruckBatchNumber;
            LoadOperateNo = model.LoadOperateNo;
            ModifiedLine = model.ModifiedLine;
            CodeStatus = model.CodeStatus;
            OldLineNumber = model.OldLineNumber;
            LineNumber = model.LineNumber;
            HasDowngrade = model.HasDowngrade;
            TruckCode = model.TruckCode;
            TruckNumber = model.TruckNumber;
            TruckNumberType = model.TruckNumberType;
            DepartType = model.DepartType;
            // WarmLayer is copied only here; Copy leaves the target's value as it was.
            WarmLayer = model.WarmLayer;
            ScanUserCode = model.ScanUserCode;
            ScanSiteCode = model.ScanSiteCode;
            ScanSiteID = model.ScanSiteID;
            SourceBuildingCode = model.SourceBuildingCode;
            SourceBuildingName = model.SourceBuildingName;
            TargetBuildingCode = model.TargetBuildingCode;
            TargetBuildingName = model.TargetBuildingName;
        }
    }
}
