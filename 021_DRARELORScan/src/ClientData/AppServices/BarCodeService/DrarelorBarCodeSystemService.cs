/*
 * Loads the /Root/DrarelorBarCodeSystem section of the bar-code configuration file into a
 * DrarelorBarCodeSystemVo and writes it back. GetFromXML reads the file and delegates to GetView,
 * which feeds each child element of the section to BarCodeXml.GetXmlInnerText. Set reloads the
 * file, pushes each child through SetXml to BarCodeXml.SetXmlInnerText, and saves over the same
 * path. Failures are logged and end in null or an empty string.
 */
using System;
using System.IO;
using System.Xml;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Utilities;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    /// <summary>
    /// Handles the DrarelorBarCodeSystem section, mapping every child element's inner text to the
    /// object through BarCodeXml.
    /// </summary>
    public class DrarelorBarCodeSystemService
    {
        /// <summary>
        /// A missing file returns null without logging. An empty file is raised as an exception so
        /// the catch logs it before returning null.
        /// </summary>
        public static DrarelorBarCodeSystemVo GetFromXML(string path)
        {
            try
            {
                var xmlpath = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(xmlpath))
                {
                    return null;
                }
                    
                var xmlTxt = File.ReadAllText(xmlpath);
                if (xmlTxt.IsNullOrEmpty())
                {
                    throw new Exception("读取文件失败" + xmlpath);
                }
                return GetView(xmlTxt);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }

        /// <summary>
        /// Accepts XML text, so it works without touching disk. Invalid XML or a missing section
        /// returns null. A section with no children returns a new object with untouched values.
        /// </summary>
        public static DrarelorBarCodeSystemVo GetView(string xmlTxt)
        {
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml(xmlTxt);
                var nodePath = "/Root/DrarelorBarCodeSystem";
                var list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    throw new Exception("没有节点：" + nodePath + "，数据：" + xmlTxt);
                }
                var xDrarelorBarCodeSystemVo = new DrarelorBarCodeSystemVo();
                // Every child of the first DrarelorBarCodeSystem node is passed on; the mapping
                // decides which names it uses.
                foreach (XmlNode item in list[0].ChildNodes)
                {
                    BarCodeXml.GetXmlInnerText<DrarelorBarCodeSystemVo>(xDrarelorBarCodeSystemVo, item);
                }
                return xDrarelorBarCodeSystemVo;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }

        /// <summary>
        /// Only the first DrarelorBarCodeSystem node is updated. The method returns an empty string
        /// on every path, so callers learn about failures only from the log.
        /// </summary>
        public static string Set(string path, DrarelorBarCodeSystemVo system)
        {
            try
            {
                string xmlpath = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(xmlpath))
                {
                    XTrace.WriteLine("文件不存在" + xmlpath);
                    return "";
                }
                string xmlTxt = File.ReadAllText(xmlpath);
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(xmlTxt);
                string nodePath = "/Root/DrarelorBarCodeSystem";
                XmlNodeList list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    XTrace.WriteLine("没有节点：");
                    return "";
                }
                foreach (XmlNode item in list[0].ChildNodes)
                {
                    SetXml(item, system);
                }
                // Saving happens only after every child has been processed, so an exception from
                // any child skips the save and leaves the file unchanged.
                xml.Save(xmlpath);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        /// <summary>
        /// Passes the child element itself, not its children, to BarCodeXml.SetXmlInnerText. The
        /// FTP service's SetXml differs here, because it walks one level deeper.
        /// </summary>
        private static void SetXml(XmlNode node, DrarelorBarCodeSystemVo system)
        {
            BarCodeXml.SetXmlInnerText<DrarelorBarCodeSystemVo>(system, node);
        }
    }
}
