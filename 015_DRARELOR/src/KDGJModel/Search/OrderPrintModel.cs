/*
 * Holds the data for printing one order's waybill: the order key, waybill and template details,
 * the carrier, the sender's location and contact, and the printing user and time. Each property is
 * a plain get/set over a private string field, so values pass through as given, with no trimming
 * or parsing. Only OrderId has a Required rule, and it takes effect only when a caller runs
 * DataAnnotations validation. The Display and DataType attributes only supply a label and a hint;
 * they check nothing.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>   
    /// 打印订单 Model   
    /// </summary> 
    public class OrderPrintModel : TBSerachBase
    {
        /// <summary>
        /// Backing field for OrderId; it stays null until set, and Required reports null as a
        /// validation error with the message below.
        /// </summary>
        private string orderId;
        
        /// <summary>
        /// 订单主键ID(OrderId)不能为空
        /// </summary>
        [Required(ErrorMessage = "需要订单主键ID(OrderId)不能为空"), Display(Name = "订单主键ID(OrderId)不能为空"), DataType(DataType.Text)]
        public string OrderId
        {
            // Returns the field as stored; Required also rejects an empty or whitespace-only
            // value, because AllowEmptyStrings is left false.
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
            }
        }


        /// <summary>
        /// Optional: with no Required attribute, a null or empty waybill number passes validation.
        /// </summary>
        private string billCode;
        
        /// <summary>
        /// 运单编号
        /// </summary>
        [Display(Name = "运单编号"), DataType(DataType.Text)]
        public string BillCode
        {
            get
            {
                return billCode;
            }
            set
            {
                billCode = value;
            }
        }


        /// <summary>
        /// Free text: nothing checks it against the two template kinds named below, so any string,
        /// null included, is accepted.
        /// </summary>
        private string templateType;
        
        /// <summary>
        /// 模板类型(电子面单，普通面单)
        /// </summary>
        [Display(Name = "模板类型(电子面单，普通面单)"), DataType(DataType.Text)]
        public string TemplateType
        {
            get
            {
                return templateType;
            }
            set
            {
                templateType = value;
            }
        }


        private string expressName;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string ExpressName
        {
            get
            {
                return expressName;
            }
            set
            {
                expressName = value;
            }
        }


        /// <summary>
        /// The sender's location is split over province, city, county and street address; each is
        /// an independent optional string, and no rule checks them against each other.
        /// </summary>
        private string sendProvince;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendProvince
        {
            get
            {
                return sendProvince;
            }
            set
            {
                sendProvince = value;
            }
        }


        private string sendCity;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendCity
        {
            get
            {
                return sendCity;
            }
            set
            {
                sendCity = value;
            }
        }


        private string sendCounty;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendCounty
        {
            get
            {
                return sendCounty;
            }
            set
            {
                sendCounty = value;
            }
        }


        private string sendAddress;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendAddress
        {
            get
            {
                return sendAddress;
            }
            set
            {
                sendAddress = value;
            }
        }


        /// <summary>
        /// Sender name and phone are stored verbatim; no format or length rule applies to the
        /// phone.
        /// </summary>
        private string sendMan;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendMan
        {
            get
            {
                return sendMan;
            }
            set
            {
                sendMan = value;
            }
        }


        private string sendPhone;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string SendPhone
        {
            get
            {
                return sendPhone;
            }
            set
            {
                sendPhone = value;
            }
        }


        /// <summary>
        /// The printing user's id and name are separate fields; nothing ties them together or
        /// requires either one.
        /// </summary>
        private string printUserid;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string PrintUserid
        {
            get
            {
                return printUserid;
            }
            set
            {
                printUserid = value;
            }
        }


        private string printUsername;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string PrintUsername
        {
            get
            {
                return printUsername;
            }
            set
            {
                printUsername = value;
            }
        }


        /// <summary>
        /// Kept as a string rather than a date, so any text is accepted and no parsing or format
        /// check happens here.
        /// </summary>
        private string printDate;
        
        /// <summary>
        /// 物流公司
        /// </summary>
        [Display(Name = "物流公司"), DataType(DataType.Text)]
        public string PrintDate
        {
            get
            {
                return printDate;
            }
            set
            {
                printDate = value;
            }
        }


        /// <summary>
        /// OrderCode is the only property in this class with no attributes at all, so it gets no
        /// display label and no validation.
        /// </summary>
        private string orderCode;
        
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode
        {
            get
            {
                return orderCode;
            }
            set
            {
                orderCode = value;
            }
        }}}
