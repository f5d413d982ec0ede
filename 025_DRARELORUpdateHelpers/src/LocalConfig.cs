using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    public class LocalConfig
    {
        public static string ServerDownloadUrl { get; set; }

        public static string ApplicationName { get; set; }

        public static List<FileEntity> UpdateEntities { get; set; }

        public static List<FileEntity> SaveEntities { get; set; }

        public static string Version { get; set; }


        public static void GetLocalConfig()
        {
            try
            {
                XDocument root = XDocument.Load(SystemInfoHelper.LocalConfigPath);

                XElement rootElement1 = root.Element("Local");
                if (rootElement1 != null)
                {
                    var xServerDownloadUrlElement = rootElement1.Element("ServerDownUrl");
                    if (xServerDownloadUrlElement != null)
                    {
                        ServerDownloadUrl = xServerDownloadUrlElement.Attribute("url").Value;
                    }
                }

                XElement rootElement2 = root.Element("Local");
                if (rootElement2 != null)
                {
                    var xApplicationNameElement = rootElement2.Element("ApplicationName");
                    if (xApplicationNameElement != null)
                    {
                        ApplicationName = xApplicationNameElement.Attribute("name").Value;
                    }

                    var xVersionElement = rootElement2.Element("Version");
                    if (xVersionElement != null)
                    {
                        Version = xVersionElement.Value;
                    }
                }

                //配置中的补丁信息
                UpdateEntities = new List<FileEntity>();
                SaveEntities = new List<FileEntity>();
                XElement rootElement3 = root.Element("Local");
                if (rootElement3 != null)
                {
                    XElement filesElement = rootElement3.Element("Files");
                    if (filesElement != null)
                    {
                        foreach (XElement item in filesElement.Elements())
                        {
                            UpdateEntities.Add(new FileEntity()
                            {
                                Name = item.Attribute("name").Value,
                                Version = item.Attribute("version").Value
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SetDefaultConfig();
                MailHelper.SendDetailMail(ex.Message);
                LogHelper.WriteException(ex);
            }
        }


        /// <summary>
        /// 更新本地配置
        /// </summary>
        public static void UpdateLocalConfig()
        {
            try
            {
                XDocument root = XDocument.Load(SystemInfoHelper.LocalConfigPath);
                XElement rootElement1 = root.Element("Local");
                if (rootElement1 != null)
                {
                    XElement xServerDownloadUrlElement = rootElement1.Element("ServerDownUrl");
                    if (xServerDownloadUrlElement != null)
                    {
                        xServerDownloadUrlElement.Attribute("url").Value = ServerDownloadUrl;
                    }
                }

                XElement rootElement2 = root.Element("Local");
                if (rootElement2 != null)
                {
                    var xApplicationNameElement = rootElement2.Element("ApplicationName");
                    if (xApplicationNameElement != null)
                    {
                        xApplicationNameElement.Attribute("name").Value = ApplicationName;
                    }

                    var xVersionElement = rootElement2.Element("Version");
                    if (xVersionElement != null)
                    {
                        xVersionElement.Value = ServerConfig.Version;
                    }
                }

                XElement rootElement0 = root.Element("Local");
                if (rootElement0 != null)
                {
                    //从配置将中找到更新的实体，
                    XElement filesElement = rootElement0.Element("Files");
                    SaveEntities.ForEach(m =>
                    {
                        bool isUse = false;
                        if (filesElement != null)
                            foreach (XElement item in filesElement.Elements())
                            {
                                if (item.Attribute("name").Value.Equals(m.Name))
                                {
                                    isUse = true;
                                    item.Attribute("version").Value = m.Version;
                                    break;
                                }
                            }

                        if (!isUse)
                        {
                            var xFileElement = new XElement("file"
                                , new XAttribute("name", m.Name)
                                , new XAttribute("version", m.Version));

                            var xElements = rootElement0.Element("Files");

                            if (xElements != null)
                                xElements.Add(xFileElement);
                        }
                    });
                }
                root.Save(SystemInfoHelper.LocalConfigPath);
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
                LogHelper.WriteException(ex);
            }
        }

        public static void SetDefaultConfig()
        {

            //node
            XElement serverDownUrlElement = new XElement("ServerDownUrl", new XAttribute("url", "http://update.example:88/update/JalsaZo/"));
            XElement applicationNameElement = new XElement("ApplicationName", new XAttribute("name", "DRARELOR.CyvaVik.exe"));
            XElement versionElement = new XElement("Version", "6.2015.05.22");

            XElement filesElement = new XElement("Files");

            XElement rootElement = new XElement("Local", serverDownUrlElement, applicationNameElement, versionElement, filesElement);
            rootElement.Save(SystemInfoHelper.LocalConfigPath);

            GetLocalConfig();
        }
    }
}
