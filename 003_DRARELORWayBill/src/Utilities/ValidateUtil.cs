namespace DRARELOR.WayBill
{
    /// <summary>Number checks of the entry fields.</summary>
    public static class ValidateUtil
    {
        /// <summary>True when the value's text is a decimal number.</summary>
        public static bool IsNumeric(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(value.ToString(), out result);
        }

        /// <summary>True when the text is a whole number.</summary>
        public static bool IsInt(string value)
        {
            int result;
            return int.TryParse(value, out result);
        }

        /// <summary>True when the value's text is a floating-point number.</summary>
        public static bool IsDouble(object value)
        {
            double result;
            return value != null && double.TryParse(value.ToString(), out result);
        }
    }
}
