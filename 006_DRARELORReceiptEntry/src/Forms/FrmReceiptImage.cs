using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.ReceiptEntry.Manager;
using DRARELOR.ReceiptEntry.Model;
using DRARELOR.ReceiptEntry.Utilities;
using ValidateUtil = DRARELOR.ReceiptEntry.Utilities.ValidateUtil;

namespace DRARELOR.ReceiptEntry
{
    /// <summary>
    /// 图片签收：签收图片（文件名为运单号）存入本地签收库，图片和签收数据上传到PDA接口或云存储
    /// </summary>
    public partial class FrmReceiptImage : BaseForm
    {
        /// <summary>
        /// 图片签收
        /// </summary>
        private const byte SignType = EnumSign_Type.Scan;

        private static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        private DRARELOR_SIGNManager signManager;

        private string billRule;

        public FrmReceiptImage()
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
            this.cmbUrlType.Properties.Items.Add(EnumPictureUrlType.PictureUrlTypeShow(EnumPictureUrlType.PDA));
            this.cmbUrlType.Properties.Items.Add(EnumPictureUrlType.PictureUrlTypeShow(EnumPictureUrlType.Cloud1));
            this.cmbUrlType.Properties.Items.Add(EnumPictureUrlType.PictureUrlTypeShow(EnumPictureUrlType.Cloud2));
            this.cmbUrlType.Text = EnumPictureUrlType.PictureUrlTypeShow(EnumPictureUrlType.PDA);
            BindData();
        }

        private void BindData()
        {
            this.gridControl.DataSource = signManager.GetLocalSignDataTable(SignType);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadPictures(dialog.SelectedPath);
            }
        }

        /// <summary>
        /// 读入目录中的签收图片，文件名（不含扩展名）为运单号
        /// </summary>
        /// <param name="folder">图片目录</param>
        public void LoadPictures(string folder)
        {
            int added = 0, invalid = 0;
            BaseUserInfo userInfo = BaseSystemInfo.UserInfo;
            foreach (string file in Directory.GetFiles(folder))
            {
                if (Array.IndexOf(PictureExtensions, Path.GetExtension(file).ToLower()) < 0)
                {
                    continue;
                }
                string billCode = Path.GetFileNameWithoutExtension(file);
                if (!ValidateUtil.IsBillCode(billCode, billRule))
                {
                    invalid++;
                    continue;
                }
                if (signManager.GetLocalSignByBillCodes(new string[] { billCode }, SignType).Rows.Count > 0)
                {
                    continue;
                }
                DRARELOR_SIGNEntity entity = new DRARELOR_SIGNEntity
                {
                    ID = Guid.NewGuid().ToString(),
                    BILL_CODE = billCode,
                    SIGN_MAN = string.Empty,
                    RECORD_MAN = userInfo.RealName,
                    RECORD_MAN_CODE = userInfo.Code,
                    RECORD_SITE = userInfo.CompanyName,
                    RECORD_SITE_ID = BaseBusinessLogic.ConvertToDecimal(userInfo.CompanyId),
                    RECORD_SITE_CODE = userInfo.CompanyCode,
                    SIGN_DATE = File.GetLastWriteTime(file),
                    SIGN_TYPE = SignType.ToString(),
                    PICTURE_PATH = file,
                    DATA_STATE = EnumPictureUpload_States.PictureUpload_StatesShow(EnumPictureUpload_States.WaitUpload),
                    DATA_STATE_CODE = EnumPictureUpload_States.WaitUpload
                };
                signManager.Add(entity);
                added++;
            }
            this.lblMessage.Text = string.Format("读入{0}张签收图片；{1}张的单号不符合规则。", added, invalid);
            BindData();
        }

        /// <summary>
        /// 上传未上传的图片签收
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            int urlType = (byte)EnumPictureUrlType.PictureUrlTypeByShow(this.cmbUrlType.Text);
            string thumbnail = new BaseParameterManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName).GetParameter("BaseParameter", "User", "BillPicture", "ThumbnailPicture");
            bool isThumbnail = thumbnail == "1";
            int success = 0, fail = 0;
            foreach (DRARELOR_SIGNEntity entity in signManager.GetAllSignList(SignType))
            {
                // A failed picture post is stored with code 5 too (EnumPictureUpload_States.PictureFailed): only the
                // rows UpdateLocalSignsState marked 已上传 are skipped.
                if (entity.DATA_STATE_CODE == EnumSignUpload_States.Uploaded && entity.DATA_STATE == EnumSignUpload_States.SignUpload_StatesShow(EnumSignUpload_States.Uploaded))
                {
                    continue;
                }
                string result = new UploadSign().UploadPictureSingle(DRARELORInterfaceUrlUtil.PdaUrl, entity, isThumbnail, true, urlType);
                if (string.IsNullOrEmpty(result))
                {
                    signManager.UpdateLocalSignsState(new string[] { entity.BILL_CODE }, SignType);
                    success++;
                }
                else
                {
                    signManager.UpdateLocalPictureState(entity.BILL_CODE, SignType, result);
                    fail++;
                }
            }
            this.lblMessage.Text = string.Format("上传成功{0}条，失败{1}条。", success, fail);
            BindData();
        }
    }
}
