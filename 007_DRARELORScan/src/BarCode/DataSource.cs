/*
 * Holds WeightCfg's DataSource setting as string value and help XML attributes.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    public class DataSource
    {
        [XmlAttribute]
        public string value { set; get; }
        [XmlAttribute]
        public string help { set; get; }
    }
}
