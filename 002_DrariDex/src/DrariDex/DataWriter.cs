using System.Runtime.ExceptionServices;

namespace DrariDex
{
    /// <summary>
    /// Writer wrapper. It has no native state of its own, so Smite only passes the release on to
    /// DataManager.
    /// </summary>
    public class DataWriter : DataManager
    {
        private void ReleaseOnDispose()
        {
            Smite();
        }

        internal unsafe DataWriter(global::IxbeVo.BDataWriter* inner)
            : base((global::IxbeVo.BDataManager*)(inner))
        {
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
        /// True means an explicit Dispose and false means the finalizer. In both cases the base
        /// Dispose runs in the finally block, even if Smite throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            if (A_0)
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
