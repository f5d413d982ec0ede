/*
 * Carries the five values for one scanned-waybill picture: bill code, image path, scanning site
 * code, worker code and scan time.
 */
using System;

namespace DRARELOR.Scan.Model
{
    /// <summary>
    /// 与ZTO_BILL_PICTURE关联的实体
    /// </summary>
    public class DrarelorScanPictureEntity
    {
        /// <summary>
        /// The four text fields start as empty strings, so an unset code reads as "" rather than
        /// null.
        /// </summary>
        private string billCode = string.Empty;
        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode
        {
            get { return billCode; }
            set { billCode = value; }
        }
        private string picturePath = string.Empty;
        /// <summary>
        /// 图片存放路径
        /// </summary>
        public string PicturePath
        {
            get { return picturePath; }
            set { picturePath = value; }
        }

        private string recordSiteCode = string.Empty;
        /// <summary>
        /// 记录扫描网点编号
        /// </summary>
        public string RecordSiteCode
        {
            get { return recordSiteCode; }
            set { recordSiteCode = value; }
        }
        private string recordManCode = string.Empty;
        /// <summary>
        /// 记录扫描员工号
        /// </summary>
        public string RecordManCode
        {
            get { return recordManCode; }
            set { recordManCode = value; }
        }
        /// <summary>
        /// With no initial value, an unfilled entity reports DateTime.MinValue as its scan time.
        /// </summary>
        private DateTime scanDate;
        /// <summary>
        /// 运单扫描时间
        /// </summary>
        public DateTime ScanDate
        {
            get { return scanDate; }
            set { scanDate = value; }
        }
    }
}
