using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.ReceiptEntry.Manager;
using DRARELOR.ReceiptEntry.Model;
using DRARELOR.ReceiptEntry.Utilities;
using ValidateUtil = DRARELOR.ReceiptEntry.Utilities.ValidateUtil;

namespace DRARELOR.ReceiptEntry
{
    /// <summary>
    /// 签收录入：录入快递员签收的运单（单号按规则检查），存入本地签收库，上传到PDA接口
    /// </summary>
    public partial class FrmReceiptEntry : BaseForm
    {
        /// <summary>
        /// 快递员签收
        /// </summary>
        private static readonly byte SignType = (byte)SIGN_TYPE.SIGN_MAN.GetHashCode();

        private DRARELOR_SIGNManager signManager;

        private string billRule;

        public FrmReceiptEntry()
        {
            InitializeComponent();
        }

        public override void FormOnLoad()
        {
            string message = VersionUpgrade.Upgarde();
            if (!string.IsNullOrEmpty(message))
            {
                this.lblMessage.Text = message;
            }
            signManager = new DRARELOR_SIGNManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection));
            billRule = ValidateUtil.GetBillCodeRegex();
            this.dtSignDate.DateTime = DateTime.Now;
            BindData();
        }

        /// <summary>
        /// 显示本地签收数据
        /// </summary>
        private void BindData()
        {
            this.gridControl.DataSource = signManager.GetLocalSignDataTable(SignType);
        }

        /// <summary>
        /// 录入一条签收
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string billCode = this.txtBillCode.Text.Trim();
            string signMan = this.txtSignMan.Text.Trim();
            if (string.IsNullOrEmpty(billCode) || !ValidateUtil.IsBillCode(billCode, billRule))
            {
                this.lblMessage.Text = EnumSignUpload_States.SignUpload_StatesShow(EnumSignUpload_States.BillCodeError);
                return;
            }
            if (!string.IsNullOrEmpty(signMan) && signManager.ExistSignManControl(signMan))
            {
                this.lblMessage.Text = "签收人[" + signMan + "]已被管制，不能签收。";
                return;
            }
            if (signManager.ExistLocalSign(billCode))
            {
                this.lblMessage.Text = EnumSignUpload_States.SignUpload_StatesShow(EnumSignUpload_States.SignExist);
                return;
            }
            BaseUserInfo userInfo = BaseSystemInfo.UserInfo;
            DRARELOR_SIGNEntity entity = new DRARELOR_SIGNEntity
            {
                ID = Guid.NewGuid().ToString(),
                BILL_CODE = billCode,
                SIGN_MAN = signMan,
                RECORD_MAN = userInfo.RealName,
                RECORD_MAN_CODE = userInfo.Code,
                RECORD_SITE = userInfo.CompanyName,
                RECORD_SITE_ID = BaseBusinessLogic.ConvertToDecimal(userInfo.CompanyId),
                RECORD_SITE_CODE = userInfo.CompanyCode,
                SIGN_DATE = this.dtSignDate.DateTime,
                SIGN_TYPE = SignType.ToString(),
                DATA_STATE = EnumSignUpload_States.SignUpload_StatesShow(EnumSignUpload_States.WaitUpload),
                DATA_STATE_CODE = EnumSignUpload_States.WaitUpload
            };
            signManager.Add(entity);
            this.lblMessage.Text = string.Empty;
            this.txtBillCode.Text = string.Empty;
            this.txtBillCode.Focus();
            BindData();
        }

        /// <summary>
        /// 上传未上传的签收
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            int success = 0, fail = 0;
            foreach (DRARELOR_SIGNEntity entity in signManager.GetAllSignList(SignType))
            {
                if (entity.DATA_STATE_CODE == EnumSignUpload_States.Uploaded)
                {
                    continue;
                }
                string result = new UploadSign().UploadSignSingle(DRARELORInterfaceUrlUtil.PdaUrl, entity);
                if (string.IsNullOrEmpty(result))
                {
                    signManager.UpdateLocalSignsState(new string[] { entity.BILL_CODE }, SignType);
                    success++;
                }
                else
                {
                    signManager.UpdateLocalSignState(entity.BILL_CODE, SignType, result);
                    fail++;
                }
            }
            this.lblMessage.Text = string.Format("上传成功{0}条，失败{1}条。", success, fail);
            BindData();
        }

        /// <summary>
        /// 删除选中的签收
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<string> billCodes = new List<string>();
            foreach (int rowHandle in this.gridView.GetSelectedRows())
            {
                billCodes.Add(this.gridView.GetDataRow(rowHandle)[DRARELOR_SIGNEntity.FieldBILL_CODE].ToString());
            }
            if (billCodes.Count > 0)
            {
                signManager.DeleteSigns(billCodes.ToArray(), SignType);
                BindData();
            }
        }
    }
}
