/*
 * Balance payload whose JsonProperty attributes map the camelCase JSON keys balanceMoney,
 * guardMoney and status onto PascalCase properties.
 */
using Newtonsoft.Json;

namespace DRARELOR.Scan.Model
{
    public class ThrallBalanceData
    {
        [JsonProperty("balanceMoney")]
        public double BalanceMoney { get; set; }
        [JsonProperty("guardMoney")]
        public double GuardMoney { get; set; }
        [JsonProperty("status")]
        public int Status { get; set; }
    }
}
