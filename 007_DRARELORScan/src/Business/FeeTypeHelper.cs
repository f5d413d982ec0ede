/*
 * Maps fee types to their code strings, which are kept in Description attributes rather than in
 * the enum values. GetEnumDescription reads the attribute through reflection and returns the
 * member name when a member has none.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace DRARELOR.Scan.Business
{
    public class FeeTypeHelper
    {
        /// <summary>
        /// Members take the implicit values 0 to 5 in declaration order, so casting to int gives
        /// the position, not the code; e.g. 扫描费 is 4 but its code is "1006".
        /// </summary>
        public enum EnumFeeType
        {
            /// <summary>
            /// 包号中转费
            /// </summary>
            [Description("1011")]
            包号中转费,

            /// <summary>
            ///中转费报价
            /// </summary>
            [Description("1001")]
            中转费报价,

            /// <summary>
            ///业务员报价
            /// </summary>
            [Description("1004")]
            业务员报价,

            /// <summary>
            ///业务员包号中转费
            /// </summary>
            [Description("1036")]
            业务员包号中转费,

            /// <summary>
            ///扫描费
            /// </summary>
            [Description("1006")]
            扫描费,

            /// <summary>
            ///应收派件费报价
            /// </summary>
            [Description("1007")]
            应收派件费报价,
        }

        public static string GetEnumDescription(Enum enumSubitem)
        {
            string strValue = enumSubitem.ToString();

            // The member name is used to find the matching enum field. An undefined numeric value,
            // such as a cast from 99, has no such field, so GetField returns null and the next
            // line throws.
            FieldInfo fieldinfo = enumSubitem.GetType().GetField(strValue);
            object[] objs = fieldinfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (objs == null || objs.Length == 0)
                return strValue;

            // Only the first Description is used, since the attribute is found without
            // inheritance.
            DescriptionAttribute da = (DescriptionAttribute)objs[0];
            return da.Description;
        }
    }
}
