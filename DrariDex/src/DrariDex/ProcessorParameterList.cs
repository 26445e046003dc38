/*
 * Wraps a native bbo object held by pointer. Disposing runs kxe on it, frees it with
 * Module1.delete and clears the pointer, whatever value the disposing flag has. Copying is not
 * supported, since Clone always throws.
 */
using IxbeVo;
using System;
namespace DrariDex
{
    /// <summary> Wrapper class for IxbeVo.ProcessorParameterList </summary>
    public partial class ProcessorParameterList: System.ICloneable, System.IDisposable
    {
        #region Destructor

        /// <summary>
        /// Set to null by Smite, which is what makes repeat Dispose calls skip the native release.
        /// </summary>
        private protected unsafe bbo* m_Inner;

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
            bbo* __inner = m_Inner;
            if(__inner != null)
            {
                bbo* pointer = __inner;
                Module1.kxe(pointer);
                Module1.delete(pointer, 24UL);
            }
            m_Inner = null;
            System.GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Smite directly, so Dispose(false) and Dispose(true) release the
            // native object in the same way.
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
            System.GC.SuppressFinalize(this);
        }

        #endregion

        // A processor parameter list is a native object; copying one is the engine's work.
        public virtual object Clone()
        {
            // Throws the exception that NativeEngine.Missing builds, so every call fails before
            // any copy is made.
            throw NativeEngine.Missing("Copying a processor parameter list");
        }
    }
}
