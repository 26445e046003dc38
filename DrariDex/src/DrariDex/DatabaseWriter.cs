/*
 * Wraps a native database-writer pointer as a DataWriter. Opening and writing all come from
 * DataWriter; this class adds only its constructor and the disposal chain.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public abstract class DatabaseWriter : DataWriter
    {
        internal unsafe DatabaseWriter(global::IxbeVo.BDatabaseWriter* inner)
            : base((global::IxbeVo.BDataWriter*)(inner))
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
            // Smite runs first on both the dispose and finalize paths, and base.Dispose sits in
            // finally so it runs even when Smite throws.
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
