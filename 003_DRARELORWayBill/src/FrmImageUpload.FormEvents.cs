/*
 * Runs the screen for uploading waybill pictures: it loads the saved upload options and thread
 * limits from two SQLite parameter stores, fills a checkable grid of pending pictures, and
 * switches toolbar buttons and input controls on or off as uploads start and stop. LoadSettings
 * runs once and ends by loading the grid, and LoadThreadSettings rebuilds only the thread-count
 * list. The enabled state of the bar items is the shared state here: the shortcut handler and the
 * close check read it to decide whether an action or a confirmation applies. Stopping an upload
 * and closing the form both call StopAllUploads before anything else.
 */
namespace DRARELOR.WayBill
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraGrid.Views.Grid;
	using DotNet.Utilities;
	using DotNet.Business;
	using DotNet.Model;
	using DotNet.WinForm;
	using DRARELOR.WayBill.Utilities;
	using DRARELOR.WayBill.Business;

	/// <summary>
	/// 图片上传
	/// </summary>
	public partial class FrmImageUpload : BaseForm 
	{		
		#region 设置
		/// <summary>
		/// 设置菜单点击
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSettingsItemClick(object sender, ItemClickEventArgs e) {
			// Does nothing unless a user is logged on, so the Ctrl+B shortcut is ignored before
			// login.
			if (DotNet.Utilities.BaseSystemInfo.UserIsLogOn) {
				ShowMessageReadDialog(CallMessagerService(false), "206151");
			}
		}
		#endregion

		#region 关闭确认
		/// <summary>
		/// 关闭窗体前确认
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ConfirmClose(object sender, FormClosingEventArgs e) {
			// An enabled CancelUploadButton is the condition for asking; StartUpload disables it, so the
			// question is only asked while the button has been turned on elsewhere.
			if (IsBarItemEnabled(CancelUploadButton)) {
				if (ShowMessageBoxWithOptions("确定关闭图片上传吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK) {
					// On OK the picture flag map is emptied before the uploads are stopped.
					ClearDictionaryList(PictureFlagMaps);
				} else {
					// Cancel keeps the form open by setting the closing event's cancel flag.
					SetCancelFlag(e, true);
					return;
				}
			}
			StopAllUploads();
		}
		#endregion

		#region 停止上传
		/// <summary>
		/// 停止上传并恢复按钮状态
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void StartUpload(object sender, ItemClickEventArgs e) {
			// Despite its name this handler stops uploads; it then restores the idle button layout
			// (Start and Retry on, Clear off) and unlocks the settings controls.
			StopAllUploads();
			SetBarItemEnabled(AddButton, true);
			SetBarItemEnabled(UploadServerButton, true);
			SetBarItemEnabled(CancelUploadButton, false);
			SetControlsEnabled(true);
			// Reloading the grid last lets it switch Open and Retry off again when no pictures are
			// left.
			LoadPictureGrid();
		}
		#endregion

		#region 快捷键
		/// <summary>
		/// 快捷键处理
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleShortcutKeys(object sender, KeyEventArgs e) {
			// Each shortcut runs only while the bar item it is paired with is enabled, so keys
			// can't start an action the toolbar currently blocks.
			Keys keyCode = GetPressedKeyCode(e);
			if (keyCode == Keys.F3) {
				if (IsBarItemEnabled(AddButton)) {
					// F3 is gated on AddButton but opens the add-pictures action.
					AddPicturesClick(this, null);
				}
			} else if (keyCode == Keys.Delete) {
				if (IsBarItemEnabled(DeleteButton)) {
					DeleteSelectedPictures(this, null);
				}
			} else if (keyCode == Keys.F2) {
				if (IsBarItemEnabled(UploadServerButton)) {
					UploadBillPictures(this, null);
				}
			} else if (keyCode == Keys.F5) {
				if (IsBarItemEnabled(RefreshButton)) {
					LoadPictureRecords(this, null);
				}
			} else if (keyCode == Keys.B) {
				// The modifiers must be exactly Control; Ctrl+Shift+B does not match.
				if (GetPressedModifiers(e) == Keys.Control) {
					OnSettingsItemClick(this, null);
				}
			}
		}
		#endregion
		
		#region 载入设置
		/// <summary>
		/// 载入设置
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadSettings() {
			// User options come from the waybill SQLite store, and thread limits later come from
			// the user-center store.
			DotNet.Business.BaseParameterManager billParameterManager = new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetBillSqliteConnection()), (DotNet.Utilities.BaseUserInfo)GetCurrentUserInfo(), DotNet.Model.BaseParameterEntity.TableName);
			string thumbnailPicture = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "ThumbnailPicture");
			// A stored value of "1" checks the box; any other value, including a missing one,
			// leaves it unchecked.
			SetCheckBoxChecked(ThumbnailPictureCheck, AreStringsEqual(thumbnailPicture, "1"));
			string deleteOrgFile = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "DeleteOrgFile");
			SetCheckBoxChecked(DeleteUploadedFileCheck, AreStringsEqual(deleteOrgFile, "1"));
			string urlType = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType");
			// Stays 0 when the value is empty or not a number, because TryParse writes 0 on
			// failure; "1" gives index 1, "abc" gives 0.
			int urlTypeIndex = 0;
			if (!IsNullOrEmptyString(urlType)) {
				int.TryParse(urlType, out urlTypeIndex);
			}
			// The stored value "2" is mapped to index 1 rather than 2, so both "1" and "2" select
			// the second entry.
			if (AreStringsEqual(urlType, "2")) {
				SetComboSelectedIndex(UrlTypeCombo, 1);
			} else {
				SetComboSelectedIndex(UrlTypeCombo, urlTypeIndex);
			}
			string threadNumberCloud = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
			// Missing thread counts default to "1" so the parse below has a number to read.
			threadNumberCloud = IsNullOrEmptyString(threadNumberCloud) ? "1" : threadNumberCloud;
			string threadNumber = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumber");
			threadNumber = IsNullOrEmptyString(threadNumber) ? "1" : threadNumber;
			DotNet.Business.BaseParameterManager systemParameterManager = new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetUserCenterDbConnection()), (DotNet.Utilities.BaseUserInfo)GetCurrentUserInfo(), "SystemParameter");
			string maxThreadNumber = (string)GetParameterValue(systemParameterManager, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
			string maxThreadNumberCloud = (string)GetParameterValue(systemParameterManager, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");
			// When the selected entry's text contains the matched string, both the limit and the
			// chosen count come from the cloud-specific parameters.
			if (StringContains(GetControlText(UrlTypeCombo), "上海")) {
				maxThreadNumber = maxThreadNumberCloud;
				threadNumber = threadNumberCloud;
			}
			if (IsNullOrEmptyString(maxThreadNumber)) {
				maxThreadNumber = "1";
			}
			// Here the list offers 1 to the stored maximum.
			int maxCount = ParseInt(maxThreadNumber);
			ClearCollection(GetRepositoryComboItems(GetComboProperties(ThreadCountCombo)));
			for (int index = 1; index < maxCount + 1; index++) {
				AddComboItem(GetRepositoryComboItems(GetComboProperties(ThreadCountCombo)), index);
			}
			int threadCount = ParseInt(threadNumber);
			// A saved count above the maximum is replaced by the stored maximum: a count of 12 with a
			// maximum of 5 shows "5", while a count of 3 shows "3".
			SetControlText(ThreadCountCombo, threadCount > maxCount ? maxThreadNumber : threadNumber);
			string workFolder = (string)GetParameterValue(billParameterManager, "User", "BillPicture", "WorkFloder");
			// The saved work folder is shown only if it still exists on disk.
			if (!IsNullOrEmptyString(workFolder) && DirectoryExists(workFolder)) {
				SetControlText(txtWorkFolder, workFolder);
			}
			RequestKey = (string)GetParameterValue(systemParameterManager, "System", "DRARELOR", "PdaUrl");
			// Falls back to a built-in default address when the parameter is blank.
			if (IsNullOrEmptyString(RequestKey)) {
				RequestKey = "http://pda.example/service.ashx";
			}
			LoadPictureGrid();
		}
		#endregion

		#region 设置控件可用
		/// <summary>
		/// 设置控件可用
		/// </summary>
		/// <param name="enabled"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetControlsEnabled(bool enabled) {
			// Passing false locks every setting that affects an upload in progress; StartUpload
			// passes true to release them.
			SetControlEnabled(ThreadCountCombo, enabled);
			SetControlEnabled(UrlTypeCombo, enabled);
			SetControlEnabled(DeleteUploadedFileCheck, enabled);
			SetControlEnabled(ThumbnailPictureCheck, enabled);
			SetControlEnabled(SetWorkFolderButton, enabled);
			SetControlEnabled(LoadPictureButton, enabled);
			SetBarItemEnabled(DeleteButton, enabled);
		}
		#endregion
		#region 载入图片表格

		/// <summary>
		/// 载入图片表格数据
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadPictureGrid() {
			// A new check-header helper is created on every load, so the checkbox handling always
			// belongs to the freshly bound table.
			GridCheckUtil = new GridViewCheckHeadUtil(pictureGridView);
			DataTable table = (DataTable)LoadAllBillPictures(new DRARELOR_BILL_PICTUREManager());
			// The Check column is added to the table before binding, so the grid and the check
			// helper both see it.
			AddTableColumn(GetTableColumns(table), "Check", ToSystemType(ResolveTypeHandle(16777220)));
			BindPictureGrid(table, pictureGridView);
			SetGridDataSource(pictureGrid, table);
			// An empty grid turns off Open and also Retry, since there is nothing to act on; a
			// non-empty grid turns on only Open.
			if (GetGridRowCount(pictureGridView) > 0) {
				SetBarItemEnabled(DeleteButton, true);
			} else {
				SetBarItemEnabled(DeleteButton, false);
				SetBarItemEnabled(UploadServerButton, false);
			}
		}
		#endregion

		#region 刷新表格
		/// <summary>
		/// 刷新表格
		/// </summary>
		/// <param name="table"></param>
		/// <param name="grid"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BindPictureGrid(System.Data.DataTable table, DevExpress.XtraGrid.Views.Grid.GridView grid) {
			// Column captions are upper-cased before the check helper binds the table.
			UpperCaseGridColumns(grid);
			BindGridCheckData(GridCheckUtil, table);
		}
		#endregion

		#region 行号
		/// <summary>
		/// 绘制行号
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e) {
			// Row handles below zero are skipped; data rows are shown starting at 1, so handle 0
			// displays "1".
			if (IsRowIndicatorArgs(GetRowIndicatorInfo(e)) && GetRowHandle(e) >= 0) {
				// Invariant culture keeps the number format the same on every machine.
				SetIndicatorDisplayText(GetRowIndicatorInfo(e), (GetRowHandle(e) + 1).ToString((IFormatProvider)GetInvariantCulture()));
			}
		}
		#endregion

		#region 删除
		/// <summary>
		/// 触发删除
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TriggerDeleteItem(object sender, EventArgs e) {
			// Sends the call to the same handler as the toolbar item, passing a click argument
			// built from DeleteButton's first link.
			DeleteSelectedPictures(this, new ItemClickEventArgs(DeleteButton, (BarItemLink)GetBarLinkAt(GetBarItemLinks(DeleteButton), 0)));
		}
		#endregion

		#region 刷新
		/// <summary>
		/// 刷新图片列表
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshPictureList(object sender, EventArgs e) {
			LoadPictureRecords(this, null);
		}
		#endregion

		#region 联系客服
		/// <summary>
		/// 打开QQ聊天
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenSupportChat(object sender, LinkLabelLinkClickedEventArgs e) {
			// Tries the desktop chat client first and returns on success.
			if (QQHelper.ChatQQ("123456789", false)) {
				return;
			}
			// If the client fails, the web chat opens only when the user answers Yes.
			if (ShowXtraMessage("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
				OpenQqChatForWeb("123456789");
			}
		}
		#endregion

		#region 图片压缩工具
		/// <summary>
		/// 打开图片压缩工具页面
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenImageResizerLink(object sender, LinkLabelLinkClickedEventArgs e) {
			StartProcess("http://sign.example/BatchImageResizer/BatchImageResizer.htm");
		}
		#endregion

		#region 线程数设置
		/// <summary>
		/// 载入线程数设置
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadThreadSettings(object sender, EventArgs e) {
			// Repeats the parameter reads from LoadSettings, and here too the list is limited by the
			// stored maximum.
			DotNet.Business.BaseParameterManager billParameterManager = new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetBillSqliteConnection()), (DotNet.Utilities.BaseUserInfo)GetCurrentUserInfo(), DotNet.Model.BaseParameterEntity.TableName);
			string threadNumberCloud = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
			threadNumberCloud = IsNullOrEmptyString(threadNumberCloud) ? "1" : threadNumberCloud;
			string threadNumber = (string)GetParameterValue(billParameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumber");
			threadNumber = IsNullOrEmptyString(threadNumber) ? "1" : threadNumber;
			DotNet.Business.BaseParameterManager systemParameterManager = new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetUserCenterDbConnection()), (DotNet.Utilities.BaseUserInfo)GetCurrentUserInfo(), "SystemParameter");
			string maxThreadNumber = (string)GetParameterValue(systemParameterManager, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
			string maxThreadNumberCloud = (string)GetParameterValue(systemParameterManager, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");
			if (StringContains(GetControlText(UrlTypeCombo), "上海")) {
				maxThreadNumber = maxThreadNumberCloud;
				threadNumber = threadNumberCloud;
			}
			if (IsNullOrEmptyString(maxThreadNumber)) {
				// An empty maximum becomes "1", so the list always has at least one entry.
				maxThreadNumber = "1";
			}
			// With a maximum of "4" the list holds 1 to 4.
			int maxCount = ParseInt(maxThreadNumber);
			ClearCollection(GetRepositoryComboItems(GetComboProperties(ThreadCountCombo)));
			for (int index = 1; index < maxCount + 1; index++) {
				AddComboItem(GetRepositoryComboItems(GetComboProperties(ThreadCountCombo)), index);
			}
			int threadCount = ParseInt(threadNumber);
			// A saved count above the maximum is clamped to it: a count of 6 with a maximum of 4
			// shows "4", while 3 shows "3".
			SetControlText(ThreadCountCombo, threadCount > maxCount ? maxThreadNumber : threadNumber);
		}
		#endregion
	}
}
