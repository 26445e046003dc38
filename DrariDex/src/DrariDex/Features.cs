/*
 * Holds a list of Feature objects on top of FeatureCollection. It can wrap a native features
 * pointer, wrap another native handle type, or start empty. Clone builds a new empty Features and
 * adds each item's clone in index order, from 0 to Count - 1. Disposal calls Smite through the
 * release helpers, and the base Dispose then runs in a finally block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;
namespace DrariDex
{
    #region Features

    public class Features : FeatureCollection, ITransformable, ICloneable
    {
        internal unsafe Features(IxbeVo.BFeatures* inner, [MarshalAs(UnmanagedType.U1)] bool manage ) : base((BFeatureCollection*)(IntPtr)inner, manage)
        {
        }

        internal unsafe Features(IxbeVo.wv* inner ) : base(inner)
        {
        }

        private void ReleaseManaged()
        {
            this.Smite();
        }

        private void ReleaseUnmanaged()
        {
            this.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        protected override void Smite()
        {
            base.Smite();
        }

        public Features()
        {
        }

        public virtual object Clone()
        {
            Features features = new Features();
            for (uint i = 0; i < Count; i++)
            {
                // The cast is needed because Clone returns object. An item keeps its subclass type
                // only if that subclass overrides Clone.
                features.Add((Feature)this[i].Clone());
            }
            return features;
        }
    }

    #endregion
}
