/*
 * Turns native feature pointers into managed Feature objects, choosing the subclass from the type
 * the engine reports; the IntPtr overload converts and forwards to the pointer overload. The
 * factory itself holds no native state, so its Dispose does nothing.
 */
using System;
using System.Runtime.InteropServices;
using IxbeVo;

namespace DrariDex
{
	public class FeatureFactory : IDisposable
	{
		internal static unsafe Feature WrapFeature(BFeature* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
		{
			Feature feature = null;
			if (inner != null)
			{
				// Module1.mil yields the feature's EFeatureType; for example EFT_Symbol gives a
				// SymbolFeature, while any type not listed falls to the base Feature.
				switch (Module1.mil(inner))
				{
				case EFeatureType.EFT_Text:
					feature = new TextFeature((BTextFeature*)inner, manage);
					break;
				case EFeatureType.EFT_MultilineText:
					feature = new MultilineTextFeature((BMultilineTextFeature*)inner, manage);
					break;
				case EFeatureType.EFT_Symbol:
					feature = new SymbolFeature((BSymbolFeature*)inner, manage);
					break;
				case EFeatureType.EFT_ExternalReference:
					feature = new ExternalReferenceFeature((BExternalRefFeature*)inner, manage);
					break;
				case EFeatureType.EFT_BlockReference:
					feature = new BlockReferenceFeature((BBlockRefFeature*)inner, manage);
					break;
				default:
					feature = new Feature(inner, manage);
					break;
				}
			}
			return feature;
		}

		public static unsafe Feature WrapFeature(IntPtr inner, [MarshalAs(UnmanagedType.U1)] bool manage)
		{
			Feature feature = null;
			// A zero handle returns null without reaching the native call.
			if (inner != IntPtr.Zero)
			{
				feature = WrapFeature((BFeature*)inner.ToPointer(), manage);
			}
			return feature;
		}

		protected FeatureFactory()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
