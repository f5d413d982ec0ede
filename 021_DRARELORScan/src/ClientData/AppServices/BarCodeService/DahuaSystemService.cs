/*
 * Loads and saves settings kept in a DahuaSystem.XML file inside a given folder. GetFromXML reads
 * the file and hands its text to GetView, which fills a DahuaSystemVo from the children of the
 * first BarCode element under the first DKVersion element and from the MaxUploadTimes attribute of
 * DKResetTime. Set and SetUploadTimes each reload the file, change the matching nodes in memory
 * and save the whole document back over it. Every method catches its own exceptions and logs them,
 * so callers see null, an empty string or nothing at all instead of an exception.
 */
using System;

using System.IO;
using System.Linq;

using System.Xml;
using NewLife;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    public class DahuaSystemService
    {
        public static DahuaSystemVo GetFromXML(string path)
        {
            try
            {
                string filename = Path.Combine(path, "DahuaSystem.XML");
                // A missing file returns null without logging, while an empty file throws below
                // and is logged before null is returned, so callers cannot tell these two cases
                // apart.
                if (!File.Exists(filename))
                {
                    return null;
                }
                string xml = File.ReadAllText(filename);
                if (string.IsNullOrEmpty(xml))
                {
                    throw new Exception("找不到或读取不到XML文件：" + filename);
                }
                return GetView(xml);
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return null;
        }
        public static DahuaSystemVo GetView(string xmlTxt)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlTxt);
                string xpath = "//DKVersion";
                XmlNodeList nodeList = xmlDoc.SelectNodes(xpath);
                if (nodeList.Count == 0)
                {
                    throw new Exception("找不到节点：" + xpath + " '\r\n XML:" + xmlTxt);
                }
                DahuaSystemVo obj = new DahuaSystemVo();
                // Only the first DKVersion match is used, and only its first BarCode child counts
                // because of the break; if there is no BarCode child, obj keeps its default
                // values.
                foreach (XmlNode DKVersionNode in nodeList[0].ChildNodes)
                {
                    if (DKVersionNode.Name.EqualIgnoreCase("BarCode"))
                    {
                        // The children are copied into a list and passed to BarCodeXml, which
                        // reads them into obj.
                        var nodes = DKVersionNode.ChildNodes.Cast<XmlNode>().ToList();
                        BarCodeXml.GetXmlInnerText(obj, nodes);
                        break;
                    }
                }
                XmlNode nodeMaxUploadTimes = xmlDoc.SelectSingleNode("//DKResetTime");
                if (nodeMaxUploadTimes != null)
                {
                    XmlAttribute attrMaxUploadTimes = nodeMaxUploadTimes.Attributes["MaxUploadTimes"];
                    if (attrMaxUploadTimes != null)
                    {
                        // int.Parse throws on a value such as "abc", and the catch then returns
                        // null for the whole object, not just a missing MaxUploadTimes.
                        obj.MaxUploadTimes = int.Parse(attrMaxUploadTimes.Value);
                    }
                }
                return obj;

            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return null;
        }

        /// <summary>
        /// Every path returns an empty string, so the result does not show whether the save
        /// happened; failures appear only in the log.
        /// </summary>
        public static string Set(string path, DahuaSystemVo system)
        {
            try
            {
                string filename = Path.Combine(path, "DahuaSystem.XML");
                if (!File.Exists(filename))
                {
                    NewLife.Log.XTrace.WriteLine("找不到XML文件：" + filename);
                    return "";
                }
                string xml = File.ReadAllText(filename);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);
                string xpath = "//DKVersion";
                XmlNodeList nodeList = xmlDoc.SelectNodes(xpath);
                if (nodeList.Count <= 0)
                {
                    NewLife.Log.XTrace.WriteLine("找不到节点：" + xpath);
                    return "";
                }
                foreach (XmlNode DKVersionNode in nodeList[0].ChildNodes)
                {
                    if (DKVersionNode.Name.EqualIgnoreCase("BarCode"))
                    {
                        SetXml(DKVersionNode, system);
                        break;
                    }
                }
                // The document is saved even when no BarCode child was found, which rewrites the
                // file without changing its settings.
                xmlDoc.Save(filename);
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return "";
        }
        private static void SetXml(XmlNode node, DahuaSystemVo system)
        {
            foreach (XmlNode nd in node.ChildNodes)
            {
                // Each child of BarCode is passed to BarCodeXml along with the object, so that it
                // can write that value into the node.
                BarCodeXml.SetXmlInnerText(system, nd);
            }
        }

        public static void SetUploadTimes(string path, int maxUploadTimes)
        {
            try
            {
                string filename = Path.Combine(path, "DahuaSystem.XML");
                if (!File.Exists(filename))
                {
                    NewLife.Log.XTrace.WriteLine("找不到XML文件：" + filename);
                    return;
                }
                string xml = File.ReadAllText(filename);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                XmlNode nodeDKResetTime = xmlDoc.SelectSingleNode("//DKResetTime");
                if (nodeDKResetTime != null)
                {
                    XmlAttribute attrDKResetTime = nodeDKResetTime.Attributes["MaxUploadTimes"];
                    if (attrDKResetTime != null)
                    {
                        // The number is turned into text by concatenation, so 5 is stored as "5".
                        attrDKResetTime.Value = maxUploadTimes + "";
                    }
                    else
                    {
                        // A missing attribute is created on DKResetTime. A missing DKResetTime
                        // element is not created, so the file is saved again unchanged.
                        attrDKResetTime = xmlDoc.CreateAttribute("MaxUploadTimes");
                        attrDKResetTime.Value = maxUploadTimes + "";
                        nodeDKResetTime.Attributes.Append(attrDKResetTime);
                    }
                }
                xmlDoc.Save(filename);
            }
            catch (Exception ex)
            {
                // The log line here uses a fixed code string and the exception text, while the
                // other methods log the exception object directly.
                NewLife.Log.XTrace.WriteLine(@"Code:=IDS_ParseXMLERROR_20181009_164136

Detail:=" + ex);
            }
        }
    }
}
