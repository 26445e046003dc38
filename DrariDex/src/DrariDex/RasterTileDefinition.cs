/*
 * Owns one native raster-tile definition through m_Inner and tears it down when the object is
 * disposed. Dispose() calls Dispose(true) and then GC.SuppressFinalize. Every cleanup path, both
 * Dispose branches and the private OnDestroy and OnFinalize hooks, ends in Smite. Smite destroys
 * and deletes the native object once and then nulls the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrariDex
{
    public class RasterTileDefinition : IDisposable
    {
        private protected unsafe IxbeVo.RasterTileDefinitionNative* m_Inner;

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
            IxbeVo.RasterTileDefinitionNative* inner = this.m_Inner;
            if (inner != null)
            {
                IxbeVo.RasterTileDefinitionNative* toDelete = inner;
                Module1.DestroyRasterTileDefinition(toDelete);
                Module1.delete(toDelete, 24UL);
            }
            // Nulling the pointer here makes any later Smite take the null branch, so the native
            // object is never destroyed twice.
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
            this.Dispose(true);
            // Dispose(true) has already released the native object, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
