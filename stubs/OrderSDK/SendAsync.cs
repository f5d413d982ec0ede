// Stand-in for OrderSDK's request builder (ISendSdk / SendAsync), written from the callers in 003: it gives the
// key/value pairs OrderRequest.Send transmits, for callers that pass them on themselves.
using System;
using System.Collections.Generic;
using System.Text;

namespace OrderSDK
{
    public interface ISendSdk
    {
        IEnumerable<KeyValuePair<string, string>> GetRequestParam<T>(T data, Encoding encoding, bool sign, string secret, string msgType, string company,
            Func<object, string> serialize, List<KeyValuePair<string, string>> extra);
    }

    public class SendAsync : ISendSdk
    {
        /// <summary>data (the serialized object), data_digest (when signed), msg_type, company_id and the extra pairs.</summary>
        public IEnumerable<KeyValuePair<string, string>> GetRequestParam<T>(T data, Encoding encoding, bool sign, string secret, string msgType, string company,
            Func<object, string> serialize, List<KeyValuePair<string, string>> extra)
        {
            string text = (serialize ?? (o => Convert.ToString(o)))(data);
            var pairs = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("data", text) };
            if (sign)
            {
                pairs.Add(new KeyValuePair<string, string>("data_digest", OrderRequest.Digest(text, secret, encoding)));
            }
            pairs.Add(new KeyValuePair<string, string>("msg_type", msgType ?? string.Empty));
            pairs.Add(new KeyValuePair<string, string>("company_id", company ?? string.Empty));
            if (extra != null)
            {
                pairs.AddRange(extra);
            }
            return pairs;
        }
    }
}
