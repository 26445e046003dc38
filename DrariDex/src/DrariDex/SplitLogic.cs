/*
 * Wraps a native bbm object through a pointer and frees it in Smite. Smite runs kyu, hands the
 * pointer to Module1.delete and clears the field. Both Dispose(bool) paths reach Smite through the
 * private helpers. Copying attributes is routed to the static DeepCopy, which always throws.
 */
using System;
using IxbeVo;
namespace DrariDex
{
    public partial class SplitLogic: System.IDisposable
    {
        #region Public methods and operators

        /// <summary> Copy ALL attributes of another SplitLogic </summary>
        public virtual void DeepCopy(SplitLogic value)
        {
            // Passes this as the left side and the source as the right side, so the call ends in
            // the exception thrown by the static overload.
            DeepCopy(this, value);
        }

        #endregion


        #region Destructor

        /// <summary>
        /// Null after disposal; Smite tests it, so later calls skip kyu and the delete.
        /// </summary>
        private protected unsafe bbm* m_Inner;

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
            bbm* __inner = m_Inner;
            if(__inner != null)
            {
                bbm* pointer = __inner;
                Module1.kyu(pointer);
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

        // A split logic is a native object; copying one is the engine's work.
        public static void DeepCopy(SplitLogic leftSide, SplitLogic rightSide)
        {
            // Throws unconditionally, before touching either argument, so neither object is
            // changed.
            throw NativeEngine.Missing("Copying a split logic");
        }
    }
}
