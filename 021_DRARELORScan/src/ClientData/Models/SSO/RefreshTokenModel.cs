/*
 * Carries a refreshed token set, inheriting the error, error_description and message fields from
 * SSOBaseModel.
 */
namespace DRARELOR.Scan.ClientData.Models.SSO
{
    public class RefreshTokenModel: SSOBaseModel
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string openid { get; set; }
        public string scope { get; set; }
        public int expires_in { get; set; }
    }
}
