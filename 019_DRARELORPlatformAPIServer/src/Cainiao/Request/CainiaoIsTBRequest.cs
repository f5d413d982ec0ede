/*
 * Java gateway request that sends a single bill code and gets back a boolean answer in
 * CainiaoIsTBResponse.
 */
using DRARELOR.Platform.API.Gateway.Java;
using DRARELOR.Platform.API.Server.Cainiao.Response;

namespace DRARELOR.Platform.API.Server.Cainiao.Request
{
  public class CainiaoIsTBRequest : AbsJavaGatewayRequest<CainiaoIsTBResponse>
  {
    protected override string ApiName()
    {
      return "ORDERSERVICEWRAPPER_ISTAOBAOORDER";
    }

    public string BillCode { get; set; }

    public override void Validate()
    {
      ParamValidator.Required(nameof (BillCode), BillCode);
    }

    protected override string BuilderDataJson()
    {
      // The bill code goes out as the raw data string instead of JSON, so the data_digest
      // signature is computed over this same bare string.
      return BillCode;
    }
  }
}
