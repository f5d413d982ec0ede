/*
 * Declares the user and session values passed to the client: identity, site, province, city and
 * center, the access and refresh tokens, and the device serial and asset codes. Every member has
 * both get and set.
 */
namespace DRARELOR.Scan.Interface
{
    /// <summary>
    /// 用户接口，主要用于向Client传递用户参数
    /// </summary>
    public interface IUserInfo
    {
        string Name { get; set; }
      
        string NickName { get; set; }
        string SiteCode { get; set; }
      
        int SiteID { get; set; }

        string SiteName { get; set; }
       
        string UserCode { get; set; }
        int UserID { get; set; }
        int ProvinceID { get; set; }

        string ProvinceName { get; set; }
        int CityID { get; set; }

        string CityName { get; set; }
        int CenterId { get; set; }

        string Token { get; set; }

        string RefreshToken { get; set; }

        string drarelorDeviceSn { get; set; }

        string assetCode { get; set; }
        
    }
}
