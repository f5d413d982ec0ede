/*
 * Feature switches the forms ask before optional behaviour (grid styling, tooltips, picture backup,
 * image-bill options). No switch is turned off in this build: every code answers enabled.
 */
namespace FeatureFlags
{
    public static class FeatureFlags
    {
        /// <summary>True when the feature with this code is on.</summary>
        public static bool IsEnabled(int code)
        {
            return true;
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
