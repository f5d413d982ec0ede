/*
 * Static helpers that take components typed as object, cast each to its concrete Windows Forms or
 * DevExpress type, and then set one property, subscribe one handler or finish an initialization
 * step. Nothing is stored between calls; each helper acts only on the object it receives. If an
 * argument is not of the expected type, the cast throws InvalidCastException. If the target is
 * null, accessing the member throws NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Snap;
using DevExpress.Snap.Extensions.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
	public partial class FrmEnterBill : BaseForm
	{
		internal static void SetTabPageSize(object tabPage, Size size)
		{
			((XtraTabPage)tabPage).Size = size;
		}

		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
		{
			((LinkLabel)linkLabel).TabStop = tabStop;
		}

		/// <summary>
		/// The handler must already be a LinkLabelLinkClickedEventHandler instance. A delegate of
		/// another type with the same signature is not converted, so the cast throws. Passing null
		/// makes the += a no-op.
		/// </summary>
		internal static void AddLinkClickedHandler(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetLinkLabelColor(object linkLabel, Color color)
		{
			((LinkLabel)linkLabel).LinkColor = color;
		}

		internal static void SetBarEditItemEdit(object barEditItem, object edit)
		{
			((BarEditItem)barEditItem).Edit = (RepositoryItem)edit;
		}

		internal static void SetBarItemWidth(object barItem, int width)
		{
			((BarItem)barItem).Width = width;
		}

		/// <summary>
		/// The value is in milliseconds, so 5000 keeps a tooltip visible for five seconds.
		/// </summary>
		internal static void SetToolTipAutoPopDelay(object toolTipController, int delay)
		{
			((ToolTipController)toolTipController).AutoPopDelay = delay;
		}

		internal static void SetToolTipRoundRadius(object toolTipController, int radius)
		{
			((ToolTipController)toolTipController).RoundRadius = radius;
		}

		/// <summary>
		/// The same cast rule applies as for the link handler: only a
		/// ToolTipControllerGetActiveObjectInfoEventHandler is accepted.
		/// </summary>
		internal static void AddToolTipObjectInfoHandler(object toolTipController, object handler)
		{
			((ToolTipController)toolTipController).GetActiveObjectInfo += (ToolTipControllerGetActiveObjectInfoEventHandler)handler;
		}

		internal static void SetSnapDockPanelControl(object dockPanel, object snapControl)
		{
			((SnapDockPanelBase)dockPanel).SnapControl = (SnapControl)snapControl;
		}

		internal static void SetAlertAutoFormDelay(object alertControl, int delay)
		{
			((AlertControl)alertControl).AutoFormDelay = delay;
		}

		internal static void SetAlertFormShowingEffect(object alertControl, AlertFormShowingEffect effect)
		{
			((AlertControl)alertControl).FormShowingEffect = effect;
		}

		internal static void SetAlertShowPinButton(object alertControl, bool showPinButton)
		{
			((AlertControl)alertControl).ShowPinButton = showPinButton;
		}

		internal static void SetToolTipType(object toolTipController, ToolTipType toolTipType)
		{
			((ToolTipController)toolTipController).ToolTipType = toolTipType;
		}

		/// <summary>
		/// Windows Forms Timer rejects values below 1 with ArgumentOutOfRangeException. The
		/// interval is in milliseconds.
		/// </summary>
		internal static void SetTimerInterval(object timer, int interval)
		{
			((System.Windows.Forms.Timer)timer).Interval = interval;
		}

		/// <summary>
		/// A null handler leaves Tick unchanged. Subscribing the same delegate twice makes it run
		/// twice per tick.
		/// </summary>
		internal static void AddTimerTickHandler(object timer, object handler)
		{
			((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;
		}

		internal static void SetNotifyIconBalloonTipIcon(object notifyIcon, ToolTipIcon icon)
		{
			((NotifyIcon)notifyIcon).BalloonTipIcon = icon;
		}

		internal static void SetNotifyIconIcon(object notifyIcon, object icon)
		{
			((NotifyIcon)notifyIcon).Icon = (Icon)icon;
		}

		internal static void SetContainerAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetContainerAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetFormClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		internal static object GetControlsCollection(object control)
		{
			// The live ControlCollection is returned as object. Callers must cast it back before
			// adding or removing children, and those changes affect the control directly.
			return ((Control)control).Controls;
		}

		internal static void SetFormIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		/// <summary>
		/// Setting true makes the form host MDI child windows through an MdiClient it adds to its
		/// own controls.
		/// </summary>
		internal static void SetFormIsMdiContainer(object form, bool isMdiContainer)
		{
			((Form)form).IsMdiContainer = isMdiContainer;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetFormShowInTaskbar(object form, bool showInTaskbar)
		{
			((Form)form).ShowInTaskbar = showInTaskbar;
		}

		internal static void SetBaseFormUserInfo(object form, object userInfo)
		{
			((BaseForm)form).UserInfo = (BaseUserInfo)userInfo;
		}

		internal static void SetFormWindowState(object form, FormWindowState state)
		{
			((Form)form).WindowState = state;
		}

		internal static void AddFormClosingHandler(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AddControlKeyDownHandler2(object control, object handler)
		{
			((Control)control).KeyDown += (KeyEventHandler)handler;
		}

		/// <summary>
		/// The object must implement ISupportInitialize. EndInit closes a batch of property changes
		/// that BeginInit started on the same component.
		/// </summary>
		internal static void EndInitialize(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		/// <summary>
		/// Passing false resumes layout without running it, so a later PerformControlLayout call
		/// can apply one pass after all children are set.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// This does the same as ResumeControlLayout but only accepts an XtraForm. Passing any
		/// other form fails the cast.
		/// </summary>
		internal static void ResumeXtraFormLayout(object form, bool performLayout)
		{
			((XtraForm)form).ResumeLayout(performLayout);
		}

		internal static object ResolveCurrentSiteArea(object siteCode)
		{
			// The site code is cast to string and passed unchanged. The area lookup result is
			// returned untyped.
			return CommonValidate.GetCurrentSiteArea((string)siteCode);
		}
	}
}
