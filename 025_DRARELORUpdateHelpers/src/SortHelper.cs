/*
 * Sorts a list of FileEntity in place by version, from lowest to highest, with quicksort. Each
 * pass takes the middle element as the pivot and moves two indices inward from just outside the
 * range, swapping elements that sit on the wrong side. It then recurses on both sides. Versions
 * are compared as System.Version, so "1.10" ranks above "1.9", and text that does not parse as a
 * version throws.
 */
using System;
using System.Collections.Generic;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 集合排序
    /// </summary>
    public static class SortHelper
    {
        /// <summary>
        /// 快速排序
        /// </summary>
        /// <param name="arry"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        public static void QuickSort(this List<FileEntity> arry, int left, int right)
        {
            if (left < right)
            {
                // The pivot entity is read once, and only its Version string is compared
                // afterwards.
                FileEntity middle = arry[(left + right) / 2];
                int leftIndex = left - 1;
                int rightIndex = right + 1;

                while (true)
                {
                    // This scan stops at the first element that is not lower than the pivot, or at
                    // right.
                    while (new Version(arry[++leftIndex].Version) < new Version(middle.Version)) { if (leftIndex >= right) { break; } }
                    // This scan stops at the first element that is not higher than the pivot, or
                    // at index 0.
                    while (new Version(arry[--rightIndex].Version) > new Version(middle.Version) && rightIndex > 0) { }
                    if (leftIndex >= rightIndex)
                    {
                        break;
                    }
                    FileEntity temp = arry[leftIndex];
                    arry[leftIndex] = arry[rightIndex];
                    arry[rightIndex] = temp;
                }
                // Both recursive ranges exclude the meeting point, so each call works on a shorter
                // range and the recursion ends when left is no longer below right.
                QuickSort(arry, left, leftIndex - 1);
                QuickSort(arry, rightIndex + 1, right);
            }
        }
    }
}
