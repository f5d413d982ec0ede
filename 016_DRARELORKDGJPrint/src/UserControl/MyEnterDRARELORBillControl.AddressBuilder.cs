/*
 * Saves a bill from this control: the save handler checks the input, builds a bill entity, inserts
 * it with a newly generated order number or updates the one whose id is in PrintBillId, and then
 * calls CloseMain if it is set. BuildAddress packs the sender and receiver details and both region
 * codes into one Address string. A key filter limits a text box to digits, and Dispose releases
 * the designer components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraEditors.Controls;

namespace DRARELOR.KDGJPrint.UserControl
{
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 点击保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            // The button stays disabled while validation and entity building run, which blocks a
            // second click from starting another save.
            simpleButton7.Enabled = false;
            if (!CheckInput())
            {
                simpleButton7.Enabled = true;
                XtraMessageBox.Show("验证不通过，请按照提示格式进行录单！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            flaf = true;
            var entity = GetPrintBillEntity();
            simpleButton7.Enabled = true;
            // The button is already re-enabled here, so a null entity leaves the form ready for
            // another attempt.
            if (entity == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(PrintBillId))
            {
                // The order number is "GJ", a 16-digit timestamp and a 10-digit random part, e.g.
                // 42 becomes "0000000042", giving 28 characters.
                entity.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
                _zpbManager.Add(entity, true, false);
            }
            else
            {
                // A non-numeric PrintBillId makes Convert.ToDecimal throw before Update runs.
                entity.Id = Convert.ToDecimal(PrintBillId);
                _zpbManager.Update(entity);
            }
            simpleButton7.Enabled = true;
            // The host is closed only when a handler is attached.
            if (CloseMain != null)
            {
                CloseMain();
            }
            simpleButton7.Enabled = true;
        }

        /// <summary>
        /// 拼接地址
        /// </summary>
        /// <param name="entity"></param>
        private void BuildAddress(DrarelorPrintBillEntity entity)
        {
            List<string> fromAddress = new List<string>() { entity.SendCompany, entity.SendMan, entity.SendAddress };
            List<string> sendAddress = new List<string>() { entity.ReceiveCompany, entity.ReceiveMan, entity.ReceiveAddress };
            // Each side's parts and its region code are joined with commas, e.g. "A,B,C" + "CN" +
            // "D,E,F" + "US" gives "A,B,C,CN,D,E,F,US". Null parts become empty, so the result is at
            // least seven commas and never blank.
            string address = string.Join(",", fromAddress) + "," + entity.EntryPortRegionCode + "," + string.Join(",", sendAddress) + "," + entity.DestPortRegionCode;

            if (!string.IsNullOrWhiteSpace(address))
            {
                entity.Address = address;
            }
        }

        /// <summary>
        /// 键盘监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 and backspace pass; any other key is marked handled and never
            // reaches the box.
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8)) //8 是退格键 
            {
                e.Handled = true;  //禁用输入
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
