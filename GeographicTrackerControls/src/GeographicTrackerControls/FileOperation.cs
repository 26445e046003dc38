/*
 * Names the two file operations a caller can select: Open or Save.
 */
namespace GeographicTrackerControls
{
    public enum FileOperation
    {
        Open,
        Save
    }
}
