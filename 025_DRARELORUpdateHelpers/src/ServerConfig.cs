/*
 * Downloads the server manifest ServerConfig.xml and keeps its contents in static properties that
 * the update check reads. GetServerConfig collects the release note lines, the file server URL,
 * the version and the force and degrade settings. It then calls GetUpdateConfig, which loads the
 * per-version file list and groups its FileEntity records by file name. Entities and UpdateFiles
 * point at the same dictionary, and UpdateContents and Contents hold the same lines, except that
 * UpdateContents ends with an extra blank line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    /// <summary> 服务器配置文件
    /// </summary>
    public class ServerConfig
	{
		private static Dictionary<string, List<FileEntity>> updateFiles;
		private static List<string> updateContents;
		private static string url;
		private static string version;
        private static string degradeVersion;

		/// <summary> 将配置文件
		/// </summary>
		public static Dictionary<string, List<FileEntity>> UpdateFiles
		{
			set { updateFiles = value; }
			get { return updateFiles; }
		}

		/// <summary> 更新内容
		/// </summary>
		public static List<string> UpdateContents
		{
			set { updateContents = value; }
			get { return updateContents; }
		}

		/// <summary> 服务器地址
		/// </summary>
		public static string Url
		{
			set { url = value; }
			get { return url; }
		}

		/// <summary> 当前版本
		/// </summary>
		public static string Version
		{
			set { version = value; }
			get { return version; }
		}

        /// <summary> 降级版本
        /// </summary>
        public static string DegradeVersion
        {
            set { degradeVersion = value; }
            get { return degradeVersion; }
        }

        /// <summary>
        /// 实体对象集合（与 UpdateFiles 为同一份）
        /// </summary>
        public static Dictionary<string, List<FileEntity>> Entities { get; set; }

        /// <summary>
        /// 包括的内容集合
        /// </summary>
        public static List<string> Contents { get; set; }

        /// <summary>
        /// 是否强制更新
        /// </summary>
        public static bool Force { get; set; }

        /// <summary>
        /// 是否支持知行配置文件的降级
        /// </summary>
        public static bool Degrade { get; set; }

		/// <summary> 获取服务器配置文件
		/// </summary>
		public static void GetServerConfig()
		{
			// Both lists are recreated on every call, so contents never pile up across repeated
			// checks.
			UpdateContents = new List<string>();
            Contents = new List<string>();
            XElement root = XDocument.Load(LocalConfig.ServerDownloadUrl + "/ServerConfig.xml").Element("ServerConfig");

			if (root == null)
			{
				return;
			}

			// 获取更新内容
			XElement content = root.Element("Content");
			// Each child element's text becomes one line, whatever the child's tag.
			if (content != null)
			{
				foreach (XElement element in content.Elements())
				{
					UpdateContents.Add(element.Value);
                    Contents.Add(element.Value);
				}

				// 最后一行空行
				UpdateContents.Add("");
			}

			// 获取文件服务器地址
			Url = root.Attribute("url").Value;

			// 获取服务端配置文件
			XElement configFile = root.Element("ConfigFile");
			// When ConfigFile is missing, the method returns before GetUpdateConfig runs, so the
			// file dictionary is not rebuilt on this call.
			if (configFile == null)
			{
				return;
			}
			Version = configFile.Attribute("version").Value;
            // The older manifests name a degrade version, the newer ones carry force/degrade flags.
            DegradeVersion = configFile.Attribute("degradeversion")?.Value;
            // A missing attribute gives null through ?.Value, and Convert.ToBoolean of a null
            // string returns false. A missing flag therefore means no forced update and no
            // degrade.
            Force = Convert.ToBoolean(configFile.Attribute("force")?.Value);
            Degrade = Convert.ToBoolean(configFile.Attribute("degrade")?.Value);
            GetUpdateConfig();
		}

		private static void GetUpdateConfig()
		{
			// A new dictionary is made for each load, and Entities is pointed at it on the next
			// line, so entries added later show through both properties.
			UpdateFiles = new Dictionary<string, List<FileEntity>>();
            Entities = UpdateFiles;
			// An empty version attribute leaves the dictionary empty, which HasUpdate then reads
			// as nothing to update.
			if (string.IsNullOrEmpty(Version))
			{
				return;
			}

            // The path is Url/V/V.xml, where V is DegradeVersion when it is set and Version
            // otherwise. For example, Version 2.1 with no degrade version loads Url +
            // "/2.1/2.1.xml".
            var element = string.IsNullOrEmpty(DegradeVersion)
                              ? XDocument.Load(Url + "/" + Version + "/" + Version + ".xml")
                              : XDocument.Load(Url + "/" + DegradeVersion + "/" + DegradeVersion + ".xml");

			XElement root = element.Element("Server");
			if (root == null)
			{
				return;
			}

			foreach (XElement file in root.Elements())
			{
				// Each child of a file element is one available version of that file. Name comes
				// from the parent, and the size text must parse as a 32-bit integer or
				// Convert.ToInt32 throws.
				var files = file.Elements().Select(version => new FileEntity
				{
					Name = file.Attribute("name").Value,
					Version = version.Element("version").Value, 
					Hash = version.Element("hash").Value,
					Path = version.Element("path").Value,
					Remark= version.Element("remark").Value,
                    Size = Convert.ToInt32(version.Element("size").Value)
				}).ToList();
				// When two file elements share a name, only the first one's versions are kept.
				if (!UpdateFiles.ContainsKey(file.Attribute("name").Value))
				{
					UpdateFiles.Add(file.Attribute("name").Value, files);
				}
			}
		}
	}
}
