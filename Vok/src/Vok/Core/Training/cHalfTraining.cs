/*
 * Training half whose Clear only resets the base state for its own content type.
 */
using Vp = Vok.Core.VP;

namespace Vok.Core.Training
{
  internal class cHalfTraining : cHalf
  {
    internal cHalfTraining (gM.nCT veCT, nControls veControls) : base (veCT, veControls) {}
    internal override void Clear() {
      Clear(meCT);
    }
  }
}
