/*
 * Stores a goods-type code, name and value exactly as passed to the constructor, null included,
 * with no way to change them afterwards. ToString returns the name alone, so a text rendering of
 * the item shows that name, or null if null was passed.
 */
namespace DRARELOR.Scan.Business
{
    internal class ComoBoxGoodsTypeItem
    {
        private string sGoodsTypeCode;
        private string sGoodsTypeName;
        private string sGoodsTypeValue;

        public ComoBoxGoodsTypeItem(string sCode, string sName, string sValue)
        {
            sGoodsTypeCode = sCode;
            sGoodsTypeName = sName;
            sGoodsTypeValue = sValue;
        }

        public string Code
        {
            get { return sGoodsTypeCode; }
        }

        public string Name
        {
            get { return sGoodsTypeName; }
        }

        public string Value
        {
            get { return sGoodsTypeValue; }
        }

        public override string ToString()
        {
            return sGoodsTypeName;
        }
    }
}
