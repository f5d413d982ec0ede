using DRARELOR.TruckWeight.Commons.Enums;
/// <summary>
/// 中转开单称重窗体的VO
/// </summary>
namespace DRARELOR.TruckWeight.Model.VO
{
    /// <summary>
    /// View data for the loading weighing screen. Gross weight is entered, tare is fetched, and the
    /// actual weight is held in WeightReal.
    /// </summary>
    public  class TruckWeightFormVO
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
        /// 毛重（ 手动录入）
        /// </summary>
        public decimal WeightMao { get; set; }
        /// <summary>
        /// 皮重（自动获取）
        /// </summary>
        public decimal WeightCar { get; set; }
        /// <summary>
        /// 实重
        /// </summary>
        public decimal WeightReal { get; set; }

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
        /// 运单录入类型
        /// </summary>
        public InsertTypeEnum InserType { get; set; } = InsertTypeEnum.In;

        /// <summary>
        /// 是否主线车辆
        /// </summary>
        public bool MainLine { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNo { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        public int SiteId { get; set; }

        /// <summary>
        /// 是否手动录入称重
        /// </summary>
        public int IsManual { get; set; }
        public TruckWeightFormVO() { }
    }
}
