namespace GeoTrackNET
{
    /// <summary>
    /// An event to handle position, velocity and time
    /// updates from the GPS receiver
    /// </summary>
    public delegate void PVTInfoChangedHandler(object sender, BMGPVTInfo updatedInfo);
}
