namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe class BlockDefinitions : IDisposable
    {
        /// <summary>
        /// Owned native definition set. Null after release.
        /// </summary>
        private protected BlockDefinitionsNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="BlockDefinitions"/>.</summary>
        ~BlockDefinitions() {     
            // The finalizer reaches the same Smite as Dispose.
            DisposeCore();
        }
        
        /// <summary>Releases resources associated with this <see cref="BlockDefinitions"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Only reached if Dispose(true) did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="BlockDefinitions"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy keeps the check and both calls on one pointer.
                BlockDefinitionsNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Runs before delete, which frees the memory.
                    Module1.ilv(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so repeated release is harmless.
            m_Inner = null;

            // Holds the wrapper alive until the native calls return.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="BlockDefinitions"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                // Both branches release identically, so the flag has no effect on what is freed.
                Smite();
            } else {
                Smite();
            }
        }
        
    }
}
