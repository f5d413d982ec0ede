/*
 * Holds the column names of the DRARELOR_SCAN_DISP table for DRARELOR_SCAN_DISPEntity, so the
 * entity's GetFrom can read a row by name through these fields instead of literal strings. The
 * class is partial, so these names sit beside the properties and GetFrom declared in the entity's
 * other file. The fields are public static but not const or readonly, so any code can reassign one
 * at run time, and every later lookup through it, for all instances, then uses the new name.
 */
using DotNet.Model;
using DotNet.Utilities;


namespace DRARELOR.Scan.Business
{
    public partial class DRARELOR_SCAN_DISPEntity : BaseEntity
    {
    	#region Const

		/// <summary>
		/// Table name, kept apart from the Field* column names; each Field* value below equals,
		/// character for character, the name of the property it feeds in GetFrom.
		/// </summary>
		public static string TableName = "DRARELOR_SCAN_DISP";

        /// <summary>
        /// GetFrom looks each column up by name, so the order of these fields has no effect on how
        /// a row is read.
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";

        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";

        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";

        public static string FieldSCAN_DATE = "SCAN_DATE";

        public static string FieldDISPATCH_ID = "DISPATCH_ID";

        public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";

        public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";

        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";

        public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";

        public static string FieldPDA_CODE = "PDA_CODE";

        public static string FieldPIECE = "PIECE";

        public static string FieldDATA_FROM = "DATA_FROM";

        public static string FieldREGISTER_DATE = "REGISTER_DATE";

        public static string FieldFAST_TYPE = "FAST_TYPE";

        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";

        public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";

        public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";

        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";

        public static string FieldWEIGHT = "WEIGHT";

        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";

        public static string FieldCLASS = "CLASS";

        public static string FieldSCAN_SITE = "SCAN_SITE";

        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";

        public static string FieldCAR_CODE = "CAR_CODE";

        public static string FieldSCAN_TYPE = "SCAN_TYPE";

        public static string FieldLWH = "LWH";

        public static string FieldGOODS_TYPE = "GOODS_TYPE";

        public static string FieldAGENT_SERIAL = "AGENT_SERIAL";

        public static string FieldREMARK = "REMARK";

        public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";

        public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";

        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";

        public static string FieldAGENT_NO = "AGENT_NO";

        public static string FieldAGENT_NAME = "AGENT_NAME";

        public static string FieldSCAN_MAN = "SCAN_MAN";

        public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";

        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";

        public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";

        public static string FieldDISPATCH_CODE = "DISPATCH_CODE";

        public static string FieldCLASS_CODE = "CLASS_CODE";

        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";

        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";

        /// <summary>
        /// Read like the other columns, but the matching property can be set only from inside this
        /// assembly.
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";

		#endregion
    }
}
