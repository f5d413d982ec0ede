using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.SendMan
{
    /// <summary>
    /// 地址簿下单：新增散客订单，收件人取自选中的地址簿记录
    /// </summary>
    public class FrmAddOrderInfoByAddress : FrmAddDrarelorBillData
    {
        private readonly DrarelorUserEntity receiver;

        public FrmAddOrderInfoByAddress(DrarelorUserEntity receiver)
        {
            this.receiver = receiver;
            // 收件区域的输入处理要在控件句柄建立后执行，故显示后再填
            this.Shown += (sender, e) => SetReceiver();
        }

        private void SetReceiver()
        {
            myEnterBillControl1.txtReceiveMan.Text = receiver.Realname;
            myEnterBillControl1.txtReceivePhone.Text = string.IsNullOrEmpty(receiver.Mobile) ? receiver.TelePhone : receiver.Mobile;
            myEnterBillControl1.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", receiver.Province, receiver.City, receiver.County);
            myEnterBillControl1.txtReceiveAddress.Text = receiver.Address;
            myEnterBillControl1.txtReceiveCompany.Text = receiver.Company;
            myEnterBillControl1.btnReceivePostcode.Text = receiver.Postcode;
        }
    }
}
