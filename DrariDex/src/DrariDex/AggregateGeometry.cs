/*
 * Wraps a native geometry collection directly under Geometry, reporting the collection type tag.
 * Copying is left to the engine and throws here, and disposal runs Smite before the base disposal.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class AggregateGeometry : Geometry, IGeometryCollection, IResolvable, ITransformable {
      /// <summary>
      /// The aggregate pointer is recast to the plain geometry pointer and passed on with the
      /// manage flag; no other state is kept here.
      /// </summary>
      internal unsafe AggregateGeometry(BAggregateGeo* inner, bool manage) : base((BGeometry*)inner, manage) {
      
      }
      
      #region Native-only members
      public override GeometryType Type {
         get { return GeometryType.GeometryType_Collection; }
      }
      
      /// <summary>
      /// Only a native object makes a geometry aggregate, so copying one is the engine's work.
      /// </summary>
      public override object Clone() {
         // Throws the NativeEngine.Missing exception on every call, so generic cloning of
         // geometries fails for this type.
         throw NativeEngine.Missing("Copying a geometry aggregate");
      }
      #endregion
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Smite runs first in either branch, and the finally still lets the base dispose with the
      /// same flag if Smite throws.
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
