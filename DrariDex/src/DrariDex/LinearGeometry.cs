/*
 * Abstract base for linear geometries. It can wrap a native pointer or be built without one, and
 * it chains disposal through Smite.
 */
namespace DrariDex {
   using IxbeVo;
   
   public abstract class LinearGeometry : Geometry {
      internal unsafe LinearGeometry(BLinearGeo* inner, bool manage) : base((BGeometry*)inner, manage) {
      
      }
      
      /// <summary>
      /// Lets managed subclasses such as AggregateLinear build an instance without supplying a
      /// native pointer.
      /// </summary>
      protected LinearGeometry() {
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Smite runs first, and the finally passes the same disposing flag on to the base even if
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
