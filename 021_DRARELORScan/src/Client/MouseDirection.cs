namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// None sits outside the three directions so callers can mark a move with no dominant axis.
    /// </summary>
    public enum MouseDirection
    {
        /// <summary>
        /// 水平方向
        /// </summary>
        Herizontal = 0,

        /// <summary>
        /// 垂直方向
        /// </summary>
        Vertical =1,

        /// <summary>
        /// 斜向
        /// </summary>
        Declining = 2,

        None = 3
    }
}
