using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 本地打印数据：其余各部分调用、未见于 FrmLocalPrintData.CallProxies.cs 的表格与取值方法
    /// </summary>
    public partial class FrmLocalPrintData
    {
        /// <summary>
        /// 查询条件及其参数(SetSqlWhere 设置，Bind 使用)
        /// </summary>
        protected string cmdStr;
        protected IDbDataParameter[] dbParameters;

        /// <summary>
        /// 已排入打印的运单(查询后按订单号自动勾选)
        /// </summary>
        private List<DrarelorPrintBillEntity> queuedPrintBills = new List<DrarelorPrintBillEntity>();

        /// <summary>
        /// 获取大头笔：分批检查的任务(键 用户编号_批次)、已检查的运单、应检查和已检查的条数
        /// </summary>
        private readonly Hashtable CheckBillManager = new Hashtable();
        private readonly List<DrarelorPrintBillEntity> PrintBillEntities = new List<DrarelorPrintBillEntity>();
        private int BillCodeCount;
        private int BillCodeIndex;

        public FrmLocalPrintData()
        {
            InitializeComponent();
            // 店铺下拉框(查询、导入、新增前必选；列表的店铺列按店铺编号显示店铺名)
            GetDrarelorOrderInfos(cmbShop);
            // 打开时按空条件查询
            Load += btnReset_Click;
        }

        /// <summary>
        /// 新一轮检查前清掉上一轮的任务和结果
        /// </summary>
        private void ResholveQueryResult()
        {
            CheckBillManager.Clear();
            PrintBillEntities.Clear();
        }

        /// <summary>
        /// 上传一批本地订单(UpdateDrarelorPrintBillState)，返回服务端列出的未成功订单；失败时 flag 为 false、meg 为原因
        /// </summary>
        private Task<List<result>> UploadLocalOrdersAsync(List<DrarelorPrintBillEntity> batch, ref bool flag, ref string meg)
        {
            bool uploaded;
            string message;
            List<result> failed = UpdateDrarelorPrintBillState(batch, out uploaded, out message);
            if (!uploaded)
            {
                flag = false;
                meg = message;
            }
            return Task.FromResult(failed);
        }

        /// <summary>
        /// 计数查询的结果：记录数
        /// </summary>
        private int pagingPage(DataTable countTable, int pageSize)
        {
            return countTable.Rows.Count == 0 ? 0 : Convert.ToInt32(countTable.Rows[0][0]);
        }

        internal static object GetHitColumn(object c) { return ((GridHitInfo)c).Column; }
        internal static object GetColumnFieldName(object c) { return c == null ? null : ((GridColumn)c).FieldName; }
        internal static bool IsInRow(object c) { return ((GridHitInfo)c).InRow; }
        internal static bool IsInRowCell(object c) { return ((GridHitInfo)c).InRowCell; }
        internal static bool ToBoolean(object c) { return Convert.ToBoolean(c); }
        internal static object ObjectToString(object c) { return c == null ? null : c.ToString(); }
    }
}
