/*
 * Uploads the waybills marked as checked from the entry form's shared BillTable and reports bills
 * that were already signed for or failed to upload. BtnSubmit_Click gets the checked codes,
 * removes signed-for codes, loads the local rows and passes them to
 * CommonValidate.SubmitServerBill. Successful bills are marked uploaded, counted for the day and
 * deleted with their pictures. The unchecked rows then become a renumbered BillTable, or the form
 * is cleared. The goods-type combo handlers clear or reload its items.
 */
using DevExpress.Office;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using OrderSDK;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
	public partial class FrmEnterUpdateImageBill : BaseForm
	{
		private void BtnSubmit_Click(object a, EventArgs b)
		{
			try
			{
				string[] source = null;
				if (FrmEnterUpdateImageBill.BillTable != null)
				{
					// A recorded count of "0" means nothing has been entered, so the user is
					// prompted and nothing is submitted.
					if (AreStringsDifferent(GetControlText(RecordedCountLabel), "0"))
					{
						source = (from dr in ((IEnumerable)GetRows(BillTable)).Cast<DataRow>()
						where CheckBoxHelper.IsStringEqual(CheckBoxHelper.GetDataRowValue(dr, "DATA_STATE").ToString(), "核对完毕")
						select CheckBoxHelper.GetDataRowValue(dr, "BILL_CODE").ToString()).ToArray<string>();
					}
					else
					{
						ShowMessageBox("请至少录入一条运单信息", AppMessage.MSG0000);
						return;
					}
				}
				if (FrmEnterUpdateImageBill.BillTable != null)
				{
					// The count in the prompt is the number of checked codes, and the default
					// button is No.
					string text = (string)FormatText2("确定提交已录单的{0}条数据到服务器吗？", source.Length);
					DialogResult dialogResult = ShowConfirmMessage(text, AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (dialogResult == DialogResult.No)
					{
						return;
					}
				}
				SetControlEnabled(btnSubmit, false);
				if (!IsSplashVisible(splashManager))
				{
					ShowWaitDialog(splashManager);
				}
				ProcessPendingEvents();
				SetSplashCaption(splashManager, "请稍后");
				SetWaitDescription(splashManager, "正在提交服务器.....");
				// list gathers the per-bill errors, and list2 receives them before they are sorted
				// and shown in FrmImportError.
				List<ApplicationErrorInfo> list = new List<ApplicationErrorInfo>();
				List<ApplicationErrorInfo> list2 = new List<ApplicationErrorInfo>();
				if (FrmEnterUpdateImageBill.BillTable != null)
				{
					new DRARELOR_BILL_PICTUREManager();
					int num = 0;
					// num is filled by IsSignBill and is not read afterwards; the returned table
					// lists the codes that are already signed for.
					DataTable dataTable = null;
					for (int start = 0; start < source.Length; start += 100)
					{
						DataTable part = DRARELOR.WayBill.Utilities.SignBill.IsSignBill((from x in source.Skip(start).Take(100)
						select x).ToList<string>(), out num);
						if (part == null)
						{
							continue;
						}
						if (dataTable == null)
						{
							dataTable = part;
						}
						else
						{
							dataTable.Merge(part);
						}
					}
					List<string> list3 = new List<string>(source);
					if (dataTable != null && GetCollectionCount(GetRows(dataTable)) > 0)
					{
						IEnumerator enumerator = GetRowEnumerator(GetRows(dataTable));
						try
						{
							while (MoveNextItem(enumerator))
							{
								DataRow dataRow = (DataRow)GetCurrentItem(enumerator);
								BillEntry billEntry = new BillEntry();
								billEntry.code = GetRowValue(dataRow, "billcode").ToString();
								list.Add(new ApplicationErrorInfo
								{
									BILL_CODE = billEntry.code,
									Message = (string)FormatText2("{0}此运单号码已经签收，无法上传", billEntry.code)
								});
								// A signed-for code is blanked in list3 rather than removed, so
								// the Contains filter below leaves that bill out of the upload.
								int num2 = list3.FindIndex(new Predicate<string>(billEntry.MatchesCode));
								list3[num2] = "";
							}
						}
						finally
						{
							IDisposable disposable = enumerator as IDisposable;
							if (disposable != null)
							{
								DisposeObject(disposable);
							}
						}
					}
					// With no checked codes there is nothing to load or upload.
					if (source.Length == 0)
					{
						CloseWaitDialog(this.splashManager);
						return;
					}
					// The local rows for every checked code are loaded, and only rows whose
					// bill_code is still in list3 are copied into a table with the same schema.
					object bmp = QueryLocalBills(source);
					DataTable dataTable2 = (DataTable)CloneTableSchema(bmp);
					IEnumerator enumerator2 = GetRowEnumerator(GetRows(bmp));
					try
					{
						while (MoveNextItem(enumerator2))
						{
							DataRow dataRow2 = (DataRow)GetCurrentItem(enumerator2);
							if (list3.Contains(GetRowValue(dataRow2, "bill_code").ToString()))
							{
								AddRowValues(GetRows(dataTable2), GetRowValues(dataRow2));
							}
						}
					}
					finally
					{
						IDisposable disposable2 = enumerator2 as IDisposable;
						if (disposable2 != null)
						{
							DisposeObject(disposable2);
						}
					}
					List<DRARELOR_BILLEntityExtend> list4 = new List<DRARELOR_BILLEntityExtend>();
					List<DRARELOR_BILLEntityExtend> list5 = new List<DRARELOR_BILLEntityExtend>();
					// list4 receives the bills that succeeded and list5 those that failed. Any
					// item in the returned list takes the success branch, even if some bills
					// failed.
					List<DRARELOR_BILLEntityExtend> list6 = DRARELOR.WayBill.Utilities.CommonValidate.SubmitServerBill(dataTable2, out list4, out list5);
					string[] array = list4.Select((DRARELOR_BILLEntityExtend m) => CheckBoxHelper.Instance.GetExtendBillCode(m)).ToArray<string>();
					string[] array2 = list5.Select((DRARELOR_BILLEntityExtend m) => CheckBoxHelper.Instance.GetExtendBillText(m)).ToArray<string>();
					if (list6.Any<DRARELOR_BILLEntityExtend>())
					{
						if (array.Length > 0)
						{
							// Only the successful codes are marked uploaded; failures are reported
							// with a retry message below.
							this.MarkBillsUploaded(array);
						}
						if (array2.Length > 0)
						{
							for (int i = 0; i < array2.Length; i++)
							{
								list.Add(new ApplicationErrorInfo
								{
									BILL_CODE = array2[i].ToString(),
									Message = "数据上传失败请重试，或联系QQ123456789处理"
								});
							}
						}
						SetWaitDescription(splashManager, FormatText("成功：{0}条，失败{1}", array.Length, array2.Length));
						PauseThread(1000);
						// The daily entry count for the current time grows by the number of
						// submitted bills, not only the successful ones.
						DRARELOR.WayBill.Utilities.CommonValidate.UpdateEnterCountByDate(new DateTime?(GetNow()), GetBillExtendCount(list6), 1);
						// Bills and pictures are removed only for successful entries, so failed
						// bills stay local for a retry.
						RemoveBills((from m in list4
						select CheckBoxHelper.Instance.GetExtendSiteText(m)).ToArray<string>());
						RemovePictures((from m in list4
						select CheckBoxHelper.Instance.GetExtendOrderText(m)).ToArray<string>());
						DRARELOR.WayBill.Utilities.CommonValidate.InitEnable(this, false, true);
						list2.AddRange(list);
						if (GetErrorInfoCount(list2) > 0)
						{
							ShowFormOwned(new FrmImportError
							{
								ErrorList = (from m in list2
								orderby CheckBoxHelper.Instance.GetErrorInfoMessage(m)
								select m).ToList<ApplicationErrorInfo>()
							}, this);
							// Once the error list is shown, the method returns and the BillTable
							// is not rebuilt for further entry.
							CloseWaitDialog(this.splashManager);
							return;
						}
					}
					else
					{
						// No bill was accepted, so the caption reports failure. Signed-for and
						// failed codes are still listed.
						SetSplashCaption(splashManager, "提交失败");
						if (array2.Length > 0)
						{
							for (int j = 0; j < array2.Length; j++)
							{
								list.Add(new ApplicationErrorInfo
								{
									BILL_CODE = array2[j].ToString(),
									Message = "数据上传失败请重试，或联系QQ123456789处理"
								});
							}
						}
						list2.AddRange(list);
						if (GetErrorInfoCount(list2) > 0)
						{
							ShowFormOwned(new FrmImportError
							{
								ErrorList = (from m in list2
								orderby CheckBoxHelper.Instance.GetErrorInfoCode(m)
								select m).ToList<ApplicationErrorInfo>()
							}, this);
							CloseWaitDialog(this.splashManager);
							return;
						}
					}
				}
				// This point is reached when BillTable is null or no errors were collected.
				SetWaitDescription(splashManager, "");
				PauseThread(1000);
				CloseWaitDialog(this.splashManager);
				list2.AddRange(list);
				if (GetErrorInfoCount(list2) > 0)
				{
					ShowFormOwned(new FrmImportError
					{
						ErrorList = (from m in list2
						orderby CheckBoxHelper.Instance.GetErrorInfoDetail(m)
						select m).ToList<ApplicationErrorInfo>()
					}, this);
					CloseWaitDialog(this.splashManager);
					return;
				}
				if (FrmEnterUpdateImageBill.BillTable != null)
				{
					if (GetCollectionCount(GetRows(FrmEnterUpdateImageBill.BillTable)) > 0)
					{
						// The rows that are not yet checked stay for further entry and are copied
						// into a new table with the same schema.
						DataRow[] array3 = (DataRow[])SelectRows(FrmEnterUpdateImageBill.BillTable, "DATA_STATE<>'核对完毕'");
						if (array3.Length > 0)
						{
							DataTable dataTable3 = (DataTable)CloneTableSchema(FrmEnterUpdateImageBill.BillTable);
							DataRow[] array4 = array3;
							for (int k = 0; k < array4.Length; k++)
							{
								DataRow row = array4[k];
								ImportTableRow(dataTable3, row);
							}
							// RN is dropped and added again so the remaining rows are numbered
							// from 1 without gaps. For example, if three unchecked rows keep RN 2,
							// 5 and 7, they are renumbered 1, 2 and 3.
							RemoveColumnByName(GetColumns(dataTable3), "RN");
							if (!ColumnExists(GetColumns(dataTable3), "RN"))
							{
								AddColumn(GetColumns(dataTable3), "RN", ResolveType(GetTypeHandleFromToken(16777219)));
								int num3 = 1;
								IEnumerator enumerator3 = GetRowEnumerator(GetRows(dataTable3));
								try
								{
									while (MoveNextItem(enumerator3))
									{
										DataRow entity = (DataRow)GetCurrentItem(enumerator3);
										SetRowValue(entity, "RN", num3);
										num3++;
									}
								}
								finally
								{
									IDisposable disposable3 = enumerator3 as IDisposable;
									if (disposable3 != null)
									{
										DisposeObject(disposable3);
									}
								}
							}
							// BillTable and editListDataTable both refer to the same new table, so
							// edits through either one affect the other.
							FrmEnterUpdateImageBill.BillTable = dataTable3;
							FrmEnterUpdateImageBill.editListDataTable = dataTable3;
							DataRow[] array5 = (from dr in ((IEnumerable)GetRows(dataTable3)).Cast<DataRow>()
							where CheckBoxHelper.ConvertToInt(CheckBoxHelper.GetDataRowValue(dr, "RN")) == 1
							select dr).ToArray<DataRow>();
							// The row with RN 1 is loaded first. The Next label is enabled only
							// when more than one row remains.
							LoadBillDetails(array5[0], false);
							SetControlEnabled(NextLabel, (GetCollectionCount(GetRows(dataTable3)) != 1) ? true : false);
							// The index and count labels are reset only while a picture is
							// displayed.
							if (GetPictureImage(picturePreview) != null)
							{
								SetControlEnabled(NextPageLabel, false);
								FrmEnterUpdateImageBill.currentIndex = 0;
								this.UpdateCountLabels("0", GetCollectionCount(GetRows(dataTable3)).ToString(GetInvariantCulture()), GetCollectionCount(GetRows(dataTable3)).ToString(GetInvariantCulture()), "1");
								FocusControl(NameEdit);
							}
							return;
						}
					}
					// When every row was checked, or the table was empty, the form is reset. The
					// rows are cleared, and the picture, counters, navigation and bill fields are
					// reset.
					if (FrmEnterUpdateImageBill.BillTable != null)
					{
						ClearRows(GetRows(FrmEnterUpdateImageBill.BillTable));
					}
					SetControlText(billNoEdit, string.Empty);
					SetPictureImage(picturePreview, null);
					FrmEnterUpdateImageBill.currentIndex = 0;
					SetControlText(RecordedCountLabel, "0");
					SetControlText(UnrecordedCountLabel, "0");
					SetControlText(progressLabel, "0/0");
					SetControlEnabled(NextPageLabel, false);
					SetControlEnabled(NextLabel, false);
					ClearBillFields(true);
					LoadSmsSettings();
				}
			}
			catch (Exception ex)
			{
				// Any exception shows a generic upload failure, is logged and closes the wait
				// dialog. The finally block then enables the submit button again on every exit
				// path.
				ShowMessageBox("上传数据失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				LogException(ex);
				CloseWaitDialog(this.splashManager);
				return;
			}
			finally
			{
				SetControlEnabled(btnSubmit, true);
			}
		}

		private void GoodsTypeCombo_KeyDown(object a, KeyEventArgs b)
		{
			if (GetKeyCode(b) == Keys.Down)
			{
				GetKeyModifiers(b);
			}
			// F5 reloads the combo's items.
			if (GetKeyCode(b) == Keys.F5)
			{
				BindComboData(goodsTypeCombo);
			}
		}

		private void GoodsTypeCombo_ButtonClick(object a, ButtonPressedEventArgs b)
		{
			// The button's tag decides the action and is compared ignoring case. "Delete" clears
			// the text, "Refresh" reloads the items, and other tags do nothing.
			if (GetButtonTag(GetPressedButton(b)) != null)
			{
				if (EqualsWithComparison(GetButtonTag(GetPressedButton(b)).ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
				{
					SetControlText(goodsTypeCombo, string.Empty);
				}
				if (EqualsWithComparison(GetButtonTag(GetPressedButton(b)).ToString(), "Refresh", StringComparison.OrdinalIgnoreCase))
				{
					BindComboData(goodsTypeCombo);
				}
			}
		}
	}
}
