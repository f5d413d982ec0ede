using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	/// <summary>
	/// Request for the gateway operation that updates a staff record. Only ID, UserID, UserName,
	/// RealName, Code and ModifiedUserId carry Required, so every other field may be left null.
	/// IsDimission, Enabled and DutyCode are non-nullable value types, so they always serialize, as
	/// false or 0 when unset; callers doing a partial update must set them explicitly. Most dates,
	/// ages and measurements are plain strings, so the gateway sees whatever text is supplied with
	/// no format checked here. Telephone and OfficePhone both carry the same Chinese label and are
	/// still separate fields; keep them distinct when mapping.
	/// </summary>
	public class BasicStaffUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		/// <summary>
		/// The returned string is the operation key the gateway routes on. Changing it points the
		/// request at a different server operation, so it must match the server's name exactly.
		/// </summary>
		protected override string ApiName()
		{
		    return "basic.staff.update";
		}

		#region 参数
        
		
				/// <summary>
				/// 主键ID
				/// </summary>
                [Required(ErrorMessage="主键Id不能为空")]
				public long? ID { get; set; }

		        
		
				/// <summary>
				/// 用户主键UserID
				/// </summary>
                [Required(ErrorMessage="用户主键UserID不能为空")]
                public long? UserID { get; set; }

		        
		
				/// <summary>
				/// 用户名(登录用)
				/// </summary>
                [Required(ErrorMessage="用户名(登录用)UserName不能为空")]
				public string UserName { get; set; }

		        
		
				/// <summary>
				/// 姓名
				/// </summary>
                [Required(ErrorMessage="姓名RealName不能为空")]
				public string RealName { get; set; }

		        
		
				/// <summary>
				/// 编号
				/// </summary>
                [Required(ErrorMessage="编号Code不能为空")]
				public string Code { get; set; }

		        
		
				/// <summary>
				/// 性别
				/// </summary>
				public string Gender { get; set; }

		        
		
				/// <summary>
				/// 所属公司主键
				/// </summary>
				public string CompanyId { get; set; }

		        
		
				/// <summary>
				/// 所属子公司主键
				/// </summary>
				public string SubCompanyId { get; set; }

		        
		
				/// <summary>
				/// 所属部门主键
				/// </summary>
				public string DepartmentId { get; set; }

		        
		
				/// <summary>
				/// 所属工作小组主键
				/// </summary>
				public string WorkgroupId { get; set; }

		        
		
				/// <summary>
				/// 快速查询
				/// </summary>
				public string QuickQuery { get; set; }

		        
		
				/// <summary>
				/// 职务
				/// </summary>
				public string DutyId { get; set; }

		        
		
				/// <summary>
				/// 一体机识别号
				/// </summary>
				public string IdentificationCode { get; set; }

		        
		
				/// <summary>
				/// 身份证号
				/// </summary>
				public string IdCard { get; set; }

		        
		
				/// <summary>
				/// 工行卡号
				/// </summary>
				public string BankCode { get; set; }

		        
		
				/// <summary>
				/// 工资卡号
				/// </summary>
				public string RewarCard { get; set; }

		        
		
				/// <summary>
				/// 医疗卡号
				/// </summary>
				public string MedicalCard { get; set; }

		        
		
				/// <summary>
				/// 工会会员
				/// </summary>
				public string UnionMember { get; set; }

		        
		
				/// <summary>
				/// 电子邮件
				/// </summary>
				public string Email { get; set; }

		        
		
				/// <summary>
				/// 移动电话
				/// </summary>
				public string Mobile { get; set; }

		        
		
				/// <summary>
				/// 短号
				/// </summary>
				public string ShortNumber { get; set; }

		        
		
				/// <summary>
				/// 办公电话
				/// </summary>
				public string Telephone { get; set; }

		        
		
				/// <summary>
				/// QQ
				/// </summary>
				public string QQ { get; set; }

		        
		
				/// <summary>
				/// 办公电话
				/// </summary>
				public string OfficePhone { get; set; }

		        
		
				/// <summary>
				/// 办公室邮编
				/// </summary>
				public string OfficePostCode { get; set; }

		        
		
				/// <summary>
				/// 办公地址
				/// </summary>
				public string OfficeAddress { get; set; }

		        
		
				/// <summary>
				/// 办公传真
				/// </summary>
				public string OfficeFax { get; set; }

		        
		
				/// <summary>
				/// 年龄
				/// </summary>
				public string Age { get; set; }

		        
		
				/// <summary>
				/// 出生年月
				/// </summary>
				public string Birthday { get; set; }

		        
		
				/// <summary>
				/// 身高
				/// </summary>
				public string Height { get; set; }

		        
		
				/// <summary>
				/// 体重
				/// </summary>
				public string Weight { get; set; }

		        
		
				/// <summary>
				/// 学历
				/// </summary>
				public string Education { get; set; }

		        
		
				/// <summary>
				/// 毕业学校
				/// </summary>
				public string School { get; set; }

		        
		
				/// <summary>
				/// 毕业日期
				/// </summary>
				public string Graduationdate { get; set; }

		        
		
				/// <summary>
				/// 所学专业
				/// </summary>
				public string Major { get; set; }

		        
		
				/// <summary>
				/// 学位
				/// </summary>
				public string Degree { get; set; }

		        
		
				/// <summary>
				/// 职称
				/// </summary>
				public string TitleId { get; set; }

		        
		
				/// <summary>
				/// 职称日期
				/// </summary>
				public string TitleDate { get; set; }

		        
		
				/// <summary>
				/// 职称等级
				/// </summary>
				public string TitleLevel { get; set; }

		        
		
				/// <summary>
				/// 入司年月
				/// </summary>
				public string WorkingDate { get; set; }

		        
		
				/// <summary>
				/// 入职日期
				/// </summary>
				public string JoininDate { get; set; }

		        
		
				/// <summary>
				/// 家庭邮编
				/// </summary>
				public string HomePostCode { get; set; }

		        
		
				/// <summary>
				/// 家庭住址
				/// </summary>
				public string HomeAddress { get; set; }

		        
		
				/// <summary>
				/// 家庭电话
				/// </summary>
				public string HomePhone { get; set; }

		        
		
				/// <summary>
				/// 家庭传真
				/// </summary>
				public string HomeFax { get; set; }

		        
		
				/// <summary>
				/// 省
				/// </summary>
				public string Province { get; set; }

		        
		
				/// <summary>
				/// 汽车牌照号码
				/// </summary>
				public string CarCode { get; set; }

		        
		
				/// <summary>
				/// 市
				/// </summary>
				public string City { get; set; }

		        
		
				/// <summary>
				/// 区/县
				/// </summary>
				public string Area { get; set; }

		        
		
				/// <summary>
				/// 国家/省籍
				/// </summary>
				public string NativePlace { get; set; }

		        
		
				/// <summary>
				/// 政治面貌
				/// </summary>
				public string Party { get; set; }

		        
		
				/// <summary>
				/// 民族
				/// </summary>
				public string Nation { get; set; }

		        
		
				/// <summary>
				/// 国籍
				/// </summary>
				public string Nationality { get; set; }

		        
		
				/// <summary>
				/// 用工性质
				/// </summary>
				public string WorkingProperty { get; set; }

		        
		
				/// <summary>
				/// 奖惩情况
				/// </summary>
				public string Competency { get; set; }

		        
		
				/// <summary>
				/// 紧急联系人
				/// </summary>
				public string EmergencyContact { get; set; }

		        
		
				/// <summary>
				/// 结婚纪念日
				/// </summary>
				public string WeddingDay { get; set; }

		        
		
				/// <summary>
				/// 离婚日期
				/// </summary>
				public string Divorce { get; set; }

		        
		
				/// <summary>
				/// 子女1生日
				/// </summary>
				public string ChildBirthday1 { get; set; }

		        
		
				/// <summary>
				/// 子女2生日
				/// </summary>
				public string ChildBirthday2 { get; set; }

		        
		
				/// <summary>
				/// 是否离职
				/// </summary>
				public bool IsDimission { get; set; }

		        
		
				/// <summary>
				/// 离职日期
				/// </summary>
				public string DimissionDate { get; set; }

		        
		
				/// <summary>
				/// 离职原因
				/// </summary>
				public string DimissionCause { get; set; }

		        
		
				/// <summary>
				/// 离职去向
				/// </summary>
				public string DimissionWhither { get; set; }

		        
		
				/// <summary>
				/// 有效
				/// </summary>
				public bool Enabled { get; set; }

		        
		
				/// <summary>
				/// 排序码
				/// </summary>
				public string SortCode { get; set; }

		        
		
				/// <summary>
				/// 描述
				/// </summary>
				public string Description { get; set; }

		        
		
				/// <summary>
				/// 创建日期
				/// </summary>
				public string Createon { get; set; }

		        
		
				/// <summary>
				/// 创建用户主键
				/// </summary>
				public string CreateUserId { get; set; }

		        
		
				/// <summary>
				/// 创建者
				/// </summary>
				public string CreateBy { get; set; }

		        
		
				/// <summary>
				/// 修改日期
				/// </summary>
				public string ModifiedOn { get; set; }

		        
		
				/// <summary>
				/// 修改人主键
				/// </summary>
                [Required(ErrorMessage="修改人主键ModifiedUserId不能为空")]
				public string ModifiedUserId { get; set; }

		        
		
				/// <summary>
				/// 修改人
				/// </summary>
				public string ModifiedBy { get; set; }

		        
		
				/// <summary>
				/// 区县
				/// </summary>
				public string CurrentDistrict { get; set; }

		        
		
				/// <summary>
				/// 城市
				/// </summary>
				public string CurrentCity { get; set; }

		        
		
				/// <summary>
				/// 行政区
				/// </summary>
				public string CurrentProvince { get; set; }

		        
		
				/// <summary>
				/// 区域
				/// </summary>
				public string District { get; set; }

		        
		
				/// <summary>
				/// 所属公司名称
				/// </summary>
				public string CompanyName { get; set; }

		        
		
				/// <summary>
				/// 所属部门名称
				/// </summary>
				public string DepartmentName { get; set; }

		        
		
				/// <summary>
				/// 所属小组名称
				/// </summary>
				public string WorkgroupName { get; set; }

		        
		
				/// <summary>
				/// 婚姻状况【已婚、未婚、离、丧、保密】
				/// </summary>
				public string Marriage { get; set; }

		        
		
				/// <summary>
				/// 分机号【办公室内部分机】
				/// </summary>
				public string Extension { get; set; }

		        
		
				/// <summary>
				/// 开户行
				/// </summary>
				public string BankName { get; set; }

		        
		
				/// <summary>
				/// 银行户名
				/// </summary>
				public string BankUserName { get; set; }

		        
		
				/// <summary>
				/// 职务
				/// </summary>
				public string Duty { get; set; }

		        
		
				/// <summary>
				/// 职务对应Code码
				/// </summary>
				public long DutyCode { get; set; }

		        
		
				/// <summary>
				/// 编制类型
				/// </summary>
				public string DutyType { get; set; }

		        
		
				/// <summary>
				/// 岗位序列
				/// </summary>
				public string DutyLevel { get; set; }
		
		#endregion
	}
}
