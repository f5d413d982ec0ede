/*
 * Maps XML configuration nodes to and from the public properties of a model object by reflection,
 * pairing each node with the property whose name matches the node name, ignoring case. The readers
 * take text either from a node's "value" attribute or from its inner text, pass it to
 * GetConvertType to turn it into an int, double, decimal, string or bool, and assign the result.
 * The writers copy a property's ToString result back into the attribute or the inner text. The
 * constants give a single config file for both camera and weight settings, plus the paths of their
 * sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using NewLife;

namespace DRARELOR.Scan.ClientData.AppServices.BarCodeService
{
    public class BarCodeXml
    {
        /// <summary>扫描设备配置文件（相机、滚筒、系统、称重…）</summary>
        public const string XMLPath = "DRARELOR.Scan.BarCodeConfig.xml";

        /// <summary>相机配置文件</summary>
        public const string Camera = XMLPath;

        /// <summary>称重配置文件</summary>
        public const string Weight = XMLPath;

        /// <summary>相机配置节点</summary>
        public const string CameraNode = "/BarCodeConfig/Camera";

        /// <summary>称重配置节点</summary>
        public const string WeightNode = "/BarCodeConfig/Weight";

        /// <summary>串口配置小节</summary>
        public const string ComCfgList = "ComCfgList";

        /// <summary>事件小节</summary>
        public const string Event = "Event";

        /// <summary>重量解析小节</summary>
        public const string WeightParse = "WeightParse";

        /// <summary>
        /// Returns the text of the node's "value" attribute. It throws when the node is null or has
        /// no such attribute.
        /// </summary>
        public static string GetNodeAttrVal(XmlNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            var attrVald = node.Attributes["value"];
            if (attrVald == null)
                throw new Exception(node.Name + "未找到value属性");
            return attrVald.Value;
        }

        /// <summary>
        /// Fills the model from nodes that carry a value attribute. A property with no matching
        /// node, or whose node lacks the attribute, keeps its current value. The same instance is
        /// returned.
        /// </summary>
        public static T GetXml<T>(T model, IList<XmlNode> nodes)
        {
            var props = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                // Only the first node with a matching name is used, so any later node with the
                // same name is ignored.
                var node = nodes.FirstOrDefault(d => d.Name.EqualIgnoreCase(prop.Name));
                if (node != null)
                {
                    var attrVald = node.Attributes["value"];
                    if (attrVald != null)
                    {
                        var val = attrVald.Value;
                        var type = prop.PropertyType;
                        // Text that is only whitespace becomes empty, so GetConvertType yields its
                        // default; for example, "  " on an int property becomes 0.
                        if (string.IsNullOrWhiteSpace(val))
                            val = "";
                        object convertVald = GetConvertType(type, val);
                        prop.SetValue(model, convertVald);
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Works like GetXml but reads each node's InnerText instead of an attribute, so the text
        /// of nested elements is concatenated.
        /// </summary>
        public static T GetXmlInnerText<T>(T model, IList<XmlNode> nodes)
        {
            var props = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                var node = nodes.FirstOrDefault(d => d.Name.EqualIgnoreCase(prop.Name));
                if (node != null)
                {
                    var val = node.InnerText;
                    if (val != null)
                    {
                        var type = prop.PropertyType;
                        if (string.IsNullOrWhiteSpace(val))
                            val = "";
                        object convertVald = GetConvertType(type, val);
                        prop.SetValue(model, convertVald);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Single-node variant: only a property whose name matches this node is set, and a null
        /// node leaves the model unchanged.
        /// </summary>
        public static T GetXmlInnerText<T>(T model, XmlNode node)
        {
            var props = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                if (node != null && node.Name.EqualIgnoreCase(prop.Name))
                {
                    var val = node.InnerText;
                    if (val != null)
                    {
                        var type = prop.PropertyType;
                        if (string.IsNullOrWhiteSpace(val))
                            val = "";
                        object convertVald = GetConvertType(type, val);
                        prop.SetValue(model, convertVald);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Writes the value of the property named like the node into the node's value attribute,
        /// and a null property is written as an empty string. Unlike the readers, it scans all
        /// public properties, static ones included.
        /// </summary>
        public static void SetXml<T>(T model, XmlNode node)
        {
            var props = model.GetType().GetProperties();
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                if (node.Name.EqualIgnoreCase(prop.Name))
                {
                    var val = prop.GetValue(model, null);
                    var attrVald = node.Attributes["value"];
                    attrVald.Value = val?.ToString() ?? "";
                }
            }
        }

        /// <summary>
        /// Replaces the node's inner text, and with it any child elements, with the string form of
        /// the matching property.
        /// </summary>
        public static void SetXmlInnerText<T>(T model, XmlNode node)
        {
            var props = model.GetType().GetProperties();
            for (int i = 0; i < props.Length; i++)
            {
                var prop = props[i];
                if (node.Name.EqualIgnoreCase(prop.Name))
                {
                    var val = prop.GetValue(model, null);
                    node.InnerText = val?.ToString() ?? "";
                }
            }
        }

        /// <summary>
        /// Converts text to the given type. Empty or whitespace input maps to zero, an empty string
        /// or false. Unparsable text makes the Convert calls throw, and a type outside the five
        /// handled returns null.
        /// </summary>
        public static object GetConvertType(Type type, string value)
        {
            if (type == typeof(int))
            {
                if (String.IsNullOrWhiteSpace(value))
                    return 0;
                return Convert.ToInt32(value);
            }
            if (type == typeof(double))
            {
                if (String.IsNullOrWhiteSpace(value))
                    return 0;
                return Convert.ToDouble(value);
            }
            if (type == typeof(decimal))
            {
                if (string.IsNullOrWhiteSpace(value))
                    return 0m;
                return Convert.ToDecimal(value);
            }
            if (type == typeof(string))
            {
                if (string.IsNullOrWhiteSpace(value))
                    return "";
                return value ?? "";
            }
            if (type == typeof(bool))
            {
                if (string.IsNullOrWhiteSpace(value))
                    return false;
                return Convert.ToBoolean(value);
            }

            return null;
        }
    }
}
