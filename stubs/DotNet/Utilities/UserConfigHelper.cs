// Stand-in for DotNet.Utilities.UserConfigHelper / ConfigHelper / ConfigurationHelper, written from this code's calls.
// The user settings live in UserConfig.xml in the exe folder:
//   <Configuration><appSettings><add key="WebApiUrl" value="http://127.0.0.1:8765/" /> ...</appSettings></Configuration>
// GetConfig() loads every key into the BaseSystemInfo property of the same name (other keys are read by GetValue);
// SetValue/SaveConfig write the file back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace DotNet.Utilities
{
    public static class UserConfigHelper
    {
        public const string FileName = "UserConfig.xml";
        private static readonly object Sync = new object();

        /// <summary>Where the file is read from: the exe folder's UserConfig.xml.</summary>
        public static string FilePath
        {
            get { return Path.Combine(BaseSystemInfo.StartupPath, FileName); }
        }

        private static XmlDocument Load()
        {
            var document = new XmlDocument();
            if (File.Exists(FilePath))
            {
                document.Load(FilePath);
            }
            else
            {
                document.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Configuration><appSettings /></Configuration>");
            }
            return document;
        }

        private static XmlElement Settings(XmlDocument document)
        {
            var settings = document.DocumentElement.SelectSingleNode("appSettings") as XmlElement;
            if (settings == null)
            {
                settings = document.CreateElement("appSettings");
                document.DocumentElement.AppendChild(settings);
            }
            return settings;
        }

        private static XmlElement Find(XmlElement settings, string key)
        {
            foreach (XmlNode node in settings.ChildNodes)
            {
                var element = node as XmlElement;
                if (element != null && element.Name == "add" && string.Equals(element.GetAttribute("key"), key, StringComparison.OrdinalIgnoreCase))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>All keys and values of the file.</summary>
        public static Dictionary<string, string> GetValues()
        {
            lock (Sync)
            {
                var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var settings = Settings(Load());
                foreach (XmlNode node in settings.ChildNodes)
                {
                    var element = node as XmlElement;
                    if (element != null && element.Name == "add")
                    {
                        values[element.GetAttribute("key")] = element.GetAttribute("value");
                    }
                }
                return values;
            }
        }

        public static bool Exists(string key)
        {
            return GetValues().ContainsKey(key);
        }

        public static string GetValue(string key)
        {
            string value;
            return GetValues().TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>A value; when encrypted is true the stored text is encrypted (SecretUtil) and is decrypted here.</summary>
        public static string GetValue(string key, bool encrypted)
        {
            string value = GetValue(key);
            if (encrypted && !string.IsNullOrEmpty(value))
            {
                value = SecretUtil.Decrypt(value);
            }
            return value;
        }

        public static void SetValue(string key, string value)
        {
            SetValue(key, value, false);
        }

        /// <summary>Writes one key to the file; encrypted stores the value encrypted.</summary>
        public static void SetValue(string key, string value, bool encrypted)
        {
            lock (Sync)
            {
                var document = Load();
                var settings = Settings(document);
                var element = Find(settings, key);
                if (element == null)
                {
                    element = document.CreateElement("add");
                    element.SetAttribute("key", key);
                    settings.AppendChild(element);
                }
                element.SetAttribute("value", encrypted && !string.IsNullOrEmpty(value) ? SecretUtil.Encrypt(value) : (value ?? string.Empty));
                document.Save(FilePath);
            }
        }

        private static IEnumerable<PropertyInfo> SettingProperties()
        {
            return typeof(BaseSystemInfo).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.CanRead && p.CanWrite && IsSimple(p.PropertyType));
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(decimal) || type == typeof(DateTime);
        }

        /// <summary>Loads the file into BaseSystemInfo: each key that names one of its settings sets it.</summary>
        public static void GetConfig()
        {
            var values = GetValues();
            foreach (var property in SettingProperties())
            {
                string text;
                if (!values.TryGetValue(property.Name, out text)) continue;
                try
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    object value;
                    if (type == typeof(string)) value = text;
                    else if (string.IsNullOrEmpty(text)) continue;
                    else if (type.IsEnum) value = Enum.Parse(type, text, true);
                    else value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
                    property.SetValue(null, value, null);
                }
                catch (Exception exception)
                {
                    LogUtil.WriteException(exception);
                }
            }
        }

        /// <summary>Writes the BaseSystemInfo settings named in the file back to it.</summary>
        public static void SaveConfig()
        {
            var values = GetValues();
            foreach (var property in SettingProperties())
            {
                if (!values.ContainsKey(property.Name)) continue;
                object value = property.GetValue(null, null);
                SetValue(property.Name, value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }

    /// <summary>The exe's .config appSettings (encrypted values are decrypted when asked).</summary>
    public static class ConfigurationHelper
    {
        public static string AppSettings(string key)
        {
            return AppSettings(key, false);
        }

        public static string AppSettings(string key, bool encrypted)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                value = UserConfigHelper.GetValue(key);
            }
            if (encrypted && !string.IsNullOrEmpty(value))
            {
                value = SecretUtil.Decrypt(value);
            }
            return value ?? string.Empty;
        }
    }

    /// <summary>Program settings from the exe's .config appSettings, then UserConfig.xml.</summary>
    public static class ConfigHelper
    {
        public static string GetConfigString(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                value = UserConfigHelper.GetValue(key);
            }
            return value ?? string.Empty;
        }

        public static int GetConfigInt(string key)
        {
            int value;
            return int.TryParse(GetConfigString(key), out value) ? value : 0;
        }

        public static bool GetConfigBool(string key)
        {
            string value = GetConfigString(key);
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        public static string GetConnectionString(string key)
        {
            var setting = ConfigurationManager.ConnectionStrings[key];
            return setting != null ? setting.ConnectionString : GetConfigString(key);
        }

        /// <summary>Folder that exported files go to: the SaveFilePath setting, else the exe folder's Export.</summary>
        public static string SaveFilePath
        {
            get
            {
                string path = GetConfigString("SaveFilePath");
                return string.IsNullOrEmpty(path) ? Path.Combine(BaseSystemInfo.StartupPath, "Export") : path;
            }
        }

        /// <summary>Grid print font: PrintGridFont setting ("name,size"), else the default font.</summary>
        public static Font PrintGridFont
        {
            get
            {
                string text = GetConfigString("PrintGridFont");
                if (!string.IsNullOrEmpty(text))
                {
                    try { return (Font)new FontConverter().ConvertFromInvariantString(text); } catch (Exception) { }
                }
                return SystemFonts.DefaultFont;
            }
            set
            {
                UserConfigHelper.SetValue("PrintGridFont", value == null ? string.Empty : new FontConverter().ConvertToInvariantString(value));
            }
        }

        /// <summary>Counts a visit to a form (page view) in the log.</summary>
        public static void RecordFormPV(string formName)
        {
            LogUtil.WriteInfo("PV " + formName);
        }
    }
}
