/*
 * Event handlers and helpers for the bill-identification form: a default end date, checks that
 * screen bill codes before entry, removal of signed-for codes, grid row numbering and masking, and
 * the flow that edits a bill's picture. In the edit flow, the grid's selected codes first lose any
 * signed-for entries, which GetIsSignBill finds in batches. The remaining codes are looked up as
 * local picture rows. The first row's picture is fetched through a request signed by ComputeDigest
 * and handed to FrmEnterUpdateImageBill, and the grid refreshes when that dialog returns OK. A
 * wait form is shown and closed around each slow step.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// i上传数据标识
    /// </summary>
    public partial class FrmBillIdentification : BaseForm
    {
        #region 通用方法

        /// <summary>
        /// 编辑之后  发货日期与到件日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetDefaultEndDate(object sender, EventArgs e)
        {
            // The end date is set only when the start date has text, and it is always two days
            // after the start date. Convert.ToDateTime throws FormatException on text it cannot
            // parse.
            if (!string.IsNullOrEmpty(startDateEdit.Text))
            {
                endDateEdit.Text = Convert.ToDateTime(startDateEdit.Text).AddDays(2).ToShortDateString();
            }
        }

        /// <summary>
        /// 进入识别图片录单
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<string> ValidateBillCodes(List<string> list)
        {
            // gridData collects one rejection per failed code with its reason, and tempList1
            // collects the codes that pass every check.
            var gridData = new List<ApplicationErrorInfo>();
            List<string> tempList1 = new List<string>();

            for (int i = 0; i < list.Count; i++)
            {
                var curBill = list[i];
                // Bag numbers are screened before any length rule, so they never reach the waybill
                // checks.
                if (BillHelper.IsBagBill(curBill))
                {
                    //先判断是不是包号
                    gridData.Add(new ApplicationErrorInfo()
                    {
                        BillCode = curBill,
                        ErrorInfo = string.Format("{0}包号不用录单", curBill)
                    });
                    continue;
                }
                // Only codes of exactly 10 characters are tested with IsElecBill; any other
                // length, such as a 12-character code, goes through IsBillCode instead.
                if (curBill.Length == 10)
                {
                    //先判断是否是电子面单
                    if (!BillHelper.IsElecBill(curBill))
                    {
                        gridData.Add(new ApplicationErrorInfo()
                        {
                            BillCode = curBill,
                            ErrorInfo = string.Format("{0}不符合电子面单要求", curBill)
                        });
                        continue;
                    }
                }
                else
                {
                    //验证是否是10码或12码运单号码
                    if (!CommonValidate.IsBillCode(curBill))
                    {
                        gridData.Add(new ApplicationErrorInfo()
                        {
                            BillCode = curBill,
                            ErrorInfo = string.Format("{0}运单号不符合要求", curBill)
                        });
                        continue;
                    }
                }

                string message = null;
                // The format checks are followed by three lookups in a fixed order: signed, local
                // store, then server. The first lookup that matches decides the rejection, so each
                // code gets at most one error. The message returned by ref is not read afterwards.
                if (SignBill.IsSignBill(curBill, ref message))
                {
                    gridData.Add(new ApplicationErrorInfo()
                    {
                        BillCode = curBill,
                        ErrorInfo = string.Format("{0}运单已被签收，无法录单", curBill)
                    });
                }
                else
                {
                    if (CommonValidate.ExistLocalBill(curBill))
                    {
                        //验证程序的运单库是否已经存在
                        gridData.Add(new ApplicationErrorInfo()
                        {
                            BillCode = curBill,
                            ErrorInfo = string.Format("{0}本地存在此运单，请勿重复录单", curBill)
                        });
                    }
                    else
                    {
                        if (CommonValidate.ExistServerBill(curBill))
                        {
                            //验证服务器的是否已经存在
                            gridData.Add(new ApplicationErrorInfo()
                            {
                                BillCode = curBill,
                                ErrorInfo = string.Format("{0}服务器已经存在此运单号码", curBill)
                            });
                        }
                        else
                        {
                            tempList1.Add(curBill);
                        }
                    }
                }
            }
            // The error form is shown non-modally with this form as owner, so the accepted codes
            // are returned without waiting for the user to close it.
            if (gridData.Any())
            {
                new FrmImportError() { ErrorList = gridData }.Show(this);
            }
            //排除 本地已有运单号之后可以录入的运单号;
            return tempList1;
        }

        /// <summary>
        /// Appends a fixed suffix, hashes the UTF-8 bytes with SHA-1 and writes each of the 20
        /// bytes as two uppercase hex digits, giving a 40-character string.
        /// </summary>
        private string ComputeDigest(string passstr)
        {
            passstr = passstr + "YOUR_DIGEST_SALT";

            byte[] data = new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(passstr));
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                str.Append(data[i].ToString("X2"));
            }

            return str.ToString().ToUpper();
        }

        /// <summary>
        /// 查询之前先判断签收的单号
        /// </summary>
        /// <param name="selectedIds"></param>
        /// <returns></returns>
        public string[] GetIsSignBill(string[] selectedIds)
        {
            // crs is a working copy in which signed-for codes are blanked, so the caller's array
            // is left unchanged.
            var crs = new List<string>(selectedIds);
            int in1;
            // The codes are asked a hundred at a time, and the signed-for codes of every batch are gathered.
            DataTable dtb = null;
            // Codes are sent in slices of at most 100. For example, 250 codes give calls for items
            // 0–99, 100–199 and 200–249. Null results are skipped and the other tables are merged
            // into dtb.
            for (int start = 0; start < selectedIds.Length; start += 100)
            {
                DataTable part = DRARELOR.WayBill.Utilities.SignBill.IsSignBill(selectedIds.Skip(start).Take(100).ToList(), out in1);
                if (part == null) continue;
                if (dtb == null) dtb = part; else dtb.Merge(part);
            }
            // When no batch returns a row, the original array comes back unchanged and no message
            // is shown.
            if (dtb != null && dtb.Rows.Count > 0)
            {
                foreach (DataRow dr in dtb.Rows)
                {
                    // Every input entry equal to a returned billCode is blanked, so duplicated
                    // input codes are all removed.
                    for (int i = 0; i < crs.Count; i++)
                    {
                        if (dr["billCode"].ToString() == crs[i].ToString())
                        {
                            crs[i] = "";
                        }
                    }
                }
            }
            else
            {
                return selectedIds;
            }
            // Blank and whitespace-only entries are dropped, so the count is original minus
            // survivors. For example, 5 selected codes with 2 signed return 3 codes and report 2.
            var selectedIdsssui = crs.Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();
            var count = (selectedIds.Length - selectedIdsssui.Length);
            MessageBox.Show(string.Format("当前{0}个单号被签收，请及时录单", count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return selectedIdsssui;
        }

        #endregion
        #region 事件

        /// <summary>
        /// 绘制行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawRowIndicator2(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Indicator text is right-aligned for every row.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                // Data rows show 1-based numbers, so handle 0 displays "1". Negative handles down
                // to -999 are group rows, which get an antique-white background and "G" plus the
                // handle, such as "G-1".
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
                }
                else if (e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
            }
        }

        /// <summary>
        /// 修改签收图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateBillImage(object sender, ItemClickEventArgs e)
        {
            try
            {
                var companyCode = GetCompanyCode(GetCurrentUserInfo());
                // Two fixed company codes are refused before any grid or network work is done.
                if (string.Equals(companyCode, "02100") || string.Equals(companyCode, "88888"))
                {
                    MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }

                // A query must have filled the grid first; otherwise the user is told to search
                // before editing.
                if (bandedGridView.RowCount == 0)
                {
                    MessageBox.Show("请先查询图片信息，然后点击修改。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The wait form opens only if it is not already visible, and DoEvents lets it
                // paint before the slow work starts.
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("");

                // Rows whose "Check" column is set are used first. If none are checked, the same
                // call is repeated with the flag false.
                var selectedIds = (string[])GetSelectedIdsFromGrid(bandedGridView, "BILL_CODE", "Check", true);
                var blist = new DRARELOR_BILL_PICTUREManager();
                if (selectedIds.Length == 0)
                {
                    selectedIds = (string[])GetSelectedIdsFromGrid(bandedGridView, "BILL_CODE", "Check", false);
                }

                // Signed-for codes are removed before the local picture rows are looked up, and
                // the row from GetNotBillPictures is kept in the form field currentRow.
                var dtbList = (DataTable)GetLocalBillPicturesByCodes(blist, GetIsSignBill(selectedIds));
                currentRow = (DataRow)GetNotBillPictures(blist, dtbList);

                splashManager.CloseWaitForm();
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("");

                FrmEnterUpdateImageBill sceneBill = new FrmEnterUpdateImageBill();
                sceneBill.Owner = this;
                string uploadPath = null;

                // Only the first row of dtbList is used, and an empty table throws here, which
                // reaches the catch. The path keeps what follows the first "com/". If "com/" is
                // absent, IndexOf returns -1 and the path starts at index 3.
                var picturePath = dtbList.Rows[0]["PICTURE_PATH"].ToString();
                var path = picturePath.Substring(picturePath.IndexOf("com/") + 4);

                // The JSON text is built by string formatting, so the nickname, company code, bill
                // code and path are inserted as they are, without escaping.
                var Qkun = string.Format("{{\" PERSON\":\"{0}\",\"SITECODE\":\"{1}\",\"BILLCODE\":\"{2}\",\"PATH\":\"{3}\",\"MARK\":\"false\"}}",
                    GetUserNickName(GetCurrentUserInfo()), GetCompanyCode(GetCurrentUserInfo()), dtbList.Rows[0]["BILL_CODE"].ToString(), path);
                // The digest covers the exact JSON text, and both the digest and the raw JSON are
                // sent as query parameters.
                string digest = ComputeDigest(Qkun);
                string requestUri = string.Concat("http://pictures.example/GetPicBySign?appid=YOUR_APP_ID&data_digest=", digest, "&data=", Qkun);

                CookieCollection cookies = new CookieCollection();
                // The response stream is decoded into an Image. Image.FromStream throws
                // ArgumentException on data that is not an image, and the catch reports that as a
                // failed edit.
                var responseStream = (Stream)ReadResponseStream(RequestGetResponse(requestUri, 5, null, cookies));
                Image imgPic = Image.FromStream(responseStream);
                responseStream.Close();

                if (imgPic != null)
                {
                    // The delegate is bound to the dialog's SetTextValues and called before the
                    // dialog is shown. It passes the image, a null upload path, the picture rows,
                    // the current row and both date texts.
                    imageUploadedHandler = new MyDelegate(sceneBill.SetTextValues);
                    imageUploadedHandler(this, imgPic, uploadPath, dtbList, currentRow, startDateEdit.Text, endDateEdit.Text);
                }
                else
                {
                    imgPic = null;
                    imageUploadedHandler(this, imgPic, uploadPath, dtbList, currentRow, startDateEdit.Text, endDateEdit.Text);
                }

                // The wait form closes before the modal dialog opens, and an OK result reruns the
                // refresh handler to reload the grid.
                splashManager.CloseWaitForm();
                if (sceneBill.ShowDialog() == DialogResult.OK)
                {
                    btnRefresh_ItemClick(null, null);
                }
                sceneBill.Dispose();
            }
            catch (Exception exception)
            {
                // Any failure closes a visible wait form, shows the message and writes the
                // exception to the log file.
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                ShowMessageBox(string.Concat("修改失败。", exception.Message), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                WriteExceptionToFile(GetCurrentUserInfo(), exception, null);
            }
        }

        /// <summary>
        /// 联系人与电话模糊显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The four contact columns are masked only in their display text, and the underlying
            // cell values stay unchanged. Phone values are trimmed before masking, but names are
            // not.
            if (string.Equals(e.Column.FieldName, "MODIFY_SEND_PHONE"))
            {
                var sendPhone = e.Value.ToString().Trim();
                e.DisplayText = FuzzyTelephoneValue(sendPhone);
            }
            if (string.Equals(e.Column.FieldName, "MODIFY_RECEIVE_PHONE"))
            {
                var receivePhone = e.Value.ToString().Trim();
                e.DisplayText = FuzzyTelephoneValue(receivePhone);
            }
            if (string.Equals(e.Column.FieldName, "MODIFY_RECEIVE_MAN"))
            {
                var receiveMan = e.Value.ToString();
                e.DisplayText = FuzzyUserNameValue(receiveMan);
            }
            if (string.Equals(e.Column.FieldName, "MODIFY_SEND_MAN"))
            {
                var sendMan = e.Value.ToString();
                e.DisplayText = FuzzyUserNameValue(sendMan);
            }
        }

        private void OpenPictureRecognition(object sender, ItemClickEventArgs e)
        {
            // Passes a fixed template key to DownloadBillTemplate.
            DownloadBillTemplate("TuXiangShiBie");
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, and base.Dispose
            // always runs afterwards.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
