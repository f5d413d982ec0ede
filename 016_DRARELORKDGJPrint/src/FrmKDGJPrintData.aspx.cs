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
			if (kVxqTKAHhI.Value < kVxqTKAHhI.Maximum)
			{
				kVxqTKAHhI.Value = kVxqTKAHhI.Value + 1;
			}
		}

		private void OnTaskCompleted(Task task)
		{
			if (task.IsFaulted)
			{
				// task.Exception is an AggregateException wrapping the job's inner errors.
				ProcessException((Exception)task.Exception);
			}
		}

		private void StepProgressToBillCount()
		{
			// Caps Value at dN96GTVJSf.Count, not Maximum; a Value already above Count is set back
			// down to it.
			if (kVxqTKAHhI.Value + 1 > dN96GTVJSf.Count)
			{
				kVxqTKAHhI.Value = dN96GTVJSf.Count;
			}
			else
			{
				kVxqTKAHhI.Value = kVxqTKAHhI.Value + 1;
			}
		}

		private void OnBillTaskCompleted(Task task)
		{
			if (task.IsFaulted)
			{
				ProcessException((Exception)task.Exception);
			}
		}
	}
}
