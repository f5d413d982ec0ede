/*
 * Handles the edit, import, add and refresh toolbar actions of the local print-bill form, and
 * writes a status value into Surplus3 for bills matched by order number. Most handlers first
 * require a shop in cmbShop, then open a modal dialog and, on OK, call BN_REFRESH_ItemClick, which
 * reloads the grid through Bind. Editing finds the single ticked row through the grid's "Check"
 * column, loads that bill from the SQLite bill database and picks one of two dialogs by its bill
 * type. updateFAILTID and CreateEditInfo both send Surplus3 and the current time, with the bill's
 * order number, to a manager's SetProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.AddBillForm;
using DevExpress.XtraGrid.Columns;
using DotNet.Utilities;
using DevExpress.XtraEditors.Repository;
using DotNet.Business;
using DRARELOR.KDGJPrint.Model;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJModel.CS.Local;
using DevExpress.Utils.Menu;
using DRARELOR.KDGJPrint.CommonModule.Import;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : BaseForm
    {
        #region 更新退单标识
        /// <summary>
        /// 更新退单标识
        /// </summary>
        /// <param name="list"></param>
        /// <param name="Surplus3"></param>
        public void updateFAILTID(List<DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result> list, string Surplus3, DrarelorPrintBillManager printBillManager)
        {
            // failTid and errorTid values are gathered into fresh result objects and written after
            // the loop, while repeatTid values are written at once inside it.
            List<DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result> listfail = new List<DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result>();
            List<DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result> listerroe = new List<DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result>();
            // One result item can carry a failTid, an errorTid and a repeatTid together, so a
            // single item can trigger up to three updates, each for a different order number.
            foreach (DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result item in list)
            {
                if (!string.IsNullOrEmpty(item.failTid))
                { listfail.Add(new DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result() { failTid = item.failTid }); }
                if (!string.IsNullOrEmpty(item.errorTid))
                { listerroe.Add(new DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result() { errorTid = item.errorTid }); }
                if (!string.IsNullOrEmpty(item.repeatTid))
                {
                    // list2 holds the values to store (the Surplus3 argument and DateTime.Now),
                    // and list3 pairs OrderNumber with the tid. list3 goes to SetProperty as the
                    // first argument and list2 as the second.
                    List<KeyValuePair<string, object>> list2 = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSurplus3, Surplus3),
                                new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                            };
                    List<KeyValuePair<string, object>> list3 = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, item.repeatTid)
                            };
                    // The update goes straight through the manager passed in by the caller, so the
                    // caller owns its database connection and its lifetime.
                    printBillManager.SetProperty(list3, list2);
                }
            }
            // The Count check only skips the loop when no item had a failTid.
            if (listfail != null && listfail.Count() > 0)
            {
                foreach (DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result item2 in listfail)
                {
                    if (!string.IsNullOrEmpty(item2.failTid))
                    {
                        List<KeyValuePair<string, object>> list2 = new List<KeyValuePair<string, object>>
                                {
                                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSurplus3, Surplus3),
                                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                                };
                        List<KeyValuePair<string, object>> list3 = new List<KeyValuePair<string, object>>
                                {
                                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, item2.failTid)
                                };
                        // Each call builds its own DateTime.Now, so bills updated in one pass can
                        // get slightly different ModifiedOn values.
                        printBillManager.SetProperty(list3, list2);
                    }
                }
            }
            // Error tids are written last, after the repeat and fail updates, using the same
            // Surplus3 value.
            if (listerroe != null && listerroe.Count() > 0)
            {
                foreach (DRARELOR.KDGJModel.CS.Local.LocalresponseModel.result item3 in listerroe)
                {
                    if (!string.IsNullOrEmpty(item3.errorTid))
                    {
                        List<KeyValuePair<string, object>> list2 = new List<KeyValuePair<string, object>>
                                {
                                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSurplus3, Surplus3),
                                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                                };
                        List<KeyValuePair<string, object>> list3 = new List<KeyValuePair<string, object>>
                                {
                                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, item3.errorTid)
                                };
                        printBillManager.SetProperty(list3, list2);
                    }
                }
            }
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 根据选中信息更新标识
        /// </summary>
        /// <param name="selectList"></param>
        private static void CreateEditInfo(List<DrarelorPrintBillEntity> selectList, object Surplus3, BaseManager baseManager)
        {
            // Same write as updateFAILTID, but per selected bill. Bills with an empty OrderNumber
            // are skipped, and because the method is static the caller must pass in the manager.
            foreach (DrarelorPrintBillEntity t in selectList)
            {
                if (!string.IsNullOrEmpty(t.OrderNumber))
                {
                    List<KeyValuePair<string, object>> list2 = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSurplus3,Surplus3 ),
                                new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                            };
                    List<KeyValuePair<string, object>> list3 = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, t.OrderNumber)
                            };
                    baseManager.SetProperty(list3, list2);
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for exactly one ticked bill. It refuses when no shop exists, when
        /// the grid is empty, when more than one row is ticked or when none is.
        /// </summary>
        private void BN_EDIT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty shop id means no shop has been set up yet, so editing stops before reading
            // the grid.
            string selectOrgID = (string)ObjectToString(this.GetSelectOrderInfo(this.cmbShop));
            if (string.IsNullOrEmpty(selectOrgID))
            {
                XtraMessageBox.Show("您还没有创建店铺，请先进行维护!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // RowCount counts the rows shown in the grid, not ticked ones; ticked rows are checked
            // below.
            if (this.gridViewBills.RowCount <= 0)
            {
                XtraMessageBox.Show("请选择一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Each ticked row appends its id plus "_" and its bill type plus "_". For example, one
            // ticked row with id 15 gives "15_", which splits into ["15", ""].
            string Ids = string.Empty;
            string billTypes = string.Empty;
            for (int num = 0; num < this.gridViewBills.RowCount; num++)
            {
                object SelectItem = this.gridViewBills.GetRowCellValue(num, this.gridViewBills.Columns["Check"]);
                if (SelectItem == null)
                {
                    continue;
                }
                bool flag7;
                // When TryParse fails, flag7 stays false, so a Check value that is not a boolean
                // counts as unticked.
                bool.TryParse(SelectItem.ToString(), out flag7);
                if (flag7)
                {
                    Ids = Ids + this.gridViewBills.GetRowCellValue(num, this.gridViewBills.Columns["Id"]).ToString() + "_";
                    billTypes = billTypes + this.gridViewBills.GetRowCellValue(num, this.gridViewBills.Columns["订单类型"]).ToString() + "_";
                }
                // Tested after every row, so the handler stops as soon as a second tick appears:
                // "15_22_" splits into three parts.
                if (Ids.Contains("_") && Ids.Split(new char[]
                {
                    '_'
                }).Length > 2)
                {
                    XtraMessageBox.Show("一次只能勾选编辑一条数据，请重新操作。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            DrarelorPrintBillEntity entity = new DrarelorPrintBillEntity();
            // Second pass over the grid that loads the ticked bill from the SQLite bill database.
            // Because the first loop allows at most one tick, entity ends up as that bill or stays
            // a new, empty entity.
            using (DotNet.Utilities.IDbHelper dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
            {
                try
                {
                    DrarelorPrintBillManager manager = new DrarelorPrintBillManager(dbHelper);
                    for (int i = 0; i < this.gridViewBills.RowCount; i++)
                    {
                        object obj3 = this.gridViewBills.GetRowCellValue(i, this.gridViewBills.Columns["Check"]);
                        if (obj3 != null)
                        {
                            bool flag10;
                            bool.TryParse(obj3.ToString(), out flag10);
                            if (flag10)
                            {
                                object obj2 = this.gridViewBills.GetRowCellValue(i, "Id");
                                entity = manager.GetObject(obj2.ToString());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A load failure is reported by ProcessException but does not stop the
                    // handler; it goes on with whatever entity holds at that point.
                    this.ProcessException(ex);
                }
            }

            string[] Ids_Arr = Ids.Split(new char[]
            {
                '_'
            }).ToArray();
            string[] billTypeArr = billTypes.Split(new char[]
            {
                '_'
            }).ToArray();
            // Two parts means exactly one id. With no ticked row, Ids is empty and splitting it
            // gives [""], length 1, which shows the same prompt as an empty grid.
            if (Ids_Arr.Length != 2)
            {
                XtraMessageBox.Show("请选择一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // hasBillType comes from the grid's 订单类型 text, while the branch below tests BillType
            // on the entity loaded from the database.
            bool hasBillType = billTypeArr != null && !string.IsNullOrWhiteSpace(billTypeArr[0]);
            // Only a bill type whose text contains "2|0" opens FrmAddDrarelorBillData; every other
            // type opens the local form. The dialog receives only the id, not the loaded entity.
            if (hasBillType && entity.BillType.ToString().Contains("2|0"))
            {
                FrmAddDrarelorBillData frmAddBill = new FrmAddDrarelorBillData();
                frmAddBill.Owner = this;
                frmAddBill.SelectedId = Ids_Arr[0];
                if (frmAddBill.ShowDialog() == DialogResult.OK)
                {
                    // Refreshing only after OK leaves the grid unchanged when the dialog is
                    // cancelled.
                    this.BN_REFRESH_ItemClick(sender, e);
                }
                // The dialog is disposed after ShowDialog returns, whatever the result was.
                DisposeComponent(frmAddBill);
            }
            else
            {
                FrmAddDrarelorBillData frmAddBillOK = null;
                FrmAddDrarelorBillLocalData frmLocalBill = new FrmAddDrarelorBillLocalData();
                frmLocalBill.Owner = this;
                frmLocalBill.SelectedId = Ids_Arr[0];
                if (frmLocalBill.ShowDialog() == DialogResult.OK)
                {
                    this.BN_REFRESH_ItemClick(sender, e);
                }
                // The local dialog is disposed the same way on both outcomes.
                DisposeComponent(frmLocalBill);
            }
        }
        #endregion

        #region 导入
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportBill(object sender, ItemClickEventArgs e)
        {

            // Only downloads the Excel template named "ImportBill" and returns. No shop check and
            // no refresh happen here.
            DownloadTemplate.DownloadExcelTemplate("ImportBill");
            return;
        }

        /// <summary>
        /// 导入零售Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportRetailExcel(object sender, ItemClickEventArgs e)
        {
            // Importing retail rows also requires a shop to exist first.
            string selectOrgID = (string)ObjectToString(this.GetSelectOrderInfo(this.cmbShop));
            if (string.IsNullOrEmpty(selectOrgID))
            {
                XtraMessageBox.Show("您还没有创建店铺，请先进行维护!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Form form = new FrmImportLocalRetailExcel();
            form.Owner = this;
            // The grid is refreshed whether the import dialog returns OK or not, because rows may
            // have been saved before it was closed; only the non-OK path disposes the form.
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.BN_REFRESH_ItemClick(sender, e);
            }
            else
            {
                DisposeComponent(form);
                this.BN_REFRESH_ItemClick(sender, e);
            }
        }
        #endregion

        #region 添加
        /// <summary>
        /// 添加订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_ADD_ItemClick(object sender, ItemClickEventArgs e)
        {
            // barAdd is disabled for as long as the add dialog is open and is enabled again on both
            // the early return and the normal exit.
            this.barAdd.Enabled = false;
            // The shop check runs after barAdd is disabled, which is why this path enables it
            // again before returning.
            string selectOrgID = (string)ObjectToString(this.GetSelectOrderInfo(this.cmbShop));
            if (string.IsNullOrEmpty(selectOrgID))
            {
                this.barAdd.Enabled = true;
                XtraMessageBox.Show("您还没有创建店铺，请先进行维护!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A new bill is always entered in FrmAddDrarelorBillData; SelectedId is not set here,
            // unlike in the edit path.
            Form form = new FrmAddDrarelorBillData();
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.BN_REFRESH_ItemClick(sender, e);
            }
            DisposeComponent(form);
            this.barAdd.Enabled = true;
        }
        #endregion

        #region 刷新
        /// <summary>
        /// The parameter is typed EventArgs, so the other handlers can pass their
        /// ItemClickEventArgs straight through. Every refresh simply calls Bind to reload the grid.
        /// </summary>
        private void BN_REFRESH_ItemClick(object sender, EventArgs e)
        {
            this.Bind();
        }
        #endregion
    }
}
