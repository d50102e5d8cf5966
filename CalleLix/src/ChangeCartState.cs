namespace CalleLix
{
    /// <summary>
    /// None is value 0, so an unset field reads as None.
    /// Cartridge change flow: None, then Changing after the user accepts the prompt or Canceled
    /// after refusing. CartridgeChangeComplete moves Changing to WaitingForCartMaintenance. Any
    /// state other than None returns to None once CartridgeOut is no longer reported.
    /// </summary>
    internal enum ChangeCartState
    {
        None,
        Canceled,
        Changing,
        MaintenanceIdle,
        MaintenanceWiping,
        WaitingForCartMaintenance
    }
}
