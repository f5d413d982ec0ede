/*
 * Handles the end of background order work and a few display and export helpers for the order
 * print form. The delivery and delete completion handlers close any showing wait form, re-enable
 * their button and read callback_errorlist: if it has entries, an error dialog lists them before
 * the grid reloads; otherwise a success message appears. The lookup helpers filter bill lists by
 * ID or TID. ExportImage builds images on a worker task and reports back on the UI thread.
 * InitCommon fills both template combo boxes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

using DotNet.Utilities;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint
{
	public partial class FrmNewAlreadyOrderPrintData : BaseForm
	{
		private void releaseAllPrintedBills(object sender, EventArgs e)
		{
			if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
			{
				this.splashScreenManager.CloseWaitForm();
			}
			this.btnDeliver.Enabled = true;
			List<object> list = new List<object>();
			// A null error list is treated as empty, so the success path runs.
			if (this.callback_errorlist != null)
			{
				list = this.callback_errorlist;
			}
			if (list.Any<object>())
			{
				FrmImportError frmImportError = new FrmImportError
				{
					errorList = list
				};
				// ShowDialog blocks until the error dialog closes; the return then skips the
				// success message.
				frmImportError.ShowDialog();
				this.LoadData();
				return;
			}
			XtraMessageBox.Show("订单发货成功！亲~", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.LoadData();
		}
		private void deleteCancelBillsList(object sender, EventArgs e)
		{
			if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
			{
				this.splashScreenManager.CloseWaitForm();
			}
			this.btnDelete.Enabled = true;
			List<object> list = new List<object>();
			if (this.callback_errorlist != null)
			{
				list = this.callback_errorlist;
			}
			if (list.Any<object>())
			{
				FrmImportError frmImportError = new FrmImportError
				{
					errorList = list
				};
				frmImportError.ShowDialog();
				this.LoadData();
				return;
			}
			// Only an OK result refreshes, and it does so through the search handler rather than
			// LoadData, passing a placeholder sender and null args.
			if (XtraMessageBox.Show("删除订单信息成功！已经放入回收站了,亲~", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				this.btnSearch_Click(new object(), null);
			}
		}

		private List<DrarelorNewOrderPrintBillEntity> getDisplayInfos_Ztoinfos(List<DrarelorNewOrderPrintBillEntity> raw_infos, string selectedId)
		{
			// Returns an empty list when no bill matches; a null raw_infos makes Where throw.
			return raw_infos.Where((DrarelorNewOrderPrintBillEntity f) => f.ID == selectedId).ToList<DrarelorNewOrderPrintBillEntity>();
		}


		private List<DrarelorNewOrderPrintBillEntity> getDisplayInfos_Tianyuninfos(List<DrarelorNewOrderPrintBillEntity> raw_infos, string ORDER_NUMBER)
		{
			return raw_infos.Where((DrarelorNewOrderPrintBillEntity f) => f.TID == ORDER_NUMBER).ToList<DrarelorNewOrderPrintBillEntity>();
		}


		private List<DrarelorNewOrderPrintBillEntity> getDisplayInfos_Adatainfos(List<DrarelorNewOrderPrintBillEntity> raw_infos, string ORDER_NUMBER)
		{
			return raw_infos.Where((DrarelorNewOrderPrintBillEntity f) => f.TID == ORDER_NUMBER).ToList<DrarelorNewOrderPrintBillEntity>();
		}

		private void ExportImage(List<DrarelorNewOrderPrintBillEntity> list)
		{
			// BuildImage runs on a thread-pool thread, so the form stays responsive while images
			// are produced.
			Task task = new Task(delegate ()
			{
				FrmExportNewOrderImage frmExportNewOrderImage = new FrmExportNewOrderImage(list, this.exportImageTemplate);
				frmExportNewOrderImage.BuildImage();
			});
			task.Start();
			// FromCurrentSynchronizationContext captures the calling thread's context, so the
			// message box and button update run on the UI thread; ExportImage must therefore be
			// called from the UI thread.
			task.ContinueWith(delegate (Task t)
			{
				if (t.IsFaulted)
				{
					this.ProcessException(t.Exception);
					this.btnExportImage.Enabled = true;
				}
				else if (t.IsCompleted)
				{
					XtraMessageBox.Show("生成底单成功，请在底单里面查看。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.btnExportImage.Enabled = true;
				}
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}

		private void InitCommon()
		{
			List<BaseTemplateEntity> allTemplet = Configurations.MstTemplet.GetAllTemplet();
			// Only templates whose Layer and Width both equal the fixed strings are kept; both
			// combo boxes get this same list, with ID as value and NAME as display text.
			List<BaseTemplateEntity> list = allTemplet.FindAll((BaseTemplateEntity t) => t.Layer == "电子面单" && t.Width == "有效");
			this.CmbMouldReplaceBackground.CmbInit(list, "ID", "NAME");
			this.CmbMould.CmbInit(list, "ID", "NAME");
		}
	}
}
