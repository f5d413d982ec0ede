/*
 * Gathers shipping data for an electronic waybill as flat string properties: shop and order
 * identifiers, receiver and sender contacts with addresses split into province, city, county and
 * detail parts, platform, channel and source markers, and dealer fields. Goods are held as a list
 * of DrarelorGoodInfo entries, each pairing a code with a title. Both classes only store values,
 * so callers create them, set properties in any order and read them back.
 */
using System.Collections.Generic;

namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// Each property is independent: setting one never fills or checks another, so keeping the
    /// sender and receiver address parts consistent is left to the code that fills the object.
    /// </summary>
    public class ReqDrarelorTBElectronicInfo
    {

        #region 商家编码
        /// <summary>
        /// 商家编码
        /// </summary>
        public string ShopId { get; set; }
        #endregion

        #region 订单标识
        /// <summary>
        /// 订单标识
        /// </summary>
        public string OrderCode { get; set; }
        #endregion

        #region 收件人省份
        /// <summary>
        /// 收件人省份
        /// </summary>
        public string ReceiverProvince { get; set; }
        #endregion

        #region 收件人地市
        /// <summary>
        /// 收件人地市
        /// </summary>
        public string ReceiverCity { get; set; }
        #endregion

        #region 收件人区县
        /// <summary>
        /// 收件人区县
        /// </summary>
        public string ReceiverCounty { get; set; }
        #endregion

        #region 收件人详细地址
        /// <summary>
        /// 收件人详细地址
        /// </summary>
        public string ReceiverAddress { get; set; }
        #endregion

        #region 收件人电话
        /// <summary>
        /// 收件人电话
        /// </summary>
        public string ReceiverPhone { get; set; }
        #endregion

        #region 物流公司订单用户私钥
        /// <summary>
        /// 物流公司订单用户私钥
        /// </summary>
        public string ShopUserId { get; set; }
        #endregion

        #region 姓名
        /// <summary>
        /// 姓名
        /// </summary>
        public string ReceiverMan { get; set; }
        #endregion


        #region 寄件人地址
        /// <summary>
        /// 寄件人地址
        /// </summary>
        public string SendAddress { get; set; }
        #endregion

        #region 寄件人省份
        /// <summary>
        /// 寄件人省份
        /// </summary>
        public string SendProvince { get; set; }
        #endregion

        #region 寄件人电话
        /// <summary>
        /// 寄件人电话
        /// </summary>
        public string SendPhone { get; set; }
        #endregion

        #region 发件人地市
        /// <summary>
        /// 发件人地市
        /// </summary>
        public string SendCity { get; set; }
        #endregion


        #region 发件人区县
        /// <summary>
        /// 发件人区县
        /// </summary>
        public string SendCounty { get; set; }
        #endregion

        #region 发件人姓名
        /// <summary>
        /// 发件人姓名
        /// </summary>
        public string SendMan { get; set; }
        #endregion

        #region 电商平台标识
        /// <summary>
        /// 电商平台标识
        /// </summary>
        public string PlatformId { get; set; }
        #endregion

        #region 货物信息
        /// <summary>
        /// 货物信息
        /// </summary>
        public List<DrarelorGoodInfo> GoodsInfo { get; set; }
        #endregion
        #region 二级商户代码
        /// <summary>
        /// 二级商户代码
        /// </summary>
        public string CpCode { get; set; }
        #endregion
        #region 物流渠道类型
        /// <summary>
        /// 物流渠道类型
        /// </summary>
        public string OrderChannelsType { get; set; }
        #endregion


        #region 电子面单来源
        /// <summary>
        /// 电子面单来源
        /// </summary>
        public string SingleSource { get; set; }
        #endregion


        #region 当旗舰店时此值为经销商标识
        /// <summary>
        /// 当旗舰店时此值为经销商标识
        /// </summary>
        public string SingleShopId { get; set; }
        #endregion

        #region 当旗舰店时此值为经销商名称
        /// <summary>
        /// 当旗舰店时此值为经销商名称
        /// </summary>
        public string SingleShopName { get; set; }
        #endregion

        /// <summary>
        /// The constructor creates no GoodsInfo list, so GoodsInfo is null after construction.
        /// Calling Add on it before a list is assigned throws NullReferenceException, and readers
        /// should expect null as well as an empty list.
        /// </summary>
        public ReqDrarelorTBElectronicInfo()
        {
        }
    }

    /// <summary>
    /// One goods entry stored in GoodsInfo. Num is a string, so a code is kept exactly as given,
    /// including any leading zeros or letters.
    /// </summary>
    public class DrarelorGoodInfo
    {
        #region 物品编码
        /// <summary>
        /// 物品编码
        /// </summary>
        public string Num { get; set; }
        #endregion
        #region 商品名称
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Title { get; set; }
        #endregion

        /// <summary>
        /// Leaves Num and Title null, so an entry added without setting them carries nulls into
        /// GoodsInfo.
        /// </summary>
        public DrarelorGoodInfo()
        {
        }
    }
}
