/*
 * Wraps a native donut object as an AreaGeometry that reports GeometryType_Donut. Cloning always
 * throws, and disposal runs Smite before the base cleanup.
 */
using System.Runtime.ExceptionServices;

namespace DrariDex
{
    public class Donut : AreaGeometry, IResolvable
    {
        /// <summary>
        /// The donut pointer is narrowed to the area-geometry base type, and manage is passed to
        /// the base unchanged.
        /// </summary>
        internal unsafe Donut(global::IxbeVo.BDonut* inner, bool manage)
            : base((global::IxbeVo.BAreaGeo*)(inner), manage)
        {
        }

        public override GeometryType Type
        {
            get { return GeometryType.GeometryType_Donut; }
        }

        /// <summary>
        /// Only a native object makes a donut, so copying one is the engine's work.
        /// </summary>
        public override object Clone()
        {
            // Throws on every call, so code that clones a geometry through the base Clone fails
            // when the geometry is a donut.
            throw NativeEngine.Missing("Copying a donut");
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
            // base.Dispose is in finally, so it still runs if Smite throws.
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
