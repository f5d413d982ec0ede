// Stand-in for DotNet.WinForm.ClientCache, written from this code's calls: the signed-in user's modules (menu
// permissions), read from the user-centre database's BaseModule table. The permission service is a plain stand-in:
// every module of the table is the user's (the code checks Enabled itself).
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class ClientCache
    {
        private static readonly ClientCache instance = new ClientCache();

        public static ClientCache Instance
        {
            get { return instance; }
        }

        public List<BaseModuleEntity> UserPermissionList { get; private set; } = new List<BaseModuleEntity>();

        /// <summary>Loads (and keeps) the user's modules; empty when the database has no BaseModule table.</summary>
        public List<BaseModuleEntity> GetUserPermissionList(BaseUserInfo userInfo)
        {
            var list = new List<BaseModuleEntity>();
            try
            {
                IDbHelper dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
                if (DbLogic.Exists(dbHelper, BaseModuleEntity.TableName))
                {
                    var manager = new BaseManager(dbHelper, userInfo, BaseModuleEntity.TableName);
                    list = manager.GetList<BaseModuleEntity>(new List<KeyValuePair<string, object>>(), 0, BaseModuleEntity.FieldSortCode);
                }
            }
            catch (Exception exception)
            {
                LogUtil.WriteException(exception);
            }
            UserPermissionList = list;
            return list;
        }
    }
}
