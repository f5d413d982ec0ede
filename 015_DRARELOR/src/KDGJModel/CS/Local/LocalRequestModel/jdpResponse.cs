/*
 * Holds one order record as a flat set of string properties, plus a list of goodInfo items. Each
 * property is a plain get/set wrapper over its own private field. Nothing here validates, converts
 * or defaults a value: each property reads back exactly what was last assigned, and starts as
 * null. Values that are numeric, coded or time-based are kept as text, so any parsing or range
 * checking falls to the code that reads them. The parameterless constructor leaves every field
 * null, so an instance can be created empty and filled one property at a time.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRARELOR.KDGJModel.CS.Local.LocalRequestModel
{
    /// <summary>
    /// Each public property name is a case-sensitive identifier with the exact spelling shown, such
    /// as orderdate, printdate and topayMoney. Renaming one changes the name that every caller, and
    /// any name-based mapping, refers to.
    /// </summary>
    public class jdpResponse
    {
        /// <summary>
        /// 发货网店号（卖方网点号）  否
        /// </summary>
        private string _sendSiteCode;
        /// <summary>
        /// Code and name are stored independently. Nothing keeps sendSiteName consistent with
        /// sendSiteCode, so a caller that changes one must change the other itself.
        /// </summary>
        public string sendSiteCode
        {
            get { return _sendSiteCode; }
            set { _sendSiteCode = value; }
        }

        /// <summary>
        /// 发货网店名称（卖方网点名称）000001_开单点赵六 002  否
        /// </summary>
        private string _sendSiteName;
        public string sendSiteName
        {
            get { return _sendSiteName; }
            set { _sendSiteName = value; }
        }

        /// <summary>
        /// 所属平台 必    0:京东,1:商城,其为将来扩展 .
        /// </summary>
        private string _platformId;
        /// <summary>
        /// Kept as text even though the documented values are digits, so a comparison must use the
        /// string form, for example platformId == "0", not the number 0. Any other string is
        /// accepted unchanged.
        /// </summary>
        public string platformId
        {
            get { return _platformId; }
            set { _platformId = value; }
        }

        /// <summary>
        /// 卖家京东帐号 is
        /// </summary>
        private string _shopId;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 订单号 必
        /// </summary>
        private string _tid;
        /// <summary>
        /// Marked required in its summary, but the setter takes null or an empty string without
        /// complaint. A caller that needs an order number must check it before use.
        /// </summary>
        public string tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        /// <summary>
        /// int(默认：1)订单状态（参考京东推送，有三种状态）1:新订单，2:订单更新，3:订单取消（京东推送异常订单的操作）   是
        /// </summary>
        private string _status;
        /// <summary>
        /// No default is applied here: although the summary gives 1, a new instance reads null
        /// until status is set. A value such as "4", outside the documented three, is stored as
        /// given.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// int（默认：0)京东订单状态[0-等待:WAIT_SELLER_STOCK_OUT或者WAIT_GOODS_RECEIVE_CONFIRM|1-取消:TRADE_CANCELED 2－完成:FINISHED_L | 3－已确认:CONFIRMED_NEW] . 是
        /// </summary>
        private string _orderStatus;
        /// <summary>
        /// Holds a numeric code as text, separate from status. The two are independent fields, and
        /// nothing here keeps them in agreement.
        /// </summary>
        public string orderStatus
        {
            get { return _orderStatus; }
            set { _orderStatus = value; }
        }

        /// <summary>
        /// int默认0）打印状态［0代表初始化未打印；1代表已打印］ 
        /// </summary>
        private string _printStatus;
        /// <summary>
        /// Reads null, not "0", on a fresh instance. Code that treats a missing value as not
        /// printed has to map null to that case itself.
        /// </summary>
        public string printStatus
        {
            get { return _printStatus; }
            set { _printStatus = value; }
        }

        /// <summary>
        /// 订单状态描述  否
        /// </summary>
        private string _statusRemark;
        public string statusRemark
        {
            get { return _statusRemark; }
            set { _statusRemark = value; }
        }

        /// <summary>
        /// 6接收人姓名 否
        /// </summary>
        private string _recMan;
        /// <summary>
        /// The recipient fields from recMan to recZip, and the matching sender fields further down,
        /// are independent strings with no cross-checks. Leaving any of them null is allowed by
        /// this class.
        /// </summary>
        public string recMan
        {
            get { return _recMan; }
            set { _recMan = value; }
        }

        /// <summary>
        /// 6接收人座机   否
        /// </summary>
        private string _recPhone;
        public string recPhone
        {
            get { return _recPhone; }
            set { _recPhone = value; }
        }

        /// <summary>
        /// 6接收人移动电话 否
        /// </summary>
        private string _recMobile;
        public string recMobile
        {
            get { return _recMobile; }
            set { _recMobile = value; }
        }

        /// <summary>
        /// 6接收人所在省   是  HAINAN_PROVINCE、GUANGDONG_PROVINCE
        /// </summary>
        private string _recProvince;
        /// <summary>
        /// Stored exactly as given. Nothing checks it against the upper-case province tokens shown
        /// in the summary, so casing and spelling are up to the caller. The same holds for
        /// sendProvince.
        /// </summary>
        public string recProvince
        {
            get { return _recProvince; }
            set { _recProvince = value; }
        }

        /// <summary>
        /// 6接收人所在市   否
        /// </summary>
        private string _recCity;
        public string recCity
        {
            get { return _recCity; }
            set { _recCity = value; }
        }

        /// <summary>
        /// 6接收人所在区县  否
        /// </summary>
        private string _recCounty;
        public string recCounty
        {
            get { return _recCounty; }
            set { _recCounty = value; }
        }

        /// <summary>
        /// 6接收人详细地址   否
        /// </summary>
        private string _recAddress;
        public string recAddress
        {
            get { return _recAddress; }
            set { _recAddress = value; }
        }

        /// <summary>
        /// 6接收人地址简易标识符  否
        /// </summary>
        private string _recTown;
        public string recTown
        {
            get { return _recTown; }
            set { _recTown = value; }
        }

        /// <summary>
        /// 6接收人单位名称   否
        /// </summary>
        private string _recCompany;
        public string recCompany
        {
            get { return _recCompany; }
            set { _recCompany = value; }
        }

        /// <summary>
        /// recZip   否
        /// </summary>
        private string _recZip;
        public string recZip
        {
            get { return _recZip; }
            set { _recZip = value; }
        }

        /// <summary>
        /// 6发货人姓名   否
        /// </summary>
        private string _sendMan;
        public string sendMan
        {
            get { return _sendMan; }
            set { _sendMan = value; }
        }

        /// <summary>
        /// 6发货人座机    否
        /// </summary>
        private string _sendPhone;
        public string sendPhone
        {
            get { return _sendPhone; }
            set { _sendPhone = value; }
        }

        /// <summary>
        /// 6发货人移动电话  否
        /// </summary>
        private string _sendMobile;
        public string sendMobile
        {
            get { return _sendMobile; }
            set { _sendMobile = value; }
        }

        /// <summary>
        /// 6发货人所在省  是   HAINAN_PROVINCE
        /// </summary>
        private string _sendProvince;
        public string sendProvince
        {
            get { return _sendProvince; }
            set { _sendProvince = value; }
        }

        /// <summary>
        /// 6发货人所在市   否
        /// </summary>
        private string _sendCity;
        public string sendCity
        {
            get { return _sendCity; }
            set { _sendCity = value; }
        }

        /// <summary>
        /// 6发货人所在区县   否
        /// </summary>
        private string _sendCounty;
        public string sendCounty
        {
            get { return _sendCounty; }
            set { _sendCounty = value; }
        }

        /// <summary>
        /// 6发货人地址简易标识符   否
        /// </summary>
        private string _sendTown;
        public string sendTown
        {
            get { return _sendTown; }
            set { _sendTown = value; }
        }

        /// <summary>
        /// 6发货人详细地址   否
        /// </summary>
        private string _sendAddress;
        public string sendAddress
        {
            get { return _sendAddress; }
            set { _sendAddress = value; }
        }

        /// <summary>
        /// 6发货人单位名称   否
        /// </summary>
        private string _sendCompany;
        public string sendCompany
        {
            get { return _sendCompany; }
            set { _sendCompany = value; }
        }

        /// <summary>
        /// 6发货人邮编   否
        /// </summary>
        private string _sendZip;
        public string sendZip
        {
            get { return _sendZip; }
            set { _sendZip = value; }
        }

        /// <summary>
        /// modifyUsername   否
        /// </summary>
        private string _modifyUsername;
        /// <summary>
        /// modifyUsername, modifyDate and createUsername are set only through their own setters.
        /// Changing any other property never updates them, so a caller that records who changed the
        /// order and when must assign them explicitly.
        /// </summary>
        public string modifyUsername
        {
            get { return _modifyUsername; }
            set { _modifyUsername = value; }
        }

        /// <summary>
        /// 修改时间 必须为标准时间格式   否
        /// </summary>
        private string _modifyDate;
        /// <summary>
        /// The time format named in the summary is not enforced. The string is stored verbatim and
        /// must be parsed by whoever reads it.
        /// </summary>
        public string modifyDate
        {
            get { return _modifyDate; }
            set { _modifyDate = value; }
        }

        /// <summary>
        /// 订单备注   否
        /// </summary>
        private string _remark;
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// long 下单时间，换算成毫秒数 是
        /// </summary>
        private string _orderdate;
        /// <summary>
        /// Carries a millisecond count as text, so a reader parses it to a long: for example,
        /// "90000" becomes 90,000 milliseconds, which is 90 seconds. Null or non-digit text must be
        /// handled by that reader, since nothing here guards it.
        /// </summary>
        public string orderdate
        {
            get { return _orderdate; }
            set { _orderdate = value; }
        }

        /// <summary>
        /// 付款时间，换算成毫秒数   否
        /// </summary>
        private string _payDate;
        /// <summary>
        /// Uses the same millisecond-as-text form as orderdate. It stays null until a value is
        /// assigned.
        /// </summary>
        public string payDate
        {
            get { return _payDate; }
            set { _payDate = value; }
        }

        /// <summary>
        /// printdate   否
        /// </summary>
        private string _printdate;
        public string printdate
        {
            get { return _printdate; }
            set { _printdate = value; }
        }

        /// <summary>
        /// 卖家留言   否
        /// </summary>
        private string _sellerMessage;
        /// <summary>
        /// The two message strings and remark are separate fields, so setting one never touches the
        /// others.
        /// </summary>
        public string sellerMessage
        {
            get { return _sellerMessage; }
            set { _sellerMessage = value; }
        }

        /// <summary>
        /// 买家留言   否
        /// </summary>
        private string _buyerMessage;
        public string buyerMessage
        {
            get { return _buyerMessage; }
            set { _buyerMessage = value; }
        }

        /// <summary>
        /// createUsername 否 
        /// </summary>
        private string _createUsername;
        public string createUsername
        {
            get { return _createUsername; }
            set { _createUsername = value; }
        }

        /// <summary>
        /// ordersource   否
        /// </summary>
        private string _ordersource;
        public string ordersource
        {
            get { return _ordersource; }
            set { _ordersource = value; }
        }

        /// <summary>
        /// ordertype   否
        /// </summary>
        private string _ordertype;
        public string ordertype
        {
            get { return _ordertype; }
            set { _ordertype = value; }
        }

        /// <summary>
        /// businessType   否
        /// </summary>
        private string _businessType;
        public string businessType
        {
            get { return _businessType; }
            set { _businessType = value; }
        }

        /// <summary>
        /// collectionMoney   否
        /// </summary>
        private string _collectionMoney;
        /// <summary>
        /// collectionMoney and topayMoney are separate strings. Anything that sums or compares them
        /// must parse each one first and handle null, since no default is set.
        /// </summary>
        public string collectionMoney
        {
            get { return _collectionMoney; }
            set { _collectionMoney = value; }
        }

        /// <summary>
        /// topayMoney   否
        /// </summary>
        private string _topayMoney;
        public string topayMoney
        {
            get { return _topayMoney; }
            set { _topayMoney = value; }
        }

        /// <summary>
        /// bigpen   否
        /// </summary>
        private string _bigpen;
        public string bigpen
        {
            get { return _bigpen; }
            set { _bigpen = value; }
        }

        /// <summary>
        /// 三段码   否
        /// </summary>
        private string _billCode;
        public string billCode
        {
            get { return _billCode; }
            set { _billCode = value; }
        }

        /// <summary>
        /// expressNo   否
        /// </summary>
        private string _expressNo;
        /// <summary>
        /// expressNo and expressName are stored separately, with no link enforced between them.
        /// </summary>
        public string expressNo
        {
            get { return _expressNo; }
            set { _expressNo = value; }
        }

        /// <summary>
        /// expressName   否
        /// </summary>
        private string _expressName;
        public string expressName
        {
            get { return _expressName; }
            set { _expressName = value; }
        }

        /// <summary>
        /// templateType   否
        /// </summary>
        private string _templateType;
        public string templateType
        {
            get { return _templateType; }
            set { _templateType = value; }
        }

        /// <summary>
        /// printCounts   否
        /// </summary>
        private string _printCounts;
        /// <summary>
        /// A count kept as text. Incrementing it means parsing, adding and writing back a new
        /// string, for example "2" becomes "3". A null value needs its own starting value first.
        /// </summary>
        public string printCounts
        {
            get { return _printCounts; }
            set { _printCounts = value; }
        }

        /// <summary>
        /// 商品信息  否
        /// </summary>
        private List<goodInfo> _goodInfo;
        /// <summary>
        /// The list is not created by the constructor, so it reads null until assigned, and callers
        /// must check for null before iterating. The getter returns the same list reference it
        /// holds, so items added or removed through it change this object's contents directly.
        /// </summary>
        public  List<goodInfo> goodInfo
        {
            get { return _goodInfo; }
            set { _goodInfo = value; }
        }

        /// <summary>
        /// Empty body: every field keeps the language default of null, including goodInfo. A fresh
        /// instance therefore has no order number, status or items until a caller sets them.
        /// </summary>
        public jdpResponse()
        {

        }

    }
}
