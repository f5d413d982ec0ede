/*
 * Validates and normalizes the shared fields of an import record, and fetches users and sites with
 * caching. Check tests the fields in a fixed order: bill code, car sign for the 发件 kind,
 * dimensions, weight, goods, then class. It rewrites fields of the model as it goes and returns
 * the first error message, or an empty string when all pass. GetUser and GetSite query
 * IBasicDataService on a background task, waiting at most 1500 ms. They keep each result,
 * including null or an empty model, in static dictionaries keyed by the trimmed code.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public class CommonCheck
    {
        /// <summary>
        /// Entries are never removed, so the first result stored for a code, including a null or an
        /// empty model from a failure or timeout, is returned for that code for the life of the
        /// process.
        /// </summary>
        private static readonly ConcurrentDictionary<string, UserModel> _userCache = new ConcurrentDictionary<string, UserModel>();
        private static readonly ConcurrentDictionary<string, SiteModel> _siteCache = new ConcurrentDictionary<string, SiteModel>();
        /// <summary>
        /// A failing rule returns at once, so fields rewritten by earlier rules stay rewritten on
        /// the model even when the record is rejected.
        /// </summary>
        public static string Check(ImportModel m)
        {
            var regexModel = GlobalCfg.Regex;
            if (m.Code.IsNullOrEmpty())
            {
                return "运单为空值，无效运单";
            }
            if (!BaseDataUtil.CheckBillRules(m.Code, regexModel))
            {
                return "运单不符合运单规则，无效运单";
            }
            if (m.Kind == ScanKinds.发件 && !m.Owner.IsNullOrEmpty())
            {
                // When no regex settings are configured the car-sign test is skipped and any owner
                // value is accepted.
                if (regexModel != null && !BaseDataUtil.IsCarSign(m.Owner, regexModel))
                {
                    return "运单不符合车次规则";
                }
            }

            if (!m.LWH.IsNullOrEmpty())
            {
                var lwh = m.LWH.Split(new[] { ",", "，", "X", "*", "|", " " });
                // More than three parts are allowed; every part is range-checked, but only the
                // first three are kept.
                if (lwh.Length < 3)
                {
                    return $"包裹长宽高，必须3段";
                }
                for (var i = 0; i < lwh.Length; i++)
                {
                    var c = RecService.GetLWG(lwh[i]);
                    // Each part must convert to a value from 1 through 1000, so a zero or a value
                    // above 1000 rejects the record.
                    if (c >= 1 && c <= 1000)
                    {
                        lwh[i] = c.ToString();
                    }
                    else
                    {
                        return "运单包裹长宽高，超长（>1m）";
                    }
                }
                m.LWH = lwh[0] + "×" + lwh[1] + "×" + lwh[2];
            }
            // The 派件 kind always has its weight cleared, even when a weight was supplied.
            if (m.WeightKG.IsNullOrEmpty() || m.Kind == ScanKinds.派件)
            {
                m.Weight = 0;
                m.WeightKG = "";
            }
            else
            {
                if (double.TryParse(m.WeightKG, out var weightkg))
                {
                    // Accepted weights are from 0 up to but not including 100 kg.
                    if (weightkg < 0 || weightkg >= 100)
                    {
                        return "运单重量，超重（>=100KG）";
                    }
                    // The weight is truncated to two decimals, then scaled by 1000 and rounded to
                    // int. E.g. "1.5" gives "1.50", then 1500, and WeightKG becomes "1.5".
                    var weight = (int)Math.Round(round(m.WeightKG).ToDouble(0) * 1000);
                    // Values outside 0 to 99999 are stored as 0 rather than rejected.
                    if (weight < 0 || weight >= 100000)
                    {
                        weight = 0;
                    }

                    m.Weight = weight;
                    // WeightKG is rebuilt from the scaled integer, e.g. "1.239" is truncated to
                    // "1.23", giving Weight 1230 and WeightKG "1.23".
                    m.WeightKG = (weight / 1000d) + "";
                }
                else
                {
                    return "运单重量，格式不符合，应该010.234";
                }

            }
            var m_goods = (GlobalCfg.Goods ?? new List<DRARELORBasicVO>());
            // The entry named 安维保护 is the fallback for a blank or unknown goods name. Its absence
            // is an error only when the fallback is needed.
            var magood = m_goods.FirstOrDefault(d => d.Name.EqualIgnoreCase("安维保护"));
            if (!m.GoodsName.IsNullOrEmpty())
            {
                var e = m_goods.FirstOrDefault(d => d.Name.EqualIgnoreCase(m.GoodsName));
                if (e == null)
                {
                    if (magood == null)
                    {
                        return "运单找不到货物基础数据，没有安维保护货类";
                    }
                    m.GoodsCode = magood.Code;
                    m.GoodsName = magood.Name;
                }
                else
                {
                    // A match keeps the caller's GoodsName as written, since the comparison
                    // ignores case, and takes only the code from the base data.
                    m.GoodsCode = e.Code;
                }
            }
            else
            {
                if (magood == null)
                {
                    return "运单找不到货物基础数据，没有安维保护货类";
                }
                m.GoodsCode = magood.Code;
                m.GoodsName = magood.Name;
            }

            var m_classs = (GlobalCfg.Classes ?? new List<DRARELORBasicVO>());
            DRARELORBasicVO tcm;
            // Classes follow the goods pattern, with the entry named 特惠送 as the fallback for a
            // blank or unknown class name.
            tcm = m_classs.FirstOrDefault(d => d.Name.EqualIgnoreCase("特惠送"));
            if (m.ClassName.IsNullOrEmpty())
            {
                if (tcm == null)
                {
                    return "运单找不到运输类型基础数据，没有特惠送类型";
                }
                m.ClassCode = tcm.Code;
                m.ClassName = tcm.Name;
            }
            else
            {
                var t = m_classs.FirstOrDefault(d => d.Name.EqualIgnoreCase(m.ClassName));
                if (t == null)
                {
                    if (tcm == null)
                    {
                        return "运单找不到运输类型基础数据，没有特惠送类型";
                    }
                    m.ClassCode = tcm.Code;
                    m.ClassName = tcm.Name;
                }
                else
                {
                    m.ClassCode = t.Code;
                }
            }

            return "";
        }

        /// <summary>
        /// 重量保留两位小数（截断）
        /// </summary>
        /// <returns></returns>
        public static string round(string input)
        {
            // Null becomes an empty string, and input without a dot is returned unchanged. Padding
            // with "000" guarantees two digits after the dot before cutting, e.g. "1.5" becomes
            // "1.5000" and then "1.50", and "2." becomes "2.00". Extra digits are cut, not
            // rounded.
            input = input ?? "";
            var pIndex = input.IndexOf(".");
            if (pIndex != -1)
            {
                input += "000";
                input = input.Substring(0, pIndex + 3);
            }

            return input;
        }

        /// <summary>
        /// Returns null only for a blank code or when null is the stored or fetched result.
        /// Otherwise it returns a model, which is empty after an exception or a timeout.
        /// </summary>
        public static UserModel GetUser(IBasicDataService client, string code)
        {
            code = code?.Trim();
            if (code.IsNullOrEmpty()) return null;

            if (_userCache.TryGetValue(code, out var vo)) return vo;

            // The lookup runs on a task so the caller waits at most 1500 ms. A task still running
            // after the timeout stays running, and whichever TryAdd runs first, this one or the
            // timeout path's, decides the cached value.
            var task = Task.Run(() =>
            {
                try
                {
                    var rt = client.GetUserInfo(code);
                    XTrace.WriteLine($"获取客服工号[{code}]信息--> isNull:{rt == null}, name:{rt?.Name}");
                    _userCache.TryAdd(code, rt);
                    return rt;
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"获取客服工号信息异常--> {ex}");
                    var rt = new UserModel();
                    _userCache.TryAdd(code, rt);
                    return rt;
                }
            });

            task.Wait(1500);
            if (task.IsCompleted && !task.IsCanceled && !task.IsFaulted)
            {
                return task.Result;
            }

            XTrace.WriteLine("获取客服工号信息超时");
            // After a timeout an empty model is cached and returned, so later calls for this code
            // skip the query.
            var dv = new UserModel();
            _userCache.TryAdd(code, dv);
            return dv;
        }

        /// <summary>
        /// Same flow as GetUser, using _siteCache and GetSiteInfo.
        /// </summary>
        public static SiteModel GetSite(IBasicDataService client, string code)
        {
            code = code?.Trim();
            if (code.IsNullOrEmpty()) return null;

            if (_siteCache.TryGetValue(code, out var vo)) return vo;

            var task = Task.Run(() =>
            {
                try
                {
                    var rt = client.GetSiteInfo(code);
                    XTrace.WriteLine($"获取站点Code[{code}]信息--> isNull:{rt == null}, name:{rt?.Name}");
                    _siteCache.TryAdd(code, rt);
                    return rt;
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"获取客服工号信息异常--> {ex}");
                    var rt = new SiteModel();
                    _siteCache.TryAdd(code, rt);
                    return rt;
                }
            });

            task.Wait(1500);
            if (task.IsCompleted && !task.IsCanceled && !task.IsFaulted)
            {
                return task.Result;
            }

            XTrace.WriteLine("获取客服工号信息超时");
            var dv = new SiteModel();
            _siteCache.TryAdd(code, dv);
            return dv;
        }
    }

}
