namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class Color : IByteStreamable, ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native colour. Null after release.
        /// </summary>
        private protected ColorNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="Color"/>.</summary>
        ~Color() {     
            // Finalizer path. It reaches Smite through DisposeCore.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(Color value)
        {
            // This instance is the copy target; value is the source.
            DeepCopy(this, value);
        }

        /// <summary>Determines if this <see cref="Color"/>'s data is equal to another's.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ValueEquals(Color other)
        {
            // Compares colour data through the static overload, not by reference.
            return ValueEquals(this, other);
        }
        
        /// <summary>Releases resources associated with this <see cref="Color"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Only reached if Dispose(true) did not throw. Otherwise the finalizer still runs.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="Color"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy so the null check and both native calls use one pointer value.
                ColorNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Called before delete, which frees the memory this call uses.
                    Module1.ios(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so repeated release is harmless.
            m_Inner = null;

            // Keeps this wrapper alive until the native calls finish.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="Color"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="Color"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        // A color is a native object; copying or comparing one is the engine's work.
        public virtual object Clone() {
            throw NativeEngine.Missing("Copying a color");
        }

        public static void DeepCopy(Color leftSide, Color rightSide) {
            throw NativeEngine.Missing("Copying a color");
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValueEquals(Color leftSide, Color rightSide) {
            throw NativeEngine.Missing("Comparing colors");
        }
    }
}
