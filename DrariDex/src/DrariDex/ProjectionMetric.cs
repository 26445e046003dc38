/*
 * Frees a native bdv object on disposal. Smite runs lfc on the pointer, passes it to
 * Module1.delete and sets the field to null. Both branches of Dispose(bool) call Smite directly.
 */
using IxbeVo;
using System;
namespace DrariDex
{

    /// <summary>  Wrapper class for IxbeVo.ProjectionMetric </summary>
    public class ProjectionMetric: System.IDisposable
    {
        #region Destructor

        /// <summary>
        /// Becomes null after the first Smite, so disposing twice does not free the native object
        /// twice.
        /// </summary>
        private protected unsafe bdv* m_Inner;

        #endregion

        #region Methods and Operators

        private void CompleteSmite()
        {
            Smite();
        }

        private void CompleteDispose()
        {
            Smite();
        }

        /// <summary> Releases unmanaged memory and calls destructor </summary>
        protected virtual unsafe void Smite()
        {
            bdv* __inner = m_Inner;
            if(__inner != null)
            {
                bdv* pointer = __inner;
                Module1.lfc(pointer);
                Module1.delete(pointer, 24UL);
            }
            m_Inner = null;
            System.GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                Smite();
            }
            else
            {
                Smite();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Skipping finalization is sound here because Dispose(true) above has already freed
            // the native object and nulled the field.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
