namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class NamedAttribute : IByteStreamable, ICloneable, IDisposable
    {
        /// <summary>
        /// Owned native attribute. Null after release.
        /// </summary>
        private protected NamedAttributeNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="NamedAttribute"/>.</summary>
        ~NamedAttribute() {     
            // Finalizer path. It ends in the same Smite as Dispose.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(NamedAttribute value)
        {
            // This instance receives the copy; value is the source.
            DeepCopy(this, value);
        }

        /// <summary>Determines if this <see cref="NamedAttribute"/>'s data is equal to another's.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ValueEquals(NamedAttribute other)
        {
            // Compares data through the static overload, not by reference.
            return ValueEquals(this, other);
        }
        
        /// <summary>Releases resources associated with this <see cref="NamedAttribute"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Only reached if Dispose(true) did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="NamedAttribute"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // One pointer value is used for the check and both calls, even though the field is
                // cleared below.
                NamedAttributeNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Called before delete; the order matters because delete frees the memory.
                    Module1.khr(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared unconditionally, making repeated release calls harmless.
            m_Inner = null;

            // Prevents collection of this wrapper before the native calls above complete.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="NamedAttribute"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="NamedAttribute"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        /// <summary>The attribute's name and value, kept in managed state.</summary>
        private string m_Name;
        private Variant m_Value;

        /// <summary>Creates an attribute holding the given variant itself, not a copy.</summary>
        public NamedAttribute(string name, Variant value)
        {
            m_Name = name;
            m_Value = value;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public Variant Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public virtual object Clone()
        {
            NamedAttribute attribute = new NamedAttribute(null, null);
            DeepCopy(attribute, this);
            return attribute;
        }

        /// <summary>Copies rightSide's name and a copy of its value into leftSide.</summary>
        public static void DeepCopy(NamedAttribute leftSide, NamedAttribute rightSide)
        {
            leftSide.m_Name = rightSide.m_Name;
            leftSide.m_Value = rightSide.m_Value == null ? null : (Variant)rightSide.m_Value.Clone();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValueEquals(NamedAttribute leftSide, NamedAttribute rightSide)
        {
            if (leftSide == null || rightSide == null)
            {
                return (object)leftSide == (object)rightSide;
            }
            return leftSide.m_Name == rightSide.m_Name && Variant.ValueEquals(leftSide.m_Value, rightSide.m_Value);
        }
    }
}
