using System.Collections.Generic;

namespace DRARELOR.Scan.Manager
{
    public class ReceivingScanResult
    {
        public Dictionary<string, List<ReceivingScanInfo>> result { get; set; }
    }

    public class ReceivingScanInfo
    {
        /// <summary>
        /// preOrNextStation:上下站点 string 否   
        /// </summary>
        public string preOrNextStation { get; set; }
        /// <summary>
        /// transferBillCode:运单号 string 否    
        /// </summary>
        public string transferBillCode { get; set; }
        /// <summary>
        /// disorsenManCode:当前人员code string 否  
        /// </summary>
        public string disorsenManCode { get; set; }
        /// <summary>
        /// preOrNexStaId:货物上下站点编号 string 否   
        /// </summary>
        public string preOrNexStaId { get; set; }
        /// <summary>
        /// fastType:快件类型 string 否
        /// </summary>
        public string fastType { get; set; }
        /// <summary>
        /// factWeight:重量 number 否
        /// </summary>
        public string factWeight { get; set; }
        /// <summary>
        /// remark:备注 string 否
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// volumeWeight:体积重量 number 否
        /// </summary>
        public string volumeWeight { get; set; }
        /// <summary>
        /// scanSiteId:扫描点（扫描地）编码 string 是
        /// </summary>
        public string scanSiteId { get; set; }
        /// <summary>
        /// modifiedusername:修改人名称 string 是
        /// </summary>
        public string modifiedusername { get; set; }
        /// <summary>
        /// scanSite:扫描地点 string 是
        /// </summary>
        public string scanSite { get; set; }
        /// <summary>
        /// dispatchId:派件员编号 string 是
        /// </summary>
        public string dispatchId { get; set; }
        /// <summary>
        /// carCode:封签编号 string 是
        /// </summary>
        public string carCode { get; set; }
        /// <summary>
        /// modifiedsite:修改站点 string 是
        /// </summary>
        public string modifiedsite { get; set; }
        /// <summary>
        /// blReturnBillId:退货单编码 number 否
        /// </summary>
        public string blReturnBillId { get; set; }
        /// <summary>
        /// registerDate:登记日期 datetime 否
        /// </summary>
        public string registerDate { get; set; }
        /// <summary>
        /// agentNoOwner:拥有方编号（七位） string 是（设置该类属性使用）
        /// </summary>
        public string ownerBagNo { get; set; }
        /// <summary>
        /// agentNo:单位编号 string 是
        /// </summary>
        public string agentNo { get; set; }
        /// <summary>
        /// prepProvinceId:寄件人省份id number 是
        /// </summary>
        public string prepProvinceId { get; set; }
        /// <summary>
        /// dispatchOrSendMan:发件人code string 是
        /// </summary>
        public string dispatchOrSendMan { get; set; }
        /// <summary>
        /// center:大区（四位）  string 是
        /// </summary>
        public string center { get; set; }
        /// <summary>
        /// dataFrom:数据来源 string 是
        /// </summary>
        public string dataFrom { get; set; }
        /// <summary>
        /// agentName:单位名称 string 否
        /// </summary>
        public string agentName { get; set; }
        /// <summary>
        /// weight:重量 number 是
        /// </summary>
        public string weight { get; set; }
        /// <summary>
        /// billCode:运单号 （优先扫描没有实际运单号） string 是
        /// </summary>
        public string billCode { get; set; }
        /// <summary>
        /// blUntreadPieceId:批次号 number 否
        /// </summary>
        public string blUntreadPieceId { get; set; }
        /// <summary>
        /// scanManCode:上传人编号 string 是
        /// </summary>
        public string scanManCode { get; set; }
        /// <summary>
        /// customerName:客户名 string 否
        /// </summary>
        public string customerName { get; set; }
        /// <summary>
        /// inputDate:系统录入日期 date 是
        /// </summary>
        public string inputDate { get; set; }
        /// <summary>
        /// goodsType:物流类型 string 是
        /// </summary>
        public string goodsType { get; set; }
        /// <summary>
        /// scanDate:扫描时间 datetime 是
        /// </summary>
        public string scanDate { get; set; }
        /// <summary>
        /// pdaCode:手机码 string 是
        /// </summary>
        public string pdaCode { get; set; }
        /// <summary>
        /// scanProvinceId:省份编码（四位） string 是
        /// </summary>
        public string scanProvinceId { get; set; }
        /// <summary>
        /// modifiedon:修改时间 datatime 是
        /// </summary>
        public string modifiedon { get; set; }
        /// <summary>
        /// dispatchSite:加盟商所属站点 string 是
        /// </summary>
        public string dispatchSite { get; set; }
        /// <summary>
        /// piece:件数 number 是
        /// </summary>
        public string piece { get; set; }
        /// <summary>
        /// agentSerial:加盟商前七位编号 string 是
        /// </summary>
        public string agentSerial { get; set; }
        /// <summary>
        /// modifiedby:修改人 string 是
        /// </summary>
        public string modifiedby { get; set; }
        /// <summary>
        /// scanType:扫描类型 string 是
        /// </summary>
        public string scanType { get; set; }
        /// <summary>
        /// scanMan:扫描人 string 是
        /// </summary>
        public string scanMan { get; set; }
        /// <summary>
        /// lwh:长宽高 string 否
        /// </summary>
        public string lwh { get; set; }
        /// <summary>
        /// class:表
        /// </summary>
        public string clazz { get; set; }
    }
}
