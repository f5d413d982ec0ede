/*
 * Holds one branch's balance-account row as a serializable entity with string, decimal and date
 * properties. The constructor sets the string properties to empty and then calls AfterConstruct.
 * GetFrom later overwrites every property from a row whose columns are found by the name constants
 * at the top. The caller gets back the same filled instance.
 */
using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// TabBalanceAccountEntity:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TabBalanceAccountEntity : DotNet.Model.BaseEntity
    {
        #region 定义字段常量
        /// <summary>
        /// TableName names the table, and each Field constant is the column key GetFrom uses to
        /// index the row, so a renamed column needs only its constant changed.
        /// </summary>
        public static string TableName="TAB_BALANCE_ACCOUNT";
		public static string FieldSiteName="SITE_NAME";
		public static string FieldCenterName="CENTER_NAME";
		public static string FieldCurMoney="CUR_MONEY";
		public static string FieldConfirmMoney="CONFIRM_MONEY";
		public static string FieldWatchMoney="WATCH_MONEY";
		public static string FieldRemark="REMARK";
		public static string FieldModifier="MODIFIER";
		public static string FieldModifierCode="MODIFIER_CODE";
		public static string FieldStartDate="START_DATE";
		public static string FieldAbateTime="ABATE_TIME";
		public static string FieldCloseMoney="CLOSE_MONEY";
		public static string FieldBlOpen="BL_OPEN";
		public static string FieldBlNotNotice="BL_NOT_NOTICE";
		public static string FieldModifySite="MODIFY_SITE";
		#endregion
    
       
		/// <summary>
		/// 所属网点
		///</summary>
		public string SiteName{get;set;}
		/// <summary>
		/// 所属中心
		///</summary>
		public string CenterName{get;set;}
		/// <summary>
		/// 当前余额
		///</summary>
		public decimal CurMoney{get;set;}
		/// <summary>
		/// 确认余额
		///</summary>
		public decimal ConfirmMoney{get;set;}
		/// <summary>
		/// 看护余额
		///</summary>
		public decimal WatchMoney{get;set;}
		/// <summary>
		/// 备注
		///</summary>
		public string Remark{get;set;}
		/// <summary>
		/// 修改人
		///</summary>
		public string Modifier{get;set;}
		/// <summary>
		/// 修改人工号
		///</summary>
		public string ModifierCode{get;set;}
		/// <summary>
		/// 起算时间
		///</summary>
		public DateTime StartDate{get;set;}
		/// <summary>
		/// 停算时间
		///</summary>
		public DateTime? AbateTime{get;set;}
		/// <summary>
		/// 封存余额
		///</summary>
		public decimal? CloseMoney{get;set;}
		/// <summary>
		/// 标志--是否开启
		///</summary>
		public decimal BlOpen{get;set;}
		/// <summary>
		/// 标志--不强制通知费用
		///</summary>
		public decimal? BlNotNotice{get;set;}
		/// <summary>
		/// 修改网点
		///</summary>
		public string ModifySite{get;set;}
       
        /// <summary>
        /// 按照DataRow字典进行填充数据实体
        ///</summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
             // The base-class expansion hook runs first, before this class reads its own columns,
             // so values set here take the place of anything it assigns to these properties.
             this.GetFromExpand(dr);         
             SiteName = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSiteName]);
             CenterName = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCenterName]);
             // CurMoney, ConfirmMoney and WatchMoney are non-nullable decimals, so each always
             // ends up holding a number whatever the column contains.
             CurMoney = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldCurMoney]);         
             ConfirmMoney = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldConfirmMoney]);         
             WatchMoney = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldWatchMoney]);
             Remark = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
             Modifier = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldModifier]);         
             ModifierCode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldModifierCode]);         
             StartDate = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[FieldStartDate]);
             // AbateTime and CloseMoney use nullable converters and nullable properties, so a stop
             // time or frozen amount can be absent, unlike StartDate, which is always a DateTime.
             AbateTime = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldAbateTime]);
             CloseMoney = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCloseMoney]);         
             // The open flag is kept as a decimal, not a bool, and is never null, while the
             // not-notice flag below is nullable.
             BlOpen = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldBlOpen]);                                                                              
             BlNotNotice = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlNotNotice]);
             ModifySite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldModifySite]);         
             // Returns this same instance, so the caller receives the filled entity typed as
             // BaseEntity.
             return this;
        }
        
        /// <summary>
        /// 初始化变量
        ///</summary>
        public TabBalanceAccountEntity()
        {         
             // Strings start empty so a fresh entity never exposes null text before GetFrom runs;
             // decimals start at 0, StartDate at DateTime.MinValue, and the nullable properties at
             // null.
             SiteName = string.Empty;                 
             CenterName = string.Empty;         
             Remark = string.Empty;
             Modifier = string.Empty;         
             ModifierCode = string.Empty;
             ModifySite = string.Empty;
             // AfterConstruct is called last, so it sees these defaults already set.
             this.AfterConstruct();         
        }

    }
}
