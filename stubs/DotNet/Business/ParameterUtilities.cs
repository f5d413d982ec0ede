// Stand-in for DotNet.Business.ParameterUtilities, written from this code's calls: one parameter of a parameter table
// in the user-centre database (empty when the table or the row is absent).
using System;
using DotNet.Utilities;

namespace DotNet.Business
{
    public static class ParameterUtilities
    {
        public static string GetParameter(BaseUserInfo userInfo, string tableName, string categoryCode, string parameterId, string parameterCode)
        {
            IDbHelper dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
            if (!DbLogic.Exists(dbHelper, tableName)) return string.Empty;
            var manager = new BaseParameterManager(dbHelper, userInfo);
            return manager.GetParameter(tableName, categoryCode, parameterId, parameterCode) ?? string.Empty;
        }
    }
}
