// Written from the calls of FrmSettingSenderInfo (发件人信息管理), which no file of the first commit holds: the sender it
// edits (Print.senderList[0]), its XML store, the address checks and area drop-downs, and the "save to the platform"
// path, which keeps the sender in this program's address book (DrarelorUserManager, a contact of type 1).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJModel
{
    /// <summary>
    /// 发件人(打印设置的发件人，存为 XML)
    /// </summary>
    public partial class Sender
    {
        public string Company { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Prov { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        /// <summary>大头笔</summary>
        public string Distric { get; set; }
        public string Address { get; set; }
        public string Mobile { get; set; }
        /// <summary>是否保存到平台信息库</summary>
        public bool Status { get; set; }
    }
}

namespace DRARELOR.KDGJUtil
{
    public static class Helper
    {
        /// <summary>程序配置(App.config 的 appSettings)</summary>
        public static System.Collections.Specialized.NameValueCollection _Config
        {
            get { return ConfigurationManager.AppSettings; }
        }
    }
}

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 打印设置的发件人：senderList[0] 为当前发件人
    /// </summary>
    public static partial class Print
    {
        public static Sender[] senderList = new Sender[1];
    }

}

namespace DRARELOR.KDGJPrint.Common
{
    public static partial class CommonAppSetting
    {
        /// <summary>是否在线打印(appSettings 的 PrintOnline 为 1)</summary>
        public static bool getPrintOnline()
        {
            return ConfigurationManager.AppSettings["PrintOnline"] == "1";
        }
    }

    public static partial class Serialization
    {
        /// <summary>保存为程序目录下的 类型名.xml</summary>
        public static void SaveXMLMsg<T>(T obj)
        {
            string path = Path.Combine(Application.StartupPath, typeof(T).Name + ".xml");
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }

    public static partial class SystemManage
    {
        public static string NowSystemUserId { get; set; }
    }

    public class SenderManage
    {
        public static SenderManage CreateInstance()
        {
            return new SenderManage();
        }

        /// <summary>
        /// 把发件人存入地址簿(联系人类型 1)，返回存入的发件人
        /// </summary>
        public IList<Sender> StoreForMt(IList<Sender> senders)
        {
            var manager = new DrarelorUserManager(DBConHelper.DbHelper);
            foreach (Sender sender in senders)
            {
                var entity = new DrarelorUserEntity();
                entity.Company = sender.Company;
                entity.Realname = sender.Name;
                entity.TelePhone = sender.Tel;
                entity.Mobile = sender.Mobile;
                entity.Province = sender.Prov;
                entity.City = sender.City;
                entity.County = sender.County;
                entity.Address = sender.Address;
                entity.Issendorreceive = "1";
                entity.IsDefault = "0";
                entity.CreateOn = DateTime.Now;
                entity.CreateUserName = BaseSystemInfo.CurrentUserName;
                manager.Add(entity, true, false);
            }
            return senders;
        }
    }

    /// <summary>
    /// 省市区下拉框(可输入)
    /// </summary>
    public partial class ComAutoComplete : ComboBoxEdit
    {
    }

    /// <summary>必填(为空时显示 ErrorText)</summary>
    public class EditorRequiredRule : ValidationRule
    {
        public EditorRequiredRule(string errorText)
        {
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return !string.IsNullOrWhiteSpace(Convert.ToString(value));
        }
    }

    /// <summary>必填</summary>
    public class RequiredEditRule : EditorRequiredRule
    {
        public RequiredEditRule() : base("必填项不能为空")
        {
        }
    }

    public static partial class CommonHelp
    {
        private static readonly char[] invalidChars = { '\'', '"', '<', '>', '\\', '|' };

        /// <summary>文本不得含有 ' " &lt; &gt; \ |，否则提示并定位到该输入框</summary>
        public static bool CheckString(string text, Control control)
        {
            return CheckString(text, null, control);
        }

        public static bool CheckString(string text, Form owner, Control control)
        {
            if (text == null || text.IndexOfAny(invalidChars) < 0)
                return true;
            MessageBoxEx.Show(owner, "不能输入特殊字符 ' \" < > \\ |", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            control.Focus();
            return false;
        }
    }

    /// <summary>
    /// 省市区联动：地区表按列 Province/City 过滤，显示 FullName
    /// </summary>
    public static class ProvinceCityHelp
    {
        public static bool CheckProvinceCityCounty(string province, string city, string county, Control cmbProvince, Control cmbCity, Control cmbCounty)
        {
            return Required(province, "请选择省", cmbProvince) && Required(city, "请选择市", cmbCity) && Required(county, "请选择区", cmbCounty);
        }

        /// <summary>选了省却没有市时提示，返回 true(停止)</summary>
        public static bool IfNotProvinceToCity(string province, Control cmbCity, Control cmbProvince)
        {
            if (string.IsNullOrEmpty(province) || !string.IsNullOrEmpty(cmbCity.Text.Trim()))
                return false;
            return !Required(cmbCity.Text.Trim(), "请选择市", cmbCity);
        }

        public static void HandlerProvinceAndCityForSender(DataTable dtCity, DataTable dtDistrict, ComboBoxEdit cmbProvince, ComboBoxEdit cmbCity, ComboBoxEdit cmbCounty, ButtonEdit txtDistrict)
        {
            ChangeCityInfo(dtCity, cmbCity, cmbProvince.Text);
            Handler_DistrictForSender(dtDistrict, cmbProvince, cmbCity, cmbCounty, txtDistrict);
        }

        public static void HandlerCityAndDistrict(DataTable dtDistrict, ComboBoxEdit cmbCity, ComboBoxEdit cmbCounty, ButtonEdit txtDistrict)
        {
            Fill(cmbCounty, dtDistrict, "City", cmbCity.Text, null, null);
        }

        /// <summary>区县改变：区县下没有更细的下拉</summary>
        public static void HandlerCounty(DataTable dtDistrict, ComboBoxEdit cmbCounty, ButtonEdit txtDistrict)
        {
        }

        public static void ChangeCityInfo(DataTable dtCity, ComboBoxEdit cmbCity, string province)
        {
            Fill(cmbCity, dtCity, "Province", province, null, null);
        }

        public static void Handler_DistrictForSender(DataTable dtDistrict, ComboBoxEdit cmbProvince, ComboBoxEdit cmbCity, ComboBoxEdit cmbCounty, ButtonEdit txtDistrict)
        {
            Fill(cmbCounty, dtDistrict, "Province", cmbProvince.Text, "City", cmbCity.Text);
        }

        private static void Fill(ComboBoxEdit combo, DataTable table, string column, string value, string column2, string value2)
        {
            combo.Properties.Items.Clear();
            if (table == null || !table.Columns.Contains("FullName") || !table.Columns.Contains(column)
                || (column2 != null && !table.Columns.Contains(column2)))
                return;
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToString(row[column]) == value && (column2 == null || Convert.ToString(row[column2]) == value2))
                    combo.Properties.Items.Add(Convert.ToString(row["FullName"]));
            }
        }

        private static bool Required(string text, string message, Control control)
        {
            if (!string.IsNullOrEmpty(text))
                return true;
            MessageBoxEx.Show(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            control.Focus();
            return false;
        }
    }
}
