using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Adds one staff record; only the five Required fields are checked before sending.
    /// </summary>
    public class BasicStaffAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.staff.add"; }

        /// <summary>
        /// 用户主键
        /// </summary>
        [Required(ErrorMessage = "用户主键UserID不能为空")]
        public long? UserID { get; set; }

        /// <summary>
        /// 用户名(登录用)
        /// </summary>
        [Required(ErrorMessage = "用户名(登录用)UserName不能为空")]
        public string UserName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [Required(ErrorMessage = "姓名RealName不能为空")]
        public string RealName { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public string Code { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [Required(ErrorMessage = "性别Gender不能为空")]
        public string Gender { get; set; }

        /// <summary>
        /// 主部门
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// 副部门
        /// </summary>
        public string SubCompanyId { get; set; }

        /// <summary>
        /// 部门Id
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// 工作组Workgroup
        /// </summary>
        public string WorkgroupId { get; set; }

        /// <summary>
        /// 快捷查询
        /// </summary>
        public string QuickQuery { get; set; }

        /// <summary>
        /// 职务Id
        /// </summary>
        public string DutyId { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        public string IdentificationCode { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankCode { get; set; }

        /// <summary>
        /// Has no summary, unlike its neighbours; the name is kept as it stands.
        /// </summary>
        public string RewarCard { get; set; }

        /// <summary>
        /// 医保卡
        /// </summary>
        public string MedicalCard { get; set; }

        /// <summary>
        /// 工会会员证
        /// </summary>
        public string UnionMember { get; set; }

        /// <summary>
        /// 邮箱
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
        /// 办公室电话
        /// </summary>
        public string OfficePhone { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string OfficePostCode { get; set; }

        /// <summary>
        /// 通信地址
        /// </summary>
        public string OfficeAddress { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string OfficeFax { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { get; set; }

        /// <summary>
        /// 生日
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
        /// 职称取得日期
        /// </summary>
        public string TitleDate { get; set; }

        /// <summary>
        /// 职称水平Code
        /// </summary>
        public string TitleLevel { get; set; }

        /// <summary>
        /// 工作日期
        /// </summary>
        public string WorkingDate { get; set; }

        /// <summary>
        /// 入职日期
        /// </summary>
        public string JoininDate { get; set; }

        /// <summary>
        /// 邮政编号
        /// </summary>
        public string HomePostCode { get; set; }

        /// <summary>
        /// 家庭住址
        /// </summary>
        public string HomeAddress { get; set; }

        /// <summary>
        /// 住宅电话
        /// </summary>
        public string HomePhone { get; set; }

        /// <summary>
        /// 传真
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
        /// 地区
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
        /// 工作属性Code
        /// </summary>
        public string WorkingProperty { get; set; }

        /// <summary>
        /// 行政能力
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
        /// 离婚纪念日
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
        /// 离职否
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
        /// 去向
        /// </summary>
        public string DimissionWhither { get; set; }

        /// <summary>
        /// 是否有效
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
        /// 创建人Id
        /// </summary>
        public string CreateUserId { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string ModifiedOn { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        public string CurrentDistrict { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string CurrentCity { get; set; }

        /// <summary>
        /// 当前省份
        /// </summary>
        public string CurrentProvince { get; set; }

        /// <summary>
        /// 籍贯所属区域
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 主网点
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 工作组Workgroup
        /// </summary>
        public string WorkgroupName { get; set; }

        /// <summary>
        /// 婚姻状态Code
        /// </summary>
        public string Marriage { get; set; }

        /// <summary>
        /// 分机
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        ///  银行姓名
        /// </summary>
        public string BankUserName { get; set; }

        /// <summary>
        ///  职务
        /// </summary>
        public string Duty { get; set; }

        /// <summary>
        ///  职务code
        /// </summary>
        public long DutyCode { get; set; }

        /// <summary>
        ///  职务类型
        /// </summary>
        public string DutyType { get; set; }

        /// <summary>
        /// 职务级别
        /// </summary>
        public string DutyLevel { get; set; }


    }
}
