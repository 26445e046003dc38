/*
 * Delegate signature for handlers receiving DeleteClickedEventArgs from a delete click.
 */
using GeographicTrackerLibrary;

namespace GeographicTrackerControls
{
    public delegate void DeleteClickedEventHandler(object sender, DeleteClickedEventArgs e);
}
