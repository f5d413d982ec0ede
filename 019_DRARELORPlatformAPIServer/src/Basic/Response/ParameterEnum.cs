namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Two parameter groups, keyed 0 and 1.
    /// </summary>
    public enum ParameterEnum
    {
        BaseParameter = 0,
        SystemParameter = 1
    }
}
