using System.Collections.Generic;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Security.Cryptography.Xml;
using System.Web;
namespace DRARELOR.KDGJUtil
{
    ///<summary>
    /// 返回结果集对象
    ///</summary>
    public class OperationResult
    {
        /// <summary>
        /// 返回结果集对象
        /// </summary>
        public OperationResult(string message)
        {
            // A call with one string binds here rather than to the overload with the optional
            // flag, so Flag keeps its default of false.
            this.Message = message;
        }
        /// <summary>
        /// 返回结果集对象
        /// </summary>
        public OperationResult(string message, bool flag = false)
        {
            this.Message = message;
            this.Flag = flag;
        }

        /// <summary>
        /// 返回结果集对象
        /// </summary>
        public OperationResult()
        {
            this.Flag = false;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get;
            set;
        }
        /// <summary>
        /// 是否执行成功
        /// </summary>
        public bool Flag
        {
            get;
            set;
        }
        /// <summary>
        /// 携带数据
        /// </summary>
        public object Data
        {
            get;
            set;
        }

        /// <summary>
        /// 返回成功
        /// </summary>
        public static OperationResult Success()
        {
            OperationResult result = new OperationResult();
            result.Flag = true;
            return result;
        }
        /// <summary>
        /// 返回成功
        /// </summary>
        public static OperationResult Success(object data)
        {
            // Message stays null. A null data still gives Flag true.
            OperationResult result = new OperationResult();
            result.Flag = true;
            result.Data = data;
            return result;
        }
        /// <summary>
        /// 返回失败
        /// </summary>
        public static OperationResult Failure(string message)
        {
            // Data stays null on failure.
            OperationResult result = new OperationResult();
            result.Flag = false;
            result.Message = message;
            return result;
        }
    }

    ///<summary>
    /// 分页实体
    ///</summary>
    public class PagerEntity
    {
        public PagerEntity()
        {
            // Page numbers start at 1. totalRows and startRow stay 0 until the caller fills them
            // in.
            this.pageSize = 20;
            this.totalPages = 0;
            this.pageNo = 1;
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int totalRows { get; set; }

        /// <summary>
        /// 页记录数
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int pageNo { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int totalPages { get; set; }

        /// <summary>
        /// 起始行
        /// </summary>
        public int startRow { get; set; }
    }

    ///<summary>
    /// 数据处理标准返回结果集对象
    ///</summary>
    public class StandardResult
    {
        /// <summary>
        /// 标准返回结果集对象构造函数
        /// </summary>
        public StandardResult()
        {
            // A result that is never Set reads as a failure, and msg stays null.
            this.status = false;
        }
        /// <summary>
        /// 返回的状态
        /// </summary>
        public bool status { get; set; }

        /// <summary>
        /// 返回的消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 返回的状态(调用方读写的另一名称，同 status)
        /// </summary>
        [JsonIgnore]
        public bool success { get { return status; } set { status = value; } }

        /// <summary>
        /// 返回的消息(调用方读写的另一名称，同 msg)
        /// </summary>
        [JsonIgnore]
        public string message { get { return msg; } set { msg = value; } }

        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_)
        {
            this.status = status_;
            this.msg = msg_;
        }
        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_,string CustomerId,string Id)
        {
            this.status = status_;
            this.msg = msg_;
            // Both ids overwrite any earlier values, and null is stored as given.
            this.CustomerId = CustomerId;
            this.Id = Id;

        }

        public string CustomerId { get; set; }

        public string Id { get; set; }

    }
    ///<summary>
    /// 单个数据处理标准返回结果集对象
    ///</summary>
    public class StandardResultData<T> : StandardResult
    {

        /// <summary>
        /// 返回的数据
        /// </summary>
        public T data { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_)
        {
            // This hides the base Set with the same parameters. A call through a StandardResult
            // reference runs the base method, which sets the same two fields.
            this.status = status_;
            this.msg = msg_;
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_, T data_)
        {
            this.status = status_;
            this.msg = msg_;
            this.data = data_;
        }

    }


    ///<summary>
    /// 多个数据处理标准返回结果集对象
    ///</summary>
    public class StandardResult<T> : StandardResult
    {
        /// <summary>
        /// 返回的数据
        /// </summary>
        public List<T> data { get; set; }

        /// <summary>
        /// 分页索引
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 记录数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_)
        {
            // This hides the base Set in the same way, so either one leaves data and the paging
            // fields unchanged.
            this.status = status_;
            this.msg = msg_;
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_, List<T> data_)
        {
            this.status = status_;
            this.msg = msg_;
            this.data = data_;
            // Paging is fixed here whatever data_ holds: PageIndex 1 and PageSize 500; Count is
            // the number of items in data_, 0 for a null list.
            this.PageIndex = 1;
            this.PageSize = 500;
            this.Count = data_ == null ? 0 : data_.Count;
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        public void Set(bool status_, string msg_, List<T> data_, int PageIndex_, int PageSize_, int Count_)
        {
            // The values are stored as passed, with no range checks, so a zero or negative page
            // size is kept.
            this.status = status_;
            this.msg = msg_;
            this.data = data_;
            this.PageIndex = PageIndex_;
            this.PageSize = PageSize_;
            this.Count = Count_;
        }

    }
}
