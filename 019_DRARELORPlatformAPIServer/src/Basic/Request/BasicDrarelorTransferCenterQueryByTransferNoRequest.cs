/*
 * Requests a single transfer center matched by transfer number from the net gateway API
 * basic.ztotransfercenter.toentitybytransferno; TransferNo is required, so a null, empty or
 * whitespace number fails validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Serializer;
using DRARELOR.Platform.API.Bll;
using DRARELOR.Platform.API.Context;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicDrarelorTransferCenterQueryByTransferNoRequest : AbsNetGatewayRequest<BasicBaseDrarelorTransferCenterResponse>
    {
        protected override string ApiName() { return "basic.ztotransfercenter.toentitybytransferno"; }

        [Required(ErrorMessage = "中转部编号不能为空")]
        public string TransferNo { get; set; }
    }
}
