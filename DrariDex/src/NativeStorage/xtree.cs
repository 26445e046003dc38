/*
 * Declares two interop structs with native layout and an assembly attribute that takes a name.
 * exception_ptr is an opaque 16-byte block whose copy and destroy forward to Module1 helpers. The
 * empty struct's assignment does nothing, and the attribute stores nothing.
 */
using System;

namespace NativeStorage
{
	/// <summary>
	/// Size 16 makes the struct 16 bytes though only an 8-byte field is declared.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct exception_ptr
	{
		private long data;

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void CopyFrom(exception_ptr* destination, exception_ptr* source)
		{
			// A null destination skips the copy, and source is passed on unchecked.
			if (destination != null)
			{
				Module1.__ExceptionPtrCopy((void*)destination, (void*)source);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void Destroy(exception_ptr* target)
		{
			Module1.__ExceptionPtrDestroy((void*)target);
		}
	}

	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct NativeEmptyStruct
	{
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe static void Assign(NativeEmptyStruct* destination, NativeEmptyStruct* source) { }
	}
}

namespace vc.cppcli.attributes.eh
{
	[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name) { }
	}
}
