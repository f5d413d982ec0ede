/*
 * Holds the client's saved settings, such as login details, device keys, the service list, region
 * codes and the update channel, in the XML file named by the attribute, through the NewLife
 * XmlConfig base. Property initializers supply the defaults for RemberPassword and Channel.
 * GetAssembly decides whether the entry assembly or the executing assembly is the one whose
 * version details get reported.
 */
using System;
using NewLife.Xml;
using NewLife.Reflection;
using System.ComponentModel;
using DRARELOR.Scan.Models;
using System.Reflection;

namespace DRARELOR.Scan.Client
{
  /// <summary>已加载设置的对象</summary>
  [XmlConfigFile("Config/Client.config", 15000)]
  public class Setting : XmlConfig<Setting>
  {
    /// <summary>
    /// 记住密码
    /// </summary>
    [Description("记住密码")]
    public bool RemberPassword { get; set; } = true;

    /// <summary>设备证书</summary>
    [Description("设备证书")]
    public String DeviceKey { get; set; }

    /// <summary>设备密钥</summary>
    [Description("设备密钥")]
    public String DeviceSecret { get; set; }

    /// <summary>用户名称</summary>
    [Description("用户名称")]
    public String UserName { get; set; }

    /// <summary>用户密码</summary>
    [Description("用户密码")]
    public String UserPassword { get; set; }

    /// <summary>路由规则</summary>
    [Description("路由规则")]
    public String Rule { get; set; }

    /// <summary>服务列表</summary>
    [Description("服务列表")]
    public ServiceItem[] Services { get; set; }

    /// <summary>用户编码</summary>
    [Description("用户编码")]
    public String UserCode { get; set; }

    /// <summary>网点编码</summary>
    [Description("网点编码")]
    public String SiteCode { get; set; }
    /// <summary>省份编码</summary>
    [Description("省份编码")]
    public Int32 ProvinceID { get; set; }

    /// <summary>城市编码</summary>
    [Description("城市编码")]
    public Int32 CityID { get; set; }

    /// <summary>软件版本号</summary>
    [Description("软件版本号")]
    public String SoftVersion { get; set; }



    /// <summary>
    /// Used when the loaded file gives no value, since the initializer runs first.
    /// </summary>
    [Description("更新通道。默认Release")]
    public String Channel { get; set; } = "Release";

    /// <summary>加载后</summary>
    protected override void OnLoaded()
    {
      // Adds nothing beyond the base class's post-load handling.
      base.OnLoaded();
    }
    public static AssemblyX GetAssembly()
    {
      // The entry assembly can be null, so the next check covers that case before comparing
      // versions.
      var assembly = AssemblyX.Entry;

      var excuting = AssemblyX.Create(Assembly.GetExecutingAssembly());

      // The executing assembly wins when there is no entry assembly, or when its FileVersion
      // compares greater. On a tie the entry assembly is kept.
      if (assembly == null || (excuting != null && excuting.FileVersion.CompareTo(assembly.FileVersion) > 0))
      {
        assembly = excuting;
      }

      return assembly;
    }
  }
}
