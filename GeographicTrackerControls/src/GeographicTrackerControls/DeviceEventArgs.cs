/*
 * Holds one GPS device reference, set in the constructor and exposed read-only through Device.
 */
using GeoTrackNET;

namespace GeographicTrackerControls
{
    public class DeviceEventArgs
    {
        private BMGGPSDevice m_device;

        public DeviceEventArgs(BMGGPSDevice device)
        {
            m_device = device;
        }

        public BMGGPSDevice Device
        {
            get
            {
                return m_device;
            }
        }
    }
}
