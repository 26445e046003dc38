/*
 * Abstract linear segment that adds start and end point properties for subclasses to supply. It
 * wraps a native segment pointer and chains disposal through Smite.
 */
namespace DrariDex {
   using IxbeVo;
   
   public abstract class Segment : LinearGeometry {
      internal unsafe Segment(BSegment* inner, bool manage) : base((BLinearGeo*)inner, manage) {
      
      }
      
      #region Destructors
      protected override void Smite() {
         base.Smite();
      }
      
      /// <summary>
      /// Both branches call Smite and then the base disposal with the same flag, guarded by
      /// finally.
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
      
      #region Properties
      /// <summary>
      /// Subclasses decide how endpoints are read and written; Arc, for one, throws from both
      /// accessors.
      /// </summary>
      public abstract Point StartPoint {
         get;
         set;
      }
      
      public abstract Point EndPoint {
         get;
         set;
      }
      #endregion
   }
}
