/*
 * Carries a result string together with a single Counter object.
 */
using DRARELOR.Print.Model.DRARELORElecBillCountJsonEntityJsonTypes;
namespace DRARELOR.KDGJUtil
{
    public class DRARELORElecBillCountJsonEntity
    {
        public string result { get; set; }
        public Counter counter { get; set; }
    }

}
