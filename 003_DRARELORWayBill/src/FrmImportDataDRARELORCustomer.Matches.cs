/*
 * Matches imported shipment rows, waybill entities and reported error records by bill code. Each
 * matcher carries the code it compares against in a public field, which must be set before its
 * predicate is called. Waybill entities are compared exactly, while error records are compared
 * after every ordinary space is removed from both sides. ImportCursor reads its code from column 5
 * of row i of a DataTable kept in a ChooseTableHolder, so several cursors can share one table
 * while each points at its own row. BillCodeSelector maps entities and error records to their bill
 * code or error text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using ICSharpCode.SharpZipLib.Tar;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using OrderSDK;
using Platform.API;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Resources;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Compares an entity's BILL_CODE with tempBillCode exactly: ordinal, case-sensitive and
        /// with no space removal, so "A 1" does not match "A1".
        /// </summary>
        private sealed class BillCodeMatcher
        {
            public string tempBillCode;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesBillCode(DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend drarelorBillEntityExtend)
            {
                // Uses string ==, so two null codes count as equal and a null never equals a
                // non-null code; nothing on this path throws on null.
                return AreEqualStrings(GetBillCode(drarelorBillEntityExtend), tempBillCode);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetBillCode(object a)
            {
                return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)a).BILL_CODE;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AreEqualStrings(object a, object b)
            {
                // Both operands are typed string, so == is the string value comparison, not
                // reference equality.
                return (string)a == (string)b;
            }
        }
        [System.Serializable]
        private sealed class BillCodeSelector
        {
            /// <summary>
            /// The class keeps no instance state, so this one shared instance can serve every
            /// selection call.
            /// </summary>
            public static readonly FrmImportDataDRARELORCustomer.BillCodeSelector instance = new FrmImportDataDRARELORCustomer.BillCodeSelector();
            /// <summary>
            /// Static, so a single delegate value is shared by every use of the class rather than
            /// held per instance.
            /// </summary>
            public static System.Func<DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend, string> billCodeSelector;
            public static System.Func<DRARELOR.WayBill.Model.ApplicationErrorInfo, string> errorInfoSelector;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string SelectBillCode(DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend p)
            {
                // Reads BILL_CODE through the DRARELOR_BILLEntity base type, so any extended entity
                // is accepted.
                return (string)GetBillCodeOf(p);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string SelectErrorInfo(DRARELOR.WayBill.Model.ApplicationErrorInfo p)
            {
                return (string)GetErrorInfoOf(p);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetBillCodeOf(object a)
            {
                return ((DRARELOR.WayBill.Model.DRARELOR_BILLEntity)a).BILL_CODE;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetErrorInfoOf(object a)
            {
                // Returns the ErrorInfo text rather than the bill code, for building lists of
                // error messages.
                return ((DRARELOR.WayBill.Model.ApplicationErrorInfo)a).ErrorInfo;
            }
        }
        /// <summary>
        /// Both predicates compare the same way. For example, an error BillCode of "12 34 5" and a
        /// tempBill of "1234 5" both become "12345" and match.
        /// </summary>
        private sealed class NetSignMatcher
        {
            public string tempBill;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesBillIgnoringSpaces(DRARELOR.WayBill.Model.ApplicationErrorInfo p)
            {
                // Replace removes only the plain space character, so a tab or non-breaking space
                // still makes codes differ. A null BillCode or null tempBill throws
                // NullReferenceException at Replace.
                return AreStringsEqual(RemoveSpacesFromText(GetBillCodeFromError(p), " ", ""), RemoveSpacesFromText(tempBill, " ", ""));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesErrorBillSpaceless(DRARELOR.WayBill.Model.ApplicationErrorInfo p)
            {
                return AreStringsEqual(RemoveSpacesFromText(GetBillCodeFromError(p), " ", ""), RemoveSpacesFromText(tempBill, " ", ""));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetBillCodeFromError(object a)
            {
                return ((DRARELOR.WayBill.Model.ApplicationErrorInfo)a).BillCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveSpacesFromText(object a, object b, object c)
            {
                // Replacing with an empty string deletes every occurrence of b; every caller here
                // passes a single space and an empty string.
                return ((string)a).Replace((string)b, (string)c);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AreStringsEqual(object a, object b)
            {
                return (string)a == (string)b;
            }
        }
        /// <summary>
        /// Does the same space-insensitive comparison as NetSignMatcher, but keeps its own tempBill
        /// so the two can look for different codes at the same time.
        /// </summary>
        private sealed class ErrorBillMatcher
        {
            public string tempBill;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesErrorBillPrimary(DRARELOR.WayBill.Model.ApplicationErrorInfo p)
            {
                return AreErrorStringsEqual(RemoveSpacesFromValue(GetErrorBillCode(p), " ", ""), RemoveSpacesFromValue(tempBill, " ", ""));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesErrorBillSecondary(DRARELOR.WayBill.Model.ApplicationErrorInfo p)
            {
                return AreErrorStringsEqual(RemoveSpacesFromValue(GetErrorBillCode(p), " ", ""), RemoveSpacesFromValue(tempBill, " ", ""));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetErrorBillCode(object a)
            {
                return ((DRARELOR.WayBill.Model.ApplicationErrorInfo)a).BillCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveSpacesFromValue(object a, object b, object c)
            {
                return ((string)a).Replace((string)b, (string)c);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AreErrorStringsEqual(object a, object b)
            {
                return (string)a == (string)b;
            }
        }
        /// <summary>
        /// Holds the chosen import table by reference, so every ImportCursor pointing at this
        /// holder sees whichever table is currently stored, including one stored later.
        /// </summary>
        private sealed class ChooseTableHolder
        {
            public System.Data.DataTable chooseDt;
        }
        /// <summary>
        /// i selects the row and is read on every call, so changing i between calls moves the
        /// comparison to another row without creating a new cursor.
        /// </summary>
        private sealed class ImportCursor
        {
            public int i;
            /// <summary>
            /// Several cursors may hold the same holder, so replacing chooseDt affects all of them
            /// at once.
            /// </summary>
            public FrmImportDataDRARELORCustomer.ChooseTableHolder chooseHolder;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesRowCell(DRARELOR.WayBill.Model.ApplicationErrorInfo applicationErrorInfo)
            {
                // Takes row i, column 5 of chooseDt, converts it with ToString, strips spaces from
                // both sides and compares. A DBNull cell becomes an empty string, which matches
                // only a BillCode that is empty or all spaces. An i outside the row range throws
                // IndexOutOfRangeException, and a null chooseHolder or chooseDt throws
                // NullReferenceException.
                return AreCellValuesEqual(RemoveSpacesFromCell(GetCellAt(GetRowAt(GetRows(chooseHolder.chooseDt), i), 5).ToString(), " ", ""), RemoveSpacesFromCell(GetInfoBillCode(applicationErrorInfo), " ", ""));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetRows(object a)
            {
                return ((System.Data.DataTable)a).Rows;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetRowAt(object a, int b)
            {
                return ((System.Data.DataRowCollection)a)[b];
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetCellAt(object a, int b)
            {
                // Index 5 is the sixth column by position, so reordering the imported columns
                // changes which value is compared.
                return ((System.Data.DataRow)a)[b];
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveSpacesFromCell(object a, object b, object c)
            {
                return ((string)a).Replace((string)b, (string)c);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static dynamic GetInfoBillCode(object a)
            {
                // A null BillCode here makes the Replace in MatchesRowCell throw.
                return ((DRARELOR.WayBill.Model.ApplicationErrorInfo)a).BillCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AreCellValuesEqual(object a, object b)
            {
                return (string)a == (string)b;
            }
        }
    }
}
