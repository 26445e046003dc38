/*
 * Ties one native projection-recovery object to a .NET object's lifetime, held through the m_Inner
 * pointer. Dispose() calls Dispose(true), which calls Smite, and then suppresses finalization.
 * Smite runs the native destroy routine, hands the pointer to Module1.delete and clears the field.
 * Both Dispose branches and the two private hooks route to Smite.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrariDex
{
    public class ProjectionRecovery : IDisposable
    {
        private protected unsafe IxbeVo.ProjectionRecoveryNative* m_Inner;

        private unsafe void OnDestroy()
        {
            this.Smite();
        }

        private unsafe void OnFinalize()
        {
            this.Smite();
        }

        protected virtual unsafe void Smite()
        {
            IxbeVo.ProjectionRecoveryNative* inner = this.m_Inner;
            // A null pointer skips both native calls, so a repeated Smite does nothing after the
            // first one cleared the field.
            if (inner != null)
            {
                IxbeVo.ProjectionRecoveryNative* toDelete = inner;
                Module1.DestroyProjectionRecovery(toDelete);
                Module1.delete(toDelete, 24UL);
            }
            this.m_Inner = null;
            // Keeps this object reachable until the native teardown above has returned.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Smite();
            }
            else
            {
                this.Smite();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
