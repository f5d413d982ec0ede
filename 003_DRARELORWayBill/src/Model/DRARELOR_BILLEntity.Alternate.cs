/*
 * Maps one row of the DRARELOR_BILL table onto a serializable entity whose properties mirror its
 * columns one for one. The static constructor runs once, before the type is first used. It stores
 * the table name and the column names that GetFrom reads in public static string fields. GetFrom
 * then looks up each column in an IDataRow by those names, converts the raw value with a
 * BaseBusinessLogic helper matched to the property's type, and returns the same instance. The
 * instance constructor gives every string property an empty string, while numeric and date
 * properties keep their type defaults until set. No property checks or transforms what it is
 * given.
 */
using System;
using System.Runtime.CompilerServices;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 物流运单
	/// </summary>
	[Serializable]
    public class DRARELOR_BILLEntity : BaseEntity
	{
		/// <summary>
		/// Backing fields for the properties below; in this class they are read and written only
		/// through those properties. String fields start as empty strings from the instance
		/// constructor, decimal and int fields start at 0, non-nullable DateTime fields start at
		/// DateTime.MinValue, and nullable fields start as null.
		/// </summary>
		private string billCode;
		/// <summary>
		/// Held as an int, so only a number can be stored here.
		/// </summary>
		private int isCod;
		/// <summary>
		/// Non-nullable decimal: it always has a value, and 0 is what a new entity reports before
		/// anything is assigned.
		/// </summary>
		private decimal sendSiteId;
		private string receiveProvince;
		private decimal receiveProviId;
		private string modifySource;
		private string modifiedSite;
		private string paymentType;
		/// <summary>
		/// Nullable decimals such as this one can hold null as well as 0, so "no value" stays
		/// distinct from zero, unlike the non-nullable decimals like sendSiteId.
		/// </summary>
		private decimal? feeWeight;
		private decimal? blSign;
		private string loadDeparture;
		/// <summary>
		/// Nullable DateTime, so it reads as null until set; sendDate and createOn, by contrast,
		/// are non-nullable and read as DateTime.MinValue instead.
		/// </summary>
		private DateTime? modifiedOn;
		private DateTime? dispatchDate;
		private decimal? blMechat;
		private decimal receiveCouId;
		private string receivePhone;
		private decimal? blStorePrice;
		private string sendProvince;
		private string goodsName;
		private string receiveCounty;
		private decimal sendProviId;
		private string takeMan;
		private decimal sendCouId;
		private decimal createUserNameId;
		private string classType;
		private decimal createSiteId;
		private string receiveCity;
		private string loadDestination;
		private string sendCounty;
		private DateTime? signDate;
		private string receiveMan;
		private decimal? modifiedSiteId;
		private decimal? dispatchSiteId;
		private string createUserName;
		private decimal? toPayment;
		private string modifiedUserName;
		private string dispManCode;
		private string sendMan;
		private decimal? blEmail;
		private string receiveAddress;
		private string takeManCode;
		private string dispMan;
		private decimal? modifiedUserNameId;
		private decimal? storePrice;
		/// <summary>
		/// Non-nullable, so a new entity reports DateTime.MinValue here rather than null.
		/// </summary>
		private DateTime sendDate;
		private string returnBillCode;
		private decimal? tranFee;
		private string dispatchSite;
		private decimal? blBack;
		private string sendPhone;
		private string sendCity;
		private decimal? blRetuBillSign;
		private decimal sendCityId;
		/// <summary>
		/// Non-nullable like sendDate; it has no null state to mark an unset creation time.
		/// </summary>
		private DateTime createOn;
		private decimal? blMessage;
		private decimal receiveCityId;
		private string remark;
		private string createSite;
		private decimal? blReturnBill;
		private string sendSite;
		private decimal? blQq;
		private string sendAddress;
		private decimal? goodsPayment;
		private decimal? inerNum;
		private string customer;
		private decimal? orderType;
		/// <summary>
		/// The two GUID fields are plain strings, not System.Guid, so nothing parses or checks
		/// their format.
		/// </summary>
		private string sendGuid;
		private string receiveGuid;

		#region 构造函数
		/// <summary>
		///构造函数
		/// </summary>
		public DRARELOR_BILLEntity()
		{
			// Every string property is set to an empty string here, so code reading a new entity's
			// text properties gets "" instead of null. Value-type and nullable properties are left
			// at their defaults. Each assignment goes through the property setter, which writes
			// only its own backing field, so the order of these lines has no effect.
			this.BILL_CODE = "";
			this.SEND_PROVINCE = "";
			this.MODIFYSOURCE = "";
			this.PAYMENT_TYPE = "";
			this.LOAD_DEPARTURE = "";
			this.SEND_COUNTY = "";
			this.GOODS_NAME = "";
			this.RECEIVE_COUNTY = "";
			this.TAKE_MAN = "";
			this.CLASS_TYPE = "";
			this.RECEIVE_PROVINCE = "";
			this.LOAD_DESTINATION = "";
			this.RECEIVE_MAN = "";
			this.MODIFIEDSITE = "";
			this.DISP_MAN_CODE = "";
			this.SEND_MAN = "";
			this.RECEIVE_ADDRESS = "";
			this.TAKE_MAN_CODE = "";
			this.DISP_MAN = "";
			this.RETURN_BILL_CODE = "";
			this.DISPATCH_SITE = "";
			this.SEND_PHONE = "";
			this.SEND_CITY = "";
			this.RECEIVE_CITY = "";
			this.CREATESITE = "";
			this.SEND_SITE = "";
			this.SEND_ADDRESS = "";
			this.CUSTOMER = "";
			this.REMARK = "";
			this.CREATEUSERNAME = "";
			this.MODIFIEDUSERNAME = "";
			this.SENDGUID = "";
			this.RECEIVEGUID = "";
			// RECEIVE_PHONE is set last, out of declaration order; this changes nothing because
			// each assignment is independent.
			this.RECEIVE_PHONE = "";
		}
		#endregion
		#region 公共属性
		
		 /// <summary>
		/// 物流主键
        /// </summary>
		public string BILL_CODE
		{
            // NoInlining stops the JIT from inlining this getter, so every read stays a real
            // method call. The same attribute sits on each getter in the class, while no setter
            // carries it. The value itself is a plain string, filled by ConvertToString in
            // GetFrom.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.billCode;} 
		    set{ this.billCode=value;}
		}

		 /// <summary>
		/// 是否代收Y表示代收 N 表示不代收
        /// </summary>
		public int ISCOD
		{
            // A new entity holds 0 here. GetFrom fills it through ConvertToInt32, so whatever the
            // column holds must convert to an int.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.isCod;} 
		    set{ this.isCod=value;}
		}

		 /// <summary>
		/// 始发网点一级id
        /// </summary>
		public decimal SEND_SITE_ID
		{
            // Non-nullable decimal filled by ConvertToDecimal; it reads 0 before it is set.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendSiteId;} 
		    set{ this.sendSiteId=value;}
		}

		 /// <summary>
		/// 目的省
        /// </summary>
		public string RECEIVE_PROVINCE
		{
            // Name text only; its numeric id lives separately in RECEIVE_PROVI_ID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveProvince;} 
		    set{ this.receiveProvince=value;}
		}

		 /// <summary>
		/// 目的省id
        /// </summary>
		public decimal RECEIVE_PROVI_ID
		{
            // Nothing in this class links this id to the RECEIVE_PROVINCE name. A caller that
            // changes one must change the other itself.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveProviId;} 
		    set{ this.receiveProviId=value;}
		}

		 /// <summary>
		/// 修改来源
        /// </summary>
		public string MODIFYSOURCE
		{
            // Free text, empty on a new entity and filled by ConvertToString.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.modifySource;} 
		    set{ this.modifySource=value;}
		}

		 /// <summary>
		/// 修改时经的网点
        /// </summary>
		public string MODIFIEDSITE
		{
            // Holds the site name; the matching id is the nullable MODIFIEDSITEID, which is set
            // independently.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.modifiedSite;} 
		    set{ this.modifiedSite=value;}
		}

		 /// <summary>
		/// 结算方式：1-寄件人，2-收件人，3-第三方
        /// </summary>
		public string PAYMENT_TYPE
		{
            // The settlement codes are held as a string, so comparisons must use "1", "2" or "3"
            // as text, not numbers. The setter accepts any string.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.paymentType;} 
		    set{ this.paymentType=value;}
		}

		 /// <summary>
		/// 计费重量
        /// </summary>
		public decimal? FEE_WEIGHT
		{
            // Nullable decimal, so an unknown weight stays null rather than 0. Decimal keeps
            // fractional weights such as 1.25 exact.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.feeWeight;} 
		    set{ this.feeWeight=value;}
		}

		 /// <summary>
		/// 运单签收方式,1-亲笔签收,2-图片识别
        /// </summary>
		public decimal? BL_SIGN
		{
            // The sign-off code is a nullable decimal. The setter does not check it against the
            // listed codes, so a value like 7 is stored unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blSign;} 
		    set{ this.blSign=value;}
		}

		 /// <summary>
		/// 预计发车时间
        /// </summary>
		public string LOAD_DEPARTURE
		{
            // Held as text rather than DateTime, so this class never parses or validates the time
            // it contains.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.loadDeparture;} 
		    set{ this.loadDeparture=value;}
		}

		 /// <summary>
		/// 最后修改日期
        /// </summary>
		public DateTime? ModifiedOn
		{
            // Null until set; GetFrom fills it with ConvertToNullableDateTime from the mixed-case
            // "ModifiedOn" column.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.modifiedOn;} 
		    set{ this.modifiedOn=value;}
		}

		 /// <summary>
		/// 发件网点派件日期
        /// </summary>
		public DateTime? DISPATCH_DATE
		{
            // Nullable DateTime, read through ConvertToNullableDateTime, so it can stay null for a
            // bill with no dispatch.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.dispatchDate;} 
		    set{ this.dispatchDate=value;}
		}

		 /// <summary>
		/// 运单留言类型,0-系统公告,1-运输问题,2-禁运物品,3-商业纠纷}
        /// </summary>
		public decimal? BL_MECHAT
		{
            // Any decimal is accepted. Values outside the codes named in the summary are stored as
            // given.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blMechat;} 
		    set{ this.blMechat=value;}
		}

		 /// <summary>
		/// 目的国家id
        /// </summary>
		public decimal RECEIVE_COU_ID
		{
            // Non-nullable, so it reads 0 until set; GetFrom uses ConvertToDecimal.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveCouId;} 
		    set{ this.receiveCouId=value;}
		}

		 /// <summary>
		/// 目的联系电话
        /// </summary>
		public string RECEIVE_PHONE
		{
            // Kept as a string, so leading zeros or a leading "+" in a phone number survive
            // unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receivePhone;} 
		    set{ this.receivePhone=value;}
		}

		 /// <summary>
		/// 保价费
        /// </summary>
		public decimal? BL_STORE_PRICE
		{
            // Separate from STORE_PRICE; nothing here computes one from the other, so each must be
            // set on its own.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blStorePrice;} 
		    set{ this.blStorePrice=value;}
		}

		 /// <summary>
		/// 始发省
        /// </summary>
		public string SEND_PROVINCE
		{
            // Name text; the numeric id is kept separately in SEND_PROVI_ID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendProvince;} 
		    set{ this.sendProvince=value;}
		}

		 /// <summary>
		/// 货物内容
        /// </summary>
		public string GOODS_NAME
		{
            // Free text, empty on a new entity.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.goodsName;} 
		    set{ this.goodsName=value;}
		}

		 /// <summary>
		/// 目的区
        /// </summary>
		public string RECEIVE_COUNTY
		{
            // Name text, with no id counterpart among these properties.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveCounty;} 
		    set{ this.receiveCounty=value;}
		}

		 /// <summary>
		/// 始发省id
        /// </summary>
		public decimal SEND_PROVI_ID
		{
            // Non-nullable decimal filled by ConvertToDecimal; 0 before it is set.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendProviId;} 
		    set{ this.sendProviId=value;}
		}

		 /// <summary>
		/// 揽件员
        /// </summary>
		public string TAKE_MAN
		{
            // Holds a name; the staff code is the separate TAKE_MAN_CODE string.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.takeMan;} 
		    set{ this.takeMan=value;}
		}

		 /// <summary>
		/// 发件网点所在Gid
        /// </summary>
		public decimal SEND_COU_ID
		{
            // Non-nullable decimal; it reads 0 until assigned.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendCouId;} 
		    set{ this.sendCouId=value;}
		}

		
		 /// <summary>
		/// 创建人Gid
        /// </summary>
		public decimal CREATEUSERNAMEID
		{
            // Non-nullable, unlike the nullable MODIFIEDUSERNAMEID, so a creator id is always
            // present, even if only 0.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.createUserNameId;} 
		    set{ this.createUserNameId=value;}
		}

		 /// <summary>
		/// 件类型
        /// </summary>
		public string CLASS_TYPE
		{
            // Held as free text; this class applies no fixed set of values.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.classType;} 
		    set{ this.classType=value;}
		}

		 /// <summary>
		/// 创建人网点Gid
        /// </summary>
		public decimal CREATESITEID
		{
            // Non-nullable id; the site name is stored separately in CREATESITE.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.createSiteId;} 
		    set{ this.createSiteId=value;}
		}

		 /// <summary>
		/// 目的市
        /// </summary>
		public string RECEIVE_CITY
		{
            // Name text; its numeric id is RECEIVE_CITY_ID, which is not kept in step
            // automatically.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveCity;} 
		    set{ this.receiveCity=value;}
		}

		 /// <summary>
		/// 目的地
        /// </summary>
		public string LOAD_DESTINATION
		{
            // Stored independently of the RECEIVE_* address properties; nothing derives one from
            // the others.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.loadDestination;} 
		    set{ this.loadDestination=value;}
		}

		 /// <summary>
		/// 始发区
        /// </summary>
		public string SEND_COUNTY
		{
            // Name text, empty on a new entity.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendCounty;} 
		    set{ this.sendCounty=value;}
		}

		 /// <summary>
		/// 签收日期
        /// </summary>
		public DateTime? SIGN_DATE
		{
            // Null until a sign date is assigned or read from the row.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.signDate;} 
		    set{ this.signDate=value;}
		}

		 /// <summary>
		/// 目的收件人
        /// </summary>
		public string RECEIVE_MAN
		{
            // Free text filled by ConvertToString.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveMan;} 
		    set{ this.receiveMan=value;}
		}

		 /// <summary>
		/// 修改地点
        /// </summary>
		public decimal? MODIFIEDSITEID
		{
            // Nullable, so a bill that was never modified can leave it null rather than 0.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.modifiedSiteId;} 
		    set{ this.modifiedSiteId=value;}
		}

		 /// <summary>
		/// 发件网点一级派件公司
        /// </summary>
		public decimal? DISPATCH_SITE_ID
		{
            // Nullable id paired with the DISPATCH_SITE name string; the two are set separately.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.dispatchSiteId;} 
		    set{ this.dispatchSiteId=value;}
		}

		 /// <summary>
		/// 创建人姓名
        /// </summary>
		public string CREATEUSERNAME
		{
            // Text counterpart of CREATEUSERNAMEID; neither one updates the other.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.createUserName;} 
		    set{ this.createUserName=value;}
		}

		 /// <summary>
		/// 到付金额
        /// </summary>
		public decimal? TOPAYMENT
		{
            // Nullable amount; no total or fee here is computed from it.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.toPayment;} 
		    set{ this.toPayment=value;}
		}

		 /// <summary>
		/// 修改人
        /// </summary>
		public string MODIFIEDUSERNAME
		{
            // Text counterpart of the nullable MODIFIEDUSERNAMEID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.modifiedUserName;} 
		    set{ this.modifiedUserName=value;}
		}

		 /// <summary>
		/// 派件员工号
        /// </summary>
		public string DISP_MAN_CODE
		{
            // Held as a string, so codes with leading zeros keep them.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.dispManCode;} 
		    set{ this.dispManCode=value;}
		}

		 /// <summary>
		/// 始发发件人
        /// </summary>
		public string SEND_MAN
		{
            // Free text, empty on a new entity.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendMan;} 
		    set{ this.sendMan=value;}
		}

		 /// <summary>
		/// 运单备品底单，0-无备品，1-底单,2-已返单
        /// </summary>
		public decimal? BL_EMAIL
		{
            // Nullable decimal code. The setter stores any value without checking it against the
            // listed codes.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blEmail;} 
		    set{ this.blEmail=value;}
		}

		 /// <summary>
		/// 目的地址
        /// </summary>
		public string RECEIVE_ADDRESS
		{
            // Free text, empty on a new entity.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveAddress;} 
		    set{ this.receiveAddress=value;}
		}

		 /// <summary>
		/// 揽件员工号
        /// </summary>
		public string TAKE_MAN_CODE
		{
            // Held as a string alongside the TAKE_MAN name.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.takeManCode;} 
		    set{ this.takeManCode=value;}
		}

		 /// <summary>
		/// 派件员
        /// </summary>
		public string DISP_MAN
		{
            // Name text; the staff code is DISP_MAN_CODE.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.dispMan;} 
		    set{ this.dispMan=value;}
		}

		 /// <summary>
		/// 修改人Gid
        /// </summary>
		public decimal? MODIFIEDUSERNAMEID
		{
            // Nullable, so it can be null when no modifier has been recorded.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.modifiedUserNameId;} 
		    set{ this.modifiedUserNameId=value;}
		}

		 /// <summary>
		/// 保价金额
        /// </summary>
		public decimal? STORE_PRICE
		{
            // Nullable decimal kept apart from BL_STORE_PRICE; neither is derived here.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.storePrice;} 
		    set{ this.storePrice=value;}
		}

		 /// <summary>
		/// 发件日期
        /// </summary>
		public DateTime SEND_DATE
		{
            // Non-nullable DateTime filled by ConvertToDateTime, so it reads DateTime.MinValue
            // until set and can never be null.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendDate;} 
		    set{ this.sendDate=value;}
		}

		 /// <summary>
		/// 返单单号
        /// </summary>
		public string RETURN_BILL_CODE
		{
            // Stored as text; nothing checks it against the BL_RETURN_BILL status.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.returnBillCode;} 
		    set{ this.returnBillCode=value;}
		}

		 /// <summary>
		/// 提货费
        /// </summary>
		public decimal? TRAN_FEE
		{
            // Nullable decimal with no arithmetic applied in this class.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.tranFee;} 
		    set{ this.tranFee=value;}
		}

		 /// <summary>
		/// 发件网点一级派件公司
        /// </summary>
		public string DISPATCH_SITE
		{
            // Name counterpart of the nullable DISPATCH_SITE_ID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.dispatchSite;} 
		    set{ this.dispatchSite=value;}
		}

		 /// <summary>
		/// 运单备品类型,0-无备品,1-散件,2-备品
        /// </summary>
		public decimal? BL_BACK
		{
            // Code held as a nullable decimal; any value is accepted.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blBack;} 
		    set{ this.blBack=value;}
		}

		 /// <summary>
		/// 始发电话
        /// </summary>
		public string SEND_PHONE
		{
            // Kept as a string so formatting such as leading zeros is preserved.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendPhone;} 
		    set{ this.sendPhone=value;}
		}

		 /// <summary>
		/// 始发市
        /// </summary>
		public string SEND_CITY
		{
            // Name text; the id is SEND_CITY_ID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendCity;} 
		    set{ this.sendCity=value;}
		}

		 /// <summary>
		/// 运单备品签名 ,0-不需要回签,1-需要回签
        /// </summary>
		public decimal? BL_RETU_BILL_SIGN
		{
            // The setter accepts any decimal, not only the two codes listed, and null when unset.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blRetuBillSign;} 
		    set{ this.blRetuBillSign=value;}
		}

		 /// <summary>
		/// 始发市id
        /// </summary>
		public decimal SEND_CITY_ID
		{
            // Non-nullable decimal; it reads 0 before it is set.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendCityId;} 
		    set{ this.sendCityId=value;}
		}

		 /// <summary>
		/// 创建日期
        /// </summary>
		public DateTime CreateOn
		{
            // Non-nullable like SEND_DATE, filled by ConvertToDateTime from the mixed-case
            // "CreateOn" column.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.createOn;} 
		    set{ this.createOn=value;}
		}

		 /// <summary>
		/// 1-快件破损,2-实际重量与运费重量不符合,3-品名不符,4-检疫要求,5-禁止运输物品,6-涉案物品
        /// </summary>
		public decimal? BL_MESSAGE
		{
            // Nullable code; values beyond those listed are stored unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blMessage;} 
		    set{ this.blMessage=value;}
		}

		 /// <summary>
		/// 目的市id
        /// </summary>
		public decimal RECEIVE_CITY_ID
		{
            // Non-nullable id paired with the RECEIVE_CITY name; each is set on its own.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveCityId;} 
		    set{ this.receiveCityId=value;}
		}

		 /// <summary>
		/// 备注
        /// </summary>
		public string REMARK
		{
            // Free text, empty on a new entity.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.remark;} 
		    set{ this.remark=value;}
		}

		 /// <summary>
		/// 创建人网点名
        /// </summary>
		public string CREATESITE
		{
            // Name counterpart of the non-nullable CREATESITEID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.createSite;} 
		    set{ this.createSite=value;}
		}

		 /// <summary>
		/// 0-非返单,1-非返单已生成返单,2-返单
        /// </summary>
		public decimal? BL_RETURN_BILL
		{
            // Status code held as a nullable decimal and not checked against RETURN_BILL_CODE.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blReturnBill;} 
		    set{ this.blReturnBill=value;}
		}

		 /// <summary>
		/// 发件网点名称
        /// </summary>
		public string SEND_SITE
		{
            // Name text; the site id lives in the non-nullable SEND_SITE_ID.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendSite;} 
		    set{ this.sendSite=value;}
		}

		 /// <summary>
		/// 运单qq回执类型,0-无回执,1-收货后回执
        /// </summary>
		public decimal? BL_QQ
		{
            // Nullable code; any decimal is accepted.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.blQq;} 
		    set{ this.blQq=value;}
		}

		 /// <summary>
		/// 始发地址
        /// </summary>
		public string SEND_ADDRESS
		{
            // Free text, empty on a new entity.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendAddress;} 
		    set{ this.sendAddress=value;}
		}

		 /// <summary>
		/// 货款
        /// </summary>
		public decimal? GOODS_PAYMENT
		{
            // Nullable decimal, so "no goods payment" can stay null rather than 0.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.goodsPayment;} 
		    set{ this.goodsPayment=value;}
		}

		 /// <summary>
		/// 内部运输件数（装箱数）
        /// </summary>
		public decimal? INER_NUM
		{
            // The field is a nullable decimal, and GetFrom fills it with ConvertToNullableDecimal.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.inerNum;} 
		    set{ this.inerNum=value;}
		}

		 /// <summary>
		/// 客户编码
        /// </summary>
		public string CUSTOMER
		{
            // Held as a string, so codes keep any leading zeros or letters.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.customer;} 
		    set{ this.customer=value;}
		}

		 /// <summary>
		/// 订单类型
        /// </summary>
		public decimal? ORDER_TYPE
		{
            // Nullable decimal code; this class does not limit its values.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.orderType;} 
		    set{ this.orderType=value;}
		}

		 /// <summary>
		/// 发件人信息主键
        /// </summary>
		public string SENDGUID
		{
            // A plain string, not System.Guid, so any text is accepted.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.sendGuid;} 
		    set{ this.sendGuid=value;}
		}

		 /// <summary>
		/// 收件人手机主键
        /// </summary>
		public string RECEIVEGUID
		{
            // A plain string like SENDGUID, with no format check.
            [MethodImpl(MethodImplOptions.NoInlining)] 
		    get{ return this.receiveGuid;} 
		    set{ this.receiveGuid=value;}
		}

		#endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 field
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BaseEntity GetFrom(IDataRow dr)
		{
			// GetFromExpand runs before the assignments below. Any property it sets that is also
			// listed here is overwritten by the column value, while anything it sets that is not
			// listed here keeps its value.
			GetFromExpand(dr);
			// Each line indexes the row by the column name held in the matching static Field
			// string. The static constructor must therefore have set these names already, which
			// the runtime ensures before any instance can exist.
			BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			// Non-nullable properties use the plain converters (ConvertToInt32, ConvertToDecimal,
			// ConvertToDateTime), and nullable ones use the ConvertToNullable variants. What a
			// property receives for an empty column is whatever the chosen converter returns.
			ISCOD = BaseBusinessLogic.ConvertToInt32(dr[FieldISCOD]);
			SEND_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_SITE_ID]);
			RECEIVE_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PROVINCE]);
			RECEIVE_PROVI_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECEIVE_PROVI_ID]);
			MODIFYSOURCE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFYSOURCE]);
			MODIFIEDSITE = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDSITE]);
			PAYMENT_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldPAYMENT_TYPE]);
			// First of the nullable decimal columns, read with ConvertToNullableDecimal so the
			// property can receive null.
			FEE_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFEE_WEIGHT]);
			BL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SIGN]);
			LOAD_DEPARTURE = BaseBusinessLogic.ConvertToString(dr[FieldLOAD_DEPARTURE]);
			// Nullable date columns use ConvertToNullableDateTime.
			ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			DISPATCH_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDISPATCH_DATE]);
			BL_MECHAT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_MECHAT]);
			RECEIVE_COU_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECEIVE_COU_ID]);
			RECEIVE_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PHONE]);
			BL_STORE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_STORE_PRICE]);
			SEND_PROVINCE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PROVINCE]);
			GOODS_NAME = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_NAME]);
			RECEIVE_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_COUNTY]);
			SEND_PROVI_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_PROVI_ID]);
			TAKE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldTAKE_MAN]);
			SEND_COU_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_COU_ID]);
			CREATEUSERNAMEID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCREATEUSERNAMEID]);
			CLASS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_TYPE]);
			CREATESITEID = BaseBusinessLogic.ConvertToDecimal(dr[FieldCREATESITEID]);
			RECEIVE_CITY = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_CITY]);
			LOAD_DESTINATION = BaseBusinessLogic.ConvertToString(dr[FieldLOAD_DESTINATION]);
			SEND_COUNTY = BaseBusinessLogic.ConvertToString(dr[FieldSEND_COUNTY]);
			SIGN_DATE = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSIGN_DATE]);
			RECEIVE_MAN = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN]);
			MODIFIEDSITEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMODIFIEDSITEID]);
			DISPATCH_SITE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_SITE_ID]);
			CREATEUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
			TOPAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTOPAYMENT]);
			MODIFIEDUSERNAME = BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
			DISP_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN_CODE]);
			SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSEND_MAN]);
			BL_EMAIL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_EMAIL]);
			RECEIVE_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_ADDRESS]);
			TAKE_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTAKE_MAN_CODE]);
			DISP_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISP_MAN]);
			MODIFIEDUSERNAMEID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMODIFIEDUSERNAMEID]);
			STORE_PRICE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSTORE_PRICE]);
			// SEND_DATE and CreateOn are the only non-nullable dates, so they go through
			// ConvertToDateTime and always end up with some DateTime value.
			SEND_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSEND_DATE]);
			RETURN_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldRETURN_BILL_CODE]);
			TRAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRAN_FEE]);
			DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
			BL_BACK = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_BACK]);
			SEND_PHONE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_PHONE]);
			SEND_CITY = BaseBusinessLogic.ConvertToString(dr[FieldSEND_CITY]);
			BL_RETU_BILL_SIGN = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETU_BILL_SIGN]);
			SEND_CITY_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSEND_CITY_ID]);
			CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
			BL_MESSAGE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_MESSAGE]);
			RECEIVE_CITY_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldRECEIVE_CITY_ID]);
			REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
			CREATESITE = BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
			BL_RETURN_BILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL]);
			SEND_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
			BL_QQ = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_QQ]);
			SEND_ADDRESS = BaseBusinessLogic.ConvertToString(dr[FieldSEND_ADDRESS]);
			GOODS_PAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldGOODS_PAYMENT]);
			// INER_NUM is a nullable property, so it is filled here with the nullable decimal
			// converter.
			INER_NUM = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldINER_NUM]);
			CUSTOMER = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER]);
			ORDER_TYPE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldORDER_TYPE]);
			SENDGUID = BaseBusinessLogic.ConvertToString(dr[FieldSENDGUID]);
			RECEIVEGUID = BaseBusinessLogic.ConvertToString(dr[FieldRECEIVEGUID]);
			// Returns this same instance typed as BaseEntity. A caller must cast it back to
			// DRARELOR_BILLEntity to reach the properties above.
			return this;
		}
        #endregion
		#region 数据库字段
		/// <summary>
		/// 物流运单
		/// 数据库中对应的表名:DRARELOR_BILL
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRARELOR_BILLEntity()
		{
			// Runs once, before the first instance is created or a static member is used. The
			// strings are the exact keys GetFrom passes to the row. These fields are public and
			// writable, so reassigning one changes which column every later GetFrom call reads,
			// for all instances.
			TableName = "DRARELOR_BILL";
			// Each column name here is identical to its property name, so renaming a column means
			// changing only this string.
			FieldBILL_CODE = "BILL_CODE";
			FieldSEND_SITE_ID = "SEND_SITE_ID";
			FieldRECEIVE_PROVINCE = "RECEIVE_PROVINCE";
			FieldRECEIVE_PROVI_ID = "RECEIVE_PROVI_ID";
			FieldMODIFYSOURCE = "MODIFYSOURCE";
			FieldMODIFIEDSITE = "MODIFIEDSITE";
			FieldPAYMENT_TYPE = "PAYMENT_TYPE";
			FieldFEE_WEIGHT = "FEE_WEIGHT";
			FieldBL_SIGN = "BL_SIGN";
			FieldLOAD_DEPARTURE = "LOAD_DEPARTURE";
			FieldModifiedOn = "ModifiedOn";
			FieldDISPATCH_DATE = "DISPATCH_DATE";
			FieldBL_MECHAT = "BL_MECHAT";
			FieldRECEIVE_COU_ID = "RECEIVE_COU_ID";
			FieldRECEIVE_PHONE = "RECEIVE_PHONE";
			FieldBL_STORE_PRICE = "BL_STORE_PRICE";
			FieldSEND_PROVINCE = "SEND_PROVINCE";
			FieldGOODS_NAME = "GOODS_NAME";
			FieldRECEIVE_COUNTY = "RECEIVE_COUNTY";
			FieldSEND_PROVI_ID = "SEND_PROVI_ID";
			FieldTAKE_MAN = "TAKE_MAN";
			FieldSEND_COU_ID = "SEND_COU_ID";
			FieldCREATEUSERNAMEID = "CREATEUSERNAMEID";
			FieldCLASS_TYPE = "CLASS_TYPE";
			FieldCREATESITEID = "CREATESITEID";
			FieldRECEIVE_CITY = "RECEIVE_CITY";
			FieldLOAD_DESTINATION = "LOAD_DESTINATION";
			FieldSEND_COUNTY = "SEND_COUNTY";
			FieldSIGN_DATE = "SIGN_DATE";
			FieldRECEIVE_MAN = "RECEIVE_MAN";
			FieldMODIFIEDSITEID = "MODIFIEDSITEID";
			FieldDISPATCH_SITE_ID = "DISPATCH_SITE_ID";
			FieldCREATEUSERNAME = "CREATEUSERNAME";
			FieldTOPAYMENT = "TOPAYMENT";
			FieldMODIFIEDUSERNAME = "MODIFIEDUSERNAME";
			FieldDISP_MAN_CODE = "DISP_MAN_CODE";
			FieldSEND_MAN = "SEND_MAN";
			FieldBL_EMAIL = "BL_EMAIL";
			FieldRECEIVE_ADDRESS = "RECEIVE_ADDRESS";
			FieldTAKE_MAN_CODE = "TAKE_MAN_CODE";
			FieldDISP_MAN = "DISP_MAN";
			FieldMODIFIEDUSERNAMEID = "MODIFIEDUSERNAMEID";
			FieldSTORE_PRICE = "STORE_PRICE";
			FieldSEND_DATE = "SEND_DATE";
			FieldRETURN_BILL_CODE = "RETURN_BILL_CODE";
			FieldTRAN_FEE = "TRAN_FEE";
			FieldDISPATCH_SITE = "DISPATCH_SITE";
			FieldBL_BACK = "BL_BACK";
			FieldSEND_PHONE = "SEND_PHONE";
			FieldSEND_CITY = "SEND_CITY";
			FieldBL_RETU_BILL_SIGN = "BL_RETU_BILL_SIGN";
			FieldSEND_CITY_ID = "SEND_CITY_ID";
			FieldCreateOn = "CreateOn";
			FieldBL_MESSAGE = "BL_MESSAGE";
			FieldRECEIVE_CITY_ID = "RECEIVE_CITY_ID";
			FieldREMARK = "REMARK";
			FieldCREATESITE = "CREATESITE";
			FieldBL_RETURN_BILL = "BL_RETURN_BILL";
			FieldSEND_SITE = "SEND_SITE";
			FieldBL_QQ = "BL_QQ";
			FieldSEND_ADDRESS = "SEND_ADDRESS";
			FieldGOODS_PAYMENT = "GOODS_PAYMENT";
			FieldINER_NUM = "INER_NUM";
			FieldCUSTOMER = "CUSTOMER";
			// FieldISCOD is set near the end rather than next to FieldBILL_CODE. Order is free
			// here because each assignment is independent and all complete before GetFrom can run.
			FieldISCOD = "ISCOD";
			FieldORDER_TYPE = "ORDER_TYPE";
			FieldSENDGUID = "SENDGUID";
			FieldRECEIVEGUID = "RECEIVEGUID";
		}
        /// <summary>
        /// 数据库中对应的表名
        /// </summary>
        public static string TableName;
        /// <summary>
        /// 获取/设置 物流主键
        ///  数据库对应字段:BILL_CODE
        /// <summary>
        public static string FieldBILL_CODE;
        /// <summary>
        /// 获取/设置 是否代收Y表示代收 N 表示不代收
        ///  数据库对应字段:ISCOD
        /// <summary>
        public static string FieldISCOD;
        /// <summary>
        /// 获取/设置 始发网点一级id
        ///  数据库对应字段:SEND_SITE_ID
        /// <summary>
        public static string FieldSEND_SITE_ID;
        /// <summary>
        /// 获取/设置 目的省
        ///  数据库对应字段:RECEIVE_PROVINCE
        /// <summary>
        public static string FieldRECEIVE_PROVINCE;
        /// <summary>
        /// 获取/设置 目的省id
        ///  数据库对应字段:RECEIVE_PROVI_ID
        /// <summary>
        public static string FieldRECEIVE_PROVI_ID;
        /// <summary>
        /// 获取/设置 修改来源
        ///  数据库对应字段:MODIFYSOURCE
        /// <summary>
        public static string FieldMODIFYSOURCE;
        /// <summary>
        /// 获取/设置 修改时经的网点
        ///  数据库对应字段:MODIFIEDSITE
        /// <summary>
        public static string FieldMODIFIEDSITE;
        /// <summary>
        /// 获取/设置 结算方式：1-寄件人，2-收件人，3-第三方
        ///  数据库对应字段:PAYMENT_TYPE
        /// <summary>
        public static string FieldPAYMENT_TYPE;
        /// <summary>
        /// 获取/设置 计费重量
        ///  数据库对应字段:FEE_WEIGHT
        /// <summary>
        public static string FieldFEE_WEIGHT;
        /// <summary>
        /// 获取/设置 运单签收方式,1-亲笔签收,2-图片识别
        ///  数据库对应字段:BL_SIGN
        /// <summary>
        public static string FieldBL_SIGN;
        /// <summary>
        /// 获取/设置 预计发车时间
        ///  数据库对应字段:LOAD_DEPARTURE
        /// <summary>
        public static string FieldLOAD_DEPARTURE;
        /// <summary>
        /// 获取/设置 最后修改日期
        ///  数据库对应字段:ModifiedOn
        /// <summary>
        public static string FieldModifiedOn;
        /// <summary>
        /// 获取/设置 发件网点派件日期
        ///  数据库对应字段:DISPATCH_DATE
        /// <summary>
        public static string FieldDISPATCH_DATE;
        /// <summary>
        /// 获取/设置 运单留言类型,0-系统公告,1-运输问题,2-禁运物品,3-商业纠纷}
        ///  数据库对应字段:BL_MECHAT
        /// <summary>
        public static string FieldBL_MECHAT;
        /// <summary>
        /// 获取/设置 目的国家id
        ///  数据库对应字段:RECEIVE_COU_ID
        /// <summary>
        public static string FieldRECEIVE_COU_ID;
        /// <summary>
        /// 获取/设置 目的联系电话
        ///  数据库对应字段:RECEIVE_PHONE
        /// <summary>
        public static string FieldRECEIVE_PHONE;
        /// <summary>
        /// 获取/设置 保价费
        ///  数据库对应字段:BL_STORE_PRICE
        /// <summary>
        public static string FieldBL_STORE_PRICE;
        /// <summary>
        /// 获取/设置 始发省
        ///  数据库对应字段:SEND_PROVINCE
        /// <summary>
        public static string FieldSEND_PROVINCE;
        /// <summary>
        /// 获取/设置 货物内容
        ///  数据库对应字段:GOODS_NAME
        /// <summary>
        public static string FieldGOODS_NAME;
        /// <summary>
        /// 获取/设置 目的区
        ///  数据库对应字段:RECEIVE_COUNTY
        /// <summary>
        public static string FieldRECEIVE_COUNTY;
        /// <summary>
        /// 获取/设置 始发省id
        ///  数据库对应字段:SEND_PROVI_ID
        /// <summary>
        public static string FieldSEND_PROVI_ID;
        /// <summary>
        /// 获取/设置 揽件员
        ///  数据库对应字段:TAKE_MAN
        /// <summary>
        public static string FieldTAKE_MAN;
        /// <summary>
        /// 获取/设置 发件网点所在Gid
        ///  数据库对应字段:SEND_COU_ID
        /// <summary>
        public static string FieldSEND_COU_ID;
        /// <summary>
        /// 获取/设置 创建人Gid
        ///  数据库对应字段:CREATEUSERNAMEID
        /// <summary>
        public static string FieldCREATEUSERNAMEID;
        /// <summary>
        /// 获取/设置 件类型
        ///  数据库对应字段:CLASS_TYPE
        /// <summary>
        public static string FieldCLASS_TYPE;
        /// <summary>
        /// 获取/设置 创建人网点Gid
        ///  数据库对应字段:CREATESITEID
        /// <summary>
        public static string FieldCREATESITEID;
        /// <summary>
        /// 获取/设置 目的市
        ///  数据库对应字段:RECEIVE_CITY
        /// <summary>
        public static string FieldRECEIVE_CITY;
        /// <summary>
        /// 获取/设置 目的地
        ///  数据库对应字段:LOAD_DESTINATION
        /// <summary>
        public static string FieldLOAD_DESTINATION;
        /// <summary>
        /// 获取/设置 始发区
        ///  数据库对应字段:SEND_COUNTY
        /// <summary>
        public static string FieldSEND_COUNTY;
        /// <summary>
        /// 获取/设置 签收日期
        ///  数据库对应字段:SIGN_DATE
        /// <summary>
        public static string FieldSIGN_DATE;
        /// <summary>
        /// 获取/设置 目的收件人
        ///  数据库对应字段:RECEIVE_MAN
        /// <summary>
        public static string FieldRECEIVE_MAN;
        /// <summary>
        /// 获取/设置 修改地点
        ///  数据库对应字段:MODIFIEDSITEID
        /// <summary>
        public static string FieldMODIFIEDSITEID;
        /// <summary>
        /// 获取/设置 发件网点一级派件公司
        ///  数据库对应字段:DISPATCH_SITE_ID
        /// <summary>
        public static string FieldDISPATCH_SITE_ID;
        /// <summary>
        /// 获取/设置 创建人姓名
        ///  数据库对应字段:CREATEUSERNAME
        /// <summary>
        public static string FieldCREATEUSERNAME;
        /// <summary>
        /// 获取/设置 到付金额
        ///  数据库对应字段:TOPAYMENT
        /// <summary>
        public static string FieldTOPAYMENT;
        /// <summary>
        /// 获取/设置 修改人
        ///  数据库对应字段:MODIFIEDUSERNAME
        /// <summary>
        public static string FieldMODIFIEDUSERNAME;
        /// <summary>
        /// 获取/设置 派件员工号
        ///  数据库对应字段:DISP_MAN_CODE
        /// <summary>
        public static string FieldDISP_MAN_CODE;
        /// <summary>
        /// 获取/设置 始发发件人
        ///  数据库对应字段:SEND_MAN
        /// <summary>
        public static string FieldSEND_MAN;
        /// <summary>
        /// 获取/设置 运单备品底单，0-无备品，1-底单,2-已返单
        ///  数据库对应字段:BL_EMAIL
        /// <summary>
        public static string FieldBL_EMAIL;
        /// <summary>
        /// 获取/设置 目的地址
        ///  数据库对应字段:RECEIVE_ADDRESS
        /// <summary>
        public static string FieldRECEIVE_ADDRESS;
        /// <summary>
        /// 获取/设置 揽件员工号
        ///  数据库对应字段:TAKE_MAN_CODE
        /// <summary>
        public static string FieldTAKE_MAN_CODE;
        /// <summary>
        /// 获取/设置 派件员
        ///  数据库对应字段:DISP_MAN
        /// <summary>
        public static string FieldDISP_MAN;
        /// <summary>
        /// 获取/设置 修改人Gid
        ///  数据库对应字段:MODIFIEDUSERNAMEID
        /// <summary>
        public static string FieldMODIFIEDUSERNAMEID;
        /// <summary>
        /// 获取/设置 保价金额
        ///  数据库对应字段:STORE_PRICE
        /// <summary>
        public static string FieldSTORE_PRICE;
        /// <summary>
        /// 获取/设置 发件日期
        ///  数据库对应字段:SEND_DATE
        /// <summary>
        public static string FieldSEND_DATE;
        /// <summary>
        /// 获取/设置 返单单号
        ///  数据库对应字段:RETURN_BILL_CODE
        /// <summary>
        public static string FieldRETURN_BILL_CODE;
        /// <summary>
        /// 获取/设置 提货费
        ///  数据库对应字段:TRAN_FEE
        /// <summary>
        public static string FieldTRAN_FEE;
        /// <summary>
        /// 获取/设置 发件网点一级派件公司
        ///  数据库对应字段:DISPATCH_SITE
        /// <summary>
        public static string FieldDISPATCH_SITE;
        /// <summary>
        /// 获取/设置 运单备品类型,0-无备品,1-散件,2-备品
        ///  数据库对应字段:BL_BACK
        /// <summary>
        public static string FieldBL_BACK;
        /// <summary>
        /// 获取/设置 始发电话
        ///  数据库对应字段:SEND_PHONE
        /// <summary>
        public static string FieldSEND_PHONE;
        /// <summary>
        /// 获取/设置 始发市
        ///  数据库对应字段:SEND_CITY
        /// <summary>
        public static string FieldSEND_CITY;
        /// <summary>
        /// 获取/设置 运单备品签名  :,0-不需要回签,1-需要回签
        ///  数据库对应字段:BL_RETU_BILL_SIGN
        /// <summary>
        public static string FieldBL_RETU_BILL_SIGN;
        /// <summary>
        /// 获取/设置 始发市id
        ///  数据库对应字段:SEND_CITY_ID
        /// <summary>
        public static string FieldSEND_CITY_ID;
        /// <summary>
        /// 获取/设置 创建日期
        ///  数据库对应字段:CreateOn
        /// <summary>
        public static string FieldCreateOn;
        /// <summary>
        /// 获取/设置 1-快件破损,2-实际重量与运费重量不符合,3-品名不符,4-检疫要求,5-禁止运输物品,6-涉案物品
        ///  数据库对应字段:BL_MESSAGE
        /// <summary>
        public static string FieldBL_MESSAGE;
        /// <summary>
        /// 获取/设置 目的市id
        ///  数据库对应字段:RECEIVE_CITY_ID
        /// <summary>
        public static string FieldRECEIVE_CITY_ID;
        /// <summary>
        /// 获取/设置 备注
        ///  数据库对应字段:REMARK
        /// <summary>
        public static string FieldREMARK;
        /// <summary>
        /// 获取/设置 创建人网点名
        ///  数据库对应字段:CREATESITE
        /// <summary>
        public static string FieldCREATESITE;
        /// <summary>
        /// 获取/设置 0-非返单,1-非返单已生成返单,2-返单
        ///  数据库对应字段:BL_RETURN_BILL
        /// <summary>
        public static string FieldBL_RETURN_BILL;
        /// <summary>
        /// 获取/设置 发件网点名称
        ///  数据库对应字段:SEND_SITE
        /// <summary>
        public static string FieldSEND_SITE;
        /// <summary>
        /// 获取/设置 运单qq回执类型,0-无回执,1-收货后回执
        ///  数据库对应字段:BL_QQ
        /// <summary>
        public static string FieldBL_QQ;
        /// <summary>
        /// 获取/设置 始发地址
        ///  数据库对应字段:SEND_ADDRESS
        /// <summary>
        public static string FieldSEND_ADDRESS;
        /// <summary>
        /// 获取/设置 货款
        ///  数据库对应字段:GOODS_PAYMENT
        /// <summary>
        public static string FieldGOODS_PAYMENT;
        /// <summary>
        /// 获取/设置 内部运输件数（装箱数）
        ///  数据库对应字段:INER_NUM
        /// <summary>
        public static string FieldINER_NUM;
        /// <summary>
        /// 获取/设置 客户编码
        ///  数据库对应字段:CUSTOMER
        /// <summary>
        public static string FieldCUSTOMER;
        /// <summary>
        /// 获取/设置 订单类型
        ///  数据库对应字段:ORDER_TYPE
        /// <summary>
        public static string FieldORDER_TYPE;
        /// <summary>
        /// 获取/设置 发件人信息主键
        ///  数据库对应字段:SENDGUID
        /// <summary>
        public static string FieldSENDGUID;
        /// <summary>
        /// 获取/设置 收件人手机主键
        ///  数据库对应字段:RECEIVEGUID
        /// <summary>
        public static string FieldRECEIVEGUID;
		#endregion
	}
}
