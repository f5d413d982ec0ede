/*
 * An exception that carries an extra Desc string alongside its message; only the (message, desc)
 * constructor sets Desc.
 */
using System;

namespace System
{
    [Serializable]
    public class SSOException : Exception
    {
        /// <summary>
        /// Desc is not written to or read from serialization info, so it is lost when the exception
        /// is serialized.
        /// </summary>
        public string Desc { get; set; }

        public SSOException() : base() { }
        public SSOException(string message, string desc) : base(message) { Desc = desc; }
        public SSOException(string message, Exception innerException)
            : base(message, innerException) { }
        protected SSOException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
