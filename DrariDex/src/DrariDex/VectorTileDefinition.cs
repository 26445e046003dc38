/*
 * Wraps one native vector-tile definition held in m_Inner and releases it through the IDisposable
 * pattern. Dispose() runs Dispose(true) and then suppresses finalization. Either value of the
 * disposing flag leads to Smite, as do the private OnDestroy and OnFinalize hooks. Smite destroys
 * the native object, passes it to Module1.delete and then clears the field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrariDex
{
    public class VectorTileDefinition : IDisposable
    {
        private protected unsafe IxbeVo.VectorTileDefinitionNative* m_Inner;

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
            IxbeVo.VectorTileDefinitionNative* inner = this.m_Inner;
            // After the first teardown m_Inner is null, so a second Dispose skips the destroy and
            // delete calls.
            if (inner != null)
            {
                IxbeVo.VectorTileDefinitionNative* toDelete = inner;
                Module1.DestroyVectorTileDefinition(toDelete);
                Module1.delete(toDelete, 24UL);
            }
            this.m_Inner = null;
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
            // Calls Dispose(true) before suppressing finalization, so the native object is
            // released by this call and not by the finalizer.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
