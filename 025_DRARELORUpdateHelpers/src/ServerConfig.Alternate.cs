using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 服务器端配置
    /// </summary>
    public class ServerConfig
    {
        /// <summary>
        /// 实体对象集合
        /// </summary>
        public static Dictionary<string, List<CyvaVik.Update.FileEntity>> Entities { get; set; }
        /// <summary>
        /// 包括的内容集合
        /// </summary>
        public static List<string> Contents { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public static string Url { get; set; }
        /// <summary>
        /// 配置文件版本
        /// </summary>
        public static string Version { get; set; }
        /// <summary>
        /// 是否强制更新
        /// </summary>
        public static bool Force { get; set; }

        /// <summary>
        /// 是否支持知行配置文件的降级
        /// </summary>
        public static bool Degrade { get; set; }

        /// <summary>
        /// 获取远程升级配置文件
        /// </summary>
        public static void GetServerConfig()
        {
            Contents = new List<string>();
            XDocument doc = XDocument.Load(LocalConfig.ServerDownloadUrl + "/ServerConfig.xml");
            XElement configElement = doc.Element("ServerConfig");
            if (configElement == null)
            {
                return;
            }
            XElement contentElement = configElement.Element("Content");
            if (contentElement != null)
            {
                foreach (XElement element in contentElement.Elements())
                {
                    Contents.Add(element.Value);
                }
            }

            Url = configElement.Attribute("url").Value;
            XElement fileElement = configElement.Element("ConfigFile");
            if (fileElement == null)
            {
                return;
            }
            Version = fileElement.Attribute("version").Value;
            Force = Convert.ToBoolean(fileElement.Attribute("force").Value);
            Degrade = Convert.ToBoolean(fileElement.Attribute("degrade").Value);
            GetUpdateConfig();
        }

        /// <summary>
        /// 获取更新文件配置
        /// </summary>
        private static void GetUpdateConfig()
        {
            Entities = new Dictionary<string, List<CyvaVik.Update.FileEntity>>();
            if (string.IsNullOrEmpty(Version))
            {
                return;
            }
            XDocument doc = XDocument.Load(Url + "/" + Version + "/" + Version + ".xml");
            XElement configElement = doc.Element("Server");
            if (configElement == null)
            {
                return;
            }
            foreach (XElement element in configElement.Elements())
            {
                List<CyvaVik.Update.FileEntity> list = element.Elements().Select(version => new CyvaVik.Update.FileEntity
                {
                    Name = element.Attribute("name").Value,
                    Version = version.Element("version").Value,
                    Hash = version.Element("hash").Value,
                    Path = version.Element("path").Value,
                    Remark = version.Element("remark").Value,
                    Size = Convert.ToInt32(version.Element("size").Value)
                }).ToList();
                if (!Entities.ContainsKey(element.Attribute("name").Value))
                {
                    Entities.Add(element.Attribute("name").Value, list);
                }
            }
        }
    }
}
