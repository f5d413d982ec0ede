/*
 * Plain data holder for one truck-load task. It has no logic, so each field holds only what the
 * caller sets, except departType, which starts as Site.
 */
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.Truck
{
    public class CenterTruckLoadTaskDTO
    {
        /// <summary>
        /// 车次类型：0:发网点 1:发中心
        /// </summary>
        public DepartTypeEnum departType { get; set; } = DepartTypeEnum.Site;

        /// <summary>
        /// String fields here start as null, and this type neither checks nor trims them.
        /// </summary>
        public string truckNumber { get; set; }

        public string truckCode { get; set; }

        public string tailTruckNumber { get; set; }
        public string tailTruckCode { get; set; }

        /// <summary>
        /// 车次条码类型
        /// </summary>
        public int truckNumberType { get; set; }

        public string linkSiteId { get; set; }

        public string linkSiteCode { get; set; }

        public string linkSiteName { get; set; }

        public string carSign { get; set; }

        public string loadOperateNo { get; set; }

        /// <summary>
        /// 是否降级异常未下货
        /// </summary>
        public bool hasDowngrade { get; set; }

        /// <summary>
        /// These two flags and hasDowngrade default to false, and this type does not keep them in
        /// step with loadStatus.
        /// </summary>
        public bool hasTruckInfo { get; set; }

        public bool hasTruckLoad { get; set; }

        /// <summary>
        /// 装车状态
        /// </summary>
        public LoadTruckStatus loadStatus { get; set; }

        /// <summary>
        /// 首次装车 true
        /// </summary>
        public bool firstLoadSite { get; set; }
    }
}
