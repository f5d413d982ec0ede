/*
 * Carries three string fields, each bound to a JSON key by an explicit JsonProperty name.
 */
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Model.DrarelorOrderBatchResponseEntityJsonTypes
{
    /// <summary>
    /// The JSON key "Endtime" is capitalized while the property endtime is not, so the attribute
    /// decides which key is read.
    /// </summary>
    public class elecSafeBillPhone
    {
        /// <summary>
        /// aphone 
        /// </summary>
        [JsonProperty("aphone")]
        public string aphone { get; set; }
        /// <summary>
        ///  xphone
        /// </summary>
        [JsonProperty("xphone")]
        public string xphone { get; set; }
        /// <summary>
        ///  Endtime
        /// </summary>
        [JsonProperty("Endtime")]
        public string endtime { get; set; }

    }
}
