namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// URL and file name of one stored image.
    /// </summary>
    public class ImageUrlDTO
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImageUrl { set; get; }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { set; get; }
    }
}
