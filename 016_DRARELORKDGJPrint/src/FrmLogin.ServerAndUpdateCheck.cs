using System;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJModel;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 登录步骤：LoginSystem 依次调用的检查与登录
    /// </summary>
    public partial class FrmLogin : XtraForm
    {
        /// <summary>
        /// 当前用户
        /// </summary>
        private BaseUserInfo UserInfo
        {
            get { return BaseSystemInfo.UserInfo; }
        }

        /// <summary>
        /// 登录前检查：用户中心数据库配置
        /// </summary>
        private bool CheckServer()
        {
            return InitializeDataBase();
        }

        /// <summary>
        /// 登录前检查：密码错误次数是否超限(版本检查在 GetServerTime 里与服务器比较)
        /// </summary>
        private bool CheckUpdate()
        {
            return CheckLoginAllowed();
        }

        /// <summary>
        /// 初始化当前用户
        /// </summary>
        private void InitUserInfo()
        {
            if (BaseSystemInfo.UserInfo == null)
            {
                BaseSystemInfo.UserInfo = BaseUserInfo.CreateBaseUserInfo();
            }
        }

        /// <summary>
        /// 登录：校验输入后向服务器登录，返回错误信息(成功为空)
        /// </summary>
        private string LogOn()
        {
            if (!AuthorizedAndLogin())
            {
                return string.Empty;
            }
            string errorMsg = GetServerTime();
            if (string.IsNullOrEmpty(errorMsg) && !string.IsNullOrEmpty(BaseSystemInfo.Token))
            {
                BaseSystemInfo.UserIsLogOn = true;
            }
            return errorMsg;
        }

        /// <summary>
        /// 把登录返回的用户信息赋值给 BaseSystemInfo
        /// </summary>
        private void ReadExpandInfo(UserInfoEntity entity)
        {
            BaseSystemInfo.CurrentUserId = entity.USERID;
            BaseSystemInfo.CurrentUserName = entity.USERNAME;
            BaseSystemInfo.UserInfo.Id = entity.USERID;
            BaseSystemInfo.UserInfo.UserName = entity.USERNAME;
            BaseSystemInfo.UserInfo.RealName = entity.REALNAME;
        }

        /// <summary>
        /// 本地保存的账号密码：Base64 编码
        /// </summary>
        private string SetLoginInfoNoDataBase(string text)
        {
            return SecretUtil.EncodeBase64("UTF-8", text);
        }

        private string DecodeBase64(string text)
        {
            return SecretUtil.DecodeBase64("UTF-8", text);
        }
    }
}
