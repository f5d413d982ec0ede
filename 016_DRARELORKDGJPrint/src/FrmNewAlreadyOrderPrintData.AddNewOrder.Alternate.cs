using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAlreadyOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            if (sender.ToString() == "Show")
            {
                this.cbOrderState.Height = this.cbOrderState.Height + 173;
                this.TdeqqDFx8A.Height = this.TdeqqDFx8A.Height - 173;
                this.TdeqqDFx8A.Location = new Point(this.TdeqqDFx8A.Location.X, this.TdeqqDFx8A.Location.Y + 173);
            }
            else
            {
                this.cbOrderState.Height = this.cbOrderState.Height - 173;
                this.TdeqqDFx8A.Height = this.TdeqqDFx8A.Height + 173;
                this.TdeqqDFx8A.Location = new Point(this.TdeqqDFx8A.Location.X, this.TdeqqDFx8A.Location.Y - 173);
            }
        }

        // 显示订单明细
        private void gridView2_FocusedRowChanged(object sender, EventArgs e)
        {
            DataRow row = this.aca.GetFocusedDataRow();

            if (row != null)
            {
                string selectedId = row["ID"].ToString();
                string orderCode = row["ORDER_1"].ToString();

                if (!string.IsNullOrWhiteSpace(selectedId))
                {
                    var model = j5gvT3HlW.FirstOrDefault(n => n.ORDER == selectedId);
                    this.XmqqKi0xdH.BindData(model, orderCode);
                }
            }
        }

        /// <summary>
        /// 根据选中的订单重新新增订单
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void btnAddNewOrder_Click(object sender, EventArgs e)
        {
            bool flag = this.aca.RowCount > 0;
            if (flag)
            {
                List<DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity> list = new List<DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity>();
                DataRow dr = this.aca.GetFocusedDataRow();
                if (dr != null)
                {
                    string orderNumber = dr["ORDER"].ToString();

                    var model = j5gvT3HlW.FirstOrDefault(n => n.ORDER == orderNumber);

                    if (model != null && !string.IsNullOrWhiteSpace(model.TO_NAME))
                    {
                        model.BILL_CODE = "";
                        model.BIG_PEN = "";
                        model.PACKAGE_CODE = "";
                        model.PRINT_DATE = "";
                        model.USER_CODE = ConstAppConfig.SyncManId;
                        model.GJNAME = ConstAppConfig.CompanyName;

                        model.ORDER_CODE = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                            new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
                        model.InsertTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        foreach (var item in model.GoodInfo)
                        {
                            item.ORDER_CODE = model.ORDER_CODE;
                        }

                        //检查订单数据
                        if (!this.CheckRecAndSend(model, sender, e))
                        {
                            return;
                        }

                        list.Add(model);
                        this.AddNewOrder(list, sender, e);
                    }
                    else
                    {
                        XtraMessageBox.Show("请选中需要操作的订单。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.btnRefresh_Click(sender, e);
                    }
                }
                else
                {
                    XtraMessageBox.Show("请选中需要操作的订单。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.btnRefresh_Click(sender, e);
                }
            }
            else
            {
                XtraMessageBox.Show("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.btnRefresh_Click(sender, e);
            }
        }

        /// <summary>
        /// 新增订单信息（上传运单）
        /// </summary>
        /// <param name="select_list">选中的订单集合</param>
        /// <param name="sender">传值对象</param>
        /// <param name="e"></param>
        public void AddNewOrder(List<DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity> select_list, object sender, System.EventArgs e)
        {
            bool status = true;
            string msg = "";
            int count = 0;

            DRARELOR.KDGJModel.CS.Local.LocalresponseModel.UploadLocalResponseModel zopResModel = DRARELOR.KDGJPrint.Utilities.DRARELORBillLocalPrintUpload.NewUpLoadState(select_list);

            status = zopResModel.status;
            msg = zopResModel.message;
            count = zopResModel.result.Count();

            if (status == true && count == 0)
            {
                XtraMessageBox.Show("新增订单成功，请到未打印订单列表中查看。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnRefresh_Click(sender, e);
            }
            else if (status == true && count > 0)
            {
                XtraMessageBox.Show("新增订单失败,失败原因:上传失败；", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnRefresh_Click(sender, e);
            }
            else
            {
                XtraMessageBox.Show("新增订单失败,失败原因:" + msg, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnRefresh_Click(sender, e);
            }
        }

        /// <summary>
        /// <para>检查订单的收发件人必填数据</para>
        /// </summary>
        public bool CheckRecAndSend(DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity model, object sender, EventArgs e)
        {
            #region 数据检查

            if (!string.IsNullOrWhiteSpace(model.TX_LOGISTIC_ID) && model.ORDER_TYPE == "2")
            {
                if (string.IsNullOrWhiteSpace(model.TO_NAME)
                    || string.IsNullOrWhiteSpace(model.TO_PROV)
                    || string.IsNullOrWhiteSpace(model.TO_CITY)
                    || string.IsNullOrWhiteSpace(model.TO_COUNTY)
                    || string.IsNullOrWhiteSpace(model.TO_ADDR)
                    || (string.IsNullOrWhiteSpace(model.TO_MOBILE) && string.IsNullOrWhiteSpace(model.TO_PHONE))
                    || string.IsNullOrWhiteSpace(model.FROM_NAME)
                    || string.IsNullOrWhiteSpace(model.FROM_PROV)
                    || string.IsNullOrWhiteSpace(model.FROM_CITY)
                    || string.IsNullOrWhiteSpace(model.FROM_COUNTY)
                    || string.IsNullOrWhiteSpace(model.FROM_ADDR)
                    || (string.IsNullOrWhiteSpace(model.FROM_MOBILE) && string.IsNullOrWhiteSpace(model.FROM_PHONE)))
                {
                    XtraMessageBox.Show("收发件人不能为空。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnRefresh_Click(sender, e);
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(model.TO_NAME)
                    || string.IsNullOrWhiteSpace(model.TO_PROV)
                    || string.IsNullOrWhiteSpace(model.TO_CITY)
                    || string.IsNullOrWhiteSpace(model.TO_COUNTY)
                    || string.IsNullOrWhiteSpace(model.TO_ADDR)
                    || (string.IsNullOrWhiteSpace(model.TO_MOBILE) && string.IsNullOrWhiteSpace(model.TO_PHONE)))
                {
                    XtraMessageBox.Show("收件人信息不能为空。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnRefresh_Click(sender, e);
                    return false;
                }
                else
                {
                    model.FROM_NAME = "";
                    model.FROM_MOBILE = "";
                    model.FROM_PHONE = "";
                    model.FROM_PROV = "";
                    model.FROM_CITY = "";
                    model.FROM_COUNTY = "";
                    model.FROM_ADDR = "";
                    model.FROM_COMPANY = "";
                }
            }

            #endregion
            return true;
        }
    }
}
