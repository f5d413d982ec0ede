/*
 * Reads and writes the System section of the XML configuration file at BarCodeXml.XMLPath, the
 * name RollerService also uses, under either a given folder or the process's current directory.
 * Both GetFromXML overloads load the file text and pass it to GetView. GetView gives the children
 * of the camera, weight, code, image-path, volume and setting groups under /Root/System, together
 * with one new SystemVo, to BarCodeXml.GetXml. Set opens the file under the given folder and hands
 * every child of each recognised group to BarCodeXml.SetXml through a small per-group helper. It
 * then saves the document over the same file, and every public method catches and logs its
 * exceptions through XTrace instead of passing them on.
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
    public class SystemService
    {
        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <returns></returns>
        public static SystemVo GetFromXML(string path)
        {
            try
            {
                // Path.Combine throws on a null folder; that also ends in the catch, which logs it
                // and returns null.
                path = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(path))
                {
                    // A missing file returns null here with no log entry, so a null from this
                    // overload can mean either a missing file or a logged failure.
                    return null;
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

        public static SystemVo GetFromXML()
        {
            try
            {
                // These are the same steps as the overload above, but rooted at
                // Environment.CurrentDirectory, and a missing file is logged through the thrown
                // FileNotFoundException.
                var path = Path.Combine(Environment.CurrentDirectory, BarCodeXml.XMLPath);
                if (!File.Exists(path))
                {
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
        public static SystemVo GetView(string xmlTxt)
        {
            // Any failure, including malformed XML or no System node, is logged and returns null.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlTxt);
                // The case-sensitive XPath requires Root and System to be spelled exactly; group
                // names below match ignoring case, and only the first System node is read.
                var select = "/Root/System";
                var nodeList = doc.SelectNodes(select);
                if (nodeList.Count == 0)
                {
                    throw new Exception("未找到XML节点:" + select + "\r\nxml文件内容:" + xmlTxt);
                }
                // One SystemVo gathers values from all eight groups. Element names match without
                // regard to case, and any other child of System is ignored.
                SystemVo roller = new SystemVo();
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (node.Name.EqualIgnoreCase("camera"))
                    {
                        // ChildNodes can hold comment nodes as well as elements, and the list
                        // passes all of them to GetXml.
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                    if (node.Name.EqualIgnoreCase("weight"))
                    {
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                    if (node.Name.EqualIgnoreCase("code"))
                    {
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                    // The three image-path names share one branch, so each of them that appears in
                    // the file sends its children to the same GetXml call with the same instance.
                    if (node.Name.EqualIgnoreCase("savimg") || node.Name.EqualIgnoreCase("savepath") || node.Name.EqualIgnoreCase("imageSavePath"))
                    {
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                    //音量
                    if (node.Name.EqualIgnoreCase("volume"))
                    {
                        var list = node.ChildNodes.Cast<XmlNode>().ToList();

                        BarCodeXml.GetXml(roller, list);
                    }
                    if (node.Name.EqualIgnoreCase("setting"))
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
        /// <param name="path"></param>
        /// <param name="system"></param>
        /// <returns></returns>
        public static string Set(string path, SystemVo system)
        {
            try
            {
                path = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(path))
                {
                    // A missing file is logged and ends the call with nothing written; the folder
                    // comes from the caller, not from the current directory.
                    XTrace.WriteLine("未找到XML文件:" + path);
                    return "";
                }
                var xmlText = File.ReadAllText(path);
                XmlDocument doc = new XmlDocument();
                // File text is not checked for emptiness first; LoadXml throws on empty text, and
                // the catch logs it.
                doc.LoadXml(xmlText);
                var select = "/Root/System";
                var nodeList = doc.SelectNodes(select);
                if (nodeList.Count == 0)
                {
                    XTrace.WriteLine("未找到XML节点:" + select);
                    return "";
                }
                // Only groups already present in the file are written, and a VO value with no
                // matching element is dropped. The savepath and imageSavePath groups are written
                // here and read back by GetView.
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (node.Name.EqualIgnoreCase("camera"))
                    {
                        SetXmlCamera(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("imageSavePath"))
                    {
                        SetXmlImageSavePath(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("savepath"))
                    {
                        SetXmlImageSavePath(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("imageSavePath"))
                    {
                        SetXmlImageSavePath(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("weight"))
                    {
                        SetXmlWeight(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("code"))
                    {
                        SetXmlCode(node, system);
                    }
                    // The savimg group is read through the shared image-path branch in GetView but
                    // written through its own helper here.
                    if (node.Name.EqualIgnoreCase("savimg"))
                    {
                        SetXmlSavImg(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("volume"))
                    {
                        SetXmlVolume(node, system);
                    }
                    if (node.Name.EqualIgnoreCase("setting"))
                    {
                        // The setting group goes to the private helper named SetXml, which is
                        // distinct from BarCodeXml.SetXml and calls it for each child.
                        SetXml(node, system);
                    }
                }
                // Save rewrites the whole file from the modified in-memory document, at the same
                // path it was read from.
                doc.Save(path);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        /// <summary>
        /// Each per-group helper forwards every child node of its group, one at a time, to
        /// BarCodeXml.SetXml with the same SystemVo; the helpers differ only in which group Set
        /// passes to them.
        /// </summary>
        private static void SetXmlCamera(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
        private static void SetXmlImageSavePath(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
        private static void SetXmlWeight(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
        private static void SetXmlCode(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
        private static void SetXmlSavImg(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
        private static void SetXmlVolume(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
        /// <summary>
        /// Used by Set for the setting group.
        /// </summary>
        private static void SetXml(XmlNode node, SystemVo system)
        {
            foreach (XmlNode item in node.ChildNodes)
            {
                BarCodeXml.SetXml(system, item);
            }
        }
    }
}
