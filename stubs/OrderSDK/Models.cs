// Stand-in for OrderSDK.Models, written from this code's calls: the reply shapes that 002's Remind reads
// from the order interface (JavaScriptSerializer fills public settable properties).
namespace OrderSDK.Models
{
    /// <summary>A reply of the order interface: its payload in Data.</summary>
    public class ApiResultBase<T>
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
    }

    /// <summary>The order count of GET_ORDER_COUNT_NEW.</summary>
    public class OrderCountBase
    {
        public int? Count { get; set; }
    }
}
