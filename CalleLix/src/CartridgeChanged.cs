/*
 * Parameterless callback type raised when the printer cartridge has changed.
 */
namespace CalleLix
{
    public delegate void CartridgeChanged();
}
