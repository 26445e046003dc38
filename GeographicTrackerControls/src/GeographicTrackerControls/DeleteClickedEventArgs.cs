/*
 * Event data that carries the integer ID of the item whose delete was clicked.
 */
using System;

namespace GeographicTrackerControls
{
    public class DeleteClickedEventArgs : EventArgs
    {
        private int m_id;

        public DeleteClickedEventArgs(int id)
        {
            m_id = id;
        }

        public int ID
        {
            get { return m_id; }
        }
    }
}
