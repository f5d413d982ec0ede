using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using System.IO;
using System.Security.Cryptography;
using System.Net;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {
        #region 私有方法
        private void ModifyPictureClick(object sender, ItemClickEventArgs e)
        {
            string[] selectIds;
            string datas;
            DRARELOR_BILL_PICTUREManager manager;
            DataTable dataTable;
            FrmEnterUpdateImageBill upImg;
            string imgUrl;
            System.Drawing.Image image;
            //开始修改图片
            try
            {
                //上海总部不让录单
                string companyCode = BaseSystemInfo.UserInfo.CompanyCode;
                if (!(companyCode == "02100" || companyCode == "88888"))
                {
                    if (bandedGridView.RowCount == 0)
                    {
                        MessageBox.Show("请先查询图片信息，然后点击修改。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (!splashManager.IsSplashFormVisible)
                    {
                        splashManager.ShowWaitForm();
                    }
                    Application.DoEvents();
                    splashManager.SetWaitFormCaption("");
                    splashManager.SetWaitFormDescription("");

                    selectIds = GetSelectedIds(bandedGridView, "BILL_CODE", "Check", true);
                    manager = new DRARELOR_BILL_PICTUREManager();
                    if (selectIds.Length == 0)
                    {
                        selectIds = GetSelectedIds(bandedGridView, "BILL_CODE", "Check", false);
                    }
                    dataTable = manager.GetLocalBillPicturesByCodes(GetIsSignBill(selectIds));
                    currentBillRow = manager.GetBillRow(dataTable);
                    splashManager.CloseWaitForm();

                    if (!splashManager.IsSplashFormVisible)
                    {
                        splashManager.ShowWaitForm();
                    }
                    splashManager.SetWaitFormCaption("");
                    splashManager.SetWaitFormDescription("");

                    upImg = new FrmEnterUpdateImageBill { Owner = this };
                    imgUrl = null;
                    string picturePath = dataTable.Rows[0]["PICTURE_PATH"].ToString();
                    string path = picturePath.Substring(picturePath.IndexOf("com/") + 4);

                    datas = "{{\" PERSON\":\"{0}\",\"SITECODE\":\"{1}\",\"BILLCODE\":\"{2}\",\"PATH\":\"{3}\",\"MARK\":\"false\"}}";

                    datas = string.Format(datas, BaseSystemInfo.UserInfo.UserName, BaseSystemInfo.UserInfo.CompanyCode, dataTable.Rows[0]["BILL_CODE"].ToString(), path);
                    string data = ComputeSignature(datas);
                    string url = "http://fs.example/GetPicBySign?appid=YOUR_APP_ID&data_digest=" + data + "&data=" + datas;
                    CookieCollection cookieCollection = new CookieCollection();
                    HttpWebResponse response = HttpWebResponseUtility.CreateGetHttpResponse(url, 5, null, cookieCollection);
                    Stream stream = response.GetResponseStream();
                    image = Image.FromStream(stream);
                    stream.Close();

                    if (image != null)
                    {
                        myEventHandler = new MyDelegate(upImg.SetTextValues);
                    }
                    myEventHandler(this, image, imgUrl, dataTable, currentBillRow, startDateEdit.Text, endDateEdit.Text);

                    splashManager.CloseWaitForm();
                    if (upImg.ShowDialog() == DialogResult.OK)
                    {
                        btnRefresh_ItemClick(null, null);
                    }
                    upImg.Dispose();
                }
                else
                {
                    MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                MessageBox.Show("修改失败。" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LogHelper.WriteLog(GetMethodName(), ex);
            }
        }
        #region SHA1签名
        string ComputeSignature(string input)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] data = sha1.ComputeHash(Encoding.UTF8.GetBytes(input + "YOUR_SIGN_SALT"));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString().ToUpper();
        }

        #endregion
        public string[] GetIsSignBill(string[] selectedIds)
        {
            List<string> billsList = new List<string>(selectedIds);
            DataTable dt;

            int iBound;

            dt = null;
            for (int start = 0; start < selectedIds.Length; start += 100)
            {
                DataTable part = SignBill.IsSignBill(System.Linq.Enumerable.ToList(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(selectedIds, start), 100)), out iBound);
                if (part == null) continue;
                if (dt == null) dt = part; else dt.Merge(part);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow drs in dt.Rows)
                {
                    for (int i = 0; i < billsList.Count; i++)
                    {
                        if (drs["billCode"].ToString() == billsList[i])
                        {
                            billsList[i] = "";
                        }
                    }
                }
                string[] bills = billsList.Where(s => !(string.IsNullOrEmpty(s))).ToArray();
                MessageBox.Show(string.Format("当前{0}个单号被签收，请及时录单", selectedIds.Length - bills.Length), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return bills;
            }
            return selectedIds;
        }

        private void OnStartDateChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(startDateEdit.Text))
            {
                endDateEdit.Text = Convert.ToDateTime(startDateEdit.Text).AddDays(2).ToShortDateString();
            }
        }
        private List<string> ValidateBillCodes(List<string> list)
        {
            //条码分类，
            List<ApplicationErrorInfo> errLists = new List<ApplicationErrorInfo>();
            List<string> billCodes = new List<string>();
                for (int i = 0; i < list.Count; i++)
                {
                    string curBillCode = list[i];
                    if (BillHelper.IsBagBill(curBillCode))
                    {
                        errLists.Add(new ApplicationErrorInfo {BillCode = curBillCode, ErrorInfo = string.Format("{0}包号不用录单", curBillCode)});
                        continue;
                    }
                    else
                    {
                        if (curBillCode.Length == 10)
                        {
                            if (!BillHelper.IsElecBill(curBillCode))
                            {
                                errLists.Add(new ApplicationErrorInfo {BillCode = curBillCode, ErrorInfo = string.Format("{0}不符合电子面单要求", curBillCode)});
                                continue;
                            }
                        }
                        else
                        {
                            if (!CommonValidate.IsBillCode(curBillCode))
                            {
                                errLists.Add(new ApplicationErrorInfo {BillCode = curBillCode, ErrorInfo = string.Format("{0}运单号不符合要求", curBillCode)});
                                continue;
                            }
                        }
                    }

                    string signInfo = null;
                    if (SignBill.IsSignBill(curBillCode, ref signInfo))
                    {
                        errLists.Add(new ApplicationErrorInfo {BillCode = curBillCode, ErrorInfo = string.Format("{0}运单已被签收，无法录单", curBillCode)});
                        continue;
                    }
                    else
                    {
                        if (CommonValidate.ExistLocalBill(curBillCode))
                        {
                            errLists.Add(new ApplicationErrorInfo {BillCode = curBillCode, ErrorInfo = string.Format("{0}本地存在此运单，请勿重复录单", curBillCode)});
                            continue;
                        }
                        else
                        {
                            if (CommonValidate.ExistServerBill(curBillCode))
                            {
                                errLists.Add(new ApplicationErrorInfo {BillCode = curBillCode, ErrorInfo = string.Format("{0}服务器已经存在此运单号码", curBillCode)});
                                continue;
                            }
                            else
                            {
                                billCodes.Add(curBillCode);
                            }
                        }
                    }
                }
                if (errLists.Any())
                {
                    var error = new FrmImportError();
                    error.ErrorList = errLists;
                    error.Show(this);
                }
                return billCodes;
        }

        private void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
                if (("MODIFY_RECEIVE_MAN".Equals(e.Column.FieldName)))
                {
                    string[] source = e.Value.ToString().Split("~".ToArray());
                    if (source.Length > 1)
                    {
                        e.DisplayText = source[source.Length - 1];
                    }
                    else
                    {
                        e.DisplayText = source[0];
                    }
                }
                else if (("MODIFY_SEND_MAN".Equals(e.Column.FieldName)))
                {
                    string[] source = e.Value.ToString().Split(' ');
                    if (source.Length > 1)
                    {
                        e.DisplayText = source[source.Length - 1];
                    }
                    else
                    {
                        e.DisplayText = source[0];
                    }
                }
                else if (("MODIFY_RECEIVE_PHONE".Equals(e.Column.FieldName)))
                {
                    //联系电话
                    e.DisplayText = e.Value.ToString().Replace("'", "");
                }
                else if (("MODIFY_SEND_PHONE".Equals(e.Column.FieldName)))
                {
                    //联系电话
                    e.DisplayText = e.Value.ToString().Replace("'", "");
                }
        }
        #endregion
        #region QQ截图生成单号再修改


        private void OpenPictureIdentification(object sender, ItemClickEventArgs e)
        {
            ConfigHelper.RecordFormPV("TuXiangShiBie");
        }
        #endregion

        #region 默认生成的Dispose方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
