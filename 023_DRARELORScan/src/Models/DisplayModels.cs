/*
 * Holds a labelling attribute and three view models for showing scan records. Each model keeps raw
 * fields, such as names, codes and DateTime values. Read-only string properties are built from
 * those raw fields and carry the Describe labels. BaseShowVO labels its columns without sort
 * numbers. COMEShowVO and DISPShowVO give most labelled properties a sort number, and DISPShowVO
 * adds a delivery person. The NewLife import supplies the IsNullOrEmpty and ToFullString
 * extensions used by these derived properties.
 */
using NewLife;
using System;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// Limited to properties, and Inherited = false keeps the label from passing to overriding
    /// properties in derived classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    public class DescribeAttribute : System.Attribute
    {
        /// <summary>
        /// sortCode defaults to 0, so every label given without a number shares order 0. For
        /// example, Code in COMEShowVO sorts below ScanType, which has order 1.
        /// </summary>
        public DescribeAttribute(string name, int sortCode = 0)
        {
            this.Name = name;
            this.SortCode = sortCode;
        }

        public string Name { get; set; }
        public int SortCode { get; set; }
    }

    /// <summary>
    /// All Describe labels here omit the sort number, so every labelled property carries SortCode
    /// 0.
    /// </summary>
    public class BaseShowVO
    {
        public string SoftVersion { get; set; }
        public string MachineMac { get; set; }

        [Describe("扫描类型")]
        public ScanTypeEnum ScanKind { get; set; }

        [Describe("运单编号")]
        public string Code { get; set; }

        public DateTime UploadSec { get; set; }
        /// <summary>
        /// The string is recomputed from UploadSec through ToFullString on every read, so only
        /// UploadSec needs to be set.
        /// </summary>
        [Describe("上传时间")]
        public string UploadSecStr { get { return UploadSec.ToFullString(); } }

        public string Class { get; set; }
        public string GoodsKind { get; set; }
        /// <summary>
        /// Starts as "-" rather than null, so the value is never empty unless a caller overwrites
        /// it.
        /// </summary>
        public string ExpressKind { get; set; } = "-";

        public string ScanManCode { get; set; }
        public string ScanMan { get; set; }

        /// <summary>
        /// A code is shown in brackets only when it is non-empty. ScanMan "A" with ScanManCode "07"
        /// gives "A(07)", and an empty or null code gives just "A". A null ScanMan with a code
        /// gives "(07)", because string concatenation treats null as empty.
        /// </summary>
        [Describe("扫描人员")]
        public string ScanShowMan { get { return ScanMan + (ScanManCode.IsNullOrEmpty() ? "" : "(" + ScanManCode + ")"); } }

        public string ScanSiteCode { get; set; }
        public string ScanSite { get; set; }
        [Describe("扫描网点")]
        public string ScanShowSite { get { return ScanSite + (ScanSiteCode.IsNullOrEmpty() ? "" : "(" + ScanSiteCode + ")"); } }

        public DateTime ScanTime { get; set; }

        [Describe("扫描时间")]
        public string ScanTimeStr { get { return ScanTime.ToFullString(); } }

        public string CalcWeight { get; set; }
        public string ElectronWeight { get; set; }

        /// <summary>
        /// Formats the code and the scan kind as Code[ScanKind]. The enum is written by its member
        /// name, or by its number if the value has no named member.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}[{1}]", Code, ScanKind);
        }
    }

    /// <summary>
    /// Labelled columns run from order 1 to 9, and Code has no number, so it takes 0. The enum
    /// ScanKind is unlabelled, while the separately set ScanType string is the labelled scan-type
    /// column.
    /// </summary>
    public class COMEShowVO
    {
        public string PD { get; set; }

        /// <summary>
        /// SHOW_PRE_OR_NEXT_STATION joins these two as station plus bracketed code. SHOW_TAG_SITE
        /// below does the same for TAG_SITE and TAG_CODE.
        /// </summary>
        public string PRE_OR_NEX_STA_CODE { get; set; }
        public string PRE_OR_NEXT_STATION { get; set; }
        [Describe("上一站点", 2)]
        /// <summary>
        /// 上一站点
        /// </summary>
        public string SHOW_PRE_OR_NEXT_STATION { get { return PRE_OR_NEXT_STATION + (PRE_OR_NEX_STA_CODE.IsNullOrEmpty() ? "" : "(" + PRE_OR_NEX_STA_CODE + ")"); } }

        public string TAG_CODE { get; set; }
        public string TAG_SITE { get; set; }
        [Describe("目的网点", 5)]
        /// <summary>
        /// 目的网点
        /// </summary>
        public string SHOW_TAG_SITE { get { return TAG_SITE + (TAG_CODE.IsNullOrEmpty() ? "" : "(" + TAG_CODE + ")"); } }
        public string OWNER_BAG_NO { get; set; }

        public int ID { get; set; }
        public string Remark { get; set; }
        [Describe("班次", 9)]
        public string ClassName { get; set; }
        [Describe("货物类型", 8)]
        public string GoodsName { get; set; }

        public string SoftVersion { get; set; }
        public string MachineMac { get; set; }

        /// <summary>
        /// Nothing in this class derives ScanType from ScanKind, so a caller must fill both for the
        /// label and ToString to agree.
        /// </summary>
        public ScanTypeEnum ScanKind { get; set; }
        [Describe("扫描类型", 1)]
        public string ScanType { get; set; }

        [Describe("运单编号")]
        public string Code { get; set; }

        public DateTime UploadSec { get; set; }
        [Describe("上传时间", 4)]
        public string UploadSecStr { get { return UploadSec.ToFullString(); } }

        public string Class { get; set; }
        public string GoodsKind { get; set; }
        public string ExpressKind { get; set; } = "-";

        public string ScanManCode { get; set; }
        public string ScanMan { get; set; }
        [Describe("扫描人员", 6)]
        public string ScanShowMan { get { return ScanMan + (ScanManCode.IsNullOrEmpty() ? "" : "(" + ScanManCode + ")"); } }

        public string ScanSiteCode { get; set; }
        public string ScanSite { get; set; }
        [Describe("扫描网点", 7)]
        public string ScanShowSite { get { return ScanSite + (ScanSiteCode.IsNullOrEmpty() ? "" : "(" + ScanSiteCode + ")"); } }

        public DateTime ScanTime { get; set; }

        [Describe("扫描时间", 3)]
        public string ScanTimeStr { get { return ScanTime.ToFullString(); } }

        public string CalcWeight { get; set; }
        public string ElectronWeight { get; set; }

        public override string ToString()
        {
            return string.Format("{0}[{1}]", Code, ScanKind);
        }
    }

    /// <summary>
    /// Shares the shape of COMEShowVO, but adds a delivery person labelled at order 2. ClassName
    /// and GoodsName carry no label here.
    /// </summary>
    public class DISPShowVO
    {
        public string DeliveryCode { get; set; }
        public string DeliveryMan { get; set; }

        /// <summary>
        /// Joins DeliveryMan and a bracketed DeliveryCode in the same way ScanShowMan joins ScanMan
        /// and ScanManCode.
        /// </summary>
        [Describe("派件员", 2)]
        public string DeliveryShowMan { get { return DeliveryMan + (DeliveryCode.IsNullOrEmpty() ? "" : "(" + DeliveryCode + ")"); } }
        public int ID { get; set; }

        public string Remark { get; set; }

        public string ClassName { get; set; }

        public string GoodsName { get; set; }

        public string SoftVersion { get; set; }
        public string MachineMac { get; set; }

        public ScanTypeEnum ScanKind { get; set; }
        [Describe("扫描类型", 1)]
        public string ScanType { get; set; }

        [Describe("运单编号")]
        public string Code { get; set; }

        public DateTime UploadSec { get; set; }
        [Describe("上传时间", 4)]
        public string UploadSecStr { get { return UploadSec.ToFullString(); } }

        public string Class { get; set; }
        public string GoodsKind { get; set; }
        public string ExpressKind { get; set; } = "-";

        public string ScanManCode { get; set; }
        public string ScanMan { get; set; }
        [Describe("扫描人员", 6)]
        public string ScanShowMan { get { return ScanMan + (ScanManCode.IsNullOrEmpty() ? "" : "(" + ScanManCode + ")"); } }

        public string ScanSiteCode { get; set; }
        public string ScanSite { get; set; }
        [Describe("扫描网点", 7)]
        public string ScanShowSite { get { return ScanSite + (ScanSiteCode.IsNullOrEmpty() ? "" : "(" + ScanSiteCode + ")"); } }

        public DateTime ScanTime { get; set; }
        [Describe("扫描时间", 3)]
        public string ScanTimeStr { get { return ScanTime.ToFullString(); } }

        public string CalcWeight { get; set; }
        public string ElectronWeight { get; set; }

        /// <summary>
        /// Uses the ScanKind enum rather than the labelled ScanType string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}[{1}]", Code, ScanKind);
        }
    }
}
