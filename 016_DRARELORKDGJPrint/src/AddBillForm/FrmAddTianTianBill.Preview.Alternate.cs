/*
 * Handles the bill-entry form's preview, close, same-day checkbox and province lookup events, and
 * feeds bill data into a grproLib report. Preview builds one entity from the form through
 * BaseData, stores it in p1giypvCq as a one-item list, loads a template file and opens print
 * preview. FindControlFromGrReport caches the report's named fields into members, and
 * LoadPlugsGraph later writes each entity in p1giypvCq into those fields as one appended detail
 * record. The fields must be cached before records are filled, or nothing is written. The sender
 * and receiver province lookups share one area table and filter by full name or simple spelling as
 * the user types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil.BLL.SmParms;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJPrint.Dao.SmParms;
using DRARELOR.KDGJUtil.BLL.SmOp;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJUtil.Model;
using DRARELOR.KDGJUtil.BLL.SmParms;
using System.ServiceProcess;
using System.Management;
using DevExpress.XtraGrid.Columns;
using grproLib;
using DRARELOR.KDGJPrint.Manager;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using DRARELOR.KDGJPrint.Constant;
using DRARELOR.KDGJPrint.Cache;
using DevExpress.XtraEditors.Repository;
using DRARELOR.KDGJPrint.BaseControl;
using DRARELOR.KDGJPrint.Model.PictureBill;
using DRARELOR.KDGJPrint.Model.PictureBill.Elements;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddTianTianBill : BaseForm
    {
        private void btnPreView_Click(object sender, EventArgs e)
        {
            // BaseData returns null when the form's data fails its checks, and then no preview is
            // opened.
            DrarelorPrintBillEntity entity = BaseData();
            if (entity != null)//表单数据检验
            {
                // Replaces any earlier list, so the preview shows only the bill currently on the
                // form.
                p1giypvCq = new List<DrarelorPrintBillEntity>() { entity };
                // A template file from ManagerHelper takes precedence; the default template under
                // the startup path's Template folder is used only when that name is null or empty.
                string templateFileName = ManagerHelper.GetPrintTemplateFile();
                if (!string.IsNullOrEmpty(templateFileName))
                {
                    kgHDfSeWi.LoadFromFile(templateFileName);
                }
                else
                {
                    kgHDfSeWi.LoadFromFile(BaseSystemInfo.StartupPath + "\\Template\\DRARELORBill.grf");
                }
                kgHDfSeWi.PrintPreview(true);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Returns OK even on a plain close, so the caller cannot tell closing apart from
            // another OK result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void cbxChecked_CheckedChanged(object sender, EventArgs e)
        {
            // Persists the checkbox state through ManagerHelper before updating the text, so the
            // same-day choice is kept apart from this form's fields.
            ManagerHelper.SetTodaySend(lDw3fcqyAf.Checked);
            if (lDw3fcqyAf.Checked)
            {
                // Fills in today's date in the system date format when checked, and clears the
                // field when unchecked.
                iPm38wDcrs.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            }
            else
            {
                iPm38wDcrs.Text = "";
            }
        }

        void BillField_Changed(object sender, EventArgs e)
        {
            UpdateBillInfo();
        }

        void BillField_Leave(object sender, EventArgs e)
        {
            UpdateBillInfo();
        }

        void cboRPro_Changed(object sender, EventArgs e)
        {
            // Does nothing while the receiver province text is blank or whitespace.
            if (TqZ3N3pWkm.Text.Trim().Length == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(mLpH1mxxT.Text.Trim()))
            {
                // Fills the empty field with the text before the first dash; for example "X-Y-Z"
                // gives "X", and text without a dash is copied whole.
                mLpH1mxxT.Text = TqZ3N3pWkm.Text.Split('-')[0];
            }
            // Bill info is refreshed only once the sender province is also filled in.
            if (!string.IsNullOrEmpty(kKO3m9wyuy.Text))
            {
                UpdateBillInfo();
            }
        }

        #region
        /// <summary>
        /// 下拉框加载方法
        /// </summary>
        void LoadComboBoxInfo()
        {
            try
            {
                // Both province lookups are bound to the same area table, with full name as both
                // display and value member.
                DataTable dt = AreaBiz.GetArea(false);
                // Event handlers are attached only when the table has rows, so an empty area table
                // leaves both lookups unbound and inert.
                if (dt.Rows.Count > 0)
                {
                    //寄件省 输入代码查询
                    kKO3m9wyuy.KeyUp += new KeyEventHandler(cboSPro_KeyUp);
                    LookUpEditHelper.BindLookUpEdit(kKO3m9wyuy, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    kKO3m9wyuy.EditValueChanging += new ChangingEventHandler(cboSPro_EditValueChanging);
                    kKO3m9wyuy.Enter += new EventHandler(cboSPro_Enter);
                    //收件省 输入代码查询
                    TqZ3N3pWkm.KeyUp += new KeyEventHandler(cboRPro_KeyUp);
                    LookUpEditHelper.BindLookUpEdit(TqZ3N3pWkm, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    TqZ3N3pWkm.EditValueChanging += new ChangingEventHandler(cboRPro_EditValueChanging);
                    TqZ3N3pWkm.Enter += new EventHandler(cboRPro_Enter);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding is passed to ProcessException rather than
                // thrown out of the form.
                ProcessException(ex);
            }
        }

        void cboSPro_KeyUp(object sender, KeyEventArgs e)
        {
            // Clearing the text resets the editor; otherwise the list is filtered on the typed
            // text against both full name and simple spelling.
            if (string.IsNullOrEmpty(kKO3m9wyuy.Text))
            {
                kKO3m9wyuy.ResetText();
            }
            else
            {
                LookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        void cboRPro_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(TqZ3N3pWkm.Text))
            {
                TqZ3N3pWkm.ResetText();
            }
            else
            {
                LookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }
        #endregion

        void cboSPro_EditValueChanging(object sender, ChangingEventArgs e)
        {
            SenderAreaInvoker invoker = new SenderAreaInvoker();
            invoker.sender = sender;
            // BeginInvoke posts Run to the message queue, so it runs only after the current
            // changing event has returned; a blank sender text schedules nothing.
            if (!string.IsNullOrEmpty(kKO3m9wyuy.Text))
            {
                this.BeginInvoke(new MethodInvoker(invoker.Run));
            }
        }

        void cboRPro_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ReceiverAreaInvoker invoker = new ReceiverAreaInvoker();
            invoker.sender = sender;
            // Same deferred run as the sender lookup, for the receiver province.
            if (!string.IsNullOrEmpty(TqZ3N3pWkm.Text))
            {
                this.BeginInvoke(new MethodInvoker(invoker.Run));
            }
        }

        void cboSPro_Enter(object sender, EventArgs e)
        {
            // Clears the editor on entry only when it still holds the format hint text, so a real
            // value the user typed is kept.
            if (kKO3m9wyuy.Text == "格式：江苏省-苏州市-吴中区")
            {
                kKO3m9wyuy.ResetText();
            }
        }

        void cboRPro_Enter(object sender, EventArgs e)
        {
            if (TqZ3N3pWkm.Text == "格式：江苏省-苏州市-吴中区")
            {
                TqZ3N3pWkm.ResetText();
            }
        }

        void FindControlFromGrReport()
        {
            // Looks up each template field by its name; the members stay null for any name the
            // template lacks, and each later assignment checks for null before use.
            htu = kgHDfSeWi.FieldByName("运单号");
            rfdcSJo48 = kgHDfSeWi.FieldByName("寄件人详址");
            gQkFCwIv8 = kgHDfSeWi.FieldByName("备注");
            LImkyUmUa = kgHDfSeWi.FieldByName("品名");
            MUlE7OQMC = kgHDfSeWi.FieldByName("数量");
            ssO1L8Koe = kgHDfSeWi.FieldByName("寄件人公司");
            mrpvEHKtk = kgHDfSeWi.FieldByName("收件人公司");
            aCuWTySDh = kgHDfSeWi.FieldByName("费用总计");
            Zm8KX9nAi = kgHDfSeWi.FieldByName("打印时间");

            igbxvas5Y = kgHDfSeWi.FieldByName("寄件人姓名");
            d0G6Kdo10 = kgHDfSeWi.FieldByName("重量");
            hoQnDwpiS = kgHDfSeWi.FieldByName("寄件人电话");

            iLWCSf0QT = kgHDfSeWi.FieldByName("收件人姓名");
            too5vSjNk = kgHDfSeWi.FieldByName("收件人电话");

            eYWobpiXu = kgHDfSeWi.FieldByName("收件人详址");
            htv = kgHDfSeWi.FieldByName("始发地");
            hsLumgra3 = kgHDfSeWi.FieldByName("目的地");

            HJBSHxKOS = kgHDfSeWi.FieldByName("大头笔");

        }

        void LoadPlugsGraph()
        {
            // A null or empty bill list adds no records.
            if (p1giypvCq == null || p1giypvCq.Count <= 0)
            {
                return;
            }

            foreach (DrarelorPrintBillEntity entity in p1giypvCq)
            {
                // Append opens a new detail record; the field assignments below fill it, and Post
                // at the end of the loop commits it, giving one record per entity.
                kgHDfSeWi.DetailGrid.Recordset.Append();

                if (htu != null) htu.AsString = entity.WaybillCode;
                if (igbxvas5Y != null) igbxvas5Y.AsString = entity.Name;

                string strSendAddr = "";
                // Joins province, city and county, skipping empty parts, then the street address;
                // for example "A", "", "C", "D" gives "ACD".
                if (!string.IsNullOrEmpty(entity.Province))
                {
                    strSendAddr = entity.Province + ""; 
                }
                if (!string.IsNullOrEmpty(entity.City))
                {
                    strSendAddr = strSendAddr + entity.City + "";
                }
                if (!string.IsNullOrEmpty(entity.County))
                {
                    strSendAddr = strSendAddr + entity.County + "";  
                }
                strSendAddr = strSendAddr + entity.Address;

                if (rfdcSJo48 != null) rfdcSJo48.AsString = strSendAddr;
                if (ssO1L8Koe != null) ssO1L8Koe.AsString = entity.Unit;
                if (hoQnDwpiS != null) hoQnDwpiS.AsString = entity.Phone;
                if (htv != null) htv.AsString = entity.SendSite;
                if (iLWCSf0QT != null) iLWCSf0QT.AsString = entity.RecvName;

                // Strips any province, city or county text already inside the receiver address so
                // it is not repeated when the parts are prepended below.
                string strRecvAddr = entity.RecvAddress;

                if (!string.IsNullOrEmpty(strRecvAddr))
                {
                    if (!string.IsNullOrEmpty(entity.RecvProvince))
                    {
                        strRecvAddr = strRecvAddr.Replace(entity.RecvProvince, "");
                    }
                    if (!string.IsNullOrEmpty(entity.RecvCity))
                    {
                        strRecvAddr = strRecvAddr.Replace(entity.RecvCity, "");
                    }
                    if (!string.IsNullOrEmpty(entity.RecvCounty))
                    {
                        strRecvAddr = strRecvAddr.Replace(entity.RecvCounty, "");
                    }
                }

                // For example province "P", city "C", county "D" and address "PCD Street 1" strip
                // to " Street 1" and print as "PCD Street 1"; an empty address prints just "PCD".
                if (eYWobpiXu != null) eYWobpiXu.AsString = entity.RecvProvince + entity.RecvCity + entity.RecvCounty + strRecvAddr;
                if (mrpvEHKtk != null) mrpvEHKtk.AsString = entity.RecvUnit;
                if (too5vSjNk != null) too5vSjNk.AsString = entity.RecvPhone;
                if (hsLumgra3 != null) hsLumgra3.AsString = entity.DestZone;
                if (LImkyUmUa != null) LImkyUmUa.AsString = entity.Product;
                // Numeric values are written as their default string form.
                if (MUlE7OQMC != null) MUlE7OQMC.AsString = entity.Qty.ToString();
                if (gQkFCwIv8 != null) gQkFCwIv8.AsString = entity.Remark;
                if (Zm8KX9nAi != null) Zm8KX9nAi.AsString = entity.PrintTime;
                if (d0G6Kdo10 != null) d0G6Kdo10.AsString = entity.Weight.ToString();
                if (aCuWTySDh != null) aCuWTySDh.AsString = entity.Total.ToString();
                if (HJBSHxKOS != null) HJBSHxKOS.AsString = entity.BigPen;

                kgHDfSeWi.DetailGrid.Recordset.Post();
            }
        }

    }
}
