namespace ScanServiceCheckApp.Commons
{
    /// <summary>
    /// Holds the key used to read the source setting from app settings.
    /// </summary>
    public static class ServiceCheckConst
    {
        /// <summary>
        /// APP SETTING KEY SOURCE
        /// </summary>
        public const string APPSETTING_SOURCE = "source";
    }
}
