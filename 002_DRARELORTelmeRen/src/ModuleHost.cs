namespace ModuleHost
{
    /// <summary>
    /// 模块初始化挂钩（Synchronous.InvokeLegacyInitializer 调用；代码中无其他内容：不做任何事）。
    /// </summary>
    public static class AppBootstrap
    {
        public static void Initialize()
        {
        }
    }
}

namespace Startup2
{
    /// <summary>
    /// 模块初始化挂钩（Synchronous.InvokeBootstrapInitializer 调用；代码中无其他内容：不做任何事）。
    /// </summary>
    public static class BootstrapInitializer
    {
        public static void Initialize()
        {
        }
    }
}
