/*
 * Carries a fast-type code, name and value set once by the constructor and never reassigned;
 * ToString yields only the name, so anything that renders the item as text shows the name, while
 * Code and Value must be read through their properties.
 */
namespace DRARELOR.Scan.Business
{
    internal class ComoBoxFastTypeItem
    {
        private string sFastTypeCode;
        private string sFastTypeName;
        private string sFastTypeValue;

        public ComoBoxFastTypeItem(string sCode, string sName, string sValue)
        {
            sFastTypeCode = sCode;
            sFastTypeName = sName;
            sFastTypeValue = sValue;
        }

        public string Code
        {
            get { return sFastTypeCode; }
        }

        public string Name
        {
            get { return sFastTypeName; }
        }

        public string Value
        {
            get { return sFastTypeValue; }
        }

        public override string ToString()
        {
            return sFastTypeName;
        }
    }
}
