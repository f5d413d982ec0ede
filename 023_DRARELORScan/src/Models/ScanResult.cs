/*
 * Carries the outcome of validating one scan: a result code, a remark, speech and voice text, and
 * the ScanModel it refers to. The constructors chain toward the three-argument form, which is the
 * only one that assigns fields.
 */
namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 扫描验证后的结果
    /// </summary>
    public class ScanResult
    {
        private ScanResults _Result;
        private string _Remark;
        private string _Speak;
        private string _Voice;
        private ScanModel _ScanModel;
        /// <summary>
        /// 扫描后的结果
        /// </summary>
        public ScanResults Result
        {
            get { return this._Result; }
            set
            {
                this._Result = value;
            }
        }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Remark
        {
            get { return this._Remark; }
            set
            {
                this._Remark = value;
            }
        }

        /// <summary>
        /// 语音回复Text
        /// </summary>
        public string Speak
        {
            get { return this._Speak; }
            set
            {
                this._Speak = value;
            }
        }


        /// <summary>
        /// 一级界面回复语音播报 190110 增加
        /// </summary>
        public string Voice
        {
            get { return this._Voice; }
            set
            {
                this._Voice = value;
            }
        }


        public ScanModel ScanModel
        {
            get { return this._ScanModel; }
            set
            {
                this._ScanModel = value;
            }
        }

        /// <summary>
        /// Leaves Result at the enum's zero value and every reference property null.
        /// </summary>
        public ScanResult() { }

        /// <summary>
        /// Defaults to ScanResults.Success with an empty remark.
        /// </summary>
        public ScanResult(ScanModel model) : this(ScanResults.Success, model) { }
        /// <summary>
        /// Passes an empty remark, not null.
        /// </summary>
        public ScanResult(ScanResults result, ScanModel model) : this(result, model, "") { }
        /// <summary>
        /// No constructor sets Speak or Voice, so they stay null until assigned.
        /// </summary>
        public ScanResult(ScanResults result, ScanModel model, string remark)
        {
            this.Result = result;
            this.ScanModel = model;
            this.Remark = remark;
        }
    }
}
