/*
 * Defines the object model that XmlSerializer maps onto a configuration document whose root
 * element is CamCfg. The root class CamCfg holds one property per top-level element. Four of those
 * properties (MacAddr, Config, FullViewCam, ImageTest) are group classes whose own properties are
 * further child elements. Every leaf class has the same two string attributes, value and help, so
 * each leaf element is an empty tag carrying just those two attributes. Nothing here reads, writes
 * or checks values: callers deserialize with a serializer built for CamCfg and convert the value
 * strings themselves.
 */
using System;
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    //CamCfg.Xml配置文件研究
    public class CamCfgxml
    {
        #region XML自定义内部类

        /// <summary>
        /// Every small class below repeats this leaf shape. XmlSerializer writes the two properties
        /// as attributes on the element rather than as child elements. The element's own name comes
        /// from the property that holds this object, not from this class name.
        /// </summary>
        public class AutoFind
        {
            /// <summary>
            /// The attribute name is taken from the property name exactly, so in the XML it is the
            /// lower-case value. Renaming the property changes which attribute the serializer looks
            /// for, and an attribute absent from the file leaves this null.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }
            /// <summary>
            /// Read and written as text alongside value; nothing in these classes uses it.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// Each address part is its own class with identical members, so the parts are told apart
        /// only by the element names that MacAddr's property names give them.
        /// </summary>
        public class MacAddrHigh
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        /// <summary>
        /// Same two attributes as MacAddrHigh; the Low and High classes differ in type name only.
        /// </summary>
        public class MacAddrLow
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        /// <summary>
        /// The numbered classes 1 through 8 follow the same pattern. Adding another pair would need
        /// a new High and Low class plus matching properties in MacAddr.
        /// </summary>
        public class MacAddrHigh1
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow1
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh2
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow2
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh3
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow3
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh4
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow4
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh5
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow5
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh6
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow6
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh7
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow7
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrHigh8
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class MacAddrLow8
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        /// <summary>
        /// Groups nine High/Low pairs (unnumbered, then 1 to 8) as child elements of a MacAddr
        /// element. Any part missing from the file stays null after deserialization, so readers
        /// must check each property before reading its value.
        /// </summary>
        public class MacAddr
        {
            /// <summary>
            /// The element name MacAddrHigh comes from this property name; the type only happens to
            /// share it.
            /// </summary>
            public MacAddrHigh MacAddrHigh { get; set; }
            public MacAddrLow MacAddrLow { get; set; }
            public MacAddrHigh1 MacAddrHigh1 { get; set; }
            public MacAddrLow1 MacAddrLow1 { get; set; }
            public MacAddrHigh2 MacAddrHigh2 { get; set; }
            public MacAddrLow2 MacAddrLow2 { get; set; }
            public MacAddrHigh3 MacAddrHigh3 { get; set; }
            public MacAddrLow3 MacAddrLow3 { get; set; }
            public MacAddrHigh4 MacAddrHigh4 { get; set; }
            public MacAddrLow4 MacAddrLow4 { get; set; }
            public MacAddrHigh5 MacAddrHigh5 { get; set; }
            public MacAddrLow5 MacAddrLow5 { get; set; }
            public MacAddrHigh6 MacAddrHigh6 { get; set; }
            public MacAddrLow6 MacAddrLow6 { get; set; }
            public MacAddrHigh7 MacAddrHigh7 { get; set; }
            public MacAddrLow7 MacAddrLow7 { get; set; }
            public MacAddrHigh8 MacAddrHigh8 { get; set; }
            public MacAddrLow8 MacAddrLow8 { get; set; }
        }
        /// <summary>
        /// A leaf directly under the root, between the MacAddr and Config groups.
        /// </summary>
        public class AutoSetCfg
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        //Config

        public class FrameRate
        {
            /// <summary>
            /// value is kept as a string even where the content looks numeric, so a malformed
            /// number only fails where a caller parses it, not while the file is loaded.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class AutoExposure
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class ExposureTime
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class AutoGain
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class Gain
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class GammaEnable
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class Gamma
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class TriggerMode
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class TriggerSource
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class ImageNodeNum
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class GevSCPD
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        /// <summary>
        /// Groups eleven settings as children of a Config element. As with MacAddr, each one absent
        /// from the file is left null.
        /// </summary>
        public class Config
        {
            /// <summary>
            /// Each property name here becomes the child element name under Config, so FrameRate is
            /// read from a FrameRate element nested inside Config.
            /// </summary>
            public FrameRate FrameRate { get; set; }
            public AutoExposure AutoExposure { get; set; }
            public ExposureTime ExposureTime { get; set; }
            public AutoGain AutoGain { get; set; }
            public Gain Gain { get; set; }
            public GammaEnable GammaEnable { get; set; }
            public Gamma Gamma { get; set; }
            public TriggerMode TriggerMode { get; set; }
            public TriggerSource TriggerSource { get; set; }
            public ImageNodeNum ImageNodeNum { get; set; }
            public GevSCPD GevSCPD { get; set; }
        }

        /// <summary>
        /// CamPixelType and CamType sit directly under the root rather than inside a group, so
        /// their elements are siblings of Config, not children of it.
        /// </summary>
        public class CamPixelType
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }

        public class CamType
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        //FullViewCam
        public class FullViewMacAddrHigh
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class FullViewMacAddrLow
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class FullViewCamType
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class FullViewImageType
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class FullViewJpgQuality
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// Five settings under a FullViewCam element. Its address parts use their own FullView
        /// classes, so they share no types with the MacAddr group, and a change to one group's
        /// classes does not affect the other.
        /// </summary>
        public class FullViewCam
        {
            /// <summary>
            /// The element is named FullViewMacAddrHigh inside FullViewCam, distinct from
            /// MacAddrHigh inside MacAddr.
            /// </summary>
            public FullViewMacAddrHigh FullViewMacAddrHigh { get; set; }
            public FullViewMacAddrLow FullViewMacAddrLow { get; set; }
            public FullViewCamType FullViewCamType { get; set; }
            public FullViewImageType FullViewImageType { get; set; }
            public FullViewJpgQuality FullViewJpgQuality { get; set; }
        }
        //ImageTest
        public class ImageMode
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class ImageWidth
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class ImageHeight
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        public class ImagePath
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }
        /// <summary>
        /// Four settings under an ImageTest element. ImageWidth and ImageHeight hold strings like
        /// every other leaf, so a caller must convert them before using them as sizes.
        /// </summary>
        public class ImageTest
        {
            public ImageMode ImageMode { get; set; }
            public ImageWidth ImageWidth { get; set; }
            public ImageHeight ImageHeight { get; set; }
            public ImagePath ImagePath { get; set; }
        }

        /// <summary>
        /// The last top-level leaf, placed directly under the root like CamPixelType.
        /// </summary>
        public class CamLineInvertTime
        {
            [XmlAttribute]
            public string value { get; set; }
            [XmlAttribute]
            public string help { get; set; }
        }

        #endregion

        //定义需要填充的XML格式
        [Serializable]
        [XmlRoot("CamCfg")]
        public class CamCfg
        {
            /// <summary>
            /// Each property maps to a direct child element of CamCfg with the same name. A
            /// serializer created for typeof(CamCfg) reaches every nested class through these
            /// properties. Each nested class relies on its implicit public parameterless
            /// constructor, which XmlSerializer needs to create instances.
            /// </summary>
            public AutoFind AutoFind { get; set; }
            /// <summary>
            /// Null when the file has no MacAddr element; none of the address parts can then be
            /// reached through it.
            /// </summary>
            public MacAddr MacAddr { get; set; }
            public AutoSetCfg AutoSetCfg { get; set; }
            /// <summary>
            /// Null when the Config element is missing; the camera settings inside it are then all
            /// unavailable, not merely defaulted.
            /// </summary>
            public Config Config { get; set; }
            public CamPixelType CamPixelType { get; set; }
            public CamType CamType { get; set; }
            public FullViewCam FullViewCam { get; set; }
            public ImageTest ImageTest { get; set; }
            /// <summary>
            /// Renaming any property in this class changes the element name the serializer expects.
            /// Existing files would then load with that property left null and raise no error.
            /// </summary>
            public CamLineInvertTime CamLineInvertTime { get; set; }
        }
    }
}
