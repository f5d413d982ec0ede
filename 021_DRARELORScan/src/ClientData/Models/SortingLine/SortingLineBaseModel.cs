using System;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.SortingLine
{
    /// <summary>
    /// TraceParent is read from DefaultSpan.Current when the object is built, not when it is sent;
    /// build it inside the span to be traced, or it is empty.
    /// </summary>
    public class SortingLineBaseModel
    {
        public string action { get; set; }

        /// <summary>
        /// Nullable so a message without a sequence stays null instead of reading as 0.
        /// </summary>
        public int? sequence { get; set; }
        /// <summary>
        /// 结果代码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 链路追踪
        /// </summary>
        public string TraceParent { get; set; } = DefaultSpan.Current?.ToString() ?? "";
    }

    /// <summary>
    /// Same shape as SortingChangedModel; only the type name tells remote and local changes apart.
    /// </summary>
    public class SortingChangedRemoteModel : SortingLineBaseModel
    {
        public SortingChangedRemoteModelDetail data { get; set; }
    }

    public class SortingChangedRemoteModelDetail
    {
        /// <summary>
        /// 分拣线
        /// </summary>
        public string SortingLine { get; set; }
    }

    public class SortingChangedModel : SortingLineBaseModel
    {
        public SortingLineChangedDetail data { get; set; }
    }

    public class SortingLineChangedDetail
    {
        /// <summary>
        /// 分拣线
        /// </summary>
        public string SortingLine { get; set; }
    }

    /// <summary>
    /// Weight is an int here while the remote detail carries WeightKG as a string, so a conversion
    /// sits between them.
    /// </summary>
    public class SortLineDataDetailModel
    {
        public int Id { get; set; }
        public int? Sequence { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string BillId { get; set; }
        /// <summary>
        /// 面单号
        /// </summary>
        public string Bill { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public int Weight { get; set; }
        /// <summary>
        /// 当前运单所在分拣线
        /// </summary>
        public string SortingLine { get; set; }
        /// <summary>
        /// 结果（正常，重扫，分拣错）
        /// </summary>
        public SortingLineResultEnum Result { get; set; }
        /// <summary>
        /// 分拣时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 来源
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// 重复次数
        /// </summary>
        public int RepeatTimes { get; set; }
        /// <summary>
        /// 链路追踪id
        /// </summary>
        public string TraceId { get; set; }

    }

    public class SortingLineRemoteModel : SortingLineBaseModel
    {
        public SortingLineRemoteModelDetail data { get; set; }
    }

    public class SortingLineRemoteModelDetail
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string BillId { get; set; }
        /// <summary>
        /// 面单号
        /// </summary>
        public string Bill { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public string WeightKG { get; set; }
        /// <summary>
        /// 当前运单所在分拣线
        /// </summary>
        public string SortingLine { get; set; }
        /// <summary>
        /// 结果（正常，重扫，分拣错）
        /// </summary>
        public SortingLineResultEnum Result { get; set; }
        /// <summary>
        /// 结果描述
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// Shares its name with Venus.SortingLineModel; code importing both namespaces must qualify it.
    /// </summary>
    public class SortingLineModel : SortingLineBaseModel
    {
        public SortingLineDetail data { get; set; }
    }
}
