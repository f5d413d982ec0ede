/*
 * Shows a print dialog for a list of bill entities passed to the constructor and kept in
 * bnTcgFZh3, which the preview, print and export handlers all read. Preview saves a completion
 * record for the first entity, builds a DataSet for its order number, shows it, then stores the
 * data and the preview history. Direct print runs the parameterless ProcessBillGhost on a
 * background task. If that succeeds, it writes completion records for every template in
 * mGlobalData.Template or for the first entity alone, depending on chkBatch. Preview and print
 * both go through OnlyOneClickWithDisableControl, and each passes the other button as its extra
 * control argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print {
    /// <summary>
    /// 批量打印
    /// </summary>
    public partial class FrmPrintDataCXDYMD : BaseForm {
        /// <summary>
        /// 批量打印
        /// </summary>
        /// <param name="lstPrintData"></param>
        public FrmPrintDataCXDYMD(List<DrarelorPrintBillEntity> lstPrintData) {
            InitializeComponent();
            // Only the list reference is stored, so later changes to the caller's list are seen
            // here. Preview and single print read element 0, so the list must hold at least one
            // entity before either button is used.
            bnTcgFZh3 = lstPrintData;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrintBatch_Load(object sender, EventArgs e) {
            // The caption is set on every load, before LoadUIData fills the page data.
            Text = "打印";
            //初始化页面数据
            LoadUIData();
        }

        /// <summary>
        /// 查件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVisit_Click(object sender, EventArgs e) {
            // Null or empty text shows a warning asking for a waybill number and leaves the
            // handler at once.
            if (String.IsNullOrEmpty(txtSourceCode.Text)) {
                XtraMessageBox.Show("请输入运单号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPerview_Click(object sender, EventArgs e) {
            // The work runs inside OnlyOneClickWithDisableControl with btnPrint passed as the
            // extra control, mirroring how print passes btnPerview.
            OnlyOneClickWithDisableControl(sender, delegate {
                                                       //临时保存一下此次的面单信息，并显示打印节约时间
                                                       DrarelorPrintBillCompleteEntity savePrintDataEntity = new DrarelorPrintBillCompleteEntity();
                                                       savePrintDataEntity.CreateOn = DateTime.Now;
                                                       // Even when several entities were passed in, preview
                                                       // records only the first one's order number, bill
                                                       // code and layer.
                                                       savePrintDataEntity.OrderNumber = bnTcgFZh3[0].OrderNumber;
                                                       savePrintDataEntity.BillCode = bnTcgFZh3[0].BillCode;
                                                       string templateName = fuy.SelectedItem.ToString();
                                                       // The template id is found by matching the text of
                                                       // fuy's selected item against the list keys; Find
                                                       // returns the first match.
                                                       string templageID = mLstTemplateItem.Find(k => k.Key == templateName).Value;
                                                       // The order type is matched by TypeName against the
                                                       // selected text; with no match the business id falls
                                                       // back to an empty string on the next line.
                                                       DrarelorOrderTypeItem orderTypeItem = mLstComboDicOrderType.Find(c => c.TypeName == FQE317c6LB.SelectedItem.ToString());
                                                       string orderID = orderTypeItem != null ? orderTypeItem.TypeId : "";
                                                       savePrintDataEntity.Businessesid = orderID;
                                                       savePrintDataEntity.Expressname = cb_Express.SelectedItem.ToString();
                                                       savePrintDataEntity.CreateUserName = ManagerHelper.GetElecUserInfoEntity().Kehuname;
                                                       savePrintDataEntity.Layer = bnTcgFZh3[0].Layer;
                                                       savePrintDataEntity.Templateid = templageID;
                                                       savePrintDataEntity.Templatename = templateName;
                                                       // The record is written through Update before any
                                                       // DataSet is built, so it is stored even when the
                                                       // DataSet below has no tables.
                                                       long operateID = new DrarelorPrintBillCompleteManager().Update(savePrintDataEntity);
                                                       //打开预览界面 （面单预览时与templageID无关）
                                                       DataSet dsPrintData = ProcessBillGhost(bnTcgFZh3[0].OrderNumber, false, false, "4");                                                       
                                                       // With zero tables nothing is previewed, no base
                                                       // data is saved and SavePrintData is not called.
                                                       if (dsPrintData.Tables.Count > 0) {
                                                           // The preview works on its own copy of the first
                                                           // table, so it is independent of dsPrintData, which
                                                           // is copied again for saving.
                                                           DataTable tmpDt = dsPrintData.Tables[0].Copy();
                                                           // The preview instance is sized to this form and
                                                           // placed at its location, and it is disposed as soon
                                                           // as ShowPreviewNew returns.
                                                           ZTOKDGJPrint pPerView = ZTOKDGJPrint.GetInstance(this.Width, this.Height);
                                                           pPerView.ShowPreviewNew(tmpDt, this.Location.X, this.Location.Y);
                                                           pPerView.Dispose();

                                                           //存基础数据表
                                                           new PrintDataForm.Admin.FrmPrintDataForm().Save(dsPrintData.Copy(), true);

                                                           //保存打印数据
                                                           if (!SavePrintData("预览时更新批量数据")) {
                                                               // A failed history save is only logged and not shown
                                                               // to the user; the message uses the first bill code,
                                                               // or an unknown-number text when the list is empty.
                                                               SimpleLog.Log(bnTcgFZh3.Count > 0 ? bnTcgFZh3[0].BillCode + "运单进入预览打印，保存预览历史失败。" : "未知单号运单进入预览打印，保存预览历史失败。");
                                                           }
                                                       }
                                                   }, btnPrint);
        }

        /// <summary>
        /// 直接打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e) {
            // An empty printer name leads to a Yes/No prompt; Yes goes on to print anyway.
            if (String.IsNullOrEmpty(cb_PrinterName.SelectedItem.ToString())) {
                if (DialogResult.No ==
                    DevExpress.XtraEditors.XtraMessageBox.Show("模板存在问题，您确定还继续打印吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) {
                    // Answering No puts focus on the printer box and stops before any background
                    // work starts.
                    cb_PrinterName.Focus();
                    return;
                }
            }
            // The template, order type, courier and batch selections are captured on the UI thread
            // before the background task starts.
            OnlyOneClickWithDisableControl(sender, delegate {
                                                       // The status shown here is cleared by
                                                       // AddBillForm_OverEvent in the continuation, which
                                                       // runs whatever the task's outcome.
                                                       AddBillForm_BeginEvent("云鹊打印", "正在处理...");
                                                       object selectedTemplate = fuy.SelectedItem;
                                                       object selectedOrderType = FQE317c6LB.SelectedItem;
                                                       object selectedExpress = cb_Express.SelectedItem;
                                                       // chkBatch is read once here, so changing it while
                                                       // the task runs does not affect which branch is
                                                       // taken.
                                                       bool batchChecked = chkBatch.Checked;
                                                       // The delegate returns bool, so StartNew yields a
                                                       // Task<bool> whose body runs off the UI thread and
                                                       // reads only the captured locals and fields.
                                                       Task.Factory.StartNew(
                                                           delegate {
                                                               // When the parameterless ProcessBillGhost returns
                                                               // false, no record is written and the task ends with
                                                               // false.
                                                               if (ProcessBillGhost()) {
                                                                   #region 处理批量的业务

                                                                   //预览时临时保存下面单数据
                                                                   string templateName = selectedTemplate.ToString();
                                                                   // The lookups repeat those in preview but use the
                                                                   // captured selections instead of reading the
                                                                   // controls from this thread.
                                                                   string templageID = mLstTemplateItem.Find(k => k.Key == templateName).Value;
                                                                   DrarelorOrderTypeItem orderTypeItem = mLstComboDicOrderType.Find(c => c.TypeName == selectedOrderType.ToString());
                                                                   string orderID = orderTypeItem != null ? orderTypeItem.TypeId : "";
                                                                   if (batchChecked) {
                                                                       //批量打印
                                                                       List<DrarelorPrintBillCompleteEntity> lstData = new List<DrarelorPrintBillCompleteEntity>();
                                                                       // Each template with a non-null DataModel yields one
                                                                       // record. The direct cast means a DataModel of
                                                                       // another type throws, which faults the task and
                                                                       // reaches ProcessException.
                                                                       foreach (BaseTemplateEntity template in mGlobalData.Template) {
                                                                           DrarelorPrintBillEntity dataModel = (DrarelorPrintBillEntity)template.DataModel;
                                                                           if (dataModel != null) {
                                                                               DrarelorPrintBillCompleteEntity saveData = new DrarelorPrintBillCompleteEntity();                                                                               
                                                                               // CreateOn is taken per record inside the loop, so
                                                                               // records in one batch can carry slightly different
                                                                               // times.
                                                                               saveData.CreateOn = DateTime.Now;
                                                                               saveData.OrderNumber = dataModel.OrderNumber;
                                                                               saveData.BillCode = dataModel.BillCode;
                                                                               saveData.SendMan = dataModel.SendMan;
                                                                               saveData.SendAddress = dataModel.SendAddress;
                                                                               saveData.SendProvince = dataModel.SendProvince;
                                                                               saveData.SendCity = dataModel.SendCity;
                                                                               saveData.SendCounty = dataModel.SendCounty;
                                                                               saveData.SendCompany = dataModel.SendCompany;
                                                                               saveData.SendPhone = dataModel.SendPhone;
                                                                               saveData.SendDeparture = dataModel.SendDeparture;
                                                                               saveData.ReceiveMan = dataModel.ReceiveMan;
                                                                               saveData.ReceiveAddress = dataModel.ReceiveAddress;
                                                                               saveData.ReceiveProvince = dataModel.ReceiveProvince;
                                                                               saveData.ReceiveCity = dataModel.ReceiveCity;
                                                                               saveData.ReceiveCounty = dataModel.ReceiveCounty;
                                                                               saveData.ReceiveCompany = dataModel.ReceiveCompany;
                                                                               saveData.ReceivePhone = dataModel.ReceivePhone;
                                                                               saveData.ReceiveDestination = dataModel.ReceiveDestination;
                                                                               saveData.GoodsName = dataModel.GoodsName;
                                                                               // The courier, template, user and business id come
                                                                               // from the shared selections, so they are identical
                                                                               // across every record in the batch.
                                                                               saveData.Expressname = selectedExpress.ToString();
                                                                               saveData.Templatename = templateName;
                                                                               saveData.Templateid = templageID;
                                                                               saveData.CreateUserName = ManagerHelper.GetElecUserInfoEntity().Kehuname;
                                                                               saveData.Layer = dataModel.Layer;
                                                                               saveData.Businessesid = orderID;
                                                                               // If no template has a data model, lstData stays
                                                                               // empty and BatchInsert still receives an empty
                                                                               // list.
                                                                               lstData.Add(saveData);
                                                                           }
                                                                       }
                                                                       //批量插入数据表
                                                                       int operateID = new DrarelorPrintBillCompleteManager().BatchInsert(lstData);
                                                                   } else{
                                                                        //单个打印
                                                                       DrarelorPrintBillCompleteEntity saveData = new DrarelorPrintBillCompleteEntity();                                                                               
                                                                       saveData.CreateOn = DateTime.Now;
                                                                       // The single path copies from the first entity in
                                                                       // bnTcgFZh3, not from mGlobalData.Template, so
                                                                       // templates beyond the first have no effect here.
                                                                       saveData.OrderNumber = bnTcgFZh3[0].OrderNumber;
                                                                       saveData.BillCode = bnTcgFZh3[0].BillCode;
                                                                       saveData.SendMan = bnTcgFZh3[0].SendMan;
                                                                       saveData.SendAddress = bnTcgFZh3[0].SendAddress;
                                                                       saveData.SendProvince = bnTcgFZh3[0].SendProvince;
                                                                       saveData.SendCity = bnTcgFZh3[0].SendCity;
                                                                       saveData.SendCounty = bnTcgFZh3[0].SendCounty;
                                                                       saveData.SendCompany = bnTcgFZh3[0].SendCompany;
                                                                       saveData.SendPhone = bnTcgFZh3[0].SendPhone;
                                                                       saveData.SendDeparture = bnTcgFZh3[0].SendDeparture;
                                                                       saveData.ReceiveMan = bnTcgFZh3[0].ReceiveMan;
                                                                       saveData.ReceiveAddress = bnTcgFZh3[0].ReceiveAddress;
                                                                       saveData.ReceiveProvince = bnTcgFZh3[0].ReceiveProvince;
                                                                       saveData.ReceiveCity = bnTcgFZh3[0].ReceiveCity;
                                                                       saveData.ReceiveCounty = bnTcgFZh3[0].ReceiveCounty;
                                                                       saveData.ReceiveCompany = bnTcgFZh3[0].ReceiveCompany;
                                                                       saveData.ReceivePhone = bnTcgFZh3[0].ReceivePhone;
                                                                       saveData.ReceiveDestination = bnTcgFZh3[0].ReceiveDestination;
                                                                       saveData.GoodsName = bnTcgFZh3[0].GoodsName;
                                                                       saveData.Expressname = selectedExpress.ToString();
                                                                       saveData.Templatename = templateName;
                                                                       saveData.Templateid = templageID;
                                                                       saveData.CreateUserName = ManagerHelper.GetElecUserInfoEntity().Kehuname;
                                                                       saveData.Layer = bnTcgFZh3[0].Layer;
                                                                       saveData.Businessesid = orderID;                                                                       
                                                                      // The single record goes through Update, the same
                                                                      // call preview uses, rather than BatchInsert.
                                                                      long operateID = new DrarelorPrintBillCompleteManager().Update(saveData);
                                                                   }
                                                                   #endregion
                                                                   return true;
                                                               } else {
                                                                   return false;
                                                               }
                                                           }).ContinueWith(c => {
                                                                               // TaskScheduler.FromCurrentSynchronizationContext is
                                                                               // captured while still on the UI thread, so this
                                                                               // continuation runs there. The status is cleared on
                                                                               // success, on a false result and on a fault alike.
                                                                               AddBillForm_OverEvent();
                                                                               if (c.IsFaulted) {
                                                                                   // c.Exception is an AggregateException wrapping
                                                                                   // whatever the task body threw, such as a cast or
                                                                                   // database error.
                                                                                   ProcessException(c.Exception);
                                                                               }
                                                                           }, TaskScheduler.FromCurrentSynchronizationContext());
                                                   }, btnPerview);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e) {
            // The export dialog receives the same entity list plus ZC853bQ0o and is opened as a
            // dialog through ShowForm.
            ShowForm(new FrmExportBillImage(bnTcgFZh3, ZC853bQ0o), FormType.Dialog);
        }

        /// <summary>
        /// 取消（关闭）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Closing by this button reports OK rather than Cancel, so a caller testing the dialog
            // result cannot tell it apart from a completed action.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
