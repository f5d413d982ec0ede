/*
 * Maps a scanner configuration XML document onto plain classes that XmlSerializer can read into
 * and write out from SystemCfg. SystemCfg is the root; its properties are three top-level leaf
 * settings and ten group elements (Code, Weight, Volume, SavImg, Camera, PickWaybill, System,
 * Display, OutputParam, DeviceParam), and each group holds leaf settings or, in OutputParam,
 * further groups and lists. Every leaf class has the same shape: a value attribute holding the
 * setting and a help attribute holding its description, both as raw strings. None of these types
 * has behavior, so whoever reads the tree must turn the strings into numbers or flags and check
 * for settings that are absent and therefore null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRARELOR.Scan.BarCode
{
    /// <summary>
    /// Acts only as an enclosing scope for the nested configuration types, so from outside they are
    /// named like BcdSystemxml.SystemCfg. It has no data of its own, and no property in the
    /// SystemCfg tree has this type, so deserializing a SystemCfg never creates an instance of it.
    /// </summary>
    public class BcdSystemxml
    {

        /// <summary>
        /// An explicit public parameterless constructor, which is the form XmlSerializer needs for
        /// any type it creates. The nested classes get the same kind of constructor implicitly
        /// because they declare none.
        /// </summary>
        public BcdSystemxml() { }

        /// <summary>
        /// 当前的二维码扫描系统
        /// </summary>
        public class CurrentSystemName
        {
            /// <summary>
            /// XmlAttribute makes XmlSerializer map this property to an attribute named exactly
            /// "value" on the element, not to a child element. XML names are case sensitive, so an
            /// attribute written as Value would be ignored on read and the property would stay
            /// null. For example, &lt;CurrentSystemName value="A" help="..."/&gt; sets value to
            /// "A".
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            /// <summary>
            /// Holds the description text that the file carries next to each setting; it is read
            /// and written like value but takes no part in any setting. The same help attribute
            /// appears on every leaf and every group class in this file.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// Has the same two-attribute shape as CurrentSystemName and sits beside it directly under
        /// SystemCfg, so the element in the file must be named SystemName, after the property that
        /// holds it.
        /// </summary>
        public class SystemName
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 二维码扫描系统
        /// </summary>
        public class SystemNameItem
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 当前自定义
        /// </summary>
        public class CurrentCustomSystem
        {
            /// <summary>
            /// Another direct child of SystemCfg; its value is stored unchanged, and an empty
            /// attribute gives an empty string, not null.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// Item type shared by the JpegQualityName and BarcodeTokenName lists. Because neither list
        /// sets an item name, XmlSerializer uses the type name, so each entry in the file is a
        /// &lt;Name value="..." help="..."/&gt; element inside the list's wrapper element.
        /// </summary>
        public class Name
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        /// <summary>
        /// 扫描键盘/扫描头
        /// </summary>
        public class CodeType
        {
            /// <summary>
            /// Kept as free text: nothing in this type limits it to a fixed set of choices, so any
            /// string read from the file passes through unchanged.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 扫描结果是否经过回车判断
        /// </summary>
        public class IsTimeout
        {
            /// <summary>
            /// A flag stored as a string, not a bool, so text like "true", "1" or "yes" all load
            /// without error here; what counts as on is decided by the code that reads it.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 回车符后延时时间，单位毫秒
        /// </summary>
        public class Timeout
        {
            /// <summary>
            /// Numeric text is not converted during loading. value="200" arrives as the string
            /// "200", and a non-numeric value such as "abc" also loads without error, failing only
            /// when someone parses it.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 重码延时时间
        /// </summary>
        public class CompareNum
        {
            /// <summary>
            /// Like the other numeric settings it stays a string; the element must be named
            /// CompareNum inside Code for XmlSerializer to bind it.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 扫描过滤
        /// </summary>
        public class FilterName
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 过滤规则
        /// </summary>
        public class IsFilterRule
        {
            /// <summary>
            /// Stored as text next to RegexRule; this type does not link the two, so a rule can be
            /// present while this flag says anything at all.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 规则正则
        /// </summary>
        public class RegexRule
        {
            /// <summary>
            /// Holds a regular expression as plain text; it is not compiled or checked while
            /// loading. In the file, characters such as &amp; and &lt; inside the pattern must
            /// appear as &amp;amp; and &amp;lt;, which XmlSerializer writes and reads back
            /// automatically.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 是否需要辅助条码
        /// </summary>
        public class SupCodeEnable
        {
            /// <summary>
            /// Kept as a raw string like the other flags in Code, with no default filled in when
            /// the attribute is missing.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 称重稳定时间
        /// </summary>
        public class WghtStableTime
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 条码
        /// </summary>
        public class Code
        {
            /// <summary>
            /// A group element carries only this help attribute; its settings are the child
            /// elements that follow, each named after its property.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            /// <summary>
            /// A property with no XmlAttribute becomes a child element named after the property,
            /// here &lt;CodeType .../&gt; inside &lt;Code&gt;. If that element is missing from the
            /// file, this property is null after loading.
            /// </summary>
            public CodeType CodeType { get; set; }

            public IsTimeout IsTimeout { get; set; }

            /// <summary>
            /// Trace: &lt;Code&gt;&lt;Timeout value="200"/&gt;&lt;/Code&gt; under the root gives
            /// cfg.Code.Timeout.value == "200" and cfg.Code.Timeout.help == null, because the help
            /// attribute is absent.
            /// </summary>
            public Timeout Timeout { get; set; }

            public CompareNum CompareNum { get; set; }

            public FilterName FilterName { get; set; }


            public IsFilterRule IsFilterRule { get; set; }

            public RegexRule RegexRule { get; set; }

            /// <summary>
            /// Each Code child is independent; leaving one out of the file leaves only that
            /// property null and does not stop the others from loading.
            /// </summary>
            public SupCodeEnable SupCodeEnable { get; set; }
            /// <summary>
            /// 称重稳定时间
            /// </summary>
            public WghtStableTime WghtStableTime { get; set; }
        }

        /// <summary>
        /// 最小称重范围(单包)
        /// </summary>
        public class MinWeightOut
        {
            /// <summary>
            /// The value text is passed through unchanged; nothing here reads it as a number or
            /// compares it with MaxWeightOut.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 输出最小称重
        /// </summary>
        public class MinWeight
        {
            /// <summary>
            /// Paired with MaxWeight below as a second pair of bounds next to MinWeightOut and
            /// MaxWeightOut; both pairs are separate strings with no link between them in these
            /// types.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        /// <summary>
        /// 最大称重范围(单包)
        /// </summary>
        public class MaxWeightOut
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 输出最大称重
        /// </summary>
        public class MaxWeight
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 重量是否为固定值
        /// </summary>
        public class IsFixWeight
        {
            /// <summary>
            /// A flag that only the reader of the tree links to FixWeight; loading does not require
            /// FixWeight to be present when this flag is on.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 固定重量值
        /// </summary>
        public class FixWeight
        {
            /// <summary>
            /// Stored as text; a decimal such as "1.5" keeps its written form, so parsing it must
            /// use the culture the file was written in.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 输出的重量变化
        /// </summary>
        public class WeightChange
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 输出的重量精度
        /// </summary>
        public class WeightOutPrecision
        {
            /// <summary>
            /// Kept as a raw string; turning it into a number of decimal places, and rejecting
            /// negative or non-numeric text, is left to the reader.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class IsStartRollWeight
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class WeightDisplayType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 称重重试次数
        /// </summary>
        public class WeightGetTimes
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 称重
        /// </summary>
        [Serializable]
        [XmlRootAttribute("Weight")]
        public class Weight
        {
            /// <summary>
            /// XmlRoot("Weight") names the root element only when a Weight is serialized on its
            /// own; under SystemCfg the element name comes from the property name, which is also
            /// Weight. [Serializable] does not affect XmlSerializer's mapping.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            /// <summary>
            /// The four bound properties are independent strings, so nothing here stops a minimum
            /// larger than a maximum; for example, MinWeightOut "5" with MaxWeightOut "2" loads
            /// without error.
            /// </summary>
            public MinWeightOut MinWeightOut { get; set; }

            public MinWeight MinWeight { get; set; }

            public MaxWeightOut MaxWeightOut { get; set; }

            public MaxWeight MaxWeight { get; set; }

            /// <summary>
            /// Absent children give null, so reading cfg.Weight.IsFixWeight.value throws
            /// NullReferenceException when either the Weight or the IsFixWeight element is missing.
            /// </summary>
            public IsFixWeight IsFixWeight { get; set; }

            public FixWeight FixWeight { get; set; }

            public WeightChange WeightChange { get; set; }

            public WeightOutPrecision WeightOutPrecision { get; set; }
            /// <summary>
            /// These three settings are declared after WeightOutPrecision, and XmlSerializer writes
            /// child elements in property order, so a saved file lists them last inside Weight.
            /// </summary>
            public IsStartRollWeight IsStartRollWeight { get; set; }
            public WeightDisplayType WeightDisplayType { get; set; }
            public WeightGetTimes WeightGetTimes { get; set; }
        }

        /// <summary>
        /// 体积类型
        /// </summary>
        public class VolumeType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class VolumeDisplayType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class VolumeStartWaitTime
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class VolumeEndWaitTime
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 体积
        /// </summary>
        public class Volume
        {
            /// <summary>
            /// Group element with four child settings; like Weight it has only a help attribute of
            /// its own.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            /// <summary>
            /// Each child element is named after its property, so a file must use VolumeType,
            /// VolumeDisplayType, VolumeStartWaitTime and VolumeEndWaitTime exactly.
            /// </summary>
            public VolumeType VolumeType { get; set; }
            public VolumeDisplayType VolumeDisplayType { get; set; }
            public VolumeStartWaitTime VolumeStartWaitTime { get; set; }
            public VolumeEndWaitTime VolumeEndWaitTime { get; set; }
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        public class IsSaveImage
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 保存错误图片
        /// </summary>
        public class IsSaveErrorImage
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        public class ImageListNodeNum
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }
        /// <summary>
        /// 图片列表限制模式
        /// </summary>
        public class SavImgLimitMode
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 显示jpg图片保存程序
        /// </summary>
        public class IsShowJpgSaver
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 保存图片延时时间间隔
        /// </summary>
        public class JpgSaverPeriod
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class ImageSaveTime
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        /// <summary>
        /// 保存文件的个数
        /// </summary>
        public class MaxSaveImageNum
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }


        public class SaveImageType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class JPEGQUALITY
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        /// <summary>
        /// 图片质量
        /// </summary>
        public class JpegQualityNameItem
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 最大图片
        /// </summary>
        public class MaxPictureSize
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        public class ImageSavePath
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        public class SaveImageName
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 全景图快照图片保存路径
        /// </summary>
        public class FullViewCamSavImgPath
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        /// <summary>
        /// 保存图片
        /// </summary>
        public class SavImg
        {
            /// <summary>
            /// Groups the image-saving settings; the properties below become child elements of
            /// &lt;SavImg&gt;, in declaration order when written.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            /// <summary>
            /// 保存图片
            /// </summary>
            public IsSaveImage IsSaveImage { get; set; }

            /// <summary>
            /// 保存错误图片
            /// </summary>
            public IsSaveErrorImage IsSaveErrorImage { get; set; }
            /// <summary>
            /// Stored as a string; a count such as "100" is not range-checked, so zero or a
            /// negative number loads without error.
            /// </summary>
            public ImageListNodeNum ImageListNodeNum { get; set; }

            /// <summary>
            /// 图片保存列表限制模式
            /// </summary>
            public SavImgLimitMode SavImgLimitMode { get; set; }

            public ImageSaveTime ImageSaveTime { get; set; }

            public MaxSaveImageNum MaxSaveImageNum { get; set; }

            public SaveImageType SaveImageType { get; set; }

            /// <summary>
            /// The element name comes straight from the property, so the file must spell it in
            /// capitals, &lt;JPEGQUALITY .../&gt;, for it to bind.
            /// </summary>
            public JPEGQUALITY JPEGQUALITY { get; set; }

            /// <summary>
            /// Serialized as a wrapper element holding repeated Name items, e.g.
            /// &lt;JpegQualityName&gt;&lt;Name value="a"/&gt;&lt;Name
            /// value="b"/&gt;&lt;/JpegQualityName&gt; gives a list of two in file order. Duplicate
            /// values are kept; nothing here enforces uniqueness.
            /// </summary>
            public List<Name> JpegQualityName { get; set; }


            public MaxPictureSize MaxPictureSize { get; set; }

            /// <summary>
            /// A path held as text; loading does not check that the folder exists. Backslashes need
            /// no escaping in XML, so a Windows path is stored as written.
            /// </summary>
            public ImageSavePath ImageSavePath { get; set; }

            public SaveImageName SaveImageName { get; set; }
            /// <summary>
            /// Declared last in SavImg, so it is written after SaveImageName; it is a separate
            /// string from ImageSavePath, and neither is derived from the other.
            /// </summary>
            public FullViewCamSavImgPath FullViewCamSavImgPath { get; set; }
        }



        /// <summary>
        /// 相机序号
        /// </summary>
        public class DeviceNum
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 启动全景相机
        /// </summary>
        public class IsStartFullViewCam
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 显示全景图
        /// </summary>
        public class IsShowFullViewCam
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 相机配置
        /// </summary>
        public class Camera
        {
            /// <summary>
            /// Camera groups three settings; a file without a &lt;Camera&gt; element leaves this
            /// whole property, not just its children, null.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            /// <summary>
            /// The device number is text; "0" and "00" load as different strings even though they
            /// parse to the same number.
            /// </summary>
            public DeviceNum DeviceNum { get; set; }

            public IsStartFullViewCam IsStartFullViewCam { get; set; }

            public IsShowFullViewCam IsShowFullViewCam { get; set; }
        }


        /// <summary>
        /// 性动扫描
        /// </summary>
        public class IsPickCode
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 拾取控制
        /// </summary>
        public class PickType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }


        /// <summary>
        /// 拾取条码
        /// </summary>
        public class PickWaybill
        {
            /// <summary>
            /// Two-setting group; like every group its own attribute is help only.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            public IsPickCode IsPickCode { get; set; }

            public PickType PickType { get; set; }
        }

        /// <summary>
        /// 在扫描软件启动时自动开始采集条码(重量，图片等)
        /// </summary>
        public class AutoRun
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 测试按钮
        /// </summary>
        public class IsEnableTestbutton
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 收录时播放收录成功音频
        /// </summary>
        public class IsPlaySound
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 扫描时自动激活软件窗口
        /// </summary>
        public class IsForegroundWindow
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 自动激活扫描软件窗口按钮
        /// </summary>
        public class IsVisibleSetButton
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 输出目的地信息
        /// </summary>
        public class IsShowPlaceTableInNORRAREL
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 其他系统启动时调用的bat文件名
        /// </summary>
        public class RunStartBat
        {
            /// <summary>
            /// Holds a file name as text; nothing here checks that the file exists or runs it.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 磁盘空间预警百分比
        /// </summary>
        public class DiskWarningPercent
        {
            /// <summary>
            /// A percentage held as text; "90" and "90%" both load, and only a later parse tells
            /// them apart.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 自动安全升级系统
        /// </summary>
        public class IsAutoUpgrade
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 操作模式-多设备扫描时功设置的工作方式
        /// </summary>
        public class MultiDevWorkType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 出现错误时不播放音频
        /// </summary>
        public class IsPlayErrorSound
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 系统
        /// </summary>
        [Serializable]
        [XmlRootAttribute("System")]
        public class BarCodeSystem
        {
            /// <summary>
            /// XmlRoot("System") names the root only when this type is serialized alone; inside
            /// SystemCfg the element is &lt;System&gt; because the property holding it is named
            /// System, not because of this attribute.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }

            /// <summary>
            /// 在扫描软件启动时自动开始采集条码(重量，图片等)
            /// </summary>
            public AutoRun AutoRun { get; set; }

            /// <summary>
            /// 测试按钮
            /// </summary>
            public IsEnableTestbutton IsEnableTestbutton { get; set; }

            /// <summary>
            /// 收录时播放收录成功音频
            /// </summary>
            public IsPlaySound IsPlaySound { get; set; }

            /// <summary>
            /// Settings without XmlAttribute are child elements, so &lt;IsForegroundWindow
            /// value="..."/&gt; must sit directly inside &lt;System&gt;.
            /// </summary>
            public IsForegroundWindow IsForegroundWindow { get; set; }

            public IsVisibleSetButton IsVisibleSetButton { get; set; }
            /// <summary>
            /// 输出目的地信息
            /// </summary>
            public IsShowPlaceTableInNORRAREL IsShowPlaceTableInNORRAREL { get; set; }

            /// <summary>
            /// 其他系统启动时调用的bat文件名
            /// </summary>
            public RunStartBat RunStartBat { get; set; }

            /// <summary>
            /// 磁盘空间预警百分比
            /// </summary>
            public DiskWarningPercent DiskWarningPercent { get; set; }

            /// <summary>
            /// 自动安全升级系统
            /// </summary>
            public IsAutoUpgrade IsAutoUpgrade { get; set; }

            /// <summary>
            /// 操作模式-多设备扫描时功设置的工作方式
            /// </summary>
            public MultiDevWorkType MultiDevWorkType { get; set; }

            /// <summary>
            /// 出现错误时不播放音频
            /// </summary>
            public IsPlayErrorSound IsPlayErrorSound { get; set; }
        }

        /// <summary>
        /// 是否打开显示信息窗体
        /// </summary>
        public class IsShowInfo
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 是否要运行时显示
        /// </summary>
        public class IsRunVisble
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 显示输出渲染成其它形式
        /// </summary>
        public class RenderType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 实现广告播放功能
        /// </summary>
        public class ShowAdvetiseText
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 打开或关闭面单下载
        /// </summary>
        public class IsStartMBoxClick
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        /// <summary>
        /// 显示
        /// </summary>
        public class Display
        {
            /// <summary>
            /// Display's children are independent elements; any of them can be left out and will
            /// simply be null.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }
            /// <summary>
            /// 是否打开显示信息窗体
            /// </summary>
            public IsShowInfo IsShowInfo { get; set; }
            /// <summary>
            /// 是否要运行时显示
            /// </summary>
            public IsRunVisble IsRunVisble { get; set; }
            /// <summary>
            /// 显示输出渲染成其它形式
            /// </summary>
            public RenderType RenderType { get; set; }
            /// <summary>
            /// 实现广告播放功能
            /// </summary>
            public ShowAdvetiseText ShowAdvetiseText { get; set; }
            /// <summary>
            /// 打开或关闭面单下载
            /// </summary>
            public IsStartMBoxClick IsStartMBoxClick { get; set; }
        }

        /// <summary>
        /// 调试模式
        /// </summary>
        public class IsShowOutputConsole
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 是否支持多种形式的条码输出
        /// </summary>
        public class IsEnableMultiOutput
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 支持多种方式的条码输出
        /// </summary>
        public class OutputWay
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 窗体的跳过选择（不要采用）
        /// </summary>
        public class SkipWindowChoose
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 启动时需要设置焦点
        /// </summary>
        public class NeedFocusSet
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 输出方式
        /// </summary>
        public class OutputType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 分隔符
        /// </summary>
        public class Delimiter
        {
            /// <summary>
            /// XML attribute normalization turns a literal tab or newline in an attribute into a
            /// space on reading, so a tab delimiter must be written as the character reference
            /// &amp;#9; to survive a load. XmlSerializer escapes such characters itself when it
            /// writes the file.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 条码开始符号
        /// </summary>
        public class BarcodeStartToken
        {
            /// <summary>
            /// The same attribute normalization applies here: an end-of-line token must be stored
            /// as a character reference such as &amp;#13;&amp;#10; rather than as a literal line
            /// break.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }



        /// <summary>
        /// 条码中间符号
        /// </summary>
        public class BarcodeMidToken
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }


        /// <summary>
        /// 条码结尾符号
        /// </summary>
        public class BarcodeEndToken
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// OutputSpan, ActiveTime and KBClickSpan are raw strings; any interval unit applies only
        /// when the reader converts them.
        /// </summary>
        public class OutputSpan
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class ActiveTime
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class KBClickSpan
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class PositionOutputType
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class BarcodePointX
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }

        public class BarcodePointY
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }


        public class WeightPointX
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class WeightPointY
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 坐标设置
        /// </summary>
        public class Position
        {
            [XmlAttribute]
            public string help { get; set; }
            /// <summary>
            /// Position groups five child settings; the point values are independent strings, so an
            /// X without a matching Y loads without error.
            /// </summary>
            public PositionOutputType PositionOutputType { get; set; }
            public BarcodePointX BarcodePointX { get; set; }
            public BarcodePointY BarcodePointY { get; set; }
            public WeightPointX WeightPointX { get; set; }
            public WeightPointY WeightPointY { get; set; }
        }

        public class IsUploadFtp
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }


        public class IsUploadYun
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 条码输出
        /// </summary>
        public class IsStdOutput
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// An address stored as text; it is not parsed or checked as an IP address while loading.
        /// </summary>
        public class StdClientAddr
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class IsOutputByUDP
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// Free-form text; any host and port inside it are not split or checked here.
        /// </summary>
        public class UdpOutputInfo
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class OutputFormat
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class NeedCode
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class NeedWght
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class NeedVol
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 自定义协议格式
        /// </summary>
        public class CodeFormat
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 自定义重量格式
        /// </summary>
        public class WghtFormat
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 自定义体积格式
        /// </summary>
        public class VolFormat
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class CustomString
        {
            [XmlAttribute]
            public string help { get; set; }
            /// <summary>
            /// CustomString is nested inside UdpOutpotParam, so its settings are read from
            /// &lt;OutputParam&gt;&lt;UdpOutpotParam&gt;&lt;CustomString&gt;... three levels below
            /// the root.
            /// </summary>
            public NeedCode NeedCode { get; set; }

            public NeedWght NeedWght { get; set; }

            public NeedVol NeedVol { get; set; }

            public CodeFormat CodeFormat { get; set; }

            public WghtFormat WghtFormat { get; set; }

            public VolFormat VolFormat { get; set; }
        }

        /// <summary>
        /// The element name must match this class's property name exactly, UdpOutpotParam, so
        /// renaming the property would stop existing files from binding to it.
        /// </summary>
        public class UdpOutpotParam
        {
            [XmlAttribute]
            public string help { get; set; }

            public IsOutputByUDP IsOutputByUDP { get; set; }
            public UdpOutputInfo UdpOutputInfo { get; set; }

            public OutputFormat OutputFormat { get; set; }

            public CustomString CustomString { get; set; }

        }

        public class IsOutputByTCP
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }

        }


        /// <summary>
        /// 输出到TCP服务端为客户端还是tcp客户端输出
        /// </summary>
        public class TCPServerClient
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 监听端口
        /// </summary>
        public class TcpServerPort
        {
            /// <summary>
            /// A port number kept as text; range checks (for example rejecting "70000", above the
            /// TCP port limit of 65535) are not done here.
            /// </summary>
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }



        /// <summary>
        /// 扫描到的图片调用一个额外的服务
        /// </summary>
        public class TcpOutputInfo
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class IsEnableOutput
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }



        /// <summary>
        /// 调试BCD工具输出
        /// </summary>
        public class IsBcdDllOutput
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class IsOutputCsv
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        /// <summary>
        /// 输出参数
        /// </summary>
        public class OutputParam
        {
            /// <summary>
            /// The largest group: leaf settings, the nested Position and UdpOutpotParam groups, and
            /// the BarcodeTokenName list are all children of &lt;OutputParam&gt;.
            /// </summary>
            [XmlAttribute]
            public string help { get; set; }
            /// <summary>
            /// 调试模式
            /// </summary>
            public IsShowOutputConsole IsShowOutputConsole { get; set; }
            /// <summary>
            /// 是否支持多种形式的条码输出
            /// </summary>
            public IsEnableMultiOutput IsEnableMultiOutput { get; set; }
            /// <summary>
            /// 支持多种方式的条码输出
            /// </summary>
            public OutputWay OutputWay { get; set; }
            /// <summary>
            /// 窗体的跳过选择（不要采用）
            /// </summary>
            public SkipWindowChoose SkipWindowChoose { get; set; }
            /// <summary>
            /// 启动时需要设置焦点
            /// </summary>
            public NeedFocusSet NeedFocusSet { get; set; }
            /// <summary>
            /// 输出方式
            /// </summary>
            public OutputType OutputType { get; set; }
            /// <summary>
            /// 分隔符
            /// </summary>
            public Delimiter Delimiter { get; set; }
            /// <summary>
            /// 条码开始符号
            /// </summary>
            public BarcodeStartToken BarcodeStartToken { get; set; }
            /// <summary>
            /// 条码中间符号
            /// </summary>
            public BarcodeMidToken BarcodeMidToken { get; set; }
            /// <summary>
            /// 条码结尾符号
            /// </summary>
            public BarcodeEndToken BarcodeEndToken { get; set; }

            public OutputSpan OutputSpan { get; set; }

            public ActiveTime ActiveTime { get; set; }

            public KBClickSpan KBClickSpan { get; set; }

            /// <summary>
            /// Uses the same wrapper-plus-items form as JpegQualityName:
            /// &lt;BarcodeTokenName&gt;&lt;Name value="..."/&gt;...&lt;/BarcodeTokenName&gt;, kept
            /// in file order.
            /// </summary>
            public List<Name> BarcodeTokenName { get; set; }

            /// <summary>
            /// 坐标设置
            /// </summary>
            public Position Position { get; set; }

            /// <summary>
            /// 条码输出Ftp配置
            /// </summary>
            public IsUploadFtp IsUploadFtp { get; set; }

            /// <summary>
            /// 条码输出Yun配置
            /// </summary>
            public IsUploadYun IsUploadYun { get; set; }

            /// <summary>
            /// 条码输出支持标准输出
            /// </summary>
            public IsStdOutput IsStdOutput { get; set; }

            /// <summary>
            /// IP地址（默认为127.0.0.1）
            /// </summary>
            public StdClientAddr StdClientAddr { get; set; }

            /// <summary>
            /// UDP输出格式
            /// </summary>
            public UdpOutpotParam UdpOutpotParam { get; set; }

            /// <summary>
            /// IsOutputByTCP, TCPServerClient, TcpServerPort and TcpOutputInfo are separate
            /// elements; nothing here requires the others to be present when the flag is set.
            /// </summary>
            public IsOutputByTCP IsOutputByTCP { get; set; }

            /// <summary>
            /// 输出到TCP服务端为客户端还是tcp客户端输出
            /// </summary>
            public TCPServerClient TCPServerClient { get; set; }

            /// <summary>
            /// 监听端口
            /// </summary>
            public TcpServerPort TcpServerPort { get; set; }

            /// <summary>
            /// 扫描到的图片调用一个额外的服务
            /// </summary>
            public TcpOutputInfo TcpOutputInfo { get; set; }

            public IsEnableOutput IsEnableOutput { get; set; }

            /// <summary>
            /// 调试BCD工具输出
            /// </summary>
            public IsBcdDllOutput IsBcdDllOutput { get; set; }
            public IsOutputCsv IsOutputCsv { get; set; }
        }

        public class UserCode
        {
            [XmlAttribute]
            public string value { get; set; }

            [XmlAttribute]
            public string help { get; set; }
        }

        public class DeviceParam
        {
            [XmlAttribute]
            public string help { get; set; }

            public UserCode UserCode { get; set; }
        }

        /// <summary>
        /// 系统配置
        /// </summary>
        [Serializable]
        [XmlRootAttribute("SystemCfg")]
        public class SystemCfg
        {
            /// <summary>
            /// SystemCfg, unlike the groups, has no help attribute. A serializer built for this
            /// type expects the root element &lt;SystemCfg&gt; because of its XmlRoot, and a file
            /// with any other root name fails to deserialize with an InvalidOperationException.
            /// </summary>
            public CurrentSystemName CurrentSystemName { get; set; }

            public SystemName SystemName { get; set; }

            public CurrentCustomSystem CurrentCustomSystem { get; set; }

            public Code Code { get; set; }

            public Weight Weight { get; set; }

            public Volume Volume { get; set; }

            public SavImg SavImg { get; set; }

            public Camera Camera { get; set; }

            public PickWaybill PickWaybill { get; set; }

            /// <summary>
            /// The property is named System while its type is BarCodeSystem; the XML element takes
            /// the property name, so the file uses &lt;System&gt;.
            /// </summary>
            public BarCodeSystem System { get; set; }

            /// <summary>
            /// 显示
            /// </summary>
            public Display Display { get; set; }

            public OutputParam OutputParam { get; set; }

            /// <summary>
            /// Declared last, so it is written as the final child of the root; like every group it
            /// is null if its element is missing from the file.
            /// </summary>
            public DeviceParam DeviceParam { get; set; }
        }

    }
}
