/*
 * Delegate signature for handlers told of changed device settings via
 * DeviceSettingsChangedEventArgs.
 */
namespace GeographicTrackerControls
{
    public delegate void DeviceSettingsChangedEventHandler(object sender, DeviceSettingsChangedEventArgs e);
}
