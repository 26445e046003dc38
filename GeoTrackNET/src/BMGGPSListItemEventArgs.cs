#region Using directives

using System;
using System.Runtime.InteropServices;

#endregion

namespace GeoTrackNET
{
    /// <summary>
    /// Collection of information passed to event receivers by event raisers.</summary>
    /// <remarks>
    /// It is created when forms firing events have cause to be told something
    /// externally happened, such as "This device was chosen."
    /// </remarks>
    public class BMGGPSListItemEventArgs : System.EventArgs, IDisposable
    {

        /// <summary>
        /// Assigned only in the constructor, so handlers all see the same device.
        /// </summary>
        private BMGGPSDevice m_device;

        /// <summary>
        /// standard - create an instance of the class.  These are created by the callers as they need to send events
        /// </summary>
        public BMGGPSListItemEventArgs(BMGGPSDevice device)
        {
            // Null is not rejected here; Device then returns null.
            m_device = device;
        }

        private void xs()
        {
        }

        /// <summary>
        /// public accessor for returning the device object
        /// </summary>
        public BMGGPSDevice Device
        {
            get { return m_device; }
        }

        /// <summary>
        /// Releases resources held by this instance.
        /// </summary>
        /// <param name="e">True when called from Dispose().</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool e)
        {
        }

        /// <summary>
        /// Disposes the instance and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            // Routes through the virtual overload so a derived class can release its own
            // resources; this class holds nothing to free.
            Dispose(true);
            // Stops any finalizer a derived class adds from running again once Dispose has been
            // called.
            GC.SuppressFinalize(this);
        }


    }
}
