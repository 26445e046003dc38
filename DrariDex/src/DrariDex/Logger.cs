/*
 * Opens a log file for the native engine, with shorter Open overloads filling in defaults; every
 * overload ends in the five-argument Open, which throws through NativeEngine.Missing. Disposal
 * follows the usual pattern, but Smite is empty, so nothing native is freed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DrariDex
{
	public sealed partial class Logger : IDisposable
	{
		/// <summary>
		/// The log records what the native engine does, and the engine is not part of this build.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open(string logFile, LogSeverity maxSeverity, [MarshalAs(UnmanagedType.U1)] bool appendToFile, [MarshalAs(UnmanagedType.U1)] bool includeTimestamp, [MarshalAs(UnmanagedType.U1)] bool includeSeverity)
		{
			throw NativeEngine.Missing("Opening the engine log");
		}

		/// <summary>
		/// Each read of Instance constructs a new Logger, so two reads give two distinct objects.
		/// </summary>
		public static Logger Instance => new Logger();

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open(string logFile, LogSeverity maxSeverity, [MarshalAs(UnmanagedType.U1)] bool appendToFile, [MarshalAs(UnmanagedType.U1)] bool includeTimestamp)
		{
			return Open(logFile, maxSeverity, appendToFile, includeTimestamp, false);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open(string logFile, LogSeverity maxSeverity, [MarshalAs(UnmanagedType.U1)] bool appendToFile)
		{
			return Open(logFile, maxSeverity, appendToFile, false, false);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open(string logFile, LogSeverity maxSeverity)
		{
			return Open(logFile, maxSeverity, false, false, false);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open(string logFile)
		{
			// Defaults are LogSeverity.Failure as the maximum severity, no appending, no timestamp
			// and no severity in the entries.
			return Open(logFile, LogSeverity.Failure, false, false, false);
		}

		/// <summary>
		/// The class is sealed, so this protected constructor is reachable only inside Logger,
		/// through Instance.
		/// </summary>
		protected Logger()
		{
		}

		private void DisposeInner()
		{
			Smite();
		}

		private void FinalizeInner()
		{
			Smite();
		}

		protected void Smite()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

		~Logger()
		{
			Dispose(false);
		}
	}
}
