/*
 * Holds the state of a server sign-in form: user name, password and a remember-me flag, plus the
 * tokens from the login result. Each of the three setters raises a property-change notification
 * through BaseModel. Editing the name or password sets IsChanged, while the constructor leaves it
 * false and turns remember-me on.
 */
namespace DRARELOR.Scan.Upload.Model
{
    /// <summary>
    /// Server端登录实体
    /// </summary>
    public class SSOLoginModel : BaseModel
    {
        //用户名
        private string userName;
        //密码
        private string password;
        //记住密码
        private bool rememberMe;
        /// <summary>
        /// Only the UserName and Password setters set this; changing RememberMe leaves it as it
        /// was.
        /// </summary>
        public bool IsChanged;

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            set
            {
                this.userName = value;
                // This is set before the notification, so handlers already see IsChanged as true.
                this.IsChanged = true;
                this.OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return this.password; }
            set
            {
                this.password = value;
                this.IsChanged = true;
                this.OnPropertyChanged("Password");
            }
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        public bool RememberMe
        {
            get { return this.rememberMe; }
            set 
            { 
                this.rememberMe = value;
                this.OnPropertyChanged("RememberMe");
            }
        }

        /// <summary>
        /// WMS-SSO返回的验证Token
        /// </summary>
        public string AccessToken { get; set; }

        public string RefershToken { get; set; }
        public SSOLoginModel()
        {
            // The backing fields are written directly, so no notification fires during
            // construction.
            this.rememberMe = true;
            this.IsChanged = false;
        }
    }
}
