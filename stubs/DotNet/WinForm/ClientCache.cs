// Stand-in for DotNet.WinForm.ClientCache, written from this code's calls: the signed-in user's modules (menu
// permissions), asked of the user centre's permission service (…/UserCenterV42/PermissionService.ashx, function
// GetUserPermissionList), as the shells ask it their other user data (the code checks Enabled itself).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;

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

        /// <summary>Loads (and keeps) the user's modules from the user centre; empty when it can't be reached.</summary>
        public List<BaseModuleEntity> GetUserPermissionList(BaseUserInfo userInfo)
        {
            var list = new List<BaseModuleEntity>();
            try
            {
                var post = new NameValueCollection();
                post.Add("function", "GetUserPermissionList");
                post.Add("userId", userInfo.Id);
                post.Add("systemCode", BaseSystemInfo.SystemCode);
                post.Add("securityKey", BaseSystemInfo.SecurityKey);
                using (var client = new WebClient())
                {
                    byte[] result = client.UploadValues(BaseBusinessLogic.GetIPAddress() + "/UserCenterV42/PermissionService.ashx", post);
                    list = JsonConvert.DeserializeObject<List<BaseModuleEntity>>(Encoding.UTF8.GetString(result)) ?? list;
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
