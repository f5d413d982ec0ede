/*
 * Defines scan types as enum members whose DescriptionAttribute carries a numeric code string, and
 * reads that code back through reflection. The codes do not follow member order and several
 * repeat. An enum member's integer value is therefore not its code, and a code does not map back
 * to a single member.
 */
using System;
using System.ComponentModel;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 扫描类型
    /// </summary>
    public class ScanTypeHelper
    {
        /// <summary>
        /// 扫描类型
        /// </summary>
        public enum EnumScanType
        {
            /// <summary>
            /// These pairs share a code: 发件扫描 and 装袋扫描 are both "02", 到件扫描 and 拆袋扫描 are both "03",
            /// 问题件扫描 and 自提件扫描 are both "07", and 海外代发货图片 and 发件图片 are both "100".
            /// </summary>
            [Description("01")]
            收件扫描,
            [Description("02")]
            发件扫描,
            [Description("03")]
            到件扫描,
            [Description("04")]
            派件扫描,
            [Description("05")]
            签收扫描,
            [Description("02")]
            装袋扫描,
            [Description("03")]
            拆袋扫描,
            [Description("07")] 
            问题件扫描,
            [Description("07")]
            自提件扫描,
            [Description("08")]
            留仓扫描,
            [Description("09")]
            转单扫描,
            [Description("10")]
            业务员揽件扫描,
            [Description("12")]
            称重收件扫描,
            [Description("13")]
            发车扫描,
            [Description("14")]
            到车扫描,
            [Description("15")]
            代收付款扫描,
            [Description("16")]
            航空发件扫描,
            [Description("17")]
            航空到件扫描,
            [Description("18")]
            海外代发货收件,
            [Description("19")]
            海外代发货异常拒收,
            [Description("20")]
            称重发件扫描,
            [Description("21")]
            海外代发货仓库上架扫描,
            [Description("22")]
            中途发车,
            [Description("23")]
            业务员接单,
            [Description("24")]
            退件扫描,
            [Description("28")]
            电子标签号上传,
            [Description("30")]
            称重到件扫描,
            [Description("94")]
            录单表子单数据,
            [Description("95")]
            录单数据上传短信易信状态,
            [Description("96")]
            录单数据上传,
            [Description("97")]
            面单发放扫描,
            [Description("99")]
            签收图片路径存储,
            [Description("98")]
            问题件图片路径存储,
            [Description("100")]
            海外代发货图片,
            [Description("100")]
            发件图片
        }

        /// <summary>
        /// 获取一个具体枚举项的自定义描述
        /// </summary>
        /// <param name="enumSubitem"></param>
        /// <returns></returns>
        public static String GetEnumDescription(Enum enumSubitem)
        {
            // The field is looked up by the name ToString returns, so enumSubitem must be a single
            // named member. For EnumScanType.留仓扫描 the result is "08".
            string enumName = enumSubitem.ToString();

            System.Reflection.FieldInfo fieldInfo = enumSubitem.GetType().GetField(enumName);

            object[] obj = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // A member without a DescriptionAttribute returns its own name instead of a code.
            if (obj == null || obj.Length == 0)
            {
                return enumName;
            }
            DescriptionAttribute description = (DescriptionAttribute)obj[0];
            return description.Description;
        }


    }
}
