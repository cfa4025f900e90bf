/*
 * Holds the lines of one language and one block kind (word or phrase for listing) inside a
 * dictionary XML entry. Add keeps the range of phrase numbers seen and has the parent entry
 * recount. ToCheckedLst and EnterToVoc can pair this block's lines with another-language block's
 * lines that share a phrase number. One choice item then covers both sides, and both sides are
 * entered together.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace Vok.Core.Dictionary
{
  internal class cDictEntryXmlBlock
  {
    internal cDictEntryXmlEntry mParentEntry;
    private gM.nBlock meBlock; // wrd, phr, comment or exmpl
    private int miLangInDict; // the second language is always set in the final vNewEntry, never copied here
    private List<cDictEntryXmlLin> mLins = new System.Collections.Generic.List<cDictEntryXmlLin>();
    /// <summary>
    /// Starts at int.MaxValue so the first Add sets it; with no lines MinPhrNum stays int.MaxValue
    /// and MaxPhrNum 0.
    /// </summary>
    private int miMinPhrNum = int.MaxValue;
    private int miMaxPhrNum;

    internal cDictEntryXmlBlock(cDictEntryXmlEntry vParentEntry, int viLangInDict, gM.nBlock veBlock)
    {
      mParentEntry = vParentEntry;
      miLangInDict = viLangInDict;
      meBlock = veBlock;
    }
    internal int LinCount { get { return mLins.Count; } }
    internal int MinPhrNum { get { return this.miMinPhrNum; } }
    internal int MaxPhrNum { get { return this.miMaxPhrNum; } }
    internal int LangInDict { get { return miLangInDict; } }
    internal gM.nBlock Block { get { return meBlock; } }
    internal List<cDictEntryXmlLin> Lins { get { return mLins; } }

    /// <summary>
    /// takes vDictEntryXmlLin into mLins, determins min and max PNum for all added mLins
    /// </summary>
    internal void Add(cDictEntryXmlLin vNewLin)
    {
      this.mLins.Add(vNewLin);
      this.miMinPhrNum = Math.Min(miMinPhrNum, vNewLin.miPhrNum);
      this.miMaxPhrNum = Math.Max(miMaxPhrNum, vNewLin.miPhrNum);
      mParentEntry.RefreshCount();

    }

    internal void RemoveLastLinIfEmpty()
    {
      // Removes every trailing empty line, not just one; an all-empty block ends with no lines.
      while (mLins.Count > 0)
      {
        if (!mLins[mLins.Count - 1].IsEmpty) break;
        mLins.RemoveAt(mLins.Count - 1);
      }
    }


    internal void ToCheckedLst(Vok.Core.UI.cCheckedList<string> vCheckedList, cDictOpt vDictOpt, cDictEntryXmlBlock vOtherLangBlock = null)
    {
      int viIPart = 0;
      bool vbMeanSent = false;

      // Word lines use option slot 0 and phrase lines slot 1; any other block kind is reported and
      // its items are added unchecked.
      switch (this.meBlock)
      {
        case gM.nBlock.Wrd:
          viIPart = 0;
          vbMeanSent = vDictOpt.mbMeanSent[viIPart];
          break;
        case gM.nBlock.Phr:
          viIPart = 1;
          vbMeanSent = vDictOpt.mbMeanSent[viIPart];
          break;
        default:
          gM.UnexpectedCase("");
          vbMeanSent = false;
          break;
      }

      int viToDoCount = mLins.Count;
      // In paired mode only as many lines as the shorter block holds are listed, e.g. 3 lines
      // against 2 give 2 items.
      if (vOtherLangBlock != null) viToDoCount = Math.Min(viToDoCount, vOtherLangBlock.mLins.Count);
      if (viToDoCount == 0) return;

      for (int vj = 0; vj < viToDoCount; vj++)
      { // max line count in one lang
        cDictEntryXmlLin vDictLin = mLins[vj];
        // A limit of 0 means no limit; with miMaxTotal 2 the first two lines are checked and the
        // third is not.
        bool vbChecked = ((vDictOpt.miMaxTotal[viIPart] == 0) || !(vj + 1 > vDictOpt.miMaxTotal[viIPart]));
        int viItem = vCheckedList.ItemCount;
        // The item index is stored on this line and, below, on every matching other-language line,
        // so one choice covers all of them.
        vDictLin.miChoiceItem = viItem;
        if (vOtherLangBlock == null)
        {
          vCheckedList.AddItem(vDictLin.ChoiceCapt(false), vbMeanSent && vbChecked);
        }
        else
        { // lang 1 '=' lang 2
          StringBuilder vsBuilder = new StringBuilder();
          vsBuilder.Append("     " + vDictLin.ChoiceCapt(false) + " = ");
          bool vbFirst = true;
          foreach (cDictEntryXmlLin vOtherLangDictVocLin in vOtherLangBlock.mLins)
          {
            if (vOtherLangDictVocLin.miPhrNum == vDictLin.miPhrNum)
            {
              // ChoiceCapt gets false only for the first matching line.
              vsBuilder.Append(vOtherLangDictVocLin.ChoiceCapt(!vbFirst));
              vOtherLangDictVocLin.miChoiceItem = viItem;
              vbFirst = false;
            }
          }
          vCheckedList.AddItem(vsBuilder.ToString(), vbMeanSent && vbChecked);
        }
      }
    }

    /// <summary>
    /// considering differnt lang wrd-s with same num
    /// </summary>
    internal bool EnterToVoc(
      cEntryBuilder vEntryBuilder, bool[] vbChoice,
      cDictOpt vDictOpt, cDictEntryXmlBlock vOtherLangBlock = null, bool vbAppendToLastLin = false)
    {
      int viToDoCount = mLins.Count;
      // Uses the same count as ToCheckedLst so lines stay aligned with their choice items.
      if (vOtherLangBlock != null) viToDoCount = Math.Min(viToDoCount, vOtherLangBlock.mLins.Count);
      if (viToDoCount == 0) return false;

      bool vbAppend = vbAppendToLastLin;
      bool vbAdded = false;
      for (int viLin = 0; viLin < viToDoCount; viLin++)
      {
        cDictEntryXmlLin vDictEntryXmlLin = mLins[viLin];
        if (vOtherLangBlock == null)
        {
          // Only the first line may be appended to the previous vocabulary line; later lines start
          // their own.
          if (vDictEntryXmlLin.EnterToVoc(vEntryBuilder, vDictOpt, vbAppend, vbChoice))
            vbAdded = true;
          vbAppend = false;
        }
        else
        { // the lins in one lang have corresponding lins with the same PNum in vOtherLangBlock
          // This language's line always starts fresh; matching other-language lines follow, the
          // first one added starting fresh and the rest appended to it.
          bool vbAddedAtLeastOneLin = vDictEntryXmlLin.EnterToVoc(vEntryBuilder, vDictOpt, false, vbChoice);
          vbAppend = false;
          foreach (cDictEntryXmlLin vOtherLangDictEntryXmlLin in vOtherLangBlock.mLins)
          {
            if (vOtherLangDictEntryXmlLin.miPhrNum == vDictEntryXmlLin.miPhrNum)
            {
              if (vOtherLangDictEntryXmlLin.EnterToVoc(vEntryBuilder, vDictOpt, vbAppend, vbChoice))
              {
                vbAdded = true;
                vbAppend = true;
              }
            }
          }
          // When only one side of a pair produced a line, an error line is added for the side that
          // produced none.
          if (vbAddedAtLeastOneLin && !vbAppend)
            vEntryBuilder.AddErrorLin(vOtherLangBlock.LangInDict, vOtherLangBlock.Block);
          else if (!vbAddedAtLeastOneLin & vbAppend)
            vEntryBuilder.AddErrorLin(LangInDict, Block);
        }
      }
      // In paired mode only other-language lines set this result.
      return vbAdded;
    }
  } // class cDictEntryXmlBlock
} // namespace
