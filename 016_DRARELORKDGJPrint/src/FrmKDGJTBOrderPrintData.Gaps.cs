using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJBSModel.CS.TBOrder;
using DRARELOR.KDGJModel.CS.Search;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 淘宝订单打印：设计器代码所建控件的声明、构造、打开时的载入和订单查询，
    /// 按 .GridChecks/.MenuHandlers/.PrintButtons/.CallProxies 的调用与 .CallProxies 的调用代理(查询条件、寄件人、打印状态、订单状态、表格列)写成
    /// </summary>
    public partial class FrmKDGJTBOrderPrintData
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnExport2003Excel;
        private DevExpress.XtraBars.BarButtonItem btnExport2007Excel;
        private DevExpress.XtraBars.BarButtonItem btnExportCSV;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem brtnPrintPTMD;
        private DevExpress.XtraBars.BarButtonItem brtnPrintDZMD;
        private DevExpress.XtraBars.BarButtonItem brtn_CXDY;
        private DevExpress.XtraBars.BarButtonItem btnUpdateDrarelorPrintMark;
        private DevExpress.XtraBars.BarButtonItem btnDeleteBill;
        private DevExpress.XtraBars.BarButtonItem btnSetSenderInfo;
        private DevExpress.XtraBars.BarSubItem btnImport;
        private DevExpress.XtraBars.BarButtonItem btnImportExcel;
        private DevExpress.XtraBars.BarButtonItem btnImportFreeExcel;
        private DevExpress.XtraBars.BarButtonItem btnAddBill;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.GridControl cbOrderState;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tspCopyCellText;
        private ToolStripMenuItem tspSelectAll;
        private ToolStripMenuItem tspChooseUnBillCodeRecord;
        private ToolStripMenuItem tspUnSelectAll;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tspOpenElecFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tspNotePad;
        private ToolStripMenuItem tspCalculator;
        private ToolStripMenuItem tspbtnSetFont;
        private ToolStripMenuItem tspCheckNetWork;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tspBuyPrinterFromJD;
        private ToolStripMenuItem tspBuyPrinterFromTaoBao;
        private ToolStripMenuItem tspBuyPrinterFromBrateLix;
        private ToolStripMenuItem tspBuildBarCode;
        private GridView gridViewBills;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private ProgressBar prbMessage;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private CommonModule.UserControl.PageCtrl pageCtrl1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cbmShop;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit cbmPrintState;
        private DevExpress.XtraEditors.LabelControl lblPrintState;
        private DevExpress.XtraEditors.ComboBoxEdit cbmOrderState;
        private DevExpress.XtraEditors.LabelControl lblOrderState;
        private DevExpress.XtraEditors.ComboBoxEdit cbmExpress;
        private DevExpress.XtraEditors.LabelControl lblExpress;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit txtOrders;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit txtStartData;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txtEndData;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtRecName;
        private DevExpress.XtraEditors.TextEdit txtRecPhone;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private AlertControl alertControl1;
        private DevExpress.XtraBars.BarButtonItem btnRefreshBill;
        private DevExpress.XtraEditors.LabelControl labelControl6;

        /// <summary>当前页的订单(表格一行一单，按订单号找回)</summary>
        private List<DrarelorTBOrderPrintBillEntity> pageOrders = new List<DrarelorTBOrderPrintBillEntity>();
        /// <summary>更新大头笔时选中的订单</summary>
        private List<DrarelorTBOrderPrintBillEntity> bigPenOrders;
        /// <summary>当前店铺的发件人</summary>
        private ZpaAddressLibraryResult shopSender;
        /// <summary>授权店铺(平台名_店铺名 对应店铺Id)</summary>
        protected List<StoreInfoResultModel> StoreInfoResultModelList = new List<StoreInfoResultModel>();
        private DrarelorElecUserInfoEntity ExpressCodeInfo;
        /// <summary>默认发件人(联系人里默认的寄件人)，订单没有寄件人时用它</summary>
        private DrarelorUserEntity defaultSenderEntity;

        public FrmKDGJTBOrderPrintData()
        {
            InitializeComponent();
        }

        private void FrmKDGJTBOrderPrintData_Load(object sender, EventArgs e)
        {
            try
            {
                ExpressCodeInfo = (DrarelorElecUserInfoEntity)GetElecUserInfoEntity();
                GetDrarelorOrderInfos(cbmShop);
                StoreInfoResultModelList = (ShopInfos ?? new List<DrarelorShopInfo>()).Select(s => new StoreInfoResultModel
                {
                    Id = s.ShopId,
                    StoreName = s.ShopName,
                    PlatformNo = s.PaltformId,
                    PlatformName = s.PaltformName,
                    UserName = s.UserName
                }).ToList();
                LoadExpressNames();
                LoadSenderCustomers();
                txtStartData.DateTime = GetNow().Date.AddDays(-7);
                txtEndData.DateTime = GetNow().Date;
                SetPageCtrlPageSize(pageCtrl1, 100);
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 面单公司：同步下来的快递公司，第一项为空(不限)
        /// </summary>
        private void LoadExpressNames()
        {
            List<BaseExpressEntity> data = new BaseExpressManager(DBConHelper.DbHelper).GetList<BaseExpressEntity>();
            AddComboBoxItem(GetComboBoxItems(GetComboBoxProperties(cbmExpress)), "");
            foreach (BaseExpressEntity item in data)
            {
                AddComboBoxItem(GetComboBoxItems(GetComboBoxProperties(cbmExpress)), GetExpressName(item));
            }
        }

        /// <summary>
        /// 默认寄件人：联系人里既是默认又是寄件人的第一个
        /// </summary>
        private void LoadSenderCustomers()
        {
            List<DrarelorUserEntity> user = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(
                new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
            defaultSenderEntity = user.FirstOrDefault();
        }

        /// <summary>
        /// 查询按钮：从第一页查
        /// </summary>
        private void QueryOrder()
        {
            pageCtrl1.PageIndex = 1;
            Load_QueryData();
        }

        /// <summary>
        /// 按查询条件向服务器要当前页的淘宝订单，补上默认寄件人，显示打印状态和订单状态的中文，填表格
        /// </summary>
        private void Load_QueryData()
        {
            if (!IsSplashWaitFormVisible(splashScreenManager1))
            {
                ShowSplashWaitForm(splashScreenManager1);
            }
            SetSplashWaitFormCaption(splashScreenManager1, "正在查询,请稍后...");
            SetSplashWaitFormDescription(splashScreenManager1, "(若数据多建议缩小时间范围)");
            try
            {
                OrderSearchModel input = new OrderSearchModel();
                if (StringNotEquals(GetControlText(txtStartData), ""))
                {
                    SetSearchStartTime(input, ParseDateTime(GetControlText(txtStartData)).ToString("yyyy-MM-dd 00:00:00"));
                    SetSearchEndTime(input, ParseDateTime(GetControlText(txtEndData)).ToString("yyyy-MM-dd 23:59:59"));
                }
                SetSearchCrmId(input, GetCustomerId());
                SetSearchUserNick(input, GetCurrentUserName());
                SetSearchStatus(input, Equals(GetComboBoxSelectedItem(cbmPrintState), "已打印") ? 2 : 1);
                SetSearchOrderStatus(input, GetOrderStatus(GetComboBoxSelectedItem(cbmOrderState)));
                SetSearchStoreId(input, GetGoodsNM());
                string orders = (string)TrimString(GetControlText(txtOrders));
                if (IsNullOrEmpty(orders))
                {
                    SetSearchType(input, 0);
                }
                else
                {
                    SetSearchType(input, IsCheckEditChecked(checkEdit2) ? 2 : 1);
                    SetSearchMailNo(input, SplitString(ReplaceString(orders, "\r", ""), new[] { '\n', ',' }));
                }
                SetSearchSendCompany(input, GetComboBoxSelectedItem(cbmExpress) == null ? "" : GetComboBoxSelectedItem(cbmExpress).ToString());
                SetSearchRecName(input, TrimString(GetControlText(txtRecName)));
                SetSearchRecPhone(input, TrimString(GetControlText(txtRecPhone)));
                SetSearchPageIndex(input, GetPageCtrlPageIndex(pageCtrl1));
                SetSearchPageSize(input, GetPageCtrlPageSize(pageCtrl1));
                SetSearchAti(input, BaseSystemInfo.Ati);
                SetSearchUserIp(input, BaseSystemInfo.UserIp);
                SetSearchPlatform(input, "TaoBao");

                string data = (string)EncodeBase64("UTF-8", SerializeObject(input));
                var postData = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("action", "GetDrarelorTBOrderPageList"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", GenerateTimeStamp(new DateCheck(), 0).ToString()),
                    new KeyValuePair<string, string>("sign", (string)TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };
                var result = new HttpUtil().HttpPostStringSync<StandardResult<DrarelorTBOrderPrintBillEntity>>(BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ", postData);
                if (result != null && GetResultStatus(result))
                {
                    SetPageCtrl(pageCtrl1, GetPageCtrlPageIndex(pageCtrl1), GetResultCount(result), GetPageCtrlPageSize(pageCtrl1));
                    pageOrders = result.data ?? new List<DrarelorTBOrderPrintBillEntity>();
                    foreach (DrarelorTBOrderPrintBillEntity item in pageOrders)
                    {
                        if (defaultSenderEntity != null && IsNullOrEmpty(GetBillSendMan(item)))
                        {
                            SetBillSendMan(item, GetUserRealname(defaultSenderEntity));
                            SetBillSendPhone(item, ConcatThree(GetUserMobile(defaultSenderEntity), " ", GetUserTelePhone(defaultSenderEntity)));
                            SetBillSendProvince(item, GetUserProvince(defaultSenderEntity));
                            SetBillSendCity(item, GetUserCity(defaultSenderEntity));
                            SetBillSendCounty(item, GetUserCounty(defaultSenderEntity));
                            SetBillSendAddress(item, GetUserAddress(defaultSenderEntity));
                        }
                        if (StringEquals(GetBillPrintStatus(item), "1"))
                        {
                            SetBillPrintStatus(item, "未打印");
                        }
                        else if (StringEquals(GetBillPrintStatus(item), "2"))
                        {
                            SetBillPrintStatus(item, "已打印");
                        }
                        SetBillOrderStatus(item, GetBillOrderStatusName(item));
                    }
                }
                else
                {
                    pageOrders = new List<DrarelorTBOrderPrintBillEntity>();
                    ShowAlert(alertControl1, this, new AlertInfo(AppMessage.MSG0000, (string)ConcatTwo("获取远程订单异常:", result == null ? "" : GetResultMsg(result))));
                }
                BindOrders();
            }
            catch (Exception ex)
            {
                ShowAlert(alertControl1, this, new AlertInfo(AppMessage.MSG0000, (string)ConcatFour("网络异常 请重新操作:", GetExceptionMessage(ex), " ", GetExceptionStackTrace(ex))));
            }
            if (IsSplashWaitFormVisible(splashScreenManager1))
            {
                CloseSplashWaitForm(splashScreenManager1);
            }
        }

        /// <summary>
        /// 表格：勾选列 Check，其余列为订单的各项(中文列名，.GridChecks/.MenuHandlers 按 Check、订单号、大头笔取值)
        /// </summary>
        private void BindOrders()
        {
            DataTable table = new DataTable();
            AddTableColumn(GetTableColumns(table), "Check", GetTypeFromHandle(typeof(bool).TypeHandle));
            string[] columns = { "Id", "买家昵称", "订单号", "运单号", "大头笔", "打印状态", "订单状态", "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址", "发件人姓名", "发件电话", "发件省份", "发件城市", "发件区县", "发件详细地址", "下单时间", "付款时间", "物流公司", "买家备注" };
            foreach (string column in columns)
            {
                AddTableColumn(GetTableColumns(table), column, GetTypeFromHandle(typeof(string).TypeHandle));
            }
            foreach (DrarelorTBOrderPrintBillEntity item in pageOrders)
            {
                DataRow row = (DataRow)NewTableRow(table);
                SetRowValue(row, "Check", false);
                SetRowValue(row, "Id", GetBillId(item) ?? "");
                SetRowValue(row, "买家昵称", GetBillNickname(item) ?? "");
                SetRowValue(row, "订单号", GetBillOrderNumber(item));
                SetRowValue(row, "运单号", GetBillCode(item));
                SetRowValue(row, "大头笔", GetBillBigPen(item) ?? "");
                SetRowValue(row, "打印状态", GetBillPrintStatus(item));
                SetRowValue(row, "订单状态", GetBillOrderStatus(item));
                SetRowValue(row, "收件人姓名", GetBillReceiveMan(item));
                SetRowValue(row, "收件电话", GetBillReceivePhone(item));
                SetRowValue(row, "收件省份", GetBillReceiveProvince(item));
                SetRowValue(row, "收件城市", item.RECEIVE_CITY);
                SetRowValue(row, "收件区县", item.RECEIVE_COUNTY);
                SetRowValue(row, "收件人详细地址", item.RECEIVE_ADDRESS);
                SetRowValue(row, "发件人姓名", GetBillSendMan(item));
                SetRowValue(row, "发件电话", item.SEND_PHONE);
                SetRowValue(row, "发件省份", item.SEND_PROVINCE);
                SetRowValue(row, "发件城市", item.SEND_CITY);
                SetRowValue(row, "发件区县", item.SEND_COUNTY);
                SetRowValue(row, "发件详细地址", item.SEND_ADDRESS);
                SetRowValue(row, "下单时间", item.ORDER_DATE);
                SetRowValue(row, "付款时间", item.PAY_DATE);
                SetRowValue(row, "物流公司", item.EXPRESS_NAME);
                SetRowValue(row, "买家备注", item.REMARK);
                table.Rows.Add(row);
            }
            cbOrderState.DataSource = table;
            gridViewBills.PopulateColumns();
            gridViewBills.Columns["Id"].Visible = false;
            gridViewBills.Columns["Check"].Width = 22;
            gridViewBills.Columns["Check"].OptionsColumn.ShowCaption = false;
            gridViewBills.Columns["Check"].Fixed = FixedStyle.Left;
            foreach (GridColumn column in gridViewBills.Columns)
            {
                column.OptionsColumn.AllowEdit = column.FieldName == "Check";
            }
        }

        private static bool IsTaskFaulted(Task task)
        {
            return task.IsFaulted;
        }

        private static object GetTaskException(Task task)
        {
            return task.Exception == null ? null : task.Exception.GetBaseException();
        }

        private static int GetProgressBarValue(ProgressBar bar)
        {
            return bar.Value;
        }

        private static void SetProgressBarValue(ProgressBar bar, int value)
        {
            bar.Value = Math.Min(value, bar.Maximum);
        }

        /// <summary>
        /// 更新大头笔和发件人(后台线程)：按当前发件人和各单的收件地址取大头笔，成功取到的一并交给服务器
        /// </summary>
        private void PrintCheckedOrders(List<OrderBigPenModel> printOrderSendlist, ref int tempCount)
        {
            foreach (DrarelorTBOrderPrintBillEntity item in bigPenOrders)
            {
                Invoke(new Action(IncrementProgress));
                if (shopSender == null)
                {
                    continue;
                }
                string remark = ApiDataAccessHelper.GetRemaike(
                    string.Join(",", shopSender.SenderProvince, shopSender.SenderCity, shopSender.SenderCountry), shopSender.SenderTown + shopSender.SenderAddr,
                    string.Join(",", item.RECEIVE_PROVINCE, item.RECEIVE_CITY, item.RECEIVE_COUNTY), item.RECEIVE_ADDRESS);
                if (string.IsNullOrEmpty(remark))
                {
                    continue;
                }
                printOrderSendlist.Add(new OrderBigPenModel
                {
                    OrderCode = item.ORDER_NUMBER,
                    BigPen = remark,
                    SendAddress = shopSender.SenderTown + shopSender.SenderAddr,
                    SendCity = shopSender.SenderCity,
                    SendProvince = shopSender.SenderProvince,
                    SendCounty = shopSender.SenderCountry,
                    SendMan = shopSender.SenderName,
                    SendPhone = shopSender.SenderPhone,
                    Ati = BaseSystemInfo.Ati,
                    UserIp = BaseSystemInfo.UserIp,
                    StoreId = GetGoodsNM(),
                    Platform = "TaoBao",
                    CrmId = BaseSystemInfo.CUSTOMERID,
                    UserNick = BaseSystemInfo.CurrentUserName
                });
                tempCount++;
            }
            if (tempCount <= 0)
            {
                throw new Exception("获取失败，请设置发件人信息 并 检查您的所有省市区地址是否正确，并保证网络畅通。");
            }
            StandardResult result = TBClientHelp.UpdateTBOrderBigPen(printOrderSendlist, "");
            if (!result.status)
            {
                throw new Exception("获取大头笔失败,失败原因:" + result.msg);
            }
            AppMsg.ShowTipForm(result.msg, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 更新大头笔结束：出错时报出，否则重新查询(服务器的答复已在后台线程提示)
        /// </summary>
        private void OnPrintTaskCompleted(Task task)
        {
            Invoke(new Action(() =>
            {
                if (IsTaskFaulted(task))
                {
                    CheckTask(task);
                    return;
                }
                bindData();
            }));
        }

        /// <summary>
        /// 淘宝订单交给订单电子面单打印窗体(FrmOrderPrintDataDZMD)的订单对象
        /// </summary>
        private static List<DrarelorOrderPrintBillEntity> ToOrderPrintBills(List<DrarelorTBOrderPrintBillEntity> list)
        {
            return list.Select(o => new DrarelorOrderPrintBillEntity
            {
                OrderNumber = o.ORDER_NUMBER, BillCode = o.BILLCODE, BigPen = o.BIG_PEN, ExpressId = o.EXPRESS_ID, PrintStatus = o.PRINT_STATUS,
                SendMan = o.SEND_MAN, SendPhone = o.SEND_PHONE, SendProvince = o.SEND_PROVINCE, SendCity = o.SEND_CITY, SendCounty = o.SEND_COUNTY, SendAddress = o.SEND_ADDRESS,
                ReceiveMan = o.RECEIVE_MAN, ReceivePhone = o.RECEIVE_PHONE, ReceiveProvince = o.RECEIVE_PROVINCE, ReceiveCity = o.RECEIVE_CITY, ReceiveCounty = o.RECEIVE_COUNTY, ReceiveAddress = o.RECEIVE_ADDRESS,
                Remark = o.REMARK
            }).ToList();
        }

        private void CheckAll(GridView gridView)
        {
            for (int i = 0; i < gridView.RowCount; i++)
            {
                gridView.SetRowCellValue(i, gridView.Columns["Check"], true);
            }
        }

        private void UnCheckAll(GridView gridView)
        {
            for (int i = 0; i < gridView.RowCount; i++)
            {
                gridView.SetRowCellValue(i, gridView.Columns["Check"], false);
            }
        }

        private void SetGridFont(GridView view, Font font)
        {
            view.Appearance.Row.Font = font;
            view.Appearance.HeaderPanel.Font = font;
        }

        private void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            ControlGraphicsInfoArgs args = null;
            RepositoryItemCheckEdit edit = new RepositoryItemCheckEdit();
            CheckEditViewInfo info = edit.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = edit.CreatePainter() as CheckEditPainter;
            if (info != null)
            {
                info.EditValue = Checked;
                info.Bounds = r;
                info.PaintAppearance.ForeColor = Color.Black;
                info.CalcViewInfo(g);
                args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            }
            painter.Draw(args);
            if (args != null)
            {
                args.Cache.Dispose();
            }
        }
    }
}
