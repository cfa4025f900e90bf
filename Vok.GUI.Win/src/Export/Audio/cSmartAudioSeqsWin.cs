/*
 * Shows the sequences of one type in a combo box and the elements of the chosen sequence in a
 * checked list box, supplying the UI hooks its base class calls. FillCbo loads the combo and
 * preselects the standard sequence. From then on, every selection change refills the list through
 * FillLstWithSelectedSeq. The selected list entry can be redrawn in place, or the list can be
 * detached so that list operations return early. A static helper maps plus or minus key presses,
 * plain or with Control, to small or large value steps.
 */
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Audio;

namespace Vok.GUI.Win.Export.Audio
{
 class cSmartAudioSeqsWin : cSmartAudioSeqsUI
  { internal ComboBox   mcboSeqs;
    internal CheckedListBox mlstSeq;

    internal cSmartAudioSeqsWin(cSmartAudioSeqSystem vParentSeqSystem,
                                              nType veType,
                                              ComboBox vcboSeqs, 
                                              CheckedListBox vlstSeq) 
     : base(vParentSeqSystem, veType)
     { mcboSeqs = vcboSeqs; 
       mlstSeq  = vlstSeq;
       // Subscribed once per instance, this keeps the list showing the elements of whatever
       // sequence the combo currently selects.
       mcboSeqs.SelectedIndexChanged +=(sender, e) => { FillLstWithSelectedSeq(); };
      }      

    protected override void FillCbo()
     { if (mcboSeqs == null) return;       
       // Stays -1 when no sequence is flagged as standard; if several are flagged, the last one
       // wins.
       int iStandard = -1;
       mcboSeqs.Items.Clear();        
       for (int i = 0; i < mSeqs.Count; i++)
        { mcboSeqs.Items.Add(mSeqs[i]);
          if (mSeqs[i].mbIsStandard) iStandard = i;
         } // foreach Sprachsequenz     
       gF.SetCbo(mcboSeqs, iStandard);
       // Refilled explicitly because the selection may end up at the same index, in which case no
       // SelectedIndexChanged event fires.
       FillLstWithSelectedSeq();
      } // FillCbo    

    protected override void 
      FillLst(cSmartAudioSeq vSeq)
     { if (mlstSeq == null) return;       
       // The list is cleared before the null check, so passing a null sequence leaves an empty
       // list.
       mlstSeq.Items.Clear();
       if (vSeq == null) return;

       // The element object itself is the item, and its mbUsed value sets the check mark.
       foreach (cSmartAudioSeqElem vElem in vSeq.mElems)       
         mlstSeq.Items.Add(vElem, vElem.mbUsed);                                 
      } // FillLst

    protected override cSmartAudioSeq
      SelectedSeq(bool vbReturnStandardIfEmpty = false)
     { if (mcboSeqs.SelectedItem != null)
         return (cSmartAudioSeq) mcboSeqs.SelectedItem;
       else if (vbReturnStandardIfEmpty)
         return StandardSeq;
       else return null;
      } // SelectedSeq
    
    protected override cSmartAudioSeqElem
      SelectedSeqElem
     { get
        { if (mlstSeq == null || 
              mlstSeq.SelectedItem == null)
            return null;
          else return (cSmartAudioSeqElem) mlstSeq.SelectedItem;
         } // get
      } // SelectedSeqElem

    protected override void RefreshSelectedSeqElem()        
     { if (mlstSeq == null) return;
       // SelectedIndex is -1 when nothing is selected, and then nothing is redrawn.
       int i = mlstSeq.SelectedIndex; if (i < 0) return;
       // Toggling and restoring the same item makes the list redraw it with the element's
       // current text, while its checked state stays as it was.
       bool bChecked = mlstSeq.GetItemChecked(i);
       mlstSeq.SetItemChecked(i, !bChecked);
       mlstSeq.SetItemChecked(i, bChecked);
      } // RefreshSelectedSeqElem

    /// <summary>
    /// With the list reference nulled, FillLst, SelectedSeqElem and RefreshSelectedSeqElem all
    /// return early.
    /// </summary>
    protected override void DisposeLst()
     { mlstSeq = null;
      } // dispose

    internal static cSmartAudioSeqElem.nChangeValue 
      ChangeValueOfKey(KeyEventArgs e)
     { int hw = gV.DivFloor((int) e.KeyData, 0x10000);

       // Modifier flags in KeyData lie above the low 16 key-code bits, with Control at 0x20000. So
       // 0 means no modifier and 2 means Control alone. Shift, Alt or any combination of modifiers
       // falls to the default case and yields None.
       switch (hw)
        { case 0:
            switch (e.KeyCode)
             { case Keys.Add:
               case Keys.Oemplus:
                 return cSmartAudioSeqElem.nChangeValue.AddSmallStep;
               case Keys.Subtract:
               case Keys.OemMinus:
                 return cSmartAudioSeqElem.nChangeValue.SubSmallStep;
               default:
                 return cSmartAudioSeqElem.nChangeValue.None;
              } // switch key
           case 0x00000002: // Strg: Wort+/Wort-

            switch (e.KeyCode)
             { case Keys.Add:
               case Keys.Oemplus:
                 return cSmartAudioSeqElem.nChangeValue.AddLargeStep;
               case Keys.Subtract:
               case Keys.OemMinus:
                 return cSmartAudioSeqElem.nChangeValue.SubLargeStep;
               default:
                 return cSmartAudioSeqElem.nChangeValue.None;
              } // switch key               
          default:
            return cSmartAudioSeqElem.nChangeValue.None;
         } // switch shift             
      } // ChangeValueOfKey
  } // cSmartAudioSeqsWin

} // namespace Vok.GUI.Win.Export.Audio
