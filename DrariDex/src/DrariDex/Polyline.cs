namespace DrariDex {
   
   /// <summary>
   /// A line through its points in order, kept in managed state.
   /// </summary>
   public class Polyline : LinearGeometry {
      private readonly Points m_Points = new Points();
      
      public Polyline() {
      }
      
      public void AddPoint(Point point) {
         m_Points.Add(point);
      }
      
      /// <summary>
      /// The polyline's own points, not a copy.
      /// </summary>
      public Points GetPoints() {
         return m_Points;
      }
      
      public override GeometryType Type {
         get { return GeometryType.GeometryType_Polyline; }
      }
      
      public override object Clone() {
         Polyline line = new Polyline();
         line.m_ThreeDimensional = m_ThreeDimensional;
         for (uint i = 0; i < m_Points.Count; i++) {
            line.AddPoint((Point)m_Points[i].Clone());
         }
         return line;
      }
   }
}
