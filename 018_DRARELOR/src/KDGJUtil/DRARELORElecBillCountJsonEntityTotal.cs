using DRARELOR.Print.Model.DRARELORElecBillCountJsonEntityJsonTypes;
namespace DRARELOR.KDGJUtil
{
    public class DRARELORElecBillCountJsonEntityTotal
    {
        public string result { get; set; }
        /// <summary>
        /// Same shape as DRARELORElecBillCountJsonEntity, but counter here is an array.
        /// </summary>
        public Counter[] counter { get; set; }
    }
}
