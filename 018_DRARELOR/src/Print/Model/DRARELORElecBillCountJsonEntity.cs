/*
 * Maps a JSON response made of a result string and a counters array of Counter items, using
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace DRARELOR.Print.Model
{
    ///<summary>
    /// 电子面单余额查询
    ///</summary>
    public class DRARELORElecBillCountJsonEntity
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        /// <summary>
        /// Stays null when the JSON has no "counters" member.
        /// </summary>
        [JsonProperty("counters")]
        public DRARELORElecBillCountJsonEntityJsonTypes.Counter[] Counters { get; set; }

    }
}
