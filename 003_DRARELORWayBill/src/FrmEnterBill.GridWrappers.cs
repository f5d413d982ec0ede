/*
 * Thin static wrappers that let the entry screen handle grid and wait-form objects passed around
 * as plain object. Each one casts its argument to the concrete DevExpress or WinForms type and
 * makes a single call. A summary format change walks GetBandedViewColumns, GetBandedColumnByName,
 * GetColumnSummary and GetColumnSummaryItem, each result feeding the next, then ends in
 * SetSummaryDisplayFormat.
 */
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// NoInlining keeps every wrapper a separate call, so an argument of the wrong type raises
        /// InvalidCastException inside the wrapper rather than at the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((GridControl)grid).DataSource = dataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandedViewColumns(object view)
        {
            return ((BandedGridView)view).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandedColumnByName(object columns, object name)
        {
            return ((BandedGridColumnCollection)columns)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnSummary(object column)
        {
            return ((GridColumn)column).Summary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnSummaryItem(object summary, int index)
        {
            // The index is zero-based into the column's summary items, and an index past the end
            // throws.
            return ((GridColumnSummaryItemCollection)summary)[index];
        }

        /// <summary>
        /// DisplayFormat is a composite format applied to the summary value, so "Sum={0:0.00}"
        /// shows 12.5 as Sum=12.50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSummaryDisplayFormat(object summaryItem, object format)
        {
            ((GridSummaryItem)summaryItem).DisplayFormat = (string)format;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDictionaryCount(object dictionary)
        {
            return ((global::System.Collections.Generic.Dictionary<string, int>)dictionary).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((global::System.Windows.Forms.Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFocusedRowIndex(object view)
        {
            return ((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedDataSourceRowIndex();
        }

        /// <summary>
        /// MoveBy shifts focus relative to the current row, so -1 moves one row up and 1 moves one
        /// row down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveViewBy(object view, int delta)
        {
            ((global::DevExpress.XtraGrid.Views.Base.ColumnView)view).MoveBy(delta);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSplashVisible(object manager)
        {
            return ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).IsSplashFormVisible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWaitIndicator(object manager)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).ShowWaitForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessPendingEvents()
        {
            // Pumps queued window messages so a freshly shown wait form can paint while the UI
            // thread is busy; other event handlers may also run before this returns.
            global::System.Windows.Forms.Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaitCaption(object manager, object caption)
        {
            ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).SetWaitFormCaption((string)caption);
        }
    }
}
