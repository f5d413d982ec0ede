/*
 * Exception for rejected request parameters; ConnectApi turns it into a response built from
 * StatusCode and StatusMessage.
 */
using System;

namespace DRARELOR.Platform.API
{
    public class DrarelorParamException : Exception
    {
        public DrarelorParamException() : base()
        {

        }

        public DrarelorParamException(string message) : base(message)
        {

        }

        protected DrarelorParamException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        public DrarelorParamException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        /// <summary>
        /// Message becomes the code and text joined by a colon, so ("400", "bad") gives "400:bad",
        /// and ConnectApi copies that into ResponseBody; the other constructors leave both
        /// properties null.
        /// </summary>
        public DrarelorParamException(string statusCode, string statusMessage)
            : base(statusCode + ":" + statusMessage)
        {
            this.StatusCode = statusCode;
            this.StatusMessage = statusMessage;
        }
        public string StatusCode
        {
            get; set;
        }
        public string StatusMessage
        {
            get;set;
        }
    }
}
