using System.Data;
using DRARELOR.WayBill.Utilities;

// Stand-in for the SunCreation framework's BLL factory, written from this code's calls: one shared instance per BLL type.
namespace SunCreation.Framework.Function
{
    public static class BLLFactory<T> where T : class, new()
    {
        public static readonly T Instance = new T();
    }
}

namespace DRARELOR.WayBill
{
    /// <summary>The locally saved bills (DRARELOR_BILL) by bill code.</summary>
    public class DRARELOR_BILL_BLL
    {
        public DataTable GetEntityList(string[] billCodes) { return CommonValidate.GetLocalBillByCode(billCodes); }
    }

    /// <summary>The locally saved sub-bills (DRARELOR_BILL_SUB) of the given bills.</summary>
    public class DRARELOR_BILL_SUB_BLL
    {
        public DataTable GetDrarelorBillList(string[] billCodes) { return CommonValidate.GetLocalSubBill(billCodes); }
    }
}
