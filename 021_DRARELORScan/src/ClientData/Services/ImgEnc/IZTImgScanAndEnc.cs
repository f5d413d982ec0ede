namespace DRARELOR.Scan.ClientData.Services.ImgEnc
{
    /// <summary>
    /// The byte methods write into destfile and return an int result, and the file methods return
    /// success as a bool.
    /// </summary>
    public interface IZTImgScanAndEnc
    {
        /// <summary>
        /// 加密字节
        /// </summary>
        /// <param name="srcfile"></param>
        /// <param name="srcLength"></param>
        /// <param name="destfile"></param>
        /// <returns></returns>
        int EncDrarelorData(byte[] srcfile, int srcLength, byte[] destfile);

        /// <summary>
        /// 解密字节
        /// </summary>
        /// <param name="srcfile"></param>
        /// <param name="srcLength"></param>
        /// <param name="destfile"></param>
        /// <returns></returns>
        int DecDrarelorData(byte[] srcfile, int srcLength, byte[] destfile);

        /// <summary>
        /// 加密路径
        /// </summary>
        /// <param name="srcfilePath"></param>
        /// <param name="destfilePath"></param>
        /// <returns></returns>
        bool EncDrarelorFile(string srcfilePath, string destfilePath);

        /// <summary>
        /// 解密路径
        /// </summary>
        /// <param name="srcfilePath"></param>
        /// <param name="destfilePath"></param>
        /// <returns></returns>
        bool DecDrarelorFile(string srcfilePath, string destfilePath);

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="srcfilePath"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        byte[] EncDesFile(string srcfilePath, string key);

        /// <summary>
        /// Counterpart of EncDesFile; returns the decrypted bytes.
        /// </summary>
        byte[] DecDesFile(string srcFilePath, string key);
    }
}
