/*
 * Carries a request for waybill print data: store, order and waybill identifiers, template type
 * and carrier, sender and receiver address parts, printer details, and the calling client's nick,
 * id, IP, request description and platform. Every member is a string auto-property, and the only
 * logic is a constructor that seeds three receiver fields. Checks are declared with
 * DataAnnotations attributes. Seven properties carry Required: StoreId, OrderId, UserNick, CrmId,
 * UserIp, Ati and Platform. A validator or model binder that honours these attributes rejects a
 * request where any of them is null, empty or whitespace. Every other field may be left out.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>
    /// 获取运单打印数据实体
    /// </summary>
    public class TBOrderPrintModel
    {

        /// <summary>
        /// 店铺Id
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "店铺ID")]
        [Required(ErrorMessage = "需要店铺ID")]
        public string StoreId { get; set; }

        /// <summary>
        /// 订单主键ID
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "订单主键ID(OrderId)不能为空")]
        [Required(ErrorMessage = "需要订单主键ID(OrderId)不能为空")]
        public string OrderId { get; set; }

        /// <summary>
        /// 运单编号
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "运单编号")]
        public string BillCode { get; set; }

        /// <summary>
        /// 模板类型（电子面单，普通面单）
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "模板类型(电子面单，普通面单)")]
        public string TemplateType { get; set; }

        /// <summary>
        /// 物流公司
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "物流公司")]
        public string ExpressName { get; set; }

        /// <summary>
        /// 发件省
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "发件省")]
        public string SendProvince { get; set; }

        /// <summary>
        /// 发件市
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "发件市")]
        public string SendCity { get; set; }

        /// <summary>
        /// 发件区
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "发件区")]
        public string SendCounty { get; set; }

        /// <summary>
        /// 发件地址
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "物流公司")]
        public string SendAddress { get; set; }

        /// <summary>
        /// 发件人
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "发件人")]
        public string SendMan { get; set; }

        /// <summary>
        /// 发件人电话
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "发件电话")]
        public string SendPhone { get; set; }

        /// <summary>
        /// 打印人ID
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "物流公司")]
        public string PrintUserid { get; set; }

        /// <summary>
        /// 打印人姓名
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "物流公司")]
        public string PrintUsername { get; set; }

        /// <summary>
        ///  打印日期
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "打印时间")]
        public string PrintDate { get; set; }

        /// <summary>
        /// 收件省
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "收件省")]
        public string ReceiverProvince { get; set; }

        /// <summary>
        /// 收件市
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "收件市")]
        public string ReceiverCity { get; set; }

        /// <summary>
        /// 收件区
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "收件区")]
        public string ReceiverCounty { get; set; }

        /// <summary>
        /// 收件详细地址
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "收件详细地址")]
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "收件人")]
        public string ReceiverMan { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "收件电话")]
        public string ReceiverPhone { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [DataType(DataType.Text)]
        [Display(Name = "订单编号")]
        public string OrderCode { get; set; }

        /// <summary>
        /// 用户登录用户名
        /// </summary>
        [Required(ErrorMessage = "客户登录用户名不能为空")]
        public string UserNick { get; set; }

        /// <summary>
        /// 客户id
        /// </summary>
        [Display(Name = "客户ID")]
        [Required(ErrorMessage = "需要客户ID")]
        [DataType(DataType.Text)]
        public string CrmId { get; set; }

        /// <summary>
        /// 用户请求的ip
        /// </summary>
        [Required(ErrorMessage = "客户请求Ip不能为空")]
        [DataType(DataType.Text)]
        public string UserIp { get; set; }

        /// <summary>
        /// 客户请求描述
        /// </summary>
        [Required(ErrorMessage = "客户请求描述不能为空")]
        [DataType(DataType.Text)]
        public string Ati { get; set; }

        /// <summary>
        /// 平台编号
        /// </summary>
        [Required(ErrorMessage = "平台编号不能为空")]
        [DataType(DataType.Text)]
        public string Platform { get; set; }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TBOrderPrintModel()
        {
            // The receiver province, city and county start as empty strings instead of null. Code
            // that calls string members on these parts of a freshly built instance therefore gets
            // a string even when the caller never set them. ReceiverAddress, ReceiverMan,
            // ReceiverPhone and all sender fields are not seeded and stay null until assigned.
            ReceiverProvince = "";
            // This default is set when the object is constructed, before any properties are
            // assigned. An object initializer or deserializer that supplies a city overwrites it,
            // and one that omits the city leaves the empty string in place.
            ReceiverCity = "";
            // The county has no Required attribute, so an instance that keeps this empty default
            // still passes attribute validation.
            ReceiverCounty = "";
        }

        #endregion

    }
}
