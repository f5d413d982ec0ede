using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// Writes an entity's columns into an SQLBuilder: each public static string Field* of the entity
    /// type names a column, and the property of the same name (Field excluded) holds its value.
    /// </summary>
    internal static class EntityColumns
    {
        internal static IEnumerable<KeyValuePair<string, object>> Values(object entity)
        {
            Type type = entity.GetType();
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(f => f.FieldType == typeof(string) && f.Name.StartsWith("Field")))
            {
                string column = (string)field.GetValue(null);
                PropertyInfo property = type.GetProperty(field.Name.Substring(5), BindingFlags.Public | BindingFlags.Instance);
                if (string.IsNullOrEmpty(column) || property == null || !property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                Type valueType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (!valueType.IsPrimitive && valueType != typeof(string) && valueType != typeof(decimal) && valueType != typeof(DateTime))
                {
                    continue;
                }
                yield return new KeyValuePair<string, object>(column, property.GetValue(entity, null));
            }
        }

        /// <summary>Sets every column except the skipped ones.</summary>
        internal static void Set(SQLBuilder sb, object entity, params string[] skip)
        {
            foreach (var pair in Values(entity))
            {
                if (skip.Any(s => string.Equals(s, pair.Key, StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                if (pair.Value is DateTime && (DateTime)pair.Value == DateTime.MinValue)
                {
                    continue;
                }
                sb.SetValue(pair.Key, pair.Value);
            }
        }
    }
}
