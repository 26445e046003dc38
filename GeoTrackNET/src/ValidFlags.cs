/*
 * Single-bit masks, one per field, combined with | and tested with (value & mask) != 0. For
 * example, 0x0011 is LatLong plus Status.
 */
namespace GeoTrackNET
{
    public enum BMGPVTInfoFlags
    {
        /// <summary>
        /// 0xFFFF sets all 16 low bits, including 0x8000, which no other member names. The enum has
        /// no [Flags] attribute, so ToString on a combination such as 0x0011 returns the decimal
        /// number 17 rather than member names.
        /// </summary>
        GPS_VALID_ALL                   = 0xFFFF,

        GPSPVTFlagsWaterDepth           = 0x4000,
        GPS_VALID_SATSNR                = 0x2000,
        GPSPVTFlagsSatellites           = 0x1000,
        GPS_VALID_NSATS                 = 0x0800,
        GPSPVTFlagsDOPs                 = 0x0400,
        GPSPVTFlagsMagVar               = 0x0200,
        GPSPVTFlagsHeading              = 0x0100,
        GPSPVTFlagsSpeed                = 0x0080,
        GPSPVTFlagsWGS84Ht              = 0x0040,
        GPSPVTFlagsMSLHt                = 0x0020,
        GPSPVTFlagsLatLong              = 0x0010,
        GPSPVTFlagsTalkerID             = 0x0008,
        GPSPVTFlagsTime                 = 0x0004,
        GPSPVTFlagsMode                 = 0x0002,
        GPSPVTFlagsStatus               = 0x0001,
    };
}
