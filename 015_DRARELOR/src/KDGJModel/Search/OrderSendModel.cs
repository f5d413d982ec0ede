/*
 * Holds the input for shipping one order: the order key, the id of the user doing the delivery and
 * the order number. OrderId and DeliveryUserId are Required, so DataAnnotations validation rejects
 * a null, empty or whitespace value in either.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.KDGJBSModel.CS.Search.TBOrder;

namespace DRARELOR.KDGJModel.Search
{
    /// <summary>   
    /// 发货订单 Model   
    /// </summary> 
    public class OrderSendModel : TBSerachBase
    {
        private string orderId;
        
        /// <summary>
        /// 订单主键Id(OrderId)不能为空
        /// </summary>
        [Required(ErrorMessage = "需要订单主键Id(OrderId)不能为空"), Display(Name = "订单主键Id(OrderId)不能为空"), DataType(DataType.Text)]
        public string OrderId
        {
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
            }
        }


        /// <summary>
        /// Set by the caller; when it is null or blank, validation fails with the message given
        /// below.
        /// </summary>
        private string deliveryUserId;
        
        /// <summary>
        /// 发货用户ID不能为空
        /// </summary>
        [Required(ErrorMessage = "需要发货用户ID"), Display(Name = "发货用户ID不能为空"), DataType(DataType.Text)]
        public string DeliveryUserId
        {
            get
            {
                return deliveryUserId;
            }
            set
            {
                deliveryUserId = value;
            }
        }


        /// <summary>
        /// No Required attribute, so validation accepts a null or empty order number.
        /// </summary>
        private string orderCode;
        
        /// <summary>
        /// 订单编号不能为空
        /// </summary>
        [Display(Name = "订单编号不能为空"), DataType(DataType.Text)]
        public string OrderCode
        {
            get
            {
                return orderCode;
            }
            set
            {
                orderCode = value;
            }
        }}}
