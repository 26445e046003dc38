/*
 * Wraps a native text feature as a Feature and is the base of MultilineTextFeature and
 * SymbolFeature. It adds a copy constructor that defers to Feature's and the disposal chain that
 * calls Smite before the base cleanup.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class TextFeature : Feature
    {
        internal unsafe TextFeature(global::IxbeVo.BTextFeature* inner, bool manage)
            : base((global::IxbeVo.BFeature*)(inner), manage)
        {
        }

        public TextFeature(TextFeature other)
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
            // The helper calls Smite, and finally keeps base.Dispose running if it throws, on both
            // the dispose and finalize paths.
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
