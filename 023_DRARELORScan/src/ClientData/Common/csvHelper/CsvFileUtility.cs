/*
 * Writes lists of objects to comma-separated text files and reads them back, using reflection over
 * the public instance properties that carry CsvColumnLabelAttribute. CustGetProperty picks those
 * properties once per type, orders them by the attribute's Order and caches the list, so the
 * writer and the reader share one column order. The writer emits a header of Title values, then
 * one row per object with each cell wrapped in tabs and quoted when needed. The reader skips the
 * header, splits rows on commas, trims tabs and spaces, and converts each cell back to its
 * property's type. Both sides use Encoding.Default.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Common.csvHelper
{
    public class CsvFileUtility
    {
        /// <summary>
        ///     该方法用于保存数据至CSV文件中
        /// </summary>
        /// <typeparam name="T">List内对象的类型，需要注意传进去的对象中，列名改如何定义。需要实现自己的CsvColumnLabelAttribute特性类</typeparam>
        /// <param name="dataList">待保存的数据</param>
        /// <param name="filePath">csv文件的路径</param>
        /// <returns></returns>
        public static bool SaveDataToCSVFile<T>(List<T> dataList, string filePath) where T : class
        {
            // A null or empty list returns false and no file is written.
            if (dataList == null || dataList.Count == 0) return false;
            var result = true;
            var str = new StringBuilder();
            var colStr = new StringBuilder();
            var rowstr = new StringBuilder();
            StreamWriter sw = null;
            var properties = CustGetProperty(typeof(T));
            try
            {
                for (var i = 0; i < properties.Count; i++)
                {
                    var csvColumnLabelAttribute =
                        properties[i].GetCustomAttributes(typeof(CsvColumnLabelAttribute), true).FirstOrDefault() as
                            CsvColumnLabelAttribute;
                    if (csvColumnLabelAttribute != null) colStr.Append(csvColumnLabelAttribute.Title);
                    colStr.Append(",");
                }

                // Drops the trailing comma, so titles A and B give "A,B," and then "A,B". With no
                // labelled properties the builder is empty, Remove throws, and the catch turns
                // that into a false result.
                colStr.Remove(colStr.Length - 1, 1);

                str.AppendLine(colStr.ToString());

                for (var i = 0; i < dataList.Count; i++)
                {
                    var model = dataList[i];
                    rowstr.Clear();
                    for (var j = 0; j < properties.Count; j++)
                    {
                        object obj = null;
                        var property = properties[j];
                        var value = property.GetValue(dataList[i]);

                        if (property != null && value != null)
                        {
                            // Nullable types are unwrapped so that int? converts as Int32. Enums
                            // go through Enum.Parse on the value's text instead of
                            // Convert.ChangeType.
                            var type = GetNullAbleProperty(property.PropertyType);
                            if (type.BaseType.Name.Equals("Enum"))
                                obj = Enum.Parse(type, value.ToString());
                            else
                                obj = Convert.ChangeType(value, type);
                        }

                        if (j == 0)
                        {
                            // Every cell is framed by tabs: 123 becomes "\t123\t", and "a,b"
                            // becomes a quoted cell because it holds a comma. A null value becomes
                            // two bare tabs, which the reader trims to nothing.
                            rowstr.Append(EscapeCsvCell('\t' + (obj != null ? obj.ToString() : null) + "\t"));
                        }
                        else
                        {
                            rowstr.Append(",");
                            rowstr.Append(EscapeCsvCell('\t' + (obj != null ? obj.ToString() : null) + "\t"));
                        }
                    }

                    str.AppendLine(rowstr.ToString());
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                if (sw != null) sw.Dispose();
            }

            // File.WriteAllText replaces any existing file at filePath.
            File.WriteAllText(filePath, str.ToString(), Encoding.Default);
            return result;
        }

        /// <summary>
        ///     读取 SaveDataToCSVFile 写出的 CSV 文件（首行为列名，列按 CsvColumnLabel 的顺序），文件不存在时为 null
        /// </summary>
        public static List<T> GetDataFromCSV<T>(string filePath) where T : class, new()
        {
            // A missing file gives null, while a file holding only the header gives an empty list.
            if (!File.Exists(filePath)) return null;
            var properties = CustGetProperty(typeof(T));
            var list = new List<T>();
            var lines = File.ReadAllLines(filePath, Encoding.Default);
            for (var i = 1; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i])) continue;
                // Cells map to properties by position. A short row leaves the remaining properties
                // at their defaults, and extra cells are ignored.
                var cells = lines[i].Split(',');
                var model = new T();
                for (var j = 0; j < properties.Count && j < cells.Length; j++)
                {
                    var text = cells[j].Trim('\t', ' ');
                    // An empty cell leaves the property at its default, which matches the two tabs
                    // the writer emits for a null value.
                    if (text.Length == 0) continue;
                    var type = GetNullAbleProperty(properties[j].PropertyType);
                    var value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type);
                    properties[j].SetValue(model, value);
                }
                list.Add(model);
            }
            return list;
        }

        //定义一个静态字典
        private static readonly ConcurrentDictionary<Type, List<PropertyInfo>> classProperty = new ConcurrentDictionary<Type, List<PropertyInfo>>();

        /// <summary>
        /// Returns the labelled properties of a type in column order, building the list on first
        /// use and reusing the cached list afterwards. Under concurrent first calls the factory may
        /// run more than once, but one result is kept.
        /// </summary>
        private static List<PropertyInfo> CustGetProperty(Type type)
        {
            return classProperty.GetOrAdd(type, key =>
            {
                var pros = type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (pros == null) return null;

                var xml = new Dictionary<int, PropertyInfo>();
                foreach (var p in pros)
                {
                    var csvColumnLabelAttribute = p.GetCustomAttributes(typeof(CsvColumnLabelAttribute), true).FirstOrDefault() as CsvColumnLabelAttribute;
                    // Dictionary.Add throws ArgumentException when two properties share an Order.
                    // Because the throw happens inside the GetOrAdd factory, nothing is cached for
                    // that type.
                    if (csvColumnLabelAttribute != null)
                        xml.Add(csvColumnLabelAttribute.Order, p);
                }

                // Sorts ascending by Order: properties with Order 3, 1 and 2 become columns one,
                // two and three.
                return xml.OrderBy(i => i.Key).Select(i => i.Value).ToList();
            });
        }

        private static string EscapeCsvCell(string text)
        {
            // Text is quoted only when it contains a comma, double quote, CR or LF. Embedded
            // quotes are doubled, so a"b becomes "a""b".
            if (text == null || text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 返回基础类型名称，比如int?，该方法不返回Int32?，而是返回Int32
        /// </summary>
        public static Type GetNullAbleProperty(Type propertyType)
        {
            var type = propertyType;

            // int? yields Int32, while a non-nullable type such as string is returned unchanged.
            if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                type = new NullableConverter(propertyType).UnderlyingType;

            return type;
        }

    }
}
