/*
 * Loads the FTP picture settings from the bar-code XML configuration into a PictureBarCodeFtpVO
 * and writes them back into the same file. Both GetFromXML overloads only locate and read the
 * file, then hand the text to GetView. GetView finds the first
 * /Root/BarCodeService/BarCodeFTPService node and lets BarCodeXml fill the object from its
 * PictureBarCodeFtpVO children. Set reloads the file, passes each grandchild through SetXml to
 * BarCodeXml.SetXml, and saves the document over the original path.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Utilities;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    /// <summary>
    /// Reads and writes the PictureBarCodeFtpVO section of DRARELOR.Scan.BarCodeConfig.xml; every
    /// failure is logged and turned into a null or empty result.
    /// </summary>
    public class BarCodeFTPService
    {
        /// <summary>
        /// Combines the caller's folder with BarCodeXml.XMLPath. A missing or empty file is raised
        /// as an exception only so that the catch below logs it, and the method then returns null.
        /// GetView catches its own errors, so this catch only sees file-access failures.
        /// </summary>
        public static PictureBarCodeFtpVO GetFromXML(string path)
        {
            try
            {
                var xmlpath = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(xmlpath))
                {
                    throw new FileNotFoundException(xmlpath);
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
        /// Works like the path overload but resolves against Environment.CurrentDirectory, so the
        /// result depends on the process's working directory at call time, which need not be the
        /// executable's folder.
        /// </summary>
        public static PictureBarCodeFtpVO GetFromXML()
        {
            try
            {
                var path = Environment.CurrentDirectory;
                var xmlpath = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(xmlpath))
                {
                    throw new FileNotFoundException(xmlpath);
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
        /// Parses XML text rather than a file, so it can be called directly with content obtained
        /// elsewhere. A parse error or a missing section is logged and yields null. A section with
        /// no PictureBarCodeFtpVO child yields a new, unfilled object rather than null.
        /// </summary>
        public static PictureBarCodeFtpVO GetView(string xmlTxt)
        {
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml(xmlTxt);
                var nodePath = "/Root/BarCodeService/BarCodeFTPService";
                var list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    throw new Exception("没有节点：" + nodePath + "，数据：" + xmlTxt);
                }
                var ftpSys = new PictureBarCodeFtpVO();
                // Only the first matching section is read, and any further BarCodeFTPService nodes
                // are ignored. The child name is matched ignoring case. If several
                // PictureBarCodeFtpVO children exist, each is applied in document order to the
                // same object, so the last one is applied last.
                foreach (XmlNode item in list[0].ChildNodes)
                {
                    if (item.Name.EqualIgnoreCase("PictureBarCodeFtpVO"))
                    {
                        var code = item.ChildNodes.Cast<XmlNode>().ToList();
                        BarCodeXml.GetXml<PictureBarCodeFtpVO>(ftpSys, code);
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
        /// Rewrites the configuration file in place from system. The return value is an empty
        /// string on every path, success or failure, so only the log shows whether the save
        /// happened. A missing file or section returns before anything is written.
        /// </summary>
        public static string Set(string path, PictureBarCodeFtpVO system)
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
                string nodePath = "/Root/BarCodeService/BarCodeFTPService";
                XmlNodeList list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    XTrace.WriteLine("没有节点：" + nodePath);
                    return "";
                }
                foreach (XmlNode item in list[0].ChildNodes)
                {
                    if (item.Name.EqualIgnoreCase("PictureBarCodeFtpVO"))
                    {
                        SetXml(item, system);
                    }
                }
                // Save runs only after all nodes are updated, so an exception anywhere earlier
                // leaves the file on disk untouched.
                xml.Save(xmlpath);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        /// <summary>
        /// Hands every child of the PictureBarCodeFtpVO node, including comment or text nodes, to
        /// BarCodeXml.SetXml, leaving the mapping of each child from system to that method.
        /// </summary>
        private static void SetXml(XmlNode node, PictureBarCodeFtpVO system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml<PictureBarCodeFtpVO>(system, item);
            }
        }
    }
}
