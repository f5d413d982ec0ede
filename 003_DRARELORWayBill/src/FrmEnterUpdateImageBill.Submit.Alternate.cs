using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DotNet.Model;
using DRARELOR.WayBill.Business;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using System.Threading;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        private void SubmitBills(object sender, System.EventArgs e)
        {
            try
            {
                string[] array = null;
                if (billTable != null)
                {
                    if (TotalLabel.Text != "0")
                    {
                        array = billTable.Rows.Cast<DataRow>().Where(dr => dr["DATA_STATE"].ToString() == "核对完毕").Select(dr => dr["BILL_CODE"].ToString()).ToArray();
                    }
                    else
                    {
                        XtraMessageBox.Show("请至少录入一条运单信息", AppMessage.MSG0000);
                        return;
                    }
                }
                if (billTable != null && XtraMessageBox.Show(string.Format("确定提交已录单的{0}条数据到服务器吗？", array.Length), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                submitButton.Visible = false;
                if (!splashManager.IsSplashFormVisible) { splashManager.ShowWaitForm(); }
                Application.DoEvents();
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription("正在提交服务器.....");
                System.Collections.Generic.List<ApplicationErrorInfo> listFailed = new System.Collections.Generic.List<ApplicationErrorInfo>();
                System.Collections.Generic.List<ApplicationErrorInfo> listAll = new System.Collections.Generic.List<ApplicationErrorInfo>();
                if (billTable != null)
                {
                    DRARELOR_BILL_PICTUREManager backupPicManager = new DRARELOR_BILL_PICTUREManager();
                    int signCount = 0;
                    System.Data.DataTable dtSignBill = null;
                    for (int start = 0; start < array.Length; start += 100)
                    {
                        var part = SignBill.IsSignBill(array.Skip(start).Take(100).ToList(), out signCount);
                        if (part == null) continue;
                        if (dtSignBill == null) dtSignBill = part; else dtSignBill.Merge(part);
                    }
                    var enterList = new List<string>(array);
                    if (dtSignBill != null && dtSignBill.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtSignBill.Rows)
                        {
                            string signedCode = dr["billcode"].ToString();
                            listFailed.Add(new ApplicationErrorInfo() { BarCode = signedCode, message = string.Format("{0}此运单号码已经签收，无法上传", signedCode) });
                            int index = enterList.FindIndex(o => o == signedCode);
                            enterList[index] = "";
                        }
                    }
                    if (array.Length == 0)
                    {
                        splashManager.CloseWaitForm();
                        return;
                    }
                    var moveList = CommonHelper.GetImageDataJsonPreStack(array);
                    System.Data.DataTable dtMove = moveList.Clone();
                    foreach (DataRow dr in moveList.Rows)
                    {
                        if (!enterList.Contains(dr["bill_code"].ToString()))
                            continue;
                        dtMove.Rows.Add(dr.ItemArray);
                    }
                    var ret = new List<DRARELOR_BILLEntityExtend>();
                    var failedRet = new List<DRARELOR_BILLEntityExtend>();
                    var result = CommonValidate.SubmitServerBill(dtMove, out ret, out failedRet);
                    string[] success = ret.Select(o => o.BILL_CODE).ToArray();
                    string[] fail = failedRet.Select(o => o.BILL_CODE).ToArray();
                    if (result.Any())
                    {
                        if (success.Length > 0)
                            Update(success);
                        if (fail.Length > 0)
                        {
                            for (int i = 0; i < fail.Length; i++)
                            {
                                listFailed.Add(new ApplicationErrorInfo() { BarCode = fail[i].ToString(), message = "数据上传失败请重试，或联系QQ123456789处理" });
                            }
                        }
                        splashManager.SetWaitFormDescription(string.Format("成功：{0}条，失败{1}", success.Length, fail.Length));
                        Thread.Sleep(1000);
                        CommonValidate.UpdateEnterCountByDate(DateTime.Now, result.Count(), 1);
                        SendToTracking(ret.Select(o => o.BILL_CODE).ToArray());
                        SilsenerDrarelor(ret.Select(o => o.BILL_CODE).ToArray());
                        CommonValidate.InitEnable(this, false, true);
                        listAll.AddRange(listFailed);
                        if (listAll.Count() > 0)
                        {
                            new FrmImportError() { ErrorList = listAll.OrderBy(o => o.BarCode).ToList() }.ShowDialog(this);
                            splashManager.CloseWaitForm();
                            return;
                        }
                    }
                    else
                    {
                        splashManager.SetWaitFormCaption("");
                        if (fail.Length > 0)
                        {
                            for (int i = 0; i < fail.Length; i++)
                            {
                                listFailed.Add(new ApplicationErrorInfo() { BarCode = fail[i].ToString(), message = "数据上传失败请重试，或联系QQ123456789处理" });
                            }
                        }
                        listAll.AddRange(listFailed);
                        if (listAll.Count() > 0)
                        {
                            new FrmImportError() { ErrorList = listAll.OrderBy(o => o.BarCode).ToList() }.ShowDialog(this);
                            splashManager.CloseWaitForm();
                            return;
                        }
                    }
                }

                splashManager.SetWaitFormDescription("");
                Thread.Sleep(1000);
                splashManager.CloseWaitForm();
                listAll.AddRange(listFailed);
                if (listAll.Count() > 0)
                {
                    new FrmImportError() { ErrorList = listAll.OrderBy(o => o.BarCode).ToList() }.ShowDialog(this);
                    splashManager.CloseWaitForm();
                    return;
                }
                if (billTable != null)
                {

                    if (billTable.Rows.Count > 0)
                    {
                        System.Data.DataRow[] drTemp = billTable.Select("DATA_STATE<>'核对完毕'");
                        if (drTemp.Length > 0)
                        {
                            DataTable dataTableOld = billTable.Clone();
                            foreach (DataRow r in drTemp)
                            {
                                dataTableOld.ImportRow(r);
                            }
                            dataTableOld.Columns.Remove("RN");
                            if (!dataTableOld.Columns.Contains("RN"))
                            {
                                dataTableOld.Columns.Add("RN", typeof(int));
                                int i = 1;
                                foreach (DataRow dr in dataTableOld.Rows)
                                {
                                    dr["RN"] = i;
                                    i++;
                                }
                            }
                            billTable = dataTableOld;
                            editListDataTable = dataTableOld;
                            DataRow[] drFoucse = dataTableOld.Rows.Cast<DataRow>().Where(dr => Utility.ToInt(dr["RN"]) == 1).ToArray();
                            this.FillBillDetails(drFoucse[0], false);
                            ContinueLabel.Visible = !(dataTableOld.Rows.Count == 1);
                            if (picturePreview.Image != null)
                            {
                                statusLabel.Visible = false;
                                CurrentIndex = 0;
                                SetLabel("0", "0", dataTableOld.Rows.Count.ToString(), "1");
                                this.VolumeEdit.SelectAll();
                            }
                        }
                        else
                        {
                            if (billTable != null)
                                billTable.Rows.Clear();
                            billCodeEdit.Text = string.Empty;
                            picturePreview.Image = null;
                            CurrentIndex = 0;
                            TotalLabel.Text = "0";
                            RemainingLabel.Text = "0";
                            progressLabel.Text = "0/0";
                            statusLabel.Visible = false;
                            ContinueLabel.Visible = false;
                            ResetFormFields(true);
                            LoadCheckStates();
                        }
                    }
                    else
                    {
                        if (billTable != null)
                            billTable.Rows.Clear();
                        billCodeEdit.Text = string.Empty;
                        picturePreview.Image = null;
                        CurrentIndex = 0;
                        TotalLabel.Text = "0";
                        RemainingLabel.Text = "0";
                        progressLabel.Text = "0/0";
                        statusLabel.Visible = false;
                        ContinueLabel.Visible = false;
                        ResetFormFields(true);
                        LoadCheckStates();
                    }
                }
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show("上传数据失败", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Error(ex);
                splashManager.CloseWaitForm();
            }
            finally
            {
                submitButton.Visible = true;
            }
        }

        private void HandleButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Refresh", StringComparison.OrdinalIgnoreCase))
            {
                LoadExAbnormal(GoodsTypeCombo);
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                GoodsTypeCombo.Text = string.Empty;
            }
        }

        private void HandleKeyDown3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                LoadExAbnormal(GoodsTypeCombo);
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                SimulateKey.KeyDown(e);//转换成按键
            }
        }
    }
}
