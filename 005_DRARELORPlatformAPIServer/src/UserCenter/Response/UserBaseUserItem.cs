/*
 * One page of users, held as BasicBaseUserItem records, with PageSize, PageIndex and total
 * RecordCount; BaseUsers is null until assigned.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseUserItem
    {
        public List<Basic.Response.BasicBaseUserItem> BaseUsers { get; set; }

        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }
    }
}
