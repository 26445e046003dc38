/*
 * Wraps a native area aggregate behind the area-geometry base, with a fixed type tag and a copy
 * operation that the engine must supply. Disposal runs Smite before handing off to the base
 * disposal.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class AggregateArea : AreaGeometry, IGeometryCollection, IResolvable, ITransformable {
      /// <summary>
      /// The native pointer is recast to the area-geometry pointer type and passed on with the
      /// manage flag, so the base types hold and release it.
      /// </summary>
      internal unsafe AggregateArea(BAggregateArea* inner, bool manage) : base((BAreaGeo*)inner, manage) {
      
      }
      
      #region Native-only members
      public override GeometryType Type {
         get { return GeometryType.GeometryType_AggregateArea; }
      }
      
      /// <summary>
      /// Only a native object makes an area aggregate, so copying one is the engine's work.
      /// </summary>
      public override object Clone() {
         // Any call throws the exception built by NativeEngine.Missing, so code cloning geometries
         // generically must expect this type to fail.
         throw NativeEngine.Missing("Copying an area aggregate");
      }
      #endregion
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Both branches run Smite first. The finally makes the base disposal, with the same
      /// disposing flag, run even if Smite throws.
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
