namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class BlockDefinition : IDisposable
    {
        /// <summary>
        /// Owned native block definition. Null after release.
        /// </summary>
        private protected BlockDefinitionNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="BlockDefinition"/>.</summary>
        ~BlockDefinition() {     
            // The finalizer uses DisposeCore, which calls the same Smite that Dispose(bool) calls.
            DisposeCore();
        }
        

        /// <summary>Determines if this <see cref="BlockDefinition"/>'s data is equal to another's.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ValueEquals(BlockDefinition other)
        {
            // Compares definition data through the static overload, not by reference.
            return ValueEquals(this, other);
        }
        
        /// <summary>Releases resources associated with this <see cref="BlockDefinition"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Reached only if Dispose(true) returned normally.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="BlockDefinition"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // One pointer value serves the check and both calls.
                BlockDefinitionNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Called before delete; the pointer is invalid afterwards.
                    Module1.ile(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared unconditionally, so a second release does nothing.
            m_Inner = null;

            // Keeps this wrapper reachable through the native calls.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="BlockDefinition"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                // Both branches call Smite directly. An override of Smite changes explicit and
                // finalizer-time release alike.
                Smite();
            } else {
                Smite();
            }
        }
        

        // A block definition is a native object; comparing one is the engine's work.
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValueEquals(BlockDefinition leftSide, BlockDefinition rightSide) {
            throw NativeEngine.Missing("Comparing block definitions");
        }
    }
}
