/*
 * Fills the detail records of a report from a list of bill entities, and wires up the two area
 * pickers on the form. GetBillFields looks up each report field by its caption and caches it, so
 * it must run before SetBillFieldsValue, which writes one detail record per entity into the fields
 * that were found. LoadArea binds both area lookups to one area table and attaches their filter,
 * key and focus handlers. Changing the destination can trigger AcLM1xkn6, the same call the add
 * button and menu item make.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DotNet.Model;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJ.Util;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DotNet.ScreenShot;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 新增圆通面单。
    /// </summary>
    public partial class FrmAddNorrarelBill : BaseForm
    {
        /// <summary>
        /// Results are kept in form fields that SetBillFieldsValue null-checks before every write,
        /// so a null result for a caption only leaves that column empty.
        /// </summary>
        private void GetBillFields()
        {
            kgHDfSeWi = hms.FieldByName("运单号");
            hmt = hms.FieldByName("寄件人公司");
            QMehnKdck = hms.FieldByName("寄件人姓名");
            igbxvas5Y = hms.FieldByName("寄件人电话");
            p1giypvCq = hms.FieldByName("寄件人详址");

            hmu = hms.FieldByName("收件人公司");
            ssO1L8Koe = hms.FieldByName("收件人姓名");
            iLWCSf0QT = hms.FieldByName("收件人电话");
            hoQnDwpiS = hms.FieldByName("收件人详址");

            mrpvEHKtk = hms.FieldByName("品名");
            gQkFCwIv8 = hms.FieldByName("费用总计");
            rfdcSJo48 = hms.FieldByName("始发地");
            eYWobpiXu = hms.FieldByName("目的地");
            MUlE7OQMC = hms.FieldByName("重量");
            too5vSjNk = hms.FieldByName("数量");
            hsLumgra3 = hms.FieldByName("备注");

            Zm8KX9nAi = hms.FieldByName("大头笔");
            LImkyUmUa = hms.FieldByName("打印时间");
        }

        private void SetBillFieldsValue()
        {
            // A null or empty list returns before any record is appended, leaving the grid
            // unchanged.
            if (yJT9PVJrq == null || yJT9PVJrq.Count <= 0)
                return;

            foreach (DrarelorPrintBillEntity entity in yJT9PVJrq)
            {
                // Append opens a new record and Post commits it, so each entity becomes exactly
                // one row and every field write must sit between the two calls.
                hms.DetailGrid.Recordset.Append();

                if (kgHDfSeWi != null)
                    kgHDfSeWi.AsString = entity.BillCode;
                if (QMehnKdck != null)
                    QMehnKdck.AsString = entity.SenderName;
                // The address parts are joined with no separator, and a null part adds nothing:
                // "A" + "B" + null + "No.5" gives "ABNo.5".
                if (p1giypvCq != null)
                    p1giypvCq.AsString = entity.SenderProvName + entity.SenderCityName + entity.SenderCountyName + entity.SenderAddress;
                if (hmt != null)
                    hmt.AsString = entity.SenderCompany;
                if (igbxvas5Y != null)
                    igbxvas5Y.AsString = entity.SenderTel;
                if (rfdcSJo48 != null)
                    rfdcSJo48.AsString = entity.OrgName;

                if (ssO1L8Koe != null)
                    ssO1L8Koe.AsString = entity.ReceiverName;
                if (hoQnDwpiS != null)
                {
                    // Province, city and county names are removed from the street address before
                    // being prefixed again, so they are not doubled. With P, C and D and the
                    // address "PCDRoad 1", stripping leaves "Road 1" and the result is "PCDRoad
                    // 1", not "PCDPCDRoad 1". Replace removes every occurrence, including ones
                    // inside the street part.
                    string sAddress = entity.ReceiverAddress;
                    if (!string.IsNullOrEmpty(sAddress))
                    {
                        // Empty names are skipped because string.Replace throws an
                        // ArgumentException when the old value is empty.
                        if (!string.IsNullOrEmpty(entity.ReceiverProvName))
                            sAddress = sAddress.Replace(entity.ReceiverProvName, "");
                        if (!string.IsNullOrEmpty(entity.ReceiverCityName))
                            sAddress = sAddress.Replace(entity.ReceiverCityName, "");
                        if (!string.IsNullOrEmpty(entity.ReceiverCountyName))
                            sAddress = sAddress.Replace(entity.ReceiverCountyName, "");
                    }
                    hoQnDwpiS.AsString = entity.ReceiverProvName + entity.ReceiverCityName + entity.ReceiverCountyName + sAddress;
                }
                if (hmu != null)
                    hmu.AsString = entity.ReceiverCompany;
                if (iLWCSf0QT != null)
                    iLWCSf0QT.AsString = entity.ReceiverTel;
                if (eYWobpiXu != null)
                    eYWobpiXu.AsString = entity.DestName;

                if (mrpvEHKtk != null)
                    mrpvEHKtk.AsString = entity.GoodsName;
                // Quantity, weight and payment are written as text through ToString, since the
                // field is filled through AsString.
                if (too5vSjNk != null)
                    too5vSjNk.AsString = entity.Qty.ToString();
                if (hsLumgra3 != null)
                    hsLumgra3.AsString = entity.Note;
                if (LImkyUmUa != null)
                    LImkyUmUa.AsString = entity.PrintTime;
                if (MUlE7OQMC != null)
                    MUlE7OQMC.AsString = entity.Weight.ToString();
                if (gQkFCwIv8 != null)
                    gQkFCwIv8.AsString = entity.Payment.ToString();

                // The 大头笔 field is filled from OrgCode, while the 始发地 field above receives
                // OrgName.
                if (Zm8KX9nAi != null)
                    Zm8KX9nAi.AsString = entity.OrgCode;

                hms.DetailGrid.Recordset.Post();
            }
        }

        #region 加载控件

        /// <summary>
        /// 加载区域信息
        /// </summary>
        private void LoadArea()
        {
            try
            {
                // Both lookups share one table and use the full name as both display and value, so
                // the selected value is the full area name text.
                DataTable dt = AreaBiz.GetArea(false);

                // The handlers are attached only when rows exist, so an empty table leaves both
                // pickers without filtering or placeholder clearing.
                if (dt.Rows.Count > 0)
                {
                    BindLookUp(this.kKO3m9wyuy, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    BindLookUp(this.jwi33BtPcG, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);

                    this.kKO3m9wyuy.EditValueChanging += new ChangingEventHandler(gLueDest_EditValueChanging);
                    this.kKO3m9wyuy.KeyUp += new KeyEventHandler(gLueDest_KeyUp);
                    this.kKO3m9wyuy.Enter += new EventHandler(gLueDest_Enter);

                    this.jwi33BtPcG.KeyUp += new KeyEventHandler(gLueOrg_KeyUp);
                    this.jwi33BtPcG.EditValueChanging += new ChangingEventHandler(gLueOrg_EditValueChanging);
                    this.jwi33BtPcG.Enter += new EventHandler(gLueOrg_Enter);
                }
            }
            catch (Exception ex)
            {
                // Failures while loading areas go to ProcessException instead of escaping to the
                // caller.
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 输入始发地时过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gLueOrg_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.jwi33BtPcG.Text))
            {
                // Filtering on the full name or the simple spelling is queued through InvokeMethod
                // on the form rather than run inside the changing event. It is skipped while the
                // text is empty.
                InvokeMethod(this, new MethodInvoker(delegate() { GridLookUpEditFilter(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling); }));
            }
        }

        /// <summary>
        /// 输入目的地时过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gLueDest_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.kKO3m9wyuy.Text))
            {
                InvokeMethod(this, new MethodInvoker(delegate() { GridLookUpEditFilter(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling); }));
            }
        }

        /// <summary>
        /// 选择始发地获取焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gLueOrg_Enter(object sender, EventArgs e)
        {
            // The format hint shown as text is cleared on focus, so typing does not mix with the
            // hint.
            if (this.jwi33BtPcG.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.jwi33BtPcG.ResetText();
            }
        }

        /// <summary>
        /// 选择目的地获取焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gLueDest_Enter(object sender, EventArgs e)
        {
            if (this.kKO3m9wyuy.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.kKO3m9wyuy.ResetText();
            }
        }

        /// <summary>
        /// 选择始发地按键时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gLueOrg_KeyUp(object sender, KeyEventArgs e)
        {
            // Empty text resets the editor instead of filtering. Otherwise every key release
            // re-filters the list against the current text.
            if (string.IsNullOrEmpty(this.jwi33BtPcG.Text))
            {
                this.jwi33BtPcG.ResetText();
                return;
            }
            GridLookUpEditFilter(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// 选择目的地按键时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gLueDest_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(this.kKO3m9wyuy.Text))
            {
                this.kKO3m9wyuy.ResetText();
                return;
            }
            GridLookUpEditFilter(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AcLM1xkn6();
        }

        private void gLueDest_EditValueChanged(object sender, EventArgs e)
        {
            // Whitespace-only destination text returns early without touching the other boxes.
            if (this.kKO3m9wyuy.Text.Trim().Length == 0)
                return;

            if (string.IsNullOrEmpty(this.tHI4iPdIX.Text.Trim()))
            {
                // Only the part before the first '-' is copied, and only into an empty box.
                // "江苏省-苏州市-吴中区" gives "江苏省", and text without '-' is copied whole.
                this.tHI4iPdIX.Text = this.kKO3m9wyuy.Text.Split(new char[] { '-' })[0];
            }

            // AcLM1xkn6 runs automatically only once origin text is also present.
            if (!string.IsNullOrEmpty(this.jwi33BtPcG.Text))
            {
                AcLM1xkn6();
            }
        }

        private void FrmAddNorrarelBill_FormClosing(object sender, EventArgs e)
        {
            // DialogResult is set to OK on every close, so the caller sees OK however the form was
            // closed. The report preview objects are then destroyed.
            this.DialogResult = DialogResult.OK;
            GridppReportOp.DestroyGridppReportPreview(this);//关闭清除对象
        }

        private void menuItemAdd_Click(object sender, EventArgs e)
        {
            AcLM1xkn6();
        }
    }
}
