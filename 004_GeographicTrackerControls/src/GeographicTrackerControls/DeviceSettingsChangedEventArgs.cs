using GeoTrackNET;

namespace GeographicTrackerControls
{
    /// <summary>
    /// Carries a device whose settings were changed, with the name it had before the change.
    /// </summary>
    public class DeviceSettingsChangedEventArgs : DeviceEventArgs
    {
        private string m_oldName;

        public DeviceSettingsChangedEventArgs(string oldName, BMGGPSDevice device)
            : base(device)
        {
            m_oldName = oldName;
        }

        public string OldName
        {
            get
            {
                return m_oldName;
            }
        }
    }
}
