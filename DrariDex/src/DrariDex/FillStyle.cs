namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class FillStyle : IByteStreamable, ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native fill style. Null after release.
        /// </summary>
        private protected FillStyleNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="FillStyle"/>.</summary>
        ~FillStyle() {     
            // The finalizer ends in the same Smite as Dispose.
            DisposeCore();
        }
        
        /// <summary>Releases resources associated with this <see cref="FillStyle"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Reached only if Dispose(true) returned normally.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="FillStyle"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy keeps the check and both calls on one pointer.
                FillStyleNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Precedes delete, which frees the memory.
                    Module1.jgs(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always null afterwards, so a second release does nothing.
            m_Inner = null;

            // Keeps the wrapper reachable through the native calls above.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="FillStyle"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="FillStyle"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        // A fill style is a native object; copying one is the engine's work.
        public virtual object Clone() {
            throw NativeEngine.Missing("Copying a fill style");
        }
    }
}
