/*
 * Finds entries whose selected fields give the same processed text, marks them as twins, and can
 * merge them or fill in missing rig texts. Start checks the settings and builds one sort key per
 * entry from the active fields, with TreatText removing the parts the options exclude. It sorts
 * the keys with cCompareBySortAndVocID and gives every run of two or more equal keys a group
 * number in mRefs. It then writes bookmarks, filter flags and a display order through
 * mAct.mFilterSorts. When gV.Confirm(false) is true and merging or filling is selected, it hands
 * the groups to RigFillOrDel_DEV, which calls Delete_DEV and RigFill_DEV for each group. The
 * constructor, InitDelAndRigFill, InitBookMode and InitField must all run before Start, because
 * Start reads the flags and field arrays they fill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing {
  public class cTwins {
    /// <summary>
    /// Ends each field's text inside a sort key, so the field texts "ab" + "c" and "a" + "bc" give
    /// different keys ("ab\0c\0" versus "a\0bc\0").
    /// </summary>
    const Char maSORT_SEP = '\0';

    Vok.Core.VF.cAct
                mAct;
    Vok.Core.VF.cVF
                mVF;

    /// <summary>
    /// The three field arrays are indexed 1 to miNField, as sized in the constructor; slot 0 is
    /// never used.
    /// </summary>
    bool[]
                mbField;
    String[]
                msFieldName;
    gM.nFT[]
                meFieldType;
    int
                miNField;

    /// <summary>
    /// Holds one reference per entry that has any non-empty active field. Start replaces the list,
    /// and from the sort step on it stays ordered by key and ID, which both group scans rely on.
    /// </summary>
    List<cTwinsRef>
                mRefs = new List<cTwinsRef>();

    /// <summary>
    /// These are the content options from the constructor: mbWrd and mbPhr keep word and phrase
    /// lines, mbSep keeps separators, mbSty styles, mbMed media links, mbAdd additions and mbGap
    /// gaps in the compared text.
    /// </summary>
    bool
                mbWrd;
    bool
                mbPhr;
    bool
                mbSep;
    bool
                mbSty;
    bool
                mbMed;
    bool
                mbAdd;
    bool
                mbGap;

    bool
                mbCaseSensitive;

    /// <summary>
    /// True when any of the three position flags is set; it gates all bookmark work in Start.
    /// </summary>
    bool
                mbSetBook;
    bool
                mbSetBookFirst;
    bool
                mbSetBookMid;
    bool
                mbSetBookLast;

    bool
                mbDel;
    bool
                mbDelAuto;

    bool
                mbRigFill;
    bool
                mbRigFillSty0;

    /// <summary>
    /// Set by Cancel. Start checks it after each entry while reading, after sorting, and every 100
    /// references while grouping.
    /// </summary>
    bool
                mbCancel;

    internal
                String msErrMsg;

    public cTwins(
                  Vok.Core.VF.cAct vAct,
                  Boolean vbWrd, Boolean vbPhr, Boolean vbSep, Boolean vbSty, Boolean vbMed, Boolean vbAdd, Boolean vbGap,
                  Boolean vbCaseSensitive,
                  Int32 viNField) {

      mAct = vAct;
      mVF = vAct.mVF;

      mbCancel = false;

      mbWrd = vbWrd;
      mbPhr = vbPhr;
      mbSep = vbSep;
      mbSty = vbSty;
      mbMed = vbMed;
      mbAdd = vbAdd;
      mbGap = vbGap;

      mbCaseSensitive = vbCaseSensitive;

      miNField = viNField;
      // Sized one larger so that field numbers can be used as indices directly.
      mbField = new Boolean[miNField + 1];
      msFieldName = new String[miNField + 1];
      meFieldType = new gM.nFT[miNField + 1];

    }

    public void InitDelAndRigFill(Boolean vbDel, Boolean vbDelAuto, Boolean vbRigFill, Boolean vbRigFillSty0) {
      mbDel = vbDel;
      mbDelAuto = vbDelAuto;
      mbRigFill = vbRigFill;
      mbRigFillSty0 = vbRigFillSty0;
    }

    public void InitBookMode(Boolean vbSetBookFirst, Boolean vbSetBookMid, Boolean vbSetBookLast) {
      mbSetBookFirst = vbSetBookFirst;
      mbSetBookMid = vbSetBookMid;
      mbSetBookLast = vbSetBookLast;
      mbSetBook = (vbSetBookFirst | vbSetBookMid | vbSetBookLast);
    }

    /// <summary>
    /// viIField must lie between 1 and the field count given to the constructor, or the array
    /// access throws.
    /// </summary>
    public void InitField(int viIField, Boolean vbActive, String vsName, gM.nFT veType) {
      mbField[viIField] = vbActive;
      msFieldName[viIField] = vsName;
      meFieldType[viIField] = veType;
    }

    public String ErrorMsg {
      get { return msErrMsg; }
    }

    public void Cancel() {
      mbCancel = true;
    }

    public void Dispose() {
      mAct = null;
      mVF = null;
      mRefs.Clear();
    }

    public enum nResult {
      ErrMsg,
      Cancel,
      OK
    }

    /// <summary>
    /// Returns ErrMsg with msErrMsg set for invalid settings or when no twins are found. Returns
    /// Cancel when the flag is set, the file has fewer than two entries, or an exception is caught.
    /// Returns OK after the filter and order have been written.
    /// </summary>
    public nResult Start(Vok.Core.UI.cBackgroundWorkerStatusUI vStatus, cUI vUI) {

      try {

        // At least one field must be active, and at least one of words, phrases, media or
        // additions must be chosen, or there is nothing to compare.
        Boolean bOneActive = false;
        for (int i = 1; i <= miNField; i++) {
          if (mbField[i]) {
            bOneActive = true;
            break;
          }
        }
        if (!bOneActive) {
          msErrMsg = vUI.Res(867, "Bitte wählen Sie mindestens ein Feld aus!");
          return nResult.ErrMsg;
        }

        if (!(mbWrd | mbPhr | mbMed | mbAdd)) {
          msErrMsg = vUI.Res(868, "Bitte aktivieren Sie mindestens eine der Optionen 'V+n{{keywords}}', 'Sätze', 'Media-Verweise' oder 'Zusatzinformationen'!");
          return nResult.ErrMsg;
        }

        if (mVF.VocCount < 2) {
          vUI.MsgBoxWithProgramTitle(vUI.Res(869, "Die V+datei enthält weniger als 2 V+einträge!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          return nResult.Cancel;
        }

        gM.OS.CursorSetHourglass();


        // Sort fields
        // =========================================================================================

        mRefs = new List<cTwinsRef>(mVF.VocCount);

        vStatus.CurTask = vUI.Res(9763, "Einträge lesen");
        vStatus.Progress_1 = 0;
        int jVoc = 0;
        // Each key is the processed text of every active field, each followed by maSORT_SEP.
        // Fields of types other than the two entry types and the category reference are skipped
        // with no separator.
        foreach (cVoc Voc in mVF.Vocs) {
          int iID = Voc.ID;
          StringBuilder sb = new StringBuilder();
          int nSep = 0;
          for (int iField = 1; iField <= miNField; iField++) {
            if (mbField[iField]) {
              String sName = msFieldName[iField];
              gM.nFT eType = meFieldType[iField];
              switch (eType) {
                case gM.nFT.VocEntry1:
                case gM.nFT.VocEntry2:
                  // The field number doubles as the language number passed to TreatText; the text
                  // is lower-cased unless mbCaseSensitive is set.
                  string sText = TreatText(iField, Voc.VEntry(iField));
                  sb.Append(mbCaseSensitive ? sText : sText.ToLower());
                  break;
                case gM.nFT.CatRef:
                  sb.Append(mbCaseSensitive ? Voc.RefTextInternal(sName) : Voc.RefTextInternal(sName).ToLowerInvariant());
                  break;
                default:
                  continue;
              }
              sb.Append(maSORT_SEP);
              nSep += 1;
            }
          }
          // Each written field adds exactly one separator, so a key whose length equals nSep holds
          // only separators. For example, two active empty fields give "\0\0", length 2 == nSep 2,
          // and that entry is left out of mRefs.
          if (sb.Length != nSep) {
            cTwinsRef tr = new cTwinsRef();
            tr.msSort = sb.ToString();
            tr.miVocID = iID;
            mRefs.Add(tr);
          }
          jVoc += 1;
          vStatus.Progress_1 = (double)jVoc / mVF.VocCount;
          if (mbCancel) {
            return nResult.Cancel;
          }
        }
        if (mbCancel) {
          return nResult.ErrMsg;
        }


        // Sort references
        // =========================================================================================

        vStatus.CurTask = vUI.Res(9765, "Doppelte suchen");
        vStatus.Progress_1 = 0;
        // Sorting by key, then by ID, puts equal keys next to each other with ascending IDs, which
        // the run scan below needs.
        cSort<cTwinsRef>.Sort(mRefs, new cCompareBySortAndVocID(), vStatus, 0, 100);
        if (mbCancel) {
          return nResult.Cancel;
        }


        // Find and write twins
        // =========================================================================================

        vStatus.CurTask = vUI.Res(9764, "Einzelne streichen");
        vStatus.Progress_1 = 0;

        // All bookmarks are cleared first, so only the twins marked below carry one.
        if (mbSetBook) {
          for (int jVocID = 1; jVocID <= mVF.MaxVocID; jVocID++) {
            cFilterSort rFilterSort = mAct.mFilterSorts.ItemOfVocID(jVocID, false);
            if (rFilterSort != null) {
              rFilterSort.Bookmark = false;
            }
          }
        }

        // Group numbers start at 1; a miGroupID of 0 means the reference belongs to no group.
        int nGroup = 0;
        int jRef = -1;
        while (jRef + 1 < mRefs.Count) {
          jRef += 1;
          if (jRef % 100 == 0) {
            if (mRefs.Count > 0) {
              vStatus.Progress_1 = (double)jRef / mRefs.Count;
            }
            if (mbCancel) {
              return nResult.Cancel;
            }
          }
          String sSort = mRefs[jRef].msSort;
          if (!String.IsNullOrEmpty(sSort)) {
            // jRefMax ends on the last reference of the run of equal keys that starts at jRef; a
            // run of one (jRefMax == jRef) is not a group.
            int jRefMax = jRef + 1;
            while (jRefMax < mRefs.Count && mRefs[jRefMax].msSort == sSort) {
              jRefMax += 1;
            }
            jRefMax -= 1;
            if (jRefMax != jRef) {
              bOneActive = true;
              nGroup += 1;
              for (int jRef2 = jRef; jRef2 <= jRefMax; jRef2++) {
                mRefs[jRef2].miGroupID = nGroup;
                if (mbSetBook) {
                  bool bSetBookMark = false;
                  // The position in the run picks the flag: first, last, otherwise middle. For
                  // example, a run at 4..6 uses First for 4, Mid for 5 and Last for 6, while a run
                  // of two has no middle.
                  if (jRef2 == jRef) {
                    bSetBookMark = mbSetBookFirst;
                  }
                  else if (jRef2 == jRefMax) {
                    bSetBookMark = mbSetBookLast;
                  }
                  else {
                    bSetBookMark = mbSetBookMid;
                  }
                  if (bSetBookMark) {
                    mAct.mFilterSorts.ItemOfVocID(mRefs[jRef2].miVocID, true).Bookmark = true;
                  }
                }
              }
              // Continues after the run, so its members are not examined again.
              jRef = jRefMax;
            }
          }
        }

        if (nGroup == 0) {
          msErrMsg = vUI.Res(877, "Zu diesen Einstellungen wurden keine Doppelten gefunden!");
          return nResult.ErrMsg;
        }

        // Every filter is reset and only grouped entries are shown. Sort is set to the position in
        // mRefs plus one, so twins appear next to each other in key order.
        cFilterSort.ClearAllFilters(mAct.mFilterSorts);
        for (jRef = 0; jRef < mRefs.Count; jRef++) {
          if (mRefs[jRef].miGroupID > 0) {
            cFilterSort rFilterSort = mAct.mFilterSorts.ItemOfVocID(mRefs[jRef].miVocID, true);
            rFilterSort.Filter = true;
            rFilterSort.Sort = jRef + 1;
          }
        }

        if (gV.Confirm(false)) {
          if (mbRigFill || mbDel) {
            // Merging needs exactly one of fields 1 and 2 active: the active one is the compared
            // language and the other is changed. Both active or both inactive is rejected.
            if (mbField[1] == mbField[2]) {
              msErrMsg = vUI.Res(876, "Diese Funktion kann nur ausgeführt werden, wenn genau eine Sprache aktiviert ist!");
              return nResult.ErrMsg;
            }
            RigFillOrDel_DEV();
          }
        }

        // Makes the view apply the filter and order written above.
        mAct.mOpt.mbApplyFilter = true;
        mAct.mOpt.mEdit.mbSortByUserOrder = true;

        return nResult.OK;

      }
      catch (Exception vException) {
        // Any exception is reported, the cursor is reset and Cancel is returned.
        gM.ErrorMsg(gM.nErrorLevel.High, vException, "", "");
        gM.OS.CursorSetDefault();
        return nResult.Cancel;
      }

    }

    /// <summary>
    /// Returns the entry text for viLang reduced to the parts the options keep, or "" for empty
    /// input or when no content option is set. It parses the text into a cVEntry, edits its lines
    /// in place and renders it again with ToStringV.
    /// </summary>
    private string TreatText(int viLang, string vsVEntry) {

      if (String.IsNullOrEmpty(vsVEntry)) {
        return "";
      }

      if (!mbWrd && !mbPhr && !mbAdd && !mbMed) {
        return "";
      }

      cVEntry VEntry = new cVEntry(viLang, vsVEntry, false, false, false, false, null, -1, false, "");

      int jLin = VEntry.LinCount;
      // With words and phrases both off, lines are kept but emptied, so only their media and
      // additions are compared.
      Boolean bOnlyWrds = ((!mbWrd && !mbPhr));
      // Lines are walked from last to first so that DeleteVLin does not shift lines still to be
      // visited.
      while (jLin > 0) {

        jLin -= 1;
        cVLin rVLin = VEntry.mVLins[jLin];

        if (!bOnlyWrds) {
          if (rVLin.IsWrd && !mbWrd) {
            VEntry.DeleteVLin(jLin);
            continue;
          }
          if (rVLin.IsPhr && !mbPhr) {
            VEntry.DeleteVLin(jLin);
            continue;
          }
        }

        if (bOnlyWrds) {
          rVLin.mSep.Clear();
          rVLin.mCont.Clear();
        }
        else {
          if (!mbSep) {
            rVLin.mSep.Clear();
          }
          if (!mbSty) {
            rVLin.mSep.ReplaceStyleScAll("0");
            rVLin.mCont.ReplaceStyleScAll("0");
          }
          if (!mbGap) {
            rVLin.mCont.RemoveGaps();
          }
        }

        if (!mbMed) {
          rVLin.mVMeds.Clear();
        }
        // With neither additions nor media wanted, all additions go. Otherwise each element of the
        // first five addition types is trimmed to what the options keep, again walking backwards
        // because DelElem removes elements.
        if (!mbAdd && !mbMed) {
          rVLin.mVAdds.Clear();
        }
        else {
          for (int iVAdd = 0; iVAdd < 5; iVAdd++) {
            cVAddType rVAddType = rVLin.mVAdds.mType[iVAdd];
            if (rVAddType.HasElem) {
              int jVAddType = rVAddType.ElemCount;
              while (jVAddType > 0) {
                jVAddType -= 1;
                cVAddElem rVAddElem = rVAddType.mElems[jVAddType];
                // Without additions but with media, elements without media are removed and the
                // rest keep only their media, so only media links take part in the comparison.
                if (!mbAdd) {
                  // Keine Zusatzinfos
                  if (rVAddElem.mVMeds.IsEmpty) {
                    // Kein MediaLink front
                    rVAddType.DelElem(jVAddType);
                  }
                  else {
                    // MediaLink front
                    rVAddElem.mSep.Clear();
                    rVAddElem.mCont.Clear();
                  }
                }
                else {
                  // Zusatzinfos
                  if (!mbSep) {
                    rVAddElem.mSep.Clear();
                  }
                  if (!mbSty) {
                    rVAddElem.mSep.ReplaceStyleScAll("0");
                    rVAddElem.mCont.ReplaceStyleScAll("0");
                  }
                  if (!mbMed) {
                    rVAddElem.mVMeds.Clear();
                  }
                }
              }
            }
          }
        }

      }

      String sReturn = VEntry.ToStringV(false);
      VEntry.Dispose();
      return sReturn;

    }

    /// <summary>
    /// Orders by ordinal comparison of the keys, reduced to -1, 0 or 1 by Math.Sign, then by VocID.
    /// Two references compare equal only when they share both key and ID.
    /// </summary>
    class cCompareBySortAndVocID : IComparer<cTwinsRef> {

      public int Compare(cTwinsRef x, cTwinsRef y) {
        int iCompare = Math.Sign(String.CompareOrdinal(x.msSort, y.msSort));
        if (iCompare == -1) {
          return -1;
        }
        if (iCompare == 1) {
          return 1;
        }
        if (x.miVocID < y.miVocID) {
          return -1;
        }
        if (x.miVocID > y.miVocID) {
          return 1;
        }
        return 0;
      }

    }

    /// <summary>
    /// Walks mRefs group by group and runs Delete_DEV, then RigFill_DEV, on each group's index
    /// range. Group members are contiguous because their numbers were given during a scan of the
    /// sorted list.
    /// </summary>
    private void RigFillOrDel_DEV() {

      // For manual deletion the surplus entries are marked by bookmark, so existing bookmarks are
      // cleared first.
      if (mbDel && !mbDelAuto) {
        for (int jVocID = 1; jVocID <= mVF.MaxVocID; jVocID++) {
          cFilterSort rFilterSort = mAct.mFilterSorts.ItemOfVocID(jVocID, false);
          if (rFilterSort != null) {
            rFilterSort.Bookmark = false;
          }
        }
      }

      // The active field is the compared language; the other field receives the merged or filled
      // content.
      int iLangToChange = (mbField[1] ? 2 : 1);
      int iLangTwin = (mbField[1] ? 1 : 2);

      int jRef = -1;
      while (true) {
        jRef += 1;
        // Stops before the last reference: a group starting there would have a single member, and
        // every group has at least two.
        if (jRef + 1 >= mRefs.Count) {
          break;
        }
        int iGroup = mRefs[jRef].miGroupID;
        if (iGroup <= 0) {
          continue;
        }
        int jRefMin = jRef;
        int jRefMax = jRef;
        // Advances jRefMax while the group number stays the same; after the step back it points at
        // the group's last member.
        do {
          jRefMax += 1;
        } while (jRefMax < mRefs.Count && mRefs[jRefMax].miGroupID == iGroup);
        jRefMax -= 1;
        if (jRefMax <= jRefMin) {
          jRef = jRefMax;
          continue;
        }

        if (mbDel) {
          Delete_DEV(jRefMin, jRefMax, iLangToChange, iLangTwin);
        }
        if (mbRigFill) {
          RigFill_DEV(jRefMin, jRefMax, iLangToChange, iLangTwin);
        }

        jRef = jRefMax;
      }

    }

    /// <summary>
    /// Merges a group into its first member that still exists. Lines of both languages from every
    /// member are gathered into Lins[1] and Lins[2], with slot 0 unused. The first member keeps its
    /// word lines in the compared language and receives all gathered phrases there; its other
    /// language is replaced by all gathered words followed by all phrases. Later members are
    /// deleted when mbDelAuto is set, otherwise bookmarked.
    /// </summary>
    private void Delete_DEV(int vjRefMin, int vjRefMax, int viLangToChange, int viLangTwin) {

      cTwinsLins[] Lins = new cTwinsLins[3];
      Lins[1] = new cTwinsLins();
      Lins[2] = new cTwinsLins();

      for (int jRef = vjRefMin; jRef <= vjRefMax; jRef++) {

        int iVocID = mRefs[jRef].miVocID;

        cVoc rVoc = mVF.VocOfID(iVocID);
        if (rVoc == null) {
          continue;
        }

        for (int iLang = 1; iLang <= 2; iLang++) {
          cTwinsLins rLins = Lins[iLang];
          cVEntry VEntry = new cVEntry(iLang, rVoc.VEntry(iLang), false, false, false, false, null, -1, false, "");
          foreach (cVLin VLin in VEntry.mVLins) {
            Boolean bIsPhr = VLin.IsPhr;
            Vok.Core.VEntry.cVLin.nType eType = VLin.meType;
            String sSep = VLin.mSep.ToStringV(null);
            // A line with no separator of its own, other than the first one gathered, gets a
            // default: a paragraph mark before phrases and "; " before words, so the lines stay
            // apart once joined.
            if (String.IsNullOrEmpty(sSep) && rLins.Count > 0) {
              cVBits Bits = new cVBits();
              if (bIsPhr) {
                Bits.AddSpecial(cVBit.nSpecial.Par, VLin.DefStySC, -1);
              }
              else {
                Bits.AddOrAppendText("; ", VLin.DefStySC, -1);
              }
              sSep = Bits.ToStringV(null);
              Bits.Dispose();
            }
            VLin.mSep.Clear();
            String sVText = VLin.ToStringV(false, true);
            cTwinsLin rTwinsLin = new cTwinsLin(bIsPhr, eType, sSep, sVText);
            // Phrases and the first gathered line are always kept; a later word line is dropped
            // when cTwinsLin.Matches finds an equal one already gathered.
            if (rLins.Count == 0 | bIsPhr) {
              rLins.Add(rTwinsLin);
            }
            else {
              if (!rLins.ContainsMatch(rTwinsLin)) {
                rLins.Add(rTwinsLin);
              }
            }
          }
          VEntry.Dispose();
        }
      }


      // Becomes true once the first existing member has been rewritten; every later member is then
      // deleted or bookmarked.
      Boolean bUsed = false;
      for (int jRef = vjRefMin; jRef <= vjRefMax; jRef++) {

        int iVocID = mRefs[jRef].miVocID;
        cVoc rVoc = mVF.VocOfID(iVocID);
        if (rVoc == null) {
          continue;
        }

        if (bUsed) {
          if (mbDelAuto) {
            rVoc.Delete();
          }
          else {
            mAct.mFilterSorts.ItemOfVocID(iVocID, true).Bookmark = true;
          }
          continue;
        }

        cVEntry VEntry = new cVEntry(viLangTwin, rVoc.VEntry(viLangTwin), false, false, false, false, null, -1, false, "");
        // The member's own phrases are replaced by those gathered from all members, while its word
        // lines stay.
        VEntry.DeletePhrs();
        Lins[viLangTwin].ToBlock_DEV(true, VEntry);
        rVoc.SetVEntry(viLangTwin, VEntry.ToStringV(false));

        // The other language is rebuilt from an empty entry: gathered words first, then gathered
        // phrases.
        VEntry = new cVEntry(viLangToChange);
        Lins[viLangToChange].ToBlock_DEV(false, VEntry);
        Lins[viLangToChange].ToBlock_DEV(true, VEntry);
        rVoc.SetVEntry(viLangToChange, VEntry.ToStringV(false));

        bUsed = true;

        // The kept entry loses any bookmark, so only surplus entries stay marked for manual
        // deletion.
        if (!mbDelAuto) {
          cFilterSort rFilterSort = mAct.mFilterSorts.ItemOfVocID(iVocID, false);
          if (rFilterSort != null) {
            rFilterSort.Bookmark = false;
          }
        }

      }
    }

    /// <summary>
    /// Gives every member of a group each rig text found in any member. It first gathers the union
    /// of the normalized rig texts over all members. Each member missing any of them then gets the
    /// missing texts added as rig elements with a "~" separator on its first word line, and is
    /// saved. Members without a word line are left unchanged.
    /// </summary>
    private void RigFill_DEV(int vjRefMin, int vjRefMax, int viLangToChange, int viLangTwin) {

      if (gV.Confirm(true)) {
        return;
      }

      cSortedStringArray ssaRigSum = new cSortedStringArray(true);
      for (int jRef = vjRefMin; jRef <= vjRefMax; jRef++) {
        int iVocID = mRefs[jRef].miVocID;
        cVoc rVoc = mVF.VocOfID(iVocID);
        if (rVoc == null) {
          continue;
        }
        cSortedStringArray ssaRigSumLocal = RigSumCalc_DEV(viLangToChange, rVoc.VEntry(viLangToChange));
        if (ssaRigSumLocal.ItemCount == 0) {
          continue;
        }
        for (int i = 0; i < ssaRigSumLocal.ItemCount; i++) {
          ssaRigSum.Add(ssaRigSumLocal.ItemAtPosSorted(i), false);
        }
      }

      for (int jRef = vjRefMin; jRef <= vjRefMax; jRef++) {

        int iVocID = mRefs[jRef].miVocID;
        cVoc rVoc = mVF.VocOfID(iVocID);
        if (rVoc == null) {
          continue;
        }

        // bUsed is indexed by the group position i and marks rig texts the entry already holds.
        Boolean[] bUsed = new Boolean[ssaRigSum.ItemCount];
        Boolean bEntryChanged = false;

        cSortedStringArray ssaRigSumLocal = RigSumCalc_DEV(viLangToChange, rVoc.VEntry(viLangToChange));
        for (int i = 0; i < ssaRigSum.ItemCount; i++) {
          if (ssaRigSumLocal.Contains(ssaRigSum.ItemAtPosSorted(i))) {
            bUsed[i] = true;
          }
          else {
            bEntryChanged = true;
          }
        }
        // Members that already hold every text are not rewritten.
        if (!bEntryChanged) {
          continue;
        }

        cVEntry VEntry = new cVEntry(viLangToChange, rVoc.VEntry(viLangToChange), false, false, false, false, null, -1, false, "");
        cVLin VLinForRig = VEntry.FirstVLinOfWrd;
        if (VLinForRig != null) {

          cVAddType rVAddTypeRig = VLinForRig.mVAdds.TypeRig;
          for (int i = 0; i < ssaRigSum.ItemCount; i++) {
            if (!bUsed[i]) {
              cVBits Bits = new cVBits("~", "0");
              cVBits Cont = cVBits.FromVText(ssaRigSum.ItemAtPosSorted(i));
              rVAddTypeRig.AddElem(Bits, Cont);
            }
          }

          rVoc.SetVEntry(viLangToChange, VEntry.ToStringV(false));
          rVoc.Update();
        }
        VEntry.Dispose();

      }

    }

    /// <summary>
    /// Collects, into a new sorted string array, the normalized content of the first miWrdCount
    /// lines of the entry and of every rig element on those lines.
    /// </summary>
    cSortedStringArray RigSumCalc_DEV(int viLang, string vsVEntry) {

      cSortedStringArray ssaRigSum = new cSortedStringArray(true);
      cVEntry VEntry = new cVEntry(viLang, vsVEntry, false, false, false, false, null, -1, false, "");
      for (int jVLin = 0; jVLin < VEntry.miWrdCount; jVLin++) {
        cVLin VLin = VEntry.mVLins[jVLin];
        RigSumCalcEnterRig_DEV(VLin.mCont, ssaRigSum);
        foreach (cVAddElem VAddElem in VLin.mVAdds.TypeRig.mElems) {
          RigSumCalcEnterRig_DEV(VAddElem.mCont, ssaRigSum);
        }
      }
      VEntry.Dispose();

      return ssaRigSum;

    }

    /// <summary>
    /// Normalizes one content before it is collected: sort marks and gaps are removed and, with
    /// mbRigFillSty0, all styles are set to "0", so texts that differ only in these count as one.
    /// Empty results are not added. The method changes vCont itself.
    /// </summary>
    void RigSumCalcEnterRig_DEV(cVBits vCont, cSortedStringArray vssaRigSum) {

      vCont.RemoveSpecials(cVBit.nSpecial.Sort);
      vCont.RemoveGaps();
      if (mbRigFillSty0) {
        vCont.ReplaceStyleScAll("0");
      }

      if (!vCont.IsEmpty) {
        vssaRigSum.Add(vCont.ToStringV(null), false);
      }

    }

  }

  /// <summary>
  /// Keeps, in gathering order, the lines Delete_DEV collects for one language.
  /// </summary>
  internal class cTwinsLins {

    List<cTwinsLin>
                mLins = new List<cTwinsLin>();

    internal void Add(cTwinsLin vNewLin) {
      mLins.Add(vNewLin);
    }

    internal int Count { get { return mLins.Count; } }

    /// <summary>
    /// Linear search with cTwinsLin.Matches; returns false for an empty list.
    /// </summary>
    internal Boolean ContainsMatch(cTwinsLin vComp) {
      if (mLins.Count == 0) {
        return false;
      }
      foreach (cTwinsLin Lin in mLins) {
        if (Lin.Matches(vComp)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Appends each gathered line of the requested kind, phrases or words, to vVEntry in gathering
    /// order, each with its own separator.
    /// </summary>
    internal void ToBlock_DEV(Boolean vbPhr, cVEntry vVEntry) {
      foreach (cTwinsLin Lin in mLins) {
        if (Lin.mbIsPhr == vbPhr) {
          cVData.ToVLin_DEV(vVEntry.AddEmptyLin(vbPhr, Lin.meType), vbPhr, vVEntry.mbBlankLines, Lin.msVText, Lin.msVSep);
        }
      }
    }

  }

  internal class cTwinsLin {

    internal Boolean
                mbIsPhr;
    internal Vok.Core.VEntry.cVLin.nType
                meType;
    internal String
                msVSep;
    internal String
                msVText;

    long
                mlVTextHash;

    internal cTwinsLin(bool vbIsPhr, Vok.Core.VEntry.cVLin.nType veType, string vsVSep, string vsVLinWithoutSep) {
      mbIsPhr = vbIsPhr;
      meType = veType;
      msVSep = vsVSep;
      msVText = vsVLinWithoutSep;
      mlVTextHash = gV.GetInt64HashFromString(vsVLinWithoutSep);
    }

    /// <summary>
    /// Two lines match when their phrase flags and texts agree. The hash rejects most differing
    /// texts quickly, and the string comparison settles hash collisions. Line type and separator
    /// are not compared.
    /// </summary>
    internal Boolean Matches(cTwinsLin vComp) {
      if (mbIsPhr != vComp.mbIsPhr) {
        return false;
      }
      if (mlVTextHash != vComp.mlVTextHash) {
        return false;
      }
      if (msVText != vComp.msVText) {
        return false;
      }
      return true;
    }

    internal void Dispose() {
      msVSep = null;
      msVText = null;
    }

  }

  /// <summary>
  /// Holds the sort key, entry ID and group number of one entry; miGroupID stays 0 unless the entry
  /// falls into a group of twins.
  /// </summary>
  internal class cTwinsRef {

    internal
                String msSort;
    internal
                int miVocID;
    internal
                int miGroupID;

    internal cTwinsRef() {
      msSort = "";
      miVocID = 0;
      miGroupID = 0;
    }

  }
}
