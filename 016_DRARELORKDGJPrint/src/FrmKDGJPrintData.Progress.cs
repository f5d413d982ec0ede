using System;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
	/// <summary>
	/// 打印面单窗口
	/// </summary>
	public partial class FrmKDGJPrintData : BaseForm
	{
		private void StepProgress()
		{
			if (progressBar.Value < progressBar.Maximum)
			{
				progressBar.Value = progressBar.Value + 1;
			}
		}

		private void OnTaskCompleted(Task task)
		{
			if (task.IsFaulted)
			{
				// task.Exception is an AggregateException wrapping the job's inner errors.
				ProcessException(task.Exception);
			}
		}

		private void StepProgressToBillCount()
		{
			// Caps Value at printBillList.Count, not Maximum; a Value already above Count is set back
			// down to it.
			if (progressBar.Value + 1 > printBillList.Count)
			{
				progressBar.Value = printBillList.Count;
			}
			else
			{
				progressBar.Value = progressBar.Value + 1;
			}
		}

		private void OnBillTaskCompleted(Task task)
		{
			if (task.IsFaulted)
			{
				ProcessException(task.Exception);
			}
		}
	}
}
