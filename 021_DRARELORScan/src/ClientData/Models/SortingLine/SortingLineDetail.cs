using System;

namespace DRARELOR.Scan.ClientData.Models.SortingLine
{
    /// <summary>
    /// 分拣线数据上传-单件信息
    /// </summary>
    public class SortingLineDetail
    {
        /// <summary>
        /// 母单号/件单号
        /// </summary>
        public string BillId { get; set; }

        /// <summary>
        /// 母单号/件单号
        /// </summary>
        public string Bill { get; set; }

        /// <summary>
        /// 重量 单位kg
        /// </summary>
        public string WeightKG { get; set; }

        /// <summary>
        /// 分拣线号
        /// </summary>
        public string SortingLine { get; set; }

        /// <summary>
        /// 称重机设备号
        /// </summary>
        public string DeviceKey { get; set; }

        /// <summary>
        /// 上传账号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 站点编码
        /// </summary>
        public string SiteCode { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        public int SiteID { get; set; }

        /// <summary>
        /// 操作时间yyyy-MM-dd HH:mm:ss
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Message { get; set; }
    }
}
