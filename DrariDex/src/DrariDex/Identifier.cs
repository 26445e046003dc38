namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class Identifier : ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native identifier. Null after release.
        /// </summary>
        private protected IdentifierHolder* m_Inner;

        /// <summary>The authority (such as "GC" or "EPSG") and its code, kept in managed state.</summary>
        private string m_Authority;
        private string m_Code;

        public Identifier(string authority, string code)
        {
            m_Authority = authority;
            m_Code = code;
        }

        public string Authority
        {
            get { return m_Authority; }
        }

        public string Code
        {
            get { return m_Code; }
        }

        public virtual object Clone()
        {
            return new Identifier(m_Authority, m_Code);
        }

        public static void DeepCopy(Identifier leftSide, Identifier rightSide)
        {
            leftSide.m_Authority = rightSide.m_Authority;
            leftSide.m_Code = rightSide.m_Code;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValueEquals(Identifier leftSide, Identifier rightSide)
        {
            if (leftSide == null || rightSide == null)
            {
                return (object)leftSide == (object)rightSide;
            }
            return leftSide.m_Authority == rightSide.m_Authority && leftSide.m_Code == rightSide.m_Code;
        }

        /// <summary>Releases all resources used by the <see cref="Identifier"/>.</summary>
        ~Identifier() {     
            // Finalizer path. It ends in the same Smite as Dispose.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(Identifier value)
        {
            // This instance receives the copy; value is the source.
            DeepCopy(this, value);
        }

        /// <summary>Determines if this <see cref="Identifier"/>'s data is equal to another's.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ValueEquals(Identifier other)
        {
            // Compares identifier data through the static overload, not by reference.
            return ValueEquals(this, other);
        }
        
        /// <summary>Releases resources associated with this <see cref="Identifier"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Only reached if Dispose(true) did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="Identifier"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // One pointer value serves the null check and both calls.
                IdentifierHolder* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Must run before delete, which frees the memory.
                    Module1.iph(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared unconditionally, so Smite can run again harmlessly.
            m_Inner = null;

            // Prevents collection of the wrapper before the native calls return.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="Identifier"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                // Both branches lead to Smite, so the flag does not change what gets freed.
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="Identifier"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }
    }
}
