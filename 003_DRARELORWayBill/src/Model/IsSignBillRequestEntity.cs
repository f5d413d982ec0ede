/*
 * Wraps a deserialized Success payload as its only top-level property.
 */
namespace DRARELOR.WayBill.Model
{
    public class IsSignBillRequestEntity
    {
        public Success Success { get; set; }
    }
}
