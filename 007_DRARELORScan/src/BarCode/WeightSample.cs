/*
 * Describes the WeightSample section of WeightCfg: three settings stored as string value and help
 * XML attributes, grouped by WeightSample as child elements named after its properties.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    public class StableWeightSampleCount
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class StableWeightPrecision
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    public class StableWeightFormat
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }

    /// <summary>
    /// A missing child element leaves its property null, and every value stays text until something
    /// that reads it parses it.
    /// </summary>
    public class WeightSample
    {
        public StableWeightSampleCount StableWeightSampleCount { set; get; }
        public StableWeightPrecision StableWeightPrecision { set; get; }
        public StableWeightFormat StableWeightFormat { set; get; }
    }
}
