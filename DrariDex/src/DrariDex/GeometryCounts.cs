namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    /// <summary>
    /// Sealed, so Smite and Dispose(bool) are not virtual and no subclass can extend the release.
    /// </summary>
    public sealed unsafe class GeometryCounts : IDisposable
    {
        /// <summary>
        /// In a sealed class, private protected is effectively private.
        /// </summary>
        private protected GeometryCountsHolder* m_Inner;

        /// <summary>The number of features that hold a geometry, kept in managed state.</summary>
        private uint m_TotalCount;

        internal GeometryCounts(global::System.Collections.Generic.IEnumerable<Feature> features)
        {
            foreach (Feature feature in features)
            {
                if (feature.HasGeometry)
                {
                    m_TotalCount++;
                }
            }
        }

        public uint TotalCount
        {
            get { return m_TotalCount; }
        }

        /// <summary>Releases all resources used by the <see cref="GeometryCounts"/>.</summary>
        ~GeometryCounts() {     
            // Finalizer path. It ends in Smite like Dispose.
            DisposeCore();
        }
        
        /// <summary>Releases resources associated with this <see cref="GeometryCounts"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Only reached if Dispose(true) did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="GeometryCounts"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected unsafe void Smite(){
            
                // One pointer value for the check and both calls.
                GeometryCountsHolder* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Runs before delete, which frees the memory.
                    Module1.jek(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so a second Dispose or the finalizer does nothing.
            m_Inner = null;

            // Keeps this wrapper reachable until the native calls return.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="GeometryCounts"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="GeometryCounts"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }
    }
}
