using DotNet.Utilities;
using System;

namespace DRARELOR.TruckWeight.Model.DTO
{
    /// <summary>
    /// 装卸货计划DTO
    /// </summary>
    public class WeightStartPlanDTO
    {
        /// <summary>
        /// 车牌号(长度:20)(索引:InsINDEX63215:车牌号, InsIDXFBLNKnBUJC4tSw:车牌号, idx_wtrk_start_plan_pkg_1660:车牌号)
        /// </summary>
        public String truckNumber { get; set; }
        /// <summary>
        /// 计划类型1 回板 2 外调散件  3 出港（索引:InsIDXFBLNKnBUJC4tSw:计划类型, idx_wtrk_start_plan_pkg_1660:计划类型）
        /// 也有可能是其他系统的线路类型
        ///     1专车，2班车（定班/非定班），
        ///     3：车队车辆，4：外部车辆，
        ///     5：空车，6:unknown
        /// </summary>
        public Int32? planType { get; set; }
        /// <summary>
        /// 计划作业状态(0:作业中,1:完成) (索引:idx_wtrk_start_plan_pkg_1660:计划作业状态)
        /// </summary>
        public Int16? operatingState { get; set; }
        /// <summary>
        /// 装卸货批次号(索引:idx_wtrk_start_plan_pkg_1660:装卸货批次号)
        /// </summary>
        public String batchNumber { get; set; }
        /// <summary>
        /// 线路编码(索引:idx_wtrk_start_plan_pkg_1660:线路编码)
        /// </summary>
        public String lineNumber { get; set; }
        /// <summary>
        /// 线路名称(长度:80)
        /// </summary>
        public String lineName { get; set; }
        /// <summary>
        /// 尾号(长度:4)
        /// </summary>
        public String tailNumber { get; set; }
        /// <summary>
        /// 计划开始时间(索引:idx_wtrk_start_plan_pkg_1660:计划开始时间)
        /// </summary>
        public DateTime? planStartDate { get; set; }
        /// <summary>
        /// 计划结束时间(索引:idx_wtrk_start_plan_pkg_1660:计划结束时间)
        /// </summary>
        public DateTime? planEndDate { get; set; }
        /// <summary>
        /// planTypeStr has no summary and is not derived from planType anywhere in this class; it
        /// is only as current as whatever last set it.
        /// </summary>
        public String planTypeStr { get; set; }
    }
}
