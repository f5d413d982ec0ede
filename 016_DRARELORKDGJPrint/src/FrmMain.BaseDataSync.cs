/*
 * Forwards three base-data sync requests (area, template, bill match) to static methods on
 * FrmSynchronous and returns their success flags unchanged. It also lets loosely typed arguments
 * add or update a parameter through BaseParameterManager. The helpers keep no state, so they can
 * be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using DotNet.Business;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Synchronous;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmMain : BaseForm
    {
        [Serializable]
        private sealed partial class bu
        {
            /// <summary>
            /// NoInlining stops the JIT from folding each wrapper into its caller, so every call
            /// keeps its own stack frame.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SyncArea()
            {
                return FrmSynchronous.SyncAreaMain();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SyncTemplete()
            {
                return FrmSynchronous.SyncTempleteMain();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SyncBillMatch()
            {
                return FrmSynchronous.SyncDRARELORBillMatchMain();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int UpdateOrAddParameter(object parameterManager, object categoryCode, object parameterId, object parameterCode, object parameterContent, bool flag)
            {
                // Every object argument is cast directly, so a value of the wrong type throws
                // InvalidCastException. A null manager throws NullReferenceException. Null strings
                // pass through as null, and the int result is returned as given.
                return ((BaseParameterManager)parameterManager).UpdateOrAddParameter((string)categoryCode, (string)parameterId, (string)parameterCode, (string)parameterContent, flag);
            }
        }
    }
}
