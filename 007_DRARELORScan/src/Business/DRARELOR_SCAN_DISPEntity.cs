/*
 * Holds one row of the DRARELOR_SCAN_DISP table as a mutable object whose plain get/set properties
 * each wrap a private field with the same letters but a lower-case first letter. The constructor
 * gives most reference and nullable fields a starting value, and the GetFrom override later fills
 * every property from a data row by looking up the column names defined in the other part of this
 * partial class. Reading a row first runs GetFromExpand, then converts each column with a
 * BaseBusinessLogic helper chosen to match the property's type: ConvertToString for text,
 * ConvertToDecimal or ConvertToDateTime for non-nullable values, and ConvertToNullableDecimal for
 * decimal? values. GetFrom returns the same instance it filled.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;


namespace DRARELOR.Scan.Business
{
    public partial class DRARELOR_SCAN_DISPEntity : BaseEntity
    {
    	#region 构造函数

		/// <summary>
		/// Sets every string field to string.Empty and every decimal? field to null, with one
		/// exception, so an entity that is built but never filled reads as empty text rather than
		/// null for those properties. SCAN_SITE_ID, SCAN_PROVINCE_ID, SCAN_DATE and REGISTER_DATE
		/// are not assigned here and keep the language defaults 0 and DateTime.MinValue, and
		/// ON_ERROR_INFO stays null.
		/// </summary>
		public DRARELOR_SCAN_DISPEntity()
		{
			bILL_CODE = string.Empty;
			dISPATCH_ID = null;
			pRE_OR_NEXT_STATION = string.Empty;
			pRE_OR_NEX_STA_ID = null;
			// FACT_WEIGHT alone among the decimal? fields starts at 0 instead of null, so HasValue
			// is already true on a new entity, and a null test for a missing weight finds none
			// until the property is assigned again.
			fACT_WEIGHT = 0;
			bL_RETURN_BILL_ID = null;
			pDA_CODE = string.Empty;
			pIECE = null;
			dATA_FROM = string.Empty;
			fAST_TYPE = string.Empty;
			vOLUME_WEIGHT = null;
			tRANSFERE_BILL_CODE = string.Empty;
			bL_UNTREAD_PIECE_ID = null;
			dISPATCH_SITE = string.Empty;
			wEIGHT = null;
			oWNER_BAG_NO = string.Empty;
			cLASS = string.Empty;
			sCAN_SITE = string.Empty;
			cUSTOMER_NAME = string.Empty;
			cAR_CODE = string.Empty;
			sCAN_TYPE = string.Empty;
			lWH = string.Empty;
			gOODS_TYPE = string.Empty;
			aGENT_SERIAL = string.Empty;
			rEMARK = string.Empty;
			pREP_PROVINCE_ID = null;
			dISPATCH_OR_SEND_MAN = string.Empty;
			sCAN_MAN_CODE = string.Empty;
			aGENT_NO = string.Empty;
			aGENT_NAME = string.Empty;
			sCAN_MAN = string.Empty;
			pRE_OR_NEX_STA_CODE = string.Empty;
			sCAN_SITE_CODE = string.Empty;
			dISPATCH_OR_SEND_MAN_CODE = string.Empty;
			dISPATCH_CODE = string.Empty;
			cLASS_CODE = string.Empty;
			gOODS_TYPE_CODE = string.Empty;
			fAST_TYPE_CODE = string.Empty;

		}

		#endregion
        #region 属性

		private string bILL_CODE;
		/// <summary>
		/// SCAN_SITE_ID, SCAN_PROVINCE_ID and SCAN_DATE are non-nullable, so they can never hold
		/// null; GetFrom fills them through ConvertToDecimal and ConvertToDateTime rather than the
		/// nullable helper.
		/// </summary>
		private decimal sCAN_SITE_ID;
		private decimal sCAN_PROVINCE_ID;
		private DateTime sCAN_DATE;
		private decimal? dISPATCH_ID;
		private string pRE_OR_NEXT_STATION;
		private decimal? pRE_OR_NEX_STA_ID;
		/// <summary>
		/// Declared decimal? like the other weights, though the constructor starts it at 0.
		/// </summary>
		private decimal? fACT_WEIGHT;
		private decimal? bL_RETURN_BILL_ID;
		private string pDA_CODE;
		private decimal? pIECE;
		private string dATA_FROM;
		/// <summary>
		/// Non-nullable like SCAN_DATE; until GetFrom or a caller sets it, it is DateTime.MinValue.
		/// </summary>
		private DateTime rEGISTER_DATE;
		private string fAST_TYPE;
		private decimal? vOLUME_WEIGHT;
		private string tRANSFERE_BILL_CODE;
		private decimal? bL_UNTREAD_PIECE_ID;
		private string dISPATCH_SITE;
		private decimal? wEIGHT;
		private string oWNER_BAG_NO;
		private string cLASS;
		private string sCAN_SITE;
		private string cUSTOMER_NAME;
		private string cAR_CODE;
		private string sCAN_TYPE;
		private string lWH;
		private string gOODS_TYPE;
		private string aGENT_SERIAL;
		private string rEMARK;
		private decimal? pREP_PROVINCE_ID;
		private string dISPATCH_OR_SEND_MAN;
		private string sCAN_MAN_CODE;
		private string aGENT_NO;
		private string aGENT_NAME;
		private string sCAN_MAN;
		private string pRE_OR_NEX_STA_CODE;
		private string sCAN_SITE_CODE;
		private string dISPATCH_OR_SEND_MAN_CODE;
		private string dISPATCH_CODE;
		private string cLASS_CODE;
		private string gOODS_TYPE_CODE;
		private string fAST_TYPE_CODE;

		public string BILL_CODE
		{
			get { return bILL_CODE; }
			set { bILL_CODE = value; }
		}
		public decimal SCAN_SITE_ID
		{
			get { return sCAN_SITE_ID; }
			set { sCAN_SITE_ID = value; }
		}
		public decimal SCAN_PROVINCE_ID
		{
			get { return sCAN_PROVINCE_ID; }
			set { sCAN_PROVINCE_ID = value; }
		}
		public DateTime SCAN_DATE
		{
			get { return sCAN_DATE; }
			set { sCAN_DATE = value; }
		}
		public decimal? DISPATCH_ID
		{
			get { return dISPATCH_ID; }
			set { dISPATCH_ID = value; }
		}
		public string PRE_OR_NEXT_STATION
		{
			get { return pRE_OR_NEXT_STATION; }
			set { pRE_OR_NEXT_STATION = value; }
		}
		public decimal? PRE_OR_NEX_STA_ID
		{
			get { return pRE_OR_NEX_STA_ID; }
			set { pRE_OR_NEX_STA_ID = value; }
		}
		public decimal? FACT_WEIGHT
		{
			get { return fACT_WEIGHT; }
			set { fACT_WEIGHT = value; }
		}
		public decimal? BL_RETURN_BILL_ID
		{
			get { return bL_RETURN_BILL_ID; }
			set { bL_RETURN_BILL_ID = value; }
		}
		public string PDA_CODE
		{
			get { return pDA_CODE; }
			set { pDA_CODE = value; }
		}
		public decimal? PIECE
		{
			get { return pIECE; }
			set { pIECE = value; }
		}
		public string DATA_FROM
		{
			get { return dATA_FROM; }
			set { dATA_FROM = value; }
		}
		public DateTime REGISTER_DATE
		{
			get { return rEGISTER_DATE; }
			set { rEGISTER_DATE = value; }
		}
		public string FAST_TYPE
		{
			get { return fAST_TYPE; }
			set { fAST_TYPE = value; }
		}
		public decimal? VOLUME_WEIGHT
		{
			get { return vOLUME_WEIGHT; }
			set { vOLUME_WEIGHT = value; }
		}
		public string TRANSFERE_BILL_CODE
		{
			get { return tRANSFERE_BILL_CODE; }
			set { tRANSFERE_BILL_CODE = value; }
		}
		public decimal? BL_UNTREAD_PIECE_ID
		{
			get { return bL_UNTREAD_PIECE_ID; }
			set { bL_UNTREAD_PIECE_ID = value; }
		}
		public string DISPATCH_SITE
		{
			get { return dISPATCH_SITE; }
			set { dISPATCH_SITE = value; }
		}
		public decimal? WEIGHT
		{
			get { return wEIGHT; }
			set { wEIGHT = value; }
		}
		public string OWNER_BAG_NO
		{
			get { return oWNER_BAG_NO; }
			set { oWNER_BAG_NO = value; }
		}
		public string CLASS
		{
			get { return cLASS; }
			set { cLASS = value; }
		}
		public string SCAN_SITE
		{
			get { return sCAN_SITE; }
			set { sCAN_SITE = value; }
		}
		public string CUSTOMER_NAME
		{
			get { return cUSTOMER_NAME; }
			set { cUSTOMER_NAME = value; }
		}
		public string CAR_CODE
		{
			get { return cAR_CODE; }
			set { cAR_CODE = value; }
		}
		public string SCAN_TYPE
		{
			get { return sCAN_TYPE; }
			set { sCAN_TYPE = value; }
		}
		public string LWH
		{
			get { return lWH; }
			set { lWH = value; }
		}
		public string GOODS_TYPE
		{
			get { return gOODS_TYPE; }
			set { gOODS_TYPE = value; }
		}
		public string AGENT_SERIAL
		{
			get { return aGENT_SERIAL; }
			set { aGENT_SERIAL = value; }
		}
		public string REMARK
		{
			get { return rEMARK; }
			set { rEMARK = value; }
		}
		public decimal? PREP_PROVINCE_ID
		{
			get { return pREP_PROVINCE_ID; }
			set { pREP_PROVINCE_ID = value; }
		}
		public string DISPATCH_OR_SEND_MAN
		{
			get { return dISPATCH_OR_SEND_MAN; }
			set { dISPATCH_OR_SEND_MAN = value; }
		}
		public string SCAN_MAN_CODE
		{
			get { return sCAN_MAN_CODE; }
			set { sCAN_MAN_CODE = value; }
		}
		public string AGENT_NO
		{
			get { return aGENT_NO; }
			set { aGENT_NO = value; }
		}
		public string AGENT_NAME
		{
			get { return aGENT_NAME; }
			set { aGENT_NAME = value; }
		}
		public string SCAN_MAN
		{
			get { return sCAN_MAN; }
			set { sCAN_MAN = value; }
		}
		public string PRE_OR_NEX_STA_CODE
		{
			get { return pRE_OR_NEX_STA_CODE; }
			set { pRE_OR_NEX_STA_CODE = value; }
		}
		public string SCAN_SITE_CODE
		{
			get { return sCAN_SITE_CODE; }
			set { sCAN_SITE_CODE = value; }
		}
		public string DISPATCH_OR_SEND_MAN_CODE
		{
			get { return dISPATCH_OR_SEND_MAN_CODE; }
			set { dISPATCH_OR_SEND_MAN_CODE = value; }
		}
		public string DISPATCH_CODE
		{
			get { return dISPATCH_CODE; }
			set { dISPATCH_CODE = value; }
		}
		public string CLASS_CODE
		{
			get { return cLASS_CODE; }
			set { cLASS_CODE = value; }
		}
		public string GOODS_TYPE_CODE
		{
			get { return gOODS_TYPE_CODE; }
			set { gOODS_TYPE_CODE = value; }
		}
		public string FAST_TYPE_CODE
		{
			get { return fAST_TYPE_CODE; }
			set { fAST_TYPE_CODE = value; }
		}
		/// <summary>
		/// Unlike the other properties, this one is an auto-property with an internal setter, so
		/// code outside this assembly can read it but not set it; GetFrom assigns it from the
		/// ON_ERROR_INFO column.
		/// </summary>
		public string ON_ERROR_INFO{get; internal set;}

		#endregion

        #region 数据集转换为实体、从数据库、XML序列化、拷贝

        /// <summary>
        /// 数据集转换为实体
        /// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs before any column is read, so if it sets any of the properties assigned below,
            // those values are replaced by the column values that follow.
            GetFromExpand(dr);
			// Each line reads one column by the name held in the matching Field* static and
			// converts it with the helper that fits the property's type; changing a property's
			// type means switching its helper here too, since for example the decimal? result of
			// ConvertToNullableDecimal cannot be assigned to a plain decimal property.
			BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
			// SCAN_SITE_ID and SCAN_PROVINCE_ID use ConvertToDecimal because their properties are
			// plain decimal.
			SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
			SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
			SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
			// Nullable columns go through ConvertToNullableDecimal, whose decimal? result fits
			// these properties directly.
			DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
			PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
			PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
			FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
			BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
			PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
			PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
			DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
			// Goes through ConvertToDateTime like SCAN_DATE, since both properties are plain
			// DateTime.
			REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
			FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
			VOLUME_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
			TRANSFERE_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
			BL_UNTREAD_PIECE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
			DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
			WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
			OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
			CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
			SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
			CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
			CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
			SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
			LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
			GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
			AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
			REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
			PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
			DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
			SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
			AGENT_NO = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
			AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
			SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
			PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
			SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
			DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
			DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
			CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
			GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
			FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
			// Same helper as the other string columns, written with its full namespace
			// DotNet.Utilities, which the using directive at the top already brings in; this is
			// the only property filled here whose setter is not public.
			ON_ERROR_INFO = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // Returns this same object typed as BaseEntity, so a caller that needs the
            // DRARELOR_SCAN_DISPEntity members must cast the result or keep its own reference.
            return this;
        }

		#endregion
    }
}
