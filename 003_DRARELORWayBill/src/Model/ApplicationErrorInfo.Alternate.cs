/*
 * Serializable record pairing a waybill code with its error message, for passing failures as data.
 */
using System;

namespace DRARELOR.WayBill.Model
{
    [Serializable]
    public class ApplicationErrorInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }

        public ApplicationErrorInfo()
        {
            // ErrorInfo starts empty rather than null, while BillCode stays null until set.
            this.ErrorInfo = "";
        }
    }
}
