/*
 * Attribute holding an order number and a title, both set by named arguments where it is applied.
 */
using System;

namespace DRARELOR.Scan.ClientData.Models
{
    //扫描列格式化
    public class CsvColumnLabelAttribute : Attribute
    {
        private int _order;
        private string _title;

        /// <summary>
        /// Stays zero when the attribute is applied without setting it.
        /// </summary>
        public int Order { get => _order; set => _order = value; }
        public string Title { get => _title; set => _title = value; }
    }
}
