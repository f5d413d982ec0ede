// Copy of 016_DRARELORKDGJPrint/src/Utilities/LinkedAttachementInfo.cs, in the namespace the waybill client names.
using System;
using System.IO;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// Values are stored as passed, without null checks; nothing here reads, rewinds or disposes
    /// the stream, so the caller manages it.
    /// </summary>
    [Serializable]
    public class LinkedAttachementInfo
    {
        private Stream stream;
        private string mimeType;
        private string contentId;

        public LinkedAttachementInfo(Stream stream, string mimeType, string contentId) {
            this.contentId = contentId;
            this.stream = stream;
            this.mimeType = mimeType;
        }

        public Stream Stream {
            get { return this.stream; }
        }

        public string MimeType {
            get { return this.mimeType; }
        }

        public string ContentId {
            get { return this.contentId; }
        }
    }
}
