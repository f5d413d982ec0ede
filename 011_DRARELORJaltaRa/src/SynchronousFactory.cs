/*
 * Maps local table names to agent class names and builds the matching agent by reflection.
 * CreateAgent looks up the class name, joins it to the fixed namespace, loads the gateway assembly
 * and instantiates the type as ISynchronous. Adding a synchronized table needs one dictionary
 * entry whose class lives in that namespace.
 */
using System.Collections.Generic;
using System.Reflection;
using DRARELOR.GatewayAgent.Synchrounous;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 主数据拖库实体类(下载)
    /// </summary>
    public class SynchronousFactory
    {
        //命名空间
        private static readonly string nameSpace = "DRARELOR.GatewayAgent.Synchrounous.";

        //程序集名称
        private static readonly string assemblyName = "DRARELOR.GatewayAgent";

        //主数据拖库类字典对象
        private static readonly Dictionary<string,string> classDic = new Dictionary<string,string>()
        {
            #region 主数据拖库类
            #region 公共(8 个)
            { "ItemsFastType","ItemsFastTypeAgent"},
            { "ItemsGoodsType","ItemsGoodsTypeAgent"},
            { "ItemsDrarelorArea","ItemsDrarelorAreaAgent"},
            { "ItemsDrarelorClass","ItemsDrarelorClassAgent"},
            { "ItemsProblemType","ItemsProblemTypeAgent"},
            { "ItemsScanType","ItemsScanTypeAgent"},
            { "ItemsDRARELORQuoteFeeType","ItemsDRARELORQuoteFeeTypeAgent"},
            { "SystemParameter","SystemParameterAgent"},

            #endregion

            #region 快件/收件专用(13 个)
            { "BaseParameter","BaseParameterAgent"},
            { "BaseUser","BaseUserAgent"},
            { "BASE_GOODSPAYMENT_SETTING","BaseGoodsPaymentSettingAgent"},
            { "BASECUSTOMER","BaseCustomerAgent"},
            { "DRARELOR_QUOTE_PRICE","DRARELORQuotePriceAgent"},
            { "DRARELOR_QUOTE_EXPRESSION","DRARELORQuoteExpressionAgent"},
            { "DRARELOR_QUOTE_AREA","DRARELORQuoteAreaAgent"},
            { "DRARELOR_QUOTE_AREA_SUB","DRARELORQuoteAreaSubAgent"},
            { "BaseOrganize","BaseOrganizeAgent"},
            { "BaseArea","BaseAreaAgent"},
            { "DRARELOR_TRUCK","DRARELORTruckAgent"},
            { "ItemsDrarelorCurrencyTransfer","ItemsDrarelorCurrencyTransferAgent"},
            { "DRARELOR_INTERCEPT","DRARELORWantedBillAgent"},
            #endregion

            #region 删除数据(5个)
            { "BASEUSER_DELETED","BaseUserDeletedAgent"},
            { "DRARELOR_QUOTE_PRICE_DELETED","DRARELORQuotePriceDeletedAgent"},
            { "DRARELOR_QUOTE_EXPRESSION_DELETED","DRARELORQuoteExpressionDeletedAgent"},
            { "DRARELOR_QUOTE_AREA_DELETED","DRARELORQuoteAreaDeletedAgent"},
            { "DRARELOR_QUOTE_AREA_SUB_DELETED","DRARELORQuoteAreaSubDeletedAgent"},
            #endregion

            #region 2019-3-29添加
            { "DRARELOR_PROMISING","DRARELORPromisingBillAgent"},
            #endregion

            #region 2019-7-22 SAAS化新增
            { "DRARELOR_QUOTE_MAIN","DRARELORQuoteMainAgent"},
            { "DRARELOR_QUOTE_MAIN_DELETE","DRARELORQuoteMainDeleteAgent"},
            { "DRARELOR_QUOTE_FORMULA","DRARELORQuoteFormulaAgent"},
            { "DRARELOR_QUOTE_FORMULA_DELETE","DRARELORQuoteFormulaDeleteAgent"},
            { "DRARELOR_QUOTE_AREAS","DRARELORQuoteAreasAgent"},
            { "DRARELOR_QUOTE_AREAS_DELETE","DRARELORQuoteAreasDeleteAgent"},
            { "DRARELOR_QUOTE_SUBAREA","DRARELORQuoteSubAreaAgent"},
            { "DRARELOR_QUOTE_SUBAREA_DELETE","DRARELORQuoteSubAreaDeleteAgent"},
            #endregion
            #endregion
        };


        /// <summary>
        /// 拖库服务类创建对象
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static ISynchronous CreateAgent(string tableName)
        {
            // An unknown table name throws KeyNotFoundException. "BaseUser" becomes
            // "DRARELOR.GatewayAgent.Synchrounous.BaseUserAgent".
            string classFullName = nameSpace + classDic[tableName];

            // CreateInstance needs a public parameterless constructor and returns null if the type
            // is not found. The as cast also gives null when the type does not implement
            // ISynchronous, so callers must check for null.
            return Assembly.Load(assemblyName).CreateInstance(classFullName) as ISynchronous;


        }
    }
    
}
