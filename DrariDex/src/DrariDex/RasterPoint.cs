/*
 * Wraps a native raster point behind a pointer that Smite frees once, clearing the field first.
 * Clone, PlusEquals, MinusEquals and the static DeepCopy and ValueEquals throw
 * NativeEngine.Missing, so the instance DeepCopy and ValueEquals that forward to them throw too.
 * Plus and Minus copy the left operand and then apply the in-place operation, which leaves both
 * operands unchanged but, as shown, fails at Clone.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace DrariDex {
	public partial class RasterPoint: IDisposable {
		private void DisposableCastHack() {
			Smite();
		}

		#region Constructors

		// Perform a deep copy of the underlying C++ object.
		public virtual void DeepCopy(RasterPoint value) {
			DeepCopy(this, value);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual bool ValueEquals(RasterPoint other) {
			return ValueEquals(this, other);
		}
		#endregion
		#region Operator Overloading

		public static RasterPoint Plus(RasterPoint leftSide, RasterPoint rightSide) {
			// Copying first keeps leftSide unmodified, and a null leftSide throws here before any
			// native work.
			RasterPoint answer = (RasterPoint)leftSide.Clone();
			answer.PlusEquals(rightSide);
			return answer;
		}
		public static RasterPoint Minus(RasterPoint leftSide, RasterPoint rightSide) {
			RasterPoint answer = (RasterPoint)leftSide.Clone();
			answer.MinusEquals(rightSide);
			return answer;
		}
		#endregion
		#region destructor/finalizer
		private void DisposableCastHack2() {
			Smite();
		}
		protected unsafe virtual void Smite() {
			IxbeVo.RasterPointHolder* __result__ = m_Inner;
			if (__result__ != null) {
				// Nulling the field before freeing means a repeated Smite or Dispose finds null
				// and skips the free.
				m_Inner = null;
				IxbeVo.RasterPointHolder* target = __result__;
				{
					Module1.jti(target);
					Module1.delete(target, 24);
				}
			}
			// Keeps this reachable until the native free has finished.
			GC.KeepAlive(this);
		}
		private protected unsafe IxbeVo.RasterPointHolder* m_Inner = null;

		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both branches reach Smite, so cleanup does not depend on disposing.
			if (disposing) {
				DisposableCastHack();
			}
			else {
				DisposableCastHack2();
			}
		}
		// This code added to correctly implement the disposable pattern.
		public void Dispose() {
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		// A raster point is a native object; copying, comparing or adding to one is the engine's
		// work.
		public virtual object Clone() {
			throw NativeEngine.Missing("Copying a raster point");
		}

		public void PlusEquals(RasterPoint other) {
			throw NativeEngine.Missing("Adding raster points");
		}

		public void MinusEquals(RasterPoint other) {
			throw NativeEngine.Missing("Subtracting raster points");
		}

		public static void DeepCopy(RasterPoint leftSide, RasterPoint rightSide) {
			throw NativeEngine.Missing("Copying a raster point");
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool ValueEquals(RasterPoint leftSide, RasterPoint rightSide) {
			throw NativeEngine.Missing("Comparing raster points");
		}
	}
}
