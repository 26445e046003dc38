namespace DrariDex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe partial class NamedAttributes : IByteStreamable, ICloneable, IEnumerable<NamedAttribute>, IDisposable
    {
        /// <summary>
        /// Owned native container. Null after release, and enumerators read it through this
        /// wrapper.
        /// </summary>
        private protected NamedAttributesNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="NamedAttributes"/>.</summary>
        ~NamedAttributes() {     
            DisposeCore();
        }
        
        /// <summary>Performs a deep copy of the provided source object.</summary>
        public virtual void DeepCopy(NamedAttributes value)
        {
            // This instance is the target; value is the source.
            DeepCopy(this, value);
        }


        /// <summary>Returns the <see cref="Variant"/> value associated with the provided key.</summary>
        public Variant ValueAt(string name) { return ValueAt(name, true); }        /// <summary>Determines if the attribute container contains a value assigned to the provided string.</summary>
        /// <summary>
        /// The second argument is fixed to false here. Use the two-argument overload to pass
        /// another value. The result is marshalled as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool HasAttribute(string name){ return HasAttribute(name, false); }

        /// <summary>Implements the IEnumerable interface; supports subsequent "IEnumerator interface", 
        /// which allows for iteration over elements in an array or sequence within a for-each statement.</summary>
        public global::System.Collections.Generic.IEnumerator<NamedAttribute> GetEnumerator()
        {
            // Each call creates a fresh enumerator positioned before the first element. It keeps a
            // reference to this collection, not a copy.
            return new NamedAttributes.enumerator(this);
        }

        /// <summary>Virtual method allowing for polymorphic invocation of the typed <see cref="GetEnumerator"/>.</summary>
        public virtual global::System.Collections.IEnumerator GetEnumeratorBase()
        {
            // foreach over a NamedAttributes variable binds to the public typed GetEnumerator. An
            // override here changes only non-generic enumeration.
            return GetEnumerator();
        }
        
        /// <summary>Implements the IEnumerable interface; supports sequencing over a collection in a for-each statement.</summary>
        global::System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            // Routed through the virtual method, so subclasses can redirect non-generic
            // enumeration.
            return this.GetEnumeratorBase();
        }
        
        /// <summary>Releases resources associated with this <see cref="NamedAttributes"/> instance.</summary>
        public void Dispose() {         
            Dispose(true);
            // Skips finalization once the native container has been freed.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="NamedAttributes"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy keeps the checks and both native calls on one pointer value.
                NamedAttributesNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Runs before delete; the pointer is invalid afterwards.
                    Module1.jdx(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so a second Dispose or a later finalizer does nothing.
            m_Inner = null;

            // Keeps this wrapper reachable until the native calls return.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="NamedAttributes"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="NamedAttributes"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        /// <summary>The attributes in the order they were added.</summary>
        private readonly List<NamedAttribute> m_Attributes = new List<NamedAttribute>();

        public NamedAttributes()
        {
        }

        public uint Count
        {
            get { return (uint)m_Attributes.Count; }
        }

        /// <summary>An index past the end throws IndexOutOfRangeException, which the enumerator catches.</summary>
        public NamedAttribute this[uint index]
        {
            get
            {
                if (index >= (uint)m_Attributes.Count)
                {
                    throw new IndexOutOfRangeException();
                }
                return m_Attributes[(int)index];
            }
        }

        public void Add(NamedAttribute attribute)
        {
            m_Attributes.Add(attribute);
        }

        public void Add(string name, Variant value)
        {
            m_Attributes.Add(new NamedAttribute(name, value));
        }

        /// <summary>The value of the first attribute with that name, or null when there is none.</summary>
        public Variant ValueAt(string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool caseSensitive)
        {
            NamedAttribute attribute = m_Attributes.Find(a => string.Equals(a.Name, name, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));
            return attribute == null ? null : attribute.Value;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool HasAttribute(string name, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ignoreCase)
        {
            return m_Attributes.Exists(a => string.Equals(a.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
        }

        public virtual object Clone()
        {
            NamedAttributes attributes = new NamedAttributes();
            DeepCopy(attributes, this);
            return attributes;
        }

        /// <summary>Replaces leftSide's attributes with copies of rightSide's.</summary>
        public static void DeepCopy(NamedAttributes leftSide, NamedAttributes rightSide)
        {
            if ((object)leftSide != (object)rightSide)
            {
                leftSide.m_Attributes.Clear();
                foreach (NamedAttribute attribute in rightSide.m_Attributes)
                {
                    leftSide.m_Attributes.Add((NamedAttribute)attribute.Clone());
                }
            }
        }
        /// <summary>Defines a strongly-typed <see cref="NamedAttributes"/>-specific enumerator over the class.</summary>
        public class enumerator : IEnumerator<NamedAttribute> {

            /// <summary><inheritdoc /></summary>
            public NamedAttributes colInst;
            
            /// <summary><inheritdoc /></summary>
            public int currentIndex;

            /// <summary>Initializes an instance of the <see cref="NamedAttributes.enumerator"/> type.</summary>
            public enumerator(NamedAttributes myArr) {
                this.colInst = myArr;
                // -1 sits before the first element. MoveNext must succeed before Current is read.
                this.currentIndex = -1;
            }

            /// <summary>Advances the enumeration to the next element.</summary>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public virtual bool MoveNext() {
                int index;
                int lastIndex;

                // Count is reread on every call, so the walk follows the live collection, not a
                // snapshot. Example: Count 3 gives lastIndex 2 and indices 0, 1, 2, then false.
                // Count 0 gives -1, so the first call returns false.
                lastIndex = ((int)colInst.Count - 1);
                index = this.currentIndex;
                if((index < lastIndex)) {
                    this.currentIndex = (index + 1);
                    return true;
                }           
                return false;           
            }            /// <summary>Gets the current value of the iterator. Implicitly, this will return the 
            /// result of <see cref="NamedAttribute"/>.</summary>
            public virtual NamedAttribute Current{
                get {
                    try {
                        // The index is cast to uint for the indexer. An IndexOutOfRangeException
                        // from it is written to the console and turned into null.
                        return colInst[ (uint)this.currentIndex];
                    }
                    catch(IndexOutOfRangeException) {
                        global::System.Console.WriteLine("The current item must be accessed within the range of available items");
                        return null;
                    }
                }
            }

            /// <summary>Gets the current value of the iterator. Explicitly, this will return the 
            /// result of <see cref="NamedAttribute"/>.</summary>
            object IEnumerator.Current{
                // Unlike the typed Current, this path does not catch IndexOutOfRangeException, so
                // the exception reaches the caller.
                get{ return colInst[(uint)this.currentIndex]; }
            }
            
            /// <summary>Resets the enumeration to its initial position, which is before the first element.</summary>
            public virtual void Reset() {
                
            }
            
            /// <summary>Releases resources associated with this <see cref="NamedAttributes.enumerator"/> instance.</summary>
            protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            }
            
            /// <summary>Releases resources associated with this <see cref="NamedAttributes.enumerator"/> instance.</summary>
            public void Dispose() {         
                // The enumerator holds no native resource, so Dispose(true) has nothing to
                // release.
                Dispose(true);
                global::System.GC.SuppressFinalize(this);
            }
        }
    }
}
