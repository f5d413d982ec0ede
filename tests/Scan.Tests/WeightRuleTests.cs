using DRARELOR.Scan.Business;
using Xunit;

namespace Scan.Tests
{
    /// <summary>
    /// The weight rules of the site-fee quotes (CalculatePrice).
    /// </summary>
    public class WeightRuleTests
    {
        [Fact]
        public void WeightRule1008CarriesDiscardsOrHalvesTheFraction()
        {
            var price = new CalculatePrice();
            Assert.Equal(3m, price.GetActuWeight("1008", 2.7m, 0.6m, 0.3m));
            Assert.Equal(2m, price.GetActuWeight("1008", 2.2m, 0.6m, 0.3m));
            Assert.Equal(2.5m, price.GetActuWeight("1008", 2.5m, 0.6m, 0.3m));
        }
    }
}
