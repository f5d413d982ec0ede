/*
 * Builds a table with one row per county, each row holding the "province-city-county" full name
 * and the county's simple spelling, plus an optional matching id path. The table is kept in the
 * ASP.NET runtime cache under the key "AreaDt". A cached table that lacks the id column is rebuilt
 * when ids are asked for, and the rebuilt table then replaces it for every caller.
 */
#pragma warning disable 1591
using System.Web;
using System.Data;

namespace DRARELOR.KDGJPrint.Utilities.Business
{
    /// <summary>
    /// 地区业务
    /// </summary>
    public class AreaBiz
    {
        /// <summary>
        /// 获取地区
        /// </summary>
        /// <returns></returns>
        public static DataTable GetArea(bool isGetId = false)
        {
            var cache = HttpRuntime.Cache;
            DataTable dt;
            if (cache["AreaDt"] != null)
            {
                dt = cache["AreaDt"] as DataTable;
                // A cached table is reused when ids are not needed, even if it carries the extra
                // id column, or when it already has that column.
                if (!isGetId || (dt != null && dt.Columns.Contains(DotNet.Model.BaseAreaEntity.FieldId)))
                {
                    return dt;
                }
            }

            dt = new DataTable();
            dt.Columns.Add(DotNet.Model.BaseAreaEntity.FieldFullName, typeof(string));
            dt.Columns.Add(DotNet.Model.BaseAreaEntity.FieldSimpleSpelling, typeof(string));
            if (isGetId == true)
            {
                dt.Columns.Add(DotNet.Model.BaseAreaEntity.FieldId, typeof(string));
            }
            var areaManager = new DotNet.Business.BaseAreaManager(Helper.DBConHelper.DbHelper);
            System.Collections.Generic.List<DotNet.Model.BaseAreaEntity> list = areaManager.GetProvince();
            foreach (var provinceEntity in list)
            {
                // Cities and counties are each fetched by a separate query per parent, so a
                // province with no cities, or a city with no counties, adds no rows.
                System.Collections.Generic.List<DotNet.Model.BaseAreaEntity> listCity = areaManager.GetListByParent(provinceEntity.Id);
                foreach (DotNet.Model.BaseAreaEntity cityEntity in listCity)
                {
                    System.Collections.Generic.List<DotNet.Model.BaseAreaEntity> listCounty =
                        areaManager.GetListByParent(cityEntity.Id);
                    foreach (DotNet.Model.BaseAreaEntity countyEntity in listCounty)
                    {
                        DataRow tr = dt.NewRow();
                        tr[DotNet.Model.BaseAreaEntity.FieldFullName] = string.Format("{0}-{1}-{2}", provinceEntity.FullName, cityEntity.FullName, countyEntity.FullName);
                        tr[DotNet.Model.BaseAreaEntity.FieldSimpleSpelling] = countyEntity.SimpleSpelling;
                        if (isGetId == true)
                        {
                            tr[DotNet.Model.BaseAreaEntity.FieldId] = string.Format("{0}-{1}-{2}", provinceEntity.Id, cityEntity.Id, countyEntity.Id);
                        }
                        dt.Rows.Add(tr);
                    }
                }
            }

            // Cache.Add does not overwrite an existing entry, so the old table is removed first.
            cache.Remove("AreaDt");

            // An empty table is returned but not cached, so the next call queries again.
            var isAdd = dt.Rows.Count > 0;
            if (isAdd)
            {
                // Absolute sixty-minute expiry, with a priority that keeps the entry from being
                // evicted under memory pressure.
                cache.Add("AreaDt", dt, null, System.DateTime.Now.AddMinutes(60), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.NotRemovable, null);
            }

            return dt;
        }
    }
}
