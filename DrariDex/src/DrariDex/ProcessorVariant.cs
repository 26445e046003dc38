/*
 * Wraps a native bbn object through a pointer. Dispose goes through CompleteSmite or
 * CompleteDispose, and each of these only calls Smite, which runs kxh, frees the object and nulls
 * the pointer. Clone always throws, so a variant cannot be copied through this wrapper.
 */
using System;

using IxbeVo;

namespace DrariDex
{
    /// <summary> Wrapper class for IxbeVo.ProcessorVariant </summary>
    public partial class ProcessorVariant: IByteStreamable, System.ICloneable, System.IDisposable
    {
        #region Destructor

        /// <summary>
        /// Non-null until Smite runs; once it is cleared, further Smite calls make no native calls.
        /// </summary>
        private protected unsafe bbn* m_Inner;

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
            bbn* __inner = m_Inner;
            if(__inner != null)
            {
                bbn* pointer = __inner;
                Module1.kxh(pointer);
                Module1.delete(pointer, 24UL);
            }
            m_Inner = null;
            // Holds this object reachable until after the native free, so collection cannot
            // overlap the release.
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
            // Tells the collector that no finalization is needed, since the native object was
            // freed just above.
            System.GC.SuppressFinalize(this);
        }

        #endregion

        // A processor variant is a native object; copying one is the engine's work.
        public virtual object Clone()
        {
            throw NativeEngine.Missing("Copying a processor variant");
        }
    }
}
