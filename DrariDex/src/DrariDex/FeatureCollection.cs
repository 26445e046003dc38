namespace DrariDex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using System.Runtime;
    using System.Runtime.ExceptionServices;
    
    using System.Runtime.InteropServices;
    using IxbeVo;
    
    public unsafe abstract partial class FeatureCollection : IEnumerable<Feature>, IDisposable
    {
        /// <summary>
        /// Owned native collection. Enumerators read it through this wrapper, so it must stay alive
        /// while enumerating.
        /// </summary>
        private protected FeatureCollectionNative* m_Inner;

        /// <summary>Releases all resources used by the <see cref="FeatureCollection"/>.</summary>
        ~FeatureCollection() {     
            // The finalizer reaches Smite through DisposeCore.
            DisposeCore();
        }
        
        /// <summary>Implements the IEnumerable interface; supports subsequent "IEnumerator interface", 
        /// which allows for iteration over elements in an array or sequence within a for-each statement.</summary>
        public global::System.Collections.Generic.IEnumerator<Feature> GetEnumerator()
        {
            // A fresh enumerator per call, starting before the first feature. It holds a reference
            // to this collection, not a copy.
            return new FeatureCollection.enumerator(this);
        }
 

        /// <summary>Virtual method allowing for polymorphic invocation of the typed <see cref="GetEnumerator"/>.</summary>
        public virtual global::System.Collections.IEnumerator GetEnumeratorBase()
        {
            // foreach over a FeatureCollection binds to the typed GetEnumerator, so overriding
            // this affects only non-generic callers.
            return GetEnumerator();
        }
        
        /// <summary>Implements the IEnumerable interface; supports sequencing over a collection in a for-each statement.</summary>
        global::System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            // Routed through the virtual method so subclasses can redirect non-generic
            // enumeration.
            return this.GetEnumeratorBase();
        }        /// <summary>Releases resources associated with this <see cref="FeatureCollection"/> instance.</summary>
        /// <summary>
        /// Enumerators created earlier still reference this wrapper after it is disposed.
        /// </summary>
        public void Dispose() {         
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>Managed <see cref="FeatureCollection"/> clean-up code.</summary>
        private void DisposeCore() {
            Smite();
        }

        /// <summary>Performs object clean-up; this code is the same for both the native and managed code paths.</summary>
        protected virtual unsafe void Smite(){
            
                // Local copy keeps the checks and both calls on one pointer value.
                FeatureCollectionNative* m_InnerCopy = m_Inner;
                if(m_InnerCopy != null) {
                    // Must precede delete; the pointer is invalid afterwards.
                    Module1.ili(m_InnerCopy);
                    Module1.delete(m_InnerCopy, 24);
                }
            
            // Always cleared, so repeated release is harmless.
            m_Inner = null;

            // Keeps the wrapper alive until the native calls finish.
            global::System.GC.KeepAlive(this);
        }

        /// <summary>Managed <see cref="FeatureCollection"/> clean-up code.</summary>
        /// <param name="disposing">Indicates if called explicitly.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {                
                DisposeCore();
            } else {
                FinalizeCore();
            }
        }
        
        /// <summary>Finalization clean-up code for <see cref="FeatureCollection"/>.</summary>
        private void FinalizeCore(){
            Smite();
        }

        /// <summary>The features in the order they were added, kept in managed state.</summary>
        private readonly List<Feature> m_Features = new List<Feature>();

        protected FeatureCollection()
        {
        }

        internal FeatureCollection(BFeatureCollection* inner, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool manage)
        {
            m_Inner = (FeatureCollectionNative*)inner;
        }

        internal FeatureCollection(wv* inner)
        {
            m_Inner = (FeatureCollectionNative*)inner;
        }

        public uint Count
        {
            get { return (uint)m_Features.Count; }
        }

        /// <summary>An index past the end throws IndexOutOfRangeException, which the enumerator catches.</summary>
        public Feature this[uint index]
        {
            get
            {
                if (index >= (uint)m_Features.Count)
                {
                    throw new IndexOutOfRangeException();
                }
                return m_Features[(int)index];
            }
        }

        public void Add(Feature feature)
        {
            m_Features.Add(feature);
        }

        /// <summary>The counts of the geometries the features hold now.</summary>
        public GeometryCounts GeometryCounts
        {
            get { return new GeometryCounts(m_Features); }
        }

        /// <summary>Defines a strongly-typed <see cref="FeatureCollection"/>-specific enumerator over the class.</summary>
        public class enumerator : IEnumerator<Feature> {

            /// <summary><inheritdoc /></summary>
            public FeatureCollection colInst;
            
            /// <summary><inheritdoc /></summary>
            public int currentIndex;

            /// <summary>Initializes an instance of the <see cref="FeatureCollection.enumerator"/> type.</summary>
            public enumerator(FeatureCollection myArr) {
                this.colInst = myArr;
                // -1 is before the first feature. Call MoveNext before reading Current.
                this.currentIndex = -1;
            }

            /// <summary>Advances the enumeration to the next element.</summary>
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public virtual bool MoveNext() {
                int index;
                int lastIndex;

                // Count is reread on every call, so the walk tracks the live collection. Example:
                // Count 2 gives lastIndex 1 and indices 0 and 1, then false. Count 0 gives -1, so
                // the first call returns false.
                lastIndex = ((int)colInst.Count - 1);
                index = this.currentIndex;
                if((index < lastIndex)) {
                    this.currentIndex = (index + 1);
                    return true;
                }           
                return false;           
            }            /// <summary>Gets the current value of the iterator. Implicitly, this will return the 
            /// result of <see cref="Feature"/>.</summary>
            public virtual Feature Current{
                get {
                    try {
                        // The index is cast to uint for the indexer. An IndexOutOfRangeException
                        // is written to the console and returned as null.
                        return colInst[ (uint)this.currentIndex];
                    }
                    catch(IndexOutOfRangeException) {
                        global::System.Console.WriteLine("The current item must be accessed within the range of available items");
                        return null;
                    }
                }
            }

            /// <summary>Gets the current value of the iterator. Explicitly, this will return the 
            /// result of <see cref="Feature"/>.</summary>
            object IEnumerator.Current{
                // This path has no catch, so an IndexOutOfRangeException reaches the caller.
                get{ return colInst[(uint)this.currentIndex]; }
            }
            
            /// <summary>Resets the enumeration to its initial position, which is before the first element.</summary>
            public virtual void Reset() {
                
            }
            
            /// <summary>Releases resources associated with this <see cref="FeatureCollection.enumerator"/> instance.</summary>
            protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            }
            
            /// <summary>Releases resources associated with this <see cref="FeatureCollection.enumerator"/> instance.</summary>
            public void Dispose() {         
                // No native resource is held by the enumerator, so Dispose(true) releases nothing.
                Dispose(true);
                global::System.GC.SuppressFinalize(this);
            }
        }
    }
}
