/*
 * Plain data shapes that Json.NET fills from JSON or writes out as JSON. ZtmNotice carries notice
 * query options as strings, ZtmNoticeRestult is a notice record whose JSON keys are mapped to
 * lowercase or camelCase names, DrarelorBillRecordData wraps bill text with two user-info
 * entities, and DRARELORRemaike pairs a product code with sender and receiver addresses. None of
 * the types has logic, so they depend on nothing but the JSON keys matching.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace DRARELOR.KDGJUtil.KDGJ.DRARELOR
{
    /// <summary>
    /// None of these properties has a JsonProperty attribute, so Json.NET reads and writes them
    /// under the PascalCase keys "Sort", "Direction", "Istop" and "Size".
    /// </summary>
    public class ZtmNotice
	{
        /// <summary>
        /// Sort and Direction take any string as given, because nothing here checks or limits their
        /// values.
        /// </summary>
        public string Sort { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public string Direction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		// 是否置顶
		public string Istop { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Istop and Size are strings here, while ZtmNoticeRestult.Istop is decimal?, so moving a
		/// value between the two types needs an explicit conversion.
		/// </summary>
		public string Size { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    #region 公告通知
    /// <summary>
    /// 公告通知
    /// </summary>
    public class ZtmNoticeRestult {
        /// <summary>
        /// id    
        /// </summary>
		[JsonProperty(PropertyName = "id")]
		public string Id { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 标题    
		/// </summary>
		[JsonProperty(PropertyName = "title")]
		public string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 内容    
		/// </summary>
		[JsonProperty(PropertyName = "content")]
		public string Content { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 是否置顶(1置顶、0取消置顶)    
		/// </summary>
		[JsonProperty(PropertyName = "istop")]
		public decimal? Istop { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 置顶排序编号    
		/// </summary>
		[JsonProperty(PropertyName = "orderby")]
		public decimal? Orderby { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 创建时间    
		/// </summary>
		[JsonProperty(PropertyName = "createon")]
		public DateTime? Createon { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 创建人    
		/// </summary>
		[JsonProperty(PropertyName = "createBy")]
		public string CreateBy { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 更新时间    
		/// </summary>
		[JsonProperty(PropertyName = "modifiedon")]
		public DateTime? Modifiedon { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// 更新人    
		/// </summary>
		[JsonProperty(PropertyName = "modifiedBy")]
		public string ModifiedBy { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// As a public field with no attribute, Json.NET includes it under the key "_ZtmNotice". It
		/// stays null unless it is assigned or present in the input.
		/// </summary>
		public ZtmNotice _ZtmNotice;
	}
    #endregion

    #region 账单获取
    /// <summary>
    /// 账单获取
    /// </summary>
    public class DrarelorBillRecordData
    {
        /// <summary>
        /// None of these properties has a JsonProperty attribute, so JSON keys follow the C# names
        /// exactly. Note the differing case between "drarelorElecUserInfoEntity" and
        /// "DrarelorElecUserInfoExtendEntity".
        /// </summary>
        public string content { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Json.NET builds each nested entity from its own JSON object. A key that is missing or
        /// null in the input leaves the property null, so callers must check before reading from
        /// it.
        /// </summary>
        public DrarelorElecUserInfoEntity drarelorElecUserInfoEntity { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public DrarelorElecUserInfoExtendEntity DrarelorElecUserInfoExtendEntity { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
    #endregion

    #region 热卖产品
    /// <summary>
    /// 热卖产品
    /// </summary>
    public class DRARELORRemaike
    {
        /// <summary>
        /// 产品编码
        /// </summary>
        public string unionCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 寄件人省
        /// </summary>
        public string send_province { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 寄件人市
        /// </summary>
        public string send_city { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 寄件人区
        /// </summary>
        public string send_district { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 寄件人详细地址
        /// </summary>
        public string send_address { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 收件人省
        /// </summary>
        public string receive_province { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 收件人市
        /// </summary>
        public string receive_city { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 收件人区
        /// </summary>
        public string receive_district { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        public string receive_address { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
    #endregion
}
