/*
 * Fetches several staff records in one basic.staff.querybystaffids call. StaffIds is not
 * validated, so a null, empty or duplicated array is not rejected here.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffQueryByStaffIdsRequest : AbsNetGatewayRequest<BasicBaseStaffsResponse>
    {
        protected override string ApiName() { return "basic.staff.querybystaffids"; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public long[] StaffIds { get; set; }
    }
}
