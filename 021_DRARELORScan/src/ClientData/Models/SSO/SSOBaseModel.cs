/*
 * Error and message fields shared by sign-on responses, inherited by RefreshTokenModel.
 */
namespace DRARELOR.Scan.ClientData.Models.SSO
{
    public class SSOBaseModel
    {
        public string error { get; set; }
        public string error_description { get; set; }

        public string message { get; set; }
    }
}
