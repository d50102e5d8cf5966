/*
 * Declares the printer connection states, printer models, update kinds and update result codes.
 */
namespace SWFWUpdater
{
    public enum PrinterState { Connected, Offline };

    public enum PrinterType { Unknown = 0, LX1000 = 1, LX2000 = 2 }

    public enum UpdateType { None, SoftwareMSI, Firmware }

    public enum UpdateCode { Unknown = 0, NoUpdate, UpdateNoRestart, UpdateRestartRequired };
}
