// Stand-in for DotNet.WinForm.PublicForm and Default, written from this code's calls: parameters read once per run from
// the user-centre database (ParameterUtilities), and exceptions written to the log.
using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public static class PublicForm
    {
        private static readonly Dictionary<string, string> ParameterCache = new Dictionary<string, string>();

        public static string GetParameterByCache(BaseUserInfo userInfo, string tableName, string categoryCode, string parameterId, string parameterCode)
        {
            string key = tableName + "|" + categoryCode + "|" + parameterId + "|" + parameterCode;
            lock (ParameterCache)
            {
                string value;
                if (!ParameterCache.TryGetValue(key, out value))
                {
                    value = ParameterUtilities.GetParameter(userInfo, tableName, categoryCode, parameterId, parameterCode);
                    ParameterCache[key] = value;
                }
                return value;
            }
        }
    }

    public static class Default
    {
        public static void Log(BaseUserInfo userInfo, Exception exception, string fileName)
        {
            LogUtil.WriteException(userInfo, exception, fileName);
        }
    }
}
