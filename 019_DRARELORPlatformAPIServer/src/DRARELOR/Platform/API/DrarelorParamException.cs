/*
 * Carries parameter errors as an exception, and can also hold a separate status code and status
 * message next to the combined exception text.
 */
using System;

namespace DRARELOR.Platform.API
{
    public class DrarelorParamException : Exception
    {
        public DrarelorParamException() { }

        /// <summary>
        /// 异常
        /// </summary>
        public DrarelorParamException(string message)
            : base(message)
        {
        }

        protected DrarelorParamException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public DrarelorParamException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Joins both parts with a colon to form the base message, so the code "400" and the
        /// message "bad" give the text "400:bad".
        /// </summary>
        public DrarelorParamException(string statusCode, string statusMessage)
            : base(statusCode + ":" + statusMessage)
        {
            this.StatusCode = statusCode;
            this.StatusMessage = statusMessage;
        }

        /// <summary>
        /// Only the two-string constructor sets these two properties, and every other constructor
        /// leaves both null.
        /// </summary>
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
    }
}
