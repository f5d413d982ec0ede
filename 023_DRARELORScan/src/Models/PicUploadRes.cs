/*
 * Holds a picture upload reply: message, result text, a success flag and a status code.
 */
namespace DRARELOR.Scan.Models
{
    public class PicUploadRes
    {
        public string message { get; set; }
        public string result { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
    }
}
