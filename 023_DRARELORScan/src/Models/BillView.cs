/*
 * Extends the bill model with display state: a result, message, voice, status and several names,
 * plus text derived from weight, status and result. Two Copy overloads fill it either from another
 * view or from a result alone.
 */
using NewLife;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.Models
{
    public class BillView : BillModel
    {
        public ResultKinds Result { get; set; }

        [CsvColumnLabel(Title = "消息", Order = 11)]
        public string Message { get; set; }

        public string Voice { get; set; }

        public BillStatus Status { get; set; }

        public string UserName { get; set; }

        public string LinkName { get; set; }

        public string EndName { get; set; }

        public string GoodsName { get; set; }

        public string ClassName { get; set; }

        [CsvColumnLabel(Title = "重量", Order = 1)]
        public string WeightName => (Weight / 1000d) + "";

        [CsvColumnLabel(Title = "状态", Order = 9)]
        public string StatusName => Status.GetDescription() ?? Status.ToString();

        [CsvColumnLabel(Title = "执行结果", Order = 10)]
        public string ResultName => Status == BillStatus.None ? string.Empty : Result.GetDescription() ?? Result.ToString();

        /// <summary>
        /// 是否统计数据
        /// </summary>
        public bool IsStatistics { get; set; } = true;

        /// <summary>
        /// IsStatistics is not copied, so the target keeps its own flag.
        /// </summary>
        public void Copy(BillView view)
        {
            base.Copy(view);
            Result = view.Result;
            Message = view.Message;
            Voice = view.Voice;
            Status = view.Status;
            UserName = view.UserName;
            LinkName = view.LinkName;
            EndName = view.EndName;
            GoodsName = view.GoodsName;
            ClassName = view.ClassName;
            WarmLayer = view.WarmLayer;
        }

        /// <summary>
        /// Leaves the status and names untouched.
        /// </summary>
        public void Copy(BillResult result)
        {
            Result = result.Result;
            Message = result.Message;
            Voice = result.Voice;
        }
    }
}
