/*
 * Frees a native avz object held through a pointer when the wrapper is disposed. Both private
 * helpers and both branches of Dispose(bool) end in Smite. Smite releases the object and clears
 * the pointer.
 */
using IxbeVo;
using System;
namespace DrariDex
{
    public class OutputArea : System.IDisposable
    {
        #region Destructor

        /// <summary>
        /// Null once Smite has run; Smite checks it, so a second Dispose skips the native calls.
        /// </summary>
        private protected unsafe avz* m_Inner;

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
            avz* __inner = m_Inner;
            if(__inner != null)
            {
                avz* pointer = __inner;
                Module1.kih(pointer);
                Module1.delete(pointer, 24UL);
            }
            m_Inner = null;
            // Keeps this wrapper reachable until the native release above has finished, so the
            // collector cannot treat it as dead mid-call.
            System.GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                CompleteSmite();
            }
            else
            {
                CompleteDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
