using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.AppServices
{
    /// <summary>
    /// 扫描界面的历史选项：每个界面（按特征）上次选的站点、人员、车签、班次等，
    /// 关闭时保存到 config\ScanFormHistory.json，再次打开时恢复。
    /// </summary>
    public static class ScanFormHistoryService
    {
        private static readonly string _file = Path.Combine("config", "ScanFormHistory.json").GetFullPath();
        private static ConcurrentDictionary<string, CommonScanFO> _items = new ConcurrentDictionary<string, CommonScanFO>();

        /// <summary>读出保存的历史选项</summary>
        public static void LoadFeature(IBasicDataService basic)
        {
            try
            {
                if (!File.Exists(_file)) return;
                var dic = JsonNetHelper.DeserializeObject<Dictionary<string, CommonScanFO>>(File.ReadAllText(_file));
                if (dic != null) _items = new ConcurrentDictionary<string, CommonScanFO>(dic);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>保存历史选项</summary>
        public static void SaveFeature()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                File.WriteAllText(_file, JsonNetHelper.SerializeObject(_items));
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        public static CommonScanFO Get(string feature) => feature != null && _items.TryGetValue(feature, out var fo) ? fo : null;

        public static void Set(string feature, CommonScanFO fo)
        {
            if (feature == null) return;
            if (fo == null) _items.TryRemove(feature, out _);
            else _items[feature] = fo;
        }
    }
}
