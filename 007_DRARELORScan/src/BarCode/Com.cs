/*
 * Describes the serial-port section of a configuration read and written with XmlSerializer. Each
 * setting is its own class whose value and help are XML attributes, both held as strings. ComCfg
 * holds one of each setting as a child element named after its property.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    /// <summary>
    /// These classes do no parsing or validation. An absent element leaves the matching ComCfg
    /// property null, and an absent attribute leaves value or help null.
    /// </summary>
    public class ComIndex
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class Baudrate
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class DataBits
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class Parity
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class StopBits
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class Event
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class DtrControl
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class RtsControl
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    /// <summary>
    /// XmlSerializer writes the eight child elements in the order the properties are declared.
    /// </summary>
    public class ComCfg
    {
        public ComIndex ComIndex { set; get; }
        public Baudrate Baudrate { set; get; }
        public DataBits DataBits { set; get; }
        public Parity Parity { set; get; }
        public StopBits StopBits { set; get; }
        public Event Event { set; get; }
        public DtrControl DtrControl { set; get; }
        public RtsControl RtsControl { set; get; }
    }
}
