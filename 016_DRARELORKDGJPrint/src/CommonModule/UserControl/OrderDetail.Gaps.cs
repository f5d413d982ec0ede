using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 单票基本信息(海外购订单打印下方的订单详情)：设计代码(OrderDetail.InitializeComponent.cs)里 OrderDetail.cs 未声明的控件，
    /// 省市区与保存代码(OrderDetail.AreasAndSave.cs)用的控件，订单窗体调用的 BindData 及设计代码挂上的事件
    /// </summary>
    public partial class OrderDetail
    {
        private XtraTabPage xTabPage1;
        private XtraTabPage xTabPage2;
        private XtraTabPage xTabPage3;
        private LabelControl ShopID;
        private LabelControl TID;
        private LabelControl OrderDate;
        private LabelControl SendDate;
        private LabelControl ExpressName;
        private LabelControl PrintDate;
        private LabelControl PayDate;
        private LabelControl PrintCounts;
        private LabelControl BuyerMessage;
        private LabelControl PaymentDisplay;
        private LabelControl lbCollectionMoney;
        private LabelControl lbTopayMoney;
        private TextEdit txtRecMan;
        private TextEdit txtRecPhone;
        private TextEdit txtRecMoblie;
        private TextEdit txtRecCompany;
        private TextEdit txtRecTown;
        private MemoEdit txtRecAdderss;
        private TextEdit txtSendMan;
        private TextEdit txtSendPhone;
        private TextEdit txtSendMoblie;
        private TextEdit txtSendCompany;
        private TextEdit txtSendTown;
        private MemoEdit txtSendAddress;
        private TextEdit txtCollectionMoney;
        private TextEdit txtTopayMoney;
        private TextBox txtRemark;
        private ComboBoxEdit cbxOrderType;
        private ComboBox cbxRecProvince;
        private ComboBox cbxRecCity;
        private ComboBox cbxRecCounty;
        private ComboBox cbxSendProvince;
        private ComboBox cbxSendCity;
        private ComboBox cbxSendCounty;

        /// <summary>订单窗体设计代码设置的条数</summary>
        public int ItemCount { get; set; }

        /// <summary>订单窗体设计代码设置的订单列表</summary>
        public List<DrarelorNewOrderPrintBillEntity> OrderList { get; set; }

        /// <summary>订单窗体设计代码挂上的选择变化事件</summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// 显示一张订单：订单信息、收发件信息(省市区选上订单的)、商品及第一件商品的图片
        /// </summary>
        /// <param name="order">订单</param>
        /// <param name="orderCode">订单编号</param>
        public void BindData(DrarelorNewOrderPrintBillEntity order, string orderCode = "")
        {
            if (order == null)
            {
                return;
            }
            OrderData = order;
            label4.Text = order.NICKNAME;
            label5.Text = string.IsNullOrEmpty(order.TID) ? orderCode : order.TID;
            label6.Text = order.ORDERDATE;
            label7.Text = order.SEND_DATE;
            label8.Text = order.EXPRESS_NAME;
            label9.Text = order.PRINTDATE;
            label10.Text = order.getPrintStatusName();
            label11.Text = "";
            label12.Text = order.PRINT_COUNTS;
            label13.Text = order.BIGPEN;

            txtRecMan.Text = order.REC_MAN;
            txtRecPhone.Text = order.REC_MOBILE;
            txtRecMoblie.Text = order.REC_PHONE;
            txtRecCompany.Text = order.REC_COMPANY;
            txtRecTown.Text = order.REC_TOWN;
            txtRecAdderss.Text = order.REC_ADDRESS;
            txtSendMan.Text = order.SEND_MAN;
            txtSendPhone.Text = order.SEND_MOBILE;
            txtSendMoblie.Text = order.SEND_PHONE;
            txtSendCompany.Text = order.SEND_COMPANY;
            txtSendTown.Text = order.SEND_TOWN;
            txtSendAddress.Text = order.SEND_ADDRESS;
            txtCollectionMoney.Text = order.COLLECTION_MONEY;
            txtTopayMoney.Text = order.TOPAY_MONEY;
            txtRemark.Text = order.BUYER_MESSAGE;
            int orderType;
            cbxOrderType.SelectedIndex = int.TryParse(order.ORDERTYPE, out orderType) && orderType < cbxOrderType.Properties.Items.Count ? orderType : 0;
            cbxOrderType_SelectedIndexChanged(cbxOrderType, EventArgs.Empty);

            BindAreaInfo(cbxRecProvince, cbxSendProvince);
            SelectArea(cbxRecProvince, order.REC_PROVINCE);
            SelectArea(cbxRecCity, order.REC_CITY);
            SelectArea(cbxRecCounty, order.REC_COUNTY);
            SelectArea(cbxSendProvince, order.SEND_PROVINCE);
            SelectArea(cbxSendCity, order.SEND_CITY);
            SelectArea(cbxSendCounty, order.SEND_COUNTY);

            gridControl1.DataSource = order.GoodInfo ?? new List<DrarelorNewGoodsInfoEntity>();
            xTabPage3.PageVisible = order.GoodInfo != null && order.GoodInfo.Count > 0;
            ShowGoodsPicture(order.GoodInfo != null && order.GoodInfo.Count > 0 ? order.GoodInfo[0] : null);

            // 已打印的订单不能再改
            btoSave.Visible = isPrint != 1 && order.PRINT_STATUS != "3";
        }

        /// <summary>
        /// 下拉框里选上名称相同的地区(没有则不选)
        /// </summary>
        private static void SelectArea(ComboBox box, string fullName)
        {
            List<BaseAreaEntity> areas = box.DataSource as List<BaseAreaEntity>;
            BaseAreaEntity area = areas == null || string.IsNullOrEmpty(fullName) ? null : areas.FirstOrDefault(a => a.FullName == fullName);
            box.SelectedIndex = area == null ? -1 : areas.IndexOf(area);
        }

        private void ShowGoodsPicture(DrarelorNewGoodsInfoEntity goods)
        {
            pictureEdit1.Image = null;
            if (goods == null || string.IsNullOrEmpty(goods.PIC_PATH))
            {
                return;
            }
            try
            {
                pictureEdit1.Image = goods.PIC_PATH.StartsWith("http") ? ImageExtensions.GetImageFromNet(goods.PIC_PATH) : Image.FromFile(goods.PIC_PATH);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 保存修改：界面上的收发件信息写回订单，交服务端修改
        /// </summary>
        private void SaveOrder()
        {
            DrarelorNewOrderPrintBillEntity order = OrderData;
            order.REC_MAN = txtRecMan.Text;
            order.REC_MOBILE = txtRecPhone.Text;
            order.REC_PHONE = txtRecMoblie.Text;
            order.REC_COMPANY = txtRecCompany.Text;
            order.REC_PROVINCE = cbxRecProvince.Text;
            order.REC_CITY = cbxRecCity.Text;
            order.REC_COUNTY = cbxRecCounty.Text;
            order.REC_TOWN = txtRecTown.Text;
            order.REC_ADDRESS = txtRecAdderss.Text;
            order.SEND_MAN = txtSendMan.Text;
            order.SEND_MOBILE = txtSendPhone.Text;
            order.SEND_PHONE = txtSendMoblie.Text;
            order.SEND_COMPANY = txtSendCompany.Text;
            order.SEND_PROVINCE = cbxSendProvince.Text;
            order.SEND_CITY = cbxSendCity.Text;
            order.SEND_COUNTY = cbxSendCounty.Text;
            order.SEND_TOWN = txtSendTown.Text;
            order.SEND_ADDRESS = txtSendAddress.Text;
            order.COLLECTION_MONEY = txtCollectionMoney.Text;
            order.TOPAY_MONEY = txtTopayMoney.Text;
            StandardResult<DrarelorQueryUpdateInfo> result = NewOnLineClientHelp.NewOrderModifyInfo(new DrarelorModifyInfo
            {
                type = "1",
                operateType = "3",
                operateTypeName = "修改",
                createRealname = BaseSystemInfo.CurrentNickName,
                createUsername = BaseSystemInfo.CurrentUserName,
                orderInfo = JsonConvert.SerializeObject(new List<DrarelorNewOrderPrintBillEntity> { order })
            });
            XtraMessageBox.Show(result.status && (result.data == null || !result.data.Any()) ? "保存成功" : "保存失败," + result.msg,
                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void cbxRecProvince_KeyDown(object sender, KeyEventArgs e)
        {
            // 设计代码挂上了这个事件，没有文件写它做什么
        }

        /// <summary>
        /// 订单类型：代收货款显示代收金额，到付订单显示到付金额，其余都不显示
        /// </summary>
        private void cbxOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbCollectionMoney.Visible = txtCollectionMoney.Visible = cbxOrderType.SelectedIndex == 1;
            lbTopayMoney.Visible = txtTopayMoney.Visible = cbxOrderType.SelectedIndex == 3;
        }

        /// <summary>
        /// 点商品行显示它的图片
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gridView1.CalcHitInfo(e.X, e.Y);
            if (hitInfo.InRow)
            {
                ShowGoodsPicture(gridView1.GetRow(hitInfo.RowHandle) as DrarelorNewGoodsInfoEntity);
            }
        }
    }
}
