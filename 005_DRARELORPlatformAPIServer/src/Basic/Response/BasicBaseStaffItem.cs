using System;
namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// One staff record as returned by the gateway. Nearly every member is nullable or a string, so
    /// a field left out of the payload arrives as null rather than as a zero or false.
    /// </summary>
    public class BasicBaseStaffItem
    {
        /// <summary>
        /// Null means the record carried no key. Don't read null as zero.
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 关联用户ID
        /// </summary>
        public long? UserID { get; set; }

        /// <summary>
        /// 用户账户
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public long? CompanyID { get; set; }
        /// <summary>
        /// 子公司ID
        /// </summary>
        public long? SubCompanyID { get; set; }

        /// <summary>
        /// 组织ID
        /// </summary>
        public long? DepartmentID { get; set; }

        /// <summary>
        /// 工作组
        /// </summary>
        public long? Workgroupid { get; set; }

        /// <summary>
        /// 快速查询
        /// </summary>
        public string QuickQuery { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        public string DutyId { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        public string IdentificationCode { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 开户银行代码
        /// </summary>
        public string BankCode { get; set; }

        /// <summary>
        /// 社保卡代码
        /// </summary>
        public string RewarCard { get; set; }

        /// <summary>
        /// 医疗代码
        /// </summary>
        public string MedicalCard { get; set; }

        /// <summary>
        /// 工会会员代码
        /// </summary>
        public string UnionMember { get; set; }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 短号
        /// </summary>
        public string ShortNumber { get; set; }

        /// <summary>
        /// 电话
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
        /// 办公邮编
        /// </summary>
        public string OfficePostCode { get; set; }

        /// <summary>
        /// 办公地址
        /// </summary>
        public string OfficeAddress { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string OfficeFax { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public long? Age { get; set; }

        /// <summary>
        /// 出生时间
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
        /// 学校
        /// </summary>
        public string School { get; set; }

        /// <summary>
        /// 毕业日期
        /// </summary>
        public string Graduationdate { get; set; }

        /// <summary>
        /// 专业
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
        /// 取得时间
        /// </summary>
        public string TitleDate { get; set; }

        /// <summary>
        /// 职称级别
        /// </summary>
        public string TitleLevel { get; set; }

        /// <summary>
        /// 参加公司时间
        /// </summary>
        public string WorkingDate { get; set; }

        /// <summary>
        /// 参加班组时间
        /// </summary>
        public string JoininDate { get; set; }

        /// <summary>
        /// 家庭邮编
        /// </summary>
        public string HomePostCode { get; set; }

        /// <summary>
        /// 家庭地址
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
        /// 省份
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string CarCode { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 县城
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// 籍贯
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
        /// 岗位胜任力
        /// </summary>
        public string Competency { get; set; }

        /// <summary>
        /// 紧急联系人/电话
        /// </summary>
        public string EmergencyContact { get; set; }

        /// <summary>
        /// 结婚日期
        /// </summary>
        public DateTime? WeddingDay { get; set; }

        /// <summary>
        /// 离婚日期
        /// </summary>
        public DateTime? Divorce { get; set; }

        /// <summary>
        /// 孩子生日
        /// </summary>
        public DateTime? ChildBirthday1 { get; set; }

        /// <summary>
        /// 孩子生日
        /// </summary>
        public DateTime? ChildBirthday2 { get; set; }

        /// <summary>
        /// 是否离职
        /// </summary>
        public bool? IsDimission { get; set; }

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
        /// 有效性
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        public long? DeletionStateCode { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public long? SortCode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///  创建时间
        /// </summary>
        public DateTime? Createon { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public long? CreateUserId { get; set; }

        /// <summary>
        /// 创建用户
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

       /// <summary>
       /// 修改人ID
       /// </summary>
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// 修改人姓名
        /// </summary>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// The Current* members and District have no other comment. They are plain strings next to
        /// the Province, City and Area fields, and nothing here ties them to those fields.
        /// </summary>
        public string CurrentDistrict { get; set; }

        public string CurrentCity { get; set; }
        public string CurrentProvince { get; set; }
        public string District { get; set; }

        /// <summary>
        /// 所有子公司或者分公司
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 所有组织
        /// </summary>
        public string DepartmentName { get; set; }
        /// <summary>
        /// 所有工作组
        /// </summary>
        public string WorkgroupName { get; set; }


        /// <summary>
        /// 婚姻
        /// </summary>
        public string Marriage { get; set; }

        /// <summary>
        /// 分机号
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 银行名
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// 开户行用户名
        /// </summary>
        public string BankUserName { get; set; }
        /// <summary>
        /// 职务名称
        /// </summary>
        public string Duty { get; set; }
        /// <summary>
        /// 职务编号
        /// </summary>
        public string DutyCode { get; set; }
        /// <summary>
        /// 职务类型
        /// </summary>
        public string DutyType { get; set; }
        /// <summary>
        /// 职务级别
        /// </summary>
        public string DutyLevel { get; set; }
    }

    /// <summary>
    /// Single-record wrapper. BasicBaseStaffsResponse below carries a collection of the same item
    /// type through NetGatewayResponses.
    /// </summary>
    public class BasicBaseStaffResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicBaseStaffItem> { }
    public class BasicBaseStaffsResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponses<BasicBaseStaffItem> { }
}
