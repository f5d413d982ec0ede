/*
 * Declares the data-dictionary request messages. One group addresses dictionaries by AppID and ID;
 * the other addresses the entries of a dictionary by TableName with ID or ItemCode. Each class
 * pairs a constant ApiName with the response type given as the base class's generic argument:
 * adds, updates, deletes, moves and sort changes use NetGatewayResponse, and lookups use the typed
 * items responses. None of the properties carry validation attributes, so nothing is checked at
 * this level. Apart from the paging counts, the scalars are nullable, so an unset field stays null
 * rather than 0.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    #region 添加
    /// <summary>
    /// AllowEdit, AllowDelete and Enabled are int? flags here, not bool as in the department
    /// requests, so callers supply numbers. The class has no ID member; only ParentID relates the
    /// new dictionary to an existing one.
    /// </summary>
    public class BasicItemsAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.add";
        }

        public string AppID { get; set; }
        public string FullName { get; set; }
        public string Code { get; set; }
        public long? ParentID { get; set; }
        public long? CreateUserID { get; set; }
        public string TargetTable { get; set; }
        public long? SortCode { get; set; }
        public int? AllowEdit { get; set; }
        public int? AllowDelete { get; set; }
        public int? Enabled { get; set; }

    }
    #endregion
    #region 批量删除
    public class BasicItemsBatchDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.batchdelete";
        }

        /// <summary>
        /// The batch delete, batch move, query and update requests for dictionaries all carry AppID
        /// together with ID. The entry-level requests below carry TableName in its place.
        /// </summary>
        public string AppID { get; set; }
        public long? ID { get; set; }
        public long? ModifiedUserID { get; set; }

    }
    #endregion
    #region 批量移动
    public class BasicItemsBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.batchmove";
        }

        public string AppID { get; set; }
        public long? ID { get; set; }
        public long? ParentID { get; set; }
        public long? ModifiedUserID { get; set; }

    }
    #endregion
    #region 字典项添加
    /// <summary>
    /// The request carries the new entry's code and name plus int? flags for edit, delete, public
    /// and enabled. Each flag is left null when unset rather than defaulting to 0.
    /// </summary>
    public class BasicItemsItemDetailsAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsadd";
        }


        /// <summary>
        /// Every entry-level request in this file has this TableName string, and nothing here
        /// checks that it is present.
        /// </summary>
        public string TableName { get; set; }
        public long? ID { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int? AllowEdit { get; set; }
        public int? AllowDelete { get; set; }
        public int? IsPublic { get; set; }
        public int? Enabled { get; set; }
        public long? CreateUserID { get; set; }

    }
    #endregion
    #region 字典项批量添加
    /// <summary>
    /// Has the same nine properties as BasicItemsItemDetailsAddRequest, in the same order. Only the
    /// returned method name distinguishes the two, so a field added to one has no counterpart in
    /// the other unless added there too.
    /// </summary>
    public class BasicItemsItemDetailsBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchadd";
        }


        public string TableName { get; set; }
        public long? ID { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int? AllowEdit { get; set; }
        public int? AllowDelete { get; set; }
        public int? IsPublic { get; set; }
        public int? Enabled { get; set; }
        public long? CreateUserID { get; set; }

    }
    #endregion
    #region 字典项批量删除
    public class BasicItemsItemDetailsBatchDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchdelete";
        }


        public string TableName { get; set; }
        public long? ID { get; set; }
        public long? ModifiedUserID { get; set; }

    }
    #endregion
    #region 字典项批量移动
    public class BasicItemsItemDetailsBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            // The returned name ends in "moveto" while the class name ends in Move. The string,
            // not the class name, is what ApiName supplies.
            return "basic.items.itemdetailsbatchmoveto";
        }


        public string TableName { get; set; }
        public long? ID { get; set; }
        /// <summary>
        /// Spelled ModifiedUserId with a lowercase d, unlike ModifiedUserID in the neighbouring
        /// requests. Any case-sensitive mapping by member name treats the two spellings as
        /// different.
        /// </summary>
        public long? ModifiedUserId { get; set; }
        public long? ParentID { get; set; }

    }
    #endregion
    #region 字典项批量设置排序
    public class BasicItemsItemDetailsBatchSetSortCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchsetsortcode";
        }


        public string TableName { get; set; }
        public long? ID { get; set; }
        public long? ModifiedUserID { get; set; }

    }
    #endregion
    #region 字典项删除
    public class BasicItemsItemDetailsDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsdelete";
        }


        public string TableName { get; set; }
        public long? ID { get; set; }
        public long? ModifiedUserID { get; set; }

    }
    #endregion
    #region 字典项按Code获取详情
    /// <summary>
    /// Looks up an entry by TableName plus ItemCode rather than by ID. It returns the same
    /// single-entry response type as the query by id.
    /// </summary>
    public class BasicItemsItemDetailsQueryByCodeRequest : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsquerybyitemcode";
        }


        public string TableName { get; set; }
        public string ItemCode { get; set; }

    }
    #endregion
    #region 字典项按Id获取详情
    public class BasicItemsItemDetailsQueryByIdRequest : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsquerybyid";
        }


        public string TableName { get; set; }
        public long? ID { get; set; }

    }
    #endregion
    #region 字典项获取列表
    /// <summary>
    /// Returns the plural BasicBaseItemsItemDetailsResponses. ParentID narrows the list and stays
    /// null when not set.
    /// </summary>
    public class BasicItemsItemDetailsToListRequest : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponses>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailstolist";
        }


        public string TableName { get; set; }
        public long? ParentID { get; set; }

    }
    #endregion
    #region 字典项更新
    public class BasicItemsItemDetailsUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.itemdetailsupdate";
        }


        /// <summary>
        /// The update carries ItemCode but no ItemName, alongside ParentID, DeletionStateCode and
        /// SortCode, all nullable.
        /// </summary>
        public string TableName { get; set; }
        public long? ID { get; set; }
        public string ItemCode { get; set; }
        public long? ParentID { get; set; }
        public long? ModifiedUserID { get; set; }
        public int? DeletionStateCode { get; set; }
        public long? SortCode { get; set; }

    }
    #endregion
    #region 按Id查数据字典
    public class BasicItemsQueryByIdRequest : AbsNetGatewayRequest<BasicBaseItemsResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.querybyid";
        }


        /// <summary>
        /// The lookup is keyed by ID together with AppID, matching the other dictionary-level
        /// requests.
        /// </summary>
        public long? ID { get; set; }
        public string AppID { get; set; }

    }
    #endregion
    #region 按Id数组查数据字典列表
    public class BasicItemsQueryByIdsRequest : AbsNetGatewayRequest<BasicBaseItemsResponses>
    {
        protected override string ApiName()
        {
            return "basic.items.querybyids";
        }


        public List<long> IDs { get; set; }
        public string AppID { get; set; }

    }
    #endregion
    #region 按Id数组查数据字典列表分页
    public class BasicItemsToListRequest : AbsNetGatewayRequest<BasicBaseItemsListResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.tolist";
        }


        public string AppID { get; set; }
        public long? ParentID { get; set; }
        public List<long> IDs { get; set; }
        /// <summary>
        /// PageSize, PageIndex and RecordCount are non-nullable ints, so unset values are 0, unlike
        /// the nullable ParentID and the IDs list beside them, which stay null.
        /// </summary>
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }


    }
    #endregion
    #region 数据字典更新
    public class BasicItemsUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.items.update";
        }


        public string AppID { get; set; }
        public long? ID { get; set; }
        public string FullName { get; set; }
        public string Code { get; set; }
        public long? ParentID { get; set; }
        public long? ModifiedUserID { get; set; }
        /// <summary>
        /// DeletionStateCode and Enabled are int? here, matching the add request's numeric flags
        /// rather than a bool.
        /// </summary>
        public int? DeletionStateCode { get; set; }
        public int? Enabled { get; set; }

    }
    #endregion
}
