namespace DrariDex {
   using IxbeVo;
   
   /// <summary>
   /// Wraps a native aggregate of lines as a LinearGeometry, so it can be used wherever a single
   /// line geometry is accepted.
   /// </summary>
   public class AggregateLinear : LinearGeometry, IGeometryCollection, IResolvable, ITransformable {
      internal unsafe AggregateLinear(BAggregateLinear* inner, bool manage) : base((BLinearGeo*)inner, manage) {
      
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Keeps the chain order of Smite first, then base Dispose, for both disposing and
      /// finalization; finally guarantees the base call.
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
