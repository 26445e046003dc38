namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class ClipManager : ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native clip manager. Null after release.
        /// </summary>
        private protected ClipManagerNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="ClipManager"/>.</summary>
        ~ClipManager() {     
            // The finalizer reaches Smite through DisposeCore.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(ClipManager value)
        {
            // This instance is the copy target; value is the source.
            DeepCopy(this, value);
        }
        
        /// <summary>Releases resources associated with this <see cref="ClipManager"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Reached only if Dispose(true) returned normally.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="ClipManager"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy keeps the check and both calls on one pointer value.
                ClipManagerNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Called before delete; afterwards the pointer is invalid.
                    Module1.iok(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so a repeated release does nothing.
            m_Inner = null;

            // Keeps the wrapper alive until the native calls complete.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="ClipManager"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                // Both branches run the same release, so the flag does not change what is freed.
                Smite();
            } else {
                Smite();
            }
        }
        

        // A clip manager is a native object; copying one is the engine's work.
        public virtual object Clone() {
            throw NativeEngine.Missing("Copying a clip manager");
        }

        public static void DeepCopy(ClipManager leftSide, ClipManager rightSide) {
            throw NativeEngine.Missing("Copying a clip manager");
        }
    }
}
