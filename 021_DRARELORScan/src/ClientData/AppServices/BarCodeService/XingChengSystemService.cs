/*
 * Reads and writes the /Root/XingChengSystem section of the bar-code configuration file, which
 * holds a picture-saving flag and a save path as child element text. GetFromXML locates and reads
 * the file, and GetView parses the text and copies IsSavePic and PicSavePath into a
 * XingChengSystemVo. Set writes both values back into their elements and saves the file over the
 * original. Every method logs exceptions and returns null or an empty string instead of throwing.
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
    public class XingChengSystemService
    {
        public static XingChengSystemVo GetFromXML(string path)
        {
            try
            {
                var xmlpath = Path.Combine(path, BarCodeXml.XMLPath);
                // A missing file gives null with no log entry. Only read problems and an empty
                // file are logged.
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

        public static XingChengSystemVo GetView(string xmlTxt)
        {
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml(xmlTxt);
                var nodePath = "/Root/XingChengSystem";
                var list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    throw new Exception("没有节点：" + nodePath + "，数据：" + xmlTxt);
                }
                var ftpSys = new XingChengSystemVo();
                // Only the first section is read. Names are matched ignoring case, other children
                // are skipped, and a duplicated element leaves the last one's value. If the
                // IsSavePic text is not an integer, for example empty or "true", Int32.Parse
                // throws and the whole result becomes null. A missing IsSavePic leaves the field
                // as the new object had it.
                foreach (XmlNode item in list[0].ChildNodes)
                {
                    if (item.Name.EqualIgnoreCase("IsSavePic"))
                    {
                        ftpSys.IsSavePic = Int32.Parse(item.InnerText);
                    }
                    if (item.Name.EqualIgnoreCase("PicSavePath"))
                    {
                        ftpSys.PicSavePath = item.InnerText;
                    }
                }
                return ftpSys;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }

        /// <summary>
        /// Always returns an empty string. A missing file or section returns early without saving,
        /// and exceptions are logged.
        /// </summary>
        public static string Set(string path, XingChengSystemVo system)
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
                string nodePath = "/Root/XingChengSystem";
                XmlNodeList list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    XTrace.WriteLine("没有节点：" + nodePath);
                    return "";
                }
                // Only elements already present are updated. If IsSavePic or PicSavePath is absent
                // from the file, that value is not written and no element is added. Every matching
                // duplicate receives the same value.
                foreach (XmlNode item in list[0].ChildNodes)
                {
                    if (item.Name.EqualIgnoreCase("IsSavePic"))
                    {
                        item.InnerText= system.IsSavePic.ToString() ?? "";
                    }
                    if (item.Name.EqualIgnoreCase("PicSavePath"))
                    {
                        item.InnerText = system.PicSavePath;
                    }
                }
                xml.Save(xmlpath);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }
    }
}
