/*
 * Wraps a native ellipse as an AreaGeometry that reports GeometryType_Ellipse. Clone throws, and
 * Dispose calls Smite before the base cleanup on both paths.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class Ellipse : AreaGeometry, IVectorizable, IResolvable
    {
        /// <summary>
        /// The ellipse pointer becomes an area-geometry pointer for the base constructor, and
        /// manage is passed through unchanged.
        /// </summary>
        internal unsafe Ellipse(global::IxbeVo.BEllipse* inner, bool manage)
            : base((global::IxbeVo.BAreaGeo*)(inner), manage)
        {
        }

        public override GeometryType Type
        {
            get { return GeometryType.GeometryType_Ellipse; }
        }

        /// <summary>
        /// Only a native object makes an ellipse, so copying one is the engine's work.
        /// </summary>
        public override object Clone()
        {
            // Every call throws, so no Ellipse can be copied this way, and callers that clone a
            // geometry of unknown type must allow for it.
            throw NativeEngine.Missing("Copying an ellipse");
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
            // base.Dispose sits in finally and runs even if Smite throws.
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

                return;
            }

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
