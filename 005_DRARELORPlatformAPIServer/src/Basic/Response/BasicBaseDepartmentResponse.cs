/*
 * Declares the department record returned to clients and the single and plural gateway responses
 * built on it. It also declares a separate response whose payload is a wrapper holding a list of
 * departments. Callers of BasicBaseDepartmentCIdResponse reach departments one level deeper than
 * with the other two types, through the wrapper's Result list.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 返回给具体客户端的数据实体类
    /// </summary>
    public class BasicBaseDepartmentItem
    {
        public Nullable<long> ID { get; set; }
        public Nullable<long> ParentID { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string FullName { get; set; }
        public Nullable<long> CategoryCode { get; set; }
        public string OuterPhone { get; set; }
        public string InnerPhone { get; set; }
        public string Fax { get; set; }
        /// <summary>
        /// DeletionStateCode is a nullable int here, whereas ID, SortCode and the user IDs are
        /// nullable long.
        /// </summary>
        public Nullable<int> DeletionStateCode { get; set; }
        public Nullable<bool> Enabled { get; set; }
        public Nullable<long> SortCode { get; set; }
        public string Description { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public Nullable<long> CreateUserID { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public Nullable<long> ModifiedUserID { get; set; }
        public string ModifiedBy { get; set; }
        public string Manager { get; set; }
        public string ManagerMobile { get; set; }
        public string ManagerQQ { get; set; }
        public string ParentName { get; set; }
        /// <summary>
        /// CompanyID is a string while CompanyCode is a nullable long, so comparing them with the
        /// ID and code fields of other records may need a conversion.
        /// </summary>
        public string CompanyID { get; set; }
        public string CompanyName { get; set; }
        public Nullable<long> CompanyCode { get; set; }
        public string ParentCode { get; set; }
        public string CategoryName { get; set; }
        public string ManagerID { get; set; }
    }


    public class BasicBaseDepartmentResponse : NetGatewayResponse<BasicBaseDepartmentItem>
    {

    }


    public class BasicBaseDepartmentResponses : NetGatewayResponses<BasicBaseDepartmentItem>
    {

    }
    /// <summary>
    /// 获取服务层实际数据实体
    /// </summary>
    public  class BasicBaseDepartmentsItem
    {
        /// <summary>
        /// Result holds the departments; the other members' names match properties of
        /// System.Threading.Tasks.Task and hold no department data. Result is null when unset, so
        /// check it before iterating.
        /// </summary>
        public List<BasicBaseDepartmentItem> Result { get; set; }
        public int Id { get; set; }
        public int Status { get; set; }
        public bool IsCanceled { get; set; }
        public bool IsCompleted { get; set; }
        public int CreationOptions { get; set; }
        public string AsyncState { get; set; }
        public bool IsFaulted { get; set; }
    }

    public class BasicBaseDepartmentCIdResponse : NetGatewayResponse<BasicBaseDepartmentsItem>
    {

    }
}
