/*
 * Holds a reply as three status strings plus a list of ResultItem records, with no logic.
 */
namespace DRARELOR.KDGJModel.CS.Local.LocalresponseModel
{
	using System.Collections.Generic;

	public class PullLocalAddressBookResponse
	{
		public string status { get; set; }

		public string statusCode { get; set; }

		public string message { get; set; }

		/// <summary>
		/// Stays null unless assigned, since nothing here creates the list.
		/// </summary>
		public List<ResultItem> result { get; set; }
	}
}
