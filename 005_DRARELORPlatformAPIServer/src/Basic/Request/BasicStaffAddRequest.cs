using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Creates a staff record; only the five fields marked Required are checked before sending.
    /// </summary>
    public class BasicStaffAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            // Operation name the gateway uses to route this request.
            return "basic.staff.add";
        }

        /// <summary>
        /// 用户主键UserID
        /// </summary>
        [Required(ErrorMessage = "用户主键UserID不能为空")]
        public Int64? UserID { get; set; }
        /// <summary>
        /// 用户名(登录用)UserName
        /// </summary>
        [Required(ErrorMessage = "用户名(登录用)UserName不能为空")]
        public String UserName { get; set; }
        /// <summary>
        /// 姓名RealName
        /// </summary>
        [Required(ErrorMessage = "姓名RealName不能为空")]
        public String RealName { get; set; }
        /// <summary>
        /// 编号Code
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public String Code { get; set; }
        /// <summary>
        /// 性别Gender
        /// </summary>
        [Required(ErrorMessage = "性别Gender不能为空")]
        public String Gender { get; set; }
        /// <summary>
        /// 公司Id（一级组织架构）CompanyId
        /// </summary>
        public String CompanyId { get; set; }
        /// <summary>
        /// 二级公司Id（二级公司或代理商等）SubCompanyId
        /// </summary>
        public String SubCompanyId { get; set; }
        /// <summary>
        /// 部门Id（三级组织架构）DepartmentId
        /// </summary>
        public String DepartmentId { get; set; }
        /// <summary>
        /// 工作组Id（最低层组织架构）WorkgroupId
        /// </summary>
        public String WorkgroupId { get; set; }
        /// <summary>
        /// 简拼QuickQuery
        /// </summary>
        public String QuickQuery { get; set; }
        /// <summary>
        /// 职位ID（弃用）DutyId
        /// </summary>
        public String DutyId { get; set; }
        /// <summary>
        /// 个人识别码IdentificationCode
        /// </summary>
        public String IdentificationCode { get; set; }
        /// <summary>
        /// 身份证号IdCard
        /// </summary>
        public String IdCard { get; set; }
        /// <summary>
        /// 银行账户BankCode
        /// </summary>
        public String BankCode { get; set; }
        /// <summary>
        /// 奖励卡RewarCard
        /// </summary>
        public String RewarCard { get; set; }
        /// <summary>
        /// 医保卡MedicalCard
        /// </summary>
        public String MedicalCard { get; set; }
        /// <summary>
        /// 工会会员UnionMember
        /// </summary>
        public String UnionMember { get; set; }
        /// <summary>
        /// 电子邮件Email
        /// </summary>
        public String Email { get; set; }
        /// <summary>
        /// 手机（冗余）Mobile
        /// </summary>
        public String Mobile { get; set; }
        /// <summary>
        /// 短号ShortNumber
        /// </summary>
        public String ShortNumber { get; set; }
        /// <summary>
        /// 家庭电话（冗余）Telephone
        /// </summary>
        public String Telephone { get; set; }
        /// <summary>
        /// QQ号码QQ
        /// </summary>
        public String QQ { get; set; }
        /// <summary>
        /// 办公室电话OfficePhone
        /// </summary>
        public String OfficePhone { get; set; }
        /// <summary>
        /// 办公室邮编OfficePostCode
        /// </summary>
        public String OfficePostCode { get; set; }
        /// <summary>
        /// 办公室地址OfficeAddress
        /// </summary>
        public String OfficeAddress { get; set; }
        /// <summary>
        /// 办公室传真OfficeFax
        /// </summary>
        public String OfficeFax { get; set; }
        /// <summary>
        /// 年龄Age
        /// </summary>
        public String Age { get; set; }
        /// <summary>
        /// 生日Birthday
        /// </summary>
        public String Birthday { get; set; }
        /// <summary>
        /// 身高Height
        /// </summary>
        public String Height { get; set; }
        /// <summary>
        /// 体重Weight
        /// </summary>
        public String Weight { get; set; }
        /// <summary>
        /// 学历Education
        /// </summary>
        public String Education { get; set; }
        /// <summary>
        /// 学校School
        /// </summary>
        public String School { get; set; }
        /// <summary>
        /// 毕业日期Graduationdate
        /// </summary>
        public String Graduationdate { get; set; }
        /// <summary>
        /// 专业Major
        /// </summary>
        public String Major { get; set; }
        /// <summary>
        /// 学位Degree
        /// </summary>
        public String Degree { get; set; }
        /// <summary>
        /// 职称ID（弃用）TitleId
        /// </summary>
        public String TitleId { get; set; }
        /// <summary>
        /// 取得日期TitleDate
        /// </summary>
        public String TitleDate { get; set; }
        /// <summary>
        /// 级别TitleLevel
        /// </summary>
        public String TitleLevel { get; set; }
        /// <summary>
        /// 开始工作日WorkingDate
        /// </summary>
        public String WorkingDate { get; set; }
        /// <summary>
        /// 入公司日JoininDate
        /// </summary>
        public String JoininDate { get; set; }
        /// <summary>
        /// 家庭地址邮编HomePostCode
        /// </summary>
        public String HomePostCode { get; set; }
        /// <summary>
        /// 家庭地址HomeAddress
        /// </summary>
        public String HomeAddress { get; set; }
        /// <summary>
        /// 家庭电话HomePhone
        /// </summary>
        public String HomePhone { get; set; }
        /// <summary>
        /// 家庭传真HomeFax
        /// </summary>
        public String HomeFax { get; set; }
        /// <summary>
        /// 省份Province
        /// </summary>
        public String Province { get; set; }
        /// <summary>
        /// 车辆Code
        /// </summary>
        public String CarCode { get; set; }
        /// <summary>
        /// 市City
        /// </summary>
        public String City { get; set; }
        /// <summary>
        /// 地区Area
        /// </summary>
        public String Area { get; set; }
        /// <summary>
        /// 籍贯NativePlace
        /// </summary>
        public String NativePlace { get; set; }
        /// <summary>
        /// 政治面貌Party
        /// </summary>
        public String Party { get; set; }
        /// <summary>
        /// 民族Nation
        /// </summary>
        public String Nation { get; set; }
        /// <summary>
        /// 国籍Nationality
        /// </summary>
        public String Nationality { get; set; }
        /// <summary>
        /// 工作性质WorkingProperty
        /// </summary>
        public String WorkingProperty { get; set; }
        /// <summary>
        /// 特长Competency
        /// </summary>
        public String Competency { get; set; }
        /// <summary>
        /// 紧急联系人EmergencyContact
        /// </summary>
        public String EmergencyContact { get; set; }
        /// <summary>
        /// 结婚纪念日期WeddingDay
        /// </summary>
        public String WeddingDay { get; set; }
        /// <summary>
        /// 离婚日期Divorce
        /// </summary>
        public String Divorce { get; set; }
        /// <summary>
        /// 子女生日1ChildBirthday1
        /// </summary>
        public String ChildBirthday1 { get; set; }
        /// <summary>
        /// 子女生日2ChildBirthday2
        /// </summary>
        public String ChildBirthday2 { get; set; }
        /// <summary>
        /// 是否离职IsDimission
        /// </summary>
        public bool IsDimission { get; set; }
        /// <summary>
        /// 离职日期DimissionDate
        /// </summary>
        public String DimissionDate { get; set; }
        /// <summary>
        /// 离职原因DimissionCause
        /// </summary>
        public String DimissionCause { get; set; }
        /// <summary>
        /// 离职去向DimissionWhither
        /// </summary>
        public String DimissionWhither { get; set; }
        /// <summary>
        /// 是否有效Enabled
        /// </summary>
        public bool Enabled { get; set; }
        /// <summary>
        /// 排序码SortCode
        /// </summary>
        public String SortCode { get; set; }
        /// <summary>
        /// 描述Description
        /// </summary>
        public String Description { get; set; }
        /// <summary>
        /// 创建时间Createon
        /// </summary>
        public String Createon { get; set; }
        /// <summary>
        /// 创建人CreateUserId
        /// </summary>
        public String CreateUserId { get; set; }
        /// <summary>
        /// 创建人CreateBy
        /// </summary>
        public String CreateBy { get; set; }
        /// <summary>
        /// 修改时间ModifiedOn
        /// </summary>
        public String ModifiedOn { get; set; }
        /// <summary>
        /// 修改人ModifiedBy
        /// </summary>
        public String ModifiedBy { get; set; }
        /// <summary>
        /// 区current_district
        /// </summary>
        public String CurrentDistrict { get; set; }
        /// <summary>
        /// 市current_city
        /// </summary>
        public String CurrentCity { get; set; }
        /// <summary>
        /// 省current_province
        /// </summary>
        public String CurrentProvince { get; set; }
        /// <summary>
        /// 区district
        /// </summary>
        public String District { get; set; }
        /// <summary>
        /// 公司名称company_name
        /// </summary>
        public String CompanyName { get; set; }
        /// <summary>
        /// 部门名称department_name
        /// </summary>
        public String DepartmentName { get; set; }
        /// <summary>
        /// workgroup_name
        /// </summary>
        public String WorkgroupName { get; set; }
        /// <summary>
        /// 婚姻marriage
        /// </summary>
        public String Marriage { get; set; }
        /// <summary>
        /// 分机extension
        /// </summary>
        public String Extension { get; set; }
        /// <summary>
        /// 银行卡bank_name
        /// </summary>
        public String BankName { get; set; }
        /// <summary>
        /// 银行账户bank_user_name
        /// </summary>
        public String BankUserName { get; set; }
        /// <summary>
        /// 现职位Duty
        /// </summary>
        public String Duty { get; set; }
        /// <summary>
        /// 职位Code
        /// </summary>
        public Int64 DutyCode { get; set; }
        /// <summary>
        /// 职位类型DutyType
        /// </summary>
        public String DutyType { get; set; }
        /// <summary>
        /// 职位级别DutyLevel
        /// </summary>
        public String DutyLevel { get; set; }
    }

}
