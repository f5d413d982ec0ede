/*
 * Hands a finished task's fault, if any, to the form's exception handler.
 */
using System.Threading.Tasks;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmRecycleRecordLocalData {

        /// <summary>
        /// 窗体异步任务异常监听器-异步任务不监控异常导致异常丢失
        /// 如果不这样处理：异步任务异常，UnobservedTaskException会重新抛出任务中的异常，然后造成闪退
        /// </summary>
        /// <param name="c"></param>
        private void AsyncFinalizeTask(Task c) {
            bool flag = c.IsFaulted;
            if (flag) {
                // Reading c.Exception marks the fault as observed, and the handler receives an
                // AggregateException.
                this.ProcessException(c.Exception);
            }
        }
    }
}
