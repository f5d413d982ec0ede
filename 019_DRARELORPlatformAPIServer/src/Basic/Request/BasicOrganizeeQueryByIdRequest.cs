/*
 * Request sent through the .NET gateway under the name basic.organizeexpress.querybyid that looks
 * up one record by Id and expects a BasicBaseOrganizeExpressResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Java;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
  public class BasicOrganizeeQueryByIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeExpressResponse>
  {
    protected override string ApiName()
    {
      return "basic.organizeexpress.querybyid";
    }

    /// <summary>
    /// Because Id is a non-nullable long, an unset Id is 0, and the Range check (1 up to
    /// long.MaxValue, written as a double) is what rejects it.
    /// </summary>
    [Required(ErrorMessage = "组织机构ID不能为空")]
    [Range(1.0, 9.2233720368547758E+18, ErrorMessage = "组织机构ID超出范围")]
    public long Id { get; set; }
  }
}
