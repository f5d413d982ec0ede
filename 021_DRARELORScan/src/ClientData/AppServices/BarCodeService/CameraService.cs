/*
 * Loads camera settings from an XML file in the process's current directory into a CameraVo, and
 * writes a CameraVo back into that same file. GetFromXML reads the file and passes the text to
 * GetView. GetView finds the camera node and fills the object from that node's common-config
 * children and from its Event node's attribute. Set reloads the file, pushes the object's values
 * into the matching nodes, saves the document in place and returns the saved text. Failures are
 * logged through XTrace and returned as null or an empty string instead of being thrown, so
 * callers must check the result.
 */
using System;
using System.Linq;
using System.Xml;
using NewLife;
using NewLife.Log;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    public class CameraService
    {
        /// <summary>
        /// 从xml文件得到对象
        /// </summary>
        /// <returns></returns>
        public static CameraVo GetFromXML()
        {
            try
            {
                // The path is built from Environment.CurrentDirectory, not the executable's
                // folder, so a process started from another working directory will not find the
                // file.
                var fileFull = System.IO.Path.Combine(Environment.CurrentDirectory, BarCodeXml.Camera);
                if (!System.IO.File.Exists(fileFull))
                {
                    // This exception is thrown only to reach the catch below, which logs it; the
                    // caller receives null.
                    throw new System.IO.FileNotFoundException(fileFull);
                }

                var xmlTxt = System.IO.File.ReadAllText(fileFull);
                if (xmlTxt.IsNullOrEmpty())
                {
                    throw new Exception("摄像头配置文件内容为空请检查:" + fileFull);
                }

                return GetView(xmlTxt);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }

        public static CameraVo GetView(string xmlTxt)
        {
            try
            {
                var doc = new System.Xml.XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                doc.XmlResolver = null;
                // 读取指定的 XML 文件，并加载到 XML 文档对象中。
                doc.LoadXml(xmlTxt);

                var xp = BarCodeXml.CameraNode;
                var nodeList = doc.SelectNodes(xp);
                if (nodeList.Count == 0)
                {
                    throw new Exception($"({xp})缺少该配置的xml节点,xmlTxt:" + xmlTxt);
                }

                CameraVo camera = new CameraVo();
                // Only the first node matched by the XPath is read, and any further matches are
                // ignored.
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    // Names are compared without regard to case, and child nodes that match
                    // neither section name are skipped.
                    if (BarCodeXml.ComCfgList.EqualIgnoreCase(node.Name))
                    {
                        var nodes = node.ChildNodes.Cast<XmlNode>().ToList();
                        BarCodeXml.GetXml(camera, nodes);
                    }

                    if (BarCodeXml.Event.EqualIgnoreCase(node.Name))
                    {
                        var value = BarCodeXml.GetNodeAttrVal(node);
                        camera.CamPixelType = value;
                    }
                }

                return camera;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return null;
        }

        /// <summary>
        /// 设置摄像头相关配置
        /// </summary>
        /// <param name="camera"></param>
        /// <returns>返回设置后的xml文本</returns>
        public static string Set(CameraVo camera)
        {
            //创建一个 XML 的文档对象。
            try
            {
                // Unlike GetFromXML, a missing file is only logged here and reported as an empty
                // string.
                var fileFull = System.IO.Path.Combine(Environment.CurrentDirectory, BarCodeXml.Camera);
                if (!System.IO.File.Exists(fileFull))
                {
                    XTrace.WriteLine("文件" + fileFull + "未找到");
                    return "";
                }

                var xmlTxt = System.IO.File.ReadAllText(fileFull);
                var doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                // No empty-text check comes before this call, so an empty file makes LoadXml
                // throw; the catch turns that into an empty return.
                doc.LoadXml(xmlTxt);

                var xp = BarCodeXml.CameraNode;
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
                        SetXmlConfig(node, camera);
                    }

                    if (BarCodeXml.Event.EqualIgnoreCase(node.Name))
                    {
                        // The Event node itself goes to SetXml, unlike the common section, whose
                        // children are passed one by one. Its value attribute then gets
                        // CamPixelType, which is where GetView reads it.
                        BarCodeXml.SetXml<CameraVo>(camera, node);
                        (node as XmlElement)?.SetAttribute("value", camera.CamPixelType);
                    }
                }

                // Save overwrites the source file, and re-reading it returns the text as
                // XmlDocument wrote it, not the file's earlier formatting.
                doc.Save(fileFull);
                return System.IO.File.ReadAllText(fileFull);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        static void SetXmlConfig(XmlNode node, CameraVo camera)
        {
            // Each child of the common-config node is passed to SetXml in document order, together
            // with the same camera object.
            foreach (XmlNode child in node.ChildNodes)
            {
                BarCodeXml.SetXml<CameraVo>(camera, child);
            }
        }
    }
}
