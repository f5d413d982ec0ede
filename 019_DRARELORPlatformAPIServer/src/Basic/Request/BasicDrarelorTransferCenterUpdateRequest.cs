/*
 * Carries the transfer center fields for basic.ztotransfercenter.update, returning a plain
 * NetGatewayResponse; its fields and required checks mirror the insert request field for field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Serializer;
using DRARELOR.Platform.API.Bll;
using DRARELOR.Platform.API.Context;
using DRARELOR.Platform.API.Common;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDrarelorTransferCenterUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.ztotransfercenter.update"; }

        /// <summary>
        /// Required here rejects null, empty and whitespace-only strings, and for the nullable
        /// CreateUserId it rejects a missing value.
        /// </summary>
        [Required(ErrorMessage = "中转部编号TransferNo不能为空")]
        public string TransferNo { get; set; }
        [Required(ErrorMessage = "省份Provname不能为空")]
        public string Provname { get; set; }
        [Required(ErrorMessage = "中转中心名称CenterName不能为空")]
        public string CenterName { get; set; }
        [Required(ErrorMessage = "中转部名称TransferName不能为空")]
        public string TransferName { get; set; }
        [Required(ErrorMessage = "备注Remark不能为空")]
        public string Remark { get; set; }
        [Required(ErrorMessage = "创建人员IDCreateUserId不能为空")]
        public Nullable<long> CreateUserId { get; set; }
        public string CreateDate { get; set; }
        /// <summary>
        /// TransferId is a non-nullable int, so Required alone would always pass; the Range from 1
        /// turns the default 0 into a validation error.
        /// </summary>
        [Required(ErrorMessage = "转运中心主键TransferId不能为空")]
        [Range(1, int.MaxValue, ErrorMessage = "转运中心主键TransferId不能为空")]
        public int TransferId { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string CreateBy { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// ModifiedUserId and Enabled have no checks and stay 0 and false when not set.
        /// </summary>
        public long ModifiedUserId { get; set; }
        public string ModifiedOn { get; set; }
        [Required(ErrorMessage = "省主键ProvinceId不能为空")]
        public string ProvinceId { get; set; }
        [Required(ErrorMessage = "中心主键CenterId不能为空")]
        [Range(typeof(long), "1", "9223372036854775807", ErrorMessage = "中心主键CenterId不能为空")]
        public long CenterId { get; set; }
        public bool Enabled { get; set; }
        public string OneDispDate { get; set; }
        public string TwoDispDate { get; set; }
        public string OneDispDate1 { get; set; }
        public string OneDispDate2 { get; set; }
        public string TwoDispDate1 { get; set; }
        public string TwoDispDate2 { get; set; }
    }
}
