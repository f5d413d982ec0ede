/*
 * Requests a page of transfer centers from basic.ztotransfercenter.tolist, optionally narrowed by
 * province, center or transfer id; no field is validated here, and PageSize and Pageindex are
 * plain ints that stay 0 when not set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Serializer;
using DRARELOR.Platform.API.Bll;
using DRARELOR.Platform.API.Context;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Common;
using DRARELOR.Platform.API.Logger;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDrarelorTransferCenterToListRequest : AbsNetGatewayRequest<BasicBaseDrarelorTransferCenterListResponse>
    {
        protected override string ApiName() { return "basic.ztotransfercenter.tolist"; }

        public string ProvinceId { get; set; }
        public Nullable<long> CenterId { get; set; }
        public Nullable<long> TransferId { get; set; }
        public int PageSize { get; set; }
        public int Pageindex { get; set; }
    }
}
