namespace DrariDex {
   using IxbeVo;
   
   /// <summary>
   /// Wraps a native point aggregate; it derives from Geometry, not PointGeometry, so it is not
   /// substitutable for a single point.
   /// </summary>
   public class AggregatePoint : Geometry, IGeometryCollection, IResolvable, ITransformable {
      internal unsafe AggregatePoint(BAggregatePoint* inner, bool manage) : base((BGeometry*)inner, manage) {
      
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Smite precedes base Dispose on both paths, and finally keeps the base release running if
      /// Smite throws.
      /// </summary>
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
   }
}
