/*
 * Reads a client XML config into a ScanCfgModel holding a channel and a list of service entries,
 * and separately supplies fixed service entries whose hosts are chosen by that channel. GetScanCfg
 * returns null rather than throwing whenever the file is missing, empty or unreadable, so callers
 * must check before using Channel or Services. The public List* methods each wrap one
 * channel-specific host in a single-item list, and GetLblCostColor turns a measured latency into a
 * display color. The class is stateless, so its static methods can be called in any order.
 */
using ScanServiceCheckApp.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

namespace ScanServiceCheckApp.Services
{
    /// <summary>
    /// 公用服务
    /// </summary>
    public class CommonService
    {
        /// <summary>
        /// 获取扫描Cfg
        /// </summary>
        /// <returns></returns>
        public static ScanCfgModel GetScanCfg()
        {
            ScanCfgModel result = new ScanCfgModel();

            try
            {
                // The relative path is combined with the application base directory, so for a base
                // of C:\App\bin\ the file looked up is C:\App\Config\Client.config, a sibling of
                // the application folder.
                string filePath = @"../Config/Client.config";
                string cfgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath);
                if (!File.Exists(cfgPath))
                {
                    return null;
                }

                string cfgContent = File.ReadAllText(cfgPath);
                if (string.IsNullOrEmpty(cfgContent))
                {
                    return null;
                }

                XmlDocument cfgDocument = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the file.
                cfgDocument.XmlResolver = null;
                // Malformed XML throws here and ends up in the catch below, which returns null.
                cfgDocument.LoadXml(cfgContent);

                // Only the first /Setting/Channel element counts; if it is absent the chain yields
                // null, which the Get*Url helpers treat as an empty channel and so map to their
                // default hosts.
                string channel = cfgDocument.SelectNodes("/Setting/Channel")?.Cast<XmlNode>()?.FirstOrDefault()?.InnerText?.Trim();
                result.Channel = channel;

                XmlNode serviceNode = cfgDocument.SelectNodes("/Setting/Services")?.Cast<XmlNode>()?.FirstOrDefault();
                // Without a Services element, result.Services stays null rather than becoming an
                // empty list.
                if (serviceNode != null)
                {
                    var childNodes = serviceNode.ChildNodes?.Cast<XmlNode>();
                    List<UCItemModel> services = new List<UCItemModel>();
                    foreach (XmlNode item in childNodes)
                    {
                        // Whitespace, comment and text nodes are skipped; any element is accepted
                        // whatever its tag name.
                        if (item.NodeType == XmlNodeType.Element)
                        {
                            UCItemModel ucItemModel = new UCItemModel();
                            // Attribute names match case-insensitively, unknown attributes are
                            // ignored, and a repeated attribute overwrites the earlier value; an
                            // element with neither attribute is still added with null Title and
                            // Domain.
                            foreach (XmlAttribute attr in item.Attributes)
                            {
                                if (attr.Name.Equals("Name", StringComparison.OrdinalIgnoreCase))
                                {
                                    ucItemModel.Title = attr.Value;
                                }
                                else if (attr.Name.Equals("Address", StringComparison.OrdinalIgnoreCase))
                                {
                                    ucItemModel.Domain = attr.Value;
                                }
                            }

                            services.Add(ucItemModel);
                        }
                    }

                    result.Services = services;
                }


                return result;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the null return, so callers cannot tell
                // a parse error from a missing file.
                XLogHelper.LogError(ex);
            }

            return null;
        }
        /// <summary>
        /// 查询星盘地址
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static IList<UCItemModel> ListVenusUrl(string channel)
        {
            // Each List* helper pairs a fixed title with the channel's host in a one-item list.
            string title = "星盘Venus";
            string channelVenusHost = GetVenusUrl(channel);

            return new List<UCItemModel>()
            {
                new UCItemModel()
                {
                    Title = title,
                    Domain = channelVenusHost
                }
            };
        }
        /// <summary>
        /// 查询核心地址
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static IList<UCItemModel> ListCoreUrl(string channel)
        {
            string title = "扫描核心";
            string channelCoreHost = GetCoreServicerUrl(channel);

            return new List<UCItemModel>()
            {
                new UCItemModel()
                {
                    Title = title,
                    Domain = channelCoreHost
                }
            };
        }
        /// <summary>
        /// 查询CDN_dfs域名
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static IList<UCItemModel> ListDfsUrl(string channel)
        {
            string title = "远程文件存储";
            string channelHost = GetCDNUrl(channel);

            return new List<UCItemModel>()
            {
                new UCItemModel()
                {
                    Title = title,
                    Domain = channelHost
                }
            };
        }
        /// <summary>
        /// 获取 Cost 颜色
        /// </summary>
        /// <param name="costMs"></param>
        /// <returns></returns>
        public static Color GetLblCostColor(long costMs)
        {
            // Ranges: 0–149 ms is green, 150–1199 orange, and 1200 or more red; for example 150
            // gives orange, while any negative value such as -1 falls through to grey.
            if (costMs >= 0 && costMs < 150)
            {
                return Color.FromArgb(0, 255, 0);
            }
            else if (costMs >= 150 && costMs < 1200)
            {
                return Color.FromArgb(255, 165, 0);
            }
            else if (costMs >= 1200)
            {
                return Color.FromArgb(255, 0, 0);
            }

            return Color.FromArgb(102, 102, 102);
        }
        /// <summary>
        /// 获取星盘Venus Host
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        private static string GetVenusUrl(string channel)
        {
            // A null channel becomes empty, and lowercasing makes matching case-insensitive, so
            // "Beta" selects the test host; any unrecognised value keeps the default.
            channel = (channel ?? "").ToLower();
            string host = "https://venus.prod.example";
            switch (channel)
            {
                case "beta":
                case "develop":
                    host = "http://venus-fat.test.example";
                    break;
                default:
                    break;
            }

            return host;
        }
        /// <summary>
        /// 获取核心服务Host
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static string GetCoreServicerUrl(string channel)
        {
            channel = (channel ?? "").ToLower();
            string host = "https://transfer.gw.prod.example";
            switch (channel)
            {
                // "beta" and "develop" map to the same host, "preview" to its own, and everything
                // else keeps the default.
                case "beta":
                    host = @"https://transfer.gw-test.test.example";
                    break;
                case "develop":
                    host = @"https://transfer.gw-test.test.example";
                    break;
                case "preview":
                    host = @"https://scan-stg.prod.example";
                    break;
                default:
                    break;
            }

            return host;
        }
        /// <summary>
        /// 获取CDN展示URL
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static string GetCDNUrl(string channel)
        {
            // Only "beta" and "develop" are mapped here; "preview" and any other value get the
            // default host.
            channel = (channel ?? "").ToLower();
            string host = "https://fs-auto.prod.example";
            switch (channel)
            {
                case "beta":
                    host = "http://fs.test.example";
                    break;
                case "develop":
                    host = "http://fs.test.example";
                    break;
                default:
                    break;
            }

            return host;
        }
    }
}
