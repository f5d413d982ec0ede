using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.VO
{
    /// <summary>
    /// 小车泡货信息
    /// </summary>
    public class CarSignWeightVO
    {
        /// <summary>
        ///   业务是否成功
        /// </summary>
        public bool isSuccess { get; set; }

        /// <summary>
        ///   是否为单泡重单
        /// </summary>
        public bool isSingle { get; set; }

        /// <summary>
        ///   小车泡货重信息
        /// </summary>
        public List<CarSignBillWeightText> weightInfos { get; set; }

        /// <summary>
        ///   总票件数
        /// </summary>
        public string totalTicketNum { get; set; }

        /// <summary>
        ///   总总量
        /// </summary>
        public string totalFactWeight { get; set; }

        /// <summary>
        ///   所有小车解析结果拼接的字符串
        /// </summary>
        public string parseText { get; set; }
    }

    /// <summary>
    /// 小车泡货信息
    /// </summary>
    public class CarSignBillWeightText
    {
        /// <summary>
        ///  小车条码
        /// </summary>
        public string carSign { get; set; }
        /// <summary>
        ///  小车下票件数
        /// </summary>
        public string ticketNum { get; set; }

        /// <summary>
        ///  小车重量SUM
        /// </summary>
        public string totalFactWeight { get; set; }

        /// <summary>
        ///  小车解析结果
        /// </summary>
        public string parseText { get; set; }

        /// <summary>
        /// 小车下实际重量总和
        /// </summary>
        public decimal? totalActualWeight { get; set; }

        /// <summary>
        /// 小车下体积重量总和
        /// </summary>
        public decimal? totalVolumeWeight { get; set; }

        /// <summary>
        /// 小车下规则重量总和
        /// </summary>
        public decimal? totalRuleWeight { get; set; }
    }
}
