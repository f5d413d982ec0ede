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
        /// <summary>Whether the numbered switch is on: the program's app setting CommonJudgeStates lists the switches that are.</summary>
        public static bool CommonJudgeState(int state)
        {
            string states = System.Configuration.ConfigurationManager.AppSettings["CommonJudgeStates"] ?? string.Empty;
            return System.Array.IndexOf(states.Split(','), state.ToString()) >= 0;
        }
    }
}
