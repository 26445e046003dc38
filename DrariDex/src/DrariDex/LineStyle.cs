namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class LineStyle : IByteStreamable, ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native line style. Null after release.
        /// </summary>
        private protected LineStyleNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="LineStyle"/>.</summary>
        ~LineStyle() {     
            // The finalizer uses the same Smite as Dispose.
            DisposeCore();
        }
        

        /// <summary>Determines if this <see cref="LineStyle"/>'s data is equal to another's.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ValueEquals(LineStyle other)
        {
            // Compares style data through the static overload, not by reference.
            return ValueEquals(this, other);
        }
        
        /// <summary>Releases resources associated with this <see cref="LineStyle"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Suppresses finalization only after a release that did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="LineStyle"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // One pointer value serves the check and both calls.
                LineStyleNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Must run before delete; the pointer is invalid after it.
                    Module1.kbw(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared unconditionally, so Smite can be called again safely.
            m_Inner = null;

            // Prevents this wrapper from being collected before the native calls return.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="LineStyle"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="LineStyle"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        // A line style is a native object; copying or comparing one is the engine's work.
        public virtual object Clone() {
            throw NativeEngine.Missing("Copying a line style");
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValueEquals(LineStyle leftSide, LineStyle rightSide) {
            throw NativeEngine.Missing("Comparing line styles");
        }
    }
}
