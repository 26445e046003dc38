/*
 * Exception for file access errors; the parameterless constructor uses a fixed message, while the
 * others pass a native exception, details or a cause on to IxbeVoException.
 */
using System;
using IxbeVo;

namespace DrariDex
{
	public class FileAccessException : IxbeVoException
	{
		private static string m_Message = "Error in accessing file.";

		public unsafe FileAccessException(BException* inner)
			: base(inner)
		{
		}

		public FileAccessException(string details, Exception inner)
			: base(details, inner)
		{
		}

		public FileAccessException(string details)
			: base(details)
		{
		}

		public FileAccessException()
			: base(m_Message)
		{
		}
	}
}
