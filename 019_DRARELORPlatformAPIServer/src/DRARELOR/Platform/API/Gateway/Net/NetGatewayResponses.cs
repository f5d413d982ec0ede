/*
 * Array response from the .NET gateway, adding two string fields.
 */
namespace DRARELOR.Platform.API.Gateway.Net
{
  public class NetGatewayResponses<T> : AbsApiResponses<T>
  {
    public string ResultValue { get; set; }

    public string Text { get; set; }
  }
}
