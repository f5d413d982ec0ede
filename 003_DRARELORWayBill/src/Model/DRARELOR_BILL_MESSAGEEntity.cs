/*
 * Holds one row of the DRARELOR_BILL_MESSAGE table as an entity derived from
 * DotNet.Model.BaseEntity. The constructor calls InitBase and then sets every string property to
 * an empty string, which leaves the nullable decimal and date properties null and CreateOn at its
 * default. GetFrom fills the properties from a data row, using the static Field constants as
 * column keys, and returns the same instance. CREATESITE is not stored in the object: its getter
 * reads the current user's company name from BaseSystemInfo on every access, and its setter
 * discards whatever it is given.
 */
using System;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 留言表，实体类ZTO_BILL_MESSAGEEntity。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class DRARELOR_BILL_MESSAGEEntity : DotNet.Model.BaseEntity
    {
		#region 构造函数
		/// <summary>
		/// 留言表构造函数
		/// </summary>
        public DRARELOR_BILL_MESSAGEEntity()
		{
			// InitBase runs before the property assignments below, so any of these properties that
			// it touches end up with the empty-string defaults set here.
			InitBase();
            // Strings start at String.Empty rather than null, so a freshly built entity can be
            // compared or concatenated without null checks. The decimal? and DateTime? properties
            // are not set here and start as null.
            BILL_CODE = String.Empty;
            SEND_SITE = String.Empty;
            SEND_SITE_CODE = String.Empty;
            SEND_MAN = String.Empty;
            SEND_PHONE = String.Empty;
            SEND_WETCHAT = String.Empty;
            SEND_EACHAT = String.Empty;
            SEND_EMAIL = String.Empty;
            RECEIVE_MAN = String.Empty;
            RECEIVE_PHONE = String.Empty;
            RECEIVE_WETCHAT = String.Empty;
            RECEIVE_EACHAT = String.Empty;
            RECEIVE_EMAIL = String.Empty;
            CREATEUSERNAME = String.Empty;
            // This assignment has no effect, because the CREATESITE setter ignores its value. The
            // property still reports the current user's company name.
            CREATESITE = String.Empty;
            MODIFIEDUSERNAME = String.Empty;
            MODIFIEDSITE = String.Empty;
            // CreateBy and ModifiedBy get the same empty default. CreateOn is a non-nullable
            // DateTime, so it stays at DateTime.MinValue until GetFrom or a caller sets it.
            CreateBy = String.Empty;
            ModifiedBy = String.Empty;
		}
		#endregion
		
        #region   属性成员   

            
        /// <summary>
        /// 源单据Code(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string BILL_CODE { get;set; }
        
        /// <summary>
        /// 是否客户签收(字段)。
        /// </summary>
        ///<returns>decimal</returns>
        public decimal? BL_DISP_RECEIVE { get;set; }
        
        /// <summary>
        /// 签署站点(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_SITE { get;set; }
        
        /// <summary>
        /// 签署站点Code(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_SITE_CODE { get;set; }
        
        /// <summary>
        /// 签署人(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_MAN { get;set; }
        
        /// <summary>
        /// 电话(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_PHONE { get;set; }
        
        /// <summary>
        /// 微信号(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_WETCHAT { get;set; }
        
        /// <summary>
        /// EACHAT账号(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_EACHAT { get;set; }
        
        /// <summary>
        /// Email(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string SEND_EMAIL { get;set; }
        
        /// <summary>
        /// 签收人(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string RECEIVE_MAN { get;set; }
        
        /// <summary>
        /// 电话(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string RECEIVE_PHONE { get;set; }
        
        /// <summary>
        /// 微信号(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string RECEIVE_WETCHAT { get;set; }
        
        /// <summary>
        /// EACHAT账号(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string RECEIVE_EACHAT { get;set; }
        
        /// <summary>
        /// Email(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string RECEIVE_EMAIL { get;set; }
        
        /// <summary>
        /// 是否客户代理送签(字段)。
        /// </summary>
        ///<returns>decimal</returns>
        public decimal? BL_DISPA_TYPE { get;set; }
        
        /// <summary>
        /// 创建人(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string CREATEUSERNAME { get;set; }
        
        /// <summary>
        /// 创建站点(字段)。
        /// </summary>
        /// <returns>string</returns>
        public string CREATESITE
		{
            // The getter ignores any stored value and computes the result on every read. An entity
            // loaded from a row therefore reports the reader's company, not the CREATESITE column,
            // and two reads can differ if BaseSystemInfo.UserInfo changes between them.
            get {
                // BaseSystemInfo.UserInfo must be set before this property is read. If UserInfo is
                // null, the member access throws NullReferenceException.
                return DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName;
            }
            // The setter accepts and discards any value. Assignments from the constructor, GetFrom
            // or other callers compile, but they never change what the getter returns.
            set { }
		}
        
        /// <summary>
        /// 修改人(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string MODIFIEDUSERNAME { get;set; }
        
        /// <summary>
        /// 修改站点(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string MODIFIEDSITE { get;set; }
        
        /// <summary>
        /// 签收类型(字段)。
        /// </summary>
        ///<returns>decimal</returns>
        public decimal? BL_SEND_SIGN { get;set; }
        
        /// <summary>
        /// 送签方式(字段)。
        /// </summary>
        ///<returns>decimal</returns>
        public decimal? SEND_SIGN_TYPE { get;set; }
        
        /// <summary>
        /// 创建者(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string CreateBy { get;set; }
        
        /// <summary>
        /// 创建日期(字段)。
        /// </summary>
        ///<returns>DateTime</returns>
        public DateTime CreateOn { get;set; }
        
        /// <summary>
        /// 修改者(字段)。
        /// </summary>
        ///<returns>string</returns>
        public string ModifiedBy { get;set; }
        
        /// <summary>
        /// 修改日期(字段)。
        /// </summary>
        ///<returns>DateTime</returns>
        public DateTime? ModifiedOn { get;set; }
        
        /// <summary>
        /// 签收成功类型(字段)。
        /// </summary>
        ///<returns>decimal</returns>
        public decimal? DISP_DISPA_TYPE { get;set; }
        
        /// <summary>
        /// 签收失败类型(字段)。
        /// </summary>
        ///<returns>decimal</returns>
        public decimal? DISP_RECEIVE_TYPE { get;set; }

        
		#endregion
		
		#region 表名、字段名常量
		
        /// <summary>
        /// 表名(常量)
		/// </summary>
        /// <returns>string</returns>
        public static string TableName = "DRARELOR_BILL_MESSAGE";

        /// <summary>
        /// 源单据Code(常量)。
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";

        /// <summary>
        /// 是否客户签收(常量)。
        /// </summary>
        public static string FieldBL_DISP_RECEIVE = "BL_DISP_RECEIVE";

        /// <summary>
        /// 签署站点(常量)。
        /// </summary>
        public static string FieldSEND_SITE = "SEND_SITE";

        /// <summary>
        /// 签署站点Code(常量)。
        /// </summary>
        public static string FieldSEND_SITE_CODE = "SEND_SITE_CODE";

        /// <summary>
        /// 签署人(常量)。
        /// </summary>
        public static string FieldSEND_MAN = "SEND_MAN";

        /// <summary>
        /// 电话(常量)。
        /// </summary>
        public static string FieldSEND_PHONE = "SEND_PHONE";

        /// <summary>
        /// 微信号(常量)。
        /// </summary>
        public static string FieldSEND_WETCHAT = "SEND_WETCHAT";

        /// <summary>
        /// EACHAT账号(常量)。
        /// </summary>
        public static string FieldSEND_EACHAT = "SEND_EACHAT";

        /// <summary>
        /// Email(常量)。
        /// </summary>
        public static string FieldSEND_EMAIL = "SEND_EMAIL";

        /// <summary>
        /// 签收人(常量)。
        /// </summary>
        public static string FieldRECEIVE_MAN = "RECEIVE_MAN";

        /// <summary>
        /// 电话(常量)。
        /// </summary>
        public static string FieldRECEIVE_PHONE = "RECEIVE_PHONE";

        /// <summary>
        /// 微信号(常量)。
        /// </summary>
        public static string FieldRECEIVE_WETCHAT = "RECEIVE_WETCHAT";

        /// <summary>
        /// EACHAT账号(常量)。
        /// </summary>
        public static string FieldRECEIVE_EACHAT = "RECEIVE_EACHAT";

        /// <summary>
        /// Email(常量)。
        /// </summary>
        public static string FieldRECEIVE_EMAIL = "RECEIVE_EMAIL";

        /// <summary>
        /// 是否客户代理送签(常量)。
        /// </summary>
        public static string FieldBL_DISPA_TYPE = "BL_DISPA_TYPE";

        /// <summary>
        /// 创建人(常量)。
        /// </summary>
        public static string FieldCREATEUSERNAME = "CREATEUSERNAME";

        /// <summary>
        /// 创建站点(常量)。
        /// </summary>
        public static string FieldCREATESITE = "CREATESITE";

        /// <summary>
        /// 修改人(常量)。
        /// </summary>
        public static string FieldMODIFIEDUSERNAME = "MODIFIEDUSERNAME";

        /// <summary>
        /// 修改站点(常量)。
        /// </summary>
        public static string FieldMODIFIEDSITE = "MODIFIEDSITE";

        /// <summary>
        /// 签收类型(常量)。
        /// </summary>
        public static string FieldBL_SEND_SIGN = "BL_SEND_SIGN";

        /// <summary>
        /// 送签方式(常量)。
        /// </summary>
        public static string FieldSEND_SIGN_TYPE = "SEND_SIGN_TYPE";

        /// <summary>
        /// 创建者(常量)。
        /// </summary>
        public static string FieldCreateBy = "CreateBy";

        /// <summary>
        /// 创建日期(常量)。
        /// </summary>
        public static string FieldCreateOn = "CreateOn";

        /// <summary>
        /// 修改者(常量)。
        /// </summary>
        public static string FieldModifiedBy = "ModifiedBy";

        /// <summary>
        /// 修改日期(常量)。
        /// </summary>
        public static string FieldModifiedOn = "ModifiedOn";

        /// <summary>
        /// 签收成功类型(常量)。
        /// </summary>
        public static string FieldDISP_DISPA_TYPE = "DISP_DISPA_TYPE";

        /// <summary>
        /// 签收失败类型(常量)。
        /// </summary>
        public static string FieldDISP_RECEIVE_TYPE = "DISP_RECEIVE_TYPE";

		#endregion
		
		
		#region 从dr中读取实体
		/// <summary>
		/// 从dr中读取实体
		/// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
		    // GetFromExpand is called before the column reads. Any property it sets that is also
		    // assigned below ends with the value read here, because the later assignment wins.
		    this.GetFromExpand(dr);
            // Each column is looked up by its Field constant, so renaming a constant changes which
            // column is read. Text columns go through ConvertToString, and numeric and date
            // columns go through the converter matching their property type.
            BILL_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            // ConvertToNullableDecimal matches the decimal? type of BL_DISP_RECEIVE. The same
            // converter is used for every decimal? column below: BL_DISPA_TYPE, BL_SEND_SIGN,
            // SEND_SIGN_TYPE, DISP_DISPA_TYPE and DISP_RECEIVE_TYPE.
            BL_DISP_RECEIVE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_DISP_RECEIVE]);
            // The send-side columns are read in the same order as the matching properties are
            // declared: site, site code, man, phone, WETCHAT, EACHAT and email.
            SEND_SITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE]);
            SEND_SITE_CODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_SITE_CODE]);
            SEND_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_MAN]);
            SEND_PHONE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_PHONE]);
            SEND_WETCHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_WETCHAT]);
            SEND_EACHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_EACHAT]);
            SEND_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSEND_EMAIL]);
            // The receive-side contact columns mirror the send-side ones, except that there is no
            // receive site or site code column.
            RECEIVE_MAN = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_MAN]);
            RECEIVE_PHONE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_PHONE]);
            RECEIVE_WETCHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_WETCHAT]);
            RECEIVE_EACHAT = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_EACHAT]);
            RECEIVE_EMAIL = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldRECEIVE_EMAIL]);
            BL_DISPA_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_DISPA_TYPE]);
            // CREATEUSERNAME is an ordinary stored string. Unlike CREATESITE, the value read from
            // the row is kept.
            CREATEUSERNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCREATEUSERNAME]);
            // The column is still looked up and converted, but the empty setter discards the
            // result. Reading CREATESITE afterwards returns the current user's company name rather
            // than this row's value.
            CREATESITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCREATESITE]);
            // MODIFIEDUSERNAME and MODIFIEDSITE have normal auto-properties, so both keep the
            // values read from the row, unlike the create-side site.
            MODIFIEDUSERNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDUSERNAME]);
            MODIFIEDSITE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldMODIFIEDSITE]);
            BL_SEND_SIGN = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_SEND_SIGN]);
            SEND_SIGN_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSEND_SIGN_TYPE]);
            // CreateBy and ModifiedBy are read separately from CREATEUSERNAME and
            // MODIFIEDUSERNAME. The entity keeps both pairs as independent columns.
            CreateBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            // CreateOn is the only non-nullable date, so it uses ConvertToDateTime. ModifiedOn
            // below uses ConvertToNullableDateTime to match its DateTime? type.
            CreateOn = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            ModifiedBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            // ModifiedOn is nullable, so a row that has never been modified can leave it without a
            // value, while CreateOn always holds a DateTime.
            ModifiedOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            // DISP_DISPA_TYPE and DISP_RECEIVE_TYPE are read last, matching the order of their
            // properties and Field constants.
            DISP_DISPA_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISP_DISPA_TYPE]);
            DISP_RECEIVE_TYPE = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISP_RECEIVE_TYPE]);
			// The method returns this rather than a new object, so the caller gets back the
			// instance it called GetFrom on, now filled from the row.
			return this;
		}
		#endregion
    }
}
