/*
 * Validates parsed import rows for one scan kind and splits them into accepted and rejected lists.
 * Each row goes through CommonCheck, then the kind-specific checker from ImportCheckFactory, then
 * a site-code check against the current user's site for Receive and Dispatch. Rows are flagged in
 * place with IsOK and Msg, so the caller's own objects carry the outcome.
 */
using NewLife;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 导入助手类，用于提供导入验证要求
    /// </summary>
    public class ImportHelper
    {
        /// <summary>
        /// 导入验证
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="data"></param>
        /// <param name="basic"></param>
        /// <param name="user"></param>
        public static ImportResultModel Check(ScanKinds kind, IList<ImportModel> data, IBasicDataService basic, IUserService user)
        {
            var result = new ImportResultModel();
            // Null or empty input returns a fresh ImportResultModel without asking the factory for
            // a checker, so OKData and FailData keep whatever that model sets them to.
            if (data == null || !data.Any()) return result;
            // The checker is fetched once per call and reused for every row.
            var checker = ImportCheckFactory.Get(kind);    //处理验证
            //定义返回值
            var OKlist = new List<ImportModel>();
            var failList = new List<ImportModel>();

            // 此处处理没有对导入项目出现重复时相应的处理
            foreach (var item in data)
            {
                //item就是模板的一行数据。
                string errMsg = CommonCheck.Check(item);
                // Each later check runs only while no message has been produced, so a failing row
                // carries just its first error.
                if (errMsg.IsNullOrEmpty())
                {
                    errMsg = checker.Check(item, basic);
                }

                // 导入验证收件条码站点
                    if (errMsg.IsNullOrEmpty() && kind == ScanKinds.Receive) //收件
                    {
                        // user.Current is dereferenced only for rows that reach a site-code check,
                        // so it must be set whenever Receive or Dispatch rows pass the earlier
                        // checks.
                        errMsg = RecImportCheck.CheckSiteCode(item, basic, user.Current.SiteCode);
                    }

                // 导入验证调度条码站点
                if (errMsg.IsNullOrEmpty() && kind == ScanKinds.Dispatch) //调度
                {
                    errMsg = DispatchImportCheck.CheckSiteCode(item, basic, user.Current.SiteCode);
                }



                if (errMsg.IsNullOrEmpty())
                {
                    item.IsOK = true;
                    item.Msg = "";
                    OKlist.Add(item);
                }
                else
                {
                    item.IsOK = false;
                    item.Msg = errMsg;
                    failList.Add(item);
                }
            }
            result.OKData = OKlist;
            result.FailData = failList;
            return result;
        }
    }
}
