/*
 * Wraps a native linear-unit pointer as a Unit and offers DeepCopy in an instance form and a
 * static form. The instance form passes itself as the left side to the static one. The static form
 * throws the exception built by NativeEngine.Missing, so every DeepCopy call ends in that
 * exception and nothing is copied. Disposal calls Smite and then runs the base Dispose in a
 * finally block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;
namespace DrariDex
{
    #region LinearUnit

    public class LinearUnit : Unit
    {
        internal unsafe LinearUnit(IxbeVo.BLinearUnit* inner, [MarshalAs(UnmanagedType.U1)] bool manage ) : base((BUnit*)(IntPtr)inner, manage)
        {
        }

        private void ReleaseManaged()
        {
            this.Smite();
        }

        public virtual void DeepCopy(LinearUnit value)
        {
            // this becomes leftSide and value becomes rightSide, and the call never returns
            // normally.
            LinearUnit.DeepCopy((LinearUnit)(this), (LinearUnit)(value));
        }

        private void ReleaseUnmanaged()
        {
            this.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        protected override void Smite()
        {
            base.Smite();
        }

        // A linear unit is a native object; copying one is the engine's work.
        public static void DeepCopy(LinearUnit leftSide, LinearUnit rightSide)
        {
            throw NativeEngine.Missing("Copying a linear unit");
        }
    }

    #endregion
}
