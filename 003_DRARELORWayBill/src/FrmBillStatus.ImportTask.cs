/*
 * Small static helpers cast an untyped argument to one WinForms or DevExpress type, then set one
 * property, read one collection or call one method. BillImportTask bundles a worker thread, a list
 * of bill codes and the last code handled, all behind plain accessors. BillCodeMatcher pairs a
 * position with a shared BillCodeBatch, so that MatchesBillCode can act as a predicate over status
 * records. A matcher needs BillContext and Index assigned before MatchesBillCode is called.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmBillStatus : BaseForm
    {
        /// <summary>
        /// The accessors do no locking, so any access to these fields from more than one thread is
        /// coordinated only by callers.
        /// </summary>
        private class BillImportTask
        {
            private Thread workerThread;

            private string lastBillCode;

            /// <summary>
            /// Stays null until a caller assigns a list.
            /// </summary>
            public List<string> BillCodes;

            public Thread GetWorkerThread()
            {
                return workerThread;
            }

            public void SetWorkerThread(Thread a)
            {
                workerThread = a;
            }

            public string GetLastBillCode()
            {
                return lastBillCode;
            }

            public void SetLastBillCode(string a)
            {
                lastBillCode = a;
            }
        }

        /// <summary>
        /// Matchers hold a reference to this batch, not a copy, so later changes to billCodeList
        /// are seen by every matcher that shares it.
        /// </summary>
        private sealed class BillCodeBatch
        {
            public List<string> billCodeList;
        }

        private sealed class BillCodeMatcher
        {
            /// <summary>
            /// Must lie between 0 and billCodeList.Count - 1, or the lookup in MatchesBillCode
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            public int Index;

            public BillCodeBatch BillContext;

            /// <summary>
            /// For example, with billCodeList ["A1", "B2"] and Index 1, a record whose BillCode is
            /// "B2" returns true and one with "b2" returns false.
            /// </summary>
            internal bool MatchesBillCode(DrarelorBillStatus drarelorBillEntityExtend)
            {
                return StringEquals(GetBillCode(drarelorBillEntityExtend), BillContext.billCodeList[Index]);
            }

            /// <summary>
            /// Throws InvalidCastException when a is not an DrarelorBillStatus, and
            /// NullReferenceException when a is null.
            /// </summary>
            internal static object GetBillCode(object a)
            {
                return ((DrarelorBillStatus)a).BillCode;
            }

            internal static bool StringEquals(object a, object b)
            {
                // String == compares by value, ordinally and case-sensitively, so two nulls
                // compare equal and null never equals a non-null string.
                return (string)a == (string)b;
            }
        }

        /// <summary>
        /// Like every helper below, this throws InvalidCastException when the argument has the
        /// wrong type, and NoInlining stops the JIT from inlining it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object a)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)a).Buttons;
        }

        /// <summary>
        /// AddRange appends the buttons in array order after any buttons already in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object a, object b)
        {
            ((EditorButtonCollection)a).AddRange((EditorButton[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object a)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)a).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object a, object b)
        {
            ((ComboBoxItemCollection)a).AddRange((object[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object a, TextEditStyles b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)a).TextEditStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object a, bool b)
        {
            ((DevExpress.XtraEditors.BaseEdit)a).TabStop = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object a, AnchorStyles b)
        {
            ((Control)a).Anchor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoPopDelay(object a, int b)
        {
            ((DevExpress.Utils.ToolTipController)a).AutoPopDelay = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer size of the form comes out
        /// larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, Size b)
        {
            ((Form)a).ClientSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object a, bool b)
        {
            ((Form)a).MinimizeBox = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object a, FormWindowState b)
        {
            ((Form)a).WindowState = b;
        }

        /// <summary>
        /// Each call adds one more subscription, so calling it twice makes the handler run twice on
        /// every close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object a, object b)
        {
            ((Form)a).FormClosing += (FormClosingEventHandler)b;
        }

        /// <summary>
        /// EndInit ends an initialization started by BeginInit on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinishInitialization(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }

        /// <summary>
        /// Passing true runs any pending layout at once, while false only clears the suspension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        /// <summary>
        /// Forces layout to run now, even when no layout is pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((Control)a).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((DevExpress.XtraEditors.XtraForm)a).ResumeLayout(b);
        }
    }
}
