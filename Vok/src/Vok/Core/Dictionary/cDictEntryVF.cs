using System.Collections.Generic;
using Vok.Core.VEntry;

namespace Vok.Core.Dictionary
{
  /// <summary>
  /// Dictionary entry stored as two vocabulary entries, one per language; mDictVocLins holds the
  /// checkable lines built from them, word lines first, then phrase pairs.
  /// </summary>
  internal class cDictEntryVF : cDictEntry
  {

    internal const string msRECORD_SET_NOT_FOUND = "<recordset not found>";

    /// <summary>
    /// treats MedRefTemp-s in vsVEntry to be aligned with vNewEntry
    /// </summary>
    internal void EnterToVoc(cSession vSession, string[] vsVEntry, bool[] vbChoice, cDictOpt vDictOpt, cDictNewEntry vNewEntry, 
      Vok.Core.VF.cAct vActDest, gM.nAuthorType veDictResultCurVocAuthorType, Vok.Core.Med.cMediaSources[] vDictResultCurMediaSources)
    { // imports a vocabulary entry or a phraseset found as dictionary entry in vocabulary file format (VF)
      try
      {
        // only words and phrases here, not sentences & introductory comments

        // creates vocabulary entries from the chosen dictionary lines

        // treats phrasesets
        bool[] yLangForWrdLin = new bool[this.mDictVocLins.Count + 1];
        bool[] yLangForPhrLin = new bool[this.mDictVocLins.Count + 1];
        bool[] yLangBackForWrdLin = new bool[this.mDictVocLins.Count + 1];
        bool[] yLangBackForPhrLin = new bool[this.mDictVocLins.Count + 1];
        for (int vi = 0; vi < this.mDictVocLins.Count; vi++)
        { // here phr-s and wrd-s can be treated uniformally
          // dictionary contains only words and phrases here, not sentences & introductory comments
          cDictEntryVF.cDictVocEntryLin vLin = this.mDictVocLins[vi];
          int viLinCount = vLin.miLinCount;

          // Separator lines carry miLinCount 0 and so are skipped; vbChoice must be indexed like
          // mDictVocLins, i.e. like the checked list built from it.
          if (gV.NumIsWithin(viLinCount, 1, this.mDictVocLins.Count) && vbChoice[vi])
          { // selected entry
            // miLang 3 marks a phrase pair, which keeps the line on both language sides.
            bool vbShowLang1 = (vLin.miLang == 1) || (vLin.miLang == 3);
            bool vbShowLang2 = (vLin.miLang == 2) || (vLin.miLang == 3);
            if (vLin.mbIsPhr)
            {
              if (vbShowLang1) { yLangForPhrLin[viLinCount] = true; yLangForPhrLin[0] = true; }
              if (vbShowLang2) { yLangBackForPhrLin[viLinCount] = true; yLangBackForPhrLin[0] = true; }
            }
            else
            { // word line 
              if (vbShowLang1) { yLangForWrdLin[viLinCount] = true; yLangForWrdLin[0] = true; }
              if (vbShowLang2) { yLangBackForWrdLin[viLinCount] = true; yLangBackForWrdLin[0] = true; }
            }
          }
        }

        // Index 1 and 2 are the two languages; vsVEntry[0] is never read.
        for (int vi = 1; vi <= 2; vi++)
        {
          cVEntry vVEntry = new cVEntry(vi, vsVEntry[vi], false, false, false, false, null, -1, false, "");

          if (!vDictOpt.mbEnterAdd) vVEntry.DelAdds();
          if (!vDictOpt.mbEnterMedRef) vVEntry.DelMeds();
          // Runs backwards so that DeleteVLin does not shift lines still to be visited.
          for (int vj = vVEntry.LinCount - 1; vj >= 0; vj--)
          {
            cVLin vVLin = vVEntry.mVLins[vj];
            int viLCount = vVLin.Num;
            bool vbKeep = true;

            // Guards the flag arrays, which only reach index Count; a line number beyond that
            // cannot have been chosen.
            if (viLCount > this.mDictVocLins.Count)
            {
              vbKeep = false; // delete any line that is missing in mDictVocLins
            }
            else if (vVLin.IsPhr)
            {
              vbKeep = (vi == 1) ? yLangForPhrLin[viLCount] : yLangBackForPhrLin[viLCount];
            }
            else
            { // non-phrase line
              vbKeep = (vi == 1) ? yLangForWrdLin[viLCount] : yLangBackForWrdLin[viLCount];
            }

            if (!vbKeep) vVEntry.DeleteVLin(vj);
          }
          vNewEntry.SetVEntry(vi, vVEntry);


          // Media references are rewritten only when both references and files are entered;
          // otherwise they keep their dictionary text.
          if (vDictOpt.mbEnterMedRef && vDictOpt.mbEnterMedFile)
          { // MediaRef media-elems must be converted into MedRefTemp, so cDictHandlerAct can find the media-file in dictionary folder before copying to voc folder
            cVMedsList vVMedssList = new cVMedsList(vNewEntry.VEntry(vi));
            foreach (cVMeds vVMedss in vVMedssList.Items)
            {
              for (int vk = 0; vk < 5; vk++)
              {
                gM.nMT vMT = (gM.nMT)vk;
                // Media type index 0 to 4; pho elements are left untouched.
                if (vMT != gM.nMT.Pho)
                {
                  cVMedType vVMedType = vVMedss.mType[vk];
                  if (!vVMedType.IsEmpty)
                  {
                    foreach (cVMedElem vVMedElem in vVMedType.mElems)
                    {
                      // Auto-text elements are produced from the destination vocabulary and are
                      // not copied from the dictionary.
                      if (!vVMedElem.mbIsAutoText)
                      {
                        vVMedElem.msText = EnterToVocTreatMedElem(vi, vMT, vVMedss, vVMedElem, vNewEntry, vActDest.mVF,
                          veDictResultCurVocAuthorType, vDictResultCurMediaSources);
                      }
                    }
                  } // if (!vVMedType.IsEmpty)
                } // if (vMT != gM.nMT.Pho)
              } // for (int vk = 0; vk < 5; vk++)
            } // foreach
            // Disposed only after every element text has been replaced, since the list wraps the
            // entry now held by vNewEntry.
            vVMedssList.Dispose();
          } // if (vDictOpt.mbEnterMedRef && vDictOpt.mbEnterMedFile)

        } // for (int vi = 1; vi <= 2; vi++) // non-phr or phr, lang-1 or lang-2

        // Runs once after both languages are set, so the new entry holds both sides.
        vNewEntry.EnterToVoc(vSession, vActDest, vDictOpt, "", "");

      }
      catch (System.Exception vE)
      {
        gM.ErrorMsgDev(vE);
      }
    }

    /// <summary>
    /// considering if and how media-ref is copied
    /// </summary>
    private static string EnterToVocTreatMedElem_OLD_UNUSED(int viILang, gM.nMT veIMT, string vsMedElem, cDictNewEntry vNewEntry,
      bool vbInGap, bool vbInAdds, bool vbInPhr, gM.nAuthorType veVocAuthorType, Vok.Core.Med.cMediaSources[] vMediaSources)
    {
      gM.UnexpectedCase("");
      bool vbIsPublisherMediaRef = false;
      if ((veVocAuthorType == gM.nAuthorType.Publisher) && (gV.InstrCount(vsMedElem, gIO.DirSepChar, -1, -1, false) == 1))
      { // a publisher media-ref, existing file is in dict folder
        vbIsPublisherMediaRef = true;
      }

      string vsNewVocMedRef = gIO.SuffixOfFile(vsMedElem, false); // e.g. .mp3
      int viType = vbInAdds ? 2 : 1;
      viType += vbInGap ? 2 : 0;
      viType += vbInPhr ? 4 : 0;
      viType += (viILang == 2) ? 13 : 0; // 99 alys for wrd, 110 bdbs for phr
      string vsResult = "";
      vNewEntry.AddMed(new cDictNewEntryMed(viILang, veIMT, vMediaSources[viILang].SourcesOfType(veIMT),
    vsMedElem, vbIsPublisherMediaRef, vsNewVocMedRef, (char)(96 + viType), vsResult, false));
      return cDictNewEntry.MedRefTemp(vNewEntry.MedCount - 1);
    }
    private static string EnterToVocTreatMedElem(int viILang, gM.nMT veIMT, cVMeds vVMeds, cVMedElem vVMedElem, cDictNewEntry vNewEntry,
      Vok.Core.VF.cVF vDestVF, gM.nAuthorType veVocAuthorType, Vok.Core.Med.cMediaSources[] vMediaSources)
    { // the produced medis will be inserted into a vec, so viIsOneV1OnlyPhrase can stay irrelevant

      // A publisher reference with exactly one directory separator names a file inside the
      // dictionary folder.
      bool vbIsPublisherMediaRef = false;
      if ((veVocAuthorType == gM.nAuthorType.Publisher) && (gV.InstrCount(vVMedElem.msText, gIO.DirSepChar, -1, -1, false) == 1))
      { // a publisher media-ref, existing file is in dict folder
        vbIsPublisherMediaRef = true;
      }

      string vsNewVocMedRef = gIO.SuffixOfFile(vVMedElem.msText, false); // e.g. .mp3

      // Type code is the sum of: 1 for a line or 2 for an add element, plus 2 in a gap, plus 4 in
      // a phrase, plus 13 for language 2. E.g. a language 2 phrase line gives 1 + 4 + 13 = 18,
      // stored as char 96 + 18 = 'r'.
      int viType = vVMeds.BelongsToAddElem ? 2 : 1;
      viType += vVMeds.BelongsToGap ? 2 : 0;
      viType += vVMeds.ParentLin.IsPhr ? 4 : 0;
      viType += (viILang == 2) ? 13 : 0; // 99 alys for wrd, 110 bdbs for phr, 121 buds for dc
      string vsResult = "";
      cAutoText vAutotext = vDestVF.AutoTexts(viILang).AutoText(vVMeds.ParentLin.IsPhr, veIMT);
      if (vAutotext != null)
      {
        cVBits vContForVMedss = null;
        if (vVMeds.BelongsToGap)
        {
          vContForVMedss = vVMeds.ParentGap.Cont;
        }
        else if (vVMeds.BelongsToAddElem)
        {
          vContForVMedss = vVMeds.ParentAddElem.mCont;
        }
        else
        {
          vContForVMedss = vVMeds.ParentLin.mCont;
        }
        vsResult = vAutotext.ResultMed(vContForVMedss, vVMeds, vDestVF.StysCommon);
      }
      vNewEntry.AddMed(new cDictNewEntryMed(viILang, veIMT, vMediaSources[viILang].SourcesOfType(veIMT),
        vVMedElem.msText, vbIsPublisherMediaRef, vsNewVocMedRef, (char)(96 + viType), vsResult, vVMeds.BelongsToLin));
      // The element text becomes a placeholder for the media just added, at index MedCount - 1,
      // which is resolved when the file is copied.
      return cDictNewEntry.MedRefTemp(vNewEntry.MedCount - 1);
    }

    /// <summary>
    /// adds the vocabulary captions of its linear and two-entry-level content to mDictVocLins
    /// </summary>
    internal void GetFromVEntry(string[] vsVEntry, Vok.Core.VEntry.Sty.cStys vStysCommon)
    {
      // Arrays sized 3 so languages can be indexed 1 and 2 directly.
      cVEntry[] vVEntries = new cVEntry[3];
      int[] viIndOfCBLinInTwoEntryList = new int[3];
      for (int vi = 1; vi <= 2; vi++)
      {
        vVEntries[vi] = new cVEntry(vi, vsVEntry[vi], false, false, false, false, null, -1, false, "");
        // Word lines take indexes 0 to miWrdCount - 1; phrase lines follow, so the phrase scan
        // starts one past this index.
        viIndOfCBLinInTwoEntryList[vi] = vVEntries[vi].miWrdCount - 1;
      }

      this.mDictVocLins.Clear(); // empties 
      // Word lines per language, numbered from 1 with comments skipped, so the numbers match
      // vVLin.Num used later in EnterToVoc.
      for (int viLang = 1; viLang <= 2; viLang++)
      { // lin-s and phr-s
        int viCount = 0;
        cVEntry vVEntry = vVEntries[viLang];
        for (int vi = 0; vi < vVEntry.miWrdCount; vi++)
        {
          cVLin vVLin = vVEntry.mVLins[vi];
          if (!vVLin.IsCommentOrGeneralComment)
          {
            viCount++;
            AddDictVocLin(vStysCommon.VocCapt(vVLin.mCont, vVLin.mVMeds, null, gV.nTriState.UseDefault, true),
              viLang, false, viCount);
          }
        }

        // One separator between language 1 and language 2 words.
        if (viLang == 1) AddDictVocLinSep(false);
      } // for (int viLang = 1; viLang <= 2; viLang++)


      int viPhrCount = 0;
      // Takes the next non-comment phrase line of each language and pairs them as "lang1 = lang2";
      // stops once neither language has one left, and a language that runs out first adds an empty
      // side.
      while (true)
      {
        string[] vsLangVCapt = new string[3];
        bool vbAFound = false;
        for (int viLang = 1; viLang <= 2; viLang++)
        {
          vsLangVCapt[viLang] = "";
          cVEntry vVEntry = vVEntries[viLang];
          int vj = viIndOfCBLinInTwoEntryList[viLang] + 1;
          for (; vj < vVEntry.LinCount; vj++)
          {
            cVLin vVLin = vVEntry.mVLins[vj];
            if (!vVLin.IsCommentOrGeneralComment)
            {
              // Gaps and sort markers are removed before building the caption so they do not
              // appear in the list text.
              vVLin.mCont.RemoveGaps();
              vVLin.mCont.RemoveSpecials(cVBit.nSpecial.Sort);
              vsLangVCapt[viLang] = vStysCommon.VocCapt(vVLin.mCont, vVLin.mVMeds, null, gV.nTriState.UseDefault, true);
              vbAFound = true;
              break;
            }
          }
          // Keeps the position reached so the next pass resumes after the line just used.
          viIndOfCBLinInTwoEntryList[viLang] = vj;
        }

        if (!vbAFound) break;
        viPhrCount++;
        // The phrase separator is added only before the first pair, and never when there are no
        // phrases.
        if (viPhrCount == 1) this.AddDictVocLinSep(true);
        AddDictVocLin(vsLangVCapt[1] + " = " + vsLangVCapt[2], 3, true, viPhrCount);
      }

      vVEntries[1].Dispose();
      vVEntries[2].Dispose();
    }

    /// <summary>
    /// add a VF vocabulary caption with its language to a cDictVocEntryLin, mDictVocLins
    /// </summary>
    private void AddDictVocLin(string vsCapt, int viLang, bool vbIsPhr, int viLinCount)
    {
      mDictVocLins.Add(new cDictEntryVF.cDictVocEntryLin(vsCapt, viLang, vbIsPhr, viLinCount));
    }
    private void AddDictVocLinSep(bool vbIsPhr)
    {
      string vsSep = vbIsPhr ? cDictEntry.msCHOICE_PHR_SEP : cDictEntry.msCHOICE_WRD_SEP;
      // Separators have language 0 and line count 0, so they are never checked and never imported.
      mDictVocLins.Add(new cDictEntryVF.cDictVocEntryLin(vsSep, 0, vbIsPhr, 0));

    }
    internal override Vok.Core.UI.cCheckedList<string> ToCheckedList(cDictOpt vDictOpt)
    { // a VF dict entry made from vocabulary2 entries of two vocabulary entries, one with headword
      // Null, not an empty list, when there are no lines.
      if (mDictVocLins.Count == 0) return null;

      Vok.Core.UI.cCheckedList<string> vCheckedList = new Vok.Core.UI.cCheckedList<string>(this.mDictVocLins.Count);
      foreach (cDictEntryVF.cDictVocEntryLin vLin in mDictVocLins)
      {
        int viIPart = vLin.mbIsPhr ? 1 : 0;
        bool vbIsChecked = false;
        // Lines are checked when their kind is enabled and their number is not above miMaxTotal
        // for that kind; e.g. with a maximum of 2, lines 1 and 2 are checked and line 3 is not.
        if ((vLin.miLinCount != 0) && vDictOpt.mbMeanSent[viIPart] && !(vLin.miLinCount > vDictOpt.miMaxTotal[viIPart]))
        {
          vbIsChecked = true;
        }
        vCheckedList.AddItem(vLin.msCapt, vbIsChecked);
      }
      return vCheckedList;
    }

    private List<cDictVocEntryLin> mDictVocLins = new List<cDictVocEntryLin>();
    private class cDictVocEntryLin
    {
      internal string msCapt;
      internal int miLang;
      internal bool mbIsPhr;
      internal int miLinCount; // always 0 for sentences. 0 for comments
      internal cDictVocEntryLin(string vsCapt, int viLang, bool vbIsPhr, int viLinCount)
      {
        msCapt = vsCapt;
        miLang = viLang;
        mbIsPhr = vbIsPhr;
        miLinCount = viLinCount;
      }
    }

  } // cDictEntryVF

}
