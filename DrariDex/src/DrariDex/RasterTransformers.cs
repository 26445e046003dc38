/*
 * Wraps pointer-held GeoTransform raster-transformer and mosaicer objects as managed classes in
 * the CoordinateTransformer hierarchy, each constructor casting its pointer to the parent's type
 * and passing the manage flag up. RasterTransformer gates Process behind a licence check. Both
 * classes run Smite before the base Dispose, using finally blocks so the base teardown still
 * happens if Smite throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxbeVo;
using GeoTransform;

namespace DrariDex
{
    public class RasterTransformer : CoordinateTransformer
    {
        internal unsafe RasterTransformer(GeoTransform.BRasterTransformer* inner, [MarshalAs(UnmanagedType.U1)] bool manage) : base((IxbeVo.BCoordinateTransformer*)inner, manage)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Process()
        {
            // An unlicensed transform throws before base.Process runs, so no work starts.
            if (!IxbeVoComponent.LicensedTransform)
            {
                throw new IxbeVoException(IxbeVoLicenseProvider.NoLicensedComponentMessage());
            }
            // In a trial, the notice blocks in a modal box until OK is pressed, but only when
            // UserInteractive is true, so services and other non-interactive runs skip it and
            // continue.
            if (IxbeVoComponent.IsTransformTrial && SystemInformation.UserInteractive)
            {
                MessageBox.Show(IxbeVoLicenseProvider.TrialMessageTransform(), "License Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return base.Process();
        }

        private void OnDispose()
        {
            Smite();
        }

        private void OnFinalize()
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
                    OnDispose();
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
                    OnFinalize();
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
    public class Mosaicer : RasterTransformer
    {
        internal unsafe Mosaicer(GeoTransform.BMosaicer* inner, [MarshalAs(UnmanagedType.U1)] bool manage) : base((GeoTransform.BRasterTransformer*)inner, manage)
        {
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
                    // Smite is virtual, so RasterTransformer.Dispose's OnDispose also reaches this
                    // override: for a Mosaicer it runs here and again in the base.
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
