using System;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Conversion the forms call on cell values (dr["RN"].ToInt()).</summary>
    public static class ObjectExtensions
    {
        public static int ToInt(this object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
