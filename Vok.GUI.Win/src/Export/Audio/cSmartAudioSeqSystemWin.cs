/*
 * Builds the Windows Forms side of the smart audio sequence system. Each of the four sequence
 * types (two word, two phrase) is paired with its own combo box and checked list box. Each pair is
 * wrapped in a cSmartAudioSeqsWin that is given this object as its parent system.
 */
using System.Windows.Forms;
using Vok.Core.Export.Audio;

namespace Vok.GUI.Win.Export.Audio
{
 class cSmartAudioSeqSystemWin : cSmartAudioSeqSystemUI
  { internal cSmartAudioSeqSystemWin(ComboBox vcboWrd1, CheckedListBox lstWrd1,
                                    ComboBox vcboWrd2, CheckedListBox lstWrd2,
                                    ComboBox vcboPhr1, CheckedListBox lstPhr1,
                                    ComboBox vcboPhr2, CheckedListBox lstPhr2)
     { mSeqsWrd1 = new cSmartAudioSeqsWin(this, cSmartAudioSeqs.nType.Wrd1, vcboWrd1, lstWrd1);
       mSeqsWrd2 = new cSmartAudioSeqsWin(this, cSmartAudioSeqs.nType.Wrd2, vcboWrd2, lstWrd2);
       mSeqsPhr1 = new cSmartAudioSeqsWin(this, cSmartAudioSeqs.nType.Phr1, vcboPhr1, lstPhr1);
       mSeqsPhr2 = new cSmartAudioSeqsWin(this, cSmartAudioSeqs.nType.Phr2, vcboPhr2, lstPhr2);
      } // cSmartAudioSeqSystemWin
   } // cSmartAudioSeqSystemWin  

} // namespace Vok.GUI.Win.Export.Audio
