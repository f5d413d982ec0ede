/*
 * Plain settings object whose properties are all strings, naming a database, source and target
 * tables, and access details.
 */
namespace DRARELOR.KDGJUtil.KDGJ.DRARELOR
{
    public class ZTOZTResult
    {
        public string userInfo { get; set; }
        public string systemCode { get; set; }
        public string securityKey { get; set; }
        public string dataBase { get; set; }
        public string tableName { get; set; }
        public string toTableName { get; set; }
        /// <summary>
        /// Held as a string, so any numeric use must parse it first.
        /// </summary>
        public string topLimit { get; set; }
        public string modifiedOn { get; set; }
    }
}
