/*
 * Printhead and cartridge error codes numbered one after another, so each value names exactly one
 * condition rather than a bit that can be combined.
 */
namespace CalleLix
{
    public enum HpError
    {
        /// <summary>
        /// None is zero, so a default or unset HpError field reads as no error.
        /// </summary>
        None = 0,
        MissingPrintHead = 1,
        CartridgeOut = 2,
        PrinterFailure = 3,
        InkCartridgeFailure = 4,
        IncompatibleInk = 5,
        SetupCartridgesNeeded = 6,
        NonSetupCartridgesNeeded = 7,
        CartridgeMissing = 8,
        StartupFailed = 9,
        InkTooLowToPrime = 10,
        AntiTheft = 11,
        PrimeMotorFailure = 12,
        PrinterJam = 13,
        CarriageJam = 14,
        CoverOpen = 15,
        CalibrationRequired = 16,
        Calibrating = 17,
        MaintenanceInProgress = 18,
        CartridgeLow = 19,
        InReserveMode = 20,
        ImproperShutdown = 21,
        RealTimeClock = 22
    }
}
