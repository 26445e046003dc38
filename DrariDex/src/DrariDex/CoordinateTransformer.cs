/*
 * Wraps a native coordinate-transformer object as a LayerProcessor. The internal constructor hands
 * the pointer and the manage flag to the base, Dispose runs Smite before the base disposal, and
 * both DeepCopy overloads end in the exception that NativeEngine.Missing builds.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public abstract class CoordinateTransformer : LayerProcessor
    {
        private void ReleaseOnDispose()
        {
            Smite();
        }

        public virtual void DeepCopy(CoordinateTransformer value)
        {
            DeepCopy(this, value);
        }

        /// <summary>
        /// Every call throws, whatever the arguments, so the instance overload above throws too and
        /// a transformer cannot be copied through this class.
        /// </summary>
        public static void DeepCopy(CoordinateTransformer leftSide, CoordinateTransformer rightSide)
        {
            throw NativeEngine.Missing("Copying a coordinate transformer");
        }

        private void ReleaseOnFinalize()
        {
            Smite();
        }

        protected override void Smite()
        {
            base.Smite();
        }

        /// <summary>
        /// The native pointer is narrowed to the base type for LayerProcessor, and manage is passed
        /// on unchanged.
        /// </summary>
        internal unsafe CoordinateTransformer(global::IxbeVo.BCoordinateTransformer* inner, bool manage)
            : base((global::IxbeVo.BLayerProcessor*)(inner), manage)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The try/finally makes base.Dispose still run when Smite throws, so the base
                // cleanup is not skipped.
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }

            try
            {
                Smite();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
