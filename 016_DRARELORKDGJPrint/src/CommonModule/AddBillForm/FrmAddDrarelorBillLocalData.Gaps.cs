using System;
using System.Collections.Generic;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 本地录单：构造及各部分调用、未见于各部分的成员
    /// </summary>
    public partial class FrmAddDrarelorBillLocalData
    {
        /// <summary>
        /// 保存后关闭窗体(保存并关闭)；为 false 时只提示保存成功
        /// </summary>
        private bool closeAfterSave;

        public FrmAddDrarelorBillLocalData()
        {
            InitializeComponent();
            drarelorPrintBillM = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            baseExpressManager = new BaseExpressManager(DBConHelper.DbHelper);
            baseTemplateManager = new BaseTemplateManager(DBConHelper.DbHelper);
        }

        /// <summary>
        /// 离开省市区时检查格式
        /// </summary>
        private void dgvReceiveArea_Leave(object sender, EventArgs e)
        {
            TestReceiveAreaData();
        }
    }
}
