using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DotNet.IService;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入淘宝数据
    /// </summary>
    public partial class FrmImportTaoBaoData : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 线程组
        /// </summary>
        private class BillCodeBatch
        {
            /// <summary>
            /// 异步线程对象
            /// </summary>
            public System.Threading.Thread Worker { get; set; }
            /// <summary>
            /// 消息
            /// </summary>
            public string Message { get; set; }
            /// <summary>
            /// 单号集合
            /// </summary>
            public List<string> Items;
        }
    }
}
