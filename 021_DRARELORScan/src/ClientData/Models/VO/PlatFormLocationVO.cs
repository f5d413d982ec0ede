using System;

namespace DRARELOR.Scan.ClientData.Models.VO
{
    /// <summary>
    /// Marked Serializable so binary and other serializers that require the attribute can copy it.
    /// Fields run from center to park, building, floor, room and platform, each as a code plus a
    /// name. unitType is nullable, so null means no type was given, distinct from 1 or 2.
    /// </summary>
    [Serializable]
    public class PlatFormLocationVO
    {
        /// <summary>
        /// 中心id
        /// </summary>
        public string centerId { get; set; }

        /// <summary>
        /// 中心名称
        /// </summary>
        public string centerName { get; set; }

        /// <summary>
        /// 园区code
        /// </summary>
        public string parkCode { get; set; }

        /// <summary>
        /// 园区名称
        /// </summary>
        public string parkName { get; set; }

        /// <summary>
        /// 楼栋code
        /// </summary>
        public string buildingCode { get; set; }

        /// <summary>
        /// 楼栋名称
        /// </summary>
        public string buildingName { get; set; }

        /// <summary>
        /// 楼层code
        /// </summary>
        public string floorCode { get; set; }

        /// <summary>
        /// 楼层名称
        /// </summary>
        public string floorName { get; set; }

        /// <summary>
        /// 房间号/口编码
        /// </summary>
        public string roomCode { get; set; }

        /// <summary>
        /// 房间号/口名称
        /// </summary>
        public string roomName { get; set; }

        /// <summary>
        /// 月台code
        /// </summary>
        public string platformCode { get; set; }

        /// <summary>
        /// 月台名称
        /// </summary>
        public string platformName { get; set; }

        /// <summary>
        /// 单元类型  1：卸货口  2：装货口
        /// </summary>
        public int? unitType { get; set; }
    }
}
