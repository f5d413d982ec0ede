// Stand-in for DotNet.Business.DotNetService, written from this code's calls: the framework's service entry. Its
// MobileService (the SMS quota of a paid messaging service) is a billing service: this stand-in answers unpaid (0 left).
using DotNet.Utilities;

namespace DotNet.Business
{
    public class DotNetService
    {
        public MobileService MobileService { get; } = new MobileService();
    }

    public class MobileService
    {
        /// <summary>Messages left in the company's SMS quota: none here (the paid service is not had).</summary>
        public int GetRemainingCount(BaseUserInfo userInfo, string companyCode, string userCode)
        {
            return 0;
        }
    }
}
