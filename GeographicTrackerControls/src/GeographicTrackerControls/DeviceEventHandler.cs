/*
 * Delegate signature for device events, passing the sender and DeviceEventArgs.
 */
namespace GeographicTrackerControls
{
    public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);
}
