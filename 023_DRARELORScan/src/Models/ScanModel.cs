/*
 * Extends the upload record with the state that local storage and the UI need: a row ID, upload
 * status, remark, display names for class and goods, an error-history flag and the upload time.
 * ScanShowMan and ScanShowSite are computed from the inherited operator and site fields on every
 * read. ClassName and GoodsName are stored apart from the inherited Class and GoodsKind codes and
 * are set through AddBaseInfoByUI.
 */
using System;


namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 上传扫描信息VO类
    /// 数据库智能装车项目共用
    /// </summary>
    public class ScanModel : BaseUploadVO
    {
        private int _ID;
        /// <summary>
        /// Starts at the enum's zero value until a caller assigns a status.
        /// </summary>
        private UploadStatusEnum _Status;
        private string _Remark;
        private string _ClassName;
        private string _GoodsName;
        private string _ScanShowKind;
        private bool _FromError;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _UploadTime;


        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return this._ID; }
            set
            {
                this._ID = value;
            }
        }


        /// <summary>
        /// 上传状态
        /// </summary>
        public UploadStatusEnum Status
        {
            get { return this._Status; }
            set
            {
                this._Status = value;
            }
        }

        /// <summary>
        /// 数据备注
        /// </summary>
        public string Remark
        {
            get { return this._Remark; }
            set
            {
                this._Remark = value;
            }
        }



        /// <summary>
        /// 分拣类型
        /// </summary>
        public string ClassName
        {
            get { return this._ClassName; }
            set
            {
                this._ClassName = value;
            }
        }

        /// <summary>
        /// 品类
        /// </summary>
        public string GoodsName
        {
            get { return this._GoodsName; }
            set
            {
                this._GoodsName = value;
            }
        }



        /// <summary>
        /// 显示的操作员
        /// </summary>
        public string ScanShowMan
        {
            // String concatenation treats null as empty, so ScanMan "A" with code "01" gives
            // "A-01", and a missing name gives "-01".
            get { return this.ScanMan + "-" + this.ScanManCode; }
        }

        /// <summary>
        /// 显示的扫描网点
        /// </summary>
        public string ScanShowSite
        {
            // Follows the same pattern as ScanShowMan, built from the inherited site name and site
            // code.
            get { return this.ScanSite + "-" + this.ScanSiteCode; }
        }


        /// <summary>
        /// 显示的扫描类型(190412新增末二段扫描)
        /// </summary>
        public string ScanShowKind
        {
            get
            {
                return this._ScanShowKind;
            }
            set
            {
                _ScanShowKind = value;
            }
        }




        /// <summary>
        /// 来自历史异常处理  190805之后新增
        /// </summary>
        public bool FromError
        {
            get
            {
                return this._FromError;
            }
            set
            {
                _FromError = value;
            }
        }


        /// <summary>
        /// 添加上传时间
        /// </summary>
        public DateTime UploadTime
        {
           get
            {
                return _UploadTime;
            }
           set
            {
                _UploadTime = value;
            }
        }

        #region    //20200109新增 尝试解决首场车次在UI展示的包裹计数器 在其他情况下未清零问题
        /// <summary>
        /// 在UI界面产生后 额外增加数据信息 20200109新增 尝试解决首场车次在UI展示的包裹计数器 在其他情况下未清零问题
        /// </summary>
        /// <param name="className">分拣类型信息</param>
        /// <param name="goodsName">货品名称信息</param>
        public void AddBaseInfoByUI(string className, string goodsName)
        {
            // Only the display names change here; the inherited Class and GoodsKind codes set by
            // AddBaseInfo are left as they were.
            this.ClassName = className;
            this.GoodsName = goodsName;
        }
        #endregion

    }
}
