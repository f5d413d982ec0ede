/*
 * Loads weighing settings from an XML file in the process's current directory into a WeightVo, and
 * writes a WeightVo back into that file. GetFromXML reads the text and passes it to GetView.
 * GetView finds the weight node and hands the children of its common-config section and of its
 * weight-parse section to GetXml, always with the same WeightVo. Set reloads the file, passes each
 * child of those two sections with the object to SetXml, saves in place and returns the saved
 * text. Failures are logged through XTrace and reported as null or an empty string rather than
 * thrown.
 */
using System;
using System.Linq;
using System.Xml;
using NewLife;
using NewLife.Log;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    public class WeightService
    {
        /// <summary>
        /// 从xml文件得到对象
        /// </summary>
        /// <returns></returns>
        public static WeightVo GetFromXML()
        {
            try
            {
                // The path is resolved against Environment.CurrentDirectory, so the result depends
                // on the working directory the process was started in.
                var fileFull = System.IO.Path.Combine(Environment.CurrentDirectory, BarCodeXml.Weight);
                if (!System.IO.File.Exists(fileFull))
                {
                    throw new System.IO.FileNotFoundException(fileFull);
                }

                var xmlTxt = System.IO.File.ReadAllText(fileFull);
                if (xmlTxt.IsNullOrEmpty())
                {
                    // Empty text is rejected before parsing; like a missing file, it ends in the
                    // catch and the method returns null.
                    throw new Exception("称重配置文件内容为空请检查:" + fileFull);
                }

                return GetView(xmlTxt);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }


        public static WeightVo GetView(string xmlTxt)
        {
            try
            {
                var doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                // 读取指定的 XML 文件，并加载到 XML 文档对象中。
                doc.LoadXml(xmlTxt);

                var xp = BarCodeXml.WeightNode;
                var nodeList = doc.SelectNodes(xp);
                if (nodeList.Count == 0)
                {
                    throw new Exception($"({xp})缺少该配置的xml节点,xmlTxt:" + xmlTxt);
                }

                WeightVo weight = new WeightVo();
                // Only the first node matched by the XPath is read. Unlike the camera file, no
                // section here is read from an attribute; both recognised sections are read
                // through their children.
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (BarCodeXml.ComCfgList.EqualIgnoreCase(node.Name))
                    {
                        var nodes = node.ChildNodes.Cast<XmlNode>().ToList();
                        BarCodeXml.GetXml(weight, nodes);
                    }

                    // For this section, GetXml is called after any common-config section that
                    // comes earlier in the document, with the same WeightVo instance.
                    if (BarCodeXml.WeightParse.EqualIgnoreCase(node.Name))
                    {
                        var nodes = node.ChildNodes.Cast<XmlNode>().ToList();
                        BarCodeXml.GetXml(weight, nodes);
                    }
                }

                return weight;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return null;
        }

        /// <summary>
        /// 设置称重相关配置
        /// </summary>
        /// <param name="weight"></param>
        /// <returns>返回设置后的xml文本</returns>
        public static string Set(WeightVo weight)
        {
            //创建一个 XML 的文档对象。
            try
            {
                var fileFull = System.IO.Path.Combine(Environment.CurrentDirectory, BarCodeXml.Weight);
                if (!System.IO.File.Exists(fileFull))
                {
                    // A missing file is logged and returned as an empty string, whereas GetFromXML
                    // throws internally and yields null.
                    XTrace.WriteLine("文件" + fileFull + "未找到");
                    return "";
                }

                var xmlTxt = System.IO.File.ReadAllText(fileFull);
                var doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                // Empty or malformed text makes LoadXml throw; the catch below logs it and the
                // method returns an empty string.
                doc.LoadXml(xmlTxt);

                var xp = BarCodeXml.WeightNode;
                var nodeList = doc.SelectNodes(xp);
                if (nodeList.Count == 0)
                {
                    XTrace.WriteLine(xp + "属性未找到");
                    return "";
                }

                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (BarCodeXml.ComCfgList.EqualIgnoreCase(node.Name))
                    {
                        SetXmlComCfg(node, weight);
                    }
                    if (BarCodeXml.WeightParse.EqualIgnoreCase(node.Name))
                    {
                        SetXmlWeightParse(node, weight);
                    }
                }

                // Saving overwrites the source file in place. The returned text is re-read from
                // disk, so it reflects how XmlDocument wrote the file.
                doc.Save(fileFull);
                return System.IO.File.ReadAllText(fileFull);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        static void SetXmlComCfg(XmlNode node, WeightVo weight)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                BarCodeXml.SetXml<WeightVo>(weight, child);
            }
        }

        /// <summary>
        /// This has the same body as SetXmlComCfg: every child of the weight-parse node goes to
        /// SetXml in document order, with the shared WeightVo.
        /// </summary>
        static void SetXmlWeightParse(XmlNode node, WeightVo weight)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                BarCodeXml.SetXml<WeightVo>(weight, child);
            }
        }
    }
}
