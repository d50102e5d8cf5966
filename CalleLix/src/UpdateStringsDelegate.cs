/*
 * Parameterless callback type for updating strings.
 */
namespace CalleLix
{
    public delegate void UpdateStringsDelegate();
}
