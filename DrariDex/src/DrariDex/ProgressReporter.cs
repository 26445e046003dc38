/*
 * Passes progress from the native side to managed handlers: OnReportProgress builds a
 * ProgressReportArgs, invokes the subscribed handlers, and turns a handler's Cancel into a false
 * return. It also owns a native reporter pointer that Smite frees once, on disposal or
 * finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public class ProgressReporter : IDisposable
	{
		private ProgressReportHandler m_ProgressReport;

		private protected unsafe NativeProgressReporter* m_Inner;

		private void DisposeInner()
		{
			Smite();
		}

		public event ProgressReportHandler ProgressReport
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while the delegate list is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ProgressReport = (ProgressReportHandler)Delegate.Combine(m_ProgressReport, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ProgressReport = (ProgressReportHandler)Delegate.Remove(m_ProgressReport, value);
			}
		}

		[SpecialName]
		protected void raise_ProgressReport(ProgressReportArgs value0)
		{
			ProgressReportHandler progressReportHandler = m_ProgressReport;
			if (progressReportHandler != null)
			{
				progressReportHandler(value0);
			}
		}

		private void FinalizeInner()
		{
			Smite();
		}

		protected virtual unsafe void Smite()
		{
			if (m_Inner != null)
			{
				NativeProgressReporter* inner = m_Inner;
				Module1.jbu(inner);
				Module1.delete(inner, 24ul);
			}
			m_Inner = null;
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool OnReportProgress(uint stepNum, uint totalNumSteps)
		{
			ProgressReportArgs ev = new ProgressReportArgs(stepNum, totalNumSteps);
			// The handler is read into a local once, so an unsubscribe on another thread between
			// the null check and the call cannot cause a null invocation.
			ProgressReportHandler progressReport = m_ProgressReport;
			if (progressReport != null)
			{
				progressReport(ev);
			}
			return ev.Cancel ? false : true;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeInner();
			}
			else
			{
				FinalizeInner();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~ProgressReporter()
		{
			Dispose(false);
		}
	}
}
