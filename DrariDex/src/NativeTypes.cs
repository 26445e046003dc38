// Native types that Module1 and the wrappers name, declared opaque (as in IxbeVo/NativeRecord.cs
// and NativeStorage/xtree.cs) so that every first-commit file compiles. The native IxbeVo engine is
// not part of these sources: no native object is ever created, so none of the Module1 extern
// functions is ever called, and the wrappers keep their data in managed fields.
using System.Runtime.CompilerServices;

/// <summary>
/// NativeCppClass marks the struct as a native C++ class in metadata. With no fields it exposes no
/// data, so managed code can name it or point to it but can read nothing through it. Each nested
/// __clr_placement_new_t is empty too, and exists so that code naming that member finds a type.
/// </summary>
[NativeCppClass] internal struct aa { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ae { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct af { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ag { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ah { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct aj { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ak { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct al { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct am { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct an { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ar { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bd { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct be { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bf { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bg { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bi { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bj { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bk { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bm { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct br { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bt { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bv { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bw { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct bx { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cb { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cf { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cg { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ci { internal struct __clr_placement_new_t { } }
/// <summary>
/// Unlike the structs around it, this handle has no nested __clr_placement_new_t, so a reference to
/// ColorizerBridgeHandle.__clr_placement_new_t would not compile. The same holds for
/// ErrorMessageHandle, ProgressReporterHandle, vec3 and vec4.
/// </summary>
[NativeCppClass] internal struct ColorizerBridgeHandle { }
[NativeCppClass] internal struct cp { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cr { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cv { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cx { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct cz { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct db { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct dk { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct dn { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct dt { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct dz { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ee { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct eh { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ej { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ek { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ep { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct eq { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ErrorMessageHandle { }
/// <summary>
/// The declarations run in case-insensitive alphabetical order, which places o between
/// ErrorMessageHandle and ProgressReporterHandle. Inserting new types the same way keeps the list
/// easy to search.
/// </summary>
[NativeCppClass] internal struct o { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ProgressReporterHandle { }
/// <summary>
/// Like the short-named structs, the Scope types hold no fields, so every value of one is its
/// default and no two copies can differ.
/// </summary>
[NativeCppClass] internal struct ProgressReporterScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ProjectionIteratorScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ProjectionMetricScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct ProjectionRecoveryScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct q { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RasterPointScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RasterTileDefinitionScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RasterTransformerScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RectangleScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RectScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RenditionScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RotationScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct RoundRectangleScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct SplitLogicScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct SplitScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct SymbolFeatureScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct SymbolScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct TextFeatureScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct TextLineScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct TextLinesScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct TilerScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct TransformScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct UnitConversionScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct UnitScope { internal struct __clr_placement_new_t { } }
[NativeCppClass] internal struct UnitValueScope { internal struct __clr_placement_new_t { } }
/// <summary>
/// vec3 and vec4 have neither fields nor a nested type, so only the type names themselves can be
/// used.
/// </summary>
[NativeCppClass] internal struct vec3 { }
[NativeCppClass] internal struct vec4 { }
/// <summary>
/// The one member, uninitialized, has the value 0, so a field of this type that is never assigned
/// reads as uninitialized. Casting any other number yields a value with no name.
/// </summary>
internal enum __scrt_native_startup_state { uninitialized }

/// <summary>
/// The C++ runtime's module support types that Module1.ModuleStartup.cs names.
/// </summary>
namespace h
{
	/// <summary>
	/// As with __scrt_native_startup_state, the lone member NotStarted is 0, and it is what
	/// default(Progress) and any unassigned field of this type hold.
	/// </summary>
	internal enum Progress { NotStarted }

	/// <summary>
	/// Carries NativeCppClass but, unlike most structs above, has no nested placement type.
	/// </summary>
	[NativeCppClass] internal struct LanguageSupport { }

	/// <summary>
	/// The type whose module Module1.GetThisModuleHandle reads.
	/// </summary>
	internal class ThisModule
	{
	}

	/// <summary>
	/// Adds no members of its own. Both constructors pass straight to System.Exception, so Message
	/// and InnerException behave as the base class defines them.
	/// </summary>
	internal class ModuleLoadException : System.Exception
	{
		/// <summary>
		/// With no inner exception given, InnerException stays null.
		/// </summary>
		internal ModuleLoadException(string message) : base(message)
		{
		}

		/// <summary>
		/// The cause goes to InnerException, so it stays in the exception chain that ToString
		/// prints.
		/// </summary>
		internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// A load failure during whose handling a second exception occurred.
	/// </summary>
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// Set only in the constructor and readonly afterwards. It keeps the second failure apart
		/// from InnerException, which holds the first.
		/// </summary>
		private readonly System.Exception m_NestedException;

		/// <summary>
		/// The message and the first failure go to the ModuleLoadException constructor; only the
		/// nested exception is stored in this class.
		/// </summary>
		internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
		{
			m_NestedException = nestedException;
		}
	}

	/// <summary>
	/// Runs the handlers given to AddHandler when the application domain unloads.
	/// </summary>
	internal class ModuleUninitializer
	{
		/// <summary>
		/// Created once when the class is first initialized, and readonly so the reference cannot
		/// be replaced; every caller therefore uses the same instance. The handlers themselves live
		/// on the application domain's event, not in this object.
		/// </summary>
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		/// <summary>
		/// Keeps no list of its own: the handler goes straight to the domain's event. Calling
		/// AddHandler twice with the same handler therefore makes it run twice on unload.
		/// </summary>
		internal void AddHandler(System.EventHandler handler)
		{
			// The handlers run in the order they were added, since the event combines delegates in
			// sequence.
			System.AppDomain.CurrentDomain.DomainUnload += handler;
		}
	}
}
