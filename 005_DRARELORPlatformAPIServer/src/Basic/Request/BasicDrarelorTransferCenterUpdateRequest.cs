using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 中转部明细修改
    /// </summary>
    public class BasicDrarelorTransferCenterUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Names the gateway operation that updates a transfer-department record.
        /// </summary>
        protected override string ApiName()
        {
            // The fields and required rules match the add request exactly. TransferNo, Provname,
            // CenterName, TransferName, Remark, ProvinceId and CreateUserId must be present, while
            // TransferId and CenterId must be at least 1. This request carries no separate
            // record key, so the record is matched by the values sent.
            return "basic.ztotransfercenter.update";
        }
        /// <summary>
        /// 中转部编号
        /// </summary> 
        [Required(ErrorMessage = "中转部编号TransferNo不能为空")]
        public string TransferNo { get; set; }

        /// <summary>
        /// 省份
        /// </summary> 
        [Required(ErrorMessage = "省份Provname不能为空")]
        public string Provname { get; set; }

        /// <summary>
        /// 中转中心名称
        /// </summary> 
        [Required(ErrorMessage = "中转中心名称CenterName不能为空")]
        public string CenterName { get; set; }

        /// <summary>
        /// 中转部名称
        /// </summary> 
        [Required(ErrorMessage = "中转部名称TransferName不能为空")]
        public string TransferName { get; set; }

        /// <summary>
        /// 备注
        /// </summary> 
        [Required(ErrorMessage = "备注Remark不能为空")]
        public string Remark { get; set; }

        /// <summary>
        /// 创建人员ID
        /// </summary>
        [Required(ErrorMessage = "创建人员IDCreateUserId不能为空")]
        public long? CreateUserId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDate { get; set; }

        /// <summary>
        /// 转运中心主键
        /// </summary> 
        [Required(ErrorMessage = "转运中心主键TransferId不能为空")]
        [Range(1, int.MaxValue, ErrorMessage = "转运中心主键TransferId不能为空")]
        public int TransferId { get; set; }

        /// <summary>
        /// 启用时间
        /// </summary> 
        public string StartTime { get; set; }

        /// <summary>
        /// 禁用时间
        /// </summary> 
        public string EndTime { get; set; }

        /// <summary>
        /// 创建人Code
        /// </summary> 
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改人Code
        /// </summary> 
        public string ModifiedBy { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary> 
        public long ModifiedUserId { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary> 
        public string ModifiedOn { get; set; }

        /// <summary>
        /// 省主键
        /// </summary>
        [Required(ErrorMessage = "省主键ProvinceId不能为空")]
        public string ProvinceId { get; set; }

        /// <summary>
        /// 中心主键
        /// </summary>
        [Required(ErrorMessage = "中心主键CenterId不能为空")]
        [Range(typeof(long), "1", "9223372036854775807", ErrorMessage = "中心主键CenterId不能为空")]
        public long CenterId { get; set; }

        /// <summary>
        /// 启用禁用
        /// </summary> 
        public bool Enabled { get; set; }

        /// <summary>
        /// 截单时间1
        /// </summary> 
        public string OneDispDate { get; set; }

        /// <summary>
        /// 截单时间2
        /// </summary> 
        public string TwoDispDate { get; set; }

        /// <summary>
        /// 截单时间1
        /// </summary> 
        public string OneDispDate1 { get; set; }

        /// <summary>
        /// 截单时间2
        /// </summary> 
        public string OneDispDate2 { get; set; }

        /// <summary>
        /// 截单时间1
        /// </summary> 
        public string TwoDispDate1 { get; set; }

        /// <summary>
        /// 截单时间2
        /// </summary> 
        public string TwoDispDate2 { get; set; }

    }
}
