/*
 * Reads and writes the Roller section of the XML configuration file at BarCodeXml.XMLPath under
 * the process's current directory. GetFromXML loads the file text and passes it to GetView.
 * GetView gives the children of each serial and device group under /Root/Roller, together with one
 * new RollerVo, to BarCodeXml.GetXml. Set hands each child of those groups to BarCodeXml.SetXml
 * with the given RollerVo and saves the document back over the same file. Each public method
 * catches its own exceptions and logs them through XTrace instead of throwing.
 */
using NewLife;
using NewLife.Log;
using System;
using System.IO;
using System.Linq;
using System.Xml;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    public class RollerService
    {
        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <returns></returns>
        public static RollerVo GetFromXML()
        {
            try
            {
                // The current directory of the process need not be the folder of the executable,
                // so whether the file is found depends on the working directory at the time of the
                // call.
                var path = Path.Combine(Environment.CurrentDirectory, BarCodeXml.XMLPath);
                if (!File.Exists(path))
                {
                    // This and the empty-text exception below are thrown only to reach the catch
                    // block, so the caller gets null with the error logged and never sees the
                    // exception.
                    throw new FileNotFoundException(path);
                }
                var xmlTxt = File.ReadAllText(path);
                if (xmlTxt.IsNullOrEmpty())
                {
                    throw new Exception("获取XML为空,请检查xml文件:" + path);
                }
                return GetView(xmlTxt);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }

        public static RollerVo GetView(string xmlTxt)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlTxt);
                // XPath matching is case-sensitive, so Root and Roller must be spelled with
                // exactly this case, unlike the group names below.
                var select = "/Root/Roller";
                var nodeList = doc.SelectNodes(select);
                if (nodeList.Count == 0)
                {
                    throw new Exception("未找到XML节点:" + select + "\r\nxml文件内容:" + xmlTxt);
                }
                // Only the first Roller node is read, and every group's child nodes reach GetXml
                // together with this same instance.
                RollerVo roller = new RollerVo();
                //Roller
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (node.Name.EqualIgnoreCase("serial"))
                    {
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                    if (node.Name.EqualIgnoreCase("device"))
                    {
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                }
                return roller;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }


        /// <summary>
        /// 根据VO设置XML 返回xml文件内容
        /// </summary>
        /// <param name="roller"></param>
        /// <returns></returns>
        public static string Set(RollerVo roller)
        {
            try
            {
                var path = Path.Combine(Environment.CurrentDirectory, BarCodeXml.XMLPath);
                if (!File.Exists(path))
                {
                    XTrace.WriteLine("未找到XML文件:" + path);
                    return "";
                }
                var xmlText = File.ReadAllText(path);
                XmlDocument doc = new XmlDocument();
                // Empty file text is not checked first here; LoadXml throws on it, and the catch
                // then returns an empty string.
                doc.LoadXml(xmlText);
                var select = "/Root/Roller";
                var nodeList = doc.SelectNodes(select);
                if (nodeList.Count == 0)
                {
                    XTrace.WriteLine("未找到XML节点:" + select);
                    return "";
                }
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (node.Name.EqualIgnoreCase("serial"))
                    {
                        SetXmlSerialConfig(node, roller);
                    }
                    if (node.Name.EqualIgnoreCase("device"))
                    {
                        SetXmlBldcmConfig(node, roller);
                    }
                }
                // The result is the file as read back after saving, not a string built from the
                // in-memory document.
                doc.Save(path);
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        /// <summary>
        /// Forwards every child node of the serial group to BarCodeXml.SetXml; SetXmlBldcmConfig
        /// does the same for the device group.
        /// </summary>
        private static void SetXmlSerialConfig(XmlNode node, RollerVo roller)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(roller, item);
            }
        }
        private static void SetXmlBldcmConfig(XmlNode node, RollerVo roller)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(roller, item);
            }
        }
    }
}
