// Stand-in for DevExpress LookAndFeel / Skins (skin names are kept, nothing is skinned), written from this code's calls.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
        public void SetDefaultStyle() { SkinName = ""; }
        public void SetFlatStyle() { Style = LookAndFeelStyle.Flat; }
        public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
        public string ActiveSkinName { get { return SkinName; } }
    }

    public class DefaultLookAndFeel : Component, ISupportInitialize
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
        public static void EnableFormSkinsIfNotVista() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }

    public static class OfficeSkins
    {
        public static void Register() { }
    }
}
