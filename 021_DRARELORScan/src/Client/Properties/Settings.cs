using System.Configuration;

namespace DRARELOR.Scan.Client.Properties
{
    /// <summary>应用程序设置</summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>超重提示音（Recource 目录下）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("overload.wav")]
        public string SPTS_SoundOverload => (string)this[nameof(SPTS_SoundOverload)];
    }
}
