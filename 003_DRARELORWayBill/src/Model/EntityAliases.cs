using System;
using System.ComponentModel;

// Other names the side forms (Taobao import, image entry, picture upload) use for fields the
// entities already hold under their table column names. Each alias reads and writes the column
// property, so the stored row is the same whichever name the caller used.
namespace DRARELOR.WayBill.Model
{
    public partial class TAB_TAOBAO_BILLEntity
    {
        [Browsable(false)] public string WAYBILLID { get { return BILL_CODE; } set { BILL_CODE = value; } }
        // Receiver (the Taobao buyer) — the REC_MAN/MOBILE/PHONE/PROV/CITY/COUNTY/ADDRESS columns.
        [Browsable(false)] public string REC_NAME { get { return REC_MAN; } set { REC_MAN = value; } }
        [Browsable(false)] public string RECEIVER_NAME { get { return REC_MAN; } set { REC_MAN = value; } }
        [Browsable(false)] public string REC_MOBILE { get { return MOBILE; } set { MOBILE = value; } }
        [Browsable(false)] public string RECEIVER_MOBILE { get { return MOBILE; } set { MOBILE = value; } }
        [Browsable(false)] public string REC_PHONE { get { return PHONE; } set { PHONE = value; } }
        [Browsable(false)] public string RECEIVER_PHONE { get { return PHONE; } set { PHONE = value; } }
        [Browsable(false)] public string RECEIVER_TELEPHONE { get { return PHONE; } set { PHONE = value; } }
        [Browsable(false)] public string REC_PROV { get { return PROV; } set { PROV = value; } }
        [Browsable(false)] public string RECEIVER_PROVINCE { get { return PROV; } set { PROV = value; } }
        [Browsable(false)] public string RECEIVER_STATE { get { return PROV; } set { PROV = value; } }
        [Browsable(false)] public string RECEIVERPROCITYAREA { get { return PROV; } set { PROV = value; } }
        [Browsable(false)] public string REC_CITY { get { return CITY; } set { CITY = value; } }
        [Browsable(false)] public string RECEIVER_CITY { get { return CITY; } set { CITY = value; } }
        [Browsable(false)] public string RECEIVERCITY { get { return CITY; } set { CITY = value; } }
        [Browsable(false)] public string REC_COUNTY { get { return COUNTY; } set { COUNTY = value; } }
        [Browsable(false)] public string RECEIVER_DISTRICT { get { return COUNTY; } set { COUNTY = value; } }
        [Browsable(false)] public string RECEIVERDISTRICT { get { return COUNTY; } set { COUNTY = value; } }
        [Browsable(false)] public string REC_ADDRESS { get { return ADDRESS; } set { ADDRESS = value; } }
        [Browsable(false)] public string RECEIVER_ADDR { get { return ADDRESS; } set { ADDRESS = value; } }
        [Browsable(false)] public string RECEIVER_ADDRESS { get { return ADDRESS; } set { ADDRESS = value; } }
        // Sender (the shop) — the SEND_* columns.
        [Browsable(false)] public string SENDER { get { return SEND_MAN; } set { SEND_MAN = value; } }
        [Browsable(false)] public string SENDER_NAME { get { return SEND_MAN; } set { SEND_MAN = value; } }
        [Browsable(false)] public string SENDER_DIVID { get { return SEND_MAN; } set { SEND_MAN = value; } }
        [Browsable(false)] public string SENDER_MOBILE { get { return SEND_MOBILE; } set { SEND_MOBILE = value; } }
        [Browsable(false)] public string SENDER_PHONE { get { return SEND_PHONE; } set { SEND_PHONE = value; } }
        [Browsable(false)] public string SENDER_TELEPHONE { get { return SEND_PHONE; } set { SEND_PHONE = value; } }
        [Browsable(false)] public string SENDER_PROVINCE { get { return SEND_PROV; } set { SEND_PROV = value; } }
        [Browsable(false)] public string SENDER_STATE { get { return SEND_PROV; } set { SEND_PROV = value; } }
        [Browsable(false)] public string SENDPROCITYAREA { get { return SEND_PROV; } set { SEND_PROV = value; } }
        [Browsable(false)] public string SENDER_CITY { get { return SEND_CITY; } set { SEND_CITY = value; } }
        [Browsable(false)] public string SENDCITY { get { return SEND_CITY; } set { SEND_CITY = value; } }
        [Browsable(false)] public string SENDER_DISTRICT { get { return SEND_COUNTY; } set { SEND_COUNTY = value; } }
        [Browsable(false)] public string SENDDISTRICT { get { return SEND_COUNTY; } set { SEND_COUNTY = value; } }
        [Browsable(false)] public string SENDER_ADDR { get { return SEND_ADDRESS; } set { SEND_ADDRESS = value; } }
        [Browsable(false)] public string SENDER_ADDRESS { get { return SEND_ADDRESS; } set { SEND_ADDRESS = value; } }
    }

    public partial class DRARELOR_BILLEntityExtend
    {
        [Browsable(false)] public string BILLCODE { get { return BILL_CODE; } set { BILL_CODE = value; } }
        [Browsable(false)] public string SEND_PROVICE_NAME { get { return SEND_PROVINCE; } set { SEND_PROVINCE = value; } }
        [Browsable(false)] public string SEND_CITY_NAME { get { return SEND_CITY; } set { SEND_CITY = value; } }
        [Browsable(false)] public string SEND_COUNTY_NAME { get { return SEND_COUNTY; } set { SEND_COUNTY = value; } }
        [Browsable(false)] public string RECE_PROVICE { get { return RECEIVE_PROVINCE; } set { RECEIVE_PROVINCE = value; } }
        [Browsable(false)] public string RECE_PROV_NAME { get { return RECEIVE_PROVINCE; } set { RECEIVE_PROVINCE = value; } }
        [Browsable(false)] public string RECE_CITY_NAME { get { return RECEIVE_CITY; } set { RECEIVE_CITY = value; } }
        [Browsable(false)] public string RECE_COUNTY_NAME { get { return RECEIVE_COUNTY; } set { RECEIVE_COUNTY = value; } }
    }

    public partial class DRARELOR_ENTER_BILL_LOGEntity
    {
        [Browsable(false)] public DateTime CREATE_ON { get { return CreateOn; } set { CreateOn = value; } }
        [Browsable(false)] public string CREATE_SITE { get { return CREATESITE; } set { CREATESITE = value; } }
        [Browsable(false)] public string CREATE_USER_NAME { get { return CREATEUSERNAME; } set { CREATEUSERNAME = value; } }
    }

    public partial class DRARELOR_BILL_MESSAGEEntity
    {
        /// <summary>The bill's "send message" flag as the batch save hands it over; the table has no column of that name, so it is not stored.</summary>
        [Browsable(false)] public decimal? BL_MESSAGE { get; set; }
    }

    public partial class DRARELOR_BILL_PICTUREEntity
    {
        [Browsable(false)] public string FILE_PATH { get { return PICTURE_PATH; } set { PICTURE_PATH = value; } }
        [Browsable(false)] public string PICTUREUPLOADSTATES { get { return DATA_STATE; } set { DATA_STATE = value; } }
    }
}

namespace DRARELOR.WayBill.Model
{
    public partial class DrarelorBigGoodsEntity
    {
        /// <summary>The piece count the edit box next to the bill number shows (GOODS_NUM).</summary>
        [Browsable(false)] public decimal ServiceId { get { return GoodsNum; } set { GoodsNum = value; } }
        [Browsable(false)] public decimal GoodsLength { get { return Length; } set { Length = value; } }
        [Browsable(false)] public decimal GoodsBreadth { get { return Breadth; } set { Breadth = value; } }
        [Browsable(false)] public decimal GoodsHeight { get { return Height; } set { Height = value; } }
    }
}

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// The image-modify form's names for the picture row's MODIFY_* columns. They are left out
    /// of JSON, so the row serialised for the update carries only the column names.
    /// </summary>
    public partial class DRARELOR_BILL_PicturedataEntity
    {
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifySendMan { get { return MODIFY_SEND_MAN; } set { MODIFY_SEND_MAN = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifySendPhone { get { return MODIFY_SEND_PHONE; } set { MODIFY_SEND_PHONE = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifySendProvince { get { return MODIFY_SEND_PROVINCE; } set { MODIFY_SEND_PROVINCE = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifySendCity { get { return MODIFY_SEND_CITY; } set { MODIFY_SEND_CITY = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifySendCounty { get { return MODIFY_SEND_COUNTY; } set { MODIFY_SEND_COUNTY = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyLoadDeparture { get { return MODIFY_LOAD_DEPARTURE; } set { MODIFY_LOAD_DEPARTURE = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyLoadDestination { get { return MODIFY_LOAD_DESTINATION; } set { MODIFY_LOAD_DESTINATION = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyReceiveMan { get { return MODIFY_RECEIVE_MAN; } set { MODIFY_RECEIVE_MAN = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyReceivePhone { get { return MODIFY_RECEIVE_PHONE; } set { MODIFY_RECEIVE_PHONE = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyReceiveProvince { get { return MODIFY_RECEIVE_PROVINCE; } set { MODIFY_RECEIVE_PROVINCE = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyReceiveCity { get { return MODIFY_RECEIVE_CITY; } set { MODIFY_RECEIVE_CITY = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifyReceiveCounty { get { return MODIFY_RECEIVE_COUNTY; } set { MODIFY_RECEIVE_COUNTY = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string ModifiedOn { get { return MODIFIEDON; } set { MODIFIEDON = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string DataState { get { return DATA_STATE; } set { DATA_STATE = value; } }
    }
}

namespace DRARELOR.WayBill.Model
{
    // Names the Taobao import uses for bill columns.
    public partial class DRARELOR_BILLEntityExtend
    {
        [Browsable(false)] public string SEND_PROV_NAME { get { return SEND_PROVINCE; } set { SEND_PROVINCE = value; } }
        [Browsable(false)] public string SEND_MOBILE { get { return SEND_PHONE; } set { SEND_PHONE = value; } }
        [Browsable(false)] public string RECE_TRUE_NAME { get { return RECEIVE_MAN; } set { RECEIVE_MAN = value; } }
        [Browsable(false)] public string RECE_MOBILE { get { return RECEIVE_PHONE; } set { RECEIVE_PHONE = value; } }
        [Browsable(false)] public string REMARKS { get { return REMARK; } set { REMARK = value; } }
        [Browsable(false)] public decimal SEND_PROVICE_ID { get { return SEND_PROVI_ID; } set { SEND_PROVI_ID = value; } }
        [Browsable(false)] public decimal SEND_AREA_ID { get { return SEND_COU_ID; } set { SEND_COU_ID = value; } }
        [Browsable(false)] public decimal RECE_PROVICE_ID { get { return RECEIVE_PROVI_ID; } set { RECEIVE_PROVI_ID = value; } }
        [Browsable(false)] public decimal RECE_CITY_ID { get { return RECEIVE_CITY_ID; } set { RECEIVE_CITY_ID = value; } }
        [Browsable(false)] public decimal RECE_AREA_ID { get { return RECEIVE_COU_ID; } set { RECEIVE_COU_ID = value; } }
    }

    public partial class DRARELOR_BILL_MESSAGEEntity
    {
        [Browsable(false)] public string BILLCODE { get { return BILL_CODE; } set { BILL_CODE = value; } }
    }
}

namespace DRARELOR.WayBill.Utilities
{
    public static class NullTextExtensions
    {
        /// <summary>The text, or "" for null.</summary>
        public static string NullToString(this string text) { return text ?? string.Empty; }

        /// <summary>string.Format with the text as the format.</summary>
        public static string FormatTo(this string format, params object[] args) { return string.Format(format, args); }

        /// <summary>string.Format with the text as the format.</summary>
        public static string FormatWith(this string format, params object[] args) { return string.Format(format, args); }
    }
}

namespace DRARELOR.WayBill.Model
{
    // Names the update-image form uses for bill and message columns.
    public partial class DRARELOR_BILLEntityExtend
    {
        [Browsable(false)] public decimal SEND_PROVINCE_ID { get { return SEND_PROVI_ID; } set { SEND_PROVI_ID = value; } }
        [Browsable(false)] public decimal SEND_COUNTY_ID { get { return SEND_COU_ID; } set { SEND_COU_ID = value; } }
        [Browsable(false)] public decimal RECEIVE_PROVINCE_ID { get { return RECEIVE_PROVI_ID; } set { RECEIVE_PROVI_ID = value; } }
        [Browsable(false)] public decimal RECEIVE_COUNTY_ID { get { return RECEIVE_COU_ID; } set { RECEIVE_COU_ID = value; } }
        [Browsable(false)] public string CREATE_USER_NAME { get { return CREATEUSERNAME; } set { CREATEUSERNAME = value; } }
        [Browsable(false)] public decimal CREATE_USER_ID { get { return CREATEUSERNAMEID; } set { CREATEUSERNAMEID = value; } }
        [Browsable(false)] public string CREATE_SITE { get { return CREATESITE; } set { CREATESITE = value; } }
        [Browsable(false)] public decimal CREATE_SITE_ID { get { return CREATESITEID; } set { CREATESITEID = value; } }
        [Browsable(false)] public DateTime CREATE_ON { get { return CreateOn; } set { CreateOn = value; } }
    }

    public partial class DRARELOR_BILL_MESSAGEEntity
    {
        [Browsable(false)] public string CREATE_USER_NAME { get { return CREATEUSERNAME; } set { CREATEUSERNAME = value; } }
        [Browsable(false)] public string CREATE_SITE { get { return CREATESITE; } set { CREATESITE = value; } }
        [Browsable(false)] public DateTime CREATE_ON { get { return CreateOn; } set { CreateOn = value; } }
    }
}

namespace DRARELOR.WayBill.Model
{
    // Names the bill-identification upload uses for picture-data columns.
    public partial class DRARELOR_BILL_PicturedataEntity
    {
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public string BillCode { get { return BILL_CODE; } set { BILL_CODE = value; } }
        [Newtonsoft.Json.JsonIgnore, Browsable(false)] public byte DataStateCode { get { return DATA_STATE_CODE; } set { DATA_STATE_CODE = value; } }
    }
}
