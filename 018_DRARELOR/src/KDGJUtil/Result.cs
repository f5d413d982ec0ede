/*
 * Maps a JSON result holding a nested location object plus precise, confidence and level fields.
 * The location object deserializes through Location's lng and lat bindings, and a missing one
 * stays null.
 */
namespace DRARELOR.KDGJUtil
{
    public class Result
    {
        [Newtonsoft.Json.JsonPropertyAttribute("location")]

        public DRARELOR.KDGJUtil.Location Location { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("precise")]

        public int Precise { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("confidence")]

        public int Confidence { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("level")]

        public string Level { get; set; }
    }
}
