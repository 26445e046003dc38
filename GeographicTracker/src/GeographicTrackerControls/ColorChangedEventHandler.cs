namespace GeographicTrackerControls
{
    /// <summary>
    /// The color changed event handler method definition
    /// </summary>
    /// <param name="sender">The object that published the color change event</param>
    /// <param name="color">The color setting that was changed</param>
    public delegate void ColorChangedEventHandler(object sender, ConfigColorEnum color);
}
