/*
 * Models a response with a status flag, a message, a text status code and a list of
 * name/content/remark entries.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.PictureUpload {
    public class RegularResponse {
        public string message {
            get;
            set;
        }
        public bool status {
            get;
            set;
        }
        /// <summary>
        /// The status code is a string, so it is compared as text.
        /// </summary>
        public string statusCode {
            get;
            set;
        }
        /// <summary>
        /// This is a public field, unlike the other members, which are properties.
        /// </summary>
        public List<RegularDetail> result;
    }

    public class RegularDetail {
        public string Name {
            get;
            set;
        }
        public string Content {
            get;
            set;
        }
        public string Remark {
            get;
            set;
        }
    }
}
