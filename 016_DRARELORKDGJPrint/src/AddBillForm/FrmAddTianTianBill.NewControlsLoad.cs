/*
 * Prepares the receiver-area and postcode lookup editors when the form loads. Both editors get a
 * provider from BaseAreaProvider.GetProvider(), and each editor's ProcessGridKey event is hooked
 * to GridLookUpEditHelper.FilterLookup so that key presses narrow the list by two area fields. The
 * handler runs because the designer wires it to the form's Load event. That means the providers
 * are set before the user can type into either editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DotNet.Model;
using DRARELOR.KDGJBLL.CommonBLL;
using DRARELOR.KDGJModel;
using DotNet.Business;
using DRARELOR.KDGJUtil.Common;
using DevExpress.XtraGrid.Views.BandedGrid;
using BarcodeLib;
using Newtonsoft.Json;
using DRARELOR.KDGJUtil;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Printing;
using DRARELOR.KDGJModel.KDGJDictionary;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJModel.KDGJCommon;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Microsoft.AspNet.SignalR.Client;
using DRARELOR.KDGJALLBLL;
using DRARELOR.KDGJBLL;
using DevExpress.Utils.Design;
using DevExpress.XtraGrid.Views.Layout;
using System.Web.Script.Serialization;
using DRARELOR.KDGJPrint.Base;
using System.Net.NetworkInformation;
using DRARELOR.KDGJPrint.PrintBill;
using DRARELOR.KDGJUtil.Pager;
using DRARELOR.KDGJPrint.DictionaryForm;
using DRARELOR.KDGJModel.KDGJArea;
using DRARELOR.KDGJPrint.Base.Summary;
using DRARELOR.KDGJPrint.Http;
using DRARELOR.KDGJPrint.Base.BalanceRmder;
using System.Web;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 新增快递头寸快递单(天天对接模式)
    /// </summary>
    public partial class FrmAddTianTianBill : BaseForm
    {

        /// <summary>
        /// 主界面
        /// </summary>
        public IAddBillNew _lotusFather;

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        ///
        /// <param name="sender"> 事件触发对象. </param>
        /// <param name="e">      事件参数. </param>
        private void new_FrmAddTianTianBill_Load(object sender, EventArgs e)
        {
            // The provider is set before the key handlers are attached, so the lookup has its area
            // source in place by the time filtering can run.
            this.new_txtReciverArea.SetGlobaProvider(BaseAreaProvider.GetProvider());
            // The postcode editor gets its provider from a separate GetProvider() call. Both
            // editors filter over the same kind of area entity.
            this.new_txtPostCode.SetGlobaProvider(BaseAreaProvider.GetProvider());

            //收件人地区快速搜索
            new_txtReciverArea.ProcessGridKey += delegate(object sender1, System.Windows.Forms.KeyEventArgs e1)
            {
                // Matches typed text against the area's full name and its FieldSimpleSpelling
                // column. The sender is passed through so the helper acts on whichever editor
                // raised the key event.
                GridLookUpEditHelper.FilterLookup(sender1, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            };

            //邮编快速搜索
            new_txtPostCode.ProcessGridKey += delegate(object sender1, System.Windows.Forms.KeyEventArgs e1)
            {
                // The postcode list is filtered by area full name and postcode, so typing a place
                // name or postcode digits narrows it.
                GridLookUpEditHelper.FilterLookup(sender1, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldPostalcode);
            };
        }
    }
}
