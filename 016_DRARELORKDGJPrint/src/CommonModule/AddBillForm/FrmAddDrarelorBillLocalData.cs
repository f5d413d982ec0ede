using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using grproLib;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 本地保存面单数据
    /// </summary>
    public partial class FrmAddDrarelorBillLocalData : BaseForm
    {
        /// <summary>
        /// 声明报表对象
        /// </summary>
        readonly GridppReport GridppReport;

        private bool isEdit;

        List<DrarelorPrintBillEntity> ListRptPrintBillEntity;

        /// <summary>
        /// 查询条件
        /// </summary>
        public string cmdStrCondition;

        readonly DrarelorPrintBillManager drarelorPrintBillM;

        private Dictionary<string, string> imageCache;

        private List<DrarelorPrintBillCompleteEntity> listtemPackBillMessage;

        /// <summary>
        /// 快递公司管理对象
        /// </summary>
        private readonly BaseExpressManager baseExpressManager;

        readonly BaseTemplateManager baseTemplateManager;

        private IContainer components;
        private GroupControl groupBill;
        public SimpleButton btnClearBillCodeAndOrderNumber;
        public TextEdit txtTotalNumber;
        private LabelControl lblTotalNumber;
        public MemoEdit txtRemark;
        public TextEdit txtMoney;
        private LabelControl lblMoney;
        private LabelControl lblRemark;
        private LabelControl lblGoodsName;
        public ComboBoxEdit cmbGoodsName;
        public SimpleButton btnSaveBill;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        public GroupControl groupReceiveMan;
        private SimpleButton btnReceiveMan;
        public ButtonEdit btnReceivePostcode;
        private LabelControl lblReceivePostcode;
        public SimpleButton btnClearReceiveMan;
        public TextEdit txtReceiveCompany;
        private LabelControl lblReceiveCompany;
        public GridLookUpEdit dgvReceiveArea;
        private GridView gridViewReceiveArea;
        public TextEdit txtReceiveAddress;
        public LabelControl lblReceiveAddress;
        public LabelControl lblReceiveArea;
        public TextEdit txtReceivePhone;
        private LabelControl lblReceivePhone;
        public TextEdit txtReceiveMan;
        public LabelControl lblReceiveMan;
        private System.Windows.Forms.Label lblPayType;
        private LabelControl lblShopTitle;
        private RadioButton rdoPayType1;
        private RadioButton rdoPayType0;
        private ComboBoxEdit cmbShop;
        private System.Windows.Forms.Label lblShop;
        public SimpleButton SBColse;
        public SimpleButton simpleButton1;
        private RadioButton rdoPayType3;
        private RadioButton rdoPayType4;
        private SimpleButton btnAction;

        /// <summary>
        /// 面单ID
        /// </summary>
        public string PrintBillId { get; set; }

        /// <summary>
        /// 加载窗体数据
        /// </summary>
        private void FrmAddDrarelorBillLocalData_Load(object sender, EventArgs e)
        {
            BindReceiveAreaDataSource();
            BindShopInfos();
            if (!string.IsNullOrEmpty(SelectedId))
            {
                this.Text = "";
                PrintBillId = SelectedId;
                LoadBillInfo(SelectedId, this.Text);
            }
        }

        public string getStoreId()
        {
            string strStoreId = "";
            var shopInfo = GetSelectOrderInfo(cmbShop);
            if (shopInfo != null)
            {
                strStoreId = shopInfo.ShopId;
            }

            return strStoreId;
        }

        /// <summary>
        /// 绑定收件人所在地区的数据源
        /// </summary>
        private void BindReceiveAreaDataSource()
        {
            try
            {
                var dataTable = dgvReceiveArea.Properties.DataSource as DataTable;
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    return;
                }

                var areaTable = AreaBiz.GetArea(true);
                if (areaTable.Rows.Count > 0)
                {
                    DGVAreaHelp.BindArea(dgvReceiveArea, areaTable, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    dgvReceiveArea.KeyUp += new KeyEventHandler(dgvReceiveArea_KeyUp);
                    dgvReceiveArea.EditValueChanging += new ChangingEventHandler(dgvReceiveArea_EditValueChanging);
                    dgvReceiveArea.Enter += new EventHandler(dgvReceiveArea_Enter);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteMyFile(Name, "BindReceiveAreaDataSource", ex);
            }
        }

        /// <summary>
        /// 绑定店铺信息
        /// </summary>
        private void BindShopInfos()
        {
            GetDrarelorOrderInfos(cmbShop);
        }

        /// <summary>
        /// 加载基本信息
        /// </summary>
        /// <param name="serialID"></param>
        /// <param name="orderNumber"></param>
        private void LoadBillInfo(string serialID, string orderNumber)
        {
            var drarelorPrintBillEntity = this.drarelorPrintBillM.GetObject(serialID);

            if (!string.IsNullOrEmpty(drarelorPrintBillEntity.Surplus2))
            {
                var flag = ShopInfos.Count > 0;
                if (flag)
                {
                    for (int i = 0; i < ShopInfos.Count; i++)
                    {
                        bool bo = ShopInfos[i].ShopId == drarelorPrintBillEntity.Surplus2;
                        if (bo)
                        {
                            cmbShop.EditValue = string.Concat(ShopInfos[i].PaltformName, "_", ShopInfos[i].ShopName);
                            cmbShop.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }

            txtReceiveMan.Text = drarelorPrintBillEntity.ReceiveMan;
            txtReceivePhone.Text = drarelorPrintBillEntity.ReceivePhone;
            txtReceiveCompany.Text = drarelorPrintBillEntity.ReceiveCompany;
            txtReceiveAddress.Text = drarelorPrintBillEntity.ReceiveAddress;
            dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", drarelorPrintBillEntity.ReceiveProvince, drarelorPrintBillEntity.ReceiveCity, drarelorPrintBillEntity.ReceiveCounty).Replace(" ", "");
            btnReceivePostcode.Text = drarelorPrintBillEntity.ReceivePostcode;
            cmbGoodsName.Text = drarelorPrintBillEntity.GoodsName;
            txtTotalNumber.Text = drarelorPrintBillEntity.TotalNumber;
            txtRemark.Text = drarelorPrintBillEntity.Remark;

            if (!string.IsNullOrEmpty(drarelorPrintBillEntity.Surplus4) && drarelorPrintBillEntity.Surplus4.Contains("|0"))
            {
                this.rdoPayType0.Checked = true;
                txtMoney.Text = drarelorPrintBillEntity.TOPAYMENT.ToString();
            }
            if (!string.IsNullOrEmpty(drarelorPrintBillEntity.Surplus4) && drarelorPrintBillEntity.Surplus4.Contains("|3"))
            {
                this.rdoPayType3.Checked = true;
                txtMoney.Text = drarelorPrintBillEntity.TOPAYMENT.ToString();
            }
            if (!string.IsNullOrEmpty(drarelorPrintBillEntity.Surplus4) && drarelorPrintBillEntity.Surplus4.Contains("|4"))
            {
                this.rdoPayType4.Checked = true;
                txtMoney.Text = drarelorPrintBillEntity.TOPAYMENT.ToString();
            }
            if (!string.IsNullOrEmpty(drarelorPrintBillEntity.Surplus4) && drarelorPrintBillEntity.Surplus4.Contains("|1"))
            {
                this.rdoPayType1.Checked = true;
                txtMoney.Text = drarelorPrintBillEntity.GOODS_PAYMENT.ToString();
            }
        }

        /// <summary>
        /// 进入地区控件时，如果是格式提示则弹出下拉
        /// </summary>
        private void dgvReceiveArea_Enter(object sender, EventArgs e)
        {
            if (dgvReceiveArea.Text == "格式：江苏省-苏州市-吴中区")
            {
                dgvReceiveArea.ShowPopup();
            }
        }

        /// <summary>
        /// dgvReceiveArea中填写地区会自动定位到填写的地区
        /// </summary>
        private void dgvReceiveArea_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                dgvReceiveArea.ShowPopup();
            }
            else
            {
                DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        /// <summary>
        /// 地区输入变化时过滤
        /// </summary>
        private void dgvReceiveArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                this.Invoke(new MethodInvoker(() => DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling)));
            }
        }

        /// <summary>
        /// 根据收件地址获取所在地区
        /// </summary>
        private void txtReceiveAddress_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                return;
            }
            BaiduAddressEntity baiduAddressEntity = DRARELOR.KDGJPrint.Utilities.Helper.BaiduAddressApi.GetAddressInfo(txtReceiveAddress.Text);
            if (baiduAddressEntity != null)
            {
                string areaName = string.Format("{0}-{1}-{2}", baiduAddressEntity.result.addressComponent.province.Trim(), baiduAddressEntity.result.addressComponent.city.Trim(), baiduAddressEntity.result.addressComponent.district.Trim());
                if (!areaName.Split('-').Any(string.IsNullOrEmpty))
                {
                    dgvReceiveArea.Text = areaName;
                }
                if (string.IsNullOrEmpty(dgvReceiveArea.Text))
                {
                    var areaManger = new DotNet.Business.BaseAreaManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
                    var area2 = areaManger.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddressEntity.result.addressComponent.district.Trim()), 0, null).FirstOrDefault();
                    if (area2 != null)
                    {
                        var area = (BaseAreaEntity)areaManger.GetObject(area2.ParentId);
                        var area3 = (BaseAreaEntity)areaManger.GetObject(area.ParentId);
                        dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", area3.FullName, area.FullName, area2.FullName);
                    }
                }
            }
        }

        private void RefreshViewHandler(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(Refresh));
        }
    }
}
