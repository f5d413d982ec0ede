namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 修改订单
    /// </summary>
    public class DrarelorModifyInfo
    {
        /// <summary>
        /// 默认1不跳单
        /// </summary>
        public string type
        {
            // Held as a string like every other field here. Per its summary, a value of 1 is the
            // default and means the order is not skipped.
            set;
            get;
        }

        /// <summary>
        /// 修改订单所需数据
        /// </summary>
        public string orderInfo
        {
            // The change payload is carried as one opaque string, so this class never checks its
            // shape.
            set;
            get;
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string operateType
        {
            set;
            get;
        }

        /// <summary>
        /// 操作说明
        /// </summary>
        public string operateTypeName
        {
            set;
            get;
        }

        /// <summary>
        /// 当前创建人姓名
        /// </summary>
        public string createRealname
        {
            set;
            get;
        }

        /// <summary>
        /// 当前创建人账号
        /// </summary>
        public string createUsername
        {
            set;
            get;
        }

        /// <summary>
        /// 签名
        /// </summary>
        public string sign
        {
            set;
            get;
        }

        /// <summary>
        /// Caller details for the operation log travel with the request. The property name is
        /// spelled logIngo, and renaming it would change the serialized field name.
        /// </summary>
        public tblogInfo logIngo
        {
            get;
            set;
        }
    }
}
