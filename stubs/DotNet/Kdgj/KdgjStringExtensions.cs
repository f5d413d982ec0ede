// Stand-in for the DotNet.Utilities string and exception extensions, written from this code's calls:
// text.DESEncrypt() / text.Decrypt() (SecretUtil's cipher), text.To<T>(), exception.ToJsonString() / Write().
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace DotNet.Utilities
{
    public static class KdgjStringExtensions
    {
        public static string DESEncrypt(this string text)
        {
            return SecretUtil.Encrypt(text);
        }

        public static string Decrypt(this string text)
        {
            return SecretUtil.Decrypt(text);
        }

        /// <summary>The text converted to T (default of T for empty text).</summary>
        public static T To<T>(this string text)
        {
            if (string.IsNullOrEmpty(text)) return default(T);
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
        }

        public static string ToJsonString(this Exception exception)
        {
            return JsonConvert.SerializeObject(new { exception.GetType().FullName, exception.Message, exception.StackTrace });
        }

        /// <summary>Writes the exception to the log (LogUtil).</summary>
        public static void Write(this Exception exception)
        {
            LogUtil.WriteLog(exception);
        }
    }
}
