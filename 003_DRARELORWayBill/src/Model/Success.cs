/*
 * Maps a response whose bill data uses one-letter JSON keys onto readable properties through
 * Json.NET: Success holds optype, ver and a BillList under "d", and that list carries a header
 * under "h" and BillItem rows under "p".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Model
{
    public class Success
    {
        public string optype { get; set; }

        public string ver { get; set; }

        [JsonProperty("d")]
        public BillList Bills { get; set; }
    }

    public class BillList
    {
        [JsonProperty("h")]
        public string Header { get; set; }

        [JsonProperty("p")]
        public List<BillItem> Items { get; set; }
    }


    public class BillItem
    {
        [JsonProperty("a")]
        public string Id { get; set; }

        [JsonProperty("b")]
        public string Name { get; set; }

        [JsonProperty("c")]
        public string Address { get; set; }

        /// <summary>
        /// Key "d" here belongs to BillItem and is separate from the "d" on Success.
        /// </summary>
        [JsonProperty("d")]
        public string Phone { get; set; }

        [JsonProperty("e")]
        public string Status { get; set; }

        [JsonProperty("f")]
        public string Remark { get; set; }

        [JsonProperty("g")]
        public string Code { get; set; }

        /// <summary>
        /// Every field, Amount included, is read as a string.
        /// </summary>
        [JsonProperty("h")]
        public string Amount { get; set; }
    }
}
