namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 扫描结果列表查询
    /// </summary>
    public partial class DrarelorQueryInfo
    {        
        /// <summary>
        /// 查询订单类型  0：订单号   1:运单号，默认为0
        /// </summary>
        public string @extension
        {
            // The @ prefix only escapes the identifier, so the member name is still extension. Per
            // its summary, 0 means order number, 1 means waybill number, and 0 is the default.
            set;
            get;
        }
        
        /// <summary>
        /// 店铺ID  值为-1查询全部
        /// </summary>
        public string storeId
        {
            // The filters storeId, orderStatus, printStatus, ordertype and businessType all use -1
            // to mean no filter. This is a string value, not a number.
            set;
            get;
        }
        
        /// <summary>
        /// 当前订单状态查询，值为-1查询全部
        /// </summary>
        public string orderStatus
        {
            set;
            get;
        }

        /// <summary>
        /// 当前订单打印状态查询，值为-1查询全部
        /// </summary>
        public string printStatus
        {
            set;
            get;
        }
        /// <summary>
        /// 当前订单运单号查询
        /// </summary>
        public string billCode
        {
            set;
            get;
        }
        /// <summary>
        /// 当前订单流水查询
        /// </summary>
        public string tid
        {
            set;
            get;
        }
        
        /// <summary>
        /// 物流订单类型  -1:全部，0：物流订单号 1:三段码，默认为空
        /// </summary>
        public string ordertype
        {
            set;
            get;
        }
        
        /// <summary>
        /// 业务类型(-1:全部，0：标准快递 4：精准卡班）
        /// </summary>
        public string businessType
        {
            set;
            get;
        }
        /// <summary>
        /// 开始时间格式 2017-05-05 13:14:39 当前时间减一天时间
        /// </summary>
        public string createDateFrom
        {
            // Per its summary the format is yyyy-MM-dd HH:mm:ss, defaulting to one day before now.
            // For example, a query made at 2017-05-05 13:14:39 would start at 2017-05-04 13:14:39.
            set;
            get;
        }
        /// <summary>
        /// 截止时间格式 2017-05-05 13:14:39 当前时间
        /// </summary>
        public string createDateTo
        {
            set;
            get;
        }

        /// <summary>
        /// 收件人姓名查询
        /// </summary>
        public string recMan
        {
            set;
            get;
        }

        /// <summary>
        /// 收件人手机查询
        /// </summary>
        public string recPhone
        {
            set;
            get;
        }

        /// <summary>
        /// 模板类型
        /// </summary>
        public string templateType
        {
            set;
            get;
        }

        /// <summary>
        /// 订单来源
        /// </summary>
        public string ordersource
        {
            set;
            get;
        }

        /// <summary>
        /// 每页数量
        /// </summary>
        public string pageSize
        {
            // Paging values are held as strings, so nothing here enforces a number or a range.
            set;
            get;
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public string pageNumber
        {
            set;
            get;
        }

        /// <summary>
        /// 是否允许多个站点越区打单
        /// </summary>
        public string enabled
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
        /// Same log carrier as on the modify request, and it keeps the same logIngo spelling.
        /// </summary>
        public tblogInfo logIngo
        {
            get;
            set;
        }
    }
}
