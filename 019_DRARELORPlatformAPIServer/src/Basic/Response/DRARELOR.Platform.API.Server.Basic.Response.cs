using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{

	/// <summary>
	/// One map-location audit record for a branch. It carries two coordinate pairs,
	/// Longitude/Latitude and GaodeLongitude/GaodeLatitude, each held as a string, so callers must
	/// parse them before doing any arithmetic. CreateUserId and ModifiedUserId are strings here,
	/// while most other items in this namespace type the same members as long?. AuditStatus takes
	/// the values 1 (pending), 2 (approved) and 3 (rejected), as its own summary lists; because the
	/// property is an int?, any other number also deserializes without error.
	/// </summary>
	public class BasicBaseOrganizeGisAuditItem
	{
		/// <summary>
		/// 获取:ID
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 获取:创建时间
		/// </summary>
		public DateTime? CreateOn { get; set; }

		/// <summary>
		/// 获取:创建人ID
		/// </summary>
		public string CreateUserId { get; set; }

		/// <summary>
		/// 获取:创建人
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:修改时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:修改人ID
		/// </summary>
		public string ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:修改人
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:经度
		/// </summary>
		public string Longitude { get; set; }

		/// <summary>
		/// 获取:纬度
		/// </summary>
		public string Latitude { get; set; }

		/// <summary>
		/// 获取:业务电话
		/// </summary>
		public string BusinessPhone { get; set; }

		/// <summary>
		/// 获取:地址
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// 获取:是否揽件
		/// </summary>
		public bool? IsReceive { get; set; }

		/// <summary>
		/// 获取:是否派件
		/// </summary>
		public bool? IsDispatch { get; set; }

		/// <summary>
		/// 获取:审核状态：1、待审核 2、审核通过 3、审核未通过
		/// </summary>
		public int? AuditStatus { get; set; }

		/// <summary>
		/// 获取:省(标准)
		/// </summary>
		public long? ProvinceId { get; set; }

		/// <summary>
		/// 获取:省
		/// </summary>
		public string Province { get; set; }

		/// <summary>
		/// 获取:市(标准)
		/// </summary>
		public long? CityId { get; set; }

		/// <summary>
		/// 获取:市
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// 获取:区/县(标准)
		/// </summary>
		public long? DistrictId { get; set; }

		/// <summary>
		/// 获取:区/县
		/// </summary>
		public string District { get; set; }

		/// <summary>
		/// 获取:所属机构编码
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 获取:所属机构名称
		/// </summary>
		public string FullName { get; set; }

		/// <summary>
		/// 获取:审核意见
		/// </summary>
		public string AuditIdea { get; set; }

		/// <summary>
		/// 获取:外线电话
		/// </summary>
		public string OuterPhone { get; set; }

		/// <summary>
		/// 获取:高德经度
		/// </summary>
		public string GaodeLongitude { get; set; }

		/// <summary>
		/// 获取:高德纬度
		/// </summary>
		public string GaodeLatitude { get; set; }

		/// <summary>
		/// 获取:百度展示点
		/// </summary>
		public string BaiduName { get; set; }

		/// <summary>
		/// 获取:高德展示点
		/// </summary>
		public string GaodeName { get; set; }
	}



	/// <summary>
	/// Map-audit records returned as an array. Data can be null when the reply carries none.
	/// </summary>
	public class BasicBaseOrganizeGisAuditResponses :NetGatewayResponse<BasicBaseOrganizeGisAuditItem[]>
	{
	}



	/// <summary>
	/// 所属机构信息视图模型
	/// </summary>
	public class BasicBaseOrganizeItem
	{
		/// <summary>
		/// 获取:Id
		/// </summary>
		public long? Id { get; set; }

		/// <summary>
		/// 获取:ParentId
		/// </summary>
		public long? ParentId { get; set; }

		/// <summary>
		/// 获取:Code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 获取:简称
		/// </summary>
		public string ShortName { get; set; }

		/// <summary>
		/// 获取:FullName
		/// </summary>
		public string FullName { get; set; }

		/// <summary>
		/// 获取:CategoryCode
		/// </summary>
		public string CategoryCode { get; set; }

		/// <summary>
		/// 获取:Layer
		/// </summary>
		public long? Layer { get; set; }

		/// <summary>
		/// 获取:外线号码
		/// </summary>
		public string OuterPhone { get; set; }

		/// <summary>
		/// 获取:内线号码
		/// </summary>
		public string InnerPhone { get; set; }

		/// <summary>
		/// 获取:传真
		/// </summary>
		public string Fax { get; set; }

		/// <summary>
		/// 获取:邮政编码
		/// </summary>
		public string PostalCode { get; set; }

		/// <summary>
		/// 获取:地址
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// 获取:网 站
		/// </summary>
		public string Web { get; set; }

		/// <summary>
		/// 获取:开户银行
		/// </summary>
		public string Bank { get; set; }

		/// <summary>
		/// 获取:开户账户
		/// </summary>
		public string BankAccount { get; set; }

		/// <summary>
		/// 获取:DeletionStateCode
		/// </summary>
		public long? DeletionStateCode { get; set; }

		/// <summary>
		/// 获取:Enabled
		/// </summary>
		public bool? Enabled { get; set; }

		/// <summary>
		/// 获取:SortCode
		/// </summary>
		public long? SortCode { get; set; }

		/// <summary>
		/// 获取:备注
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 获取:创建时间
		/// </summary>
		public DateTime? CreateOn { get; set; }

		/// <summary>
		/// 获取:CreateUserId
		/// </summary>
		public long? CreateUserId { get; set; }

		/// <summary>
		/// 获取:CreateBy
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:修改时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:ModifiedUserId
		/// </summary>
		public long? ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:ModifiedBy
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:父级机构
		/// </summary>
		public string ParentName { get; set; }

		/// <summary>
		/// 获取:省(已废弃)
		/// </summary>
		public string Province { get; set; }

		/// <summary>
		/// 获取:市(已废弃)
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// 获取:区或县(已废弃)
		/// </summary>
		public string District { get; set; }

		/// <summary>
		/// 获取:公司名称
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// 获取:片区
		/// </summary>
		public string Area { get; set; }

		/// <summary>
		/// 获取:成本中心编码
		/// </summary>
		public string CostCenter { get; set; }

		/// <summary>
		/// 获取:加盟方式
		/// </summary>
		public string JoiningMethods { get; set; }

		/// <summary>
		/// 获取:是否存在下级节点
		/// </summary>
		public long? ContainChildNodes { get; set; }

		/// <summary>
		/// 获取:快速查询
		/// </summary>
		public string QuickQuery { get; set; }

		/// <summary>
		/// 获取:SimpleSpelling
		/// </summary>
		public string SimpleSpelling { get; set; }

		/// <summary>
		/// 获取:标准名称
		/// </summary>
		public string StandardName { get; set; }

		/// <summary>
		/// 获取:标准编码
		/// </summary>
		public string StandardCode { get; set; }

		/// <summary>
		/// 获取:公司标准ID(公司ID)
		/// </summary>
		public long? CompanyId { get; set; }

		/// <summary>
		/// 获取:公司编码
		/// </summary>
		public string CompanyCode { get; set; }

		/// <summary>
		/// 获取:财务中心（ 成本中心）
		/// </summary>
		public string FinancialCenter { get; set; }

		/// <summary>
		/// 获取:经度
		/// </summary>
		public string Longitude { get; set; }

		/// <summary>
		/// 获取:纬度
		/// </summary>
		public string Latitude { get; set; }

		/// <summary>
		/// 获取:省(标准)
		/// </summary>
		public long? ProvinceId { get; set; }

		/// <summary>
		/// 获取:市(标准)
		/// </summary>
		public long? CityId { get; set; }

		/// <summary>
		/// 获取:区县(标准)
		/// </summary>
		public long? Districtid { get; set; }

		/// <summary>
		/// 获取:街道
		/// </summary>
		public string Street { get; set; }

		/// <summary>
		/// 获取:街道id
		/// </summary>
		public long? StreetId { get; set; }

		/// <summary>
		/// 获取:是否空运
		/// </summary>
		public long? Sendair { get; set; }

		/// <summary>
		/// 获取:到件运费标准
		/// </summary>
		public long? CalculateComeFee { get; set; }

		/// <summary>
		/// 获取:发件运费标准
		/// </summary>
		public long? CalculateReceiveFee { get; set; }

		/// <summary>
		/// 获取:结算名称
		/// </summary>
		public string StatisticalName { get; set; }

		/// <summary>
		/// 获取:单结算补贴费用
		/// </summary>
		public double? BillSubsidy { get; set; }

		/// <summary>
		/// 获取:派件费用
		/// </summary>
		public double? SendFee { get; set; }

		/// <summary>
		/// 获取:二级转运费用
		/// </summary>
		public double? LevelTwoTransferFee { get; set; }

		/// <summary>
		/// 获取:结算点
		/// </summary>
		public string BillBalanceSite { get; set; }

		/// <summary>
		/// 获取:二级转运中心编号
		/// </summary>
		public string Leveltwotransfercenter { get; set; }

		/// <summary>
		/// 获取:省地点
		/// </summary>
		public string ProvinceSite { get; set; }

		/// <summary>
		/// 获取:所属大区
		/// </summary>
		public string BigArea { get; set; }

		/// <summary>
		/// 获取:负责人
		/// </summary>
		public string Master { get; set; }

		/// <summary>
		/// 获取:负责人手机
		/// </summary>
		public string MasterMobile { get; set; }

		/// <summary>
		/// 获取:负责人qq
		/// </summary>
		public string MasterQQ { get; set; }

		/// <summary>
		/// 获取:应急电话
		/// </summary>
		public string EmergencyCall { get; set; }

		/// <summary>
		/// 获取:业务电话
		/// </summary>
		public string BusinessPhone { get; set; }

		/// <summary>
		/// 获取:经理姓名
		/// </summary>
		public string Manager { get; set; }

		/// <summary>
		/// 获取:经理手机
		/// </summary>
		public string ManagerMobile { get; set; }

		/// <summary>
		/// 获取:经理QQ
		/// </summary>
		public string ManagerQQ { get; set; }

		/// <summary>
		/// 获取:WeightRatio
		/// </summary>
		public long? WeightRatio { get; set; }

		/// <summary>
		/// 获取:CostCenterId
		/// </summary>
		public long? CostCenterId { get; set; }

		/// <summary>
		/// 获取:FinancialCenterId
		/// </summary>
		public long? FinancialCenterId { get; set; }

		/// <summary>
		/// 获取:ManageId
		/// </summary>
		public long? ManageId { get; set; }

		/// <summary>
		/// 获取:ManageName
		/// </summary>
		public string ManageName { get; set; }

		/// <summary>
		/// 获取:是否已检验
		/// </summary>
		public long? IsCheckBalance { get; set; }

		/// <summary>
		/// 获取:是否内部组织
		/// </summary>
		public long? IsInnerOrganize { get; set; }

		/// <summary>
		/// JoinMode and CategoryID are enum-typed and nullable. Json.NET maps a JSON number onto
		/// the enum's underlying value, and a name string only when it matches an enum member, so a
		/// name the enum lacks makes deserialization fail. A null or missing member leaves the
		/// property null.
		/// </summary>
		public JoinMode? JoinMode { get; set; }
		/// <summary>
		/// 获取:是否为公司
		/// </summary>
		public bool? IsCompany { get; set; }

		/// <summary>
		/// 获取:类别编号
		/// </summary>
		public CategoryIDEnum? CategoryID { get; set; }
		/// <summary>
		/// 获取:是否为网点
		/// </summary>
		public bool? IsOutlet { get; set; }

		/// <summary>
		/// 获取:是否为转运中心
		/// </summary>
		public bool? IsCenter { get; set; }

		/// <summary>
		/// 获取:是否为分拨中心
		/// </summary>
		public bool? IsTransfer { get; set; }
	}
	/// <summary>
	/// Returns a single BasicBaseOrganizeListItem, not an array.
	/// </summary>
	public class BasicBaseOrganizeListResponse : NetGatewayResponse<BasicBaseOrganizeListItem>
	{

	}

	/// <summary>
	/// Returns main organisation records as an array.
	/// </summary>
	public class BasicBaseOrganizeMainResponses : NetGatewayResponse<BasicBaseOrganizeMainItem[]>
	{
	}
	/// <summary>
	/// Adds coordinates, contact fields and the dispatch range on top of BasicBaseOrganizeMainItem.
	/// If the base type already declares any of these names, the members here hide those and do not
	/// override them, so the value a caller sees depends on the static type it uses.
	/// </summary>
	public class BasicBaseOrganizeOuterItem : BasicBaseOrganizeMainItem
	{
		/// <summary>
		/// 获取:经度
		/// </summary>
		public string Longitude { get; set; }

		/// <summary>
		/// 获取:纬度
		/// </summary>
		public string Latitude { get; set; }

		/// <summary>
		/// 获取:负责人
		/// </summary>
		public string Master { get; set; }

		/// <summary>
		/// 获取:负责人手机
		/// </summary>
		public string MasterMobile { get; set; }

		/// <summary>
		/// 获取:外线电话
		/// </summary>
		public string OuterPhone { get; set; }

		/// <summary>
		/// 获取:网点所有派件范围
		/// </summary>
		public string DispatchRange { get; set; }
	}

	/// <summary>
	/// Returns outer organisation records as an array.
	/// </summary>
	public class BasicBaseOrganizeOuterItemsResponse : NetGatewayResponse<BasicBaseOrganizeOuterItem[]>
	{
	}




	/// <summary>
	/// Returns a single organisation.
	/// </summary>
	public class BasicBaseOrganizeResponse : NetGatewayResponse<BasicBaseOrganizeItem>
	{
	}

	/// <summary>
	/// Returns organisations as an array.
	/// </summary>
	public class BasicBaseOrganizeResponses : NetGatewayResponse<BasicBaseOrganizeItem[]>
	{
	}

	

	/// <summary>
	/// Returns a single search item.
	/// </summary>
	public class BasicBaseOrganizeSearchResponse : NetGatewayResponse<BasicBaseOrganizeSearchItem>
	{
	}
	/// <summary>
	/// 员工信息返回对象
	/// </summary>
	public class BasicBaseStaffItem
	{
		/// <summary>
		/// 获取:员工ID
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 获取:关联系统用户ID
		/// </summary>
		public long? UserID { get; set; }

		/// <summary>
		/// 获取:登录帐号
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// 获取:真实姓名
		/// </summary>
		public string RealName { get; set; }

		/// <summary>
		/// 获取:工号
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 获取:性别
		/// </summary>
		public string Gender { get; set; }

		/// <summary>
		/// 获取:公司ID
		/// </summary>
		public long? CompanyID { get; set; }

		/// <summary>
		/// 获取:分公司ID
		/// </summary>
		public long? SubCompanyID { get; set; }

		/// <summary>
		/// 获取:网点ID
		/// </summary>
		public long? DepartmentID { get; set; }

		/// <summary>
		/// 获取:班组ID
		/// </summary>
		public long? Workgroupid { get; set; }

		/// <summary>
		/// 获取:快速查询
		/// </summary>
		public string QuickQuery { get; set; }

		/// <summary>
		/// 获取:职务ID
		/// </summary>
		public string DutyId { get; set; }

		/// <summary>
		/// 获取:自主项目编码
		/// </summary>
		public string IdentificationCode { get; set; }

		/// <summary>
		/// 获取:身份证
		/// </summary>
		public string IdCard { get; set; }

		/// <summary>
		/// 获取:社保卡号
		/// </summary>
		public string BankCode { get; set; }

		/// <summary>
		/// 获取:奖励卡号
		/// </summary>
		public string RewarCard { get; set; }

		/// <summary>
		/// 获取:就诊卡号
		/// </summary>
		public string MedicalCard { get; set; }

		/// <summary>
		/// 获取:工会证号
		/// </summary>
		public string UnionMember { get; set; }

		/// <summary>
		/// 获取:电子邮箱
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		/// 获取:手机号码
		/// </summary>
		public string Mobile { get; set; }

		/// <summary>
		/// 获取:短号
		/// </summary>
		public string ShortNumber { get; set; }

		/// <summary>
		/// 获取:外线座机
		/// </summary>
		public string Telephone { get; set; }

		/// <summary>
		/// 获取:QQ
		/// </summary>
		public string QQ { get; set; }

		/// <summary>
		/// 获取:住宅电话
		/// </summary>
		public string OfficePhone { get; set; }

		/// <summary>
		/// 获取:办公室邮编
		/// </summary>
		public string OfficePostCode { get; set; }

		/// <summary>
		/// 获取:单位地址
		/// </summary>
		public string OfficeAddress { get; set; }

		/// <summary>
		/// 获取:单位传真
		/// </summary>
		public string OfficeFax { get; set; }

		/// <summary>
		/// 获取:年龄
		/// </summary>
		public long? Age { get; set; }

		/// <summary>
		/// 获取:出生年月
		/// </summary>
		public string Birthday { get; set; }

		/// <summary>
		/// 获取:身高
		/// </summary>
		public string Height { get; set; }

		/// <summary>
		/// 获取:体重
		/// </summary>
		public string Weight { get; set; }

		/// <summary>
		/// 获取:学历
		/// </summary>
		public string Education { get; set; }

		/// <summary>
		/// 获取:毕业院校
		/// </summary>
		public string School { get; set; }

		/// <summary>
		/// 获取:毕业日期
		/// </summary>
		public string Graduationdate { get; set; }

		/// <summary>
		/// 获取:专业
		/// </summary>
		public string Major { get; set; }

		/// <summary>
		/// 获取:学位
		/// </summary>
		public string Degree { get; set; }

		/// <summary>
		/// 获取:职称
		/// </summary>
		public string TitleId { get; set; }

		/// <summary>
		/// 获取:取得职称时间
		/// </summary>
		public string TitleDate { get; set; }

		/// <summary>
		/// 获取:职称等级
		/// </summary>
		public string TitleLevel { get; set; }

		/// <summary>
		/// 获取:工作日期
		/// </summary>
		public string WorkingDate { get; set; }

		/// <summary>
		/// 获取:加入(承包)日期
		/// </summary>
		public string JoininDate { get; set; }

		/// <summary>
		/// 获取:家庭邮编
		/// </summary>
		public string HomePostCode { get; set; }

		/// <summary>
		/// 获取:家庭地址
		/// </summary>
		public string HomeAddress { get; set; }

		/// <summary>
		/// 获取:家庭电话
		/// </summary>
		public string HomePhone { get; set; }

		/// <summary>
		/// 获取:家庭传真
		/// </summary>
		public string HomeFax { get; set; }

		/// <summary>
		/// 获取:省
		/// </summary>
		public string Province { get; set; }

		/// <summary>
		/// 获取:车牌号码
		/// </summary>
		public string CarCode { get; set; }

		/// <summary>
		/// 获取:市
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// 获取:区
		/// </summary>
		public string Area { get; set; }

		/// <summary>
		/// 获取:籍贯
		/// </summary>
		public string NativePlace { get; set; }

		/// <summary>
		/// 获取:政治面貌
		/// </summary>
		public string Party { get; set; }

		/// <summary>
		/// 获取:民族
		/// </summary>
		public string Nation { get; set; }

		/// <summary>
		/// 获取:国籍
		/// </summary>
		public string Nationality { get; set; }

		/// <summary>
		/// 获取:工作性质
		/// </summary>
		public string WorkingProperty { get; set; }

		/// <summary>
		/// 获取:能力特长
		/// </summary>
		public string Competency { get; set; }

		/// <summary>
		/// 获取:紧急联系人
		/// </summary>
		public string EmergencyContact { get; set; }

		/// <summary>
		/// 获取:结婚日期
		/// </summary>
		public DateTime? WeddingDay { get; set; }

		/// <summary>
		/// 获取:离婚日期
		/// </summary>
		public DateTime? Divorce { get; set; }

		/// <summary>
		/// 获取:子女生日
		/// </summary>
		public DateTime? ChildBirthday1 { get; set; }

		/// <summary>
		/// 获取:子女生日
		/// </summary>
		public DateTime? ChildBirthday2 { get; set; }

		/// <summary>
		/// 获取:是否离职
		/// </summary>
		public bool? IsDimission { get; set; }

		/// <summary>
		/// 获取:离职日期
		/// </summary>
		public string DimissionDate { get; set; }

		/// <summary>
		/// 获取:离职原因
		/// </summary>
		public string DimissionCause { get; set; }

		/// <summary>
		/// 获取:离职去向
		/// </summary>
		public string DimissionWhither { get; set; }

		/// <summary>
		/// 获取:是否有效
		/// </summary>
		public bool? Enabled { get; set; }

		/// <summary>
		/// 获取:删除标识
		/// </summary>
		public long? DeletionStateCode { get; set; }

		/// <summary>
		/// 获取:排序
		/// </summary>
		public long? SortCode { get; set; }

		/// <summary>
		/// 获取:备注
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 获取:创建时间
		/// </summary>
		public DateTime? Createon { get; set; }

		/// <summary>
		/// 获取:创建用户ID
		/// </summary>
		public long? CreateUserId { get; set; }

		/// <summary>
		/// 获取:创建人
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:修改时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:修改用户ID
		/// </summary>
		public long? ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:修改人
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:现居住县
		/// </summary>
		public string CurrentDistrict { get; set; }

		/// <summary>
		/// 获取:现居住市
		/// </summary>
		public string CurrentCity { get; set; }

		/// <summary>
		/// 获取:现居住省
		/// </summary>
		public string CurrentProvince { get; set; }

		/// <summary>
		/// 获取:县
		/// </summary>
		public string District { get; set; }

		/// <summary>
		/// 获取:公司
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// 获取:网点
		/// </summary>
		public string DepartmentName { get; set; }

		/// <summary>
		/// 获取:WorkgroupName
		/// </summary>
		public string WorkgroupName { get; set; }

		/// <summary>
		/// 获取:婚姻状况
		/// </summary>
		public string Marriage { get; set; }

		/// <summary>
		/// 获取:分机号码
		/// </summary>
		public string Extension { get; set; }

		/// <summary>
		/// 获取:银行
		/// </summary>
		public string BankName { get; set; }

		/// <summary>
		/// 获取:银行卡号户名
		/// </summary>
		public string BankUserName { get; set; }

		/// <summary>
		/// 获取:职务
		/// </summary>
		public string Duty { get; set; }

		/// <summary>
		/// 获取:职务编号
		/// </summary>
		public string DutyCode { get; set; }

		/// <summary>
		/// 获取:职务类型
		/// </summary>
		public string DutyType { get; set; }

		/// <summary>
		/// 获取:职务等级
		/// </summary>
		public string DutyLevel { get; set; }
	}
	/// <summary>
	/// Returns a single staff record.
	/// </summary>
	public class BasicBaseStaffResponse : NetGatewayResponse<BasicBaseStaffItem>
	{
	}

	/// <summary>
	/// Returns staff records as an array.
	/// </summary>
	public class BasicBaseStaffsResponse : NetGatewayResponse<BasicBaseStaffItem[]>
	{
	}
	/// <summary>
	/// A null Codes means the list was absent from the reply. An empty list means the reply held
	/// none.
	/// </summary>
	public class BasicBaseUserAvailableCodesItem
	{
		/// <summary>
		/// 编码列表
		/// </summary>
		public List<string> Codes { get; set; }
	}
	/// <summary>
	/// Returns the available codes.
	/// </summary>
	public class BasicBaseUserAvailableCodesResponse : NetGatewayResponse<BasicBaseUserAvailableCodesItem>
	{
	}
	/// <summary>
	/// Slim contact record used by BasicUserContactToListResponse. It carries only the ID, mobile
	/// number and the two timestamps.
	/// </summary>
	public class BasicBaseUserContactCoreItem
	{
		/// <summary>
		/// Identifies the contact record.
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 获取:手机
		/// </summary>
		public string Mobile { get; set; }

		/// <summary>
		/// 获取:添加时间
		/// </summary>
		public DateTime? Createon { get; set; }

		/// <summary>
		/// 获取:编辑时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }
	}
	/// <summary>
	/// 用户联系模型
	/// </summary>
	public class BasicBaseUserContactItem
	{
		/// <summary>
		/// Identifies the contact record.
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 获取:邮箱
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		/// 获取:邮箱验证
		/// </summary>
		public bool? EmailValiated { get; set; }

		/// <summary>
		/// 获取:手机
		/// </summary>
		public string Mobile { get; set; }

		/// <summary>
		/// 获取:手机验证
		/// </summary>
		public bool? MobileValiated { get; set; }

		/// <summary>
		/// 获取:座机
		/// </summary>
		public string Telephone { get; set; }

		/// <summary>
		/// 获取:QQ
		/// </summary>
		public string QQ { get; set; }

		/// <summary>
		/// 获取:阿里旺旺
		/// </summary>
		public string Ww { get; set; }

		/// <summary>
		/// 获取:微信
		/// </summary>
		public string Wechat { get; set; }

		/// <summary>
		/// 获取:微信验证
		/// </summary>
		public bool? WechatValiated { get; set; }

		/// <summary>
		/// 获取:易信
		/// </summary>
		public string Yixin { get; set; }

		/// <summary>
		/// 获取:易信验证
		/// </summary>
		public bool? YixinValiated { get; set; }

		/// <summary>
		/// 获取:添加时间
		/// </summary>
		public DateTime? Createon { get; set; }

		/// <summary>
		/// 获取:创建人ID
		/// </summary>
		public long? CreateUserId { get; set; }

		/// <summary>
		/// 获取:创建人
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:编辑时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:修改人ID
		/// </summary>
		public long? ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:修改人
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:短号
		/// </summary>
		public string ShortNumber { get; set; }

		/// <summary>
		/// 获取:分机
		/// </summary>
		public string Extension { get; set; }

		/// <summary>
		/// 获取:退件手机短信
		/// </summary>
		public bool? ShowMobile { get; set; }

		/// <summary>
		/// 获取:手机核验日期
		/// </summary>
		public DateTime? MobileVerificationDate { get; set; }

		/// <summary>
		/// 获取:公司ID
		/// </summary>
		public string CompanyId { get; set; }

		/// <summary>
		/// 获取:公司邮箱账号
		/// </summary>
		public string CompanyMail { get; set; }

		/// <summary>
		/// 获取:紧急联系人
		/// </summary>
		public string EmergencyContact { get; set; }

		/// <summary>
		/// 获取:YY
		/// </summary>
		public string YY { get; set; }
		/// <summary>
		/// 获取:微信OPENid
		/// </summary>
		public string WeChatOpenId { get; set; }
	}
	/// <summary>
	/// Returns a single contact record.
	/// </summary>
	public class BasicBaseUserContactResponse : NetGatewayResponse<BasicBaseUserContactItem>
	{
	}
	/// <summary>
	/// Returns contact main-info items as an array.
	/// </summary>
	public class BasicBaseUserContactMainInfoResponse : NetGatewayResponse<BasicBaseUserContactMainInfoItem[]>
	{
	}
	/// <summary>
	/// ModifieOn is spelled as it stands, and Json.NET binds it to a JSON member of the same name,
	/// ignoring case. A JSON member named "ModifiedOn" will therefore not populate it.
	/// </summary>
	public class BasicBaseUserExpressItem
	{
		/// <summary>
		/// 目的地网点所有派件范围
		/// </summary>
		public string OwnerRange { get; set; }

		/// <summary>
		/// 增值服务到件费用
		/// </summary>
		public long? TransferAddFee { get; set; }

		/// <summary>
		/// 增值服务派件费用
		/// </summary>
		public long? DispatchAddFee { get; set; }

		/// <summary>
		/// 获取:ID
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 获取:CreateOn
		/// </summary>
		public DateTime? CreateOn { get; set; }

		/// <summary>
		/// 获取:CreateUserID
		/// </summary>
		public long? CreateUserID { get; set; }

		/// <summary>
		/// 获取:CreateBy
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:ModifieOn
		/// </summary>
		public DateTime? ModifieOn { get; set; }

		/// <summary>
		/// 获取:ModifiedUserID
		/// </summary>
		public long? ModifiedUserID { get; set; }

		/// <summary>
		/// 获取:ModifiedBy
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:OwnerID
		/// </summary>
		public long? OwnerID { get; set; }
	}

	/// <summary>
	/// Returns a single express record.
	/// </summary>
	public class BasicBaseUserExpressResponse : NetGatewayResponse<BasicBaseUserExpressItem>
	{
	}

	/// <summary>
	/// SubCompanyID and WorkgroupId are strings here but long? on BasicBaseStaffItem, so values
	/// copied between the two types need conversion.
	/// </summary>
	public class BasicBaseUserItem
	{
		/// <summary>
		/// 获取:ID
		/// </summary>
		public long? ID { get; set; }

		/// <summary>
		/// 获取:工号
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 获取:账户名{1-50}
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// 获取:真实姓名
		/// </summary>
		public string RealName { get; set; }

		/// <summary>
		/// 获取:昵称
		/// </summary>
		public string NickName { get; set; }

		/// <summary>
		/// 获取:快速查询
		/// </summary>
		public string QuickQuery { get; set; }

		/// <summary>
		/// 获取:公司ID
		/// </summary>
		public long? CompanyID { get; set; }

		/// <summary>
		/// 获取:公司
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// 获取:分公司ID
		/// </summary>
		public string SubCompanyID { get; set; }

		/// <summary>
		/// 获取:分公司
		/// </summary>
		public string SubCompanyName { get; set; }

		/// <summary>
		/// 获取:部门ID（网点ID）
		/// </summary>
		public long? DepartmentID { get; set; }

		/// <summary>
		/// 获取:部门（网点）
		/// </summary>
		public string DepartmentName { get; set; }

		/// <summary>
		/// 获取:小组ID
		/// </summary>
		public string WorkgroupId { get; set; }

		/// <summary>
		/// 获取:小组
		/// </summary>
		public string WorkgroupName { get; set; }

		/// <summary>
		/// 获取:工作类别
		/// </summary>
		public string WorkCategory { get; set; }

		/// <summary>
		/// 获取:安全级别
		/// </summary>
		public long? SecurityLevel { get; set; }

		/// <summary>
		/// 获取:个性签名
		/// </summary>
		public string Signature { get; set; }

		/// <summary>
		/// 获取:职务
		/// </summary>
		public string Duty { get; set; }

		/// <summary>
		/// 获取:称谓
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// 获取:性别
		/// </summary>
		public string Gender { get; set; }

		/// <summary>
		/// 获取:生日
		/// </summary>
		public string Birthday { get; set; }

		/// <summary>
		/// 获取:语言
		/// </summary>
		public string Lang { get; set; }

		/// <summary>
		/// 获取:主题
		/// </summary>
		public string Theme { get; set; }

		/// <summary>
		/// 获取:积分
		/// </summary>
		public long? Score { get; set; }

		/// <summary>
		/// 获取:关注度
		/// </summary>
		public long? Fans { get; set; }

		/// <summary>
		/// 获取:居住地
		/// </summary>
		public string Homeaddress { get; set; }

		/// <summary>
		/// 获取:是否员工
		/// </summary>
		public bool? IsStaff { get; set; }

		/// <summary>
		/// 获取:是否可用
		/// </summary>
		public bool? IsVisible { get; set; }

		/// <summary>
		/// 获取:删除标识
		/// </summary>
		public long? DeletionStateCode { get; set; }

		/// <summary>
		/// 获取:有效性
		/// </summary>
		public bool? Enabled { get; set; }

		/// <summary>
		/// 获取:审核状态
		/// </summary>
		public string AuditStatus { get; set; }

		/// <summary>
		/// 获取:排序码
		/// </summary>
		public long? SortCode { get; set; }

		/// <summary>
		/// 获取:描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 获取:创建人日期
		/// </summary>
		public DateTime? Createon { get; set; }

		/// <summary>
		/// 获取:创建人ID
		/// </summary>
		public long? CreateUserID { get; set; }

		/// <summary>
		/// 获取:创建人
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:修改时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:修改人ID
		/// </summary>
		public long? ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:修改人
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:SubDepartmentId
		/// </summary>
		public string SubDepartmentId { get; set; }

		/// <summary>
		/// 获取:SubDepartmentName
		/// </summary>
		public string SubDepartmentName { get; set; }

		/// <summary>
		/// 获取:省份
		/// </summary>
		public string Province { get; set; }

		/// <summary>
		/// 获取:城市
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// 获取:地区
		/// </summary>
		public string District { get; set; }

		/// <summary>
		/// 获取:用户来源
		/// </summary>
		public string UserFrom { get; set; }

		/// <summary>
		/// 获取:生僻字
		/// </summary>
		public string SimpleSpelling { get; set; }

		/// <summary>
		/// 获取:身份证
		/// </summary>
		public string IdCard { get; set; }

		/// <summary>
		/// 获取:ManagerId
		/// </summary>
		public long? ManagerId { get; set; }

		/// <summary>
		/// 获取:DepartmentCode
		/// </summary>
		public string DepartmentCode { get; set; }

		/// <summary>
		/// 获取:ManagerAuditStatus
		/// </summary>
		public string ManagerAuditStatus { get; set; }

		/// <summary>
		/// 获取:ManagerAuditDate
		/// </summary>
		public DateTime? ManagerAuditDate { get; set; }

		/// <summary>
		/// 获取:是否是管理员
		/// </summary>
		public bool? IsAdministrator { get; set; }
	}
	/// <summary>
	/// Returns a list item wrapper.
	/// </summary>
	public class BasicBaseUserListResponse : NetGatewayResponse<BasicBaseUserListItem>
	{
	}
	/// <summary>
	/// Returns a single user.
	/// </summary>
	public class BasicBaseUserResponse : NetGatewayResponse<BasicBaseUserItem>
	{
	}
	/// <summary>
	/// Returns a single search item.
	/// </summary>
	public class BasicBaseUserSearchResponse : NetGatewayResponse<BasicBaseUserSearchItem>
	{
	}
	/// <summary>
	/// Returns users as an array.
	/// </summary>
	public class BasicBaseUsersResponse : NetGatewayResponse<BasicBaseUserItem[]>
	{
	}
	/// <summary>
	/// 二级转运中心模型
	/// </summary>
	public class BasicBaseDrarelorTransferCenterItem
	{
		/// <summary>
		/// 获取:编号
		/// </summary>
		public string TransferNo { get; set; }

		/// <summary>
		/// 获取:省份
		/// </summary>
		public string provname { get; set; }

		/// <summary>
		/// 获取:游效站点中心
		/// </summary>
		public string CenterName { get; set; }

		/// <summary>
		/// 获取:联系人
		/// </summary>
		public string TransferName { get; set; }

		/// <summary>
		/// 获取:备注
		/// </summary>
		public string Remark { get; set; }

		/// <summary>
		/// 获取:创建时间
		/// </summary>
		public DateTime? CreateDate { get; set; }

		/// <summary>
		/// 获取:ID
		/// </summary>
		public long? TransferId { get; set; }

		/// <summary>
		/// 获取:操作起始时间
		/// </summary>
		public string StartTime { get; set; }

		/// <summary>
		/// 获取:操作终止时间
		/// </summary>
		public string EndTime { get; set; }

		/// <summary>
		/// 获取:CreateBy
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:CreateUserId
		/// </summary>
		public long? CreateUserId { get; set; }

		/// <summary>
		/// 获取:ModifiedBy
		/// </summary>
		public string ModifiedBy { get; set; }

		/// <summary>
		/// 获取:ModifiedUserId
		/// </summary>
		public long? ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:修改时间
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:ProvinceId
		/// </summary>
		public long? ProvinceId { get; set; }

		/// <summary>
		/// 获取:CenterId
		/// </summary>
		public long? CenterId { get; set; }

		/// <summary>
		/// 获取:是否可指定
		/// </summary>
		public bool? Enabled { get; set; }

		/// <summary>
		/// 获取:头程批次分拨配置
		/// </summary>
		public string OneDispDate { get; set; }

		/// <summary>
		/// 获取:尾程批次分拨配置
		/// </summary>
		public string TwoDispDate { get; set; }

		/// <summary>
		/// 获取:DeletionStateCode
		/// </summary>
		public int? DeletionStateCode { get; set; }
	}

	/// <summary>
	/// Returns transfer centres as an array.
	/// </summary>
	public class BasicBaseDrarelorTransferCenterListResponse : NetGatewayResponse<BasicBaseDrarelorTransferCenterItem[]>
	{

	}



	/// <summary>
	/// Returns a single transfer centre.
	/// </summary>
	public class BasicBaseDrarelorTransferCenterResponse : NetGatewayResponse<BasicBaseDrarelorTransferCenterItem>
	{
	}


	/// <summary>
	/// Unlike its siblings, this reply derives from the non-generic NetGatewayResponse and maps the
	/// JSON "Data" member onto a plain string field, ResultData, through the JsonProperty
	/// attribute. Renaming the field is harmless, but removing or changing the attribute would make
	/// Json.NET look for a member named "ResultData" and leave the value null. Because ResultData
	/// is a field and not a property, code that reflects only over properties will not see it.
	/// </summary>
	public class BasicItemsItemDetailsQueryLogonUrlResponse : NetGatewayResponse
	{
		/// <summary>
		/// 返回数据
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Data")]
		public string ResultData;
	}
	/// <summary>
	/// Map search result for one branch. Unlike the other items here, ID and Distance are
	/// non-nullable, so a reply that omits them deserializes as 0 and cannot be told apart from a
	/// real zero. Longitude and Latitude are doubles here, while the organisation and audit items
	/// carry coordinates as strings, so values copied between these types need parsing.
	/// </summary>
	public class BasicOrganizeGisSearchItem
	{
		/// <summary>
		/// 获取:网点主键
		/// </summary>
		public long ID { get; set; }

		/// <summary>
		/// 获取:网点经度
		/// </summary>
		public double? Longitude { get; set; }

		/// <summary>
		/// 获取:网点纬度
		/// </summary>
		public double? Latitude { get; set; }

		/// <summary>
		/// 获取:网点地址
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// 获取:网点电话
		/// </summary>
		public string Phone { get; set; }

		/// <summary>
		/// 获取:省
		/// </summary>
		public string Province { get; set; }

		/// <summary>
		/// 获取:市
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// 获取:区
		/// </summary>
		public string District { get; set; }

		/// <summary>
		/// 获取:负责人
		/// </summary>
		public string Manager { get; set; }

		/// <summary>
		/// 获取:负责人电话号码
		/// </summary>
		public string ManagerMobile { get; set; }

		/// <summary>
		/// 获取:网点业务电话
		/// </summary>
		public string BusinessPhone { get; set; }

		/// <summary>
		/// 获取:公司编号
		/// </summary>
		public string CompanyCode { get; set; }

		/// <summary>
		/// 获取:公司ID
		/// </summary>
		public long? CompanyId { get; set; }

		/// <summary>
		/// 获取:网点名称
		/// </summary>
		public string WebSiteName { get; set; }

		/// <summary>
		/// 获取:距离
		/// </summary>
		public double Distance { get; set; }
	}

	/// <summary>
	/// Returns map search results as an array.
	/// </summary>
	public class BasicOrganizeGisSearchResponse : NetGatewayResponse<BasicOrganizeGisSearchItem[]>
	{
	}
	/// <summary>
	/// 参数信息返回参数
	/// </summary>
	public class BasicParameterItem
	{
		/// <summary>
		/// 获取:主键
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// 获取:参数组编码
		/// </summary>
		public string CategoryCode { get; set; }

		/// <summary>
		/// 获取:参数
		/// </summary>
		public string ParameterID { get; set; }

		/// <summary>
		/// 获取:枚举值
		/// </summary>
		public string ParameterCode { get; set; }

		/// <summary>
		/// 获取:参数值
		/// </summary>
		public string ParameterContent { get; set; }

		/// <summary>
		/// 获取:是否可用
		/// </summary>
		public int? Worked { get; set; }

		/// <summary>
		/// 获取:有效性
		/// </summary>
		public int? Enabled { get; set; }

		/// <summary>
		/// 获取:删除标识
		/// </summary>
		public int? DeletionStateCode { get; set; }

		/// <summary>
		/// 获取:排序码
		/// </summary>
		public long? SortCode { get; set; }

		/// <summary>
		/// 获取:描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 获取:创建用户主键
		/// </summary>
		public long? CreateUserId { get; set; }

		/// <summary>
		/// 获取:创建用户名
		/// </summary>
		public string CreateBy { get; set; }

		/// <summary>
		/// 获取:创建日期
		/// </summary>
		public DateTime? CreateOn { get; set; }

		/// <summary>
		/// 获取:创建修改日期
		/// </summary>
		public DateTime? ModifiedOn { get; set; }

		/// <summary>
		/// 获取:修改用户主键
		/// </summary>
		public long? ModifiedUserId { get; set; }

		/// <summary>
		/// 获取:修改用户名
		/// </summary>
		public string ModifiedBy { get; set; }
	}

	/// <summary>
	/// Returns parameters as an array.
	/// </summary>
	public class BasicParameterListResponse : NetGatewayResponse<BasicParameterItem[]>
	{
	}
	/// <summary>
	/// Returns a single parameter.
	/// </summary>
	public class BasicParameterResponse : NetGatewayResponse<BasicParameterItem>
	{
	}

	/// <summary>
	/// Returns a single organisation express item.
	/// </summary>
	public class BasicBaseOrganizeExpressResponse : NetGatewayResponse<BasicBaseOrganizeExpressItem>
	{
	}

	/// <summary>
	/// Compact organisation record. ID is a non-nullable long, so an absent value reads as 0.
	/// Enabled is an int? here but a bool? on BasicBaseOrganizeItem, so the same JSON cannot feed
	/// both types unchanged.
	/// </summary>
	public class OrganizeResults
    {
        public long ID { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
        public long? CompanyID { get; set; }
        public string CompanyName { get; set; }
        public int? DeletionStateCode { get; set; }
        public int? Enabled { get; set; }
    }
	/// <summary>
	/// Returns contact core items wrapped in BasicBaseListItem.
	/// </summary>
	public class BasicUserContactToListResponse : NetGatewayResponse<BasicBaseListItem<BasicBaseUserContactCoreItem>>
	{
	}
}
