/*
 * Defines the department request messages for the API gateway. Each one is a class deriving from
 * AbsNetGatewayRequest, with the response type as the generic argument and an ApiName override
 * that returns the dotted method name the request is addressed to. Write operations pair with the
 * plain NetGatewayResponse, while the three queries name department response types. Input rules
 * are declared only as DataAnnotations attributes on the properties, and the classes hold no logic
 * beyond their fixed method names.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    #region 批量删除
    /// <summary>
    /// Id and UserId are non-nullable longs, so Required can never fail on them. An unset value
    /// holds 0, and the Range of 1 to long.MaxValue rejects it, so the message is "Id超出范围" (out of
    /// range) rather than "不能为空" (must not be empty). The {0} in each message is replaced with the
    /// member's display name when the attribute formats its error. IP carries no attribute and may
    /// be null.
    /// </summary>
    public class BasicDeptBatchDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns a constant, so the method name is fixed per class and never depends on the
        /// property values. This pattern repeats in every request below.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.department.batchdelete";
        }


        /// <summary>
        /// 当前操作的对象
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 当前操作的人
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        /// <summary>
        /// 操作值的IP
        /// </summary>
        public string IP { get; set; }
    }
    #endregion	
    #region 批量移动
    /// <summary>
    /// Id, ParentId and UserId must each be at least 1. For example, Id=5, ParentId=0, UserId=9
    /// fails only on ParentId, because 0 is below the Range minimum. An unset ParentId also holds
    /// 0, so it fails the same way.
    /// </summary>
    public class BasicDeptBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.department.batchmove";
        }

        /// <summary>
        /// 当前操作的对象
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 父类节点
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long ParentId { get; set; }

        /// <summary>
        /// 当前操作的人
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        /// <summary>
        /// 操作值的IP
        /// </summary>
        public string IP { get; set; }
    }
    #endregion
    #region 批量修改
    /// <summary>
    /// Only ID and ModifiedUserID are constrained. Both are long?, so null fails Required, while
    /// Range skips null and checks only a present value. ID=null gives "ID不能为空" and ID=0 gives
    /// "ID超过范围". Every other member is a reference type or nullable, so unset members stay null.
    /// Enabled being bool? lets false and not set be told apart.
    /// </summary>
    public class BasicDeptBatchUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.batchupdate";
        }


        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long? ID { get; set; }

        /// <summary>
        /// 父类Id
        /// </summary>
        public long? ParentID { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }
        /// <summary>
        /// 全称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 类型编码
        /// </summary>
        public long? CategoryCode { get; set; }
        /// <summary>
        /// 外线电话
        /// </summary>
        public string OuterPhone { get; set; }
        /// <summary>
        /// 内线电话
        /// </summary>
        public string InnerPhone { get; set; }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// 删除编号
        /// </summary>
        public int? DeletionStateCode { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool? Enabled { get; set; }
        /// <summary>
        /// 排序编号
        /// </summary>
        public long? SortCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long? ModifiedUserID { get; set; }
        /// <summary>
        /// 主管人
        /// </summary>
        public string Manager { get; set; }
        /// <summary>
        /// 主管人手机
        /// </summary>
        public string ManagerMobile { get; set; }
        /// <summary>
        /// 部门主管QQ
        /// </summary>
        public string ManagerQQ { get; set; }
        /// <summary>
        /// 父节点名称
        /// </summary>
        public string ParentName { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 公司编码
        /// </summary>
        public long? CompanyCode { get; set; }
        /// <summary>
        ///父节点编码
        /// </summary>
        public string ParentCode { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 部门主管Id
        /// </summary>
        public string ManagerID { get; set; }
        /// <summary>
        /// 当前操作值的IP
        /// </summary>
        public string IP { get; set; }
    }
    #endregion
    #region 删除
    /// <summary>
    /// ID and UserId are long? with Required only, and their messages are fixed text without the
    /// {0} placeholder. Only null is rejected: with no Range attribute, 0 or a negative id passes.
    /// </summary>
    public class BasicDeptDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.delete";
        }

        /// <summary>
        /// Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? ID { get; set; }

        /// <summary>
        /// 删除人
        /// </summary>
        [Required(ErrorMessage = "删除人主键UserId不能为空")]
        public long? UserId { get; set; }

    }
    #endregion
    #region 部门移动
    /// <summary>
    /// Unlike the batch move, UserId, Id and ParentId here are nullable and carry no Range. Leaving
    /// any of them null fails, and any number, 0 included, passes.
    /// </summary>
    public class BasicDeptMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.move";
        }


        /// <summary>
        /// 操作人
        /// </summary>  
        [Required(ErrorMessage = "操作人用户UserId不能为空")]
        public long? UserId { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [Required(ErrorMessage = "部门Id不能为空")]
        public long? Id { get; set; }
        /// <summary>
        /// 父级Id
        /// </summary>
        [Required(ErrorMessage = "目标父级部门ParentId不能为空")]
        public long? ParentId { get; set; }


    }
    #endregion
    #region 按公司Id查部门
    /// <summary>
    /// The response type, BasicBaseDepartmentCIdResponse, differs from the list queries below.
    /// CompanyID here is long?, while the batch update's CompanyID is a string, so a value cannot
    /// be assigned between them without conversion.
    /// </summary>
    public class BasicDeptQueryByCompanyIdRequest : AbsNetGatewayRequest<BasicBaseDepartmentCIdResponse>
    {

        protected override string ApiName()
        {
            return "basic.department.querybycompanyid";
        }


        /// <summary>
        /// 公司Id
        /// </summary>
        [Required(ErrorMessage = "公司CompanyID不能为空")]
        public long? CompanyID { get; set; }

    }
    #endregion
    #region 按Ids查部门列表
    /// <summary>
    /// Required on a list checks only for null, so an empty IDs list passes. Duplicate ids are kept
    /// as given.
    /// </summary>
    public class BasicDeptQueryByIdsRequest : AbsNetGatewayRequest<BasicBaseDepartmentResponses>
    {

        protected override string ApiName()
        {
            return "basic.department.querybyids";
        }



        /// <summary>
        /// Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public List<long> IDs { get; set; }

    }
    #endregion
    #region 按父类ID查询部门
    /// <summary>
    /// ParentID is an int, narrower than the long? ids in the other requests, so a parent id above
    /// 2147483647 cannot be expressed in this query.
    /// </summary>
    public class BasicDeptQueryByParentIdRequest : AbsNetGatewayRequest<BasicBaseDepartmentResponses>
    {

        protected override string ApiName()
        {
            return "basic.department.querybyparentid";
        }


        /// <summary>
        /// 父级Id
        /// </summary>
        [Required(ErrorMessage = "父级主键ParentID不能为空")]
        public int ParentID { get; set; }
    }
    #endregion

    #region 更新
    /// <summary>
    /// Required on the strings FullName and Code rejects null, empty and whitespace-only text by
    /// default, so Code="  " fails with "编号Code不能为空". ID and ModifiedUserID only need to be
    /// non-null.
    /// </summary>
    public class BasicDeptUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.department.update";
        }


        /// <summary>
        /// Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? ID { get; set; }
        /// <summary>
        /// 节点名称
        /// </summary>
        [Required(ErrorMessage = "名称FullName不能为空")]
        public string FullName { get; set; }
        /// <summary>
        /// 修改人主键
        /// </summary>
        [Required(ErrorMessage = "修改人ModifiedUserID不能为空")]
        public long? ModifiedUserID { get; set; }
        /// <summary>
        /// 节点编号
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public string Code { get; set; }

    }
    #endregion

}
