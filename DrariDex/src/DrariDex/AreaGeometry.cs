/*
 * Abstract base for area geometries that recasts the native area pointer to a general geometry
 * pointer and chains disposal through Smite.
 */
namespace DrariDex {
   using IxbeVo;
   
   public abstract class AreaGeometry : Geometry {
      internal unsafe AreaGeometry(BAreaGeo* inner, bool manage) : base((BGeometry*)inner, manage) {
      
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Calls Smite, then the base disposal with the same flag, inside a finally so a throwing
      /// Smite does not skip it.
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
