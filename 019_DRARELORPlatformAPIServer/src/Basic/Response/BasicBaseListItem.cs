/*
 * Generic page container in which Results holds rows of type T, with PageSize, PageIndex and
 * RecordCount beside them. BaseAreaToListResponse instantiates it with BasicBaseAreaItem.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Server.Basic.Response.Order;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseListItem<T>
    {
        public List<T> Results
        {
            get;
            set;
        }

        public int PageSize
        {
            get;
            set;
        }

        public int PageIndex
        {
            get;
            set;
        }

        public int RecordCount
        {
            get;
            set;
        }
    }

}
