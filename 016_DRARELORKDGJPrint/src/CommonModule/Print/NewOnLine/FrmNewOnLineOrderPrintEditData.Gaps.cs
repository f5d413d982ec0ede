using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.CommonModule.SendMan;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    /// <summary>
    /// 待打印订单编辑：保存改过的订单(按订单 ID 改平台订单)，从地址簿选收件人
    /// </summary>
    public partial class FrmNewOnLineOrderPrintEditData
    {
        public FrmNewOnLineOrderPrintEditData()
        {
            InitializeComponent();
        }

        private void SaveOrderData(DrarelorNewOrderPrintBillEntity order, DrarelorShopInfo shop)
        {
            List<object> errorList = new List<object>();
            List<object> errorList2 = new List<object>();
            bool status;
            List<DrarelorNewOrderPrintBillEntity> saved = NewOnLineClientHelp.UpdateDrarelorPrintBillState(new List<DrarelorNewOrderPrintBillEntity> { order }, shop, null, errorList, ref errorList2, out status, "1", "6", "编辑");
            if (!status || saved.Count == 0)
            {
                XtraMessageBox.Show("更新订单信息失败,请重新操作！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButton5_Click(object sender, System.EventArgs e)
        {
            FrmAddressBook addressBook = new FrmAddressBook();
            addressBook.Chooses = "选择地址簿信息";
            if (addressBook.ShowDialog() == DialogResult.Cancel || string.IsNullOrEmpty(addressBook.ChooseId))
            {
                return;
            }
            DrarelorUserEntity userEntity = new DrarelorUserManager(DBConHelper.DbHelper).GetObject(addressBook.ChooseId);
            if (userEntity != null)
            {
                txtReceiveMan.Text = userEntity.Realname;
                txtReceivePhone.Text = !string.IsNullOrEmpty(userEntity.Mobile) ? userEntity.Mobile : userEntity.TelePhone;
                txtReceiveCompany.Text = userEntity.Company;
                txtReceiveAddress.Text = userEntity.Address;
                dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", userEntity.Province, userEntity.City, userEntity.County);
                btnReceivePostcode.Text = userEntity.Postcode;
            }
        }
    }
}

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    /// <summary>
    /// 散客订单编辑：设计器用到而无处声明的控件，保存改过的订单，从地址簿选寄/收件人，省市区输入检索
    /// </summary>
    public partial class FrmNewOnLineOrderPrintTouristEditData
    {
        public FrmNewOnLineOrderPrintTouristEditData()
        {
            InitializeComponent();
        }

        private Label lblShop;
        private Label lblShopTip;
        private LabelControl lblSendMan;
        private LabelControl lblSendPhone;
        private LabelControl lblSendCompany;
        private LabelControl lblSendPostcode;
        private LabelControl lblReceivePhone;
        private LabelControl lblReceiveCompany;
        private LabelControl lblReceivePostcode;
        private LabelControl lblGoodsName;
        private LabelControl lblTotalNumber;
        private LabelControl lblGoodsPayment;
        private LabelControl lblRemark;
        private GroupControl groupOther;
        private SimpleButton btnSmartAddress;
        private SimpleButton btnSelectSendAddress;
        private SimpleButton btnSelectReceiveAddress;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSendArea;
        private DevExpress.XtraGrid.Columns.GridColumn colSendFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colSendSimpleSpelling;
        private DevExpress.XtraGrid.Columns.GridColumn colSendId;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewReceiveArea;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveSimpleSpelling;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiveId;

        private void SaveOrderData(DrarelorNewOrderPrintBillEntity order, DrarelorShopInfo shop)
        {
            List<object> errorList = new List<object>();
            List<object> errorList2 = new List<object>();
            bool status;
            List<DrarelorNewOrderPrintBillEntity> saved = NewOnLineClientHelp.UpdateDrarelorPrintBillState(new List<DrarelorNewOrderPrintBillEntity> { order }, shop, null, errorList, ref errorList2, out status, "1", "6", "编辑");
            if (!status || saved.Count == 0)
            {
                XtraMessageBox.Show("更新订单信息失败,请重新操作！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private DrarelorUserEntity ChooseUser()
        {
            FrmAddressBook addressBook = new FrmAddressBook();
            addressBook.Chooses = "选择地址簿信息";
            if (addressBook.ShowDialog() == DialogResult.Cancel || string.IsNullOrEmpty(addressBook.ChooseId))
            {
                return null;
            }
            return new DrarelorUserManager(DBConHelper.DbHelper).GetObject(addressBook.ChooseId);
        }

        private void btnSelectSendAddress_Click(object sender, System.EventArgs e)
        {
            DrarelorUserEntity user = ChooseUser();
            if (user != null)
            {
                ShowSendUser(user);
            }
        }

        private void btnSelectReceiveAddress_Click(object sender, System.EventArgs e)
        {
            DrarelorUserEntity user = ChooseUser();
            if (user != null)
            {
                ShowReceiveUser(user);
            }
        }

        private void dgvSendArea_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(dgvSendArea.Text))
            {
                BeginInvoke(new MethodInvoker(() => DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling)));
            }
        }

        private void dgvReceiveArea_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                BeginInvoke(new MethodInvoker(() => DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling)));
            }
        }
    }
}
