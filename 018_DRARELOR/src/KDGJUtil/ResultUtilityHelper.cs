/*
 * Defines plain result envelopes that carry a success flag and a message together with a payload,
 * plus one extension method that wraps a list into a StandardResult. Callers create an envelope
 * and then call one of its Set overloads, which fills the status and message and, depending on the
 * overload, the data, the customer and id fields or the paging numbers. The order-result family
 * and the TB family follow the same Set pattern through their base classes. The paged envelope and
 * its item container have no Set methods and are filled by assigning properties directly. Nothing
 * here validates values, so a null list or negative page numbers are stored as given.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRARELOR.KDGJUtil
{
    public static class ResultUtilityHelper
    {
        /// <summary>
        /// Extension on the list itself, so a call like items.CreateResult(true, "ok") puts that
        /// same list reference into data alongside the flag and message; a null list is passed
        /// through as data.
        /// </summary>
        public static StandardResult<T> CreateResult<T>(this List<T> obj_, bool result_, string msg_)
        {
            return new StandardResult<T>() { data = obj_, status = result_, msg = msg_ };
        }

    }

    public class StandardOrderResult
    {
        public bool Status { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Leaves CustomerId and Id as they were, so reusing an instance after the four-argument
        /// overload keeps the earlier ids.
        /// </summary>
        public void Set(bool status_, string msg_)
        {
            Status = status_; Message = msg_;
        }

        public void Set(bool status_, string msg_, string CustomerId, string Id)
        {
            Status = status_; Message = msg_; this.CustomerId = CustomerId; this.Id = Id;
        }
        public string CustomerId { get; set; }

        public string Id { get; set; }
    }
    public class StandardOrderResultData<T> : StandardOrderResult
    {

        public T data { get; set; }

        /// <summary>
        /// Makes the same two assignments as the base overload; data keeps whatever value it had,
        /// which is the default for T on a fresh instance.
        /// </summary>
        public void Set(bool status_, string msg_)
        {
            Status = status_; Message = msg_;
        }
        /// <summary>
        /// 逻辑成功返回设置方法：（逻辑错误返回不要使用此方法，请使用设置方法重载如：Set(bool status_, string msg_)）
        /// </summary>
        /// <param name="status_">错误代码</param>
        /// <param name="msg_">错误描述</param>
        /// <param name="data_">成功原始数据</param>
        public void Set(bool status_, string msg_, T data_)
        {
            Status = status_; Message = msg_; data = data_;
        }
    }
    public class StandardOrderResult<T> : StandardOrderResult
    {
        /// <summary>
        /// Holds one page of rows; its length is not tied to Count or TotalCount.
        /// </summary>
        public List<T> data { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        public int Count { get; set; }
        public int TotalCount { get; set; }
        /// <summary>
        /// 单页条数
        /// </summary>
        public int PageSize { get; set; }

        public void Set(bool status_, string msg_)
        {
            Status = status_; Message = msg_;
        }
        /// <summary>
        /// 逻辑成功返回设置方法：（逻辑错误返回不要使用此方法，请使用设置方法重载如：Set(bool status_, string msg_)）
        /// </summary>
        /// <param name="status_">错误代码</param>
        /// <param name="msg_">错误描述</param>
        /// <param name="data_">成功原始数据</param>
        public void Set(bool status_, string msg_, List<T> data_)
        {
            Status = status_; Message = msg_; data = data_;
        }
        /// <param name="PageIndex_">页码</param>
        /// <param name="PageSize_">单页条数</param>
        public void Set(bool status_, string msg_, List<T> data_, int PageIndex_, int PageSize_, int Count_)
        {
            Status = status_; Message = msg_; data = data_;
            this.PageIndex = PageIndex_;
            this.PageSize = PageSize_;
            this.Count = Count_;
            this.TotalCount = Count_;
        }
    }
    /// <summary>
    /// 分页结果
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class StandardPageOrderResult<T>
    {

        /// <summary>
        /// Not derived from StandardOrderResult and has no Set methods, so Status, Message and Data
        /// are assigned directly; Data wraps the items together with their paging numbers.
        /// </summary>
        public StandardPageOrderItems<T> Data { get; set; }
        /// <summary>
        /// 返回错误代码
        /// </summary>
        public string Message { get; set; }
        public bool Status { get; set; }
    }

    public class StandardPageOrderItems<T>
    {

        public List<T> Items { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 单页条数
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Stored flags, not computed from PageIndex, PageSize and TotalCount, so whoever fills the
        /// container must set them to match; for example, page 3 of 57 rows at 20 per page has a
        /// previous page and no next page.
        /// </summary>
        public bool HasPreviousPage { get; set; }
        public bool HasNextPage { get; set; }


    }
    public class StandardTBOrderResult
    {
        public bool Status { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// No Set overload assigns StatusCode, so it stays null unless set directly.
        /// </summary>
        public string StatusCode { get; set; }


        public void Set(bool status_, string msg_)
        {
            Status = status_; Message = msg_;
        }

        public void Set(bool status_, string msg_, string CustomerId, string Id)
        {
            Status = status_; Message = msg_; this.CustomerId = CustomerId; this.Id = Id;
        }
        public string CustomerId { get; set; }

        public string Id { get; set; }
    }
    public class StandardTBOrderResultData<T> : StandardTBOrderResult
    {

        public T Result { get; set; }

        /// <summary>
        /// Leaves Result untouched; on a new instance it holds the default for T.
        /// </summary>
        public void Set(bool status_, string msg_)
        {
            Status = status_; Message = msg_;
        }
        /// <summary>
        /// 逻辑成功返回设置方法：（逻辑错误返回不要使用此方法，请使用设置方法重载如：Set(bool status_, string msg_)）
        /// </summary>
        /// <param name="status_">错误代码</param>
        /// <param name="msg_">错误描述</param>
        /// <param name="Result">成功原始数据</param>
        public void Set(bool status_, string msg_, T Result)
        {
            Status = status_; Message = msg_; this.Result = Result;
        }
    }
    /// <summary>
    /// 淘宝
    /// </summary>
    public class NewOrderResult<T> : StandardTBOrderResult
    {
        /// <summary>
        /// List form of the TB envelope: the three-argument Set stores the given list reference as
        /// Result, while the two-argument Set leaves it as it was.
        /// </summary>
        public List<T> Result { get; set; }

        public void Set(bool status_, string msg_)
        {
            Status = status_; Message = msg_;
        }
        /// <summary>
        /// 逻辑成功返回设置方法：（逻辑错误返回不要使用此方法，请使用设置方法重载如：Set(bool status_, string msg_)）
        /// </summary>
        /// <param name="status_">错误代码</param>
        /// <param name="msg_">错误描述</param>
        /// <param name="Result">成功原始数据</param>
        public void Set(bool status_, string msg_, List<T> Result)
        {
            Status = status_; Message = msg_; this.Result = Result;
        }
    }
}
