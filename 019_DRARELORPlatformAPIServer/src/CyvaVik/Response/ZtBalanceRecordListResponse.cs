namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// Most numeric and date fields are non-nullable. An omitted field therefore reads as 0 or
    /// DateTime.MinValue, which cannot be told apart from a real value. Only RecFee, PayFee,
    /// ExtMoney, BalanceDate, the city IDs and BlBalaType are null when absent. SourceType is a
    /// string although its codes are numbers, so compare it with "1", not 1. BlBalance binds
    /// through BalanceRecordBlBalanceEnum from the gateway's 0/1 flag.
    /// </summary>
    public class ZtBalanceRecordItem
    {
        /// <summary>
        /// 结算单号
        /// </summary>
        public string BalanceNo { get; set; }

        /// <summary>
        /// 费用编码
        /// </summary>
        public string BalanceCode { get; set; }

        /// <summary>
        /// 费用类型编码
        /// </summary>
        public long BalaTypeID { get; set; }

        /// <summary>
        /// 费用类型
        /// </summary>
        public string BalanceType { get; set; }

        /// <summary>
        /// 付款省份/城市
        /// </summary>
        public long PayProvID { get; set; }

        /// <summary>
        /// 付款网点
        /// </summary>
        public long PaySiteID { get; set; }

        /// <summary>
        /// 付网点编码
        /// </summary>
        public string PaySiteCode { get; set; }

        /// <summary>
        /// 付款网点
        /// </summary>
        public string PaySiteName { get; set; }

        /// <summary>
        /// 收款省份/城市
        /// </summary>
        public long RecProvID { get; set; }

        /// <summary>
        /// 收款网点
        /// </summary>
        public long RecSiteID { get; set; }

        /// <summary>
        /// 收款网点编码
        /// </summary>
        public string RecSiteCode { get; set; }

        /// <summary>
        /// 收款网点
        /// </summary>
        public string RecSiteName { get; set; }

        /// <summary>
        /// 应结算应还金额
        /// </summary>
        public decimal BalanceMoney { get; set; }

        /// <summary>
        /// 应收金额
        /// </summary>
        public decimal? RecFee { get; set; }

        /// <summary>
        /// 应付金额
        /// </summary>
        public decimal? PayFee { get; set; }

        /// <summary>
        /// 已结金额
        /// </summary>
        public decimal? ExtMoney { get; set; }

        /// <summary>
        /// 1.结算 2.返 3.抵
        /// </summary>
        public int OperaType { get; set; }

        /// <summary>
        /// 1.快件结算 2.财务自动生成 3.考核系统账单
        /// </summary>
        public string SourceType { get; set; }

        /// <summary>
        /// 服务日期
        /// </summary>
        public DateTime OrginalDate { get; set; }

        /// <summary>
        /// 0.未结算 1.已结算
        /// </summary>
        public int BlCalc { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        public DateTime CalcDate { get; set; }

        /// <summary>
        /// 0.未平账 1.已平账
        /// </summary>
        public BalanceRecordBlBalanceEnum BlBalance { get; set; }

        /// <summary>
        /// 平账日期
        /// </summary>
        public DateTime? BalanceDate { get; set; }

        /// <summary>
        /// 模块编号
        /// </summary>
        public int ModelNo { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate { get; set; }

        public int ModTypeNo { get; set; }

        /// <summary>
        /// 付款城市
        /// </summary>
        public long? PayCityID { get; set; }

        /// <summary>
        /// 收款城市
        /// </summary>
        public long? RecCityID { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 结算类型
        /// </summary>
        public int? BlBalaType { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        public int BlMess { get; set; }

        public string ID { get; set; }

        /// <summary>
        /// 记录行数
        /// </summary>
        public long LineNum { get; set; }

        /// <summary>
        /// 来源网点Name
        /// </summary>
        public string SourceSite { get; set; }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string SourceMan { get; set; }

        /// <summary>
        /// 操作员代码
        /// </summary>
        public string SourceCode { get; set; }

        /// <summary>
        /// 是否汇总账单
        /// </summary>
        public long IsSum { get; set; }

        /// <summary>
        /// 结算单号
        /// </summary>
        public string UniCode { get; set; }

        /// <summary>
        /// 账期
        /// </summary>
        public int BalanceDateExt { get; set; }
    }

    /// <summary>
    /// 平账状态时未平账/已平账
    /// </summary>
    public enum BalanceRecordBlBalanceEnum
    {
        /// <summary>
        /// The numbers must match the gateway's 0/1 flag.
        /// </summary>
        UnfinishedEvenReckoning = 0,
        /// <summary>
        /// Takes 1 only by following 0. Inserting or reordering members changes the number read.
        /// </summary>
        Closed,
    }

    /// <summary>
    /// Page wrapper for balance records. BalanceRecords is null when the reply has no such field,
    /// so check it before iterating.
    /// </summary>
    public class ZtBalanceRecordListResponseItem
    {
        public List<ZtBalanceRecordItem> BalanceRecords { get; set; }

        public int PageSize { get; set; }

        public int PageIndex { get; set; }

        public int RecordCount { get; set; }
    }
}
