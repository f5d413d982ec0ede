namespace DRARELOR.WayBill.UserControl
{
    /// <summary>Screen edge a docked window hides behind.</summary>
    public enum DockHideType
    {
        None,
        Top,
        Left,
        Right
    }

    /// <summary>Hide state of an edge-docked window.</summary>
    public enum FormDockHideStatus
    {
        Hide,
        ReadyToHide,
        ShowNormally
    }
}
