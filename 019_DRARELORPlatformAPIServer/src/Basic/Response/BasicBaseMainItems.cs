using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 网点主要信息
    /// </summary>
    public class BasicBaseOrganizeMainItem
    {
        /// <summary>
        /// 获取:主键
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 获取:编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 获取:全称
        /// </summary>
        public string FullName { get; set; }
    }

    /// <summary>
    /// 网点经理联系信息
    /// </summary>
    public class BasicBaseUserContactMainInfoItem
    {
        /// <summary>
        /// 获取:用户ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 获取:姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 获取:手机
        /// </summary>
        public string Mobile { get; set; }
    }

    // The four page items below are the older copy's (005_DRARELORPlatformAPIServer/src/Basic/Response),
    // which this copy's responses use; their files there also hold classes this copy has in newer form.

    /// <summary>
    /// One page of sites; RecordCount is the total across all pages, not the size of the
    /// BaseOrganize list.
    /// </summary>
    public class BasicBaseOrganizeListItem
    {
        public List<BasicBaseOrganizeItem> BaseOrganize { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }
    }

    /// <summary>
    /// One page of search hits; RecordCount is the total across all pages, not the size of Results.
    /// </summary>
    public class BasicBaseOrganizeSearchItem
    {
        public List<OrganizeResults> Results { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
    }

    /// <summary>
    /// One page of users. PageSize and PageIndex are non-nullable ints, so they read as 0 when
    /// missing from the payload, and RecordCount is the total across all pages, not the length of
    /// BaseUsers.
    /// </summary>
    public class BasicBaseUserListItem
    {
        /// <summary>
        /// 分公司下所有用户信息
        /// </summary>
        public List<BasicBaseUserItem> BaseUsers { get; set; }
        /// <summary>
        /// 页码大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>
        public int RecordCount { get; set; }
    }

    /// <summary>
    /// One page of user search hits. BaseUsers and Results are lists that stay null when the
    /// payload carries none, so check them before enumerating.
    /// </summary>
    public class BasicBaseUserSearchItem
    {
        public List<UserResults> Results { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 页码大小
        /// </summary>		
        public int PageSize { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>		
        public int RecordCount { get; set; }
    }
    /// <summary>
    /// Slim search hit. ID is a non-nullable long here, unlike the long? keys elsewhere, so a
    /// missing ID reads as 0.
    /// </summary>
    public class UserResults {
        /// <summary>
        /// 用户 Id
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        /// <value>编号</value>
        public string Code { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }
    }
}
