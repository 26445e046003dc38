/*
 * Wraps a native multiline-text feature as a TextFeature. The internal constructor narrows the
 * pointer and the copy constructor defers to TextFeature's. Dispose goes through ReleaseOnDispose
 * or ReleaseOnFinalize, and both of them call Smite.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class MultilineTextFeature : TextFeature
    {
        internal unsafe MultilineTextFeature(global::IxbeVo.BMultilineTextFeature* inner, bool manage)
            : base((global::IxbeVo.BTextFeature*)(inner), manage)
        {
        }

        public MultilineTextFeature(MultilineTextFeature other)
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
            // Either path calls Smite through its helper and then base.Dispose in finally, so the
            // base disposes even if Smite throws.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }

            try
            {
                ReleaseOnFinalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
