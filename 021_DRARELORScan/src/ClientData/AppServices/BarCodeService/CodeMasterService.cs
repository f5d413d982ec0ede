/*
 * Reads and writes the CodeMaster image-saving settings, stored as /Root/CodeMaster/Config
 * elements that each carry a key and a value attribute. GetFromXML loads the configuration file
 * from a folder and passes its text to GetView, which turns the SaveImgStatus and ImgPath entries
 * into a CodeMasterSystemVo. Set edits the value attributes of those two entries in the loaded
 * document and saves it back to the same path. All three methods catch and log exceptions instead
 * of throwing.
 */
using NewLife;
using NewLife.Log;
using System;
using System.IO;
using System.Xml;
using DRARELOR.Scan.ClientData.Utilities;
using static DRARELOR.Scan.ClientData.Utilities.BarCodeVo;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    public class CodeMasterService
    {
        public static CodeMasterSystemVo GetFromXML(string path)
        {
            try
            {
                var xmlpath = Path.Combine(path, BarCodeXml.XMLPath);
                if (!File.Exists(xmlpath))
                {
                    // A missing file returns null silently, without the log entry that an empty
                    // file produces.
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

        public static CodeMasterSystemVo GetView(string xmlTxt)
        {
            try
            {
                var xml = new XmlDocument();
                xml.LoadXml(xmlTxt);
                var nodePath = "/Root/CodeMaster/Config";
                var list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    throw new Exception("没有节点：" + nodePath + "，数据：" + xmlTxt);
                }
                var ftpSys = new CodeMasterSystemVo();
                // Every Config node is visited, not just the first. Keys are matched ignoring
                // case, and a repeated key leaves the last occurrence's value. A node without a
                // key or value attribute, or a SaveImgStatus value that int.Parse rejects (for
                // example "yes"), throws and makes the whole result null, even if other entries
                // were valid. Unknown keys are skipped.
                foreach (XmlNode item in list)
                {
                    var key = item.Attributes["key"].Value;
                    var value = item.Attributes["value"].Value;
                    if (key.EqualIgnoreCase("SaveImgStatus"))
                    {
                        ftpSys.saveImgStatus = int.Parse(value);
                    }
                    if (key.EqualIgnoreCase("ImgPath"))
                    {
                        ftpSys.imgPath = value;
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
        /// Returns an empty string on every path, so failures show only in the log.
        /// </summary>
        public static string Set(string path, CodeMasterSystemVo system)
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
                string nodePath = "/Root/CodeMaster/Config";
                XmlNodeList list = xml.SelectNodes(nodePath);
                if (list.Count == 0)
                {
                    XTrace.WriteLine("没有节点：" + nodePath);
                    return "";
                }
                // This XPath matches the key attribute case-sensitively, unlike GetView. If no
                // Config has exactly key='SaveImgStatus', the null node throws, the catch logs it,
                // and the file is not saved.
                var saveImgStatusNode = xml.SelectSingleNode("/Root/CodeMaster/Config[@key='SaveImgStatus']");
                saveImgStatusNode.Attributes["value"].Value = system.saveImgStatus.ToString() ?? "";
                // A null or empty imgPath skips the update, so this method cannot clear the stored
                // ImgPath and the previous value stays in the file.
                if (!system.imgPath.IsNullOrEmpty())
                {
                    var imgPathNode = xml.SelectSingleNode("/Root/CodeMaster/Config[@key='ImgPath']");
                    imgPathNode.Attributes["value"].Value = system.imgPath ?? "";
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
