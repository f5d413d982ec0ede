using System;
using System.Linq;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 权限帮助类
    /// </summary>
    public class PermissionHelper
    {
        /// <summary>
        /// 验证省份是否具有升级权限
        /// </summary>
        /// <param name="province">省份</param>
        /// <returns>具有权限返回ProvinceEntity类型对象，否则返回null</returns>
        public static ProvinceEntity ValidateProvince(string province)
        {
            if (ProvinceConfigHelper.Provinces == null || ProvinceConfigHelper.Provinces.Count == 0)
            {
                return null;
            }
            return ProvinceConfigHelper.Provinces.FirstOrDefault(m => m.Province == province);
        }

        /// <summary>
        /// 验证是否具有升级时间范围权限
        /// </summary>
        /// <param name="entity">升级时间范围</param>
        /// <returns>true:有效 false:反之</returns>
        public static bool ValidateTime(ProvinceEntity entity)
        {
            return DateTime.Now >= entity.StartTime && DateTime.Now <= entity.EndTime;
        }

        /// <summary>
        /// 验证是否具有升级权限
        /// </summary>
        /// <returns>是否具有权限</returns>
        public static bool Validate()
        {
            // 全部更新
            if (ProvinceConfigHelper.All)
            {
                return true;
            }
            // 获取配置省份名称
            string name = ProvinceConfigHelper.GetProvince();
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            // 根据名称获取省份配置
            ProvinceEntity entity = ValidateProvince(name);
            if (entity == null)
            {
                return false;
            }
            // 验证时间
            return ValidateTime(entity);
        }

        /// <summary>
        /// 强制更新
        /// </summary>
        public static void Force()
        {
            // 是否强制更新
            if (ServerConfig.Force)
            {
                ProcessHelper.Kill("DRARELOR.CyvaVik");
            }
        }
    }
}
