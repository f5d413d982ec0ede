// Written from its callers (淘宝订单打印, FrmKDGJTBOrderPrintData.5.cs): no file holds this class, nor says where the
// licence keeps its add-ins. Here the add-ins this install holds are listed in the exe's config, appSetting "AddInItems"
// (names of DRARELORAddIn, comma-separated); an add-in not listed is not held.
using System;
using System.Configuration;
using System.Linq;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 授权：是否有某个增值功能
    /// </summary>
    public static class LicenseUtil
    {
        public static bool HasAddInItem(DRARELORAddIn item)
        {
            string items = ConfigurationManager.AppSettings["AddInItems"] ?? "";
            return items.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(s => string.Equals(s.Trim(), item.ToString(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
