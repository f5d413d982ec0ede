/*
 * Gateway environments; JavaGatewayAuthContract chooses its gateway URL from this value.
 */
namespace DRARELOR.Platform.API.Configuration
{
  public enum EumApiGatewayType
  {
    External = 0,
    Dev = 1,
    Test = 2,
    Stg = 3,
    Inside = 4,
  }
}
