/*
 * Fixed 24-byte native record type whose static Destroy passes a record pointer to Module1.isd.
 * The Size setting reserves 24 bytes, though only one 8-byte field is declared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxbeVo
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct NativeRecord
	{
		private long m_Storage;

		[SpecialName]
		public static unsafe void Destroy(NativeRecord* record)
		{
			global::Module1.isd(record);
		}
	}
}
