/*
 * Builds, previews and fills a waybill print report and wires up the origin and destination area
 * pickers on the bill entry form. A preview takes one bill from MLkgwfTQ1, stores it in hlb, loads
 * a template into the report object QMehnKdck and opens the print preview. InitReportFields caches
 * the template's named fields, and FillReportData writes one detail record per bill in hlb into
 * those cached fields. Both area lookups share one area table, and their key, edit-value and focus
 * handlers either open the dropdown or open a separate area-entry dialog. Query buttons,
 * query-condition changes and destination changes all go through AcLM1xkn6.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Model;
using DotNet.Utilities;
using grproLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.UserInterFace.AppVersionForm;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 面单打印模板
    /// </summary>
    public partial class FrmAddDrarelorBill : BaseForm
    {
        #region 私有方法
        /// <summary>
        /// 查看打印模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity printBill;
            // A null result means there is no bill to print, so the preview stops before the
            // stored list or the template is touched.
            printBill = MLkgwfTQ1();
            if (printBill == null)
            {
                return;
            }

            //存储数据
            hlb = new List<DrarelorPrintBillEntity> { printBill };

            string templatePath;
            // A null or empty path from hlw falls back to the template shipped in the Template
            // folder under the application's startup directory.
            templatePath = hlw();
            if (!string.IsNullOrEmpty(templatePath))
            {
                QMehnKdck.LoadFromFile(templatePath);
            }
            else
            {
                //加载本地模板信息文件
                QMehnKdck.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
            }

            //打印预览
            QMehnKdck.PrintPreview(true);
        }

        /// <summary>
        /// 当天发件日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTodaySend_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is saved through ManagerHelper before the date box changes, so
            // the setting is kept even when the box is cleared.
            ManagerHelper.SetTodaySend(this.tTa3VYWgSk.Checked);
            if (!this.tTa3VYWgSk.Checked)
            {
                this.OsK3UlmH2n.Text = "";
                return;
            }
            // Checked fills today's date using the system date format, while unchecked leaves the
            // date box empty.
            this.OsK3UlmH2n.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }

        /// <summary>
        /// 获取打印字段
        /// </summary>
        private void InitReportFields()
        {
            //运单号
            igbxvas5Y = QMehnKdck.FieldByName("运单号");
            //寄件人姓名
            rfdcSJo48 = QMehnKdck.FieldByName("寄件人姓名");
            //始发地
            iLWCSf0QT = QMehnKdck.FieldByName("始发地");
            //寄件人详址
            ssO1L8Koe = QMehnKdck.FieldByName("寄件人详址");
            //寄件人公司
            hoQnDwpiS = QMehnKdck.FieldByName("寄件人公司");
            //寄件人电话
            hlc = QMehnKdck.FieldByName("寄件人电话");
            //收件人姓名
            eYWobpiXu = QMehnKdck.FieldByName("收件人姓名");
            //目的地
            LImkyUmUa = QMehnKdck.FieldByName("目的地");
            //收件人详址
            mrpvEHKtk = QMehnKdck.FieldByName("收件人详址");
            //收件人公司
            too5vSjNk = QMehnKdck.FieldByName("收件人公司");
            //收件人电话
            hsLumgra3 = QMehnKdck.FieldByName("收件人电话");
            //品名
            MUlE7OQMC = QMehnKdck.FieldByName("品名");
            //数量
            gQkFCwIv8 = QMehnKdck.FieldByName("数量");
            //备注
            Zm8KX9nAi = QMehnKdck.FieldByName("备注");
            //打印时间
            d0G6Kdo10 = QMehnKdck.FieldByName("打印时间");
            //重量
            aCuWTySDh = QMehnKdck.FieldByName("重量");
            //费用总计
            HJBSHxKOS = QMehnKdck.FieldByName("费用总计");
            //大头笔
            v2GrLBkvT = QMehnKdck.FieldByName("大头笔");
            //发件网点
            hld = QMehnKdck.FieldByName("发件网点");
        }

        /// <summary>
        /// 给单据赋值
        /// </summary>
        private void FillReportData()
        {
            // With a null or empty bill list no detail records are appended, so the report has no
            // rows.
            if (this.hlb == null || this.hlb.Count <= 0)
            {
                return;
            }

            DrarelorElecUserInfoExtendEntity elecInfo;
            string receiverAddress;
            // Branch info is read once, before the loop, and reused for every bill.
            elecInfo = ManagerProduceElecfaceHelper.GetAllElecInfo();

            foreach (DrarelorPrintBillEntity printBill in this.hlb)
            {
                // Append opens a new detail record and Post at the end of the loop commits it, so
                // each bill becomes exactly one row. The cached fields must come from
                // InitReportFields first. Any field the template lacks stays null and is skipped.
                QMehnKdck.DetailGrid.Recordset.Append();

                //运单号
                if (this.igbxvas5Y != null)
                {
                    this.igbxvas5Y.AsString = printBill.WaybillNo;
                }
                //寄件人姓名
                if (this.rfdcSJo48 != null)
                {
                    this.rfdcSJo48.AsString = printBill.SenderName;
                }
                //寄件人详址
                if (this.ssO1L8Koe != null)
                {
                    // The sender address passes province, city, district and street to hlz
                    // separately.
                    this.ssO1L8Koe.AsString = hlz(printBill.SenderProvince, printBill.SenderCity, printBill.SenderDistrict, printBill.SenderAddress);
                }
                //寄件人公司
                if (this.hoQnDwpiS != null)
                {
                    this.hoQnDwpiS.AsString = printBill.SendCompany;
                }
                //寄件人电话
                if (this.hlc != null)
                {
                    this.hlc.AsString = printBill.SendTel;
                }
                //始发地
                if (this.iLWCSf0QT != null)
                {
                    this.iLWCSf0QT.AsString = printBill.SourceSite;
                }
                //收件人姓名
                if (this.eYWobpiXu != null)
                {
                    this.eYWobpiXu.AsString = printBill.ReceiverName;
                }
                //收件人详址
                if (this.mrpvEHKtk != null)
                {
                    // When hlx returns text, the receiver's province, city and district are
                    // appended to it in that order, each only if non-empty. An empty hlx result is
                    // passed on unchanged.
                    receiverAddress = hlx(printBill);
                    if (!string.IsNullOrEmpty(receiverAddress))
                    {
                        if (!string.IsNullOrEmpty(printBill.ReceiverProvince))
                        {
                            receiverAddress = string.Concat(receiverAddress, printBill.ReceiverProvince, "");
                        }
                        if (!string.IsNullOrEmpty(printBill.ReceiverCity))
                        {
                            receiverAddress = string.Concat(receiverAddress, printBill.ReceiverCity, "");
                        }
                        if (!string.IsNullOrEmpty(printBill.ReceiverDistrict))
                        {
                            receiverAddress = string.Concat(receiverAddress, printBill.ReceiverDistrict, "");
                        }
                    }
                    this.mrpvEHKtk.AsString = hlz(printBill.ReceiverProvince, printBill.ReceiverCity, printBill.ReceiverDistrict, receiverAddress);
                }
                //收件人公司
                if (this.too5vSjNk != null)
                {
                    this.too5vSjNk.AsString = printBill.ReceiverCompany;
                }
                //收件人电话
                if (this.hsLumgra3 != null)
                {
                    this.hsLumgra3.AsString = printBill.ReceiverTel;
                }
                //目的地
                if (this.LImkyUmUa != null)
                {
                    this.LImkyUmUa.AsString = printBill.TargetSite;
                }
                //品名
                if (this.MUlE7OQMC != null)
                {
                    this.MUlE7OQMC.AsString = printBill.Goods;
                }
                //数量
                if (this.gQkFCwIv8 != null)
                {
                    // Quantity, weight and total charge are numbers, so they are written with
                    // ToString using the current culture's format.
                    this.gQkFCwIv8.AsString = printBill.GoodsAmount.ToString();
                }
                //备注
                if (this.Zm8KX9nAi != null)
                {
                    this.Zm8KX9nAi.AsString = printBill.Remarks;
                }
                //打印时间
                if (this.d0G6Kdo10 != null)
                {
                    this.d0G6Kdo10.AsString = printBill.PrintTime;
                }
                //重量
                if (this.aCuWTySDh != null)
                {
                    this.aCuWTySDh.AsString = printBill.Weight.ToString();
                }
                //费用总计
                if (this.HJBSHxKOS != null)
                {
                    this.HJBSHxKOS.AsString = printBill.Paymoney.ToString();
                }
                //大头笔
                if (this.v2GrLBkvT != null)
                {
                    this.v2GrLBkvT.AsString = printBill.LetterHead;
                }
                //发件网点
                if (this.hld != null && elecInfo != null)
                {
                    // Branch number and name are written as number(name), so branch 021 named
                    // Wuzhong prints as 021(Wuzhong).
                    this.hld.AsString = string.Format("{0}({1})", elecInfo.DrarelorSortingBranchNo, elecInfo.DrarelorSortingBranchName);
                }

                QMehnKdck.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 设置地区下拉框
        /// </summary>
        private void InitAreaLookUp()
        {
            try
            {
                DataTable areaTable;
                // The area table is passed false and is shared by both lookups. If it has no rows,
                // the method returns before any binding, so neither lookup gets a data source or
                // handlers.
                areaTable = AreaBiz.GetArea(false);
                if (areaTable.Rows.Count <= 0)
                {
                    return;
                }

                this.EHN3arGjya.Properties.DataSource = areaTable;
                // Display and value member are both the full-name column, so a lookup's edit value
                // is the same full area name the user sees.
                this.EHN3arGjya.Properties.DisplayMember = BaseAreaEntity.FieldFullName;
                this.EHN3arGjya.Properties.ValueMember = BaseAreaEntity.FieldFullName;

                this.TMg3YD6l5N.Properties.DataSource = areaTable;
                this.TMg3YD6l5N.Properties.DisplayMember = BaseAreaEntity.FieldFullName;
                this.TMg3YD6l5N.Properties.ValueMember = BaseAreaEntity.FieldFullName;

                // The key, change and focus handlers are attached only after a successful bind, so
                // they never run against an unbound lookup.
                this.EHN3arGjya.EditValueChanging += new ChangingEventHandler(this.TargetArea_EditValueChanging);
                this.EHN3arGjya.KeyDown += new KeyEventHandler(this.TargetArea_KeyDown);
                this.EHN3arGjya.Enter += new EventHandler(this.TargetArea_Enter);

                this.TMg3YD6l5N.KeyDown += new KeyEventHandler(this.FromArea_KeyDown);
                this.TMg3YD6l5N.EditValueChanging += new ChangingEventHandler(this.FromArea_EditValueChanging);
                this.TMg3YD6l5N.Enter += new EventHandler(this.FromArea_Enter);
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding goes to ProcessException instead of
                // escaping the form's setup.
                ProcessException(ex);
            }
        }
        #endregion

        #region 省份地区-城市-区县键盘处理
        /// <summary>
        /// 键盘事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FromArea_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty box opens the dropdown on any key. Otherwise the sender is passed to
            // SetFormatAddressSource along with the full-name and simple-spelling column names.
            if (string.IsNullOrEmpty(this.TMg3YD6l5N.Text))
            {
                this.TMg3YD6l5N.ShowPopup();
                return;
            }
            //格式化参数值
            SetFormatAddressSource(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// 键盘事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule as the origin box: empty text opens the dropdown, and anything else goes
            // to SetFormatAddressSource with both column names.
            if (string.IsNullOrEmpty(this.EHN3arGjya.Text))
            {
                this.EHN3arGjya.ShowPopup();
                return;
            }
            //格式化参数值
            SetFormatAddressSource(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// 地区变更时输入地区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">控制事件</param>
        private void FromArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // No dialog opens while the box is empty.
            if (string.IsNullOrEmpty(this.TMg3YD6l5N.Text))
            {
                return;
            }
            // BeginInvoke posts the dialog to the message queue, so it opens only after the
            // current value-change event has finished instead of inside it.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // The using block disposes the entry dialog once its modal session ends. The
                // sender is passed in along with the prefilled text box.
                using (FrmInputAreaName inputForm = new FrmInputAreaName(CreateAreaTextEdit(), sender))
                {
                    inputForm.ShowDialog(this);
                }
            }));
        }

        /// <summary>
        /// 地区变更时输入地区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">控制事件</param>
        private void TargetArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(this.EHN3arGjya.Text))
            {
                return;
            }
            // Deferred the same way as the origin box, so the modal dialog does not open inside
            // the change notification.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                using (FrmInputAreaName inputForm = new FrmInputAreaName(CreateAreaTextEdit(), sender))
                {
                    inputForm.ShowDialog(this);
                }
            }));
        }

        /// <summary>
        /// 创建实例文本框
        /// </summary>
        /// <returns></returns>
        private TextEdit CreateAreaTextEdit()
        {
            TextEdit areaEdit;
            areaEdit = new TextEdit();
            // Province, city and county are read from the receiver boxes and joined with '-'. For
            // example 江苏省, 苏州市, 吴中区 gives 江苏省-苏州市-吴中区, and an empty city gives 江苏省--吴中区.
            areaEdit.Text = this.txtReceiverProvince.Text + "-" + this.txtReceiverCity.Text + "-" + this.txtReceiverCounty.Text;
            // The caret is put at the end of the text so typing continues after the prefilled
            // value.
            areaEdit.SelectionStart = areaEdit.Text.Length;
            return areaEdit;
        }

        /// <summary>
        /// 显示格式提示时弹出下拉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FromArea_Enter(object sender, EventArgs e)
        {
            // The box still shows the format hint text rather than a real area, so the dropdown
            // opens on focus to offer the choices.
            if (this.TMg3YD6l5N.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.TMg3YD6l5N.ShowPopup();
            }
        }

        /// <summary>
        /// 显示格式提示时弹出下拉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetArea_Enter(object sender, EventArgs e)
        {
            // Same hint check as the origin box.
            if (this.EHN3arGjya.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.EHN3arGjya.ShowPopup();
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// The query button, the query-condition handler and the destination-change handler all
        /// call AcLM1xkn6.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            AcLM1xkn6();
        }

        /// <summary>
        /// 目的地变更时取得省份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetArea_EditValueChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only destinations are ignored.
            if (this.EHN3arGjya.Text.Trim().Length == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.kdiAF9LH3.Text.Trim()))
            {
                // The province box is filled only when it is empty, using the first segment before
                // '-'. For example 江苏省-苏州市-吴中区 gives 江苏省, and text without '-' is used whole.
                this.kdiAF9LH3.Text = this.EHN3arGjya.Text.Split(new char[] { '-' })[0];
            }
            // AcLM1xkn6 runs only when the origin box also has text.
            if (!string.IsNullOrEmpty(this.TMg3YD6l5N.Text))
            {
                AcLM1xkn6();
            }
        }

        /// <summary>
        /// Setting DialogResult to OK before closing lets a caller that opened the form with
        /// ShowDialog see the OK result.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shared handler for query-condition controls, so any change reruns AcLM1xkn6 straight
        /// away.
        /// </summary>
        private void QueryCondition_Changed(object sender, EventArgs e)
        {
            AcLM1xkn6();
        }
        #endregion
    }
}
