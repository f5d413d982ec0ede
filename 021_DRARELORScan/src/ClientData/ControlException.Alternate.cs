/*
 * Defines an exception that carries, beyond the base message, the Windows Forms control it
 * concerns, an integer error code and a flag on whether a message box should be shown. All three
 * are plain settable properties with no checks, so a thrower sets them before throwing and a
 * catcher reads them back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DRARELOR.Scan.ClientData
{
    public class ControlException : Exception
    {
        public Control Control
        {
            // NoInlining keeps each accessor a real method call rather than being folded into its
            // callers.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.control;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.control = value;
            }
        }

        public int ErrCode
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.errCode;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.errCode = value;
            }
        }

        public bool ShowMsgBox
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showMsgBox;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.showMsgBox = value;
            }
        }

        private bool showMsgBox = false;

        /// <summary>
        /// ErrCode reads 2 unless a caller sets it, and ShowMsgBox likewise starts false.
        /// </summary>
        private int errCode = 2;

        /// <summary>
        /// Stays null until set; nothing here requires a control.
        /// </summary>
        private Control control;
    }
}
