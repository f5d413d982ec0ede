/*
 * Pairs a bill number with an error message as a serializable record; both start as empty strings,
 * and the properties only store what they are given.
 */
using System;

namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 错误信息
	/// </summary>
    [Serializable()]
	public class ApplicationErrorInfo
	{
        private string billCode;
        private string errorInfo;

        public ApplicationErrorInfo()
		{
			BillCode = string.Empty;
			ErrorInfo = string.Empty;
		}

        public string BillCode
        {
            get { return billCode; }
            set { billCode = value; }
        }

        public string ErrorInfo
        {
            get { return errorInfo; }
            set { errorInfo = value; }
        }
	}
}
