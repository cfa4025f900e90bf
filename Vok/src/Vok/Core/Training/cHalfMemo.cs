/*
 * Memo-training half holding its own mini picture, a card index and a paint-allowed flag.
 */
using Vok.Core.VP;

namespace Vok.Core.Training
{
  internal class cHalfMemo : cHalf
  {
    internal cVP mVPMini;
    internal int mjCard;
    internal bool mbVPMiniAllowPaint;
    internal cHalfMemo (nControls veControls) : base (gM.nCT.Irrelevant, veControls) {mVPMini = new cVP();}
  }
}
