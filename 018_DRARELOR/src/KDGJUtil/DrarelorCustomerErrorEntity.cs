/*
 * Holds a JSON error reply as five strings bound by Newtonsoft.Json: result, code, remark, id and
 * keys. Because code is text, callers must parse it before comparing it as a number.
 */
namespace DRARELOR.KDGJUtil
{
    public class DrarelorCustomerErrorEntity
    {
        [Newtonsoft.Json.JsonPropertyAttribute("result")]

        public string Result { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("code")]

        public string Code { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("remark")]

        public string Remark { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("id")]

        public string Id { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("keys")]

        public string Keys { get; set; }
    }
}
