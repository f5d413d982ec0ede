/*
 * Turns raw cell values of the imported-waybill grid into readable text and maps the chosen
 * scanner vendor to a device code. The grid calls the display-text handler for each cell, which
 * rewrites only the bill-type and upload-status columns and passes bill types to GetBillTypeText.
 */
using System;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : BaseForm
    {
        private void GridBillStatusDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            string strBillType = "";
            string strcode = "";
            // Columns matched by neither case keep the grid's default text.
            switch (e.Column.FieldName)
            {
                case string field when field == Model.DrarelorOrderThirdBillEntity.FieldBillType:
                    strBillType = e.Value.ToString();
                    // The cell value must be non-null and its text must be an integer; for
                    // example, 3 shows the insured-waybill text.
                    e.DisplayText = GetBillTypeText(int.Parse(strBillType));
                    break;
                case string field when field == Model.DrarelorOrderThirdBillEntity.FieldBlStatus:
                    strcode = e.Value.ToString();
                    // Only an exact "0" counts as uploaded; "1" or any other value shows the
                    // waiting-for-upload text.
                    if (strcode == "0")
                    {
                        e.DisplayText = "上传成功";
                        return;
                    }
                    e.DisplayText = "等待上传";
                    break;
            }
        }
        #region private string GetBillTypeText(int a)
        private string GetBillTypeText(int a)
        {
            switch (a)
            {
                case -1:
                    return "非法的普通面单";
                case -2:
                    return "非法单号";
                case 0:
                    return "到付";
                case 1:
                    return "代收";
                case 2:
                    return "普通面单";
                case 3:
                    return "保价面单";
                // Unknown codes, such as 7, fall back to the same normal-waybill text as code 2.
                default:
                    return "普通面单";
            }
        }
        #endregion
        #region private string CheckSystemSelection()
        private string CheckSystemSelection()
        {
            string print = Convert.ToString(cboService.EditValue);
            if (print == "天涛智能")
            {
                return "0";
            }
            else if (print == "易达文旭")
            {
                return "1";
            }
            // An empty or unlisted selection also yields "0", since Convert.ToString turns a null
            // edit value into an empty string.
            return "0";
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
