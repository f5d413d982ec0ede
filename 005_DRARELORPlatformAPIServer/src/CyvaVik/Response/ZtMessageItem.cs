/*
 * Defines the message record returned in message pages, plus a GetName extension that turns a
 * MessageTypeEnum such as TypeID into a name by wrapping it in Enums.
 */
using System;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public static class MessageTypeEnumExtension
    {
        public static string GetName(this MessageTypeEnum @enum)
        {
            return new Enums(@enum).GetName();
        }
    }

    public class ZtMessageItem
    {
        public Int64? ID { get; set; }
        public string Caption { get; set; }
        public string Content { get; set; }
        public Int64? UserID { get; set; }
        public string UserName { get; set; }
        public Int64? CompanyID { get; set; }
        public string CompanyName { get; set; }
        public MessageReadStatusEnum Status { get; set; }
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// CreateDate is an int? kept beside the DateTime? CreateTime, and nothing here keeps them
        /// in step.
        /// </summary>
        public int? CreateDate { get; set; }
        public DateTime? ReadTime { get; set; }
        public MessageTypeEnum TypeID { get; set; }
        public Int64 RecCompanyID { get; set; }
        public int MessageDate { get; set; }
    }
}
