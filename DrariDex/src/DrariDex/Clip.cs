namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;using IxbeVo;

    
    using System.Runtime.InteropServices;
    
    public unsafe partial class Clip : ITransformable, ICloneable, global::DrariDex.IByteStreamable, IDisposable
    {
        /// <summary>
        /// Owned native clip. Null after release.
        /// </summary>
        private protected ClipNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="Clip"/>.</summary>
        ~Clip() {     
            // The finalizer ends in Smite through DisposeCore.
            DisposeCore();
        }
        
        /// <summary>Releases resources associated with this <see cref="Clip"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Suppresses finalization only after a release that did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="Clip"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // One pointer value for the check and both calls.
                ClipNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Must precede delete; the pointer is invalid after it.
                    Module1.inz(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared unconditionally, so a second Dispose or the finalizer does nothing.
            m_Inner = null;

            // Keeps this wrapper reachable until the native calls finish.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="Clip"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                // Both branches call Smite, so explicit and finalizer release behave the same.
                Smite();
            } else {
                Smite();
            }
        }
        

        // A clip is a native object; copying one is the engine's work.
        public virtual object Clone() {
            throw NativeEngine.Missing("Copying a clip");
        }
    }
}
