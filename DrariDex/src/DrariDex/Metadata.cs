/*
 * Wraps a native metadata pointer as KeyValuePairs and adds copying. The copy constructor and
 * Clone go through the KeyValuePairs copy constructor, while both DeepCopy forms hand the pair to
 * KeyValuePairs.DeepCopy. Disposal calls Smite through the release helpers, and the base Dispose
 * then runs in a finally block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;
namespace DrariDex
{
    #region Metadata / KeyValuePairs

    public class Metadata : KeyValuePairs , ICloneable
    {
        internal unsafe Metadata(IxbeVo.BMetadata* inner, [MarshalAs(UnmanagedType.U1)] bool manage ) : base((BKeyValuePairs*)(IntPtr)inner, manage)
        {
        }

        public Metadata(Metadata other) : base((KeyValuePairs)(other))
        {
        }

        public virtual object Clone()
        {
            return new Metadata(this);
        }

        private void ReleaseManaged()
        {
            this.Smite();
        }

        public virtual void DeepCopy(Metadata value)
        {
            // Skips the copy when value is this same object, so copying an instance onto itself
            // does nothing. The casts to object make this a reference test even if equality
            // operators are overloaded.
            if ((object)this != (object)value)
            {
                KeyValuePairs.DeepCopy((KeyValuePairs)(this), (KeyValuePairs)(value));
            }
        }

        public static void DeepCopy(Metadata leftSide, Metadata rightSide)
        {
            // Same reference guard as the instance form. Two nulls count as the same and skip the
            // call, while two distinct objects with equal contents are still copied.
            if ((object)leftSide != (object)rightSide)
            {
                KeyValuePairs.DeepCopy((KeyValuePairs)(leftSide), (KeyValuePairs)(rightSide));
            }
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

    }

    #endregion
}
