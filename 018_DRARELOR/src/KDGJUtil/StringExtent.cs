/*
 * Turns a string array into numbered placeholder names and their values. GetStringParameterName
 * writes the names into a parenthesised list, and GetStringParameterValue pairs each same name
 * with its array element. Callers must pass both methods the same parameterName and startIndex so
 * that the names match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Sockets;
using System.Net.Http.Headers;
using System.Security.Cryptography;
namespace DRARELOR.KDGJUtil
{
    public static class StringExtent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringParameterName(this string[] parameters, string parameterName, int startIndex = 0)
        {
            var array = new StringBuilder();
            var length = startIndex;
            array.Append(" ( ");
            // For example, {"a","b"} with name "Id" and startIndex 2 gives " ( $IdP2,$IdP3) ",
            // while an empty array gives " ( ) ".
            for (int i = 0; i < parameters.Length; ++i)
            {
                length = startIndex + i;
                // Every element except the last gets a trailing comma, so the list ends without a
                // dangling separator.
                if (i < parameters.Length - 1)
                {
                    array.Append(("$" + parameterName) + "P" + length + ",");
                    continue;
                }

                array.Append(("$" + parameterName) + "P" + length);
            }

            array.Append(") ");
            return array.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<KeyValuePair<string, object>> GetStringParameterValue(this string[] parameters, string parameterName, int startIndex = 0)
        {
            var list = new List<KeyValuePair<string, object>>();
            var length = startIndex;
            for (int i = 0; i < parameters.Length; ++i)
            {
                length = startIndex + i;
                // Each name is built exactly as in GetStringParameterName, so pair i belongs with
                // placeholder i.
                list.Add(new KeyValuePair<string, object>(("$" + parameterName) + "P" + length, parameters[i]));
            }

            return list;
        }
    }
}
