using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.Truck
{
    /// <summary>
    /// Data for one truck loading task. All members are plain fields behind accessors, so no value
    /// is checked or normalised on set. departType starts as DepartTypeEnum.Site and lineTruckType
    /// starts as 2, so a new instance already carries those values before the server fills it. The
    /// three downgrade flags are independent booleans at line, truck and trip level; nothing here
    /// keeps them consistent with each other. dispatchTransferCenter defaults to false, and by its
    /// own note only the seal and seal change paths set it true. oldLineId and oldLineNumber sit
    /// beside lineId and lineNumber so a task can hold both its previous and its current line at
    /// once. The lowercase member names are kept as they are because they are likely matched by
    /// name when the record is serialized.
    /// </summary>
    public class TruckLoadTaskDTO
    {
        /// <summary>
        /// 原线路Id
        /// </summary>
        private string _oldLineId;

        /// <summary>
        /// 原线路单号
        /// </summary>
        private string _oldLineNumber;

        /// <summary>
        /// 线路Id
        /// </summary>
        private string _lineId;

        /// <summary>
        /// 线路单号
        /// </summary>
        private string _lineNumber;

        /// <summary>
        /// 线路名称
        /// </summary>
        private string _lineName;

        /// <summary>
        /// 循环类型
        /// </summary>
        private DepartTypeEnum _departType = DepartTypeEnum.Site;

        /// <summary>
        /// 首车类型
        /// </summary>
        private int _firstTruckType;

        /// <summary>
        /// 车牌单号
        /// </summary>
        private string _truckNumber;

        /// <summary>
        /// 车辆编号
        /// </summary>
        private string _truckCode;

        /// <summary>
        /// 尾车车牌单号
        /// </summary>
        private string _tailTruckNumber;

        /// <summary>
        /// 尾车编号
        /// </summary>
        private string _tailTruckCode;

        /// <summary>
        /// 衔接场地Id
        /// </summary>
        private string _linkSiteId;

        /// <summary>
        /// 衔接场地代码
        /// </summary>
        private string _linkSiteCode;

        /// <summary>
        /// 衔接场地名称
        /// </summary>
        private string _linkSiteName;

        /// <summary>
        /// 装车状态
        /// </summary>
        private LoadTruckStatus _loadStatus;

        /// <summary>
        /// 车次标记
        /// </summary>
        private string _carSign;

        /// <summary>
        /// 批次号
        /// </summary>
        private string _batchNumber;

        /// <summary>
        /// 装车作业单号
        /// </summary>
        private string _loadOperateNo;

        /// <summary>
        /// 是否更改
        /// </summary>
        private bool _isModified;

        /// <summary>
        /// 线路车辆类型,默认使用客户端自主超重入车流程
        /// 1，小的,2,大的
        /// </summary>
        private int _lineTruckType = 2;

        /// <summary>
        /// 线路是否存在临时下货的包裹
        /// </summary>
        private bool _lineHasDowngrade;

        /// <summary>
        /// 车辆是否存在临时下货的包裹
        /// </summary>
        private bool _truckHasDowngrade;

        /// <summary>
        /// 当前车次是否存在临时下货的包裹
        /// </summary>
        private bool _hasDowngrade;

        /// <summary>
        /// 派件站点 衔接场地名称（地图信息配置界面对应数据）
        /// 当传true时，是因为调度中心挑选为中转中心而派件的；调度中心封签以及封签修改 传值为true,其他情况不存在传为true的情况
        /// </summary>
        private bool _dispatchTransferCenter;

        /// <summary>
        /// 原线路Id
        /// </summary>
        public string oldLineId { get => _oldLineId; set => this._oldLineId = value; }

        /// <summary>
        /// 原线路单号
        /// </summary>
        public string oldLineNumber { get => _oldLineNumber; set => this._oldLineNumber = value; }

        /// <summary>
        /// 线路Id
        /// </summary>
        public string lineId { get => _lineId; set => this._lineId = value; }

        /// <summary>
        /// 线路单号
        /// </summary>
        public string lineNumber { get => _lineNumber; set => this._lineNumber = value; }

        /// <summary>
        /// 线路名称
        /// </summary>
        public string lineName { get => _lineName; set => this._lineName = value; }

        /// <summary>
        /// 循环类型
        /// </summary>
        public DepartTypeEnum departType { get => _departType; set => this._departType = value; }

        /// <summary>
        /// 首车类型
        /// </summary>
        public int firstTruckType { get => _firstTruckType; set => this._firstTruckType = value; }

        /// <summary>
        /// 车牌单号
        /// </summary>
        public string truckNumber { get => _truckNumber; set => this._truckNumber = value; }

        /// <summary>
        /// 车辆编号
        /// </summary>
        public string truckCode { get => _truckCode; set => this._truckCode = value; }

        /// <summary>
        /// 尾车车牌单号
        /// </summary>
        public string tailTruckNumber { get => _tailTruckNumber; set => this._tailTruckNumber = value; }

        /// <summary>
        /// 尾车编号
        /// </summary>
        public string tailTruckCode { get => _tailTruckCode; set => this._tailTruckCode = value; }

        /// <summary>
        /// 衔接场地Id
        /// </summary>
        public string linkSiteId { get => _linkSiteId; set => this._linkSiteId = value; }

        /// <summary>
        /// 衔接场地代码
        /// </summary>
        public string linkSiteCode { get => _linkSiteCode; set => this._linkSiteCode = value; }

        /// <summary>
        /// 衔接场地名称
        /// </summary>
        public string linkSiteName { get => _linkSiteName; set => this._linkSiteName = value; }

        /// <summary>
        /// 装车状态
        /// </summary>
        public LoadTruckStatus loadStatus { get => _loadStatus; set => this._loadStatus = value; }

        /// <summary>
        /// 车次标记
        /// </summary>
        public string carSign { get => _carSign; set => this._carSign = value; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNumber { get => _batchNumber; set => this._batchNumber = value; }

        /// <summary>
        /// 装车作业单号
        /// </summary>
        public string loadOperateNo { get => _loadOperateNo; set => this._loadOperateNo = value; }

        /// <summary>
        /// 是否更改
        /// </summary>
        public bool isModified { get => _isModified; set => this._isModified = value; }

        /// <summary>
        /// 线路车辆类型,默认使用客户端自主超重入车流程
        /// 1，小的,2,大的
        /// </summary>
        public int lineTruckType { get => _lineTruckType; set => this._lineTruckType = value; }

        /// <summary>
        /// 线路是否存在临时下货的包裹
        /// </summary>
        public bool lineHasDowngrade { get => _lineHasDowngrade; set => this._lineHasDowngrade = value; }

        /// <summary>
        /// 车辆是否存在临时下货的包裹
        /// </summary>
        public bool truckHasDowngrade { get => _truckHasDowngrade; set => this._truckHasDowngrade = value; }

        /// <summary>
        /// 当前车次是否存在临时下货的包裹
        /// </summary>
        public bool hasDowngrade { get => _hasDowngrade; set => this._hasDowngrade = value; }

        /// <summary>
        /// 派件站点 衔接场地名称（地图信息配置界面对应数据）
        /// 当传true时，是因为调度中心挑选为中转中心而派件的；调度中心封签以及封签修改 传值为true,其他情况不存在传为true的情况
        /// </summary>
        public bool dispatchTransferCenter { get => _dispatchTransferCenter; set => this._dispatchTransferCenter = value; }
    }
}
