/*
 * Contract for server-side checks on scanned bills and trucks: comprehensive checks for one
 * request, with or without a timeout, or for a batch of requests; car-sign validation and weight
 * lookups; truck batch queries; and warm-layer code lookup.
 */
using System.Collections.Generic;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.Req;

namespace DRARELOR.Scan.ClientData.Services
{
    public interface ICommonCheckService
    {
        int PeriodMilliSeconds { get; set; }

        /// <summary>
        /// Single-request check that uses the implementation's own timeout; the overload below lets
        /// the caller pass one.
        /// </summary>
        CommonCheckResponseModel ComprehensiveCheck_One(ZTCommonCheckModel req);

        /// <summary>
        /// Same check with a caller-supplied timeout; the signature does not state the unit.
        /// </summary>
        CommonCheckResponseModel ComprehensiveCheck_One(ZTCommonCheckModel req, int timeOut);

        /// <summary>
        /// Batch form: takes an array of requests and returns a list of responses.
        /// </summary>
        IList<CommonCheckResponseModel> ComprehensiveCheck_Mult(ZTCommonCheckModel[] req);

        /// <summary>
        ///重量称台接口： 车次合法性校验
        /// </summary>
        /// <param name="carsign"></param>
        /// <returns></returns>
        CarSignResponse CheckCarSign(string carsign);

        /// <summary>
        /// 获取车辆批次信息
        /// </summary>
        /// <param name="tailCode"></param>
        /// <param name="nextSiteId"></param>
        /// <returns></returns>
        TruckScanBillVO GetTruckBatch(string tailCode, string nextSiteId);

        /// <summary>
        ///重量称台接口： 查询车辆签发信息
        /// </summary>
        /// <param name="carSign"></param>
        /// <returns></returns>
        CarSignWeightVO GetSignInfo(string carSign);

        /// <summary>
        /// Overload that takes several car signs but returns one combined weight view.
        /// </summary>
        CarSignWeightVO GetSignInfo(List<string> carSigns);

        /// <summary>
        /// 查询装车评估信息
        /// </summary>
        /// <param name="truckWeightParam"></param>
        /// <returns></returns>
        CarTruckAssessmentVO GetSignInfoV3(QueryCarWeightParam truckWeightParam);

        /// <summary>
        ///获取管控暖层码
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        string GetWarmLayerCode(string billCode);
    }
}
