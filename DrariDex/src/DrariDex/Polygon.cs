/*
 * Wraps a native polygon as an AreaGeometry that reports GeometryType_Polygon. Clone throws, and
 * Dispose calls Smite through ReleaseOnDispose or ReleaseOnFinalize before the base cleanup.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class Polygon : AreaGeometry, IVectorizable, IResolvable, IResampleable
    {
        /// <summary>
        /// The polygon pointer is narrowed to the area-geometry base type, and manage goes to the
        /// base as given.
        /// </summary>
        internal unsafe Polygon(global::IxbeVo.BPolygon* inner, bool manage)
            : base((global::IxbeVo.BAreaGeo*)(inner), manage)
        {
        }

        public override GeometryType Type
        {
            get { return GeometryType.GeometryType_Polygon; }
        }

        /// <summary>
        /// Only a native object makes a polygon, so copying one is the engine's work.
        /// </summary>
        public override object Clone()
        {
            // Throws on every call, so a polygon cannot be copied through Clone, and code that
            // clones geometries of mixed types fails on polygons.
            throw NativeEngine.Missing("Copying a polygon");
        }

        private void ReleaseOnDispose()
        {
            Smite();
        }

        private void ReleaseOnFinalize()
        {
            Smite();
        }

        protected override void Smite()
        {
            base.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // finally keeps base.Dispose running if Smite throws.
            if (disposing)
            {
                try
                {
                    ReleaseOnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }

            try
            {
                ReleaseOnFinalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
