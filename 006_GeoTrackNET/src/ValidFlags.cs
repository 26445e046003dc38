namespace GeoTrackNET
{
    /// <summary>
    /// Bit flags marking which receiver data fields hold valid data; test one field with a bitwise
    /// AND against its flag. The enum has no Flags attribute, so ToString of a combined value
    /// prints a number rather than the member names.
    /// </summary>
    public enum ValidFlags
    {
        /// <summary>
        /// All sixteen low bits are set, including 0x8000, which no single field flag uses, so a
        /// value that equals this is not the same as every listed field being set.
        /// </summary>
        GPS_VALID_ALL                   = 0xFFFF,

        /// <summary>
        /// Each field owns one bit. A new field needs a bit not already taken, and 0x8000 is the
        /// only one left below 0x10000.
        /// </summary>
        GPS_VALID_DEPTH                 = 0x4000,
        GPS_VALID_SATSNR                = 0x2000,
        GPS_VALID_SATINFO               = 0x1000,
        GPS_VALID_NSATS                 = 0x0800,
        GPS_VALID_DOP                   = 0x0400,
        GPS_VALID_MAGVAR                = 0x0200,
        GPS_VALID_HEADING               = 0x0100,
        GPS_VALID_SPEED                 = 0x0080,
        GPS_VALID_ELLIPHT               = 0x0040,
        GPS_VALID_GEOIDHT               = 0x0020,
        GPS_VALID_POS                   = 0x0010,
        GPS_VALID_ID                    = 0x0008,
        GPS_VALID_TIME                  = 0x0004,
        GPS_VALID_MODE                  = 0x0002,
        GPS_VALID_STATUS                = 0x0001,
    };
}
