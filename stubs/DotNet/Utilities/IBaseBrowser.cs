// Stand-in for DotNet.Utilities.IBaseBrowser and DotNet.Common.CommonMethod, written from this code's calls.
namespace DotNet.Utilities
{
    /// <summary>A form or control that shows a web page.</summary>
    public interface IBaseBrowser
    {
        string NavigateUrl { get; set; }
        string NavigateText { get; set; }
        void Navigate(string url);
    }
}

namespace DotNet.Common
{
    public static class CommonMethod
    {
        /// <summary>Whether the numbered switch is on; no switch is set here.</summary>
        public static bool CommonJudgeState(int state)
        {
            return false;
        }
    }
}
