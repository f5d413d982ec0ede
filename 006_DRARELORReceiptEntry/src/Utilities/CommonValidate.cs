/*
 * Two input helpers for the entry forms: one strips unwanted characters from a DevExpress text
 * editor using the patterns in ValidateUtil, and one tells whether a bill code already has a row
 * in an in-memory table of unsigned bills.
 */
using DotNet.Utilities;
using DRARELOR.ReceiptEntry.Model;
using System.Data;
using System.Linq;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class CommonValidate
    {
        /// <summary>
        /// Only TextEdit controls are changed, and text that is blank after trimming is left as it
        /// is. With isFilterNumber everything but digits is removed; otherwise everything but
        /// letters, digits and CJK ideographs is removed.
        /// </summary>
        public static void FilterSpecialChar(Control control, bool isFilterNumber = false)
        {
            if (control is TextEdit)
            {
                TextEdit txt = control as TextEdit;
                if (txt.Text.Trim().Length > 0)
                {
                    string filterStr;
                    if (isFilterNumber)
                    {
                        filterStr = ValidateUtil.FilterNumber(txt.Text.Trim());
                    }
                    else
                    {
                        filterStr = ValidateUtil.FilterChar(txt.Text.Trim());
                    }
                    if (filterStr.Length > 0)
                    {
                        // The filter returns the unwanted characters joined together, and each of
                        // them is removed: "AB-12" without number filtering loses "-" and
                        // becomes "AB12".
                        txt.Text = filterStr.Aggregate(txt.Text, (s, c) => s.Replace(c.ToString(), ""));
                        // The caret is placed past the end of the rewritten text with nothing
                        // selected, and is then scrolled into view.
                        txt.SelectionStart = txt.Text.Length + 10;
                        txt.SelectionLength = 0;
                        txt.ScrollToCaret();
                    }
                }
            }
        }

        /// <summary>
        ///  检查此单号是否标记为未签收，有则提示
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static bool IsExistUnSignList(string billCode, DataTable tableUnSign)
        {
            // Single quotes are doubled so that a code such as O'1 stays inside the quoted literal
            // of the DataTable.Select filter. billCode must not be null, because Replace is called
            // on it.
            var es = tableUnSign.Select(string.Format("{0}='{1}'", DRARELOR_SIGNEntity.FieldBILL_CODE, billCode.Replace("'", "''")));
            if (es.Any())
            {
                return true;
            }
            return false;
        }
    }
}
