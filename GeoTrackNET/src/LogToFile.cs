/*
 * Three-member enum in which Append, OVERWRITE and TIMESTAMP take 0, 1 and 2 implicitly, so Append
 * is the default value.
 */
namespace GeoTrackNET
{
    public enum
    LogTypeEnum
    {
        Append,
        OVERWRITE,
        TIMESTAMP,
    }
}
