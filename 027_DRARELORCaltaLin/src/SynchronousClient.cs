/*
 * Converts a list of objects into a DataTable, taking the public properties of the first element
 * as columns and loading one row per element.
 */
using System.Collections;
using System.Reflection;
using System.Data;
namespace DRARELOR.CaltaLin
{
    public class SynchronousClient
    {
      /// <summary>
      /// IList转换成DataTable
      /// </summary>
      /// <param name="list"></param>
      /// <returns></returns>
      public static DataTable ToDataTable(IList list)
      {
        DataTable result = new DataTable();
        // An empty list yields a table with no columns and no rows.
        if (list.Count > 0)
        {
          // Columns come only from the first element's runtime type and are added by name alone,
          // so each column has the default string type.
          PropertyInfo[] propertys = list[0].GetType().GetProperties();
          foreach (PropertyInfo pi in propertys)
          {
            result.Columns.Add(pi.Name);
          }

          for (int i = 0; i < list.Count; i++)
          {
            ArrayList tempList = new ArrayList();
            foreach (PropertyInfo pi in propertys)
            {
              object obj = pi.GetValue(list[i], null);
              tempList.Add(obj);
            }
            object[] array = tempList.ToArray();
            // Passing true accepts the changes, so loaded rows are left Unchanged.
            result.LoadDataRow(array, true);
          }
        }
        return result;
      }
    }
}
