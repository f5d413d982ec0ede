/*
 * Drives a local IC package entry form: key navigation between editors, role-based captions and
 * button mode, fetching a local waybill number, and filling a print entity from the form fields.
 * The shared state is PrintParamEntity, taken from the current row of mycnAddBillBindingSource.
 * GetLocalWaybillNo and grdMoveToSendEndEvent both set it from that row. GeneratePrintParameters
 * then reads and overwrites its fields, so one of those two must run first. The layout control
 * dataLayout supplies the receiver postcode, and SetDefaultDataTemplate loads its printer and
 * template by form name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 内容摘要：本地IC数据包裹录入界面\r
    /// </summary>
    public partial class FrmAddDrarelorBillLocalData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// returnValue is passed on unchanged and only reaches the entity as ModifiedUserName,
        /// through GetPrintUserName.
        /// </summary>
        private void grdMoveToSendEndEvent(string returnValue)
        {
            // Captures the current row as the print entity
            // before generating print data; the form is hidden only after generation succeeds,
            // since GeneratePrintParameters can throw.
            this.PrintParamEntity = (DrarelorPrintBillEntity)mycnAddBillBindingSource.Current;
            this.GeneratePrintParameters(returnValue);
            this.Visible = false;
        }
        /// <summary>
        /// 变更EventHandler以支持SHIFT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ProcessNumberKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // ButtonEdit is tested before TextEdit because DevExpress ButtonEdit derives from
            // TextEdit; in the other order, the TextEdit branch would catch both.
            if (sender is ButtonEdit)
            {
                TextEdit control = sender as TextEdit;
                // Enter or Tab moves focus only when the editor has a non-empty Tag and non-empty
                // text. Otherwise the method returns at once and skips the e.Handled assignment.
                if (!e.KeyChar.ToString().Equals(Convert.ToChar(24).ToString()) && !e.KeyChar.ToString().Equals(Convert.ToChar(UpAndDownKeyValue).ToString()) && (e.KeyChar.Equals(Convert.ToChar(Keys.Enter)) || e.KeyChar.Equals(Convert.ToChar(Keys.Tab))))
                {
                    if (control.Tag == null || string.IsNullOrEmpty(control.Tag.ToString()) || string.IsNullOrEmpty(control.Text))
                        return;
                    // SelectNextControl moves forward through tab stops, including nested ones,
                    // without wrapping. The Tag is then cleared and the same editor is selected
                    // again.
                    SelectNextControl(control, true, true, true, false);
                    control.Tag = string.Empty;
                    control.Select();
                }
                else if (e.KeyChar.Equals(Convert.ToChar(Keys.Back)))
                {
                    // A null Tag is skipped; when the text still contains
                    // the Tag value, Backspace clears both at once.
                    if (control.Tag != null && control.Text.IndexOf(control.Tag.ToString()) > -1)
                        control.Tag = control.Text = string.Empty;
                }
                else if (control.SelectionStart == 0)
                {
                    // Any other key typed with the caret at position 0 drops the Tag. Until the
                    // Tag is set again, a later Enter or Tab returns early.
                    control.Tag = string.Empty;
                }
                // Leaving Handled false lets the editor still process the key after the Tag logic.
                e.Handled = false;
            }
            else if (sender is TextEdit)
            {
                // Same rules as the ButtonEdit branch, except that Enter and Tab are not screened
                // against char 24 or UpAndDownKeyValue.
                TextEdit control = sender as TextEdit;

                if (e.KeyChar.Equals(Convert.ToChar(Keys.Enter)) || e.KeyChar.Equals(Convert.ToChar(Keys.Tab)))
                {
                    if (control.Tag == null || string.IsNullOrEmpty(control.Tag.ToString()) || string.IsNullOrEmpty(control.Text))
                        return;
                    SelectNextControl(control, true, true, true, false);
                    control.Tag = string.Empty;
                    control.Select();
                }
                else if (e.KeyChar == Convert.ToChar(Keys.Back))
                {
                    if (control.Tag != null && control.Text.IndexOf(control.Tag.ToString()) > -1)
                        control.Tag = control.Text = string.Empty;
                }
                else if (control.SelectionStart == 0)
                {
                    control.Tag = string.Empty;
                }
                e.Handled = false;
            }
        }
        /// <summary>
        ///       设置按钮模式
        /// </summary>
        /// <param name="flag"></param>
        protected override void SetButtonMode(bool flag)
        {
            // isSender keeps the caller's flag only when neither user sets Issendorreceive to "1"
            // or "2".
            bool isSender = flag;
            if (!DesignMode)
            {
                DrarelorUserEntity loginUser = DRARELOR.KDGJPrint.Utilities.SystemInstance.LoginUser;
                DrarelorUserEntity depUser = DRARELOR.KDGJPrint.Utilities.SystemInstance.DeptUser;

                if (null != DRARELOR.KDGJPrint.Utilities.SystemInstance.LoginUser)
                {
                    if ("1".Equals(loginUser.Issendorreceive))
                    {
                        groupControlPostInfo.Text = this.groupControl2.Text = "收件信息";
                        isSender = false;
                    }
                    else if ("2".Equals(loginUser.Issendorreceive))
                    {
                        groupControlPostInfo.Text = this.groupControl2.Text = "寄件信息";
                        isSender = true;
                    }
                }
                // DeptUser is checked after LoginUser, so its setting wins. Example: login "2" and
                // dept "1" end with isSender false.
                if (null != DRARELOR.KDGJPrint.Utilities.SystemInstance.DeptUser)
                {
                    if ("1".Equals(depUser.Issendorreceive))
                    {
                        groupControlPostInfo.Text = this.groupControl2.Text = "收件信息";
                        isSender = false;
                    }
                    else if ("2".Equals(depUser.Issendorreceive))
                    {
                        groupControlPostInfo.Text = this.groupControl2.Text = "寄件信息";
                        isSender = true;
                    }
                }
            }
            // The captions assigned above are overwritten right after the base call, so the role
            // branches leave only isSender, which is passed on.
            base.SetButtonMode(isSender);
            //191662 收寄件人信息","单号录入","选择模板","下次插件自动弹出"这四个字写死,不做修改

            this.groupControlPostInfo.BringToFront();
            // BringToFront puts each group on top in call order, so groupControlTemplate ends
            // topmost.
            this.groupControlWaybillNo.BringToFront();
            this.groupControlSice.BringToFront();
            this.groupControlTemplate.BringToFront();

            // These captions are set after the base call, so they hold whatever role was found.
            this.groupControlPostInfo.Text = "收寄件人信息";
            this.groupControl2.Text = "单号录入";
            groupControlTemplate.Text = "选择模板";
            checkEditAutoReplenish.Text = "下次插件自动弹出";
        }
        /// <summary>
        /// 获取本地运单号
        /// </summary>
        /// <returns></returns>
        protected override bool GetLocalWaybillNo()
        {
            try
            {
                // The cast requires the binding source's current item to be a
                // DrarelorPrintBillEntity.
                this.PrintParamEntity = (DrarelorPrintBillEntity)mycnAddBillBindingSource.Current;

                // A receiver tel longer than 5 characters is copied to Phone. Otherwise Flag
                // becomes "1" and Phone is left untouched. Example: "12345" has length 5, so only
                // Flag is set.
                if (textEditReceiverTel.Text.Length > 5)
                {
                    this.PrintParamEntity.Phone = textEditReceiverTel.Text;
                }
                else
                {
                    this.PrintParamEntity.Flag = "1";
                }
                this.PrintParamEntity.IsZGZY = DRARELOR.KDGJPrint.Utilities.SystemInstance.ZGZY_ZGZYPlugin;
                string data = DrarelorPrintFactory.GetPrintFactory().GetPrintBusiness().GetLocalWaybillNo(PrintParamEntity);

                // GetBackResult turns the business call's string reply into this method's bool.
                return DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetBackResult(data);
            }
            catch (KdWebException exception)
            {
                // A web error shows its own ErrorDesc when present, or else a generic message.
                // Both catch paths fall through to return false.
                ShowMessage(string.IsNullOrWhiteSpace(exception.ErrorDesc) ? "电子面单获取预运单失败！" : exception.ErrorDesc);
            }
            catch (Exception ex)
            {
                WriteTxtLog.SaveErroLog(WriteTxtLog.ErrorType.Other, WriteTxtLog.InputType.Manual, "C_Waybill_No_GetWaybillNo", "获取预运单异常！", "GetLocalWaybillNo()", ex.Message);
                ShowMessage("没获取到网点的单号，请联系管理员确认用户是否停用【错误码:C_Waybill_No_GetWaybillNo】");
            }
            return false;
        }

        /// <summary>
        /// 重载设置值类型、大头笔
        /// </summary>
        /// <param name="returnvalue"></param>
        public override void GeneratePrintParameters(string returnvalue)
        {
            // A null or whitespace OrderNo throws before any entity field is changed.
            if (null == this.PrintParamEntity.OrderNo || string.IsNullOrEmpty(this.PrintParamEntity.OrderNo.Trim()))
            {
                throw new Exception("运单录入错误，订单号不能为空");
            }
            this.PrintParamEntity.BillType = ((ValueEntity)comboBoxEditBillType.SelectedItem).Text;
            //DialFlag	   “XXXX-1111111111-6”拨号权限：0为拨号功能关闭；1为拨号功能打开；9最高权限
            if (!string.IsNullOrEmpty(DRARELOR.KDGJPrint.Utilities.SystemInstance.LoginUser.DialFlag))
            {
                // Only a DialFlag with exactly three dash-separated parts and a third part of "9"
                // takes this path. Example: "XXXX-1111111111-6" has third part "6", so it uses the
                // else branch.
                string[] dialflags = DRARELOR.KDGJPrint.Utilities.SystemInstance.LoginUser.DialFlag.Split('-');

                if (dialflags.Length == 3 && dialflags[2] == "9")
                {
                    PrintParamEntity.Phone = textEditReceiverTel.Text;
                    this.PrintParamEntity.Flag = textEditReceiverPhone.Text;
                }
                else
                {
                    // A trimmed tel of 11 or more characters replaces Phone and clears Flag.
                    // Otherwise, if the existing Phone trims to fewer than 5 characters, the
                    // receiver phone goes to Flag and Phone is emptied. If not, Phone is kept and
                    // Flag is cleared. Example: tel "1234567" with Phone "123" gives Flag set to
                    // the receiver phone and Phone "".
                    if (this.textEditReceiverTel.Text.Trim().Length >= 11)
                    {
                        PrintParamEntity.Phone = textEditReceiverTel.Text;
                        this.PrintParamEntity.Flag = "";
                    }
                    else if (this.PrintParamEntity.Phone.Trim().Length < 5)
                    {
                        this.PrintParamEntity.Flag = textEditReceiverPhone.Text;
                        PrintParamEntity.Phone = "";
                    }
                    else
                    {
                        this.PrintParamEntity.Flag = "";
                    }
                }
            }
            else
            {
                // With no DialFlag, the same tel/phone rules apply as in the non-"9" branch.
                if (this.textEditReceiverTel.Text.Trim().Length >= 11)
                {
                    PrintParamEntity.Phone = textEditReceiverTel.Text;
                    this.PrintParamEntity.Flag = "";
                }
                else if (this.PrintParamEntity.Phone.Trim().Length < 5)
                {
                    this.PrintParamEntity.Flag = textEditReceiverPhone.Text;
                    PrintParamEntity.Phone = "";
                }
                else
                {
                    this.PrintParamEntity.Flag = "";
                }
            }

            // A null postcode cell in the layout's data row becomes an empty string.
            PrintParamEntity.ReceivePostcode = dataLayout.GetDataRow()["ReceivePostcode"] == null ? "" : dataLayout.GetDataRow()["ReceivePostcode"].ToString(); //收件邮编  
            // The province text must split on '/' into at least three parts: province, city and
            // county. Fewer parts make the indexing below throw.
            string[] addrProvince = textEditReceiveProvince.Text.Split('/');
            PrintParamEntity.ReceiveProvince = addrProvince[0];
            PrintParamEntity.ReceiveCity = addrProvince[1];
            string receivedCounty = string.Empty;
            // The ProductCode selects a suffix for the county: "01", "11" or "02" each add their
            // own label, and any other code adds nothing. Example: "a/b/c" with code "11" gives
            // county "c(航空件)".
            if (DRARELOR.KDGJPrint.Utilities.SystemInstance.ProductCode == "01")
            {
                receivedCounty = @"(陆运件)";
            }
            else if (DRARELOR.KDGJPrint.Utilities.SystemInstance.ProductCode == "11")
            {
                receivedCounty = @"(航空件)";
            }
            else if (DRARELOR.KDGJPrint.Utilities.SystemInstance.ProductCode == "02")
            {
                receivedCounty = @"(省内)";
            }
            else
            {
                receivedCounty = @"";
            }
            PrintParamEntity.ReceiveCounty = addrProvince[2] + receivedCounty;

            // EditValue must hold an SLZywhEntity; its Name becomes the goods name.
            PrintParamEntity.GoodsName = ((SLZywhEntity)edSLZywh.EditValue).Name;//内件品名
            // A displayed count of "0" is reset to "1", and a zero Value is also written as "1".
            if (this.spinEditProductCount.Text == "0")
            {
                this.spinEditProductCount.Text = "1";
            }
            PrintParamEntity.TotalNumber = spinEditProductCount.Value == 0 ? "1" : spinEditProductCount.Value.ToString(); //数量  
            // Zero spin values are stored as "0.0", and any other value uses decimal ToString.
            PrintParamEntity.Surplus4 = spEditBillWeight.Value == 0 ? "0.0" : spEditBillWeight.Value.ToString();
            // LocalContent is prefixed to the user's remark text.
            PrintParamEntity.Remark = LocalContent + textBoxMark.Text; //备注

            PrintParamEntity.Surplus1 = spEditWeight.Value == 0 ? "0.0" : spEditWeight.Value.ToString();//重量
            PrintParamEntity.Surplus2 = spEditLXJ.Value == 0 ? "0.0" : spEditLXJ.Value.ToString();//长
            PrintParamEntity.Surplus3 = spEditKD.Value == 0 ? "0.0" : spEditKD.Value.ToString();//宽
            PrintParamEntity.ModifiedUserName = GetPrintUserName(returnvalue);
            PrintParamEntity.Surplus5 = ((ValueEntity)cmbProType.SelectedItem).Value; //产品种类

            //启重复打印 录入默认打印状态为未打印
            if (checkEditRepeatPrint.Checked)
            {
                this.PrintParamEntity.PrintStatus = "未打印";
            }
            else
            {
                //标记打印状态
                this.PrintParamEntity.PrintStatus = "已打印";
            }

            // When the button shows "转到补寄", BigPen is cleared. If UserName equals beiZhuAb, BigPen
            // keeps its previous value.
            if (this.btnOlditem.Text == "转到补寄")
            {
                this.PrintParamEntity.BigPen = string.Empty;
            }
            else if (!this.PrintParamEntity.UserName.Equals(this.beiZhuAb))
            {
                // The query takes the first shop whose PaltformId matches PlatformType. With no
                // match, indexing [0] throws before BigPen is set.
                DRARELOR.KDGJBSModel.CS.DrarelorShopInfo sys = (from a in DRARELOR.KDGJPrint.Utilities.Helper.MemCacheHelper.zsis
                                   where a.PaltformId == this.PrintParamEntity.PlatformType
                                   select a).ToList<DRARELOR.KDGJBSModel.CS.DrarelorShopInfo>()[0];

                //设置大头笔值
                this.PrintParamEntity.BigPen = DRARELOR.KDGJPrint.Utilities.Helper.ApiDataAccessHelper.GetRemaike(this.PrintParamEntity.SendProvince, this.PrintParamEntity.SendCity, this.PrintParamEntity.SendCounty, this.PrintParamEntity.SendAddress);
            }
        }
        #region 加载默认模版

        /// <summary>
        /// 加载默认的模版类型.
        /// </summary>
        protected override void SetDefaultDataTemplate()
        {
            //获取默认的打印机
            dataLayout.PrintDocumentName = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetMDDefaultPrinter(this.Name);
            // The printer name and the template path are both looked up by this form's Name, and
            // the printer is assigned before the layout loads.
            dataLayout.LoadLay(DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetMDDefaultTemplatePath(this.Name));
        }
        #endregion
    }
}
