/*
 * Holds one oversized-parcel waybill record and maps it to and from the DRARELOR_BIG_GOODS table.
 * The public static Field strings hold the column names, and GetFrom uses them as keys to read a
 * database row. It converts each value to its property's type, passes the same row to
 * GetFromExpand and returns the instance itself. The constructor gives every text property an
 * empty string, while numbers and dates keep their type defaults until GetFrom or a caller sets
 * them. The properties are plain wrappers over private fields with no checks.
 */
using System;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    ///大件运单实体类
    /// </summary>
    [Serializable]
    public partial class DrarelorBigGoodsEntity:DotNet.Model.BaseEntity
    {     
        /// <summary>
        /// These names are static fields rather than constants, and GetFrom reads them on every
        /// call. A property is therefore loaded from whatever column string its field holds at that
        /// moment, so a renamed column only needs its string changed here.
        /// </summary>
        public static string TableName="DRARELOR_BIG_GOODS";//表名
        public static string FieldBillCode="BILL_CODE";//运单号
        public static string FieldLoadAddr="LOAD_ADDR";//发件网点编码
        public static string FieldCreateOn="CREATE_ON";//创建时间
        public static string FieldCreateBy="CREATE_BY";//创建人
        public static string FieldModifysource="MODIFYSOURCE";//来源
        /// <summary>
        /// BL_BALAN, BL_SUM and BL_CALC are three separate settlement amounts. Their properties are
        /// decimal?, so null can stand apart from an amount of zero.
        /// </summary>
        public static string FieldBlBalan="BL_BALAN";//回款金额
        public static string FieldDispFee="DISP_FEE";//到付费
        public static string FieldDispManCode="DISP_MAN_CODE";//到付人员编码
        /// <summary>
        /// LENGTH, BREADTH and HEIGHT load into non-nullable decimals, unlike WEIGHT. A dimension
        /// is always a number (0 on a new entity), while the weight may be null.
        /// </summary>
        public static string FieldLength="LENGTH";//长
        public static string FieldModifiedBy="MODIFIED_BY";//修改人
        public static string FieldDispCounId="DISP_COUN_ID";//县ID
        public static string FieldDispProvId="DISP_PROV_ID";//省ID
        public static string FieldBlSum="BL_SUM";//回款处理金额
        public static string FieldBlCalc="BL_CALC";//核算金额
        public static string FieldBreadth="BREADTH";//宽
        public static string FieldDispMan="DISP_MAN";//名称
        public static string FieldDispProv="DISP_PROV";//省名称
        public static string FieldSendDate="SEND_DATE";//发递时间
        public static string FieldModifiedOn="MODIFIED_ON";//修改时间
        public static string FieldDispId="DISP_ID";//ID
        public static string FieldWeight="WEIGHT";//实际重量
        public static string FieldHeight="HEIGHT";//高
        public static string FieldCalcDate="CALC_DATE";//核算计算时间
        public static string FieldSendId="SEND_ID";//现在网点ID
        public static string FieldModifiedSiteId="MODIFIED_SITE_ID";//修改网点编码
        /// <summary>
        /// The state code is held as a nullable decimal, not as text, and is read with the nullable
        /// decimal converter.
        /// </summary>
        public static string FieldDeltionstateCode="DELTIONSTATE_CODE";//状态编码
        public static string FieldModifiedSite="MODIFIED_SITE";//修改网点名称
        public static string FieldGoodsNum="GOODS_NUM";//运单数量
        public static string FieldBalanDate="BALAN_DATE";//回款处理时间
        public static string FieldDispCityId="DISP_CITY_ID";//县ID
        public static string FieldDispSite="DISP_SITE";//origin网点
        public static string FieldRemark="REMARK";//备注
        public static string FieldWeightFee="WEIGHT_FEE";//重量计重费
        public static string FieldSumDate="SUM_DATE";//创建时间
        public static string FieldDispDate="DISP_DATE";//派件时间
        public static string FieldSendSite="SEND_SITE";//发件网点
        public static string FieldCreateUserId="CREATE_USER_ID";//创建人编码
        public static string FieldModifiedUserId="MODIFIED_USER_ID";//修改人编码
        public static string FieldCenteFee="CENTE_FEE";//中按费
        public static string FieldDispCity="DISP_CITY";//市
        public static string FieldDispCoun="DISP_COUN";//区/县
        /// <summary>
        /// Only the fourteen string properties are set here. Decimal properties such as Length and
        /// GoodsNum stay 0, CreateOn and SendDate stay DateTime.MinValue, and every nullable
        /// property such as Weight or ModifiedOn stays null.
        /// </summary>
        public DrarelorBigGoodsEntity()
        {
    		//运单号
    		BillCode = String.Empty ; 
    		//发件网点编码
    		LoadAddr = String.Empty ; 
    		//创建人
    		CreateBy = String.Empty ; 
    		//来源
    		Modifysource = String.Empty ; 
    		//到付人员编码
    		DispManCode = String.Empty ; 
    		//修改人
    		ModifiedBy = String.Empty ; 
    		//名称
    		DispMan = String.Empty ; 
    		//省名称
    		DispProv = String.Empty ; 
    		//修改网点名称
    		ModifiedSite = String.Empty ; 
    		//origin网点
    		DispSite = String.Empty ; 
    		//备注
    		Remark = String.Empty ; 
    		//发件网点
    		SendSite = String.Empty ; 
    		//市
    		DispCity = String.Empty ; 
    		//区/县
    		DispCoun = String.Empty ; 
    		
        }
        /// <summary>
        /// Overwrites every property from dr, including the empty strings set by the constructor.
        /// Each column is read by name through dr's indexer, and nothing here checks that the row
        /// actually carries that column.
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Each column's converter follows its property's type: ConvertToString for text,
            // ConvertToDecimal or ConvertToDateTime for non-nullable properties, and the Nullable
            // variants for decimal? and DateTime? properties. Changing a property between nullable
            // and non-nullable means switching the converter on its line as well.
            BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            LoadAddr = BaseBusinessLogic.ConvertToString(dr[FieldLoadAddr]);
            // CreateOn and SendDate use the non-nullable date converter, so they always end up
            // holding a DateTime value. ModifiedOn, CalcDate, BalanDate, SumDate and DispDate use
            // the nullable one and can be left null.
            CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            Modifysource = BaseBusinessLogic.ConvertToString(dr[FieldModifysource]);
            BlBalan = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlBalan]);
            DispFee = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispFee]);
            DispManCode = BaseBusinessLogic.ConvertToString(dr[FieldDispManCode]);
            // Length, Breadth and Height are read with ConvertToDecimal, matching their plain
            // decimal properties.
            Length = BaseBusinessLogic.ConvertToDecimal(dr[FieldLength]);
            ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            DispCounId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispCounId]);
            DispProvId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispProvId]);
            BlSum = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlSum]);
            BlCalc = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlCalc]);
            Breadth = BaseBusinessLogic.ConvertToDecimal(dr[FieldBreadth]);
            DispMan = BaseBusinessLogic.ConvertToString(dr[FieldDispMan]);
            DispProv = BaseBusinessLogic.ConvertToString(dr[FieldDispProv]);
            SendDate = BaseBusinessLogic.ConvertToDateTime(dr[FieldSendDate]);
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            DispId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispId]);
            // Weight goes through the nullable converter even though the three dimensions do not,
            // so code that multiplies weight must handle null.
            Weight = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWeight]);
            Height = BaseBusinessLogic.ConvertToDecimal(dr[FieldHeight]);
            CalcDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCalcDate]);
            // SendId and CreateUserId are the only ID columns read as required decimals. DispId,
            // ModifiedSiteId, ModifiedUserId and the province, city and county IDs are all
            // nullable.
            SendId = BaseBusinessLogic.ConvertToDecimal(dr[FieldSendId]);
            ModifiedSiteId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedSiteId]);
            DeltionstateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeltionstateCode]);
            ModifiedSite = BaseBusinessLogic.ConvertToString(dr[FieldModifiedSite]);
            // GoodsNum is a count but is held as a decimal and read with the non-nullable
            // converter, so it is never null.
            GoodsNum = BaseBusinessLogic.ConvertToDecimal(dr[FieldGoodsNum]);
            BalanDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldBalanDate]);
            DispCityId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispCityId]);
            DispSite = BaseBusinessLogic.ConvertToString(dr[FieldDispSite]);
            Remark = BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
            WeightFee = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWeightFee]);
            SumDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSumDate]);
            DispDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDispDate]);
            SendSite = BaseBusinessLogic.ConvertToString(dr[FieldSendSite]);
            CreateUserId = BaseBusinessLogic.ConvertToDecimal(dr[FieldCreateUserId]);
            ModifiedUserId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedUserId]);
            CenteFee = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCenteFee]);
            DispCity = BaseBusinessLogic.ConvertToString(dr[FieldDispCity]);
            DispCoun = BaseBusinessLogic.ConvertToString(dr[FieldDispCoun]);
            
	        // Called after every column above has been copied, so GetFromExpand sees a fully
	        // filled entity. If it were called earlier, any property it set would be overwritten
	        // by the assignments above.
	        GetFromExpand(dr);
            // Returns the same instance it filled rather than a new object, so the caller's entity
            // and the returned value are one reference.
            return this; 
        }
	    /// <summary>
	    ///运单号
	    ///</summary>
		public string BillCode{get{return billCode;}set{billCode=value;}}
		/// <summary>
		/// Starts as an empty string from the constructor and is replaced by the BILL_CODE value in
		/// GetFrom.
		/// </summary>
		private string billCode;
	    /// <summary>
	    ///发件网点编码
	    ///</summary>
		public string LoadAddr{get{return loadAddr;}set{loadAddr=value;}}
		private string loadAddr;
	    /// <summary>
	    ///创建时间
	    ///</summary>
		public DateTime CreateOn{get{return createOn;}set{createOn=value;}}
		/// <summary>
		/// Stays DateTime.MinValue on an entity that has not been through GetFrom or been set by a
		/// caller.
		/// </summary>
		private DateTime createOn;
	    /// <summary>
	    ///创建人
	    ///</summary>
		public string CreateBy{get{return createBy;}set{createBy=value;}}
		private string createBy;
	    /// <summary>
	    ///来源
	    ///</summary>
		public string Modifysource{get{return modifysource;}set{modifysource=value;}}
		private string modifysource;
	    /// <summary>
	    ///回款金额
	    ///</summary>
		public decimal? BlBalan{get{return blBalan;}set{blBalan=value;}}
		/// <summary>
		/// Nullable, so a settlement amount that was never set reads as null rather than 0.
		/// </summary>
		private decimal? blBalan;
	    /// <summary>
	    ///到付费
	    ///</summary>
		public decimal? DispFee{get{return dispFee;}set{dispFee=value;}}
		private decimal? dispFee;
	    /// <summary>
	    ///到付人员编码
	    ///</summary>
		public string DispManCode{get{return dispManCode;}set{dispManCode=value;}}
		private string dispManCode;
	    /// <summary>
	    ///长
	    ///</summary>
		public decimal Length{get{return length;}set{length=value;}}
		private decimal length;
	    /// <summary>
	    ///修改人
	    ///</summary>
		public string ModifiedBy{get{return modifiedBy;}set{modifiedBy=value;}}
		private string modifiedBy;
	    /// <summary>
	    ///县ID
	    ///</summary>
		public decimal? DispCounId{get{return dispCounId;}set{dispCounId=value;}}
		private decimal? dispCounId;
	    /// <summary>
	    ///省ID
	    ///</summary>
		public decimal? DispProvId{get{return dispProvId;}set{dispProvId=value;}}
		private decimal? dispProvId;
	    /// <summary>
	    ///回款处理金额
	    ///</summary>
		public decimal? BlSum{get{return blSum;}set{blSum=value;}}
		private decimal? blSum;
	    /// <summary>
	    ///核算金额
	    ///</summary>
		public decimal? BlCalc{get{return blCalc;}set{blCalc=value;}}
		private decimal? blCalc;
	    /// <summary>
	    ///宽
	    ///</summary>
		public decimal Breadth{get{return breadth;}set{breadth=value;}}
		private decimal breadth;
	    /// <summary>
	    ///名称
	    ///</summary>
		public string DispMan{get{return dispMan;}set{dispMan=value;}}
		private string dispMan;
	    /// <summary>
	    ///省名称
	    ///</summary>
		public string DispProv{get{return dispProv;}set{dispProv=value;}}
		private string dispProv;
	    /// <summary>
	    ///发递时间
	    ///</summary>
		public DateTime SendDate{get{return sendDate;}set{sendDate=value;}}
		private DateTime sendDate;
	    /// <summary>
	    ///修改时间
	    ///</summary>
		public DateTime? ModifiedOn{get{return modifiedOn;}set{modifiedOn=value;}}
		private DateTime? modifiedOn;
	    /// <summary>
	    ///ID
	    ///</summary>
		public decimal? DispId{get{return dispId;}set{dispId=value;}}
		private decimal? dispId;
	    /// <summary>
	    ///实际重量
	    ///</summary>
		public decimal? Weight{get{return weight;}set{weight=value;}}
		private decimal? weight;
	    /// <summary>
	    ///高
	    ///</summary>
		public decimal Height{get{return height;}set{height=value;}}
		private decimal height;
	    /// <summary>
	    ///核算计算时间
	    ///</summary>
		public DateTime? CalcDate{get{return calcDate;}set{calcDate=value;}}
		private DateTime? calcDate;
	    /// <summary>
	    ///现在网点ID
	    ///</summary>
		public decimal SendId{get{return sendId;}set{sendId=value;}}
		/// <summary>
		/// Plain decimal, so it reads 0 until GetFrom or a caller assigns it.
		/// </summary>
		private decimal sendId;
	    /// <summary>
	    ///修改网点编码
	    ///</summary>
		public decimal? ModifiedSiteId{get{return modifiedSiteId;}set{modifiedSiteId=value;}}
		private decimal? modifiedSiteId;
	    /// <summary>
	    ///状态编码
	    ///</summary>
		public decimal? DeltionstateCode{get{return deltionstateCode;}set{deltionstateCode=value;}}
		/// <summary>
		/// Nullable decimal holding the DELTIONSTATE_CODE value. Null here is distinct from a state
		/// code of 0.
		/// </summary>
		private decimal? deltionstateCode;
	    /// <summary>
	    ///修改网点名称
	    ///</summary>
		public string ModifiedSite{get{return modifiedSite;}set{modifiedSite=value;}}
		private string modifiedSite;
	    /// <summary>
	    ///运单数量
	    ///</summary>
		public decimal GoodsNum{get{return goodsNum;}set{goodsNum=value;}}
		private decimal goodsNum;
	    /// <summary>
	    ///回款处理时间
	    ///</summary>
		public DateTime? BalanDate{get{return balanDate;}set{balanDate=value;}}
		private DateTime? balanDate;
	    /// <summary>
	    ///县ID
	    ///</summary>
		public decimal? DispCityId{get{return dispCityId;}set{dispCityId=value;}}
		private decimal? dispCityId;
	    /// <summary>
	    ///origin网点
	    ///</summary>
		public string DispSite{get{return dispSite;}set{dispSite=value;}}
		private string dispSite;
	    /// <summary>
	    ///备注
	    ///</summary>
		public string Remark{get{return remark;}set{remark=value;}}
		private string remark;
	    /// <summary>
	    ///重量计重费
	    ///</summary>
		public decimal? WeightFee{get{return weightFee;}set{weightFee=value;}}
		/// <summary>
		/// Nullable like DispFee and CenteFee, so summing the fees needs a null check on each.
		/// </summary>
		private decimal? weightFee;
	    /// <summary>
	    ///创建时间
	    ///</summary>
		public DateTime? SumDate{get{return sumDate;}set{sumDate=value;}}
		private DateTime? sumDate;
	    /// <summary>
	    ///派件时间
	    ///</summary>
		public DateTime? DispDate{get{return dispDate;}set{dispDate=value;}}
		private DateTime? dispDate;
	    /// <summary>
	    ///发件网点
	    ///</summary>
		public string SendSite{get{return sendSite;}set{sendSite=value;}}
		private string sendSite;
	    /// <summary>
	    ///创建人编码
	    ///</summary>
		public decimal CreateUserId{get{return createUserId;}set{createUserId=value;}}
		/// <summary>
		/// The one required user ID: 0 on a new entity, while modifiedUserId below stays null until
		/// set.
		/// </summary>
		private decimal createUserId;
	    /// <summary>
	    ///修改人编码
	    ///</summary>
		public decimal? ModifiedUserId{get{return modifiedUserId;}set{modifiedUserId=value;}}
		private decimal? modifiedUserId;
	    /// <summary>
	    ///中按费
	    ///</summary>
		public decimal? CenteFee{get{return centeFee;}set{centeFee=value;}}
		private decimal? centeFee;
	    /// <summary>
	    ///市
	    ///</summary>
		public string DispCity{get{return dispCity;}set{dispCity=value;}}
		private string dispCity;
	    /// <summary>
	    ///区/县
	    ///</summary>
		public string DispCoun{get{return dispCoun;}set{dispCoun=value;}}
		/// <summary>
		/// Initialized to an empty string by the constructor, like the other text fields, so it is
		/// non-null before GetFrom runs.
		/// </summary>
		private string dispCoun;
    }
}
