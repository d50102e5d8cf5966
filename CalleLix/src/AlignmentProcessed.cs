/*
 * Parameterless callback type raised when an alignment has been processed.
 */
namespace CalleLix
{
    public delegate void AlignmentProcessed();
}
