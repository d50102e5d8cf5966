namespace CalleLix
{
    /// <summary>
    /// Connected is 0, so an unset value reads as Connected.
    /// </summary>
    public enum PrinterState
    {
        Connected,
        Offline
    }
}
