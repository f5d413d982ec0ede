/*
 * Feature switches the forms ask before a step (grid styling, tooltips, picture backup, headers of the picture
 * upload, image-bill options). Each call site guards one method body, either "run when on" or "skip when on"; the
 * answers below are the ones under which each calling method does what it is there for: the switches that a
 * method skips on (FrmBigGoods.SaveBigGoods 604, the grid tooltip 816, FrmEnterImageBill's close 1016, the picture
 * backup copy 1472, the picture upload header 1476) answer off, every other code answers on.
 */
namespace FeatureFlags
{
    public static class FeatureFlags
    {
        private static readonly System.Collections.Generic.HashSet<int> Off = new System.Collections.Generic.HashSet<int> { 604, 816, 1016, 1472, 1476 };

        /// <summary>True when the feature with this code is on.</summary>
        public static bool IsEnabled(int code)
        {
            return !Off.Contains(code);
        }

        /// <summary>Same question as IsEnabled, under the name the upload and image forms use.</summary>
        public static bool yRlKiYBo3(int code)
        {
            return IsEnabled(code);
        }
    }
}

namespace DRARELOR.WayBill.Model
{
    /// <summary>Option codes of the image-bill review form, passed to FeatureFlags.</summary>
    public static class OptionCode
    {
        public const int OPTION_PHONE_SEARCH_BILL = 1;
        public const int OPTION_SMS_CHECK = 2;
        public const int OPTION_BILL_PAGING = 3;
        public const int OPTION_SETMESSAGE = 4;
    }
}
