using DevExpress.Office.Utils;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer
    {
        private class BillCheckWorker
        {
            private System.Threading.Thread workerThread;
            private string statusText;
            public System.Collections.Generic.List<string> pendingCodes;
            public System.Threading.Thread Worker
            {
                get { return workerThread; }
                set { workerThread = value; }
            }
            public string Status
            {
                get { return statusText; }
                set { statusText = value; }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object a, object b)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)a).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemAutoHeight(object a, bool b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).AutoHeight = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object a, object b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).Name = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemReadOnly(object a, bool b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).ReadOnly = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckedValue(object a, object b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)a).ValueChecked = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUncheckedValue(object a, object b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)a).ValueUnchecked = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemCaption(object a, object b)
        {
            ((DevExpress.XtraBars.BarItem)a).Caption = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemDescription(object a, object b)
        {
            ((DevExpress.XtraBars.BarItem)a).Description = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDownloadIcon()
        {
            return DRARELOR.WayBill.Properties.Resources.download1;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemGlyph(object a, object b)
        {
            ((DevExpress.XtraBars.BarItem)a).Glyph = (System.Drawing.Image)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemId(object a, int b)
        {
            ((DevExpress.XtraBars.BarItem)a).Id = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemName(object a, object b)
        {
            ((DevExpress.XtraBars.BarItem)a).Name = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipAutoPopDelay(object a, int b)
        {
            ((DevExpress.Utils.ToolTipController)a).AutoPopDelay = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipRoundRadius(object a, int b)
        {
            ((DevExpress.Utils.ToolTipController)a).RoundRadius = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).AllowDrop = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b)
        {
            return ((System.Resources.ResourceManager)a).GetObject((string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object a, object b)
        {
            ((System.Windows.Forms.Form)a).Icon = (System.Drawing.Icon)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserInfo(object a, object b)
        {
            ((DotNet.WinForm.BaseForm)a).UserInfo = (DotNet.Utilities.BaseUserInfo)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object a, object b)
        {
            ((System.Windows.Forms.Form)a).FormClosing += (System.Windows.Forms.FormClosingEventHandler)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((DevExpress.XtraEditors.XtraForm)a).ResumeLayout(b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartupCheck()
        {
            Bootstrap.EmbeddedAssemblyLoader.EnsureInstalled();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSiteArea(object a)
        {
            return DRARELOR.WayBill.Utilities.CommonValidate.GetCurrentSiteArea((string)a);
        }
    }
}
