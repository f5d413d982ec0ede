/*
 * Holds the reply to an upload: a message, a boolean status with a separate string statusCode, and
 * a list of result entries.
 */
using System.Collections.Generic;


namespace DRARELOR.KDGJModel.CS.Local.LocalresponseModel
{
    /// <summary>
    /// 请求返回实体
    /// </summary>
    public class UploadLocalResponseModel
    {
        public string message { get; set; }

        public bool status { get; set; }

        public string statusCode { get; set; }
        /// <summary>
        /// The list has no initialiser, so it stays null unless it is set or filled in.
        /// </summary>
        public List<result> result { get; set; }
        /// <summary>
        /// 拉取结果(地址簿记录的 JSON 列表)
        /// </summary>
        public string getLastchgtime { get; set; }
    }

    /// <summary>
    /// Each entry keeps failTid, repeatTid and errorTid as separate string properties.
    /// </summary>
    public class result
    {
        public string failTid { get; set; }
        public string repeatTid { get; set; }
        public string errorTid { get; set; }
      
    }
}
