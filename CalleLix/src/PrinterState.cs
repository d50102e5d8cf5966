namespace CalleLix
{
    /// <summary>
    /// Connected is 0, so an unset value reads as Connected.
    /// </summary>
    public enum PrinterState
    {
        Connected,
        Offline,
        /// <summary>
        /// The printer answered. IDLE is the same value, so a check for either passes.
        /// </summary>
        Ready,
        IDLE = Ready
    }
}
