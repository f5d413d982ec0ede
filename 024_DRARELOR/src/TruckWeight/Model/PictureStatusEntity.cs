/*
 * Tallies the outcome of sending a group of pictures: a total, a success count and four failure
 * counts, together with an image id, a waybill number and an upload interface type. Every property
 * is a plain get/set over a backing field. Nothing here keeps the counts adding up to AllCount, so
 * callers that increment them own that rule.
 */
using System;
namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// 待发送的图片合计entity
    /// </summary>
    public class PictureStatusEntity
    {
        /// <summary>
        /// All counters start at zero, so a new instance reads as "nothing counted yet" without any
        /// further setup.
        /// </summary>
        private int allCount = 0;
        private int successCount = 0;
        private int billCodeErrorCount = 0;
        private int pictureSizeErrorCount = 0;
        private int checkErrorCount = 0;
        private int otherErrorCount = 0;
        /// <summary>
        /// The string fields start as String.Empty rather than null, and become null only if a
        /// caller assigns null.
        /// </summary>
        private string iD = string.Empty;
        private string bILL_CODE = string.Empty;
        private string type = string.Empty;


        /// <summary>
        /// imageid
        /// </summary>
        public string ID
        {
            get { return iD; }
            set { iD = value; }
        }


        /// <summary>
        /// 运单号
        /// </summary>
        public string BILL_CODE
        {
            get { return bILL_CODE; }
            set { bILL_CODE = value; }
        }

        /// <summary>
        /// 对应上传接口类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }


        /// <summary>
        /// 总数
        /// </summary>
        public int AllCount
        {
            get { return allCount; }
            set { allCount = value; }
        }

        /// <summary>
        /// 上传成功数
        /// </summary>
        public int SuccessCount
        {
            get { return successCount; }
            set { successCount = value; }
        }

        /// <summary>
        /// 运单号异常不存在
        /// </summary>
        public int BillCodeErrorCount
        {
            get { return billCodeErrorCount; }
            set { billCodeErrorCount = value; }
        }

        /// <summary>
        /// 图片大小异常，1k以下，3M以上
        /// </summary>
        public int PictureSizeErrorCount
        {
            get { return pictureSizeErrorCount; }
            set { pictureSizeErrorCount = value; }
        }

        /// <summary>
        /// md5校验错误
        /// </summary>
        public int CheckErrorCount
        {
            get { return checkErrorCount; }
            set { checkErrorCount = value; }
        }

        /// <summary>
        /// 其它错误，可能某种原因导致没抓到，错误详情看电文message
        /// </summary>
        public int OtherErrorCount
        {
            get { return otherErrorCount; }
            set { otherErrorCount = value; }
        }
    }
}
