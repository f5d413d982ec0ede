/*
 * Fetches the JSON reply for the tracking number through HttpClientHelper.Get and reports a
 * problem parcel unless its Result reads "fail". An empty reply, a null parse or any exception
 * yields false, and exceptions are logged first.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using System;

namespace DRARELOR.WayBill.Utilities
{
    public class ProblemHelper
    {
        /// <summary>
        /// 判断运单号是否问题件
        /// </summary>
        /// <param name="billCode"></param>
        public static bool IsEnterProblem(string billCode)
        {
            dynamic jsonResult;
            bool isProblem = false;
            string url = string.Format("http://problem.example/ProblemInterface/isproblem?billcode={0}", billCode);
            try
            {
                var webClient = new System.Net.WebClient();
                string jsonStr = HttpClientHelper.Get(url);

                if (!string.IsNullOrEmpty(jsonStr))
                {
                    jsonResult = JsonConvert.DeserializeObject(jsonStr);
                    if (jsonResult != null)
                    {
                        // Only the exact string "fail" means not a problem, so any other value
                        // such as "ok" returns true. A missing Result makes ToString throw, and
                        // the catch turns that into false.
                        if (jsonResult["Result"].ToString() == "fail")
                        {
                            isProblem = false;
                        }
                        else
                        {
                            isProblem = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return false;
            }
            return isProblem;
        }
    }
}
