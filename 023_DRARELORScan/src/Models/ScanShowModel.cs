using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Linq;
using NewLife;

namespace DRARELOR.Scan.Models
{
    /// <summary>返回列表的接收模型实体
    /// 
    /// </summary>
    public class RECShowVO
    {
        /// <summary>
        /// ShowUserName combines this code with _recUserName. If the code is null or empty, only
        /// the name shows. Otherwise the code follows the name between two '—' marks: name "Site A"
        /// with code "021" gives "Site A—021—". A null name with a code gives "—021—", because
        /// string concatenation treats null as empty. ShowSiteName, ScanShowMan and ScanShowSite
        /// build their text from their name and code pairs by the same rule.
        /// </summary>
        private string _recUserCode;
        private string _recUserName;
        private string _destSiteCode;
        private string _destSiteName;
        private string _customerName;
        private int _id;
        private string _remark;
        private string _className;
        private string _goodsName;
        private string _softVersion;
        private string _machineMac;
        private ScanTypeEnum _scanKind;
        private string _scanType;
        private string _code;
        /// <summary>
        /// UploadSecStr and ScanTimeStr format these values on every read. An unset DateTime stays
        /// DateTime.MinValue and is formatted as that value.
        /// </summary>
        private DateTime _uploadSec;
        private string _class;
        private string _goodsKind;
        private string _scanManCode;
        private string _scanMan;
        private string _scanSiteCode;
        private string _scanSite;
        private DateTime _scanTime;
        private string _calcWeight;
        private string _electronWeight;
        /// <summary>
        /// 收件员code
        /// </summary>
        public string RecUserCode
        {
            get { return _recUserCode; }
            set { _recUserCode = value; }
        }

        /// <summary>
        /// 收件员
        /// </summary>
        public string RecUserName
        {
            get { return _recUserName; }
            set { _recUserName = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("收件员", 2)]
        public string ShowUserName { get { return RecUserName + (StringHelper.IsNullOrEmpty(RecUserCode) ? "" : "—" + RecUserCode + "—"); } }

        /// <summary>
        /// 目的网点code
        /// </summary>
        public string DestSiteCode
        {
            get { return _destSiteCode; }
            set { _destSiteCode = value; }
        }

        /// <summary>
        /// 目的网点
        /// </summary>
        public string DestSiteName
        {
            get { return _destSiteName; }
            set { _destSiteName = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("目的网点", 5)]
        public string ShowSiteName { get { return DestSiteName + (StringHelper.IsNullOrEmpty(DestSiteCode) ? "" : "—" + DestSiteCode + "—"); } }

        /// <summary>
        /// 是否为客户件
        /// </summary>
        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 班次名称
        /// </summary>
        [Describe("班次", 9)]
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// 货物类型
        /// </summary>
        [Describe("货物类型", 8)]
        public string GoodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftVersion
        {
            get { return _softVersion; }
            set { _softVersion = value; }
        }

        /// <summary>
        /// 机器特征码
        /// </summary>
        public string MachineMac
        {
            get { return _machineMac; }
            set { _machineMac = value; }
        }

        /// <summary>
        ///扫描类型 
        /// </summary>
        public ScanTypeEnum ScanKind
        {
            get { return _scanKind; }
            set { _scanKind = value; }
        }

        /// <summary>
        /// 扫描类型名称
        /// </summary>
        [Describe("扫描类型", 1)]
        public string ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 运单编号
        /// </summary>
        [Describe("运单编号", 0)]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UploadSec
        {
            get { return _uploadSec; }
            set { _uploadSec = value; }
        }

        /// <summary>
        /// 上传时间
        /// </summary>
        [Describe("上传时间", 4)]
        public string UploadSecStr { get { return UploadSec.ToFullString(); } }

        /// <summary>
        /// 班次类型
        /// </summary>
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        /// <summary>
        /// 货物类型
        /// </summary>
        public string GoodsKind
        {
            get { return _goodsKind; }
            set { _goodsKind = value; }
        }

        /// <summary>
        /// 快递类型
        /// </summary>
        public string ExpressKind
        {
            get { return _expressKind; }
            set { _expressKind = value; }
        }

        /// <summary>
        /// 扫描员编号
        /// </summary>
        public string ScanManCode
        {
            get { return _scanManCode; }
            set { _scanManCode = value; }
        }

        /// <summary>
        /// 扫描员
        /// </summary>
        public string ScanMan
        {
            get { return _scanMan; }
            set { _scanMan = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("扫描人员", 6)]
        public string ScanShowMan { get { return ScanMan + (StringHelper.IsNullOrEmpty(ScanManCode) ? "" : "—" + ScanManCode + "—"); } }

        /// <summary>
        /// 扫描网点编号
        /// </summary>
        public string ScanSiteCode
        {
            get { return _scanSiteCode; }
            set { _scanSiteCode = value; }
        }

        /// <summary>
        /// 扫描网点
        /// </summary>
        public string ScanSite
        {
            get { return _scanSite; }
            set { _scanSite = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("扫描网点", 7)]
        public string ScanShowSite { get { return ScanSite + (StringHelper.IsNullOrEmpty(ScanSiteCode) ? "" : "—" + ScanSiteCode + "—"); } }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime ScanTime
        {
            get { return _scanTime; }
            set { _scanTime = value; }
        }

        /// <summary>
        /// 扫描时间
        /// </summary>
        [Describe("扫描时间", 3)]
        public string ScanTimeStr { get { return ScanTime.ToFullString(); } }

        /// <summary>
        /// 计费重量
        /// </summary>
        public string CalcWeight
        {
            get { return _calcWeight; }
            set { _calcWeight = value; }
        }

        /// <summary>
        /// 电子磅重
        /// </summary>
        public string ElectronWeight
        {
            get { return _electronWeight; }
            set { _electronWeight = value; }
        }

        /// <summary>
        /// 重写输出的内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ScanKind is formatted through the enum, so the text is the member name, or the bare
            // number if the value matches no member. It is not the ScanType display text.
            return string.Format("编号：{0} 类型：{1}", Code, ScanKind);
        }
        /// <summary>
        /// ExpressKind starts as an empty string, while every other string field here starts as
        /// null. Code reading it before it is set gets "" rather than null.
        /// </summary>
        private string _expressKind = "";

    }

    /// <summary>
    /// 用于内部数据使用---用于显示列表项
    /// </summary>
    public class ScanShowModel : BaseShowVO
    {
        private int _id;
        private string _remark;
        private string _className;
        private string _goodsName;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 班次名称
        /// </summary>
        [Describe("班次", 0)]
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// 货物类型
        /// </summary>
        [Describe("货物类型", 0)]
        public string GoodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }

    }

    /// <summary>返回列表的接收模型实体
    /// 分拣中心取件--取派上传
    /// </summary>
    public class SENDShowVO
    {
        #region 数据列
        /// <summary>
        /// LinkShowName uses this field as the code and _linkName as the name. An empty code shows
        /// the name alone; otherwise it shows name—code—, for example "Site A—021—".
        /// </summary>
        private string _link;
        private string _linkName;
        private string _car;
        private string _bag;
        private int _id;
        private string _remark;
        private string _className;
        private string _goodsName;
        private string _softVersion;
        private string _machineMac;
        private ScanTypeEnum _scanKind;
        private string _scanType;
        private string _code;
        private DateTime _uploadSec;
        private string _class;
        private string _goodsKind;
        /// <summary>
        /// ScanShowMan and ScanShowSite pair these codes with _scanMan and _scanSite. A null or
        /// empty code drops the '—' wrapped part entirely.
        /// </summary>
        private string _scanManCode;
        private string _scanMan;
        private string _scanSiteCode;
        private string _scanSite;
        private DateTime _scanTime;
        private string _calcWeight;
        private string _electronWeight;
        /// <summary>
        /// 下一站点编号
        /// </summary>
        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("下一站点", 5)]
        public string LinkShowName { get { return LinkName + (StringHelper.IsNullOrEmpty(Link) ? "" : "—" + Link + "—"); } }


        /// <summary>
        /// 下一站点名称
        /// </summary>
        public string LinkName
        {
            get { return _linkName; }
            set { _linkName = value; }
        }

        /// <summary>
        /// 车签号
        /// </summary>
        [Describe("车签", 1)]
        public string Car
        {
            get { return _car; }
            set { _car = value; }
        }

        /// <summary>
        /// 袋签
        /// </summary>
        public string Bag
        {
            get { return _bag; }
            set { _bag = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 班次名称
        /// </summary>
        [Describe("班次", 9)]
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// 货物类型
        /// </summary>
        [Describe("货物类型", 8)]
        public string GoodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftVersion
        {
            get { return _softVersion; }
            set { _softVersion = value; }
        }

        /// <summary>
        /// 机器特征码
        /// </summary>
        public string MachineMac
        {
            get { return _machineMac; }
            set { _machineMac = value; }
        }

        /// <summary>
        ///扫描类型 
        /// </summary>
        public ScanTypeEnum ScanKind
        {
            get { return _scanKind; }
            set { _scanKind = value; }
        }

        /// <summary>
        /// 扫描类型名称
        /// </summary>
        [Describe("扫描类型", 1)]
        public string ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

        /// <summary>
        /// 运单编号
        /// </summary>
        [Describe("运单编号", 0)]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UploadSec
        {
            get { return _uploadSec; }
            set { _uploadSec = value; }
        }

        /// <summary>
        /// 上传时间
        /// </summary>
        [Describe("上传时间", 4)]
        public string UploadSecStr { get { return UploadSec.ToFullString(); } }

        /// <summary>
        /// 班次类型
        /// </summary>
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        /// <summary>
        /// 货物类型
        /// </summary>
        public string GoodsKind
        {
            get { return _goodsKind; }
            set { _goodsKind = value; }
        }

        /// <summary>
        /// 快递类型
        /// </summary>
        public string ExpressKind
        {
            get { return _expressKind; }
            set { _expressKind = value; }
        }

        /// <summary>
        /// 扫描员编号
        /// </summary>
        public string ScanManCode
        {
            get { return _scanManCode; }
            set { _scanManCode = value; }
        }

        /// <summary>
        /// 扫描员
        /// </summary>
        public string ScanMan
        {
            get { return _scanMan; }
            set { _scanMan = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("扫描人员", 6)]
        public string ScanShowMan { get { return ScanMan + (StringHelper.IsNullOrEmpty(ScanManCode) ? "" : "—" + ScanManCode + "—"); } }

        /// <summary>
        /// 扫描网点编号
        /// </summary>
        public string ScanSiteCode
        {
            get { return _scanSiteCode; }
            set { _scanSiteCode = value; }
        }

        /// <summary>
        /// 扫描网点
        /// </summary>
        public string ScanSite
        {
            get { return _scanSite; }
            set { _scanSite = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        [Describe("扫描网点编号", 7)]
        public string ScanShowSite { get { return ScanSite + (StringHelper.IsNullOrEmpty(ScanSiteCode) ? "" : "—" + ScanSiteCode + "—"); } }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime ScanTime
        {
            get { return _scanTime; }
            set { _scanTime = value; }
        }

        /// <summary>
        /// 扫描时间
        /// </summary>
        [Describe("扫描时间", 3)]
        public string ScanTimeStr { get { return ScanTime.ToFullString(); } }

        /// <summary>
        /// 计费重量
        /// </summary>
        public string CalcWeight
        {
            get { return _calcWeight; }
            set { _calcWeight = value; }
        }

        /// <summary>
        /// 电子磅重
        /// </summary>
        public string ElectronWeight
        {
            get { return _electronWeight; }
            set { _electronWeight = value; }
        }

        #endregion
        /// <summary>
        /// 重写输出的内容
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This matches RECShowVO.ToString: the waybill code followed by the enum name of
            // ScanKind.
            return string.Format("编号：{0} 类型：{1}", Code, ScanKind);
        }
        /// <summary>
        /// As in RECShowVO, ExpressKind reads "" until it is assigned. The other strings read null.
        /// </summary>
        private string _expressKind = "";
    }

    /// <summary>
    /// 用于内部数据使用---用于显示列表项
    /// </summary>
    public class ScanPluginModel : IComparable<ScanPluginModel>
    {
        #region 成员属性
        private int _id;
        private string _factoryName;
        private string _factoryTel;
        private string _plugName;
        private string _appName;
        private string _fileFolder;
        private string _category;
        private string _plugType;
        private string _downLoadPath;
        private string _upgradePath;
        private string _version;
        private string _description;
        private string _installPath;
        private DateTime _installTime;
        private string _installUserCode;
        private string _installUserName;
        /// <summary>
        /// A new plugin model starts with AutoStart on, while AutoUpgrade and needUpgrade start
        /// off. A caller that fills the model field by field must clear AutoStart explicitly to
        /// turn it off.
        /// </summary>
        private bool _autoStart = true;
        private bool _autoUpgrade;
        /// <summary>
        /// needUpgrade is a plain stored flag. CompareTo neither reads nor sets it, so it keeps
        /// whatever value a caller assigns.
        /// </summary>
        private bool _needUpgrade;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 厂商名称
        /// </summary>
        public string FactoryName
        {
            get { return _factoryName; }
            set { _factoryName = value; }
        }

        /// <summary>
        /// 厂商电话
        /// </summary>
        public string FactoryTel
        {
            get { return _factoryTel; }
            set { _factoryTel = value; }
        }
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PlugName
        {
            get { return _plugName; }
            set { _plugName = value; }
        }

        /// <summary>
        /// app名称
        /// </summary>
        public string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }

        /// <summary>
        /// 地域类型
        /// </summary>
        public string FileFolder
        {
            get { return _fileFolder; }
            set { _fileFolder = value; }
        }

        /// <summary>
        /// 领域范围
        /// </summary>
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// 插件类型
        /// </summary>
        public string PlugType
        {
            get { return _plugType; }
            set { _plugType = value; }
        }

        /// <summary>
        /// 下载路径
        /// </summary>
        public string DownLoadPath
        {
            get { return _downLoadPath; }
            set { _downLoadPath = value; }
        }

        /// <summary>
        /// 升级路径
        /// </summary>
        public string UpgradePath
        {
            get { return _upgradePath; }
            set { _upgradePath = value; }
        }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// 插件描述
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// 安装的全路径
        /// </summary>
        public string InstallPath
        {
            get { return _installPath; }
            set { _installPath = value; }
        }

        /// <summary>
        /// 安装时间
        /// </summary>
        public DateTime InstallTime
        {
            get { return _installTime; }
            set { _installTime = value; }
        }

        /// <summary>
        /// 安装用户编号
        /// </summary>
        public string InstallUserCode
        {
            get { return _installUserCode; }
            set { _installUserCode = value; }
        }

        /// <summary>
        /// 安装用户姓名
        /// </summary>
        public string InstallUserName
        {
            get { return _installUserName; }
            set { _installUserName = value; }
        }

        /// <summary>
        /// 是否开机启动（自动运行）
        /// </summary>
        public bool AutoStart
        {
            get { return _autoStart; }
            set { _autoStart = value; }
        }

        /// <summary>
        /// 是否自动升级
        /// </summary>
        public bool AutoUpgrade
        {
            get { return _autoUpgrade; }
            set { _autoUpgrade = value; }
        }

        /// <summary>
        /// 是否需要升级
        /// </summary>
        public bool needUpgrade
        {
            get { return _needUpgrade; }
            set { _needUpgrade = value; }
        }
        #endregion

        /// <summary>
        /// 实现接口的比较方法
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(ScanPluginModel other)
        {
            // Models are ordered by ID first, then by version: a null other comes first, an empty
            // version before any other, and equal versions give 0. A strictly higher version on
            // this instance gives 1.
            if (other == null) return 1;
            if (this.ID != other.ID) return this.ID.CompareTo(other.ID);
            if (string.IsNullOrEmpty(other.Version) || string.IsNullOrEmpty(this.Version)) return string.IsNullOrEmpty(other.Version).CompareTo(string.IsNullOrEmpty(this.Version));
            try
            {
                string ov = "";//当前版本
                string[] versionArray = null;//当前版本
                // A '.' is checked before '-', so a version holding both is split on '.' only. The
                // '-' then stays inside a segment, that segment fails the number parse, and the
                // result is -1. A version with neither separator is taken as a single segment.
                if (this.Version.Contains(".")) versionArray = this.Version.Split('.');
                else if (this.Version.Contains("-")) versionArray = this.Version.Split('-');
                else versionArray = new string[] { this.Version };
                for (int i = 0; i < versionArray.Length; i++)
                {
                    string item = versionArray[i];
                    // Each segment is left-padded to three digits and joined. The joined string is
                    // only checked to be numeric; the versions are compared segment by segment.
                    // Segments longer than three characters are kept whole, not cut.
                    item = item.PadLeft(3, '0');
                    ov += item;
                }

                string[] otherVersionArray = null;
                string nv = "";
                // The other version is split and joined the same way. A missing segment counts as
                // 0, so "1.2" and "1.2.0" are equal.
                if (other.Version.Contains(".")) otherVersionArray = other.Version.Split('.');
                else if (other.Version.Contains("-")) otherVersionArray = other.Version.Split('-');
                else otherVersionArray = new string[] { other.Version };
                for (int i = 0; i < otherVersionArray.Length; i++)
                {
                    string item = otherVersionArray[i];
                    item = item.PadLeft(3, '0');
                    nv += item;
                }

                long ovval = 0;
                long nvval = 0;
                // Parsing fails when a segment has a non-digit character, or when the joined
                // digits are too large for a long (more than 19 digits, about seven segments).
                // Such a version comes before any version that parses, and two such versions are
                // equal.
                if (long.TryParse(ov, out ovval) && long.TryParse(nv, out nvval))
                {
                    // Segments are compared as numbers from left to right. A higher segment on this
                    // instance returns 1, a lower one -1, and equal versions 0.
                    int count = Math.Max(versionArray.Length, otherVersionArray.Length);
                    for (int i = 0; i < count; i++)
                    {
                        long a = 0, b = 0;
                        if (i < versionArray.Length) long.TryParse(versionArray[i], out a);
                        if (i < otherVersionArray.Length) long.TryParse(otherVersionArray[i], out b);
                        if (a != b) return a > b ? 1 : -1;
                    }
                    return 0;
                }
                else return long.TryParse(ov, out ovval).CompareTo(long.TryParse(nv, out nvval));
            }
            catch { }
            // This is reached only when splitting or padding threw. The failure is reported as -1,
            // the same as "not newer".
            return -1;
        }
    }
}
