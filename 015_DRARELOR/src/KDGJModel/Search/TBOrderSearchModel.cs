/*
 * Collects the filters for a paged order-list query: store and customer keys, print and order
 * status codes, a search mode with its list of numbers, an order-time window, recipient and
 * carrier filters, and paging. Each property wraps a private field with no logic, and the empty
 * constructor leaves the strings and MailNo null and every int at 0. When validation runs, the
 * Required rules on the string keys and times reject null or blank values. The Required rules on
 * the int properties never fail, because a non-nullable int is never null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>   
    /// 订单列表查询 Model   
    /// </summary> 
    public partial class TBOrderSearchModel
    {
		private string storeId;
        
        /// <summary>
        /// 店铺ID
        /// </summary>
        [Required(ErrorMessage = "需要店铺ID"), Display(Name = "店铺ID"), DataType(DataType.Text)]
        public string StoreId
        {
            get
            {
                return storeId;
            }
            set
            {
                storeId = value;
            }
        }


		private string crmId;
        
        /// <summary>
        /// 客户ID
        /// </summary>
        [Required(ErrorMessage = "需要客户ID"), Display(Name = "客户ID"), DataType(DataType.Text)]
        public string CrmId
        {
            get
            {
                return crmId;
            }
            set
            {
                crmId = value;
            }
        }


		/// <summary>
		/// Codes 1 and 2 are not enforced; a model whose status was never assigned carries 0, which
		/// is neither code.
		/// </summary>
		private int printStatus;
        
        /// <summary>
        /// 打印状态 1未打印2已打印
        /// </summary>
        [Required(ErrorMessage = "需要打印状态 1未打印2已打印"), Display(Name = "打印状态 1未打印2已打印"), DataType(DataType.Text)]
        public int PrintStatus
        {
            get
            {
                return printStatus;
            }
            set
            {
                printStatus = value;
            }
        }


		/// <summary>
		/// Any int is accepted here as well, and the default 0 matches none of the three codes
		/// listed below.
		/// </summary>
		private int orderStatus;
        
        /// <summary>
        /// 订单状态 1未发货2已发货3取消
        /// </summary>
        [Required(ErrorMessage = "需要订单状态 1未发货2已发货3取消"), Display(Name = "订单状态 1未发货2已发货3取消"), DataType(DataType.Text)]
        public int OrderStatus
        {
            get
            {
                return orderStatus;
            }
            set
            {
                orderStatus = value;
            }
        }


		/// <summary>
		/// Chooses among the modes listed below; the value is not range-checked, and no rule makes
		/// MailNo required for modes 1 and 2.
		/// </summary>
		private int searchType;
        
        /// <summary>
        /// 查询类型(0按条件查询1按订单号查询2按运单号查询)
        /// </summary>
        [Display(Name = "查询类型(0按条件查询1按订单号查询2按运单号查询)"), DataType(DataType.Text)]
        public int SearchType
        {
            get
            {
                return searchType;
            }
            set
            {
                searchType = value;
            }
        }


		/// <summary>
		/// Typed object[], so elements may be strings, numbers or null and are not converted;
		/// validation does not look at the array, so a null array and an empty one both pass.
		/// </summary>
		private object[] mailNo;
        
        /// <summary>
        /// 运单号/订单号
        /// </summary>
        [Display(Name = "运单号/订单号"), DataType(DataType.Text)]
        public object[] MailNo
        {
            get
            {
                return mailNo;
            }
            set
            {
                mailNo = value;
            }
        }


		/// <summary>
		/// Start and end times are strings, so validation only checks that each is present and not
		/// blank; their format and whether start comes before end are not checked here.
		/// </summary>
		private string startTime;
        
        /// <summary>
        /// 下单开始时间
        /// </summary>
        [Required(ErrorMessage = "需要下单开始时间"), Display(Name = "下单开始时间"), DataType(DataType.Text)]
        public string StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }


		private string endTime;
        
        /// <summary>
        /// 下单结束时间
        /// </summary>
        [Required(ErrorMessage = "需要下单结束时间"), Display(Name = "下单结束时间"), DataType(DataType.Text)]
        public string EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }


		/// <summary>
		/// Optional text filters; null and empty both pass validation.
		/// </summary>
		private string recName;
        
        /// <summary>
        /// 收件人名称
        /// </summary>
        [Display(Name = "收件人名称"), DataType(DataType.Text)]
        public string RecName
        {
            get
            {
                return recName;
            }
            set
            {
                recName = value;
            }
        }


		private string recPhone;
        
        /// <summary>
        /// 收件人电话
        /// </summary>
        [Display(Name = "收件人电话"), DataType(DataType.Text)]
        public string RecPhone
        {
            get
            {
                return recPhone;
            }
            set
            {
                recPhone = value;
            }
        }


		private string sendCompany;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendCompany
        {
            get
            {
                return sendCompany;
            }
            set
            {
                sendCompany = value;
            }
        }


		/// <summary>
		/// Paging values have no range check: both default to 0, and negative numbers are kept as
		/// set.
		/// </summary>
		private int pageSize;
        
        /// <summary>
        /// 每页显示多少数据
        /// </summary>
        [Display(Name = "每页显示多少数据"), DataType(DataType.Text)]
        public int PageSize
        {
            get
            {
                return pageSize;
            }
            set
            {
                pageSize = value;
            }
        }


		/// <summary>
		/// Which page to return; nothing here fixes whether counting starts at 0 or 1.
		/// </summary>
		private int pageIndex;
        
        /// <summary>
        /// 当前页数
        /// </summary>
        [Display(Name = "当前页数"), DataType(DataType.Text)]
        public int PageIndex
        {
            get
            {
                return pageIndex;
            }
            set
            {
                pageIndex = value;
            }
        }

        public TBOrderSearchModel()
        {
        }
	}
}
