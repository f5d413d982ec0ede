/*
 * Gives the table name and the six column keys that GetFrom reads from each row. A column renamed
 * in the database must be renamed here too. The fields are static and writable, so changing one
 * changes the key that every entity uses.
 */
using System;
using System.Data.SqlClient;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 打印单号记录表
    /// </summary>
    public partial class DRARELOR_ENTER_BILL_LOGEntity
    {
        #region  Public Members
        public static String TableName = @"DRARELOR_ENTER_BILL_LOG";
        public static String FieldID= @"ID";
        public static String FieldENTER_COUNT= @"ENTER_COUNT";
        public static String FieldENTER_DATE= @"ENTER_DATE";
        public static String FieldCREATESITE= @"CREATESITE";
        public static String FieldCreateOn= @"CreateOn";
        public static String FieldCREATEUSERNAME= @"CREATEUSERNAME";
        #endregion
    }
}
