// Stand-in for DotNet.WinForm.CommonModule.Utilities.SecurityCenterClient, written from this code's calls: the security
// centre's single sign-on is a sign-in service that is not had, so no user signs in through it and addresses stay as given.
namespace DotNet.WinForm.CommonModule.Utilities
{
    public class SecurityCenterClient
    {
        private static readonly SecurityCenterClient instance = new SecurityCenterClient();

        public static SecurityCenterClient Instance
        {
            get { return instance; }
        }

        /// <summary>Whether the user signed in through the security centre: never here.</summary>
        public bool IsLogOnBySecurityCenter { get; private set; }

        /// <summary>The address to open for a module: unchanged without a security-centre sign-in.</summary>
        public string ResolveRedirectUrl(string url, string permissionCode, string description)
        {
            return url;
        }
    }
}
