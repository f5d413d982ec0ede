/*
 * Reads the gateway's JSON "result" field as a boolean Result.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Java;

namespace DRARELOR.Platform.API.Server.Cainiao.Response
{
  public class CainiaoIsTBResponse : JavaGatewayResponse
  {
    [JsonProperty("result")]
    public bool Result { get; set; }
  }
}
