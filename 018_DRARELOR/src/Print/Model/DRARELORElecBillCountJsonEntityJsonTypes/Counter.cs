using Newtonsoft.Json;

namespace DRARELOR.Print.Model.DRARELORElecBillCountJsonEntityJsonTypes
{
    /// <summary>
    /// These bind by property name alone. The available field is a string, not a number.
    /// </summary>
    public class Counter
    {
        /// <summary>
        /// available	number	电子面单剩余量
        /// </summary>
        public string available { get; set; }
        /// <summary>
        /// typeid	string	面单类型代码："MANUAL"-电子面单，"BUYER"-虚拟运单，"FREE"-免费电子面单
        /// </summary>
        public string typeid { get; set; }

    }
}
