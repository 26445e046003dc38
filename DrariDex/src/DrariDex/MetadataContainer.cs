namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe abstract partial class MetadataContainer : IByteStreamable, IDisposable
    {
        /// <summary>
        /// private protected: only derived types in this assembly can reach the pointer. Since the
        /// class is abstract, every instance is such a subclass.
        /// </summary>
        private protected MetadataContainerNative* m_Inner;

        /// <summary>Makes a container whose data is kept in managed state.</summary>
        protected MetadataContainer()
        {
        }

        internal MetadataContainer(BMetadataContainer* inner, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool manage)
        {
            m_Inner = (MetadataContainerNative*)inner;
        }

        /// <summary>Releases all resources used by the <see cref="MetadataContainer"/>.</summary>
        ~MetadataContainer() {     
            // The finalizer goes through DisposeCore to Smite, so it frees the same holder that
            // Dispose would.
            DisposeCore();
        }
        
        /// <summary>Releases resources associated with this <see cref="MetadataContainer"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Runs only after Dispose(true) returns. A throwing release leaves the finalizer
            // registered.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="MetadataContainer"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy so the checks and both calls act on one pointer value.
                MetadataContainerNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Must precede delete; the pointer is invalid afterwards.
                    Module1.jdy(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so a second Dispose or a later finalizer finds nothing to free.
            m_Inner = null;

            // Holds the wrapper alive until the native calls finish.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="MetadataContainer"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="MetadataContainer"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }
    }
}
