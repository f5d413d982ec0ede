/*
 * Maintains service users from a form whose tree list groups service stations and job positions
 * under two root nodes. On load FillTreeList builds both groups from the SJGW base codes and the
 * station query. The svest field records whether the edit panel is adding, editing or idle, and
 * InsertUpdateDrarelorUserEntity reads it to choose between an insert and an update. The add,
 * edit, cancel and tab-change handlers enable, fill or clear the name, phone and two combo boxes,
 * and each successful save returns the state to Refresh, disables the panel and reloads the list.
 * Editing a tree cell in edit mode writes the new name back through the DAL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DRARELOR.KDGJPrint.Dal;
using Common.LibraryModle.Logger;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using DRARELOR.KDGJModel.CS.TmallModel;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Common.LibraryModle.ObjUtil;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJBusiness;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 服务用户维护界面
    /// </summary>
    public partial class FrmAddressBookMan : AddBillForm.BaseForm
    {
        //零时保存数据对象
        DrarelorUserEntity tempEntity = null;

        /// <summary>
        /// 编辑状态 1新增 0编辑 -1刷新
        /// </summary>
        private enum EditState
        {
            Refresh = -1,
            Edit = 0,
            Add = 1
        }
        /// <summary>
        /// Starts as Refresh, in which a submit saves nothing; Add and Edit select the insert or
        /// update branch of InsertUpdateDrarelorUserEntity.
        /// </summary>
        EditState svest = EditState.Refresh;

        /// <summary>
        /// 出错日志
        /// </summary>
        NLogLogger nlogLogger = new NLogLogger("AddressManag");


        public FrmAddressBookMan()
        {
            InitializeComponent();
            Common.LibraryModle.ObjUtil.LocalCtlControlStyle.CtlControlStyle(this);
        }

        /// <summary>
        /// Runs when the form opens; FillTreeList always appends new root nodes, so calling it a
        /// second time would add a second pair of groups.
        /// </summary>
        private void FrmAddressBookMan_Load(object sender, EventArgs e)
        {
            treeList1.ExpandAll();

            treeList1.RefreshDataSource();

            FillTreeList();
        }



        #region 编辑时加载数据、刷新时加载
        /// <summary>
        /// 加载数据
        /// </summary>
        private void showUserMessage()
        {
            // Queries with an empty entity as the filter; a null page leaves the tree's current
            // data untouched, otherwise its list becomes the tree's data source.
            DataPage<DrarelorUserEntity> model = new DRARELORUserDal().GetModel(new DrarelorUserEntity());
            if(model==null)
            {
                return;
            }
            treeList1.DataSource = model.list;
            treeList1.RefreshDataSource();
        }

        private void FillTreeList()
        {
            TreeListNode serviceRoot = treeList1.AppendNode(new object[] { "服务站列表","" }, null);
            TreeListNode positionRoot = treeList1.AppendNode(new object[] { "职务列表" ,"" }, null);

            // Each position becomes a child row of five values: the name, an empty second value,
            // the current time, the code and the current count of top-level nodes.
            List<BaseCode> result = BaseCodeService.selectBaseCodeByTypeNo("SJGW");

            foreach (BaseCode baseCode in result)
                {
                    treeList1.AppendNode(new object[] { baseCode.Name,"",DateTime.Now, baseCode.Code, treeList1.Nodes.Count }, positionRoot);
                }

                var serviceList=new List<List<object>>();
                // Top-level stations are the records returned for an empty StaSiteCode; the query
                // runs once here and once more for each record returned.
                var records = DRARELORBillDal.SelectBaseStationCompanyCode(new DrarelorPrintTempleateEntity() { StaSiteCode = "" });
                foreach (var item in records)
                {

                    // Rows are collected into serviceList and appended under serviceRoot after
                    // the loop.
                    serviceList.Add(new List<object>(){item.UserName,item.Tel,item.CreateTime,item.Code,treeList1.Nodes.Count});

                    // Stations whose StaSiteCode is this record's SiteCode are added right after
                    // it, so both levels sit flat under serviceRoot with each child following its
                    // parent.
                    var secStationList = DRARELORBillDal.SelectBaseStationCompanyCode(new DrarelorPrintTempleateEntity() { StaSiteCode = ((string)item.SiteCode) });
                    // A null or empty result adds nothing for this parent.
                    if (secStationList != null && secStationList.Count > 0)
                    {
                        foreach (var secStation in secStationList)
                        {
                            serviceList.Add(new List<object>() { secStation.UserName,secStation.Tel, secStation.CreateTime, secStation.Code, treeList1.Nodes.Count });
                        }
                    }

                }
                

                foreach (var row in serviceList)
                {
                    treeList1.AppendNode(row.ToArray(), serviceRoot);
                }

            // The count shown in both titles is the number of rows loaded under each root.
            serviceRoot.SetValue("title", "服务站列表  (" + strAppendBlank(serviceList.Count.ToString()) + "人)");
            // strAppendBlank pads each count with trailing spaces so both titles keep a similar
            // width.
            positionRoot.SetValue("title", "职务列表   (" + strAppendBlank(result.Count.ToString()) + "人)");
        }
            #endregion

        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void treeList1_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Cells of any node with no value in the phone column are drawn in red.
            if (e.Node.GetValue("phone") == null)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        #region   编辑

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            // Proceeds only when WindowsDialogResults returns false.
            if (!WindowsDialogResults())
            {
                this.tabControl1.SelectedIndex = 0;
                this.showUserMessage();
                this.DisableEditControl();

                // Set after the tab switch and DisableEditControl, because a tab change runs
                // ReloadEditControlData, which resets the state to Refresh.
                svest = EditState.Add;
                showEditControlMemory(sender);
            }
        }

        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            ShowPageIndex(1);
            // Needs a focused node whose record is a SiteCompanyEntity; otherwise the cast or
            // property reads inside throw, and nothing here catches it.
            this.EditControlLoadingData();

            svest = EditState.Edit;
            
        }


        #endregion

        #region MyRegion

        //绑定标签数据
        private void initComboBoxLoad()
        {
            // comBoxPartition is bound to the user list from the DAL, and comBoxStation to
            // entities built from the SJGW base codes; both display Name and are keyed by Id.
            try
            {
                DataPage<DrarelorUserEntity> collection = new DRARELORUserDal().GetModel(new DrarelorUserEntity());
                DataPage<DrarelorUserEntity> positionCollection = null;

                List<BaseCode> result = BaseCodeService.selectBaseCodeByTypeNo("SJGW");
                //职务码表
                if (result != null && result.Count > 0)
                {
                    positionCollection = new DataPage<DrarelorUserEntity>();
                    positionCollection.list = new List<DrarelorUserEntity>();
                    foreach (BaseCode iter in result)
                    {
                        DrarelorUserEntity entity = new DrarelorUserEntity();
                        entity.Id = iter.Id;
                        entity.Name = iter.Name;
                        positionCollection.list.Add(entity);
                    }
                }
                //服务站码表
                if (collection != null)
                {
                    comBoxPartition.BindDataSource(collection.list, "Name", "Id");
                }

                // When there are no SJGW base codes, the station box keeps whatever binding it
                // already had.
                if (positionCollection != null)
                {
                    comBoxStation.BindDataSource(positionCollection.list, "Name", "Id");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            // Both texts are cleared even after an exception, so each box starts with no visible
            // choice.
            comBoxPartition.Text = "";
            comBoxStation.Text = "";
        }

        /// <summary>
        /// 添加修改用户信息
        /// </summary>
        /// <returns></returns>
        private bool InsertUpdateDrarelorUserEntity()
        {
            try
            {
                DRARELORUserDal dal = new DRARELORUserDal();
                DrarelorUserEntity userEntity = null;
                DrarelorUserEntity commitEntity = new DrarelorUserEntity();

                // In edit mode nothing is saved unless a tree node is focused.
                if (svest == EditState.Edit && treeList1.FocusedNodeIndex < 0)
                {
                    return false;
                }

                // In add mode the duplicate lookup runs on every submit.
                if (svest == EditState.Add)
                {
                    // A non-null result means another user already has this number.
                    userEntity = dal.GetMobileNumberByUserEntity(this.txtTelephone.Text.ToString());
                    if (userEntity != null)
                    {
                        MessageBox.Show("该手机号码已存在！请重新输入") ;
                        // Remembers the rejected number.
                        tempEntity = new DrarelorUserEntity();
                        tempEntity.MobileNumber = this.txtTelephone.Text.ToString();
                        return false;
                    }
                }
                commitEntity.Name = this.txtName.Text;
                commitEntity.MobileNumber = this.txtTelephone.Text.ToString();

                if (svest == EditState.Add)
                {
                    // Only add mode requires both combo boxes to be filled; edit mode takes their
                    // values as they are.
                    if (this.comBoxPartition.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show("请选择分拣区！");
                        return false;
                    }
                    if (this.comBoxStation.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show("请选择岗位！");
                        return false;
                    }
                    commitEntity.PartitionName = this.comBoxPartition.Text;
                    // The selected value is cast to a list and its third element is used as the
                    // code; a failed cast or a shorter list throws and ends in the catch below.
                    commitEntity.PartitionCode = ((List<object>)comBoxPartition.GetSelectValue())[2].ToString();

                    commitEntity.StaSiteCode = ((List<object>)comBoxStation.GetSelectValue())[2].ToString();
                    commitEntity.StaSiteName = this.comBoxStation.Text;

                    // Creator fields come from the login entity and the current program user.
                    commitEntity.CreateUser = LoginEntity.userCode;
                    commitEntity.CreateCuserCode = Program.user.UserCode;
                    commitEntity.CreateCuserName = Program.user.UserName;

                    commitEntity.CreateTime = DateTime.Now;
                    // New records start with State 0 and an empty device code.
                    commitEntity.State = 0;

                    commitEntity.DeviceCode =  "";

                    // Any count above zero is taken as success.
                    int result = dal.InsertInfoInto(commitEntity);
                    if (result > 0)
                    {
                        MessageBox.Show("添加成功");
                        svest = EditState.Refresh;
                        DisableEditControl();
                        this.showUserMessage();
                        return true;
                    }
                    else
                    {
                        // On failure the state stays Add, so the same input can be corrected and
                        // submitted again.
                        MessageBox.Show("添加失败");
                    }


                }
                else if (svest == EditState.Edit)
                {
                    // The focused node's record must be a SiteCompanyEntity; its ID becomes the Id
                    // of the update.
                    SiteCompanyEntity data = ((SiteCompanyEntity)treeList1.GetDataRecordByNode(treeList1.FocusedNode));

                    commitEntity.Id = data.ID;

                    commitEntity.PartitionName = this.comBoxPartition.Text;
                    commitEntity.PartitionCode = ((List<object>)comBoxPartition.GetSelectValue())[2].ToString();

                    commitEntity.StaSiteCode = ((List<object>)comBoxStation.GetSelectValue())[2].ToString();
                    commitEntity.StaSiteName = this.comBoxStation.Text;
                    // This lookup runs only when the phone number differs from the selected
                    // record, so the record's own number is not reported as already existing.
                    if (!data.MobileNumber.Equals(this.txtTelephone.Text.ToString()) )
                    {
                        userEntity = dal.GetMobileNumberByUserEntity(this.txtTelephone.Text.ToString());
                        if (userEntity != null)
                        {
                            MessageBox.Show("该手机号码已存在！请重新输入");
                            return false;
                        }
                    }
                    // As with the insert, any count above zero is success and triggers the reset
                    // and reload.
                    int result = dal.Update(commitEntity);
                    if (result > 0)
                    {
                        MessageBox.Show("修改成功");
                        svest = EditState.Refresh;
                        DisableEditControl();
                        this.showUserMessage();
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("修改失败");
                    }
                }
            }
            catch(Exception err)
            {
                // Any exception, including a failed cast of a selected value or of the record, is
                // shown and logged; the method then returns false and leaves svest as it was.
                MessageBox.Show(err.ToString());
                nlogLogger.Error("修改用户表异常,失败接口=" + " 传入Dto实体=" + err.ToString());
            }
            // Also reached when svest is Refresh, in which case nothing is saved.
            return false;
        }

        #endregion

        #region 编辑界面开启、禁用、加载数据、重置数据

        /// <summary>
        /// Locks the four inputs and both buttons but leaves their texts, which is why the cancel
        /// handlers call ReloadEditControlData first to clear them.
        /// </summary>
        private void DisableEditControl()
        {
            txtName.Enabled = false;
            txtTelephone.Enabled = false;
            this.comBoxPartition.Enabled = false;
            this.comBoxStation.Enabled = false;

            

            simpleButtonCommit.Enabled = false;
            this.BtnCancel.Enabled = false;

        }

        /// <summary>
        /// Sets Edit, then fills the panel from the focused record and unlocks it.
        /// </summary>
        private void EditControlLoadingData()
        {
            svest = EditState.Edit;

            // Runs before the texts are set because it clears both combo texts; reversing the
            // order would blank the partition and station names just loaded.
            this.initComboBoxLoad();
            SiteCompanyEntity data = ((SiteCompanyEntity)treeList1.GetDataRecordByNode(treeList1.FocusedNode));
            txtName.Text = data.UserName.ToString();
            this.comBoxPartition.Text = data.PartitionName;
            this.comBoxStation.Text = data.StaSiteName;
            this.txtTelephone.Text = data.MobileNumber;
            tempEntity = null;
            txtName.Enabled = true;
            txtTelephone.Enabled = true;
            comBoxPartition.Enabled = true;
            comBoxStation.Enabled = true;

            simpleButtonCommit.Enabled = true;
            this.BtnCancel.Enabled = true;

        }

        /// <summary>
        /// Returns the panel to Refresh with rebound, empty combo boxes and blank texts, and clears
        /// the remembered entity; whether the controls are enabled is left unchanged.
        /// </summary>
        private void ReloadEditControlData()
        {
            svest = EditState.Refresh;

            this.initComboBoxLoad();
            
            this.comBoxPartition.Text = "";
            this.comBoxStation.Text = "";

            this.comBoxPartition.SelectedValue = "";
            this.comBoxStation.SelectedValue = "";

            this.txtTelephone.Text = "";
            this.txtName.Text = "";
            tempEntity = null;
        }
        #endregion

        //tab更改重置编辑界面
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab switch discards unsaved input and the add or edit state.
            ReloadEditControlData();
        }

        //取消编辑
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancels only when WindowsDialogResults returns false, then clears and locks the
            // panel.
            if (!WindowsDialogResults())
            {
                ReloadEditControlData();
                this.DisableEditControl();
            }
        }

        //提交信息
        private void simpleButtonCommit_Click(object sender, EventArgs e)
        {
            // The result is ignored because the method shows its own success or error messages.
            InsertUpdateDrarelorUserEntity();
        }

        private void txtTelephone_Leave(object sender, EventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
        }

        private void BtnCancel_Click_1(object sender, EventArgs e)
        {
            if (!WindowsDialogResults())
            {
                ReloadEditControlData();
                this.DisableEditControl();
            }
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            TreeListNode node = treeList1.FocusedNode;

            if (node != null)
            {
                List<object> rows = (List<object>)treeList1.GetDataRecordByNode(node);
                // Only records of exactly five values, the shape of the child rows FillTreeList
                // builds, are copied; any other record is ignored.
                if (rows == null || rows.Count != 5)
                {
                    return;
                }
                else
                {

                    this.comBoxPartition.Text = rows[0].ToString();
                    this.comBoxStation.Text = rows[0].ToString();
                    this.txtName.Text = rows[0].ToString();
                }
            }
            else
            {
                // Shown when the mouse is released with no focused node.
                MessageBox.Show("未选择叶子节点");
            }
        }


        /// <summary>
        /// Pads str with trailing spaces: the loop adds one space while half the length, rounded
        /// down, is less than len minus i, and stops at the first miss. With len 7, "5" gets 7
        /// spaces, "12" gets 6, "12345" gets 5, and "123" gets 6 plus one from the odd-length
        /// branch on the last pass. Strings of 14 or more characters get no padding.
        /// </summary>
        private string strAppendBlank(string str, int len =7)
        {
            int i = 0;
            string strs = "";
            for (i = 0; i < len; i++)
            {
                if (str.Length/2 < len-i)
                {
                    strs += " ";
                }
                else if (str.Length % 2 != 0 && i + 1 == len)
                {
                    strs += " ";
                }
                else
                {
                    break;
                }
            }

            return str + strs;
        }

        private void treeList1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Cell edits are written back only in Edit state.
            if(svest == EditState.Edit)
            {
                TreeListNode node = treeList1.FocusedNode;
                if (node != null)
                {
                    // The node's title is replaced with the padded new value, and the record's
                    // UserName is changed in memory before the save.
                    node.SetValue("title", strAppendBlank(e.Value.ToString()));
                    SiteCompanyEntity rows = ((SiteCompanyEntity)treeList1.GetDataRecordByNode(node));
                    rows.UserName = e.Value.ToString();
                    nlogLogger.Info("修改UserName为： " + e.Value.ToString());
                    // The update call is made only for records that have an ID; the in-memory
                    // change stays either way.
                    if (rows.ID != null)
                    {
                        int updates = DRARELORUserDal.UpdateSiteCompanyCode(rows);
                    }
                }
            }
           
        }

        private void treeList1_CustomDrawColumnHeader(object sender, DevExpress.XtraTreeList.CustomDrawColumnHeaderEventArgs e)
        {
        }
    }
}
