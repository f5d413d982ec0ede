/*
 * Defines the root element of the weighing configuration, named WeightCfg, whose five child
 * elements are the section classes declared alongside it.
 */
using System;
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    [Serializable()]
    [XmlRoot("WeightCfg")]
    public class WeightCfg
    {
        public DataSource DataSource { set; get; }
        public ComCfg ComCfg { set; get; }
        public VirtualComCfg VirtualComCfg { set; get; }
        public WeightSample WeightSample { set; get; }
        public WeightParse WeightParse { set; get; }
    }
}
