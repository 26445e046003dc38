/*
 * Wraps a native block-reference feature as a Feature, built either by copying another instance
 * through the Feature copy constructor or by adopting a native pointer with a flag that goes to
 * the base. Both disposal paths call Smite first and put the base Dispose in a finally block, so
 * the base still runs if Smite throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;
namespace DrariDex
{
    #region BlockReferenceFeature

    public class BlockReferenceFeature : Feature
    {

        public BlockReferenceFeature(BlockReferenceFeature other)
            : base((Feature)(other))
        {
        }

        /// <summary>
        /// The pointer is cast through IntPtr to the base feature pointer type, and manage is
        /// marshalled as a one-byte bool and passed on unchanged.
        /// </summary>
        internal unsafe BlockReferenceFeature(IxbeVo.BBlockRefFeature* inner, [MarshalAs(UnmanagedType.U1)] bool manage ) : base((BFeature*)(IntPtr)inner, manage)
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
                    this.Smite();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.Smite();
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
