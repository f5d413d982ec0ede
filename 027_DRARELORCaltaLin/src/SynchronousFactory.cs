/*
 * Builds synchronisation agents by table name. A fixed map gives the agent class for each table,
 * and CreateAgent loads the gateway assembly and creates that class from its namespace-qualified
 * name through reflection.
 */
using System.Collections.Generic;
namespace DRARELOR.CaltaLin
{
  public class SynchronousFactory
  {
    /// <summary>
    /// Joined directly to the class name, so it must end with the dot.
    /// </summary>
    static readonly string nameSpace = "DRARELOR.GatewayAgent.Synchrounous.";
    static readonly string assemblyName = "DRARELOR.GatewayAgent";

    /// <summary>
    /// Keys use the default case-sensitive comparer and must match the caller's table name exactly,
    /// for example BASEUSER_DELETED but BaseUser; the _DELETED entries map backup tables to their
    /// own agents.
    /// </summary>
    static readonly Dictionary<string, string> classDic = new Dictionary<string, string>()
    {
      {"ItemsFastType","ItemsFastTypeAgent"},
      {"ItemsGoodsType","ItemsGoodsTypeAgent"},
      {"ItemsDrarelorArea","ItemsDrarelorAreaAgent"},
      {"ItemsDrarelorClass","ItemsDrarelorClassAgent"},
      {"ItemsProblemType","ItemsProblemTypeAgent"},
      {"ItemsScanType","ItemsScanTypeAgent"},
      {"ItemsDRARELORQuoteFeeType","ItemsDRARELORQuoteFeeTypeAgent"},
      {"SystemParameter","SystemParameterAgent"},
      {"BaseParameter","BaseParameterAgent"},
      {"BaseUser","BaseUserAgent"},
      {"BASE_GOODSPAYMENT_SETTING","BaseGoodsPaymentSettingAgent"},
      {"BASECUSTOMER","BaseCustomerAgent"},     
      {"DRARELOR_QUOTE_PRICE","DRARELORQuotePriceAgent"},
      {"DRARELOR_QUOTE_EXPRESSION","DRARELORQuoteExpressionAgent"},
      {"DRARELOR_QUOTE_AREA","DRARELORQuoteAreaAgent"},
      {"DRARELOR_QUOTE_AREA_SUB","DRARELORQuoteAreaSubAgent"},
      {"BaseOrganize","BaseOrganizeAgent"},
      {"BaseArea","BaseAreaAgent"},
      {"DRARELOR_TRUCK","DRARELORTruckAgent"},
      {"ItemsDrarelorCurrencyTransfer","ItemsDrarelorCurrencyTransferAgent"},
      {"DRARELOR_WANTED_BILL","DRARELORWantedBillAgent"},
      //备份表
      {"BASEUSER_DELETED","BaseUserDeletedAgent"},
      {"DRARELOR_QUOTE_PRICE_DELETED","DRARELORQuotePriceDeletedAgent"},
      {"DRARELOR_QUOTE_EXPRESSION_DELETED","DRARELORQuoteExpressionDeletedAgent"},
      {"DRARELOR_QUOTE_AREA_DELETED","DRARELORQuoteAreaDeletedAgent"},
      {"DRARELOR_QUOTE_AREA_SUB_DELETED","DRARELORQuoteAreaSubDeletedAgent"}
    };

    public static DRARELOR.GatewayAgent.Synchrounous.ISynchronous CreateAgent(string tableName)
    {
      // An unknown table name throws KeyNotFoundException here. Example: BaseArea gives
      // DRARELOR.GatewayAgent.Synchrounous.BaseAreaAgent.
      string fullName=string.Format("{0}{1}", nameSpace, classDic[tableName]);
      // CreateInstance returns null when no type has that name, and the as cast gives null if the
      // object does not implement ISynchronous, so callers can receive null.
      return System.Reflection.Assembly.Load(assemblyName).CreateInstance(fullName) as DRARELOR.GatewayAgent.Synchrounous.ISynchronous;
    }
  }
}
