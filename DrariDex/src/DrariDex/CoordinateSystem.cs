namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class CoordinateSystem : IDisposable
    {
        /// <summary>
        /// Owned native record. Null after release.
        /// </summary>
        private protected NativeRecord2* m_Inner;

        /// <summary>The kind, name and identifiers of the system, kept in managed state.</summary>
        private CoordinateSystemType m_Type;
        private string m_Name;
        private Identifier[] m_Identifiers;

        public CoordinateSystem(CoordinateSystemType type, string name, params Identifier[] identifiers)
        {
            m_Type = type;
            m_Name = name;
            m_Identifiers = identifiers;
        }

        public CoordinateSystemType Type
        {
            get { return m_Type; }
        }

        /// <summary>The system's identifier from that authority (compared ignoring case), or null when it has none.</summary>
        public Identifier GetIdentifier(string authority)
        {
            return Array.Find(m_Identifiers, identifier => string.Equals(identifier.Authority, authority, StringComparison.OrdinalIgnoreCase));
        }

        public static void DeepCopy(CoordinateSystem leftSide, CoordinateSystem rightSide)
        {
            leftSide.m_Type = rightSide.m_Type;
            leftSide.m_Name = rightSide.m_Name;
            leftSide.m_Identifiers = Array.ConvertAll(rightSide.m_Identifiers, identifier => (Identifier)identifier.Clone());
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool ValueEquals(CoordinateSystem leftSide, CoordinateSystem rightSide)
        {
            if (leftSide == null || rightSide == null)
            {
                return (object)leftSide == (object)rightSide;
            }
            return leftSide.m_Type == rightSide.m_Type && leftSide.m_Name == rightSide.m_Name && leftSide.m_Identifiers.Length == rightSide.m_Identifiers.Length
                && Array.TrueForAll(leftSide.m_Identifiers, identifier => Identifier.ValueEquals(identifier, rightSide.GetIdentifier(identifier.Authority)));
        }

        /// <summary>Releases all resources used by the <see cref="CoordinateSystem"/>.</summary>
        ~CoordinateSystem() {     
            // The finalizer reaches Smite through DisposeCore.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(CoordinateSystem value)
        {
            // This instance is the copy target; value is the source.
            DeepCopy(this, value);
        }

        /// <summary>Determines if this <see cref="CoordinateSystem"/>'s data is equal to another's.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ValueEquals(CoordinateSystem other)
        {
            // Compares coordinate system data through the static overload, not by reference.
            return ValueEquals(this, other);
        }
        
        /// <summary>Releases resources associated with this <see cref="CoordinateSystem"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Suppresses finalization only after a release that did not throw.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="CoordinateSystem"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy keeps the check and both calls on one pointer value.
                NativeRecord2* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Called before delete; the pointer is invalid afterwards.
                    Module1.ipb(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so a second Dispose or a later finalizer does nothing.
            m_Inner = null;

            // Keeps this wrapper reachable until the native calls finish.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="CoordinateSystem"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                // Both branches call Smite directly, so an override of Smite governs both release
                // paths.
                Smite();
            } else {
                Smite();
            }
        }
        
    }
}
