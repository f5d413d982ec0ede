using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 打印数据电子面单打印：所选运单(同普通面单对话框 FrmPrintDataPTMD 的传入方式)，打开时载入打印机、电子面单模板、面单类型与账户，报表取字段与记录
    /// </summary>
    public partial class FrmPrintDataDZMD
    {
        public FrmPrintDataDZMD(List<DrarelorPrintBillEntity> PrintSelectlist) : this()
        {
            this._PrintListOrder = PrintSelectlist;
        }

        private void FrmPrintDataDZMD_Load(object sender, EventArgs e)
        {
            this.dic_TempFile = new Dictionary<string, string>();
            this._curentElecEntity = ManagerHelper.GetElecUserInfoEntity();
            this.textEdit1.Text = this._curentElecEntity == null ? "" : this._curentElecEntity.Kehuid;
            this.GetPrintForm();
            this.GetTemplates();
            this.InitPrintInfoControl();
            this.cbo_muduicdprinter.SelectedItem = ManagerHelper.GetMDDefaultPrinter("DZMD");
            this.Report.Initialize += this.InitFields;
            this.Report.FetchRecord += this.GetRecord;
            this._isInit = true;
        }

        /// <summary>
        /// 查询剩余电子面单数量
        /// </summary>
        private void GetDrarelorElecBillCount(DrarelorElecUserInfoEntity elecUserInfo)
        {
            XtraMessageBox.Show("当前可用电子面单数量为：" + DrarelorElecBillHelper.GetElecBillCountNew(elecUserInfo), AppMessage.MSG0000);
        }
    }
}
