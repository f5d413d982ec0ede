/*
 * Holds a check response as plain settable properties, one integer id and otherwise strings, with
 * no logic or validation.
 */
using System;

namespace DRARELOR.Scan.ClientData.Models
{
    public class ZTCommonCheckRespModel
    {
        public int id { get; set; }
        public string result { get; set; }
        public string kind { get; set; }
        public string code { get; set; }
        public String message { get; set; }
        /// <summary>
        /// 语音播报
        /// </summary>
        public String voice { get; set; }
        
    }
}
