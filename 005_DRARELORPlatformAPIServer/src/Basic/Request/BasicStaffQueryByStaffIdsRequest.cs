/*
 * Sends an array of staff ids to basic.staff.querybystaffids and expects BasicBaseStaffsResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
 
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffQueryByStaffIdsRequest : AbsNetGatewayRequest<BasicBaseStaffsResponse>
    {
        protected override string ApiName()
        {
            return "basic.staff.querybystaffids";
        }
        /// <summary>
        /// Has no validation attribute, so a null or empty array passes.
        /// </summary>
        public Int64[] StaffIds { get; set; }  
    }
}
