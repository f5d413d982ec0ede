/*
 * Logs a user in through the shared ScanClient from the service factory, calling User/Login2 with
 * the password in a dictionary and the account in an anonymous object. A non-null reply's token is
 * put on the client and in a memory cache under NEWSCANTOKEN. Any failure is written to the trace
 * log and rethrown to the caller.
 */
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRARELOR.Scan;
using DRARELOR.Scan.Core.Models;

namespace DRARELOR.GatewayAgent.Services
{
    /// <summary>
    /// 用户接口类
    /// </summary>
    public class UserService : IUserService
    {
        private const string LoginAction = "User/Login2";

        public IServiceFactory _Factory { get; set; }

        public UserService(IServiceFactory sfact)
        {
            _Factory = sfact;
        }

        /// <summary>登录</summary>
        /// <param name="account">账号</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public void Login(String account, String password)
        {
            try
            {
                var client = _Factory.GetClient();

                var dic = new Dictionary<String, String>();
                dic.Add("UP", password);

                // Blocks the caller until the login request completes; errors arrive wrapped and
                // go through the catch below.
                var model = Task.Factory.StartNew(() =>
                {
                    return client.GetAsync<SSOUserInfoModel>(LoginAction, dic, new { account });
                }).Result.Result;
                // The token is stored whatever model.Status says, since status and error text are
                // only logged; a null reply leaves the previous token in place.
                if (model != null)
                {
                    // 地址保存在内存里面
                    client.Token = model.Token;
                    MemoryCacheTools.Set("NEWSCANTOKEN", model.Token);
                    XLogHelper.LogInfo(string.Format("用户登录成功：{0} {1} {2} {3}", model.Status, model.ErrMsg, model.SiteCode, model.UserCode));
                }

            }
            catch (Exception ex)
            {
                XTrace.WriteLine(ex + "");
                throw;
            }
        }


    }
}
