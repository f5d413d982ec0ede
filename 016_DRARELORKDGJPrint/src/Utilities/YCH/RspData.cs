/*
 * Holds a flat record of seven values: a result and an error message, a numeric risk with its type
 * and description, a token, and a verification result. Each value sits in a private field that
 * only its matching public property reads and writes. The properties add no checks or conversion,
 * so any value, including null, is stored as given. No member depends on another, so they can be
 * set in any order.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace DRARELOR.KDGJPrint.Utilities.YCH
{
    public class RspData
    {
        /// <summary>
        /// Hiding each backing field from debugger windows leaves only the properties on view, so
        /// each value shows once while inspecting an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _result;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _errMsg;

        /// <summary>
        /// As a double, risk starts at 0 and can never be null, so a record whose risk was never
        /// set reads the same as one set to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _risk;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _riskType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _riskDescription;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _token;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _verifyResult;

        /// <summary>
        /// Like the other string properties, result stays null until assigned, since nothing here
        /// gives it a default.
        /// </summary>
        public string result
        {
            // NoInlining keeps this accessor a real method call, so reads and writes show as
            // separate frames in stack traces and profilers; every accessor below does the same.
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _result;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_result = value;
            }
        }

        public string errMsg
        {
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _errMsg;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_errMsg = value;
            }
        }

        public double risk
        {
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _risk;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_risk = value;
            }
        }

        public string riskType
        {
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _riskType;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_riskType = value;
            }
        }

        public string riskDescription
        {
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _riskDescription;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_riskDescription = value;
            }
        }

        public string token
        {
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _token;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_token = value;
            }
        }

        /// <summary>
        /// No format is enforced on verifyResult or token, so any text is kept unchanged.
        /// </summary>
        public string verifyResult
        {
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return _verifyResult;
            }
            [CompilerGenerated, MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				_verifyResult = value;
            }
        }
    }
}
