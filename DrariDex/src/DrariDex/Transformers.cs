/*
 * Wraps native engine objects in managed classes: Tiler, VectorLayerProcessor, VectorTransformer
 * and VerticalDEMTransformer each pass a native pointer and a manage flag to their base class, and
 * each overrides Smite to release native state. Destroy, Release and Dispose all funnel into
 * Smite, so each Smite has to tolerate being called more than once. Dispose runs Smite and then
 * the base Dispose in a finally block. VectorTransformer puts a license check in front of Process,
 * and VerticalDEMTransformer lets managed event handlers hand image parameters back to native code
 * through ColorizerCallbackArgs and RaiseCallbackEvent.
 */
namespace DrariDex
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public class Tiler : LayerProcessor
    {
        /// <summary>
        /// The native pointer is cast to the base pointer type and handed on with manage. Tiler
        /// keeps no state of its own.
        /// </summary>
        internal unsafe Tiler(global::GeoTransform.BTiler* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
            : base((global::IxbeVo.BLayerProcessor*)inner, manage)
        {
        }

        private void Destroy()
        {
            Smite();
        }

        private void Release()
        {
            Smite();
        }

        /// <summary>
        /// Only defers to the base, since Tiler owns no native memory beyond what the base holds.
        /// </summary>
        protected override void Smite()
        {
            base.Smite();
        }

        /// <summary>
        /// Both branches call Smite and then base.Dispose with the same flag from a finally block,
        /// so the base class still cleans up if freeing native state throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

namespace DrariDex
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds no state and has no members beyond its public parameterless constructor.
    /// </summary>
    public class TransformUtils
    {
        public TransformUtils()
        {
        }
    }
}

namespace DrariDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class VectorLayerProcessor : LayerProcessor
    {
        /// <summary>
        /// None of these public static fields is assigned in this class, and any code can overwrite
        /// them.
        /// </summary>
        public static String s_ProcessorAddAttribute;
        public static String s_ProcessorCopyAttribute;
        public static String s_ProcessorCullAttribute;
        public static String s_ProcessorDMSFormatAttributeValue;
        public static String s_ProcessorFindDuplicateAttributeValue;
        public static String s_ProcessorMergeAttribute;
        public static String s_ProcessorPrefixAttribute;
        public static String s_ProcessorProjectAttribute;
        public static String s_ProcessorRemoveAttribute;
        public static String s_ProcessorRemoveExpAttribute;
        public static String s_ProcessorRenameAttribute;
        public static String s_ProcessorReplaceNullAttributeValue;
        public static String s_ProcessorReplaceStringAttributeValue;
        public static String s_ProcessorSchemaComposer;
        public static String s_ProcessorSequenceAttributeValue;
        public static String s_ProcessorSetConstantAttributeValue;
        public static String s_ProcessorSplitAttribute;
        public static String s_ProcessorAffineTransformer;
        public static String s_ProcessorConformal3DTransformer;
        public static String s_ProcessorAreaClipper;
        public static String s_ProcessorAreaComputer;
        public static String s_ProcessorAreaFilter;
        public static String s_ProcessorAreaSimplifier;
        public static String s_ProcessorBoundingBoxAggregator;
        public static String s_ProcessorCoordinateReprojector;
        public static String s_ProcessorElevationRemover;
        public static String s_ProcessorFeatureFilter;
        public static String s_ProcessorFeatureSorterByClass;
        public static String s_ProcessorFeatureSorterByType;
        public static String s_ProcessorGeometryDeleter;
        public static String s_ProcessorIntersectionComputer;
        public static String s_ProcessorLengthComputer;
        public static String s_ProcessorLineConnector;
        public static String s_ProcessorLineFilter;
        public static String s_ProcessorLineSimplifier;
        public static String s_ProcessorOrientAreaGeometry;
        public static String s_ProcessorLayerSplitter;

        /// <summary>
        /// The native vector processor pointer is passed to the base as a BLayerProcessor pointer.
        /// This class keeps no separate copy of it.
        /// </summary>
        internal unsafe VectorLayerProcessor(global::GeoTranslate.BVectorLayerProcessor* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
            : base((global::IxbeVo.BLayerProcessor*)inner, manage)
        {
        }

        private void Destroy()
        {
            Smite();
        }

        /// <summary>
        /// Forwards to the static overload, with this instance as the left side and value as the
        /// right side.
        /// </summary>
        public virtual void DeepCopy(VectorLayerProcessor value)
        {
            DeepCopy(this, value);
        }

        public static void DeepCopy(VectorLayerProcessor leftSide, VectorLayerProcessor rightSide)
        {
            throw NativeEngine.Missing("Copying a vector layer processor");
        }

        private void Release()
        {
            Smite();
        }

        /// <summary>
        /// Frees the native state that m_Inner points to by calling irz and then delete on it.
        /// m_Inner is then cleared, so a later call from Destroy, Release or Dispose finds null and
        /// frees nothing a second time.
        /// </summary>
        protected unsafe override void Smite()
        {
            global::IxbeVo.NativeLayerProcessorState* a;
            // The field is read into a local once, and every native call uses that local.
            global::IxbeVo.NativeLayerProcessorState* b = m_Inner;

            if (b != null)
            {
                a = b;
                global::Module1.irz(a);
                global::Module1.delete(a, 24ul);
            }

            // Cleared outside the null check, so m_Inner is null after every call whatever it held
            // before.
            m_Inner = null;
            // Keeps this object reachable until the native calls above finish, so the finalizer
            // cannot run Dispose(false) while they are still using m_Inner.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same ordering as the other wrappers: native state is freed first, then the base Dispose
        /// runs from a finally block.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

namespace DrariDex
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class VectorTransformer : CoordinateTransformer
    {
        internal unsafe VectorTransformer(global::GeoTranslate.BVectorTransformer* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
            : base((global::IxbeVo.BCoordinateTransformer*)inner, manage)
        {
        }

        private void Destroy()
        {
            Smite();
        }

        /// <summary>
        /// Runs base.Process only after the license checks. An unlicensed call throws before any
        /// processing starts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Process()
        {
            if (!IxbeVoComponent.LicensedTranslate)
            {
                throw new IxbeVoException(IxbeVoLicenseProvider.NoLicensedComponentMessage());
            }

            // UserInteractive is false for processes with no desktop, such as services. In that
            // case the trial notice is skipped instead of showing a modal box that nobody could
            // close. When it is shown, MessageBox.Show blocks until the user presses OK.
            if (IxbeVoComponent.IsTranslateTrial && SystemInformation.UserInteractive)
            {
                MessageBox.Show(IxbeVoLicenseProvider.TrialMessageTranslate(), "License Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return base.Process();
        }

        private void Release()
        {
            Smite();
        }

        protected override void Smite()
        {
            base.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

namespace DrariDex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Carries the elevation range into ColorizerCallback handlers and carries their chosen
    /// ImageParameters back out.
    /// </summary>
    public class ColorizerCallbackArgs
    {
        /// <summary>
        /// These are raw pointers supplied by the caller. The floats are not copied, and this class
        /// never frees them.
        /// </summary>
        protected unsafe float* m_min;
        protected unsafe float* m_max;
        protected ImageParameters m_imgParms;

        public unsafe ColorizerCallbackArgs(float* min, float* max)
        {
            m_min = min;
            m_max = max;
            m_imgParms = null;
        }

        /// <summary>
        /// Dereferences the pointer on every read, so it returns whatever the memory holds now.
        /// Reads are only meaningful while the caller's floats are still alive, such as during the
        /// callback.
        /// </summary>
        public unsafe float MinimumElevation
        {
            get
            {
                return *m_min;
            }
        }

        public unsafe float MaximumElevation
        {
            get
            {
                return *m_max;
            }
        }

        public ImageParameters Parameters
        {
            get
            {
                return m_imgParms;
            }

            set
            {
                m_imgParms = value;
            }
        }

        /// <summary>
        /// Becomes true as soon as a handler assigns a non-null Parameters. Leaving Parameters
        /// unset, or setting it back to null, makes it false.
        /// </summary>
        public bool Success
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_imgParms != null;
            }
        }
    }
}

namespace DrariDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using global::IxbeVo;

    public partial class VerticalDEMTransformer : RasterTransformer
    {
        /// <summary>
        /// Multicast delegate behind the ColorizerCallback event. It is null while no handler is
        /// attached.
        /// </summary>
        private ColorizerCallbackHandler m_colorizerCallback = null;

        /// <summary>
        /// Native bridge memory that Smite releases. Smite sets it to null afterwards so it is
        /// freed only once.
        /// </summary>
        protected unsafe ColorizerCallbackBridge* m_callbackBridge;

        /// <summary>
        /// The flag turns true only when SetupCallback returns. If SetupCallback throws, the
        /// finally block disposes the base before the exception leaves the constructor, so the
        /// native transformer is not left without an owner.
        /// </summary>
        internal unsafe VerticalDEMTransformer(global::GeoTransform.BVerticalDEMTransformer* inner, [MarshalAs(UnmanagedType.U1)] bool manage)
            : base((global::GeoTransform.BRasterTransformer*)inner, manage)
        {
            bool b = false;

            try
            {
                SetupCallback();
                b = true;
            }
            finally
            {
                if (!b)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Connects the native transformer's colorizer callback to RaiseCallbackEvent, which is
        /// the engine's work.
        /// </summary>
        private void SetupCallback()
        {
            throw NativeEngine.Missing("Connecting the colorizer callback");
        }

        private void Destroy()
        {
            Smite();
        }

        /// <summary>
        /// Synchronized accessors lock on the instance, so concurrent add and remove calls cannot
        /// lose each other's changes to the delegate chain.
        /// </summary>
        public event ColorizerCallbackHandler ColorizerCallback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_colorizerCallback = (ColorizerCallbackHandler)Delegate.Combine(m_colorizerCallback, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_colorizerCallback = (ColorizerCallbackHandler)Delegate.Remove(m_colorizerCallback, value);
            }
        }

        /// <summary>
        /// Copies the delegate into a local first, so a remove that clears the field between the
        /// null check and the call cannot cause a null invocation.
        /// </summary>
        [SpecialName]
        protected void raise_ColorizerCallback(object value0, ColorizerCallbackArgs value1)
        {
            ColorizerCallbackHandler a = m_colorizerCallback;

            if (a != null)
            {
                a(value0, value1);
            }
        }

        private void Release()
        {
            Smite();
        }

        /// <summary>
        /// Frees the bridge before calling base.Smite, then sets the field to null so that repeated
        /// calls skip this step.
        /// </summary>
        protected unsafe override void Smite()
        {
            ColorizerCallbackBridge* a;
            ColorizerCallbackBridge* b = m_callbackBridge;

            if (b != null)
            {
                a = b;
                global::Module1.FreeColorizerHandle((global::ColorizerBridgeHandle*)a);
                global::Module1.delete(a, 8ul);
                m_callbackBridge = null;
            }

            base.Smite();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the argument object from the native min and max pointers and invokes every
        /// attached handler with the same args. Because all handlers share one object, the last
        /// handler to set Parameters decides the result. Returns false when no handler set
        /// parameters, or when the chosen parameters have a null m_inner.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool RaiseCallbackEvent(float* min, float* max, BImageParameters* imgParms)
        {
            BImageParameters* a;
            ColorizerCallbackArgs b;
            ColorizerCallbackHandler c;
            bool d = false;
            b = new ColorizerCallbackArgs(min, max);
            c = m_colorizerCallback;

            if (c != null)
            {
                c(this, b);
            }

            // Only the values for which mnq reports true are copied into imgParms, so other fields
            // of imgParms keep what the native caller put there.
            if (b.Success)
            {
                a = b.Parameters.m_inner;

                if (a != null)
                {
                    // The flags are tested separately as 1, 2, 4 and 8. For example, if mnq is
                    // true only for 2 and 8, then only mnk and mno write into imgParms.
                    if (global::Module1.mnq(a, 1u))
                    {
                        global::Module1.mni(imgParms, global::Module1.mnh(a));
                    }

                    if (global::Module1.mnq(a, 2u))
                    {
                        global::Module1.mnk(imgParms, global::Module1.mnj(a));
                    }

                    if (global::Module1.mnq(a, 4u))
                    {
                        global::Module1.mnm(imgParms, global::Module1.mnl(a));
                    }

                    if (global::Module1.mnq(a, 8u))
                    {
                        global::Module1.mno(imgParms, global::Module1.mnn(a));
                    }

                    // Reported as success once m_inner is non-null, even if none of the four flag
                    // tests passed.
                    d = true;
                }
            }

            // Keeps this object alive across the handler calls and native writes, because this
            // method is entered from native code through a pointer-based path.
            GC.KeepAlive(this);
            return d;
        }

        /// <summary>
        /// Releases the bridge and the base native state through Smite before the base Dispose
        /// runs, whether or not Smite throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Smite();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
