/*
 * Shapes an upload reply with an overall status and message plus one ResultData per item. Each
 * item carries an uploadKey with its own status, so each outcome can be matched to the request
 * bearing the same key.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.Model
{
    public class ResultValue
    {
        public List<ResultData> result { get; set; }
        public string message { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
    }

    public class ResultData
    {
        public string uploadKey { get; set; }
        public string message { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
    }
}
