namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Where ImageHelper.DrawImage puts the watermark on the picture.</summary>
    public enum ImagePosition
    {
        LeftTop,
        LeftBottom,
        RightTop,
        RigthBottom,
        TopMiddle,
        BottomMiddle,
        Center
    }
}
