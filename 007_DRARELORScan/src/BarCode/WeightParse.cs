/*
 * Describes the WeightParse section of WeightCfg: eleven settings, each a class with string value
 * and help XML attributes, grouped by WeightParse as child elements named after its properties.
 * Nothing here interprets the values. Every value stays text, so getting a number from one means
 * parsing the string, and a missing element or attribute shows up as null.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    /// <summary>
    /// The element name comes from the WeightParse property name, not from this class name, because
    /// XmlSerializer names child elements after properties.
    /// </summary>
    public class WeighType
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class InString
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class InSampleRate
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class Strlen
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class IDentifier
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class IDentifierPos
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class IntegerBegin
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class IntegerEnd
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class DecimalsBegin
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    public class DecimalsEnd
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
    /// <summary>
    /// The value is a string, not a bool, so no conversion happens when the XML is loaded.
    /// </summary>
    public class IsReversal
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    /// <summary>
    /// XmlSerializer writes the child elements in the order the properties are declared, and an
    /// element missing on load leaves its property null.
    /// </summary>
    public class WeightParse
    {
        public WeighType WeighType { set; get; }
        public InString InString { set; get; }
        public InSampleRate InSampleRate { set; get; }
        public Strlen Strlen { set; get; }
        public IDentifier IDentifier { set; get; }
        public IDentifierPos IDentifierPos { set; get; }
        public IntegerBegin IntegerBegin { set; get; }
        public IntegerEnd IntegerEnd { set; get; }
        public DecimalsBegin DecimalsBegin { set; get; }
        public DecimalsEnd DecimalsEnd { set; get; }
        public IsReversal IsReversal { set; get; }
    }
}
