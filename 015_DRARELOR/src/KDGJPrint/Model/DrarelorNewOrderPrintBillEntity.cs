/*
 * Holds one order record for waybill printing, read from and written to JSON through
 * Newtonsoft.Json, with each property bound by its JsonProperty attribute to a camelCase key such
 * as "expressNo" or "recAddress". Most string fields start as "" so they print as blanks when the
 * JSON omits them, while others such as ID, TID, ORDERTYPE, PRINT_STATUS and GoodInfo stay null
 * until set. The methods only read this state: two map status codes to display labels, two turn
 * the GoodInfo list into printable text or a simpler list, and two pick which phone number to
 * show. GoodInfo must be filled before either goods method is called, and PrintGoodsInfos in mode
 * 0 also needs ID to be set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.KDGJBSModel.CS;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 订单打印接口 数据封装
    /// </summary>
    public partial class DrarelorNewOrderPrintBillEntity
    {
        /// <summary>
        /// 快递公司运单号
        /// </summary>
        [JsonProperty(PropertyName = "expressNo")]
        public string EXPRESS_NO { get; set; }

        /// <summary>
        /// 快递公司名称
        /// </summary>
        [JsonProperty(PropertyName = "expressName")]
        public string EXPRESS_NAME { get; set; } = "";

        /// <summary>
        /// 店铺
        /// </summary>
        [JsonProperty(PropertyName = "shopId")]
        public string SHOP_ID { get; set; } = "";

        /// <summary>
        /// 发件人
        /// </summary>
        [JsonProperty(PropertyName = "sendMan")]
        public string SEND_MAN { get; set; } = "";

        /// <summary>
        /// 发件人电话免加密
        /// </summary>
        [JsonProperty(PropertyName = "sendPhone")]
        public string SEND_PHONE { get; set; } = "";

        /// <summary>
        /// 寄件人省
        /// </summary>
        [JsonProperty(PropertyName = "sendProvince")]
        public string SEND_PROVINCE { get; set; } = "";

        /// <summary>
        /// 寄件人城市
        /// </summary>
        [JsonProperty(PropertyName = "sendCity")]
        public string SEND_CITY { get; set; } = "";

        /// <summary>
        /// 寄件人区县
        /// </summary>
        [JsonProperty(PropertyName = "sendCounty")]
        public string SEND_COUNTY { get; set; } = "";

        /// <summary>
        /// 寄件人地址
        /// </summary>
        [JsonProperty(PropertyName = "sendAddress")]
        public string SEND_ADDRESS { get; set; } = "";

        /// <summary>
        /// 收件人
        /// </summary>
        [JsonProperty(PropertyName = "recMan")]
        public string REC_MAN { get; set; } = "";

        /// <summary>
        /// 收件人电话免加密
        /// </summary>
        [JsonProperty(PropertyName = "recPhone")]
        public string REC_PHONE { get; set; } = "";

        /// <summary>
        /// 收件人省
        /// </summary>
        [JsonProperty(PropertyName = "recProvince")]
        public string REC_PROVINCE { get; set; } = "";

        /// <summary>
        /// 收件人城市
        /// </summary>
        [JsonProperty(PropertyName = "recCity")]
        public string REC_CITY { get; set; } = "";

        /// <summary>
        /// 收件人区县
        /// </summary>
        [JsonProperty(PropertyName = "recCounty")]
        public string REC_COUNTY { get; set; } = "";

        /// <summary>
        /// 收件人地址
        /// </summary>
        [JsonProperty(PropertyName = "recAddress")]
        public string REC_ADDRESS { get; set; } = "";

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty(PropertyName = "remark")]
        public string REMARK { get; set; } = "";

        /// <summary>
        /// 打印人帐号
        /// </summary>
        [JsonProperty(PropertyName = "printUsername")]
        public string PRINT_USERNAME { get; set; } = "";

        /// <summary>
        /// 寄件人账号
        /// </summary>
        [JsonProperty(PropertyName = "sendUsername")]
        public string SEND_USERNAME { get; set; } = "";

        /// <summary>
        /// 寄件日期
        /// </summary>
        [JsonProperty(PropertyName = "sendDate")]
        public string SEND_DATE { get; set; } = "";

        /// <summary>
        /// 异常字段
        /// </summary>
        [JsonProperty(PropertyName = "changeCount")]
        public string CHANGE_COUNT { get; set; } = "";

        /// <summary>
        /// 订单ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty(PropertyName = "tid")]
        public string TID { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        [JsonProperty(PropertyName = "platformId")]
        public string PLATFORM_ID { get; set; }

        /// <summary>
        /// 订单来源
        /// </summary>
        [JsonProperty(PropertyName = "ordersource")]
        public string ORDERSOURCE { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        [JsonProperty(PropertyName = "ordertype")]
        public string ORDERTYPE { get; set; }

        /// <summary>
        /// 获取订单类型名称
        /// </summary>
        /// <returns></returns>
        public string getOrderType()
        {
            // Codes are matched as exact strings. "3", "4" and "2" are tested first, then the
            // switch covers "0" and "1", so each of the five known codes maps to one fixed label.
            // A null or unknown ORDERTYPE passes every equality test and falls to the switch
            // default, which returns "".
            if (ORDERTYPE == "3")
            {
                return "到付订单";
            }
            else
            {
                if (ORDERTYPE == "4")
                {
                    return "优鲜送订单";
                }
                else
                {
                    if (ORDERTYPE == "2")
                    {
                       return "散客订单";
                    }
                    else
                    {
                        // A null ORDERTYPE is allowed here, because a C# switch on a null string
                        // goes to the default case instead of throwing.
                        switch (ORDERTYPE)
                        {
                            case "0":
                                return "普通订单";
                            case "1":
                                return "代收货款订单";
                            default:
                                return "";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 业务类型
        /// </summary>
        [JsonProperty(PropertyName = "businessType")]
        public string BUSINESSTYPE { get; set; }

        /// <summary>
        /// 下单日期
        /// </summary>
        [JsonProperty(PropertyName = "orderdate")]
        public string ORDERDATE { get; set; }

        /// <summary>
        /// 支付日期
        /// </summary>
        [JsonProperty(PropertyName = "paydate")]
        public string PAYDATE { get; set; } = "";

        /// <summary>
        /// 打印日期
        /// </summary>
        [JsonProperty(PropertyName = "printdate")]
        public string PRINTDATE { get; set; } = "";

        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty(PropertyName = "createDate")]
        public string CREATE_DATE { get; set; } = "";

        /// <summary>
        /// 修改日期
        /// </summary>
        [JsonProperty(PropertyName = "modifyDate")]
        public string MODIFY_DATE { get; set; } = "";

        /// <summary>
        /// 防伪码
        /// </summary>
        [JsonProperty(PropertyName = "securityNumber")]
        public string SECURITY_NUMBER { get; set; }

        /// <summary>
        /// 加密防伪码
        /// </summary>
        [JsonProperty(PropertyName = "encryptionNumber")]
        public string ENCRYPTION_NUMBER { get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>
        [JsonProperty(PropertyName = "invalidDate")]
        public string INVALID_DATE { get; set; } = "";

        /// <summary>
        /// 收件方单双号
        /// </summary>
        [JsonProperty(PropertyName = "recordSingle")]
        public string RECORD_SINGLE { get; set; }

        /// <summary>
        /// 打印人
        /// </summary>
        [JsonProperty(PropertyName = "printUserId")]
        public string PRINT_USERID { get; set; } = "";

        /// <summary>
        /// 寄件人ID
        /// </summary>
        [JsonProperty(PropertyName = "sendUserid")]
        public string SEND_USERID { get; set; }

        /// <summary>
        /// 笔类型 1原子笔 2签字笔
        /// </summary>
        [JsonProperty(PropertyName = "bigpen")]
        public string BIGPEN { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [JsonProperty(PropertyName = "nickname")]
        public string NICKNAME { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty(PropertyName = "orderStatus")]
        public string ORDER_STATUS { get; set; }

        /// <summary>
        /// 打印状态  1未打印  2待打印  3已打印
        /// </summary>
        [JsonProperty(PropertyName = "printStatus")]
        public string PRINT_STATUS { get; set; }

        /// <summary>
        /// 电子面单lop号
        /// </summary>
        [JsonProperty(PropertyName = "billCode")]
        public string BILL_CODE { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        [JsonProperty(PropertyName = "templateType")]
        public string TEMPLATE_TYPE { get; set; }

        /// <summary>
        /// 打印人姓名
        /// </summary>
        [JsonProperty(PropertyName = "printRealname")]
        public string PRINT_REALNAME { get; set; } = "";

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        [JsonProperty(PropertyName = "sendRealname")]
        public string SEND_REALNAME { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string STATUS { get; set; }

        /// <summary>
        /// 状态备注
        /// </summary>
        [JsonProperty(PropertyName = "statusRemark")]
        public string STATUS_REMARK { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        [JsonProperty(PropertyName = "createUserid")]
        public string CREATE_USERID { get; set; }

        /// <summary>
        /// 发货站点名称
        /// </summary>
        [JsonProperty(PropertyName = "sendSiteName")]
        public string SEND_SITENAME { get; set; } = "";

        /// <summary>
        /// 发货站点编号
        /// </summary>
        [JsonProperty(PropertyName = "sendSiteCode")]
        public string SEND_SITECODE { get; set; } = "";

        /// <summary>
        /// 最后修改人ID
        /// </summary>
        [JsonProperty(PropertyName = "modifyUserid")]
        public string MODIFY_USERID { get; set; } = "";

        /// <summary>
        /// 创建人账户名
        /// </summary>
        [JsonProperty(PropertyName = "createUsername")]
        public string CREATE_USERNAME { get; set; } = "";

        /// <summary>
        /// 修改人账户名
        /// </summary>
        [JsonProperty(PropertyName = "modifyUsername")]
        public string MODIFY_USERNAME { get; set; } = "";

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [JsonProperty(PropertyName = "createRealname")]
        public string CREATE_REALNAME { get; set; } = "";

        /// <summary>
        /// 修改人姓名
        /// </summary>
        [JsonProperty(PropertyName = "modifyRealname")]
        public string MODIFY_REALNAME { get; set; } = "";


        /// <summary>
        /// 商家留言
        /// </summary>
        [JsonProperty(PropertyName = "sellerMessage")]
        public string SELLER_MESSAGE { get; set; } = "";

        /// <summary>
        /// 顾客买家备注
        /// </summary>
        [JsonProperty(PropertyName = "buyerMessage")]
        public string BUYER_MESSAGE { get; set; } = "";

        /// <summary>
        /// 收件人手机免加密
        /// </summary>
        [JsonProperty(PropertyName = "recMobile")]
        public string REC_MOBILE { get; set; } = "";

        /// <summary>
        /// 寄件人手机免加密
        /// </summary>
        [JsonProperty(PropertyName = "sendMobile")]
        public string SEND_MOBILE { get; set; } = "";

        /// <summary>
        /// 收件人街道、镇、地区
        /// </summary>
        [JsonProperty(PropertyName = "recTown")]
        public string REC_TOWN { get; set; } = "";

        /// <summary>
        /// 寄件人街道、镇、地区
        /// </summary>
        [JsonProperty(PropertyName = "sendTown")]
        public string SEND_TOWN { get; set; } = "";

        /// <summary>
        /// 代收货款金额
        /// </summary>
        [JsonProperty(PropertyName = "collectionMoney")]
        public string COLLECTION_MONEY { get; set; } = "";

        /// <summary>
        /// 邮费金额
        /// </summary>
        [JsonProperty(PropertyName = "freightMoney")]
        public string FREIGHT_MONEY { get; set; } = "";

        /// <summary>
        /// 到付款
        /// </summary>
        [JsonProperty(PropertyName = "topayMoney")]
        public string TOPAY_MONEY { get; set; } = "";

        /// <summary>
        /// 启用状态
        /// </summary>
        [JsonProperty(PropertyName = "enabled")]
        public string ENABLED { get; set; } = "";


        /// <summary>
        /// 收件方邮编
        /// </summary>
        [JsonProperty(PropertyName = "recZip")]
        public string REC_ZIP { get; set; } = "";

        /// <summary>
        /// 寄件人公司名称
        /// </summary>
        [JsonProperty(PropertyName = "sendCompany")]
        public string SEND_COMPANY { get; set; } = "";

        /// <summary>
        /// 收件人公司名称
        /// </summary>
        [JsonProperty(PropertyName = "recCompany")]
        public string REC_COMPANY { get; set; } = "";

        /// <summary>
        /// 发货方邮编
        /// </summary>
        [JsonProperty(PropertyName = "sendZip")]
        public string SEND_ZIP { get; set; } = "";

        /// <summary>
        /// 0没支付 1已经支付
        /// </summary>
        [JsonProperty(PropertyName = "payment")]
        public string PAYMENT { get; set; } = "";

        /// <summary>
        /// 打印次数
        /// </summary>
        [JsonProperty(PropertyName = "printCounts")]
        public string PRINT_COUNTS { get; set; } = "";

        /// <summary>
        /// Builds one string of item text from GoodInfo in list order. printgoosType picks what
        /// each item shows: 0 depends on the order ID, 1 shows the title, 2 shows the SKU
        /// properties and 3 shows the title and SKU. Any other value returns "". Each item gets " ×
        /// NUM" unless NUM is exactly "0", and always ends with two spaces, so the result keeps a
        /// trailing double space. Example: TITLE "Tea", SKU_PROPERTIES_NAME "Green", NUM "2", mode
        /// 3 gives "Tea  Green × 2  ". An empty list gives "".
        /// </summary>
        public String PrintGoodsInfos(int printgoosType = 0)
        {
            String printGoodsInfo = "";
            // GoodInfo has no initializer, so this loop throws a NullReferenceException unless the
            // JSON or the caller has set the list.
            foreach (DrarelorNewGoodsInfoEntity newGoodsInfo in GoodInfo)
            {
                if (printgoosType == 0)
                {
                    // The ID check is an ordinal, case-sensitive substring test, so only IDs that
                    // contain "TaoBao" with exactly that casing get the SKU text. Here ID must not
                    // be null, or Contains throws. With mode 0 the output matches mode 3 for those
                    // IDs and mode 1 for all others.
                    if (this.ID.Contains("TaoBao"))
                    {
                        if (newGoodsInfo.NUM == "0")
                        {
                            // With no quantity, this branch ends with two spaces after the SKU,
                            // like the branches that print a quantity.
                            printGoodsInfo += newGoodsInfo.TITLE + "  "
                                    + newGoodsInfo.SKU_PROPERTIES_NAME + "  ";
                        }
                        else
                        {
                            // NUM is joined as a string. A null NUM adds nothing after " × ", so
                            // only the value "0" drops the quantity part.
                            printGoodsInfo += newGoodsInfo.TITLE + "  "
                                    + newGoodsInfo.SKU_PROPERTIES_NAME + " × " + newGoodsInfo.NUM + "  ";
                        }
                    }
                    else
                    {
                        // For IDs without "TaoBao", mode 0 prints only the title, the same as mode
                        // 1. For example, TITLE "Cup" with NUM "0" gives "Cup  ".
                        if (newGoodsInfo.NUM == "0")
                        {
                            printGoodsInfo +=
                                    newGoodsInfo.TITLE + "  ";
                        }
                        else
                        {
                            printGoodsInfo +=
                                    newGoodsInfo.TITLE + " × " + newGoodsInfo.NUM + "  ";
                        }
                    }
                }
                else if (printgoosType == 1)
                {
                    // Mode 1 ignores SKU_PROPERTIES_NAME. TITLE "Cup" with NUM "3" gives "Cup × 3
                    // ".
                    if (newGoodsInfo.NUM == "0")
                    {
                        printGoodsInfo +=
                                newGoodsInfo.TITLE + "  ";
                    }
                    else
                    {
                        printGoodsInfo +=
                                newGoodsInfo.TITLE + " × " + newGoodsInfo.NUM + "  ";
                    }
                }
                else if (printgoosType == 2)
                {
                    // Mode 2 prints only the SKU properties and leaves out the title. If
                    // SKU_PROPERTIES_NAME is empty, an item still adds its spacing and any
                    // quantity text.
                    if (newGoodsInfo.NUM == "0")
                    {
                        printGoodsInfo +=
                                newGoodsInfo.SKU_PROPERTIES_NAME + "  ";
                    }
                    else
                    {
                        printGoodsInfo +=
                                newGoodsInfo.SKU_PROPERTIES_NAME + " × " + newGoodsInfo.NUM + "  ";
                    }
                }
                else if (printgoosType == 3)
                {
                    // Mode 3 always prints the title, two spaces and then the SKU properties,
                    // whatever the order ID is.
                    if (newGoodsInfo.NUM == "0")
                    {
                        printGoodsInfo += newGoodsInfo.TITLE + "  "
                                + newGoodsInfo.SKU_PROPERTIES_NAME + "  ";
                    }
                    else
                    {
                        printGoodsInfo += newGoodsInfo.TITLE + "  "
                                + newGoodsInfo.SKU_PROPERTIES_NAME + " × " + newGoodsInfo.NUM + "  ";
                    }
                }
            }
            return printGoodsInfo;
        }

        /// <summary>
        /// Projects each GoodInfo entry into a DrarelorGoodInfo that carries only Title and Num, in
        /// the same order. SKU properties and any other item fields are dropped. An empty GoodInfo
        /// gives an empty list, and a null GoodInfo makes the loop throw.
        /// </summary>
        public List<DrarelorGoodInfo> GoodsInfos()
        {
            List<DrarelorGoodInfo> list = new List<DrarelorGoodInfo>();

            foreach (DrarelorNewGoodsInfoEntity good in GoodInfo)
            {
                // Title and Num are taken from TITLE and NUM as they are, with no check and no
                // change, so a "0" or null quantity reaches the new list unchanged.
                list.Add(new DrarelorGoodInfo { Title=good.TITLE,Num=good.NUM});
            }

            return list;


        }

        /// <summary>
        /// 获取打印状态
        /// </summary>
        /// <returns></returns>
        public string getPrintStatusName()
        {

            String printStatus;
            // A null PRINT_STATUS returns "" at once. The code comparisons below would also return
            // "" for null.
            if (PRINT_STATUS == null)
            {
                return "";
            }
            else
            {
                printStatus = this.PRINT_STATUS;
            }

            // The known codes are "1", "2" and "3", as listed on PRINT_STATUS. The checks run in
            // the order 1, 3, 2, but each code matches only one branch, so the order does not
            // change the result. Any other value, including "", returns "".
            if (printStatus == "1")
            {
                return "未打印";
            }
            else if (printStatus == "3")
            {
                return "已打印";
            }
            else if (printStatus == "2")
            {
                return "待打印";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 打印信息(寄件人、收件人信息拼接，打印回调时填写)
        /// </summary>
        [JsonIgnore]
        public string PrintInfo { get; set; }

        /// <summary>
        /// 寄件区域(省市区)
        /// </summary>
        [JsonIgnore]
        public string SendArea { get { return SEND_PROVINCE + SEND_CITY + SEND_COUNTY; } }

        /// <summary>
        /// 收件区域(省市区)
        /// </summary>
        [JsonIgnore]
        public string RevArea { get { return REC_PROVINCE + REC_CITY + REC_COUNTY; } }

        /// <summary>
        /// The only source of item data for PrintGoodsInfos and GoodsInfos. It is read from the
        /// "goodInfo" JSON array and stays null when that key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "goodInfo")]
        public List<DrarelorNewGoodsInfoEntity> GoodInfo { get; set; }



        /// <summary>
        /// 获取收件人手机号
        /// </summary>
        /// <returns></returns>
        public string getRec_Phone()
        {
            // Picks the recipient number shown on the bill by priority. The encryption number with
            // the security number in brackets is used only when both are non-empty. Otherwise
            // REC_MOBILE is used, then REC_PHONE, then "". If only one of the two security values
            // is set, both are ignored and the mobile number is used.
            if (!string.IsNullOrEmpty(SECURITY_NUMBER) && !string.IsNullOrEmpty(ENCRYPTION_NUMBER))
            {
                // With ENCRYPTION_NUMBER "A1" and SECURITY_NUMBER "B2", the result is the
                // encryption number, a space and then "B2" inside the brackets written here.
                return ENCRYPTION_NUMBER + " （" + SECURITY_NUMBER + ")";
            }
            else if (!string.IsNullOrEmpty(REC_MOBILE))
            {
                return REC_MOBILE;
            }
            else if (!string.IsNullOrEmpty(REC_PHONE))
            {
                return REC_PHONE;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Sender side of the phone choice. SEND_MOBILE wins over SEND_PHONE, and "" is returned
        /// when both are null or empty. Unlike the recipient method, it has no security-number
        /// form.
        /// </summary>
        public string getSEND_Phone()
        {
            if (!string.IsNullOrEmpty(SEND_MOBILE))
            {
                return SEND_MOBILE;
            }
            else if (!string.IsNullOrEmpty(SEND_PHONE))
            {
                return SEND_PHONE;
            }
            else
            {
                return "";
            }
        }
    }
}
