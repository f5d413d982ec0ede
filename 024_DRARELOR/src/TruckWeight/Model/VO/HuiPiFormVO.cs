using DRARELOR.TruckWeight.Commons.Enums;
/// <summary>
/// 中转调度回皮称重单据窗体VO
/// </summary>
namespace DRARELOR.TruckWeight.Model.VO
{
    /// <summary>
    /// View data for the tare weighing screen. It carries the truck, the manually entered tare
    /// weight, and the operator and company taken from the scanned barcode.
    /// </summary>
    public class HuiPiFormVO
    {
        /// <summary>
        /// 车辆ID
        /// </summary>
        public string TruckID { get; set; }
        /// <summary>
        /// 车辆车型编码
        /// </summary>
        public decimal TruckCarType { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string TruckNum { get; set; }
        /// <summary>
        /// 车辆称重类型（空车 非空车）
        /// </summary>
        public bool WeightTypeFlag { get; set; }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 皮重（ 手动录入）
        /// </summary>
        public decimal WeightPi { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyId { get; set; }
        /// <summary>
        ///  公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 操作人ID 条码获取
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 操作人名称
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 自动判断方式默认 过路拖车20231215
        /// </summary>
        public TareTypeEnum TareType { get; set; } = TareTypeEnum.GuoLuBanChe;

        public HuiPiFormVO() { }
    }
}
