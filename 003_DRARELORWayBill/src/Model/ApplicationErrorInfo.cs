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

        // The same two values under the names the import and upload forms use.

        /// <summary>运单号 (BillCode).</summary>
        [System.ComponentModel.Browsable(false)]
        public string BILL_CODE { get { return BillCode; } set { BillCode = value; } }

        /// <summary>运单号 (BillCode).</summary>
        [System.ComponentModel.Browsable(false)]
        public string TempBill { get { return BillCode; } set { BillCode = value; } }

        /// <summary>错误信息 (ErrorInfo).</summary>
        [System.ComponentModel.Browsable(false)]
        public string Message { get { return ErrorInfo; } set { ErrorInfo = value; } }

        /// <summary>错误信息 (ErrorInfo).</summary>
        [System.ComponentModel.Browsable(false)]
        public string ErrorMsg { get { return ErrorInfo; } set { ErrorInfo = value; } }

        /// <summary>错误信息 (ErrorInfo).</summary>
        [System.ComponentModel.Browsable(false)]
        public string ErrorMessage { get { return ErrorInfo; } set { ErrorInfo = value; } }

        /// <summary>错误信息 (ErrorInfo).</summary>
        [System.ComponentModel.Browsable(false)]
        public string Description { get { return ErrorInfo; } set { ErrorInfo = value; } }

        /// <summary>运单号 (BillCode), the order of the picture-upload error list.</summary>
        [System.ComponentModel.Browsable(false)]
        public string AppSource { get { return BillCode; } set { BillCode = value; } }
	}
}
