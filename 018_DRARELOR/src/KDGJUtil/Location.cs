/*
 * Binds lng and lat JSON numbers to doubles; missing keys yield 0.
 */
namespace DRARELOR.KDGJUtil
{
    public class Location
    {
        [Newtonsoft.Json.JsonPropertyAttribute("lng")]

        public double Lng { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lat")]

        public double Lat { get; set; }
    }
}
