/*
 * Describes the VirtualComCfg section of WeightCfg with the same shape as the serial-port classes:
 * one class per setting, each with string value and help XML attributes. VirtualComCfg exposes
 * nine settings as child elements named after its properties.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    /// <summary>
    /// VirEnable's value stays text, because these classes never turn it into a boolean, and a
    /// missing attribute leaves it null.
    /// </summary>
    public class VirEnable
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirComIndex
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirBaudrate
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirDataBits
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirParity
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirStopBits
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirEvent
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirDtrControl
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class VirRtsControl
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    /// <summary>
    /// Unlike ComCfg, this class has a VirEnable entry. An element missing from the XML leaves its
    /// property null, so each property must be checked before its value is read.
    /// </summary>
    public class VirtualComCfg
    {
        public VirEnable VirEnable { set; get; }
        public VirComIndex VirComIndex { set; get; }
        public VirBaudrate VirBaudrate { set; get; }
        public VirDataBits VirDataBits { set; get; }
        public VirParity VirParity { set; get; }
        public VirStopBits VirStopBits { set; get; }
        public VirEvent VirEvent { set; get; }
        public VirDtrControl VirDtrControl { set; get; }
        public VirRtsControl VirRtsControl { set; get; }
    }
}
