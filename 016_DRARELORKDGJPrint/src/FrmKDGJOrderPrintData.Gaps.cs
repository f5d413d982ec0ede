using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJModel.CS.Search;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单打印：其余各部分调用、未见于各部分的构造、刷新与取值方法(写自调用处)
    /// </summary>
    public partial class FrmKDGJOrderPrintData
    {
        /// <summary>
        /// 勾选的订单(submitPrintBills 填，BindListData 按它重新勾选，ShowExportOrderBillImage 导出它们)
        /// </summary>
        private List<DrarelorOrderPrintBillEntity> checkedOrders = new List<DrarelorOrderPrintBillEntity>();

        /// <summary>
        /// 面单图片的模板路径(ShowExportOrderBillImage 交给 FrmExportOrderBillImage)
        /// </summary>
        private string billImageTemplatePath;

        /// <summary>
        /// 为真时查询与打印后只重绑本地列表；各部分都不把它设为真
        /// </summary>
        private bool onlyRebindLocal;

        /// <summary>
        /// 窗体构造方法
        /// </summary>
        public FrmKDGJOrderPrintData()
        {
            InitializeComponent();
            _baseExpressManager = new BaseExpressManager(DBConHelper.DbHelper);
            _baseTemplateManager = new BaseTemplateManager(DBConHelper.DbHelper);
            // the condition clearQueryCondition resets to
            cmdStr = " 1=1 ";
        }

        /// <summary>
        /// 刷新页面控件的文本信息：授权平台、默认发件人、转单动作，查询时间为近 7 天(同淘宝订单打印)
        /// </summary>
        protected void UpdateControlText()
        {
            LoadPlatformStores(BaseSystemInfo.UserBigName);
            LoadDefaultReceivingUser();
            LoadExpressLinks();
            dateEdit1.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            dateEdit2.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            ControlGraphicsInfoArgs drawArgs = null;
            RepositoryItemCheckEdit check = new RepositoryItemCheckEdit();
            CheckEditViewInfo info = check.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = check.CreatePainter() as CheckEditPainter;
            if (info != null)
            {
                info.EditValue = Checked;
                info.Bounds = r;
                info.PaintAppearance.ForeColor = Color.Black;
                info.CalcViewInfo(g);
                drawArgs = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            }
            painter.Draw(drawArgs);
            if (drawArgs != null)
            {
                drawArgs.Cache.Dispose();
            }
        }

        private void SetGridFont(GridView view, Font font)
        {
            view.Appearance.Row.Font = font;
            view.Appearance.HeaderPanel.Font = font;
        }

        /// <summary>
        /// 面单类型与授权平台(本程序由 DrarelorElecBillOrderHelper 请求)
        /// </summary>
        private static class DrarelorElecBillHelper
        {
            public static List<DrarelorOrderTypeItem> GetDrarelorOrderType(string isassign, DrarelorElecUserInfoEntity userInfo, ref string msg)
            {
                return DrarelorElecBillOrderHelper.GetDrarelorOrderType(isassign, userInfo, ref msg);
            }

            /// <summary>
            /// 客户的订单平台(平台名，无店铺)
            /// </summary>
            public static List<StoreInfoResultModel> GetDrarelorOrdePlatForm(string customerId, int type, out string msg)
            {
                List<string> platforms = DrarelorElecBillOrderHelper.GetDrarelorOrdePlatForm(customerId, out msg);
                return (platforms ?? new List<string>()).Select(p => new StoreInfoResultModel { PlatformName = p, StoreName = "" }).ToList();
            }
        }
    }
}
