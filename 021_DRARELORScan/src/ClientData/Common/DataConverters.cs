using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>实体类型的可读写公共属性（有缓存）</summary>
    public static class DataTableConverter
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _props = new ConcurrentDictionary<Type, PropertyInfo[]>();

        public static PropertyInfo[] GetPropertyInfos<T>() => GetPropertyInfos(typeof(T));

        public static PropertyInfo[] GetPropertyInfos(Type type) =>
            _props.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).ToArray());
    }

    /// <summary>把查询结果（列名 = 属性名，不区分大小写）填成实体</summary>
    public static class DataReaderConverter
    {
        /// <summary>第一行；没有行时为 default</summary>
        public static T FillSingle<T>(IDataReader reader) where T : new()
        {
            return reader.Read() ? BuildEntity<T>(ReadRow(reader)) : default;
        }

        /// <summary>所有行</summary>
        public static List<T> Fill<T>(IDataReader reader) where T : new()
        {
            var list = new List<T>();
            while (reader.Read()) list.Add(BuildEntity<T>(ReadRow(reader)));
            return list;
        }

        private static Dictionary<string, object> ReadRow(IDataReader reader)
        {
            var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            return row;
        }

        /// <summary>按属性名取值并转换类型；取不到或转换不了的属性保持默认值</summary>
        public static T BuildEntity<T>(IDictionary<string, object> values) where T : new()
        {
            var entity = new T();
            if (values == null) return entity;
            var dic = values as Dictionary<string, object>;
            if (dic == null || !Equals(dic.Comparer, StringComparer.OrdinalIgnoreCase))
                dic = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
            foreach (var p in DataTableConverter.GetPropertyInfos<T>())
            {
                if (!dic.TryGetValue(p.Name, out var v) || v == null || v is DBNull) continue;
                try
                {
                    p.SetValue(entity, ConvertTo(v, p.PropertyType));
                }
                catch (Exception) { }
            }
            return entity;
        }

        private static object ConvertTo(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string s ? Enum.Parse(target, s, true) : Enum.ToObject(target, Convert.ToInt64(value));
            if (target == typeof(bool) && value is string b) return b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (target == typeof(Guid)) return Guid.Parse(value.ToString());
            var converter = TypeDescriptor.GetConverter(target);
            if (value is string str && converter.CanConvertFrom(typeof(string))) return converter.ConvertFromInvariantString(str);
            return Convert.ChangeType(value, target);
        }
    }
}
