/*
 * Wraps a native angular unit under the unit base. Both deep-copy forms end in the static
 * overload, which throws because only the engine can copy the unit.
 */
namespace DrariDex {
   using IxbeVo;
   
   public class AngularUnit : Unit {
      internal unsafe AngularUnit(BAngularUnit* inner, bool manage) : base((BUnit*)inner, manage) {
      
      }
      #region Operators
      /// <summary>
      /// Forwards to the static overload with this as the left side, so it throws exactly as that
      /// one does.
      /// </summary>
      public virtual void DeepCopy(AngularUnit value) {
         DeepCopy(this, value);
      }
      #endregion
      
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

      // An angular unit is a native object; copying one is the engine's work.
      public static void DeepCopy(AngularUnit leftSide, AngularUnit rightSide) {
         // Throws on every call, whatever the arguments.
         throw NativeEngine.Missing("Copying an angular unit");
      }
   }
}
