using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>通用扩展：空值判断，枚举特性</summary>
    public static class Extensions
    {
        /// <summary>null、DBNull 或空字符串</summary>
        public static bool IsNull(this object obj) => obj == null || obj is DBNull || (obj is string s && s.Length == 0);

        /// <summary>不是 null、DBNull 或空字符串</summary>
        public static bool IsNotNull(this object obj) => !IsNull(obj);

        /// <summary>不是 null 也不是空字符串</summary>
        public static bool IsNotNullAndEmpty(this string value) => !string.IsNullOrEmpty(value);

        /// <summary>不是 null 也不是空字符串</summary>
        public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

        /// <summary>枚举值上的特性</summary>
        public static T GetAttr<T>(this Enum value) where T : Attribute
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttributes(typeof(T), false).Cast<T>().FirstOrDefault();
        }

        /// <summary>枚举值的 Description，没有时为名称</summary>
        public static string GetDescription(Enum value) => value.GetAttr<DescriptionAttribute>()?.Description ?? value.ToString();

        /// <summary>枚举类型的每个值及其 Description</summary>
        public static List<NameValue> GetDescription(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>()
                .Select(e => new NameValue { Name = e.ToString(), Value = Convert.ToInt32(e), Description = GetDescription(e) })
                .ToList();
        }
    }
}
