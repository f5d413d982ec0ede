/*
 * Maps a channel name to the service addresses and application identifiers the client uses for
 * that deployment. Each lookup lowercases the channel and picks a value in a switch, falling back
 * to the production value when the channel is not listed. Most address lookups first consult
 * Server, so one appSettings entry for a channel replaces all of those addresses at once. The
 * default channel comes from the XML Setting in the static constructor and is used only by the
 * parameterless GetVenusUrl. GetRandomService separately picks one entry of a list through a
 * shared Random.
 */
using NewLife.Log;
using NewLife.Serialization;
using NewLife.Xml;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using DRARELOR.Scan.Client;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>
    /// 根据渠道获取地址
    /// </summary>
    public static class ChannelTools
    {
        /// <summary>
        /// 渠道
        /// </summary>
        private static string channel = "DB2435E40";
        /// <summary>
        /// Shared by every GetRandomService call and created once with the class.
        /// </summary>
        private static Random? s_random = new Random();

        static ChannelTools()
        {
            // Replaces the field initializer value before any member runs: the configured Channel
            // is trimmed and lowercased. A missing Channel becomes the empty string, which matches
            // no case in the switches below and so selects production values.
            channel = (XmlConfig<Setting>.Current.Channel?.Trim() ?? "").ToLower();
        }

        /// <summary>
        /// 渠道的本机服务地址：程序配置 appSettings 里 "Server.渠道名" 的值。设置了时，该渠道的各个服务都用这个地址。
        /// </summary>
        private static string Server(string channel)
        {
            // The key uses the trimmed, lowercased channel, so "Release " and "release" read the
            // same entry; a null channel reads the key "Server.".
            var url = ConfigurationManager.AppSettings["Server." + (channel ?? "").Trim().ToLower()];
            // A blank or missing entry gives null, so callers fall through to their switch;
            // otherwise trailing slashes are cut and exactly one is added, e.g. " abc// " becomes
            // "abc/".
            return string.IsNullOrWhiteSpace(url) ? null : url.Trim().TrimEnd('/') + "/";
        }

        #region MyRegion
        public static string GetUrl(string channel)
        {
            // When an override is set it wins over every case below, uat001 included, and is
            // returned exactly as Server formats it.
            if (Server(channel) != null) return Server(channel);
            // Unlike Server, this lowercases but does not trim, so " release" can match an
            // override key yet misses the release case and gets the production address.
            channel = (channel ?? "").ToLower();

            // Default for production, empty and every unlisted channel; the production case sets
            // the same value.
            string url = "https://mdms.parcelhub.example"; // 生产
            switch (channel)
            {
                case "production": // 生产
                    url = "https://mdms.parcelhub.example";
                    break;
                // uat001 shares the production host but adds a path, and only this value ends with
                // a slash.
                case "uat001":// 灰度uat001
                    url = "https://mdms.parcelhub.example/scan.agent/";
                    break;
                case "release":// 研发主干release
                    url = "https://scanagentgateway-release.parcelhub.example";
                    break;
            }

            return url;
        }

        /// <summary>
        /// Returns a path prefix rather than a full address and never consults Server, so an
        /// override does not change it; release gets the root path and every other channel, uat001
        /// included, the production prefix.
        /// </summary>
        public static string GetVenusUrl(string channel)
        {
            channel = (channel ?? "").ToLower();

            string url = "/venus-system-web/";
            switch (channel)
            {
                case "production": // 生产
                    url = "/venus-system-web/";
                    break;
                case "release":// 研发主干release
                    url = "/";
                    break;
            }

            return url;
        }

        #region MyRegion
        //** 获取mdms地址
        /// <summary>
        /// 通过渠道获取host信息
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static string GetMdmsHost(string channel)
        {
            if (Server(channel) != null) return Server(channel);
            channel = (channel ?? "").ToLower();

            var url = "https://mdms-proxy.parcelhub.example/";
            switch (channel)
            {
                case "production":
                    url = "https://mdms-proxy.parcelhub.example/";
                    break;
                case "release":
                    // Release maps to a testing host; uat001 has no case here and gets the
                    // production value.
                    url = "https://mdms-testing.parcelhub.example/";
                    break;
            }

            return url;
        }

        public static string GetRemoteMdmsHost(string channel)
        {
            if (Server(channel) != null) return Server(channel);
            channel = (channel ?? "").ToLower();

            // These values carry a version segment and end with a slash; a Server override
            // replaces the whole value, version segment included.
            string url = "https://mdmsapi.parcelhub.example/v1/";
            switch (channel)
            {
                case "production": // 生产
                    url = "https://mdmsapi.parcelhub.example/v1/";
                    break;
                case "release":
                    url = "https://mdmsapi-release.parcelhub.example/v1/";
                    break;
            }

            return url;
        }

        public static string GetVenusWebUrl(string channel)
        {
            if (Server(channel) != null) return Server(channel);
            channel = (channel ?? "").ToLower();

            // The default ends in an index page with a "#/" fragment, while a Server override
            // returns a plain base ending in "/".
            string url = "http://venusweb.parcelhub.example/index.html#/";
            switch (channel)
            {
                case "production":
                    url = "http://venusweb.parcelhub.example/index.html#/";
                    break;
                case "release":
                    url = "http://venusweb-release.parcelhub.example/index.html#/";
                    break;
            }

            return url;
        }
        #endregion

        //** 获取venus地址
        public static string GetVenusUrl()
        {
            // Uses the class-level channel, already trimmed and lowercased by the static
            // constructor, so no normalising is repeated; the override read is the one for that
            // configured channel.
            if (Server(channel) != null) return Server(channel);
            string url = "https://venus.parcelhub.example";
            switch (channel)
            {
                case "production": // 生产
                    url = "https://venus.parcelhub.example";
                    break;
                case "release":// 研发主干release
                    url = "https://venus-release.parcelhub.example";
                    break;
            }

            return url;
        }

        //** 获取CDN地址
        public static string GetCDNUrl(string channel)
        {
            if (Server(channel) != null) return Server(channel);
            channel = (channel ?? "").ToLower();

            string url = "https://imco.parcelhub.example/";
            switch (channel)
            {
                case "production":
                    url = "https://imco.parcelhub.example/";
                    break;
                case "release":
                    url = "https://imco-release.parcelhub.example/";
                    break;
            }

            return url;
        }

        //** 获取SSOServerUrl地址
        public static string GetSSOServerUrl(string channel)
        {
            if (Server(channel) != null) return Server(channel);
            channel = (channel ?? "").ToLower();

            string url = "http://sso.parcelhub.example/";
            switch (channel)
            {
                case "production":
                    url = "http://sso.parcelhub.example/";
                    break;
                case "release":
                    url = "http://ssodev.parcelhub.example/";
                    break;
            }

            return url;
        }

        //** 获取CoreServicerUrl地址
        public static string GetCoreServicerUrl(string channel)
        {
            if (Server(channel) != null) return Server(channel);
            channel = (channel ?? "").ToLower();

            // Like GetUrl this has a uat001 case; any other unlisted channel gets the production
            // address.
            string url = "https://api.parcelhub.example/";
            switch (channel)
            {
                case "production":
                    url = "https://api.parcelhub.example/";
                    break;
                case "release":
                    url = "https://api-release.parcelhub.example/";
                    break;
                case "uat001":// 灰度uat001
                    url = "https://api-uat001.parcelhub.example/";
                    break;
            }

            return url;
        }

        //** 获取SSOAppId
        public static string GetSSOAppId(string channel)
        {
            // This and the two identifier lookups after it ignore Server overrides: release gets
            // its own value and any other channel the production value.
            channel = (channel ?? "").ToLower();

            string url = "<SSO_APP_ID>";
            switch (channel)
            {
                case "production":
                    url = "<SSO_APP_ID>";
                    break;
                case "release":
                    url = "<SSO_APP_ID_RELEASE>";
                    break;
            }

            return url;
        }

        //** 获取FileAppId
        public static string GetFileAppId(string channel)
        {
            channel = (channel ?? "").ToLower();

            string url = "<FILE_APP_ID>";
            switch (channel)
            {
                case "production":
                    url = "<FILE_APP_ID>";
                    break;
                case "release":
                    url = "<FILE_APP_ID_RELEASE>";
                    break;
            }

            return url;
        }

        //** 获取FileSecret
        public static string GetFileSecert(string channel)
        {
            channel = (channel ?? "").ToLower();

            string url = "<FILE_SECRET>";
            switch (channel)
            {
                case "production":
                    url = "<FILE_SECRET>";
                    break;
                case "release":
                    url = "<FILE_SECRET_RELEASE>";
                    break;
            }

            return url;
        }

        //** 获取MqttServerUrl
        public static string GetMqttServerHost(string channel)
        {
            // Returns a bare host name without scheme or slash and does not consult Server; a
            // channel matching neither case, empty included, gets the same host as release.
            channel = (channel ?? "").ToLower();

            string url = "rcm-release.parcelhub.example";
            switch (channel)
            {
                case "production":
                    url = "rcm.parcelhub.example";
                    break;
                case "release":
                    url = "rcm-release.parcelhub.example";
                    break;
            }

            return url;
        }
        #endregion

        /// <summary>
        /// 从列表中随机取一个
        /// </summary>
        /// <param name="services"></param>
        /// <returns></returns>
        public static string GetRandomService(List<string> services)
        {
            // Null or empty lists are logged and give an empty string instead of an exception, so
            // callers must check for empty.
            if (Extensions.IsNull(services) || services.Count == 0)
            {
                XTrace.WriteLine("GetRandomService 异常：列表对象为Null");
                return string.Empty;
            }

            // Next(Count) yields 0 to Count - 1, so each entry is equally likely; for three
            // entries i is 0, 1 or 2.
            int i = s_random!.Next(services.Count);
            if (i >= services.Count)
            {
                XTrace.WriteLine("s_random!.Next(services.Count - 1) 异常：每次随机不能超过集合总数");
                return string.Empty;
            }
            return services[i];
        }
    }
}
