/*
 * Moves settings between WinForms controls and four plain objects, for camera, roller, system and
 * weighing, by reflection over their public properties. A property takes part only if it carries a
 * BarCodeAttribute, which names a control and says whether it is a CxFlatTextBox or a
 * CxFlatComboBox. Each Get...UI method builds a new object, reads each tagged control through
 * GetControlVal and converts the text with GetConvertType. Each Set...UI method writes an existing
 * object's values back into the matching controls. A missing control or unconvertible text throws,
 * so both directions stop at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Utilities;
using CxFlatUI;
using NewLife;
using System.Reflection;

namespace DRARELOR.Scan.ClientData.Utilities
{
    /// <summary>
    /// 条码扫描数据传输业务处理类
    /// 处理UI与Core之间的数据转换工作
    /// </summary>
    public class BarCodeVo
    {
        /// <summary>
        /// 相机VO对象
        /// </summary>
        public CameraVo camera = new CameraVo();
        /// <summary>
        /// 滚筒VO对象
        /// </summary>
        public RollerVo roller = new RollerVo();
        /// <summary>
        /// 系统服务VO对象
        /// </summary>
        public SystemVo system = new SystemVo();
        /// <summary>
        /// 称重VO对象
        /// </summary>
        public WeightVo weight = new WeightVo();


        /// <summary>
        /// 相机属性Vo
        /// </summary>
        public class CameraVo
        {
            /// <summary>
            /// 帧率
            /// </summary>

            [Description("相机帧率"), BarCodeAttribute("textBox1", typeof(CxFlatTextBox))]
            public double FrameRate { get; set; }
            /// <summary>
            /// 曝光时间
            /// </summary>

            [Description("曝光时间"), BarCodeAttribute("textBox2", typeof(CxFlatTextBox))]
            public double ExposureTime { get; set; }
            /// <summary>
            /// 增益
            /// </summary>

            [Description("增益"), BarCodeAttribute("textBox13", typeof(CxFlatTextBox))]
            public double Gain { get; set; }
            /// <summary>
            /// 伽马
            /// </summary>

            [Description("gamma值"), BarCodeAttribute("textBox14", typeof(CxFlatTextBox))]
            public double Gamma { get; set; }
            /// <summary>
            /// 自动曝光
            /// </summary>

            [Description("曝光模式"), BarCodeAttribute("comboBox16", typeof(CxFlatComboBox))]
            public string AutoExposure { get; set; }
            /// <summary>
            /// 自动增益
            /// </summary>
            [Description("增益模式"), BarCodeAttribute("comboBox17", typeof(CxFlatComboBox))]
            public string AutoGain { get; set; }
            /// <summary>
            /// 伽马使能
            /// </summary>
            [Description("Gamma使能"), BarCodeAttribute("comboBox18", typeof(CxFlatComboBox))]
            public int GammaEnable { get; set; }
            /// <summary>
            /// GevSCPD is read from textBox11 as an int, so text such as 2.5 in that box makes
            /// GetCameraUI fail with the 发包间隔 description. The attribute sits apart from
            /// Description, but reflection finds it the same way.
            /// </summary>
            [BarCodeAttribute("textBox11", typeof(CxFlatTextBox))]

            [Description("发包间隔")]
            public int GevSCPD { get; set; }
            /// <summary>
            /// 像素格式
            /// </summary>

            [Description("像素格式"), BarCodeAttribute("comboBox13", typeof(CxFlatComboBox))]
            public string CamPixelType { get; set; }

        }

        /// <summary>
        /// 滚筒属性Vo
        /// </summary>
        public class RollerVo
        {
            /// <summary>
            /// 滚筒COM口
            /// </summary>

            [Description("滚筒串口号"), BarCodeAttribute("comboBox4", typeof(CxFlatComboBox))]
            public string ComIndex { get; set; }
            /// <summary>
            /// 方向
            /// </summary>

            [Description("运行方向"), BarCodeAttribute("comboBox5", typeof(CxFlatComboBox))]
            public string Dir { get; set; }


        }
        /// <summary>
        /// 系统服务Vo
        /// </summary>
        public class SystemVo
        {
            /// <summary>
            /// 相机数量
            /// </summary>
            [Description("相机个数"), BarCodeAttribute("comboBox2", typeof(CxFlatComboBox))]
            public int DeviceNum { get; set; }
            /// <summary>
            /// 图片保存路径
            /// </summary>
            [Description("图片保存路径"), BarCodeAttribute("textBox3", typeof(CxFlatTextBox))]

            public string ImageSavePath { get; set; }
            /// <summary>
            /// 图片保存路径2
            /// </summary>
            [BarCodeAttribute("textBox4", typeof(CxFlatTextBox)), Description("图片保存路径")]

            public string ImageSavePath2 { get; set; }
            /// <summary>
            /// 固定重量
            /// </summary>
            [Description("固定重量"), BarCodeAttribute("textBox8", typeof(CxFlatTextBox))]

            public double FixWeight { get; set; }
            /// <summary>
            /// 是否设置固定重量
            /// </summary>
            [BarCodeAttribute("comboBox6", typeof(CxFlatComboBox)), Description("是否设置固定重量")]

            public string IsFixWeight { get; set; }
            /// <summary>
            /// 保存历史记录数量
            /// </summary>
            [Description("保存历史记录个数"), BarCodeAttribute("textBox9", typeof(CxFlatTextBox))]

            public int CompareNum { get; set; }
            /// <summary>
            /// 扫描类型
            /// </summary>
            [BarCodeAttribute("comboBox1", typeof(CxFlatComboBox)), Description("扫描类型")]

            public string CodeType { get; set; }
            /// <summary>
            /// 前后重量变换方法
            /// </summary>
            [BarCodeAttribute("comboBox7", typeof(CxFlatComboBox)), Description("前后重量值变化")]

            public string WeightChange { get; set; }
            /// <summary>
            /// 输出精度
            /// </summary>
            [Description("输出精度"), BarCodeAttribute("comboBox8", typeof(CxFlatComboBox))]

            public int WeightOutPrecision { get; set; }
            /// <summary>
            /// 是否保存图像
            /// </summary>
            [BarCodeAttribute("comboBox10", typeof(CxFlatComboBox)), Description("保存图像")]

            public string IsSaveImage { get; set; }
            /// <summary>
            /// 图像类型
            /// </summary>
            [BarCodeAttribute("comboBox11", typeof(CxFlatComboBox)), Description("图像类型")]

            public string SaveImageType { get; set; }
            /// <summary>
            /// Jpeg压缩质量
            /// </summary>
            [BarCodeAttribute("comboBox12", typeof(CxFlatComboBox)), Description("JPEG压缩质量")]

            public string Jpegquality { get; set; }

            /// <summary>
            /// 最大物体重量
            /// </summary>
            [Description("最大检测重量"), BarCodeAttribute("textBox7", typeof(CxFlatTextBox))]

            public double MaxWeight { get; set; }
            /// <summary>
            /// 相机类型
            /// </summary>
            [BarCodeAttribute("comboBox14", typeof(CxFlatComboBox)), Description("相机类型")]

            public string VolumeType { get; set; }

            /// <summary>
            /// 最小物体重量
            /// </summary>
            [Description("最小检测重量"), BarCodeAttribute("textBox5", typeof(CxFlatTextBox))]

            public double MinWeight { get; set; }

            /// <summary>
            /// 返回最小重量
            /// </summary>
            [Description("最小输出重量"), BarCodeAttribute("textBox12", typeof(CxFlatTextBox))]

            public double MinWeightOut { get; set; }

            /// <summary>
            /// 返回最大重量
            /// </summary>
            [Description("最大输出重量"), BarCodeAttribute("textBox6", typeof(CxFlatTextBox))]

            public double MaxWeightOut { get; set; }
            //是否上传到ftp
            [Description("是否上传ftp")]
            public string IsUploadFtp { get; set; }
            //是否上传到云
            public string IsUploadYun { get; set; }

            //图片储存路径
            public string BarCodeFilePath { get; set; }
        }

        /// <summary>
        /// 大华系统数据
        /// </summary>
        public class DahuaSystemVo
        {
            /// <summary>
            /// Dir is tagged with textBox3, the same control name that SystemVo.ImageSavePath uses,
            /// so the same form control would feed either object.
            /// </summary>
            [BarCodeAttribute("textBox3", typeof(CxFlatTextBox)), Description("图片保存路径")]
            public string Dir { get; set; }

            /// <summary>
            /// This int is bound to a text box. Under GetConvertType, a blank box gives 0 and
            /// non-numeric text raises an ArgumentException.
            /// </summary>
            [Description("图片是否保存"), BarCodeAttribute("textBox4", typeof(CxFlatTextBox))]
            public int SingleCameraPolicy { get; set; }

            /// <summary>
            /// There is no BarCodeAttribute here, so reflection passes that go through
            /// GetCodeAttribute skip MaxUploadTimes and leave it at its default.
            /// </summary>
            [Description("最大上传次数")]
            public int MaxUploadTimes { get; set; }
        }

        /// <summary>
        /// 海科贝尔系统数据
        /// </summary>
        public class CodeMasterSystemVo
        {
            /// <summary>
            /// The path text is bound to textBox3, like the path properties of the other
            /// system-data classes.
            /// </summary>
            [BarCodeAttribute("textBox3", typeof(CxFlatTextBox)), Description("图片保存路径")]
            public string imgPath { get; set; }

            /// <summary>
            /// This property names the same control, textBox3, as imgPath but is typed int, so a
            /// reflection pass over this class would read or write that one control for both
            /// properties.
            /// </summary>
            [BarCodeAttribute("textBox3", typeof(CxFlatTextBox)), Description("图片是否保存")]

            public int saveImgStatus { get; set; }
        }

        /// <summary>
        /// 行成系统数据
        /// </summary>
        public class XingChengSystemVo
        {
            /// <summary>
            /// The path text is bound to textBox3.
            /// </summary>
            [BarCodeAttribute("textBox3", typeof(CxFlatTextBox)), Description("图片保存路径")]
            public string PicSavePath { get; set; }

            /// <summary>
            /// This property names textBox3, the same control as PicSavePath, and is typed int.
            /// </summary>
            [BarCodeAttribute("textBox3", typeof(CxFlatTextBox)), Description("图片是否保存")]

            public int IsSavePic { get; set; }
        }

        /// <summary>
        /// 条码系统数据
        /// </summary>
        public class DrarelorBarCodeSystemVo
        {
            /// <summary>
            /// FilePath and SaveImage use textBox3 and textBox4, the same pair of control names
            /// that SystemVo gives its two image paths.
            /// </summary>
            [BarCodeAttribute("textBox3", typeof(CxFlatTextBox)), Description("图片保存路径")]
            public string FilePath { get; set; }

            /// <summary>
            /// SaveImage is an int read from a text box, so under GetConvertType the box must hold
            /// a whole number or be blank, which gives 0.
            /// </summary>
            [Description("图片是否保存"), BarCodeAttribute("textBox4", typeof(CxFlatTextBox))]
            public int SaveImage { get; set; }
        }
        /// <summary>
        /// 重量属性Vo
        /// </summary>
        public class WeightVo
        {
            /// <summary>
            /// 称重COM口
            /// </summary>

            [Description("称重COM口"), BarCodeAttribute("comboBox3", typeof(CxFlatComboBox))]
            public string ComIndex { get; set; }
            /// <summary>
            /// 重量识别符
            /// </summary>

            [Description("标识符"), BarCodeAttribute("textBox10", typeof(CxFlatTextBox))]
            public string IDentifier { get; set; }

        }

        /// <summary>
        /// 从UI控件集合获取相机数据
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public CameraVo GetCameraUI(IList<Control> controls)
        {
            // The method starts from a new CameraVo, so nothing from the camera field or an
            // earlier read carries over. Every CameraVo property is tagged, so each one is filled
            // or the call throws.
            var vo = new CameraVo();
            // GetProperties returns public instance properties in no guaranteed order, so when
            // several controls hold bad input, which one is reported first is not fixed.
            var info = vo.GetType().GetProperties();

            foreach (var item in info)
            {
                // A null result means the property has no BarCodeAttribute, and the property is
                // skipped.
                var bcM = GetCodeAttribute(item);

                // Only tagged properties are read, and a tagged property whose control is missing
                // stops the whole read.
                if (bcM != null)
                {
                    var pType = item.PropertyType;
                    // The description is used only to name the field in GetConvertType's error
                    // message.
                    var desc = item.GetDescription();
                    // This throws if no control in the list has exactly the attribute's name.
                    var val = GetControlVal(bcM, controls);
                    // For example, ExposureTime with the text 1500 becomes 1500.0, and blank text
                    // becomes 0. The text abc is logged and rethrown as an ArgumentException whose
                    // message starts with 曝光时间.
                    var newVal = GetConvertType(pType, desc, val);
                    // Nothing here catches, so one failed conversion ends the call and the caller
                    // gets no partially filled object.
                    item.SetValue(vo, newVal, null);
                }
            }

            return vo;
        }
        /// <summary>
        /// This is the same read loop as GetCameraUI, run over RollerVo's two combo-box properties,
        /// ComIndex and Dir. Each comes back as the selected value's string, or "" when that string
        /// is blank.
        /// </summary>
        public RollerVo GetRollerVoUI(IList<Control> controls)
        {
            var vo = new RollerVo();

            var info = vo.GetType().GetProperties();

            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);

                if (bcM != null)
                {
                    var pType = item.PropertyType;
                    var desc = item.GetDescription();
                    var val = GetControlVal(bcM, controls);
                    var newVal = GetConvertType(pType, desc, val);
                    item.SetValue(vo, newVal, null);
                }
            }

            return vo;
        }

        /// <summary>
        /// This is the same read loop for SystemVo. IsUploadFtp, IsUploadYun and BarCodeFilePath
        /// carry no BarCodeAttribute, so the returned object has them null.
        /// </summary>
        public SystemVo GetSystemVoUI(IList<Control> controls)
        {
            var vo = new SystemVo();

            var info = vo.GetType().GetProperties();

            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);

                if (bcM != null)
                {
                    var pType = item.PropertyType;
                    var desc = item.GetDescription();
                    var val = GetControlVal(bcM, controls);
                    // DeviceNum and WeightOutPrecision are ints read from combo boxes, so the
                    // selected value's text must parse as a whole number; for example, 2 gives 2.
                    var newVal = GetConvertType(pType, desc, val);
                    item.SetValue(vo, newVal, null);
                }
            }

            return vo;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public WeightVo GetWeightVoUI(IList<Control> controls)
        {
            // This is the same read loop for WeightVo. IDentifier comes from textBox10 as free
            // text, and ComIndex comes from comboBox3's selected value.
            var vo = new WeightVo();

            var info = vo.GetType().GetProperties();

            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);

                if (bcM != null)
                {
                    var pType = item.PropertyType;
                    var desc = item.GetDescription();
                    var val = GetControlVal(bcM, controls);
                    var newVal = GetConvertType(pType, desc, val);
                    item.SetValue(vo, newVal, null);
                }
            }

            return vo;
        }

        /// <summary>
        /// Returns the raw string for one tagged property; GetConvertType does the type conversion
        /// afterwards.
        /// </summary>
        public string GetControlVal(BarCodeAttribute bcM, IList<Control> controls)
        {
            // The match is exact and case-sensitive, unlike the ToLower comparison that the
            // Set...UI methods use. The first control with that name wins.
            var control = controls.FirstOrDefault(d => d.Name == bcM.Name);
            if (control == null)
            {
                // A missing control is a hard error rather than a default value.
                throw new Exception(bcM.Name + "控件没有找到。");
            }

            // val stays empty if the attribute names a type other than the two handled;
            // GetConvertType then turns the empty text into 0 for numbers or "" for strings.
            string val = string.Empty;

            if (typeof(CxFlatTextBox) == bcM.Type)
            {
                // The cast throws InvalidCastException if the control with that name is of a
                // different type than the attribute states.
                var textbox = (CxFlatTextBox)control;
                val = textbox.Text;
            }
            else if (typeof(CxFlatComboBox) == bcM.Type)
            {
                var combox = (CxFlatComboBox)control;
                // For a combo box, the value is its SelectedValue converted to a string.
                val = combox.SelectedValue.ToString();
            }

            return val;
        }

        /// <summary>
        /// 获取描述属性
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public BarCodeAttribute GetCodeAttribute(PropertyInfo info)
        {
            // Passing false for inherit means only attributes declared on this property itself
            // count.
            var attributes = info.GetCustomAttributes(typeof(BarCodeAttribute), false);
            // An untagged property returns null, which every caller in this class treats as a
            // signal to skip it.
            if (attributes == null || !attributes.Any())
            {
                return null;
            }
            else
            {
                // If several BarCodeAttributes are present, only the first one is used.
                return (BarCodeAttribute)attributes[0];
            }
        }

        /// <summary>
        /// Converts control text to the property's type. The parameter named controlName receives
        /// the property's description and is used only in the error text.
        /// </summary>
        public object GetConvertType(Type type, string controlName, string value)
        {
            try
            {
                if (type == typeof(int))
                {
                    // Blank or whitespace-only input becomes 0 for numbers and "" for strings
                    // instead of failing, so clearing a box stores zero.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        return 0;
                    }
                    else
                    {
                        // Parsing uses the current culture. For example, 3.7 throws
                        // FormatException and 3000000000 throws OverflowException; both are caught
                        // below.
                        return Convert.ToInt32(value);
                    }
                }
                else if (type == typeof(double))
                {
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        return 0;
                    }
                    else
                    {
                        // For example, 0.85 becomes 0.85 under a culture that uses a dot as its
                        // decimal separator.
                        return Convert.ToDouble(value);
                    }
                }
                else if (type == typeof(decimal))
                {
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        return 0;
                    }
                    else
                    {
                        return Convert.ToDecimal(value);
                    }
                }
                else if (type == typeof(string))
                {
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        return "";
                    }
                    else
                    {
                        return Convert.ToString(value);
                    }
                }
                else if (type == typeof(bool))
                {
                    // There is no blank check for bool: Convert.ToBoolean accepts only True or
                    // False, in any letter case. Empty text throws FormatException and ends up as
                    // the ArgumentException below.
                    return Convert.ToBoolean(value);
                }

                // Any other property type yields null.
                return null;
            }
            catch (Exception ex)
            {
                // The original exception, with its stack, is logged through NewLife's XTrace
                // before being replaced, so the parse detail appears only in the log.
                NewLife.Log.XTrace.WriteException(ex);
                // The message is the description followed by 输入类型不合法。
                throw new ArgumentException(controlName + "输入类型不合法。");
            }
        }

        /// <summary>
        /// 从数据模型赋值到UI上
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="controls"></param>
        public void SetCameraUI(CameraVo camera, IList<Control> controls)
        {
            // Writes an existing CameraVo back to the form. Untagged or null-valued properties
            // leave their controls untouched.
            var info = camera.GetType().GetProperties();
            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);
                if (bcM != null)
                {
                    // Names are compared after ToLower on both sides, so textBox1 also matches a
                    // control named TEXTBOX1.
                    var control = controls.FirstOrDefault(d => d.Name.ToLower() == bcM.Name.ToLower());
                    if (control == null)
                    {
                        throw new Exception(bcM.Name + "控件没有找到。");
                    }

                    // CameraVo holds doubles, ints and strings, and only a null string skips the
                    // write, so a 0 still fills its box with 0.
                    var value = item.GetValue(camera, null);

                    if (value != null)
                    {
                        if (typeof(CxFlatTextBox) == bcM.Type)
                        {
                            var textbox = (CxFlatTextBox)control;
                            // ToString uses the current culture, so 0.5 may appear as 0,5, and
                            // GetConvertType reads it back under the same culture.
                            textbox.Text = value.ToString();
                        }
                        else if (typeof(CxFlatComboBox) == bcM.Type)
                        {
                            var combox = (CxFlatComboBox)control;
                            // Combo boxes receive the value as a string, so GammaEnable 1 is
                            // assigned to SelectedValue as "1".
                            combox.SelectedValue = value.ToString();
                        }
                    }

                }

            }
        }
        /// <summary>
        /// This is the same write loop as SetCameraUI, run for RollerVo; the parameter is named
        /// camera but holds the roller object.
        /// </summary>
        public void SetRollerVoUI(RollerVo camera, IList<Control> controls)
        {
            var info = camera.GetType().GetProperties();
            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);
                if (bcM != null)
                {
                    var control = controls.FirstOrDefault(d => d.Name.ToLower() == bcM.Name.ToLower());
                    if (control == null)
                    {
                        throw new Exception(bcM.Name + "控件没有找到。");
                    }

                    var value = item.GetValue(camera, null);

                    if (value != null)
                    {
                        if (typeof(CxFlatTextBox) == bcM.Type)
                        {
                            var textbox = (CxFlatTextBox)control;
                            textbox.Text = value.ToString();
                        }
                        else if (typeof(CxFlatComboBox) == bcM.Type)
                        {
                            var combox = (CxFlatComboBox)control;
                            combox.SelectedValue = value.ToString();
                        }
                    }

                }

            }
        }

        /// <summary>
        /// This is the same write loop for SystemVo. The three untagged upload and path properties
        /// never reach a control.
        /// </summary>
        public void SetSystemVoUI(SystemVo camera, IList<Control> controls)
        {
            var info = camera.GetType().GetProperties();
            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);
                if (bcM != null)
                {
                    var control = controls.FirstOrDefault(d => d.Name.ToLower() == bcM.Name.ToLower());
                    if (control == null)
                    {
                        throw new Exception(bcM.Name + "控件没有找到。");
                    }

                    // Numeric properties such as MaxWeight are never null, so even a default 0
                    // overwrites what the box shows.
                    var value = item.GetValue(camera, null);

                    if (value != null)
                    {
                        if (typeof(CxFlatTextBox) == bcM.Type)
                        {
                            var textbox = (CxFlatTextBox)control;
                            textbox.Text = value.ToString();
                        }
                        else if (typeof(CxFlatComboBox) == bcM.Type)
                        {
                            var combox = (CxFlatComboBox)control;
                            combox.SelectedValue = value.ToString();
                        }
                    }

                }

            }
        }

        /// <summary>
        /// This is the same write loop for WeightVo's two tagged properties, both of which are
        /// strings.
        /// </summary>
        public void SetWeightVoUI(WeightVo camera, IList<Control> controls)
        {
            var info = camera.GetType().GetProperties();
            foreach (var item in info)
            {
                var bcM = GetCodeAttribute(item);
                if (bcM != null)
                {
                    var control = controls.FirstOrDefault(d => d.Name.ToLower() == bcM.Name.ToLower());
                    if (control == null)
                    {
                        throw new Exception(bcM.Name + "控件没有找到。");
                    }

                    var value = item.GetValue(camera, null);

                    if (value != null)
                    {
                        if (typeof(CxFlatTextBox) == bcM.Type)
                        {
                            var textbox = (CxFlatTextBox)control;
                            textbox.Text = value.ToString();
                        }
                        else if (typeof(CxFlatComboBox) == bcM.Type)
                        {
                            var combox = (CxFlatComboBox)control;
                            combox.SelectedValue = value.ToString();
                        }
                    }

                }

            }
        }

        /// <summary>
        /// 实际值、显示值结构
        /// </summary>
        public class DisplayReal
        {
            /// <summary>
            /// 显示文字
            /// </summary>
            public string DisplayText { get; set; }
            /// <summary>
            /// 实际值
            /// </summary>
            public string RealValue { get; set; }

            /// <summary>
            /// Pairs a label with the value it stands for, storing both strings as given.
            /// </summary>
            public DisplayReal(string text, string value)
            {
                DisplayText = text;
                RealValue = value;
            }
        }
    }
}
