/*
 * Wraps a native external-reference feature as a Feature. Its copy constructor defers to
 * Feature's, and its disposal runs Smite before the base cleanup.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class ExternalReferenceFeature : Feature
    {
        internal unsafe ExternalReferenceFeature(global::IxbeVo.BExternalRefFeature* inner, bool manage)
            : base((global::IxbeVo.BFeature*)(inner), manage)
        {
        }

        /// <summary>
        /// Copying is whatever Feature's copy constructor does, since this class adds no state of
        /// its own to copy.
        /// </summary>
        public ExternalReferenceFeature(ExternalReferenceFeature other)
            : base(other)
        {
        }

        private void ReleaseOnDispose()
        {
            Smite();
        }

        private void ReleaseOnFinalize()
        {
            Smite();
        }

        protected override void Smite()
        {
            base.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // finally keeps base.Dispose running even when Smite throws.
            if (disposing)
            {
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
