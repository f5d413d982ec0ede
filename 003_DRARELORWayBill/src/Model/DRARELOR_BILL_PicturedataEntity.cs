/*
 * Holds one record of plain text and numeric values covering senders, receivers, places, sites,
 * users, a picture path and code fields, along with a matching set of MODIFY_ prefixed values.
 * Each property reads and writes one private backing field directly. There is no validation,
 * conversion or change tracking, so a later read returns exactly what a caller assigned. Original
 * and MODIFY_ values sit side by side, and nothing here copies one into the other or compares
 * them. Text names and their numeric IDs are also stored separately, so whoever fills the object
 * must keep them consistent.
 */
namespace DRARELOR.WayBill.Model{
public partial class DRARELOR_BILL_PicturedataEntity{
/// <summary>
/// Unlike the other numeric identifiers this one is not nullable, so it always has a value and
/// defaults to 0.
/// </summary>
private decimal _id;
/// <summary>
/// The nullable decimal fields can be absent; reading one that was never assigned gives null, not
/// 0.
/// </summary>
private decimal? _modifySendProviId;
private decimal? _sendSiteId;
private string _receiveProvince;
private decimal? _receiveProviId;
private string _modifyReceiveCounty;
private string _recordSite;
private string _modifyReceiveProvince;
private string _modifiedSite;
private decimal? _modifySendSiteId;
private string _loadDeparture;
/// <summary>
/// This timestamp, _scanDate and _createOn are kept as plain strings, so no format is enforced and
/// any text, including an empty string, is accepted.
/// </summary>
private string _modifiedOn;
private string _modifyReceiveMan;
private decimal? _receiveCouId;
private string _receivePhone;
private string _modifySendAddress;
private string _modifyReceiveCity;
private string _sendProvince;
private string _modifySendSite;
private string _receiveCounty;
private string _modifySendProvince;
private decimal? _modifyReceiveCouId;
/// <summary>
/// Only the path text is stored; the object holds no image data and does not check that the path
/// exists.
/// </summary>
private string _picturePath;
private string _modifySendCounty;
private decimal? _sendProviId;
private string _modifyReceivePhone;
private string _modifyLoadDeparture;
private string _scanDate;
private decimal? _sendCouId;
private string _modifyReceiveAddress;
private decimal? _createUserNameId;
private decimal? _createSiteId;
private string _receiveCity;
private string _loadDestination;
private string _recordManCode;
private string _modifySendCity;
private string _sendCounty;
private decimal? _modifyReceiveCityId;
/// <summary>
/// This is a non-nullable decimal, so it reads as 0 until assigned.
/// </summary>
private decimal _writePrint;
private decimal? _modifySendCouId;
private string _receiveMan;
private string _recordSiteCode;
private decimal? _modifiedSiteId;
/// <summary>
/// As a byte this holds only 0 to 255. Assigning an int needs an explicit cast at the call site,
/// and an out-of-range value such as 300 wraps to 44 in an unchecked context or throws in a checked
/// one.
/// </summary>
private byte _dataStateCode;
private string _createUserName;
private string _modifiedUserName;
private string _sendMan;
private string _receiveAddress;
private decimal? _recordSiteId;
/// <summary>
/// This is kept apart from _dataStateCode; setting one does not update the other.
/// </summary>
private string _dataState;
private decimal? _modifyReceiveProviId;
private string _modifySendPhone;
private string _modifyLoadDestination;
private decimal? _modifiedUserNameId;
private string _recordMan;
private string _sendCity;
private string _sendPhone;
private decimal? _sendCityId;
private string _createOn;
private decimal? _modifySendCityId;
/// <summary>
/// The code is stored as text, so leading zeros and non-digit characters survive unchanged.
/// </summary>
private string _billCode;
private decimal? _receiveCityId;
private string _createSite;
private string _modifySendMan;
private string _sendSite;
private string _sendAddress;

/// <summary>
/// Reflection or serialization that works from public property names sees these upper-case names,
/// not the camel-case field names. Renaming a property changes that public surface even when the
/// field stays the same.
/// </summary>
public decimal ID { get { return _id; } set { _id = value; } }
/// <summary>
/// Every property below follows the same pattern: the getter returns the field and the setter
/// overwrites it, so assigning null to a nullable property clears its value.
/// </summary>
public decimal? MODIFY_SEND_PROVI_ID { get { return _modifySendProviId; } set { _modifySendProviId = value; } }
public decimal? SEND_SITE_ID { get { return _sendSiteId; } set { _sendSiteId = value; } }
public string RECEIVE_PROVINCE { get { return _receiveProvince; } set { _receiveProvince = value; } }
public decimal? RECEIVE_PROVI_ID { get { return _receiveProviId; } set { _receiveProviId = value; } }
public string MODIFY_RECEIVE_COUNTY { get { return _modifyReceiveCounty; } set { _modifyReceiveCounty = value; } }
public string RECORD_SITE { get { return _recordSite; } set { _recordSite = value; } }
public string MODIFY_RECEIVE_PROVINCE { get { return _modifyReceiveProvince; } set { _modifyReceiveProvince = value; } }
public string MODIFIEDSITE { get { return _modifiedSite; } set { _modifiedSite = value; } }
public decimal? MODIFY_SEND_SITE_ID { get { return _modifySendSiteId; } set { _modifySendSiteId = value; } }
public string LOAD_DEPARTURE { get { return _loadDeparture; } set { _loadDeparture = value; } }
public string MODIFIEDON { get { return _modifiedOn; } set { _modifiedOn = value; } }
public string MODIFY_RECEIVE_MAN { get { return _modifyReceiveMan; } set { _modifyReceiveMan = value; } }
public decimal? RECEIVE_COU_ID { get { return _receiveCouId; } set { _receiveCouId = value; } }
public string RECEIVE_PHONE { get { return _receivePhone; } set { _receivePhone = value; } }
public string MODIFY_SEND_ADDRESS { get { return _modifySendAddress; } set { _modifySendAddress = value; } }
public string MODIFY_RECEIVE_CITY { get { return _modifyReceiveCity; } set { _modifyReceiveCity = value; } }
public string SEND_PROVINCE { get { return _sendProvince; } set { _sendProvince = value; } }
public string MODIFY_SEND_SITE { get { return _modifySendSite; } set { _modifySendSite = value; } }
public string RECEIVE_COUNTY { get { return _receiveCounty; } set { _receiveCounty = value; } }
public string MODIFY_SEND_PROVINCE { get { return _modifySendProvince; } set { _modifySendProvince = value; } }
public decimal? MODIFY_RECEIVE_COU_ID { get { return _modifyReceiveCouId; } set { _modifyReceiveCouId = value; } }
public string PICTURE_PATH { get { return _picturePath; } set { _picturePath = value; } }
public string MODIFY_SEND_COUNTY { get { return _modifySendCounty; } set { _modifySendCounty = value; } }
public decimal? SEND_PROVI_ID { get { return _sendProviId; } set { _sendProviId = value; } }
public string MODIFY_RECEIVE_PHONE { get { return _modifyReceivePhone; } set { _modifyReceivePhone = value; } }
public string MODIFY_LOAD_DEPARTURE { get { return _modifyLoadDeparture; } set { _modifyLoadDeparture = value; } }
public string SCAN_DATE { get { return _scanDate; } set { _scanDate = value; } }
public decimal? SEND_COU_ID { get { return _sendCouId; } set { _sendCouId = value; } }
public string MODIFY_RECEIVE_ADDRESS { get { return _modifyReceiveAddress; } set { _modifyReceiveAddress = value; } }
public decimal? CREATEUSERNAMEID { get { return _createUserNameId; } set { _createUserNameId = value; } }
public decimal? CREATESITEID { get { return _createSiteId; } set { _createSiteId = value; } }
public string RECEIVE_CITY { get { return _receiveCity; } set { _receiveCity = value; } }
public string LOAD_DESTINATION { get { return _loadDestination; } set { _loadDestination = value; } }
public string RECORD_MAN_CODE { get { return _recordManCode; } set { _recordManCode = value; } }
public string MODIFY_SEND_CITY { get { return _modifySendCity; } set { _modifySendCity = value; } }
public string SEND_COUNTY { get { return _sendCounty; } set { _sendCounty = value; } }
public decimal? MODIFY_RECEIVE_CITY_ID { get { return _modifyReceiveCityId; } set { _modifyReceiveCityId = value; } }
/// <summary>
/// The type is decimal rather than bool or int, so a value such as 2.5 is accepted; no range is
/// enforced.
/// </summary>
public decimal WRITEPRINT { get { return _writePrint; } set { _writePrint = value; } }
public decimal? MODIFY_SEND_COU_ID { get { return _modifySendCouId; } set { _modifySendCouId = value; } }
public string RECEIVE_MAN { get { return _receiveMan; } set { _receiveMan = value; } }
public string RECORD_SITE_CODE { get { return _recordSiteCode; } set { _recordSiteCode = value; } }
public decimal? MODIFIEDSITEID { get { return _modifiedSiteId; } set { _modifiedSiteId = value; } }
/// <summary>
/// Nothing checks this value against DATA_STATE, so the two can disagree.
/// </summary>
public byte DATA_STATE_CODE { get { return _dataStateCode; } set { _dataStateCode = value; } }
public string CREATEUSERNAME { get { return _createUserName; } set { _createUserName = value; } }
public string MODIFIEDUSERNAME { get { return _modifiedUserName; } set { _modifiedUserName = value; } }
public string SEND_MAN { get { return _sendMan; } set { _sendMan = value; } }
public string RECEIVE_ADDRESS { get { return _receiveAddress; } set { _receiveAddress = value; } }
public decimal? RECORD_SITE_ID { get { return _recordSiteId; } set { _recordSiteId = value; } }
public string DATA_STATE { get { return _dataState; } set { _dataState = value; } }
public decimal? MODIFY_RECEIVE_PROVI_ID { get { return _modifyReceiveProviId; } set { _modifyReceiveProviId = value; } }
public string MODIFY_SEND_PHONE { get { return _modifySendPhone; } set { _modifySendPhone = value; } }
public string MODIFY_LOAD_DESTINATION { get { return _modifyLoadDestination; } set { _modifyLoadDestination = value; } }
public decimal? MODIFIEDUSERNAMEID { get { return _modifiedUserNameId; } set { _modifiedUserNameId = value; } }
public string RECORD_MAN { get { return _recordMan; } set { _recordMan = value; } }
public string SEND_CITY { get { return _sendCity; } set { _sendCity = value; } }
public string SEND_PHONE { get { return _sendPhone; } set { _sendPhone = value; } }
public decimal? SEND_CITY_ID { get { return _sendCityId; } set { _sendCityId = value; } }
/// <summary>
/// Like MODIFIEDON and SCAN_DATE, this returns exactly the stored string. Callers that need a date
/// must parse it and handle null or malformed text themselves.
/// </summary>
public string CREATEON { get { return _createOn; } set { _createOn = value; } }
public decimal? MODIFY_SEND_CITY_ID { get { return _modifySendCityId; } set { _modifySendCityId = value; } }
/// <summary>
/// Nothing here requires the code to be unique or non-empty; two instances can hold the same bill
/// code.
/// </summary>
public string BILL_CODE { get { return _billCode; } set { _billCode = value; } }
public decimal? RECEIVE_CITY_ID { get { return _receiveCityId; } set { _receiveCityId = value; } }
public string CREATESITE { get { return _createSite; } set { _createSite = value; } }
public string MODIFY_SEND_MAN { get { return _modifySendMan; } set { _modifySendMan = value; } }
public string SEND_SITE { get { return _sendSite; } set { _sendSite = value; } }
/// <summary>
/// The sender address set here is independent of MODIFY_SEND_ADDRESS, which keeps its own value
/// until assigned separately.
/// </summary>
public string SEND_ADDRESS { get { return _sendAddress; } set { _sendAddress = value; } }
}
}
