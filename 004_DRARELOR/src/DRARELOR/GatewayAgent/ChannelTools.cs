/*
 * Reads the "Channel" app setting once, in the static constructor, and turns it into a
 * ChannelTypeEnum. Any setting that is missing, blank, not a defined name or fails to parse
 * becomes PRO. The URL getters switch on this cached Channel: FAT and TEST share one test address,
 * while PRO and any other value get the production address. Channel has a private setter and is
 * assigned only in the static constructor. A changed setting therefore takes effect only in a new
 * process.
 */
using System;
using System.Configuration;
using NewLife;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 渠道配置
    /// </summary>
    public static class ChannelTools
    {
        /// <summary>
        /// 环境类型:正式，测试，开发
        /// </summary>
        public static ChannelTypeEnum Channel { get; private set; }

        /// <summary>
        /// Runs once, before the first use of Channel or either getter. Every later call sees the
        /// same value.
        /// </summary>
        static ChannelTools()
        {
            // 渠道类型
            Channel = parse(ConfigurationManager.AppSettings["Channel"]);
        }


        public static String GetVenusUrl()
        {
            // Unlike GetTMSLoadomterUrl, this getter has no config override. The default branch
            // catches any enum value that is not listed.
            switch (Channel)
            {
                case ChannelTypeEnum.FAT:
                case ChannelTypeEnum.TEST:
                    return "http://venus-fat.example/";
                case ChannelTypeEnum.PRO:
                default:
                    return "https://venus.example/";
            }
        }


        /// <summary>
        /// The TMSLoadomterUrl setting when given; else FAT and TEST share one address and every other channel gets production.
        /// </summary>
        public static String GetTMSLoadomterUrl()
        {
            var url = ConfigurationManager.AppSettings["TMSLoadomterUrl"];
            if (!url.IsNullOrEmpty()) return url;
            switch (Channel)
            {
                case ChannelTypeEnum.FAT:
                case ChannelTypeEnum.TEST:
                    return "http://tms-loadmeter-interface-test.example/";
                case ChannelTypeEnum.PRO:
                default:
                    return "https://tmsloadomter.example/";

            }
        }



        /// <summary>
        /// 解析配置字符串
        /// </summary>
        /// <param name="str">配置字符串</param>
        private static ChannelTypeEnum parse(String str)
        {
            // Trimming lets " TEST " match the TEST name. A null setting stays null through ?. and
            // then falls to PRO.
            str = str?.Trim();

            // 默认使用正式环境
            if (NewLife.StringHelper.IsNullOrEmpty(str)) return ChannelTypeEnum.PRO;

            try
            {
                var tp = typeof(ChannelTypeEnum);
                // IsDefined checks names exactly, case included, so "test" is rejected. It also
                // keeps Enum.Parse from accepting a bare number such as "7" that names no member.
                if (!Enum.IsDefined(tp, str))
                {
                    XLogHelper.LogWarn($"Channel配置错误：{str} 已重置为正式环境");
                    return ChannelTypeEnum.PRO;
                }

                return (ChannelTypeEnum)Enum.Parse(tp, str);
            }
            catch (Exception ex)
            {
                // The error is logged and not thrown. Control drops through to the PRO fallback
                // below.
                XLogHelper.LogError(ex);
            }


            return ChannelTypeEnum.PRO;
        }
    }
}
