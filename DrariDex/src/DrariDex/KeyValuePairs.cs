namespace DrariDex
{
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class KeyValuePairs : global::DrariDex.IByteStreamable, IDisposable
    {
        /// <summary>
        /// Owned native holder. It is null once released, and every release path checks it before
        /// freeing.
        /// </summary>
        private protected KeyValuesHolder* m_Inner;

        /// <summary>The pairs in the order their keys were first added, kept in managed state.</summary>
        private readonly global::System.Collections.Generic.List<string> m_Keys = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<Variant> m_Values = new global::System.Collections.Generic.List<Variant>();

        protected KeyValuePairs()
        {
        }

        internal KeyValuePairs(BKeyValuePairs* inner, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool manage)
        {
            m_Inner = (KeyValuesHolder*)inner;
        }

        /// <summary>Makes a copy of other's pairs.</summary>
        public KeyValuePairs(KeyValuePairs other)
        {
            DeepCopy(this, other);
        }

        /// <summary>Adds the pair; a key that is already present gets the new value in its place.</summary>
        public void Add(string key, Variant value)
        {
            int index = m_Keys.IndexOf(key);
            if (index < 0)
            {
                m_Keys.Add(key);
                m_Values.Add(value);
            }
            else
            {
                m_Values[index] = value;
            }
        }

        public void Add(string key, string value) { Add(key, new Variant(value)); }
        public void Add(string key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value) { Add(key, new Variant(value)); }
        public void Add(string key, int value) { Add(key, new Variant(value)); }

        /// <summary>The value for the key, or null when the key is not present.</summary>
        public Variant ValueAt(string key)
        {
            int index = m_Keys.IndexOf(key);
            return index < 0 ? null : m_Values[index];
        }

        /// <summary>The GetX(key, defaultValue) overloads give the value converted as Variant.GetValueAsX does, or defaultValue for a key that is not present.</summary>
        public double GetDouble(string key, double defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsDouble(defaultValue); }
        public sbyte GetByte(string key, sbyte defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsByte(defaultValue); }
        public byte GetUnsignedByte(string key, byte defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsUnsignedByte(defaultValue); }
        public short GetShort(string key, short defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsShort(defaultValue); }
        public ushort GetUnsignedShort(string key, ushort defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsUnsignedShort(defaultValue); }
        public int GetInteger(string key, int defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsInteger(defaultValue); }
        public uint GetUnsignedInteger(string key, uint defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsUnsignedInteger(defaultValue); }
        public float GetFloat(string key, float defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsFloat(defaultValue); }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetBoolean(string key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsBoolean(defaultValue); }
        public long GetInteger64(string key, long defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsInteger64(defaultValue); }
        public ulong GetUnsignedInteger64(string key, ulong defaultValue) { Variant value = ValueAt(key); return value == null ? defaultValue : value.GetValueAsUnsignedInteger64(defaultValue); }

        /// <summary>Replaces leftSide's pairs with copies of rightSide's.</summary>
        public static void DeepCopy(KeyValuePairs leftSide, KeyValuePairs rightSide)
        {
            if ((object)leftSide != (object)rightSide)
            {
                leftSide.m_Keys.Clear();
                leftSide.m_Values.Clear();
                for (int i = 0; i < rightSide.m_Keys.Count; i++)
                {
                    leftSide.m_Keys.Add(rightSide.m_Keys[i]);
                    leftSide.m_Values.Add(rightSide.m_Values[i] == null ? null : (Variant)rightSide.m_Values[i].Clone());
                }
            }
        }

        /// <summary>Releases all resources used by the <see cref="KeyValuePairs"/>.</summary>
        ~KeyValuePairs() {     
            // The finalizer calls DisposeCore directly rather than Dispose(false). Both routes end
            // in Smite, so the holder is freed once, by whichever runs first.
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(KeyValuePairs value)
        {
            // This instance is the copy target and value is the source. The static two-argument
            // overload does the work.
            DeepCopy(this, value);
        }

        /// <summary>Retrieves the value for the provided string key as a DOUBLE. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns 0.0 for keys
        /// that cannot be looked up, or a Double value of 0.0.</summary>
        public double GetDouble(string key){ return GetDouble(key, 0.0); }
        /// <summary>Retrieves the value for the provided string key as a byte. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns (sbyte)0 for keys
        /// that cannot be looked up, or a byte value of 0.</summary>
        public sbyte GetByte(string key){ return GetByte(key, (sbyte)0); }
        /// <summary>Retrieves the value for the provided string key as a unsigned byte. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns (byte)0 for keys
        /// that cannot be looked up, or an unsigned byte value of 0.</summary>
        public byte GetUnsignedByte(string key){ return GetUnsignedByte(key, (byte)0); }
        /// <summary>Retrieves the value for the provided string key as a short. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns (short)0 for keys
        /// that cannot be looked up, or a short value of 0.</summary>
        public short GetShort(string key){ return GetShort(key, (short)0); }
        /// <summary>Retrieves the value for the provided string key as a unsigned short. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns (ushort)0 for keys
        /// that cannot be looked up, or an unsigned short value of 0.</summary>
        public ushort GetUnsignedShort(string key){ return GetUnsignedShort(key, (ushort)0); }
        /// <summary>Retrieves the value for the provided string key as a System.Int32. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns 0 for keys
        /// that cannot be looked up, or a System.Int32 value of 0.</summary>
        public int GetInteger(string key){ return GetInteger(key, 0); }
        /// <summary>Retrieves the value for the provided string key as a System.UInt32. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns 0 for keys
        /// that cannot be looked up, or a System.UInt32 value of 0.</summary>
        public uint GetUnsignedInteger(string key){ return GetUnsignedInteger(key, 0); }
        /// <summary>Retrieves the value for the provided string key as a SINGLE. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns 0.0 for keys
        /// that cannot be looked up, or a Single value of 0.0.</summary>
        public float GetFloat(string key){ return GetFloat(key, 0.0f); }
        /// <summary>Retrieves the value for the provided string key as a System.Boolean. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns System.Boolean.FalseValue for keys
        /// that cannot be looked up, or a Boolean value of System.Boolean.FalseValue.</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetBoolean(string key){ return GetBoolean(key, false); }
        /// <summary>Retrieves the value for the provided string key as a System.Int64. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns 0 for keys
        /// that cannot be looked up, or an Integer64 value of 0.</summary>
        public long GetInteger64(string key){ return GetInteger64(key, 0); }
        /// <summary>Retrieves the value for the provided string key as a System.UInt64. This method will
        /// succeed for values assigned as different numeric types as long as they can be safely represented
        /// (losslessly converted) to the return type. This method returns 0 for keys
        /// that cannot be looked up, or an UnsignedInteger64 value of 0.</summary>
        public ulong GetUnsignedInteger64(string key){ return GetUnsignedInteger64(key, 0); }
        
        /// <summary>Releases resources associated with this <see cref="KeyValuePairs"/> instance.</summary>
        public void Dispose() {         
            // Dispose(true) runs before SuppressFinalize. If the release throws, the finalizer
            // stays registered and runs Smite again later.
            Dispose(true);
            // After an explicit release the finalizer is skipped. Smite would find m_Inner null
            // anyway, so this only saves finalization work.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="KeyValuePairs"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Copying to a local lets the null check and both native calls use one pointer
                // value, even though the field is cleared afterwards.
                KeyValuesHolder* m_InnerCopy = m_Inner;
                // Null means the holder was already released or never assigned. A second Dispose,
                // or the finalizer after Dispose, does nothing here.
                if(m_InnerCopy != null) {
                    // This call receives the pointer before delete frees it. Keep this order,
                    // because the pointer is invalid after delete.
                    Module1.jsy(m_InnerCopy);
                    // Frees the holder's memory. Nothing may use m_InnerCopy after this.
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Cleared outside the null check, so the field always ends null and repeated calls to
            // Smite are harmless.
            m_Inner = null;

            // Keeps this wrapper reachable until the native calls above return, so the collector
            // cannot finalize it while its pointer is in use.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="KeyValuePairs"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // disposing is true when called from Dispose(). Both branches reach Smite, so the flag does
            // not change what gets freed.
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="KeyValuePairs"/>.</summary>
        private void FinalizeCore(){
            // Same release as the explicit path.
            Smite();
        }
    }
}
