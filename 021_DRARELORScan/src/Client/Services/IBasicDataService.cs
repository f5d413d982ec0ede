using System;
using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Models.DTO;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>基础数据服务（班次/物品/温层、单号规则、人员、网点、插件、设备校验）</summary>
    public interface IBasicDataService
    {
        List<DRARELORBasicVO> Classes { get; set; }
        List<DRARELORBasicVO> Goods { get; set; }
        List<DRARELORBasicVO> WarmLayerTypes { get; set; }

        BasicDTO GetBasicDataInfo();
        IList<RegexDataModel> GetRegexDataInfo();
        IList<MainServiceMenu> GetClientMenus();
        IList<ScanPluginModel> GetPluginManagers();
        SiteModel GetSiteInfo(string Code);
        SiteModel GetSiteByCode(SiteArrearsVO siteArrearsVO);
        UserModel GetUserInfo(string Code);
        UserModel GetUserByCode(string Code);
        UserModel GetUserByCodeWithFlow(string Code, ScanKinds scanKind);
        AreaModel GetAreaByID(int ID);
        object Verify(string name, string version, string vendor, string model, string key);
        DeviceManufacter GetVerifyDeviceSN(DeviceSerialNumberRequest request);
        BarCodeModel GetBarCodeConfig(int siteID, MachineCategoryEnum category, string SN);
        int SetBarCodeConfig(BarCodeModel model);
        IList<UserFuzzyDetail> GetUserInfoByParam(string param);
        IList<BaseSiteVO> GetSiteByKeyWords(string param);
        bool PluginInstallOperation(PluginInstallInfoRequest request);
        IList<PlatFormLocationVO> QueryPlatformLocBySiteCode();
    }
}
