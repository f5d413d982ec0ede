/*
 * Carries an image access address and a flag on local upload, each kept in a private field its
 * property passes through unchanged.
 */
namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    public class PictureUploadFSResult
    {
        private string _imageUrl;
        /// <summary>
        /// Stays false until set.
        /// </summary>
        private bool _isForbidden;

        /// <summary>
        /// 图片访问地址
        /// </summary>
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }

        /// <summary>
        /// 是否禁止上传本地
        /// </summary>
        public bool IsForbidden
        {
            get { return _isForbidden; }
            set { _isForbidden = value; }
        }
    }

}
