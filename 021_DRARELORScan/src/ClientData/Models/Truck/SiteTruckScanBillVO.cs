namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// 扫描车次信息Vo
    /// </summary>
    public class SiteTruckScanBillVO
    {
        /// <summary>
        /// 车牌单号
        /// </summary>
        private string _truckNumber;

        /// <summary>
        /// 车牌单号类型
        /// </summary>
        private int _truckNumberType;

        /// <summary>
        /// 车辆编号
        /// </summary>
        private string _truckCode;

        /// <summary>
        /// 超重临时下货 真为临时重量下货 默认为假
        /// </summary>
        private bool _isDowngrade;

        /// <summary>
        /// 车牌单号
        /// </summary>
        public string truckNumber { get => _truckNumber; set => _truckNumber = value; }

        /// <summary>
        /// 车牌单号类型
        /// </summary>
        public int truckNumberType { get => _truckNumberType; set => _truckNumberType = value; }

        /// <summary>
        /// 车辆编号
        /// </summary>
        public string truckCode { get => _truckCode; set => _truckCode = value; }

        /// <summary>
        /// 超重临时下货 真为临时重量下货 默认为假
        /// </summary>
        public bool isDowngrade { get => _isDowngrade; set => this._isDowngrade = value; }
    }
}
