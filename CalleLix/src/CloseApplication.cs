/*
 * Parameterless callback type used to request closing the application.
 */
namespace CalleLix
{
    public delegate void CloseApplication();
}
