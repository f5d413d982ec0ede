/*
 * Requests a single transfer center matched by transfer name from the net gateway API
 * basic.ztotransfercenter.toentitybytransfername; TransferName is required, so a null, empty or
 * whitespace name fails validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Serializer;
using DRARELOR.Platform.API.Bll;
using DRARELOR.Platform.API.Context;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDrarelorTransferCenterQueryByTransferNameRequest : AbsNetGatewayRequest<BasicBaseDrarelorTransferCenterResponse>
    {
        protected override string ApiName() { return "basic.ztotransfercenter.toentitybytransfername"; }

        [Required(ErrorMessage = "中转部名称不能为空")]
        public string TransferName { get; set; }
    }
}
