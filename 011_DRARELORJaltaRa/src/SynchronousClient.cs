/*
 * Converts a list of objects into a DataTable with one string column for each public property of
 * the first item. DateTime values are written in an invariant "yyyy-MM-dd HH:mm:ss" form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 同步数据类(下载)
    /// </summary>
    public class SynchronousClient
    {
      

        public static DataTable ToDataTable(IList list)
        {
            DataTable dt = new DataTable();
            // An empty list returns a table with no columns and no rows.
            if (list.Count > 0)
            {
                // Properties are read from the first item only, so every later item is read
                // through those same property definitions.
                var props = list[0].GetType().GetProperties();
                foreach (var p in props)
                {
                    // Columns added by name alone are typed as string, so every value is stored as
                    // text.
                    dt.Columns.Add(p.Name);
                }
                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    object value = null;
                    foreach (var p in props)
                    {
                        value = p.GetValue(list[i], null);
                        // Both DateTime and nullable DateTime are formatted; a null value stays
                        // null.
                        if (p.PropertyType == typeof(Nullable<DateTime>) || p.PropertyType == typeof(DateTime))
                        {
                            if (value != null)
                                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                        }
                        tempList.Add(value);
                    }
                    object[] array = tempList.ToArray();
                    // The table has no primary key, so LoadDataRow always appends a new row and
                    // marks it unchanged.
                    dt.LoadDataRow(array, true);
                }
            }


            return dt;
        }
        




    }
}
