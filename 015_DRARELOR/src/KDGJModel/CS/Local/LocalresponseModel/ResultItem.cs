/*
 * Stores one record as thirty string properties named for a person, region levels with matching
 * ids, contact details, creation and modification data, and several reserve fields. It has no
 * behavior or validation.
 */
namespace DRARELOR.KDGJModel.CS.Local.LocalresponseModel
{
	public class ResultItem
	{
		public string id { get; set; }

		public string realname { get; set; }

		public string province { get; set; }

		/// <summary>
		/// Ids are strings as well, so no numeric format is enforced, and any property left unset
		/// is null.
		/// </summary>
		public string provinceId { get; set; }

		public string city { get; set; }

		public string cityId { get; set; }

		public string county { get; set; }

		public string countyId { get; set; }

		public string town { get; set; }

		public string townId { get; set; }

		public string address { get; set; }

		public string company { get; set; }

		public string department { get; set; }

		public string gjid { get; set; }

		public string mobile { get; set; }

		public string telephone { get; set; }

		public string postcode { get; set; }

		public string issendorreceive { get; set; }

		/// <summary>
		/// isdefault and issendorreceive are plain strings, not bool, so turning them into a yes or
		/// no is left to callers.
		/// </summary>
		public string isdefault { get; set; }

		public string remark { get; set; }

		public string createusername { get; set; }

		/// <summary>
		/// Creation and modification times stay unparsed strings here.
		/// </summary>
		public string createon { get; set; }

		public string modifiedusername { get; set; }

		public string modifiedon { get; set; }

		public string createBy { get; set; }

		public string res2 { get; set; }

		public string res3 { get; set; }

		public string res4 { get; set; }

		public string res5 { get; set; }

		public string modified { get; set; }
	}
}
