/*
 * Wraps a native symbol feature as a TextFeature and adds only a pointer-taking constructor and
 * the disposal chain. Unlike TextFeature, it has no copy constructor.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class SymbolFeature : TextFeature
    {
        internal unsafe SymbolFeature(global::IxbeVo.BSymbolFeature* inner, bool manage)
            : base((global::IxbeVo.BTextFeature*)(inner), manage)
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
            // Smite runs through ReleaseOnDispose or ReleaseOnFinalize, and base.Dispose follows
            // in finally so it still runs if Smite throws.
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
