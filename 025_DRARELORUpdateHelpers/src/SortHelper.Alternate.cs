/*
 * Sorts the FileEntity list in place, in ascending order of Version parsed as System.Version. It
 * works by quicksort over the inclusive index range left to right, using the middle element as the
 * pivot.
 */
using System.Collections.Generic;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    public static class SortHelper
    {
        public static void QuickSort(this List<FileEntity> arry, int left, int right)
        {
            if (left >= right)
            {
                return;
            }
            // Only the pivot's Version is used in comparisons. With left 0 and right 4, the pivot
            // sits at index 2.
            var temp = arry[(left + right) / 2];
            //基数
            int i = left - 1;
            int j = right + 1;
            while (true)
            {
                while (new System.Version(arry[++i].Version) < new System.Version(temp.Version) && i < right) ;
                while (new System.Version(arry[--j].Version) > new System.Version(temp.Version) && j > 0) ;
                if (i >= j)
                {
                    break;
                }
                var arryone = arry[i];
                arry[i] = arry[j];
                arry[j] = arryone;
            }
            // Elements before i and after j are sorted in the recursive calls, each on a smaller
            // range.
            QuickSort(arry, left, i - 1);
            QuickSort(arry, j + 1, right);
        }
    }
}
