/*
 * Holds one page of area search results. Results carries the AreaResult rows, while PageIndex,
 * PageSize and RecordCount give the paging figures reported with them. AreaResult has the same
 * fields as BasicBaseAreaConnectItem, except that Level is typed as LevelEnum.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Request;
using DRARELOR.Platform.API.Server.Basic.Response.Order;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaSearchItem
    {
        public List<AreaResult> Results
        {
            get;
            set;
        }

        public int PageIndex
        {
            get;
            set;
        }

        public int PageSize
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

    public class AreaResult
    {
        /// <summary>
        /// Enum-typed here, unlike the int Level of BasicBaseAreaConnectItem, so the two shapes are
        /// not interchangeable without conversion.
        /// </summary>
        public LevelEnum Level
        {
            get;
            set;
        }

        public long ID
        {
            get;
            set;
        }

        public long? ParentID
        {
            get;
            set;
        }

        public string FullName
        {
            get;
            set;
        }

        public string ShortName
        {
            get;
            set;
        }

    }

}
