/*
 * A point geometry that can wrap a native point or keep its own coordinates in managed state. The
 * coordinate properties read and write that stored point. The three-argument constructor marks the
 * point three-dimensional, and cloning rebuilds the point from its coordinates.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class PointGeometry : Geometry, IVectorizable, IResolvable {
      /// <summary>
      /// The native path leaves the managed point unset; only the public constructors fill it.
      /// </summary>
      internal unsafe PointGeometry(BPointGeo* inner, bool manage) : base((BGeometry*)inner, manage) {
      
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
      /// The position, kept in managed state.
      /// </summary>
      private Point m_Point;
      
      /// <summary>
      /// Leaves the elevation flag as the base set it, so a point built this way is two-dimensional
      /// unless changed later.
      /// </summary>
      public PointGeometry(double x, double y) {
         m_Point = new Point(x, y);
      }
      
      public PointGeometry(double x, double y, double z) {
         m_Point = new Point(x, y, z);
         // Only this constructor sets the flag, so the argument count decides whether a new point
         // is three-dimensional.
         m_ThreeDimensional = true;
      }
      
      public double X {
         get { return m_Point.X; }
         set { m_Point.X = value; }
      }
      
      public double Y {
         get { return m_Point.Y; }
         set { m_Point.Y = value; }
      }
      
      public double Z {
         get { return m_Point.Z; }
         set { m_Point.Z = value; }
      }
      
      public override GeometryType Type {
         get { return GeometryType.GeometryType_Point; }
      }
      
      public override object Clone() {
         // Goes through the three-argument constructor, which sets the flag to true, even for a
         // two-dimensional source.
         PointGeometry point = new PointGeometry(m_Point.X, m_Point.Y, m_Point.Z);
         // Restores the source's flag after the constructor set it to true. Example: cloning a
         // point made from (1, 2) ends with the flag false again.
         point.m_ThreeDimensional = m_ThreeDimensional;
         return point;
      }
      #endregion
   }
}
