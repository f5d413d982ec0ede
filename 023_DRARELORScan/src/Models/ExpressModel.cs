/*
 * Data models for bill scanning: BillInfoModel holds a scanned bill's details, BillResult the
 * outcome of one scan, and the remaining classes carry URL settings, timing records and feature
 * statistics. Only the statistics pair has behaviour: ScanStatModel is the base class, and
 * DeviceFeatureModel adds a Use flag while inheriting Feature, Cost, ScanCount and Source. ToChild
 * builds a DeviceFeatureModel from a base instance, and the two-argument constructor builds one
 * from just a flag and a name.
 */
using System;

namespace DRARELOR.Scan.Models
{
    /// <summary>面单信息模型</summary>
    public class BillInfoModel
    {
        /// <summary>订单编码</summary>
        public string Code { get; set; }

        /// <summary>站点名称</summary>
        public string SiteName { get; set; }

        /// <summary>货物类型名称</summary>
        public string GoodsKind { get; set; }

        /// <summary>包裹类型名称</summary>
        public string Class { get; set; }

        /// <summary>重量</summary>
        public Double Weight { get; set; }

        /// <summary>扫描人</summary>
        public string ScanerName { get; set; }

        /// <summary>扫描日期</summary>
        public DateTime ScanTime { get; set; }

        /// <summary>上传时间</summary>
        public DateTime UploadTime { get; set; }

        /// <summary>标签名称</summary>
        public string TagName { get; set; }

        /// <summary>线路名称</summary>
        public string LinkName { get; set; }

        /// <summary>客户</summary>
        public string Customer { get; set; }

        /// <summary>包号</summary>
        public string BagCode { get; set; }

        /// <summary>车牌号</summary>
        public string CarCode { get; set; }

        /// <summary>状态</summary>
        public string Status { get; set; }
    }

    /// <summary>面单扫描结果</summary>
    public class BillResult
    {
        /// <summary>编号</summary>
        public int Id { get; set; }

        /// <summary>订单编号</summary>
        public string Code { get; set; }

        /// <summary>扫描类型</summary>
        public ScanKinds Kind { get; set; }

        /// <summary>结果类型</summary>
        public ResultKinds Result { get; set; }

        /// <summary>消息</summary>
        public string Message { get; set; }

        /// <summary>语音文字</summary>
        public string Voice { get; set; }
    }
    /// <summary>域名配置信息</summary>
    public class CheckUrlModel
    {
        /// <summary>标题</summary>
        public string Title { get; set; }

        /// <summary>地址</summary>
        public string Url { get; set; }

        /// <summary>请求方法</summary>
        public string Method { get; set; }

        /// <summary>参数</summary>
        public string Parameter { get; set; }

        /// <summary>协议</summary>
        public string Schame { get; set; }
    }

    /// <summary>调试数据统计</summary>
    public class CostTimeModel
    {
        /// <summary>类型</summary>
        public string Kind { get; set; }

        /// <summary>耗时</summary>
        public int Cost { get; set; }

        /// <summary>备注</summary>
        public string Remark { get; set; }

        /// <summary>时间</summary>
        public DateTime Time { get; set; }

        /// <summary>计数</summary>
        public int Count { get; set; }
    }
    /// <summary>设备特性数据统计</summary>
    public class DeviceFeatureModel : ScanStatModel
    {
        /// <summary>使用</summary>
        public Boolean Use { get; set; }
        /// <summary>无参构造</summary>
        public DeviceFeatureModel() { }
        /// <summary>重载构造函数</summary>
        public DeviceFeatureModel(Boolean use, String name)
        {
            // Only Use and Feature are set here; Cost and ScanCount stay 0 and Source stays null,
            // so new DeviceFeatureModel(true, "X") holds Feature "X" and no statistics.
            this.Use = use;
            // Feature is declared on ScanStatModel, so name lands in the inherited property rather
            // than in a member of this class.
            this.Feature = name;
        }
    }
    /// <summary>扫描数据统计</summary>
    public class ScanStatModel
    {
        /// <summary>特征值</summary>
        public String Feature { get; set; }

        /// <summary>识别时间。毫秒</summary>
        public int Cost { get; set; }

        /// <summary>扫描次数</summary>
        public int ScanCount { get; set; }

        /// <summary>数据源</summary>
        public String Source { get; set; }

        /// <summary>转换为设备特性模型</summary>
        /// <param name="openFrm">OpenFrm配置信息</param>
        /// <returns>DeviceFeatureModel具体模型</returns>
        public DeviceFeatureModel ToChild(Boolean openFrm)
        {
            // Returns a new object and leaves this one unchanged, copying the four inherited
            // properties and taking Use from the argument; for example Feature "A", Cost 12,
            // ScanCount 3 and Source "S" with ToChild(true) yield those same four values and Use
            // true. Called on a DeviceFeatureModel, its own Use is never read, so the result's Use
            // comes from openFrm alone.
            return new DeviceFeatureModel() { Use = openFrm, Feature = this.Feature, Cost = this.Cost, ScanCount = this.ScanCount, Source = this.Source };
        }
    }
}
