using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;
namespace DrariDex
{
    #region Feature

    /// <summary>
    /// Wraps a native feature and inherits metadata handling from MetadataContainer.
    /// </summary>
    public class Feature : MetadataContainer , ITransformable, ICloneable
    {
        internal unsafe Feature(IxbeVo.BFeature* inner, [MarshalAs(UnmanagedType.U1)] bool manage ) : base((BMetadataContainer *)(IntPtr)inner, manage)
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
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Native release happens before base disposal on both paths. The finally block still
            // reaches base.Dispose if Smite throws.
            if (A_0)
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

        /// <summary>
        /// Adds nothing of its own, so the release itself is done by the base class.
        /// </summary>
        protected override void Smite()
        {
            base.Smite();
        }

    }

    #endregion
}
