/*
 * Wraps a native database-reader pointer as a DataReader. Opening and reading come from
 * DataReader; this class adds no members beyond its constructor and the shared disposal steps.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public abstract class DatabaseReader : DataReader
    {
        private void ReleaseOnDispose()
        {
            Smite();
        }

        internal unsafe DatabaseReader(global::IxbeVo.BDatabaseReader* inner)
            : base((global::IxbeVo.BDataReader*)(inner))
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

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On both paths Smite runs first and base.Dispose follows in a finally block, so the
            // base still disposes if Smite throws.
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
