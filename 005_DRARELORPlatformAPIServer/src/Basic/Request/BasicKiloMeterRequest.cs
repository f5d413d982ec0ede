/*
 * Declares the request messages for kilometre records tied to centre and site codes: add, single
 * and batch delete, single and batch update, and a paged list by province. Each pairs a constant
 * ApiName with a response type: NetGatewayResponse for writes and BasicBaseKiloMeterResponses for
 * the list. Keys are typed differently across requests, so values cannot move between them without
 * conversion. The primary key is a string in delete and update but a string array in batch delete,
 * and CenterCode and SiteCode are long? in the add request but strings elsewhere.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    #region 添加
    /// <summary>
    /// CenterCode, SiteCode and CreateUserNameID are long?, so null fails Required, and any number,
    /// 0 and negatives included, passes.
    /// </summary>
    public class BasicKiloMeterAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.kilometer.add";
        }


        /// <summary>
        /// 归属中心
        /// </summary>
        [Required(ErrorMessage = "中心编号CenterCode不能为空")]
        public long? CenterCode { get; set; }
        /// <summary>
        /// 发件网点编码
        /// </summary>
        [Required(ErrorMessage = "网点编号SiteCode不能为空")]
        public long? SiteCode { get; set; }
        /// <summary>
        /// 公里数
        /// </summary>
        [Required(ErrorMessage = "公里数KiloMeter不能为空")]
        public int KiloMeter { get; set; }
        /// <summary>
        /// 创建者Id
        /// </summary>
        [Required(ErrorMessage = "创建者主键CreateUserNameID不能为空")]
        public long? CreateUserNameID { get; set; }

    }
    #endregion
    #region 批量删除
    /// <summary>
    /// Id is a string array with no attributes, so null and an empty array are both accepted at
    /// this level.
    /// </summary>
    public class BasicKiloMeterBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.kilometer.batchdelete";
        }

        /// <summary>
        /// 主键
        /// </summary>
        public string[] Id { get; set; }

    }
    #endregion
    #region 批量更新
    /// <summary>
    /// Required on the string ID rejects null, empty and whitespace-only text. ModifiedUserNameID
    /// must be non-null and at least 1: null gives "ModifiedUserNameID不能为空" and 0 gives
    /// "ModifiedUserNameID超出范围". All other members are optional.
    /// </summary>
    public class BasicKiloMeterBatchUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.kilometer.batchupdate";
        }


        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键id不能为空")]
        public string ID { get; set; }
        public string CenterAdderss { get; set; }
        public string ModifiedSiteID { get; set; }
        public string ModifySource { get; set; }
        public string SiteAdderss { get; set; }
        public string CenterName { get; set; }
        public string CreateUserName { get; set; }
        public string SiteName { get; set; }
        public string ModifiedSite { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public System.Nullable<int> Speed { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public System.Nullable<System.DateTime> ModifiedOn { get; set; }
        public string CreateSite { get; set; }
        public string SiteCode { get; set; }
        /// <summary>
        /// 公里数
        /// </summary>
        public int? KiloMeter { get; set; }
        public string CreateSiteID { get; set; }
        /// <summary>
        /// 修改人主键
        /// </summary>  
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserNameID { get; set; }
        /// <summary>
        /// OperationTime is a nullable float and Days a nullable long; both stay null when not set.
        /// </summary>
        public System.Nullable<float> OperationTime { get; set; }
        /// <summary>
        /// 向上是原点往上多少天
        /// </summary>
        public System.Nullable<long> Days { get; set; }
        public string UseSite { get; set; }
        /// <summary>
        /// 中心编码
        /// </summary>
        public String CenterCode { get; set; }
        /// <summary>
        /// 网点编码
        /// </summary>
        public Nullable<int> SiteID { get; set; }
        /// <summary>
        /// 当前操作值的IP
        /// </summary>
        public string IP { get; set; }

    }
    #endregion
    #region 删除
    public class BasicKiloMeterDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.kilometer.delete";
        }

        /// <summary>
        /// 主键id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public string Id { get; set; }

    } 
    #endregion
    #region 查询
    /// <summary>
    /// Only ProvinceID must be a non-empty string. CityID, SiteCode and CenterCode are optional
    /// filters and stay null when omitted.
    /// </summary>
    public class BasicKiloMeterToListRequest : AbsNetGatewayRequest<BasicBaseKiloMeterResponses>
    {
        protected override string ApiName()
        {
            return "basic.kilometer.tolist";
        }

        /// <summary>
        /// 省编码
        /// </summary>
        [Required(ErrorMessage = "省主键ProvinceID不能为空")]
        public string ProvinceID { get; set; }
        /// <summary>
        /// 市编码
        /// </summary>
        public string CityID { get; set; }
        /// <summary>
        /// 发件网点编码
        /// </summary>
        public string SiteCode { get; set; }
        public string CenterCode { get; set; }
        /// <summary>
        /// 分页大小
        /// </summary>
        [Required(ErrorMessage = "页面数据量PageSize不能为空")]
        public int PageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        [Required(ErrorMessage = "当前页面PageIndex不能为空")]
        public int PageIndex { get; set; }

    }
    #endregion
    #region 按Id更新
    /// <summary>
    /// Speed is a string here, while the batch update's Speed is int?, so a value from one needs
    /// conversion before assignment to the other.
    /// </summary>
    public class BasicKiloMeterUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.kilometer.update";
        }


        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public string ID { get; set; }
        /// <summary>
        /// 修改人主键
        /// </summary>
        [Required(ErrorMessage = "修改人主键ModifiedUserNameID不能为空")]
        public long? ModifiedUserNameID { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public string Speed { get; set; }

    }
    #endregion
}
