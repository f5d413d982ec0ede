/*
 * Carries two strings read from JSON through Newtonsoft.Json, mapping the "mark" and "print_mark"
 * keys onto Mark and PrintMark.
 */
namespace DRARELOR.KDGJPrint.Model
{
    public class JavaResult
    {
        /// <summary>
        /// 面单专属串标记
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mark")]
        public string Mark { get; set; }
        /// <summary>
        /// 打印专属串
        /// </summary>
        [Newtonsoft.Json.JsonProperty("print_mark")]
        public string PrintMark { get; set; }
    }
}
