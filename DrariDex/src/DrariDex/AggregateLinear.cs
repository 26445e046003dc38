/*
 * Holds an ordered list of linear geometries either around a native aggregate or as a purely
 * managed object. Members are added in order, counted and read by unsigned index. The elevation
 * flag combines the aggregate's own setting with its members, and cloning copies every member
 * through its own Clone.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class AggregateLinear : LinearGeometry, IGeometryCollection, IResolvable, ITransformable {
      /// <summary>
      /// This path wraps a native object and leaves the managed member list empty until AddGeometry
      /// is called.
      /// </summary>
      internal unsafe AggregateLinear(BAggregateLinear* inner, bool manage) : base((BLinearGeo*)inner, manage) {
      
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
      private readonly System.Collections.Generic.List<LinearGeometry> m_Geometries = new System.Collections.Generic.List<LinearGeometry>();
      
      /// <summary>
      /// Goes through LinearGeometry's protected parameterless constructor, so the aggregate starts
      /// with no native pointer and no members.
      /// </summary>
      public AggregateLinear() {
      }
      
      /// <summary>
      /// Appends at the end, so the index of each member is the order it was added in; duplicates
      /// are kept as separate entries.
      /// </summary>
      public void AddGeometry(LinearGeometry geometry) {
         m_Geometries.Add(geometry);
      }
      
      public uint GeometryCount {
         get { return (uint)m_Geometries.Count; }
      }
      
      public LinearGeometry this[uint index] {
         get {
            // The unsigned index rules out negatives, so one comparison covers the range: with
            // three members, index 3 or higher throws.
            if (index >= (uint)m_Geometries.Count) {
               throw new System.IndexOutOfRangeException();
            }
            return m_Geometries[(int)index];
         }
      }
      
      public override GeometryType Type {
         get { return GeometryType.GeometryType_AggregateLinear; }
      }
      
      /// <summary>
      /// The aggregate carries elevations when it is set so or when any member does.
      /// </summary>
      public override bool ThreeDimensional {
         // The setter only changes the own flag, so setting false still reads true while any
         // member is three-dimensional. Example: own flag false and one of two members
         // three-dimensional gives true.
         get { return m_ThreeDimensional || m_Geometries.Exists(geometry => geometry.ThreeDimensional); }
         set { m_ThreeDimensional = value; }
      }
      
      public override object Clone() {
         AggregateLinear aggregate = new AggregateLinear();
         aggregate.m_ThreeDimensional = m_ThreeDimensional;
         foreach (LinearGeometry geometry in m_Geometries) {
            // Each member is cloned rather than shared. A member whose Clone throws, such as an
            // Arc, makes the whole aggregate clone throw.
            aggregate.AddGeometry((LinearGeometry)geometry.Clone());
         }
         return aggregate;
      }
      #endregion
   }
}
