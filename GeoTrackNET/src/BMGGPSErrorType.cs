namespace GeoTrackNET
{
    /// <summary>
    /// Classifies the errors a BMGGPSException reports.
    /// </summary>
    public enum BMGGPSErrorType
    {
        /// <summary>
        /// An error of no other class.
        /// </summary>
        GeneralException = 0,
        /// <summary>
        /// The receiver or log file could not be opened or is not open.
        /// </summary>
        ConnectionError = 1,
        /// <summary>
        /// The device's protocol or connection does not support the request.
        /// </summary>
        UnsupportedOperation = 2
    }
}
