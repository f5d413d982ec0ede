/*
 * Wraps a code, name and value fixed at construction and readable only through getters; ToString
 * returns the name, so a list control that displays items by their text shows Name.
 */
namespace DRARELOR.Scan.Business
{
    internal class ComoBoxClassItem
    {
        private string sClassCode;
        private string sClassName;
        private string sClassValue;

        public ComoBoxClassItem(string sCode, string sName, string sValue)
        {
            sClassCode = sCode;
            sClassName = sName;
            sClassValue = sValue;
        }

        public string Code
        {
            get { return sClassCode; }
        }

        public string Name
        {
            get { return sClassName; }
        }

        public string Value
        {
            get { return sClassValue; }
        }

        public override string ToString()
        {
            return sClassName;
        }
    }
}
