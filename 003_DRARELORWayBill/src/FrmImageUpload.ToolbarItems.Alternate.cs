using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
	public partial class FrmImageUpload : DotNet.WinForm.BaseForm
	{
		private void btnWorkFolder_Click(object sender, EventArgs e)
		{
			BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetUserInfo(), BaseParameterEntity.TableName);
			string workFolder = (string)GetParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "WorkFloder");
			if (!string.IsNullOrEmpty(workFolder) && Directory.Exists(workFolder))
			{
				adg.Text = workFolder;
			}
			if (wXLVUKoDTc.ShowDialog() == DialogResult.OK)
			{
				string selectedFolder = wXLVUKoDTc.SelectedPath;
				SetSystemParameter(parameterManager, "BaseParameter", "User", "BillPicture", "WorkFloder", selectedFolder);
				adg.Text = selectedFolder;
			}
			btnAddPictures_Click(this, null);
		}

		private void btnAddPictures_Click(object sender, EventArgs e)
		{
			if (adg.Text == "")
			{
				ShowMessageBox("请先设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (!Directory.Exists(adg.Text))
			{
				ShowMessageBox("工作目录错误，请重新设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			string[] files = Directory.GetFiles(adg.Text);
			int fileCount = files.Length;
			int failedCount = 0;
			decimal companyId;
			decimal.TryParse((string)GetCompanyId(GetUserInfo()), out companyId);

			xQdDlCrp5.Enabled = false;
			acx.Enabled = false;
			I70PZsy1U.Enabled = true;
			SetControlsEnabled(false);
			ade.Text = "";
			ade.ForeColor = Color.Blue;

			o2j127WBH = new PictureStatus();
			SetAllCount(o2j127WBH, adb.FileNames.Length);
			SetPictureType(o2j127WBH, "添加");

			if (!O30VDwW9Y9.IsSplashFormVisible)
			{
				O30VDwW9Y9.ShowWaitForm();
			}
			Application.DoEvents();
			O30VDwW9Y9.SetWaitFormCaption("请稍后");
			O30VDwW9Y9.SetWaitFormDescription("");

			SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
			DRARELOR_BILL_PICTUREManager pictureManager = new DRARELOR_BILL_PICTUREManager(dbHelper);
			BeginTransaction3(dbHelper);

			for (int i = 0; i < fileCount; i++)
			{
				string fullName = files[i];
				string billCode = string.Empty;
				try
				{
					billCode = fullName.Substring(fullName.LastIndexOf('\\') + 1, fullName.Length - fullName.LastIndexOf('\\') - 1);
					billCode = billCode.Substring(0, billCode.LastIndexOf('.'));
				}
				catch (Exception)
				{
					billCode = "";
				}
				string picturePath = files[i];

				DRARELOR_BILL_PICTUREEntity entity = new DRARELOR_BILL_PICTUREEntity();
				SetPictureId(entity, Guid.NewGuid().ToString());
				SetBillCode(entity, billCode);
				SetScanDate(entity, DateTime.Now);
				SetRecordMan(entity, GetUserRealName(GetUserInfo()));
				SetRecordManCode(entity, GetUserCode(GetUserInfo()));
				SetRecordSite(entity, GetCompanyName(GetUserInfo()));
				SetRecordSiteId(entity, companyId);
				SetRecordSiteCode(entity, GetCompanyCode(GetUserInfo()));
				SetPicturePath(entity, picturePath);

				if (!IsValidBillCode(GetBillCode(entity), APqLRgDGr))
				{
					failedCount++;
					continue;
				}

				if (new FileInfo((string)GetPicturePath(entity)).Length > 100000L)
				{
					SetDataStateCode(entity, decimal.Zero);
					SetDataState(entity, EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
				}
				else
				{
					SetDataStateCode(entity, decimal.Zero);
					SetDataState(entity, EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
				}
				pictureManager.Add(entity, false, false);
			}

			try
			{
				CommitDbTransaction(dbHelper);
			}
			catch (Exception)
			{
				RollbackDbTransaction(dbHelper);
			}
			finally
			{
				CloseDbHelper(dbHelper);
				DisposeDbHelper(dbHelper);
			}

			Thread.Sleep(1000);
			O30VDwW9Y9.CloseWaitForm();
			bK8jhteWc();

			if (failedCount != 0)
			{
				ShowMessageBox(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", fileCount - failedCount, failedCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				ShowMessageBox(string.Format("本次成功添加{0}张图片。", fileCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			xQdDlCrp5.Enabled = true;
			acx.Enabled = true;
			I70PZsy1U.Enabled = false;
			SetControlsEnabled(true);
		}

		private void btnExportWord_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!CheckWordInstalled())
			{
				ShowMessageBoxSimple("电脑未安装Word，无法导出", AppMessage.MSG0000);
				return;
			}
			new Export.GridExporter().Export(ExportFormat.ExportFormat.Word, EJIVTpJu6n, FHjVFxeRHT);
		}

		private void btnExportExcel_ItemClick(object sender, ItemClickEventArgs e)
		{
			new Export.GridExporter().Export(ExportFormat.ExportFormat.Excel, EJIVTpJu6n, FHjVFxeRHT);
		}

		private void btnExportPdf_ItemClick(object sender, ItemClickEventArgs e)
		{
			new Export.GridExporter().Export(ExportFormat.ExportFormat.Pdf, EJIVTpJu6n, FHjVFxeRHT);
		}

		private void btnExportHtml_ItemClick(object sender, ItemClickEventArgs e)
		{
			new Export.GridExporter().Export(ExportFormat.ExportFormat.Html, EJIVTpJu6n, FHjVFxeRHT);
		}

		private void btnExportText_ItemClick(object sender, ItemClickEventArgs e)
		{
			new Export.GridExporter().Export(ExportFormat.ExportFormat.Text, EJIVTpJu6n, FHjVFxeRHT);
		}

		private void btnExportCsv_ItemClick(object sender, ItemClickEventArgs e)
		{
			new Export.GridExporter().Export(ExportFormat.ExportFormat.Csv, EJIVTpJu6n, FHjVFxeRHT);
		}

		private void btnNetworkInfo_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				ShowMessageBoxSimple(GetNetworkIpInfo(), AppMessage.MSG0000);
			}
			catch (Exception ex)
			{
				LogException(ex);
			}
		}

		private void btnClearLocalData_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (ShowMessageBox("您确定要清空本地数据吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
					string sql = "delete from " + DRARELOR_BILL_PICTUREEntity.TableName;
					ExecuteNonQueryCommand(dbHelper, sql);
					bK8jhteWc();
					ShowMessageBox("成功清空数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception)
			{
				ShowMessageBox("数据清空失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && teWmUfNeK != null)
			{
				teWmUfNeK.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
