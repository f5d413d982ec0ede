/*
 * Holds one scan record to be uploaded: scan type, waybill number, operator, site, time and
 * weights, kept in private fields behind plain properties. Callers fill it property by property or
 * through the three Add helpers, which set the base, scan and weight data in groups. Check then
 * rejects a record that lacks required values, testing in a fixed order and reporting only the
 * first failure. ScanModel derives from this class and adds upload state and display fields.
 */
using System;
using NewLife;
using NewLife.Log;
using System.Net.Http;
using Newtonsoft.Json;
using System.Management;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 上传扫描信息VO公共类
    /// </summary>
    public class BaseUploadVO
    {
		private string _SoftVersion;
		private string _MachineMac;
		private ScanTypeEnum _ScanKind;
		private string _Code;
		private int _UploadSec;
		private string _Class;
		private string _GoodsKind;
		/// <summary>
		/// Starts as empty rather than null, and AddBaseInfo overwrites it only when given a
		/// non-empty value, so it stays empty unless set.
		/// </summary>
		private string _ExpressKind = "";
        private string _ScanManCode;
		private string _ScanMan;
		private string _ScanSiteCode;
		private string _ScanSite;
		private DateTime _ScanTime;
		private string _CalcWeight;
		private string _ElectronWeight;

        #region	 //	Attribute

        /// <summary>
        /// 程序版本
        /// </summary>
        public string SoftVersion
		{
			get { return this._SoftVersion; }
			set { this._SoftVersion = value; }
		}

		/// <summary>
		/// 网卡Mac
		/// </summary>
		public string MachineMac
		{
			get { return this._MachineMac; }
			set { this._MachineMac = value; }
		}

		/// <summary>
		/// 扫描类型
		/// </summary>
		public ScanTypeEnum ScanKind
		{
			get { return this._ScanKind; }
			set { this._ScanKind = value; }
		}


		/// <summary>
		/// 运单号
		/// </summary>
		public string Code
		{
			get { return this._Code; }
			set { this._Code = value; }
		}

		/// <summary>
		/// 计算所用的数据上传时间
		/// 五防系统需要此参数
		/// </summary>
		public int UploadSec
		{
			get { return this._UploadSec; }
			set { this._UploadSec = value; }
		}


		/// <summary>
		/// 分拣类型
		/// </summary>
		public string Class
		{
			get { return this._Class; }
			set { this._Class = value; }
		}

		/// <summary>
		/// 货品类型 编码也有可能是中文，默认“普”
		/// </summary>
		public string GoodsKind
		{
			get { return this._GoodsKind; }
			set { this._GoodsKind = value; }
		}


		/// <summary>
		/// 快件类型 201906新增  另存为自建单的时候用来表示快产件标识
		/// </summary>
		public string ExpressKind
		{
			get { return this._ExpressKind; }
			set { this._ExpressKind = value; }
		}


		/// <summary>
		/// 员工ID
		/// </summary>
		public string ScanManCode
		{
			get { return this._ScanManCode; }
			set { this._ScanManCode = value; }
		}


		/// <summary>
		/// 员工姓名
		/// </summary>
		public string ScanMan
		{
			get { return this._ScanMan; }
			set { this._ScanMan = value; }
		}

       

        /// <summary>
        /// 扫描网点ID
        /// </summary>
        public string ScanSiteCode
		{
			get { return this._ScanSiteCode; }
			set { this._ScanSiteCode = value; }
		}

        


        /// <summary>
        /// =扫描网点
        /// </summary>
        public string ScanSite
		{
			get { return this._ScanSite; }
			set { this._ScanSite = value; }
		}


		/// <summary>
		/// 扫描时间
		/// </summary>
		public DateTime ScanTime
		{
			get { return this._ScanTime; }
			set { this._ScanTime = value; }
		}
        /// <summary>
        /// 扫描字符串2019-05-06   09:54:04.139
        /// </summary>
        public string ScanTimeStr
        {
            // Read-only and computed from _ScanTime on each read, so it always tracks ScanTime;
            // the formatting comes from the NewLife ToFullString extension.
            get { return this._ScanTime.ToFullString(); }
        }


        /// <summary>
        /// 重量
        /// </summary>
        public string CalcWeight
		{
			get { return this._CalcWeight; }
			set { this._CalcWeight = value; }
		}


		/// <summary>
		/// 电子称毛重
		/// </summary>
		public string ElectronWeight
		{
			get { return this._ElectronWeight; }
			set { this._ElectronWeight = value; }
		}
		#endregion

		#region   //	公共方法  
		/// <summary>
		/// Class and GoodsKind are assigned unconditionally, even to null, but a null or empty
		/// expressType keeps the current ExpressKind, so a two-argument call leaves it as it was.
		/// </summary>
		public void AddBaseInfo(string classCode, string goodsKind, string expressType = "")
		{
			this.Class = classCode;
			this.GoodsKind = goodsKind;
            if (!string.IsNullOrEmpty(expressType))
            {
                this.ExpressKind = expressType;
            }
		}

		/// <summary>
		/// Check requires ScanManCode, ScanSiteCode and a ScanTime year of 2010 or later, and all
		/// three are set here.
		/// </summary>
		public void AddScanInfo(string scanManCode, string scanMan, string scanSiteCode, string scanSiteName, DateTime scanTime)
		{
			this.ScanManCode = scanManCode;
			this.ScanMan = scanMan;
			this.ScanSiteCode = scanSiteCode;
			this.ScanSite = scanSiteName;
			this.ScanTime = scanTime;
		}

		/// <summary>
		/// Each weight becomes a string through double-to-string with the current culture, so 1.5
		/// becomes "1.5" or "1,5" depending on the culture, and 0 becomes "0".
		/// </summary>
		public void AddWeightInfo(double calcWeight, double electronWeight)
		{
			this.CalcWeight = calcWeight + "";
			this.ElectronWeight = electronWeight + "";
		}


        /// <summary>
        /// 检查必要参数是否有值
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, string> Check()
        {
            // An integer cast to ScanTypeEnum that matches no named member fails here, and the
            // message includes the raw number.
            if (!Enum.IsDefined(typeof(ScanTypeEnum), this.ScanKind))
            {
                return Tuple.Create(false, string.Format("扫描类型为未知{0}", this.ScanKind));
            }
            if (string.IsNullOrEmpty(this.Code))
            {
                return Tuple.Create(false, "运单号为空");
            }
            if (string.IsNullOrEmpty(this.ScanManCode))
            {
                return Tuple.Create(false, "扫描人为空");
            }
            if (string.IsNullOrEmpty(this.ScanSiteCode))
            {
                return Tuple.Create(false, "扫描网点为空");
            }
            // A ScanTime that was never assigned keeps DateTime's default year of 1 and fails
            // here, so a record that skipped AddScanInfo is rejected.
            if (this.ScanTime.Year < 2010)
            {
                return Tuple.Create(false, "上传扫描时间异常");
            }

            // Item1 is the verdict and Item2 the reason, which is empty on success.
            return Tuple.Create(true, "");
        }
		#endregion


        public override string ToString()    //数据上传VO对象的字符串
		{
            // For example, Code "123" with a named ScanKind gives "123(Name)", while an undefined
            // kind prints its number.
            return string.Format("{0}({1})", this.Code, this.ScanKind);
        }
    }
}
