/*
 * Hosts the loading ("揽装") panel for one destination site. It loads that site's truck lines into a
 * combo box and pushes the selected line into two places: a single truck item control and a batch
 * truck grid form. It also relays the item control's events to the host and resolves which truck
 * is current, either the single item's truck or one the grid picks by destination. From that truck
 * it queues a start-truck scan record. InitialationControl must run first, because every other
 * path uses the services, the grid form and the completion dialog it creates. The SetSiteToTruck
 * methods come next, then SetGetCurrentTruck, then StartLoadTruck.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife.Log;
using NewLife.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.窗体.UserControls;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData;

/// <summary>
/// 揽装
/// </summary>
public class UCSiteTruckPreLoadControl : UserControl
{
    private Action<string> completedAction;

    private Action inputTiggerAction;

    private Action inputingTiggerAction;

    private Action<CreateTruckTaskVO> taskCreatedAction;

    /// <summary>
    /// Written only by SetSiteToTruck. SetSiteToTruckWithCheckBox leaves it untouched, so a line
    /// number from an earlier SetSiteToTruck call still drives the preselection in SetTurckLine.
    /// </summary>
    private string defaultLineNumber;

    private string Feature;

    private IScanService ScanService;

    private StarTruckService TruckService;

    /// <summary>
    /// Created in InitialationControl and disposed when that method runs again or when this control
    /// is disposed. It is a separate form, not a child control, so nothing else disposes it.
    /// </summary>
    private FrmBatchCarGrid BatchCarGridFrm;

    /// <summary>
    /// Null until SetGetCurrentTruck runs. ResetFrom and item completion replace it with an empty
    /// DTO rather than null, so the IsNull guards then pass and the field checks decide.
    /// </summary>
    private TruckLoadTaskDTO CurrentTruck;

    private FrmCarPreLoadCompleted frmCarPreLoadCompleted;

    private IContainer components;

    private Label lbRequireCarSign;

    public CxFlatComboBox cbTruckLine;

    private Label label7;

    private Panel panelTruck;

    private CheckBox chkMultipTurck;

    private CxFlatButton cxFlatBtnMutipleTruckConfig;

    private UCSiteTruckItem ucSiteTruckItemInfo;

    private CheckBox chkTruckStatus;

    private CxFlatButton cxFBtnCompleted;

    private Label lbOperationCode;

    /// <summary>
    /// 回调操作
    /// </summary>
    public Action<string> CompletedAction
    {
        get
        {
            return completedAction;
        }
        set
        {
            completedAction = value;
        }
    }

    /// <summary>
    /// 输入
    /// </summary>
    public Action InputTiggerAction
    {
        get
        {
            return inputTiggerAction;
        }
        set
        {
            inputTiggerAction = value;
        }
    }

    /// <summary>
    /// 单号输入中
    /// </summary>
    public Action InputingTiggerAction
    {
        get
        {
            return inputingTiggerAction;
        }
        set
        {
            inputingTiggerAction = value;
        }
    }

    /// <summary>
    /// 调度任务创建
    /// </summary>
    public Action<CreateTruckTaskVO> TaskCreatedAction
    {
        get
        {
            return taskCreatedAction;
        }
        set
        {
            taskCreatedAction = value;
        }
    }

    /// <summary>
    /// 揽装站点
    /// </summary>
    public UCSiteTruckPreLoadControl()
    {
        InitializeComponent();
        // The grid form is not in Controls, so disposing this control would not dispose it without
        // this handler.
        Disposed += (sender, e) => BatchCarGridFrm?.Dispose();
    }

    /// <summary>
    /// Stores the feature and resolves both services from the container. It rebuilds the grid and
    /// completion dialog, then wires the item control's four callbacks to this control's own
    /// callbacks. Calling it again overwrites those callbacks rather than adding to them.
    /// </summary>
    public void InitialationControl(string feature)
    {
        Feature = feature;
        ScanService = ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
        TruckService = ObjectContainer.Current.BuildServiceProvider().GetService<StarTruckService>();
        ucSiteTruckItemInfo.SetService(feature);
        ucSiteTruckItemInfo.ResetFrom();
        frmCarPreLoadCompleted = new FrmCarPreLoadCompleted();
        BatchCarGridFrm?.Dispose();
        BatchCarGridFrm = new FrmBatchCarGrid(feature, ScanService, TruckService, false);
        BatchCarGridFrm.ClearForm();
        ucSiteTruckItemInfo.InputingTiggerAction = delegate
        {
            InputingTiggerAction?.Invoke();
        };
        // controlTrigger decides where the multi-truck checkbox sits. True moves it to the
        // right-hand offset, false to the left one (see ChangeChkMultipLocation).
        ucSiteTruckItemInfo.InputTiggerAction = delegate (bool controlTrigger)
        {
            InputTiggerAction?.Invoke();
            ChangeChkMultipLocation(controlTrigger);
        };
        ucSiteTruckItemInfo.CompletedAction = delegate (string args)
        {
            // Control.Invoke runs the label update on the thread that owns the label, so this
            // callback may be raised from another thread.
            lbOperationCode.Invoke((Action)delegate
            {
                lbOperationCode.Visible = false;
                lbOperationCode.Text = string.Empty;
            });
            CurrentTruck = new TruckLoadTaskDTO();
            CompletedAction?.Invoke(args);
        };
        ucSiteTruckItemInfo.TaskCreatedAction = delegate (CreateTruckTaskVO task)
        {
            TaskCreatedAction?.Invoke(task);
            lbOperationCode.Invoke((Action)delegate
            {
                lbOperationCode.Visible = true;
                // The completion button appears with the operation code only while the auto
                // full-load checkbox is ticked.
                cxFBtnCompleted.Visible = chkTruckStatus.Checked;
                lbOperationCode.Text = task.loadOperateNo;
            });
        };
    }

    /// <summary>
    /// 获取当前车辆线路
    /// </summary>
    /// <returns></returns>
    public SiteTruckLineVO CurrentTruckLine()
    {
        return ucSiteTruckItemInfo.CurrentTruckLine;
    }

    /// <summary>
    /// 判断当前是否是站点作业中心
    /// </summary>
    /// <returns></returns>
    public bool IsSiteDeliveryCenterOperation()
    {
        // True only when a current truck exists and it carries a load operation number, such as
        // after the item control reports a created task.
        if (CurrentTruck.IsNull())
        {
            return false;
        }
        return CurrentTruck.loadOperateNo.IsNotNull();
    }

    /// <summary>
    /// 获取当前线路车辆信息
    /// </summary>
    /// <param name="siteCode"></param>
    /// <param name="billCode"></param>
    public TruckLoadTaskDTO SetGetCurrentTruck(string siteCode = "", string billCode = "")
    {
        // Cleared first, so the method returns null if the grid or the item has no truck. In
        // multi-truck mode the server resolves the destination from the bill code and next site.
        // The grid then chooses the truck configured for that destination.
        CurrentTruck = null;
        if (chkMultipTurck.Checked)
        {
            SiteTruckDeliveryReq truckDeliverio = new SiteTruckDeliveryReq
            {
                billCode = billCode,
                nextSiteCode = siteCode
            };
            DeliverDirectionConfigDto siteDestionInfo = TruckService.GetDeliveryByBillCode(truckDeliverio);
            CurrentTruck = BatchCarGridFrm.GetCurrentTruck(siteDestionInfo);
        }
        else
        {
            CurrentTruck = ucSiteTruckItemInfo?.CurrentTruck;
        }
        return CurrentTruck;
    }

    /// <summary>
    /// 设置揽装配置
    /// </summary>
    /// <param name="siteCode"></param>
    /// <param name="siteName"></param>
    public bool SetSiteToTruck(string siteCode, string siteName, string lineNumber = "", int lineTruckType = 2, bool direction = true)
    {
        // The order matters. The default line is stored before SetTurckLine reads it. The delivery
        // directions are loaded, which clears the grid, before lines are bound and pushed into the
        // grid.
        defaultLineNumber = lineNumber;
        ucSiteTruckItemInfo.SetSiteInfoResetForm(siteCode, siteName);
        SetDeliveriesResetForm(siteCode, siteName, direction);
        return SetTurckLine(siteCode, lineTruckType);
    }

    /// <summary>
    /// 设置揽装配置
    /// </summary>
    /// <param name="siteCode"></param>
    /// <param name="siteName"></param>
    public bool SetSiteToTruckWithCheckBox(string siteCode, string siteName)
    {
        // Uses the same fixed line type 2 and direction lookup as SetSiteToTruck's defaults. It
        // does not reset defaultLineNumber.
        int lineTruckType = 2;
        bool direction = true;
        ucSiteTruckItemInfo.SetSiteInfoResetForm(siteCode, siteName);
        SetDeliveriesResetForm(siteCode, siteName, direction);
        return SetTurckLine(siteCode, lineTruckType);
    }

    /// <summary>
    /// 设置下一站点目的地和清空Grid表格
    /// </summary>
    /// <param name="siteCode"></param>
    /// <param name="siteName"></param>
    private List<DeliverDirectionConfigDto> SetDeliveriesResetForm(string siteCode, string siteName, bool direction)
    {
        // The grid is cleared on every call. The multi-truck checkbox is shown only when the site
        // has delivery directions. Otherwise it is unchecked and hidden, which raises
        // chkMultipTurck_CheckedChanged if it was ticked. When direction is false the lookup is
        // skipped and the checkbox is hidden.
        BatchCarGridFrm.ClearForm();
        List<DeliverDirectionConfigDto> deliverDirections = new List<DeliverDirectionConfigDto>();
        if (direction)
        {
            deliverDirections = TruckService.GetDeliveriesBySite(siteCode);
            if (deliverDirections.IsNotNull() && deliverDirections.Count > 0)
            {
                deliverDirections.ForEach(delegate (DeliverDirectionConfigDto item)
                {
                    // The service result lacks the origin site, so each direction is stamped with
                    // it before the grid builds its rows.
                    item.siteCode = siteCode;
                    item.siteName = siteName;
                });
                BatchCarGridFrm.DeliverDirections = deliverDirections;
                BatchCarGridFrm.InitDeliveries();
                chkMultipTurck.Visible = true;
                chkMultipTurck.BringToFront();
            }
        }
        if (deliverDirections.IsNull() || deliverDirections.Count == 0)
        {
            chkMultipTurck.Checked = false;
            chkMultipTurck.Visible = false;
        }
        return deliverDirections;
    }

    /// <summary>
    /// 重设线路信息
    /// </summary>
    /// <param name="siteCode"></param>
    private bool SetTurckLine(string siteCode, int lineTruckType = 2)
    {
        // Returns false, leaving the combo box untouched, when no site code is given.
        if (siteCode.IsNull())
        {
            return false;
        }
        List<SiteTruckLineVO> list = TruckService.GetTruckLineBySite(new SiteTruckLineReq
        {
            nextSiteCode = siteCode,
            lineTruckType = lineTruckType
        });
        // No lines for the site: the combo box is emptied and the whole panel reset, and the
        // caller gets false.
        if (list.IsNull() || list.Count == 0)
        {
            cbTruckLine.Text = string.Empty;
            cbTruckLine.SelectedIndex = -1;
            cbTruckLine.DataSource = new List<SiteTruckLineVO>();
            ResetFrom();
            return false;
        }
        // Lines flagged with a server error are marked as downgraded on every truck already
        // holding that line number.
        list.ForEach(delegate (SiteTruckLineVO item)
        {
            if (item.serverError)
            {
                SetLineDowngrade(item);
            }
        });
        cbTruckLine.SelectedIndexChanged -= CbxTruckLineControl_SelectedIndexChanged;
        // Assigning DataSource can itself raise SelectedIndexChanged, so the handler stays detached
        // while binding and selecting, and the chosen line is pushed to the truck item once below.
        cbTruckLine.DataSource = list;
        if (list.Count > 0)
        {
            // For example, with defaultLineNumber "L2" and lines L1, L2, FindIndex gives 1 and L2
            // is selected. If the number is unset or not found, the first line (index 0) is
            // selected.
            if (defaultLineNumber.IsNotNull())
            {
                int defaultIndex = list.FindIndex((SiteTruckLineVO x) => x.lineNumber == defaultLineNumber);
                if (defaultIndex > -1)
                {
                    // Both SelectedItem and SelectedIndex are set, then the chosen line is pushed
                    // into the truck item and batch grid.
                    cbTruckLine.SelectedItem = list[defaultIndex];
                    cbTruckLine.SelectedIndex = defaultIndex;
                    // Reattached on both return paths before pushing the line, so later user
                    // selections also reach SetTruckLineToControl.
                    cbTruckLine.SelectedIndexChanged += CbxTruckLineControl_SelectedIndexChanged;
                    SetTruckLineToControl();
                    return true;
                }
            }
            cbTruckLine.SelectedItem = list.FirstOrDefault();
            cbTruckLine.SelectedIndex = 0;
        }
        cbTruckLine.SelectedIndexChanged += CbxTruckLineControl_SelectedIndexChanged;
        SetTruckLineToControl();
        return true;
    }

    /// <summary>
    /// 启动发车
    /// </summary>
    public void StartLoadTruck(BillModel model)
    {
        // Only a truck in the CanStartTruck state can start, and it needs either a load operation
        // number or a car sign. Otherwise the call logs and returns without queuing anything.
        if (CurrentTruck.IsNull() || CurrentTruck.loadStatus != LoadTruckStatus.CanStartTruck)
        {
            return;
        }
        if (CurrentTruck.loadOperateNo.IsNull() && CurrentTruck.carSign.IsNull())
        {
            XTrace.WriteLine("启动发车错误" + JsonNetHelper.SerializeObject(CurrentTruck));
            return;
        }
        // A fresh record copied from the incoming bill gets a new id and the start-truck kind. The
        // truck's line, batch and truck fields then overwrite the copied values.
        BillModel malfunction = new BillModel();
        malfunction.Copy(model);
        malfunction.Id = ScanService.CreateId();
        malfunction.Kind = ScanKinds.FrmStartTruck;
        malfunction.TailBarCode = CurrentTruck.tailTruckCode;
        malfunction.TailNumber = CurrentTruck.tailTruckNumber;
        malfunction.OldLineNumber = CurrentTruck.oldLineNumber;
        malfunction.LineNumber = CurrentTruck.lineNumber;
        malfunction.Feature = Feature;
        malfunction.LoadOperateNo = CurrentTruck.loadOperateNo;
        // One nullable variable carries isModified and is then reused for hasDowngrade.
        bool? modifiedLine = CurrentTruck.isModified;
        malfunction.ModifiedLine = modifiedLine;
        malfunction.TruckBatchNumber = CurrentTruck.batchNumber;
        malfunction.TruckNumberType = (int)CurrentTruck.departType;
        malfunction.TruckCode = CurrentTruck.truckCode;
        malfunction.TruckNumber = CurrentTruck.truckNumber;
        modifiedLine = CurrentTruck.hasDowngrade;
        malfunction.HasDowngrade = modifiedLine;
        malfunction.DepartType = 1;
        malfunction.CodeStatus = 0;
        // The status is set to StartEd before queuing. A second call for the same truck therefore
        // fails the CanStartTruck guard and queues nothing.
        CurrentTruck.loadStatus = LoadTruckStatus.StartEd;
        ScanService.AddToQueue(malfunction);
        XTrace.WriteLine("成功发车" + JsonNetHelper.SerializeObject(CurrentTruck));
    }

    /// <summary>
    /// 设置线路
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CbxTruckLineControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetTruckLineToControl();
    }

    /// <summary>
    /// 设置线路信息
    /// </summary>
    private void SetTruckLineToControl()
    {
        // Pushes the selected line into both the single item and the grid. In multi-truck mode it
        // stops there, because the grid creates tasks per destination. Otherwise a preload task is
        // created in auto full-load mode and a normal task in all other cases.
        if (cbTruckLine.SelectedItem.IsNull())
        {
            return;
        }
        SiteTruckLineVO truckLineVO = cbTruckLine.SelectedItem as SiteTruckLineVO;
        ucSiteTruckItemInfo.SetCurrentTruckLine(truckLineVO, false);
        BatchCarGridFrm.SetFormCurrentTruckLine(truckLineVO);
        if (chkMultipTurck.Checked)
        {
            return;
        }
        if (chkTruckStatus.Checked)
        {
            ucSiteTruckItemInfo.CreateTruckTaskForPreLoad();
        }
        else
        {
            ucSiteTruckItemInfo.CreateTruckTask(false, false);
        }
    }

    /// <summary>
    /// Replaces CurrentTruck with an empty DTO and resets both child views. It hides the operation
    /// code, moves the checkbox to the left position and rebuilds the completion dialog, so no
    /// state from the previous truck carries over.
    /// </summary>
    public void ResetFrom()
    {
        CurrentTruck = new TruckLoadTaskDTO();
        ucSiteTruckItemInfo.ResetFrom();
        BatchCarGridFrm.ResetForm();
        lbOperationCode.Visible = false;
        ChangeChkMultipLocation(false);
        frmCarPreLoadCompleted?.Dispose();
        frmCarPreLoadCompleted = new FrmCarPreLoadCompleted();
    }

    /// <summary>
    /// 设置线路降级
    /// </summary>
    /// <param name="truckLineVO"></param>
    private void SetLineDowngrade(SiteTruckLineVO truckLineVO)
    {
        // Flags the downgrade on the single item's truck and on each grid item's truck, but only
        // where lineNumber equals the failing line's number.
        TruckLoadTaskDTO currentTruck = ucSiteTruckItemInfo?.CurrentTruck;
        if (currentTruck.IsNotNull() && currentTruck.lineNumber == truckLineVO.lineNumber)
        {
            currentTruck.lineHasDowngrade = true;
        }
        List<UCSiteTruckItem> bigTruckItems = BatchCarGridFrm.UCSiteTruckItems;
        if (bigTruckItems.IsNotNull())
        {
            bigTruckItems.ForEach(delegate (UCSiteTruckItem item)
            {
                if (item.CurrentTruck.IsNotNull() && item.CurrentTruck.lineNumber == truckLineVO.lineNumber)
                {
                    item.CurrentTruck.lineHasDowngrade = true;
                }
            });
        }
    }

    /// <summary>
    /// Multi-truck mode swaps the single truck item for the grid's config button. In both
    /// directions the item is reset and the operation code text is cleared.
    /// </summary>
    private void chkMultipTurck_CheckedChanged(object sender, EventArgs e)
    {
        if (chkMultipTurck.Checked)
        {
            cxFlatBtnMutipleTruckConfig.Visible = true;
            ucSiteTruckItemInfo.Visible = false;
            ChangeChkMultipLocation(false);
        }
        else
        {
            cxFlatBtnMutipleTruckConfig.Visible = false;
            ucSiteTruckItemInfo.Visible = true;
        }
        ucSiteTruckItemInfo.ResetFrom();
        lbOperationCode.Text = string.Empty;
    }

    /// <summary>
    /// The offsets are relative to the item's X. With the item at X=3, the checkbox goes to 705
    /// when setRight is true and to 373 when it is false; Y is kept.
    /// </summary>
    private void ChangeChkMultipLocation(bool setRight = true)
    {
        if (setRight)
        {
            chkMultipTurck.Location = new Point(ucSiteTruckItemInfo.Location.X + 702, chkMultipTurck.Location.Y);
        }
        else
        {
            chkMultipTurck.Location = new Point(ucSiteTruckItemInfo.Location.X + 370, chkMultipTurck.Location.Y);
        }
    }

    private void cxFlatBtnMutipleTruckConfig_Click(object sender, EventArgs e)
    {
        // The grid needs a line pushed into it, so the dialog opens only once a line is selected.
        if (cbTruckLine.SelectedItem.IsNull())
        {
            MBOX.Show("请先设置揽装站点任务", "提示", false);
        }
        else
        {
            BatchCarGridFrm.ShowDialog();
        }
    }

    /// <summary>
    /// 是否自动确认是否满载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkTruckStatus_CheckedChanged(object sender, EventArgs e)
    {
        // ResetFrom runs first on every toggle. Ticking hides the truck panel, which also hides
        // the single item and the multi-truck controls inside it, and immediately creates a
        // preload task for the selected line. Unticking shows the panel and hides the completion
        // button.
        ResetFrom();
        if (chkTruckStatus.Checked)
        {
            panelTruck.Visible = false;
        }
        else
        {
            panelTruck.Visible = true;
            cxFBtnCompleted.Visible = false;
        }
        if (chkTruckStatus.Checked)
        {
            SetTruckLineToControl();
        }
    }

    private void cxFBtnCompleted_Click(object sender, EventArgs e)
    {
        if (cbTruckLine.SelectedItem.IsNull())
        {
            return;
        }
        SiteTruckLineVO truckLineVO = cbTruckLine.SelectedItem as SiteTruckLineVO;
        // The dialog receives the single item's truck, not CurrentTruck, along with the selected
        // line.
        frmCarPreLoadCompleted.SetCurrentTruck(Feature, ucSiteTruckItemInfo.CurrentTruck, truckLineVO);
        if (frmCarPreLoadCompleted.ShowDialog() == DialogResult.OK)
        {
            ResetFrom();
            // Unticking raises chkTruckStatus_CheckedChanged, which resets again and shows the
            // truck panel.
            chkTruckStatus.Checked = false;
        }
    }

    /// <summary>
    /// Only designer components are disposed here. The grid form is disposed by the Disposed
    /// handler set in the constructor.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. chkMultipTurck, the multi-truck config button and the single item sit
    /// inside panelTruck, so hiding the panel hides all three. The combo box's SelectedIndexChanged
    /// handler is not wired here. SetTurckLine attaches it only after binding, so the combo box
    /// drives nothing until lines are loaded.
    /// </summary>
    private void InitializeComponent()
    {
        lbRequireCarSign = new Label();
        label7 = new Label();
        cbTruckLine = new CxFlatComboBox();
        panelTruck = new Panel();
        chkMultipTurck = new CheckBox();
        cxFlatBtnMutipleTruckConfig = new CxFlatButton();
        cxFBtnCompleted = new CxFlatButton();
        chkTruckStatus = new CheckBox();
        lbOperationCode = new Label();
        ucSiteTruckItemInfo = new UCSiteTruckItem();
        panelTruck.SuspendLayout();
        SuspendLayout();
        // 
        // lbRequireCarSign
        // 
        lbRequireCarSign.AutoSize = true;
        lbRequireCarSign.Font = new Font("", 9f);
        lbRequireCarSign.ForeColor = Color.Red;
        lbRequireCarSign.Location = new Point(267, 22);
        lbRequireCarSign.Name = "";
        lbRequireCarSign.Size = new Size(17, 18);
        lbRequireCarSign.TabIndex = 110;
        lbRequireCarSign.Text = "";
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
        label7.Location = new Point(117, 15);
        label7.Name = "";
        label7.Size = new Size(53, 25);
        label7.TabIndex = 112;
        label7.Text = "";
        // 
        // cbTruckLine
        // 
        cbTruckLine.DisplayMember = "";
        cbTruckLine.DrawMode = DrawMode.OwnerDrawFixed;
        cbTruckLine.DropDownHeight = 300;
        cbTruckLine.DropDownStyle = ComboBoxStyle.DropDownList;
        cbTruckLine.FlatStyle = FlatStyle.Flat;
        cbTruckLine.Font = new Font("", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
        cbTruckLine.FormattingEnabled = true;
        cbTruckLine.IntegralHeight = false;
        cbTruckLine.ItemHeight = 40;
        cbTruckLine.Location = new Point(168, 8);
        cbTruckLine.Margin = new Padding(4);
        cbTruckLine.MaxLength = 40;
        cbTruckLine.Name = "";
        cbTruckLine.Size = new Size(262, 46);
        cbTruckLine.TabIndex = 113;
        cbTruckLine.ValueMember = "";
        // 
        // panelTruck
        // 
        panelTruck.Controls.Add(chkMultipTurck);
        panelTruck.Controls.Add(cxFlatBtnMutipleTruckConfig);
        panelTruck.Controls.Add(ucSiteTruckItemInfo);
        panelTruck.Location = new Point(437, 4);
        panelTruck.Name = "";
        panelTruck.Size = new Size(839, 80);
        panelTruck.TabIndex = 117;
        // 
        // chkMultipTurck
        // 
        chkMultipTurck.AutoSize = true;
        chkMultipTurck.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
        chkMultipTurck.Location = new Point(331, 15);
        chkMultipTurck.Name = "";
        chkMultipTurck.Size = new Size(110, 22);
        chkMultipTurck.TabIndex = 118;
        chkMultipTurck.Text = "";
        chkMultipTurck.UseVisualStyleBackColor = true;
        chkMultipTurck.Visible = false;
        chkMultipTurck.CheckedChanged += chkMultipTurck_CheckedChanged;
        // 
        // cxFlatBtnMutipleTruckConfig
        // 
        cxFlatBtnMutipleTruckConfig.BackColor = Color.White;
        cxFlatBtnMutipleTruckConfig.ButtonType = ButtonType.Primary;
        cxFlatBtnMutipleTruckConfig.CustomizedColor = SystemColors.GradientInactiveCaption;
        cxFlatBtnMutipleTruckConfig.Font = new Font("", 9f);
        cxFlatBtnMutipleTruckConfig.ForeColor = SystemColors.ControlText;
        cxFlatBtnMutipleTruckConfig.Location = new Point(92, 6);
        cxFlatBtnMutipleTruckConfig.Margin = new Padding(4);
        cxFlatBtnMutipleTruckConfig.Name = "";
        cxFlatBtnMutipleTruckConfig.Radius = 5;
        cxFlatBtnMutipleTruckConfig.Size = new Size(186, 46);
        cxFlatBtnMutipleTruckConfig.TabIndex = 119;
        cxFlatBtnMutipleTruckConfig.Text = "";
        cxFlatBtnMutipleTruckConfig.TextColor = Color.White;
        cxFlatBtnMutipleTruckConfig.Visible = false;
        cxFlatBtnMutipleTruckConfig.Click += cxFlatBtnMutipleTruckConfig_Click;
        // 
        // cxFBtnCompleted
        // 
        cxFBtnCompleted.BackColor = Color.White;
        cxFBtnCompleted.ButtonType = ButtonType.Primary;
        cxFBtnCompleted.CustomizedColor = SystemColors.GradientInactiveCaption;
        cxFBtnCompleted.Font = new Font("", 9f);
        cxFBtnCompleted.ForeColor = SystemColors.ControlText;
        cxFBtnCompleted.Location = new Point(528, 12);
        cxFBtnCompleted.Margin = new Padding(4);
        cxFBtnCompleted.Name = "";
        cxFBtnCompleted.Radius = 5;
        cxFBtnCompleted.Size = new Size(186, 46);
        cxFBtnCompleted.TabIndex = 120;
        cxFBtnCompleted.Text = "";
        cxFBtnCompleted.TextColor = Color.White;
        cxFBtnCompleted.Visible = false;
        cxFBtnCompleted.Click += cxFBtnCompleted_Click;
        // 
        // chkTruckStatus
        // 
        chkTruckStatus.AutoSize = true;
        chkTruckStatus.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
        chkTruckStatus.Location = new Point(14, 18);
        chkTruckStatus.Margin = new Padding(3, 2, 3, 2);
        chkTruckStatus.Name = "";
        chkTruckStatus.Size = new Size(91, 22);
        chkTruckStatus.TabIndex = 118;
        chkTruckStatus.Text = "";
        chkTruckStatus.UseVisualStyleBackColor = true;
        chkTruckStatus.CheckedChanged += chkTruckStatus_CheckedChanged;
        // 
        // lbOperationCode
        // 
        lbOperationCode.AutoSize = true;
        lbOperationCode.Font = new Font("", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
        lbOperationCode.ForeColor = Color.Red;
        lbOperationCode.Location = new Point(200, 46);
        lbOperationCode.Name = "";
        lbOperationCode.Size = new Size(28, 25);
        lbOperationCode.TabIndex = 123;
        lbOperationCode.Text = "";
        lbOperationCode.Visible = false;
        // 
        // ucSiteTruckItemInfo
        // 
        ucSiteTruckItemInfo.CompletedAction = null;
        ucSiteTruckItemInfo.CurrentTruck = null;
        ucSiteTruckItemInfo.CurrentTruckLine = null;
        ucSiteTruckItemInfo.DeliverDirection = null;
        ucSiteTruckItemInfo.DeliveryCode = null;
        ucSiteTruckItemInfo.InputingTiggerAction = null;
        ucSiteTruckItemInfo.InputTiggerAction = null;
        ucSiteTruckItemInfo.Location = new Point(3, -12);
        ucSiteTruckItemInfo.Name = "";
        ucSiteTruckItemInfo.NoNeedTruckLine = false;
        ucSiteTruckItemInfo.PreLoad = false;
        ucSiteTruckItemInfo.Size = new Size(779, 76);
        ucSiteTruckItemInfo.TabIndex = 117;
        ucSiteTruckItemInfo.TaskCreatedAction = null;
        // 
        // UCSiteTruckPreLoadControl
        // 
        AutoScaleDimensions = new SizeF(9f, 18f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(cxFBtnCompleted);
        Controls.Add(lbOperationCode);
        Controls.Add(chkTruckStatus);
        Controls.Add(panelTruck);
        Controls.Add(cbTruckLine);
        Controls.Add(label7);
        Controls.Add(lbRequireCarSign);
        Name = "";
        Size = new Size(1383, 89);
        panelTruck.ResumeLayout(false);
        panelTruck.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
