/*
 * Carries a bare list of numeric IDs as the payload of BasicBaseOrganizeExpressCenterResponse.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseOrganizeExpressCenterItem
    {
        /// <summary>
        /// IDS
        /// </summary>
        public List<long> IDs
        {
            get;
            set;
        }

    }
}
