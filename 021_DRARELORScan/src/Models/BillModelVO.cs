/*
 * Holds one scanned bill record as a flat set of settable properties, plus one method that copies
 * detail fields from another record. Eighteen properties carry a CsvColumnLabel with a title and
 * an Order from 0 to 17, each order used once; the rest carry none. CopyDetail overwrites this
 * instance's detail fields from a source record. It leaves the identity, scan kind, time and
 * status fields untouched, so a caller can fill in details on an existing row without changing
 * which scan it is.
 */
using System;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;

using MenuEnum = DRARELOR.Scan.ClientData.Common.Core.Enums.MenuEnum;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// Every member is a public auto-property with no validation, so values such as a negative
    /// Weight or a null Code are stored as given; CopyDetail is the only behavior.
    /// </summary>
    public class BillModelVO
    {
        /// <summary>
        /// Id takes Order 0, the first labelled column, and is not nullable, so an unset record
        /// reads as 0; CopyDetail does not touch it.
        /// </summary>
        [CsvColumnLabel(Title = "序号", Order = 0)]
        public int Id { get; set; }
        /// <summary>
        /// Sequence has no CSV label and is nullable, unlike Id; CopyDetail leaves it unchanged.
        /// </summary>
        public int? Sequence { get; set; }

        /// <summary>
        /// 包裹/包号/车签号
        /// </summary>
        [CsvColumnLabel(Title = "单号", Order = 1)]
        public string Code { get; set; }

        /// <summary>
        /// 扫描类型
        /// </summary>
        [CsvColumnLabel(Title = "类型", Order = 2)]
        public ScanKinds Kind { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [CsvColumnLabel(Title = "操作人", Order = 3)]
        public string OperatorName { get; set; }

        /// <summary>
        /// 业务员/操作员
        /// </summary>
        [CsvColumnLabel(Title = "业务员", Order = 4)]
        public string UserCode { get; set; }

        /// <summary>
        /// 上/下一站
        /// </summary>
        [CsvColumnLabel(Title = "上/下一站", Order = 5)]
        public string LinkCode { get; set; }

        /// <summary>
        /// 目的站点
        /// </summary>
        [CsvColumnLabel(Title = "目的站点", Order = 6)]
        public string EndCode { get; set; }

        /// <summary>
        /// 包号/车签号
        /// </summary>
        [CsvColumnLabel(Title = "包号/车签", Order = 7)]
        public string Owner { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        [CsvColumnLabel(Title = "重量[克]", Order = 8)]
        public int Weight { get; set; }

        /// <summary>
        /// 长宽高
        /// </summary>
        [CsvColumnLabel(Title = "长宽高", Order = 9)]
        public string LWH { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [CsvColumnLabel(Title = "扫描时间", Order = 10)]
        public DateTime Time { get; set; }

        /// <summary>
        /// 货类
        /// </summary>
        public string Goods { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// 等级类型
        /// </summary>
        public string ClassType { get; set; }

        /// <summary>
        /// 数据来源 PDA -LOCAL
        /// </summary>
        [CsvColumnLabel(Title = "来源", Order = 11)]
        public string Source { get; set; }

        /// <summary>
        /// 菜单标识
        /// </summary>
        [CsvColumnLabel(Title = "菜单", Order = 12)]
        public string Feature { get; set; }

        /// <summary>
        /// 菜单标识
        /// </summary>
        public MenuEnum MenuType { get; set; }
        /// <summary>
        /// 状态（是否删除/是否上传）
        /// </summary>
        [CsvColumnLabel(Title = "状态", Order = 13)]
        public BillStatus Status { get; set; }

        /// <summary>
        /// 扫包称重
        /// </summary>
        public double? OriginalWeight { get; set; }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public int? InputMode { get; set; }

        /// <summary>
        /// 目的站点
        /// </summary>
        public int? InputTargetSite { get; set; }


        /// <summary>
        /// 操作员
        /// </summary>
        public int? InputUser { get; set; }

        /// <summary>
        /// 上一站或下一站
        /// </summary>
        public int? InputPreNextSite { get; set; }
        /// <summary>
        /// 车牌barcode
        /// </summary>
        public string TailBarCode { get; set; }

        /// <summary>
        /// TailNumber is labelled with Order 14 while TailBarCode above has no label; CopyDetail
        /// copies both.
        /// </summary>
        [CsvColumnLabel(Title = "车挂", Order = 14)]
        public string TailNumber { get; set; }

        /// <summary>
        /// 批次调度
        /// </summary>
        public string TruckBatchNumber { get; set; }

        /// <summary>
        /// 挂车类型
        /// </summary>
        public int? TruckNumberType { get; set; }

        /// <summary>
        /// 验证结果
        /// </summary>
        public int? CheckStatus { get; set; }

        /// <summary>
        /// 卸车人
        /// </summary>
        public string LoadOperateNo { get; set; }

        /// <summary>
        /// 车挂绑定编辑
        /// </summary>
        public bool? ModifiedLine { get; set; }

        /// <summary>
        /// 托盘验证条码返回编码
        /// </summary>
        public int? CodeStatus { get; set; }

        /// <summary>
        /// 原线路号
        /// </summary>
        public string OldLineNumber { get; set; }

        /// <summary>
        /// The Order values stay contiguous because unlabelled properties such as Goods, Class and
        /// ClassType are skipped in the numbering; LineNumber takes 15 and its OldLineNumber
        /// partner has no label.
        /// </summary>
        [CsvColumnLabel(Title = "线路", Order = 15)]
        public string LineNumber { get; set; }

        /// <summary>
        /// IsDeleted (Order 16) is kept apart from Status (Order 13); CopyDetail copies neither, so
        /// a row's deletion and status values survive a detail copy.
        /// </summary>
        [CsvColumnLabel(Title = "删状态", Order = 16)]
        public DeletedEnum IsDeleted { get; set; }
        /// <summary>
        /// Message, the last labelled column at Order 17, is also left as is by CopyDetail.
        /// </summary>
        [CsvColumnLabel(Title = "结果", Order = 17)]
        public string Message { get; set; }

        /// <summary>
        /// TruckNumber has no label but is copied by CopyDetail along with TruckCode and
        /// TruckNumberType.
        /// </summary>
        public string TruckNumber { get; set; }

        /// <summary>
        /// 车牌ID
        /// </summary>
        public string TruckCode { get; set; }

        /// <summary>
        /// 标识是否有降级信息
        /// </summary>
        public bool? HasDowngrade { get; set; }

        /// <summary>
        /// 机构类型
        /// </summary>
        public int? DepartType { get; set; }

        /// <summary>
        /// 保温层
        /// </summary>
        public string WarmLayer { get; set; }

        /// <summary>
        /// 初发建筑物编码
        /// </summary>
        public string SourceBuildingCode { get; set; }

        /// <summary>
        /// 初发建筑物名称
        /// </summary>
        public string SourceBuildingName { get; set; }

        /// <summary>
        /// 目的建筑物名称
        /// </summary>
        public string TargetBuildingName { get; set; }

        /// <summary>
        /// 目的建筑物编码
        /// </summary>
        public string TargetBuildingCode { get; set; }

        /// <summary>
        /// 拷贝行包详情
        /// </summary>
        /// <param name="model"></param>
        public void CopyDetail(BillModelVO model)
        {
            // The first statement reads model before anything is assigned, so a null model throws
            // NullReferenceException with no field changed. Id, Sequence, Code, Kind, Time,
            // Status, CheckStatus, IsDeleted and Message are not copied. Every other property is
            // overwritten, with null too when the source holds null. Each copied member is a
            // string, enum or value type, so the two records share no mutable state afterwards.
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
            // Feature and MenuType are copied as a pair, but nothing here keeps them consistent
            // with each other.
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
            // CodeStatus is copied while CheckStatus is not, so after a copy the target keeps its
            // own CheckStatus.
            CodeStatus = model.CodeStatus;
            OldLineNumber = model.OldLineNumber;
            LineNumber = model.LineNumber;
            HasDowngrade = model.HasDowngrade;
            TruckCode = model.TruckCode;
            TruckNumber = model.TruckNumber;
            TruckNumberType = model.TruckNumberType;
            DepartType = model.DepartType;
            WarmLayer = model.WarmLayer;
            OperatorName = model.OperatorName;
            SourceBuildingCode = model.SourceBuildingCode;
            SourceBuildingName = model.SourceBuildingName;
            TargetBuildingCode = model.TargetBuildingCode;
            TargetBuildingName = model.TargetBuildingName;
        }
    }
}
