/*
 * Wraps a native arc as a segment with a fixed arc type tag. Cloning and both endpoint properties
 * throw, because only the engine can provide them. Disposal runs Smite before the base disposal.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class Arc : Segment, IVectorizable, IResolvable {
      internal unsafe Arc(BArc* inner, bool manage) : base((BSegment*)inner, manage) {
      
      }
      
      #region Native-only members
      public override GeometryType Type {
         get { return GeometryType.GeometryType_Arc; }
      }
      
      /// <summary>
      /// Only a native object makes an arc, so copying one is the engine's work.
      /// </summary>
      public override object Clone() {
         // Since this throws, cloning a managed AggregateLinear that holds an arc also throws when
         // it reaches this member.
         throw NativeEngine.Missing("Copying an arc");
      }
      #endregion
      
      #region Properties
      /// <summary>
      /// Both accessors throw, so code reading or moving an arc's endpoints through the Segment
      /// properties fails.
      /// </summary>
      public override Point StartPoint {
         get { throw NativeEngine.Missing("Reading an arc's start point"); }
         set { throw NativeEngine.Missing("Setting an arc's start point"); }
      }
      
      /// <summary>
      /// Behaves the same as StartPoint: getting or setting the end throws the NativeEngine.Missing
      /// exception.
      /// </summary>
      public override Point EndPoint {
         get { throw NativeEngine.Missing("Reading an arc's end point"); }
         set { throw NativeEngine.Missing("Setting an arc's end point"); }
      }
      #endregion
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Smite runs before the base disposal in both branches, and the finally keeps the base call
      /// running if Smite throws.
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
