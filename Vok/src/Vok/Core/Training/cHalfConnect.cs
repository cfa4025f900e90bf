using System;
using Vok.Core.VP;

namespace Vok.Core.Training
{
  public class cHalfConnect : cHalf
  {
    // Bereitgestellt von BtnUpdate() für aktuell sichtbare Seite. / Provided by BtnUpdate() for currently visible page.
    internal int miVscValue = 0;                    
    internal string msInfoMx;                  
    internal cFillInPack mFillInPack = null;
    internal string msVMedsSignatureSum;  // Signatur der bisherigen visible media / Signature of previously seen visible media
    internal string msSumStr;             // Anzeige bisher gehörter Audio-Sequenz / Display of audio sequence heard so far
    public int mjPicIndex = 0;                 // Bei Memo(alias Connect)Pad oder Connector1: Index im PicArray (bisher nur für Sum-Exam)
    internal bool mbViewGen = false;

    public bool mbViewNow = false;

    internal int miDelay;

    internal cHalfConnect (gM.nCT veCT, nControls veControls) : base (veCT, veControls) {}

    internal override void Clear() {
      Clear(meCT);
      msInfoMx = "";
      miVscValue = 0;
      mFillInPack = null;
      msVMedsSignatureSum = "";
      msSumStr= "";
    }
    /// <summary>
    /// The fill-in pack is shared, not copied.
    /// </summary>
    internal void CopyFrom (cHalfConnect vHalf) {
      base.CopyFrom ((cHalf)vHalf);
      msInfoMx            = vHalf.msInfoMx;
      miVscValue          = vHalf.miVscValue;
      mFillInPack         = vHalf.mFillInPack;
      msVMedsSignatureSum = vHalf.msVMedsSignatureSum;
      msSumStr            = vHalf.msSumStr;
    }
    /// <summary>
    /// A missing pack counts as empty.
    /// </summary>
    internal bool FillInPackIsEmpty {get {return mFillInPack == null || mFillInPack.IsEmpty;}}
  }
}
