using GeoTrackNET;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Carries a device whose settings were changed. Nothing reads the name it had before, so
    /// oldName is not kept.
    /// </summary>
    public class DeviceSettingsChangedEventArgs : DeviceEventArgs
    {
        public DeviceSettingsChangedEventArgs(string oldName, BMGGPSDevice device)
            : base(device)
        {
        }
    }
}
