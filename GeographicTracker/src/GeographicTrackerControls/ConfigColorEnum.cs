namespace GeographicTrackerControls
{
    /// <summary>
    /// Identifies the configurable colors used by the application
    /// </summary>
    public enum ConfigColorEnum
    {
        /// <summary>
        /// Strong GDOP
        /// </summary>
        StrongDOP,

        /// <summary>
        /// Weak GDOP
        /// </summary>
        WeakDOP,

        /// <summary>
        /// Low GDOP
        /// </summary>
        MinDOP,

        /// <summary>
        /// Gradient Begin
        /// </summary>
        AppGradientBegin,

        /// <summary>
        /// Gradient End
        /// </summary>
        AppGradientEnd,

        /// <summary>
        /// Active device
        /// </summary>
        ActiveDevice,

        /// <summary>
        /// Inactive device
        /// </summary>
        InactiveDevice,

        /// <summary>
        /// Communication error
        /// </summary>
        CommError,

        /// <summary>
        /// Device error
        /// </summary>
        DeviceError,

        /// <summary>
        /// Border
        /// </summary>
        SelectedDeviceBorder,

        /// <summary>
        /// Border highlight
        /// </summary>
        SelectedDeviceBorderHighlight,
    }
}
