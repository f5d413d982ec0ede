using System;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
	/// <summary>
	/// 网点账户余额(TabBalanceAccount)
	/// </summary>
	[Serializable]
	public class TabBalanceAccountEntity : BaseEntity
	{
		#region Model
		/// <summary>
		/// Money fields are decimal, so balances are stored in base-10 and avoid binary rounding,
		/// e.g. 0.1 + 0.2 gives exactly 0.3.
		/// </summary>
		private string _siteName;
		private string _centerName;
		private decimal _curmoney;
		private decimal _confirmmoney;
		private decimal _watchmoney;
		private string _remark;
		private string _modifier;
		private string _modifiercode;
		private DateTime _startdate;
		private DateTime? _abatetime;
		private decimal? _closemoney;
		private decimal _blopen;
		private decimal? _blnotnotice;
		private string _modifysite;
		public string SiteName
		{
			get { return _siteName; }
			set { _siteName = value; }
		}
		public string CenterName
		{
			get { return _centerName; }
			set { _centerName = value; }
		}
		public decimal CurMoney
		{
			get { return _curmoney; }
			set { _curmoney = value; }
		}
		public decimal ConfirmMoney
		{
			get { return _confirmmoney; }
			set { _confirmmoney = value; }
		}
		public decimal WatchMoney
		{
			get { return _watchmoney; }
			set { _watchmoney = value; }
		}
		public string Remark
		{
			get { return _remark; }
			set { _remark = value; }
		}
		public string Modifier
		{
			get { return _modifier; }
			set { _modifier = value; }
		}
		public string ModifierCode
		{
			get { return _modifiercode; }
			set { _modifiercode = value; }
		}
		public DateTime StartDate
		{
			get { return _startdate; }
			set { _startdate = value; }
		}
		public DateTime? AbateTime
		{
			get { return _abatetime; }
			set { _abatetime = value; }
		}
		public decimal? CloseMoney
		{
			get { return _closemoney; }
			set { _closemoney = value; }
		}
		public decimal BlOpen
		{
			get { return _blopen; }
			set { _blopen = value; }
		}
		public decimal? BlNotNotice
		{
			get { return _blnotnotice; }
			set { _blnotnotice = value; }
		}
		public string ModifySite
		{
			get { return _modifysite; }
			set { _modifysite = value; }
		}
		#endregion Model

		#region Method
		/// <summary>
		/// Fills this entity from one row and returns the same instance, not a copy. Each column is
		/// looked up by the static Field names below, so renaming a column means changing the
		/// matching Field string.
		/// </summary>
		protected override BaseEntity GetFrom(IDataRow dr)
		{
            // Runs before the typed columns, so any shared base fields are loaded first; a value
            // it sets on one of these properties is overwritten by the lines after it.
            this.GetFromExpand(dr);
            SiteName=BaseBusinessLogic.ConvertToString(dr[FieldSiteName]);
            CenterName=BaseBusinessLogic.ConvertToString(dr[FieldCenterName]);
            CurMoney=BaseBusinessLogic.ConvertToDecimal(dr[FieldCurMoney]);
            ConfirmMoney=BaseBusinessLogic.ConvertToDecimal(dr[FieldConfirmMoney]);
            WatchMoney=BaseBusinessLogic.ConvertToDecimal(dr[FieldWatchMoney]);
            Remark=BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
            Modifier=BaseBusinessLogic.ConvertToString(dr[FieldModifier]);
            ModifierCode=BaseBusinessLogic.ConvertToString(dr[FieldModifierCode]);
            // StartDate is non-nullable, so a missing value cannot be kept as null here; only
            // AbateTime, CloseMoney and BlNotNotice use the nullable converters and can come back
            // as null.
            StartDate=BaseBusinessLogic.ConvertToDateTime(dr[FieldStartDate]);
            AbateTime=BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldAbateTime]);
            CloseMoney=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCloseMoney]);
            // BlOpen is read as a decimal, not a bool, so callers compare it against a number.
            BlOpen=BaseBusinessLogic.ConvertToDecimal(dr[FieldBlOpen]);
            BlNotNotice=BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlNotNotice]);
            ModifySite=BaseBusinessLogic.ConvertToString(dr[FieldModifySite]);
            return this;

		}

		/// <summary>
		/// Only the string fields start as empty strings; the decimals start at 0 and StartDate at
		/// DateTime.MinValue until GetFrom or a setter runs.
		/// </summary>
		public TabBalanceAccountEntity()
		{
			_siteName = string.Empty;
			_centerName = string.Empty;
			_remark = string.Empty;
			_modifier = string.Empty;
			_modifiercode = string.Empty;
			_modifysite = string.Empty;
		}

		/// <summary>
		/// These names are public static fields, not constants, so any code can reassign them at
		/// run time and change which column every later GetFrom call reads.
		/// </summary>
		public static string TableName = "TAB_BALANCE_ACCOUNT";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldSiteName="SITE_NAME";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldCenterName="CENTER_NAME";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldCurMoney="CUR_MONEY";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldConfirmMoney="CONFIRM_MONEY";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldWatchMoney="WATCH_MONEY";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldRemark="REMARK";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldModifier="MODIFIER";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldModifierCode="MODIFIER_CODE";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldStartDate="START_DATE";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldAbateTime="ABATE_TIME";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldCloseMoney="CLOSE_MONEY";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldBlOpen="BL_OPEN";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldBlNotNotice="BL_NOT_NOTICE";
		/// <summary>
		/// Field
		/// </summary>
		public static string FieldModifySite="MODIFY_SITE";
		#endregion Method
	}
}
