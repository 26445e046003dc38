/*
 * Holds an ordered list of point geometries, either wrapping a native point aggregate or built in
 * managed state. Points are appended, counted and read by unsigned index. The aggregate reports
 * elevations from its own flag or any member, and cloning copies each point.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class AggregatePoint : Geometry, IGeometryCollection, IResolvable, ITransformable {
      /// <summary>
      /// Wraps a native object; the managed member list starts empty and is independent of the
      /// native side.
      /// </summary>
      internal unsafe AggregatePoint(BAggregatePoint* inner, bool manage) : base((BGeometry*)inner, manage) {
      
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      protected override void Dispose(bool disposing) {
         if (disposing) {
            try {
               Smite();
            }
            finally {
               base.Dispose(true);
            }
         }
         else {
            try {
               Smite();
            }
            finally {
               base.Dispose(false);
            }
         }
      }
      #endregion
      
      #region Managed state
      /// <summary>
      /// The member geometries in order, kept in managed state.
      /// </summary>
      private readonly System.Collections.Generic.List<PointGeometry> m_Geometries = new System.Collections.Generic.List<PointGeometry>();
      
      public AggregatePoint() {
      }
      
      /// <summary>
      /// Appends in order; the same instance can be added twice and then counts twice.
      /// </summary>
      public void AddGeometry(PointGeometry geometry) {
         m_Geometries.Add(geometry);
      }
      
      public uint GeometryCount {
         get { return (uint)m_Geometries.Count; }
      }
      
      public PointGeometry this[uint index] {
         get {
            // Index equal to or above the count throws, so with two points only 0 and 1 are valid.
            if (index >= (uint)m_Geometries.Count) {
               throw new System.IndexOutOfRangeException();
            }
            return m_Geometries[(int)index];
         }
      }
      
      public override GeometryType Type {
         get { return GeometryType.GeometryType_AggregatePoint; }
      }
      
      /// <summary>
      /// The aggregate carries elevations when it is set so or when any member does.
      /// </summary>
      public override bool ThreeDimensional {
         // Reads true if the own flag is set or any point is three-dimensional; the setter cannot
         // turn off a member's elevation.
         get { return m_ThreeDimensional || m_Geometries.Exists(geometry => geometry.ThreeDimensional); }
         set { m_ThreeDimensional = value; }
      }
      
      public override object Clone() {
         AggregatePoint aggregate = new AggregatePoint();
         aggregate.m_ThreeDimensional = m_ThreeDimensional;
         foreach (PointGeometry geometry in m_Geometries) {
            // Points built with the managed constructors clone in managed state, so each copy gets
            // its own coordinates.
            aggregate.AddGeometry((PointGeometry)geometry.Clone());
         }
         return aggregate;
      }
      #endregion
   }
}
