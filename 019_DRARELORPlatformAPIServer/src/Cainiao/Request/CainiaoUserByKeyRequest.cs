/*
 * Java gateway request whose data field is this object serialized by Json.NET, because it keeps
 * the base BuilderDataJson; its public properties carry paging and filter values.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Java;

namespace DRARELOR.Platform.API.Server.Cainiao.Request
{
  public class CainiaoUserByKeyRequest : AbsJavaGatewayRequest<JavaGatewayResponse>
  {
    protected override string ApiName()
    {
      return "";
    }

    public int CurrentPage { get; set; }

    public int PageSize { get; set; }

    public int TotalPage { get; set; }

    public object Data { get; set; }

    public string Value { get; set; }

    public int Enabled { get; set; }

    public int Deletionstatecode { get; set; }

    /// <summary>
    /// Type is sent as "01" unless the caller sets it.
    /// </summary>
    public string Type { get; set; } = "01";
  }
}
