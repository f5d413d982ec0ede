/*
 * Builds a DataTable by reflection: the first record's public properties become the columns, then
 * each record is read in index order into one row.
 */
using System.Linq;

namespace DRARELOR.TelmeRen
{
    public class SynchronousClient
    {
        #region 将任意类型的List集合转化为DataTable
        //将任意类型的List集合转化为DataTable
        private static System.Data.DataTable ListToDataTable(dynamic list)
        {
            System.Data.DataTable result = new System.Data.DataTable();
            // Count and the indexer bind at run time on the dynamic list.
            if (list.Count > 0)
            {
                System.Reflection.PropertyInfo[] PropertyInfos = list[0].GetType().GetProperties();//得到集合中的所有对象属性

                //对于datatable的每一列进行赋值，定义列名
                foreach (System.Reflection.PropertyInfo pi in PropertyInfos)
                {
                    // Adding a column by name alone gives it the string type.
                    result.Columns.Add(pi.Name);//添加一列
                }

                //将List集合转化为datatable
                for (int j = 0; j < list.Count; j++)
                {
                    System.Collections.ArrayList arr = new System.Collections.ArrayList();
                    for (int i = 0; i < PropertyInfos.Length; ++i)
                    {
                        //逐个取出每一列的值
                        System.Reflection.PropertyInfo pi = PropertyInfos[i];
                        var tempitem = list[j];
                        // Every record is read with the first record's properties, so all records
                        // must share its type.
                        object tempvalue = pi.GetValue(tempitem, null);

                        arr.Add(tempvalue);
                    }

                    // Passing true accepts changes, so rows load as Unchanged.
                    result.LoadDataRow(arr.ToArray(), true);

                }
            }
            
            return result;
        }
        #endregion
    }
}
