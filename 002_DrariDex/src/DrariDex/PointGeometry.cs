namespace DrariDex {
   using IxbeVo;
   
   /// <summary>
   /// Wraps a single native point; unlike the aggregate wrappers it is vectorizable and not
   /// transformable or a collection.
   /// </summary>
   public class PointGeometry : Geometry, IVectorizable, IResolvable {
      internal unsafe PointGeometry(BPointGeo* inner, bool manage) : base((BGeometry*)inner, manage) {
      
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Both paths run Smite and then base Dispose with a matching flag; finally ensures the base
      /// releases even after a failure.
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
