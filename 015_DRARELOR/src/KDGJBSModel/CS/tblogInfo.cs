namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// Caller identity written to the operation log. The summaries mark ati, userid and userip as
    /// required, and storeid and nick as optional, but nothing here enforces that.
    /// </summary>
    public class tblogInfo
    {
        /// <summary>
        /// 企业唯一标识符(必填)
        /// </summary>
        public string ati
        {
            set;
            get;
        }

        /// <summary>
        /// 用户ID(必填)
        /// </summary>
        public string userid
        {
            set;
            get;
        }

        /// <summary>
        /// 用户IP(必填)
        /// </summary>
        public string userip
        {
            set;
            get;
        }

        /// <summary>
        /// 店铺ID(非必填)
        /// </summary>
        public string storeid
        {
            set;
            get;
        }

        /// <summary>
        /// 用户昵称(非必填)
        /// </summary>
        public string nick
        {
            set;
            get;
        }
    }
}
