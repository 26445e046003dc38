/*
 * Represents a feature as a name, an optional geometry and a set of named attributes held in
 * managed fields, on top of a MetadataContainer that can also wrap a native pointer. Copying
 * through the copy constructor or Clone clones the geometry and attributes, so edits to them on
 * the copy do not reach the source. The Geometry setter, by contrast, stores the reference it is
 * given. Disposal goes through ReleaseManaged or ReleaseUnmanaged, each of which calls Smite, and
 * the base Dispose then runs in a finally block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IxbeVo;
namespace DrariDex
{
    #region Feature

    public class Feature : MetadataContainer , ITransformable, ICloneable
    {
        internal unsafe Feature(IxbeVo.BFeature* inner, [MarshalAs(UnmanagedType.U1)] bool manage ) : base((BMetadataContainer *)(IntPtr)inner, manage)
        {
        }

        private void ReleaseManaged()
        {
            this.Smite();
        }

        private void ReleaseUnmanaged()
        {
            this.Smite();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        protected override void Smite()
        {
            base.Smite();
        }

        #region Managed state

        /// <summary>
        /// The name, geometry (null when there is none) and attributes, kept in managed state.
        /// </summary>
        private string m_Name = "";
        private Geometry m_Geometry;
        private NamedAttributes m_Attributes = new NamedAttributes();

        public Feature()
        {
        }

        /// <summary>
        /// Copies the name, and copies of the geometry and attributes, of other.
        /// </summary>
        public Feature(Feature other)
        {
            m_Name = other.m_Name;
            // A null geometry stays null instead of being cloned, so HasGeometry and
            // ThreeDimensional give the same answers on the copy as on the source.
            m_Geometry = other.m_Geometry == null ? null : (Geometry)other.m_Geometry.Clone();
            // Attributes has no setter, and every constructor runs the field initializer, so
            // other.m_Attributes is set here.
            m_Attributes = (NamedAttributes)other.m_Attributes.Clone();
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public Geometry Geometry
        {
            get { return m_Geometry; }
            set { m_Geometry = value; }
        }

        public bool HasGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Geometry != null; }
        }

        /// <summary>
        /// True when the feature's geometry carries elevations.
        /// </summary>
        public bool ThreeDimensional
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_Geometry != null && m_Geometry.ThreeDimensional; }
        }

        public NamedAttributes Attributes
        {
            get { return m_Attributes; }
        }

        public virtual object Clone()
        {
            // Virtual, so a subclass that does not override it, such as BlockReferenceFeature,
            // gets a plain Feature back.
            return new Feature(this);
        }

        #endregion
    }

    #endregion
}
