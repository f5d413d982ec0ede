namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// Order gives the underlying values 0, 1, 2; inserting a member shifts them.
    /// </summary>
    public enum ConvertType
    {
        GZip,
        BZip2,
        Zip
    }
}
