namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class Rendition : IByteStreamable, ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native rendition. Null after release.
        /// </summary>
        private protected RenditionNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="Rendition"/>.</summary>
        ~Rendition() {     
            // Finalizer path through DisposeCore to Smite.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(Rendition value)
        {
            // This instance receives the copy; value is the source.
            DeepCopy(this, value);
        }

        /// <summary>Releases resources associated with this <see cref="Rendition"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Skips finalization once Dispose(true) has returned.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="Rendition"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy so the check and both calls share one pointer value.
                RenditionNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Called before delete; afterwards the pointer is invalid.
                    Module1.ibq(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared unconditionally, so later calls find nothing to free.
            m_Inner = null;

            // Holds the wrapper alive until the native calls complete.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="Rendition"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="Rendition"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        // A rendition is a native object; copying one is the engine's work.
        public virtual object Clone() {
            throw NativeEngine.Missing("Copying a rendition");
        }

        public static void DeepCopy(Rendition leftSide, Rendition rightSide) {
            throw NativeEngine.Missing("Copying a rendition");
        }
    }
}
