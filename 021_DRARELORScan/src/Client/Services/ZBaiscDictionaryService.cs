using System.Collections.Generic;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>
    /// 本地基础字典（物品、班次、温层）。本地库没有字典表，服务端和缓存都取不到时得到空列表，
    /// 调用方按"清空全局列表"处理。
    /// </summary>
    public static class ZBaiscDictionaryService
    {
        public static IList<BasicDataDTO> GetAllGoods() => new List<BasicDataDTO>();

        public static IList<BasicDataDTO> GetAllClasses() => new List<BasicDataDTO>();

        public static IList<BasicDataDTO> GetAllWarmLayerTypes() => new List<BasicDataDTO>();
    }
}
