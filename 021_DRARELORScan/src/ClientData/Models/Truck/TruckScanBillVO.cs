using DRARELOR.Scan.ClientData.Common.Enums;
using System;

namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 扫描车次信息Vo
    /// </summary>
    [Serializable]
    public class TruckScanBillVO
    {
        /// <summary>
        /// 尾车单号
        /// </summary>
        private string _tailCode;

        /// <summary>
        /// 校验装车单状态
        /// </summary>
        private int? _checkStatus;

        /// <summary>
        /// 批次号
        /// </summary>
        private string _batchNumber;

        /// <summary>
        /// 车牌单号
        /// </summary>
        private string _truckNumber;

        /// <summary>
        /// 车次标记
        /// </summary>
        private string _carSign;

        /// <summary>
        /// 车牌单号类型
        /// </summary>
        private int _truckNumberType;

        /// <summary>
        /// 装车审核标记
        /// </summary>
        private bool _loadAssess;

        /// <summary>
        /// 发送标记，在列表中进行区分时使用,禁止将此字段用于其他用途
        /// </summary>
        private bool _isSended;

        /// <summary>
        /// 装车任务状态(0-初始化，1-装车完成，2-已发送，3-已作废 4-逾期作废)
        /// </summary>
        private LoadTruckStatus _loadStatus;

        /// <summary>
        ///作业单号
        /// </summary>
        private string _loadOperateNo;

        /// <summary>
        /// 错误信息
        /// </summary>
        private string _errorMsg;

        /// <summary>
        /// 消息内容
        /// </summary>
        private string _message;

        /// <summary>
        /// 尾车单号
        /// </summary>
        public string tailCode
        {
            // Getter and setter pass the value straight through, so a null or empty tail code is
            // stored as given.
            get => _tailCode;
            set => this._tailCode = value;
        }

        /// <summary>
        /// 校验装车单状态
        /// </summary>
        public int? checkStatus { get => _checkStatus; set => _checkStatus = value; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNumber
        {
            // No trimming or validation here; an empty batch number is kept as is.
            get => _batchNumber;
            set => _batchNumber = value;
        }

        /// <summary>
        /// 车牌单号
        /// </summary>
        public string truckNumber
        {
            // Stored unchanged; any format check on the truck number happens outside this class.
            get => _truckNumber;
            set => _truckNumber = value;
        }

        /// <summary>
        /// 车次标记
        /// </summary>
        public string carSign { get => _carSign; set => _carSign = value; }

        /// <summary>
        /// 车牌单号类型
        /// </summary>
        public int truckNumberType
        {
            // Plain int with default 0 when never assigned, so 0 may also mean the value was never
            // set.
            get => _truckNumberType;
            set => _truckNumberType = value;
        }

        /// <summary>
        /// 装车审核标记
        /// </summary>
        public bool loadAssess { get => _loadAssess; set => _loadAssess = value; }

        /// <summary>
        /// 发送标记，在列表中进行区分时使用,禁止将此字段用于其他用途
        /// </summary>
        public bool isSended { get => _isSended; set => _isSended = value; }

        /// <summary>
        /// 装车任务状态(0-初始化，1-装车完成，2-已发送，3-已作废 4-逾期作废)
        /// </summary>
        public LoadTruckStatus loadStatus { get => _loadStatus; set => _loadStatus = value; }

        /// <summary>
        ///作业单号
        /// </summary>
        public string loadOperateNo { get => _loadOperateNo; set => _loadOperateNo = value; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string errorMsg { get => _errorMsg; set => _errorMsg = value; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string message { get => _message; set => _message = value; }
    }
}
