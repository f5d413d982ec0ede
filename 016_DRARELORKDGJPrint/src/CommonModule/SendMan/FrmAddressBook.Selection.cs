/*
 * Handles ticking, selecting and deleting rows in the address-book grid, using a boolean "Check"
 * column to mark rows. Clicking the column header ticks or clears every row, and clicking a cell
 * in that column toggles the focused row. Changing the grid selection rebuilds the ticks from the
 * rows of the selected cells. The OK button stores the focused row's Id. The delete button turns
 * the ticked rows into entities, confirms with the user, deletes them by Id in one SQLite
 * transaction, then reloads the form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.SendMan
{
	public partial class FrmAddressBook : BaseForm
	{
		/// <summary>
		/// Builds a throwaway check-box repository item on every call, sets its value and bounds,
		/// and paints it straight onto the given graphics surface.
		/// </summary>
		protected void DrawCheckBox(System.Drawing.Graphics g, System.Drawing.Rectangle r, bool Checked)
		{
			DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo checkEditViewInfo = repositoryItemCheckEdit.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
			DevExpress.XtraEditors.Drawing.CheckEditPainter checkEditPainter = repositoryItemCheckEdit.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
			checkEditViewInfo.EditValue = Checked;
			checkEditViewInfo.Bounds = r;
			checkEditViewInfo.PaintAppearance.ForeColor = System.Drawing.Color.Black;
			// The layout must be calculated for the bounds before the painter draws; the
			// GraphicsCache is disposed once drawing is finished.
			checkEditViewInfo.CalcViewInfo(g);
			DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs e = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(checkEditViewInfo, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
			checkEditPainter.Draw(e);
			e.Cache.Dispose();
		}

		/// <summary>
		/// Every visible row must hold a real bool in Check, because the unboxing cast throws on
		/// null or DBNull.
		/// </summary>
		public int GetCheckedCount(GridView gridViewBill)
		{
			int num = 0;
			// Row handles 0 to RowCount-1 are the visible data rows; for example, 3 ticked rows
			// out of 5 returns 3.
			for (int num2 = 0; num2 < gridViewBill.RowCount; num2++)
			{
				if ((bool)gridViewBill.GetRowCellValue(num2, gridViewBill.Columns["Check"]))
				{
					num++;
				}
			}
			return num;
		}

		private void gridViewAddressBook_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			if (e.Valid)
			{
				DataRow dataRow = gridViewSendMan.GetFocusedDataRow();
			}
		}

		private void gridViewAddressBook_MouseDown(object sender, MouseEventArgs e)
		{
			// Only single left clicks are handled, so double-clicks and right clicks change
			// nothing.
			if (e.Clicks != 1 || e.Button != MouseButtons.Left)
			{
				return;
			}
			// Uses the current cursor position, converted to grid client coordinates, rather than
			// e.Location.
			System.Drawing.Point point = gridViewSendMan.GridControl.PointToClient(Control.MousePosition);
			GridHitInfo gridHitInfo = (GridHitInfo)gridViewSendMan.CalcHitInfo(point);
			if (gridHitInfo.InColumn && gridHitInfo.Column.Name.Equals("Check"))
			{
				// If all rows are ticked (5 of 5), they are all cleared; otherwise all are ticked.
				// With 0 rows, 0 == 0, so the clear runs and does nothing.
				if (GetCheckedCount(gridViewSendMan) == gridViewSendMan.RowCount)
				{
					UnSelectAll(gridViewSendMan);
				}
				else
				{
					SelectAll(gridViewSendMan);
				}
			}
			if (gridHitInfo.InRow && gridHitInfo.InRowCell && gridHitInfo.Column.Name.Equals("Check"))
			{
				// Convert.ToBoolean treats a null cell as false, so an empty cell gets ticked.
				if (!Convert.ToBoolean(gridViewSendMan.GetFocusedRowCellValue("Check")))
				{
					CheckCurRow(gridViewSendMan);
				}
				else
				{
					UnCheckCurRow(gridViewSendMan);
				}
			}
		}

		private void gridViewAddressBook_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			// Clears every tick first, so only rows that own a selected cell end up ticked. A row
			// with several selected cells is set to true more than once.
			UnSelectAll(gridViewSendMan);
			GridCell[] array = gridViewSendMan.GetSelectedCells();
			for (int i = 0; i < array.Length; i++)
			{
				GridCell gridCell = array[i];
				gridViewSendMan.SetRowCellValue(gridCell.RowHandle, gridViewSendMan.Columns["Check"], true);
			}
		}

		private void SelectAll(GridView gridViewAddressBook)
		{
			for (int i = 0; i < gridViewAddressBook.RowCount; i++)
			{
				gridViewAddressBook.SetRowCellValue(i, gridViewAddressBook.Columns["Check"], true);
			}
		}

		private void UnSelectAll(GridView gridViewAddressBook)
		{
			int i = 0;
			// Walks handles 0 to RowCount-1 and sets each to false, the reverse of SelectAll.
			while (true)
			{
				if (i < gridViewAddressBook.RowCount)
				{
					gridViewAddressBook.SetRowCellValue(i, gridViewAddressBook.Columns["Check"], false);
					i++;
					continue;
				}
				break;
			}
		}

		private void CheckCurRow(GridView gridViewAddressBook)
		{
			gridViewAddressBook.SetRowCellValue(gridViewAddressBook.FocusedRowHandle, gridViewAddressBook.Columns["Check"], true);
		}

		private void UnCheckCurRow(GridView gridViewAddressBook)
		{
			gridViewAddressBook.SetRowCellValue(gridViewAddressBook.FocusedRowHandle, gridViewAddressBook.Columns["Check"], false);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The button is disabled while the handler runs and re-enabled on every exit path.
			simpleButton6.Enabled = false;
			// Tests the grid's own selection, not the Check ticks.
			if (gridViewSendMan.SelectedRowsCount == 0)
			{
				simpleButton6.Enabled = true;
				XtraMessageBox.Show("请选择收件人数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			DataRow dataRow = gridViewSendMan.GetFocusedDataRow();
			// Only the focused row's Id is stored, even when several rows are selected.
			ChooseId = dataRow["Id"].ToString();
			// The form closes only when Chooses is non-empty; otherwise it stays open.
			if (!string.IsNullOrEmpty(Chooses))
			{
				simpleButton6.Enabled = true;
				Close();
			}
			simpleButton6.Enabled = true;
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			SendManDataBind();
		}

		private void btnSendManRecDelete_Click(object sender, EventArgs e)
		{
			simpleButton3.Enabled = false;
			// Two guards apply: the grid must have a selection, and at least one row must be
			// ticked.
			if (gridViewSendMan.SelectedRowsCount <= 0)
			{
				simpleButton3.Enabled = true;
				XtraMessageBox.Show("请选择地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			List<DrarelorUserEntity> source = GetCheckedUserRecord(gridViewSendMan);
			if (!source.Any())
			{
				XtraMessageBox.Show("请选择地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				simpleButton3.Enabled = true;
				return;
			}
			DialogResult dialogResult2 = XtraMessageBox.Show($"确定删除选中的{source.Count}条地址簿信息吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			// Cancel aborts; the only other button, OK, goes on to delete.
			if (dialogResult2 == DialogResult.Cancel)
			{
				simpleButton3.Enabled = true;
				return;
			}
			// The using block disposes the helper whether the delete succeeds or fails.
			using (IDbHelper idbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
			{
				try
				{
					idbHelper.BeginTransaction();
					DrarelorUserManager drarelorUserManager = new DrarelorUserManager(idbHelper);
					// Decimal Ids are sent as strings; each ticked row gives one Id.
					string[] ids = source.Select((DrarelorUserEntity p) => p.Id.ToString()).ToArray();
					int num2 = drarelorUserManager.Delete(ids);
					// Commits only when Delete reports more than 0 rows. At 0, the handler neither
					// commits nor shows a message.
					if (num2 > 0)
					{
						idbHelper.CommitTransaction();
						DialogResult dialogResult = XtraMessageBox.Show($"成功删除{num2}条地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						if (dialogResult == DialogResult.OK)
						{
							simpleButton3.Enabled = true;
							// Calls the Load handler again so the grid shows the rows that remain.
							FrmAddressBook_Load(sender, e);
						}
						else
						{
							simpleButton3.Enabled = true;
							idbHelper.RollbackTransaction();
							XtraMessageBox.Show("删除失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
				catch
				{
					// Any exception rolls back the transaction without telling the user.
					simpleButton3.Enabled = true;
					idbHelper.RollbackTransaction();
				}
				finally
				{
					simpleButton3.Enabled = true;
				}
			}
			simpleButton3.Enabled = true;
		}

		public List<DrarelorUserEntity> GetCheckedUserRecord(GridView gridView)
		{
			List<DrarelorUserEntity> list = new List<DrarelorUserEntity>();
			if (gridView.RowCount > 0)
			{
				for (int i = 0; i < gridView.RowCount; i++)
				{
					object rowCellValue = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
					if (rowCellValue == null)
					{
						continue;
					}
					bool result;
					bool.TryParse(rowCellValue.ToString(), out result);
					if (result)
					{
						DrarelorUserEntity item = new DrarelorUserEntity
						{
							Id = BaseBusinessLogic.ConvertToDecimal(gridView.GetRowCellValue(i, "Id").ToString()),
							Realname = gridView.GetRowCellValue(i, "姓名").ToString(),
							Province = gridView.GetRowCellValue(i, "省份").ToString(),
							City = gridView.GetRowCellValue(i, "城市").ToString(),
							County = gridView.GetRowCellValue(i, "区县").ToString(),
							Address = gridView.GetRowCellValue(i, "详细地址").ToString(),
							Company = gridView.GetRowCellValue(i, "单位").ToString(),
							TelePhone = gridView.GetRowCellValue(i, "电话").ToString(),
							Mobile = gridView.GetRowCellValue(i, "手机").ToString(),
							Postcode = gridView.GetRowCellValue(i, "邮编").ToString()
						};
						list.Add(item);
					}
				}
			}
			return list;
		}
	}
}
