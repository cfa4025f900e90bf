/*
 * Lets a user edit the media collections of one media type and language. The code lists the
 * available collections, opens the ones the user checks and flattens their key references into one
 * item array. It then filters and sorts a display copy of that array, which the list view reads by
 * row index. The calls run in this order: constructor, New2, PrepareShow, MedTypeOrLangChanged2,
 * RefreshItems2, RefreshDisplay2. Edits mark the item and its collection's display entry as
 * changed through SetItemChanged, and SaveAndDisposeMediaColls and Cancel2 read those flags to
 * ask, save, compact and close. The current medium's path or phoneme text and its RMS are kept
 * apart for the detail view and for Normalize2_DEV.
 */
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.UI;

using System;
using System.Collections.Generic;
using System.Text;

using Vok.Core.Lang;
using System.Drawing;


namespace Vok.Core.Med {
  public class uMediaEdit {

    #region "Deklarationen"
    /// <summary>
    /// Session that supplies the UI, the user's folders and the training options used by PlayAud.
    /// </summary>
    private cSession mSession;
    private cUI mUI;

    /// <summary>
    /// One-character text shown in the bookmark column; the DEV click markers may wrap it, e.g.
    /// "&lt;x&gt;".
    /// </summary>
    private const string msBOOKMARK_ON = "x";
    private const string msBOOKMARK_OFF = " ";

    // ------- Status im lvw --------
    private string msSTATUS_CUT;
    private string msSTATUS_DELETED;
    private string msSTATUS_CORRECTED;

    /// <summary>
    /// Language selector; CurIsoLang and CurLanguage read it, so New2 must set it before
    /// PrepareShow or MedTypeOrLangChanged2 runs.
    /// </summary>
    private cIsoLangSelUI mLangUI; // UI für MediaCollSelCbo

    /// <summary>
    /// Null until PrepareShow builds it; MedTypeOrLangChanged2 then yields an empty selection.
    /// </summary>
    private cMediaCollList mMediaCollList; // Infos über alle Media-Collectionen der gewählten Sprache

    // ---------- aktuell im lvw dargestellt -----------
    private List<cMediaCollInfo> mMediaCollInfos = new List<cMediaCollInfo>();
    /// <summary>
    /// Parallel to mMediaCollInfos: index j in both names the same collection, and RefreshItems2
    /// and the checked-flag array from the caller rely on that order.
    /// </summary>
    private List<cMediaCollDisplay> mMediaColls = new List<cMediaCollDisplay>();

    /// <summary>
    /// Holds every key reference of the shown, editable collections, grouped by collection and in
    /// first/next order within each; its length equals miItemCount.
    /// </summary>
    private cMediaEditItem[] mItems;
    private int miItemCount;

    /// <summary>
    /// Same length as mItems, but only the first miDisplayItemCount slots are current; later slots
    /// can keep references left over from an earlier, wider filter.
    /// </summary>
    private cMediaEditItem[] mDisplayItems; // wird nach Bedarf gefiltert und neu sortiert
    private int miDisplayItemCount;

    // ---------- sortieren nach Cbo2 -------
    public const int miN_CBO_SORT = 3;

    /// <summary>
    /// Culture comparer for text sorting; MedTypeOrLangChanged2 sets it per language, and
    /// RefreshDisplay2 creates it if it is still null.
    /// </summary>
    private cCompareInfo mCompareInfo;

    // ---------- statistics -----------
    private gM.nMT meCurMT;

    public int MediaCollCount => mMediaColls.Count;
    public int ItemCount => miItemCount;
    public int DisplayItemCount => miDisplayItemCount;

    /// <summary>
    /// Takes a display row index and returns null for any index outside 0..miDisplayItemCount-1
    /// instead of throwing.
    /// </summary>
    public cMediaEditItem DisplayItem(int vjDisplayItem) {
      if (vjDisplayItem < 0 || vjDisplayItem >= miDisplayItemCount) return null;
      return mDisplayItems[vjDisplayItem];
    }

    // ------------------- Eintrag im Detail ---------------
    // aktueller Volltext in wav oder aud
    private string msCurPthOrPhon = "";
    /// <summary>
    /// Set together with msCurPthOrPhon on retrieval but left alone by Normalize2_DEV, so it keeps
    /// the retrieved value after the current path moves to a normalized temp file.
    /// </summary>
    private string msCurPthOrPhonOriginal = "";

    public string CurPthOrPhon => msCurPthOrPhon;
    public gM.nMT CurMedType => meCurMT;

    /// <summary>
    /// A value of 1 means the RMS of the current file is still unknown; Normalize2_DEV replaces it
    /// with the measured RMS.
    /// </summary>
    private double mdCurAudioRMS;
    /// <summary>
    /// Counts distinct items marked changed since MedTypeOrLangChanged2 last reset it; it feeds the
    /// save and cancel messages and cStat.
    /// </summary>
    private int miItemChangedCount;
    #endregion


    #region "Public Init"
    /// <summary>
    /// Only stores the session and its UI; New2 must follow before any method that reads the
    /// language selector or the status texts.
    /// </summary>
    public uMediaEdit(cSession vSession) {
      this.mSession = vSession;
      mUI = mSession.mUI;
    }

    public void New2(cIsoLangSelUI vLangUI) {
      mLangUI = vLangUI;

      // ------- Status im lvw --------

      msSTATUS_CUT = mUI.Res(6170, "neu");
      // The resource text is uppercased and put into the "- ~1 -" pattern, so "löschen" becomes "-
      // LÖSCHEN -"; the three status texts stay null until New2 runs.
      msSTATUS_DELETED = gV.Tx("- ~1 -", mUI.Res(6171, "löschen").ToUpper());
      msSTATUS_CORRECTED = mUI.Res(6172, "geprüft");
    }

    /// <summary>
    /// Its internal constructor keeps creation inside this assembly; PrepareShow only tells the
    /// plain base apart from cShowArgsTools.
    /// </summary>
    public class cShowArgs {
      internal cShowArgs() {}
    }

    public class cShowArgsTools : cShowArgs {
      internal cFile.nLocation meLocation { get; private set; }
      internal cLanguage mLanguage { get; private set; }
      internal string msDiryOfLang { get; private set; }

      internal cShowArgsTools(cFile.nLocation veLocation, cLanguage vLanguage, string vsDiryOfLang) {
        meLocation = veLocation;
        mLanguage = vLanguage;
        msDiryOfLang = vsDiryOfLang;
      }
    }
    /// <summary>
    /// Builds the collection list in one of two ways. Tools arguments that carry a language
    /// restrict it to that language's folder on the given location. Any other arguments list all
    /// collections of all languages for the user. It then closes every open collection and fills
    /// the language selector from the list.
    /// </summary>
    public void PrepareShow(uMediaEdit.cShowArgs vArgs) {
      if (vArgs is cShowArgsTools) {
        cShowArgsTools toolArgs = (cShowArgsTools)vArgs;
        if (toolArgs.mLanguage != null) {
          // nur Calrozo6 von selektierter Sprache in selektiertem Laufwerk zeigen
          mMediaCollList = new cMediaCollList(gM.mLangInfos, toolArgs.meLocation, toolArgs.msDiryOfLang, mUI, gM.nVersion.V6, null);
        } else {
          // alle MediaColls von allen Sprachen
          mMediaCollList = new cMediaCollList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, null, false);
        }
      } else
        mMediaCollList = new cMediaCollList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, null, false);

      // sicherheitshalber alle Media-Colls schliessen (sie sollten für "Config/Media" hier eigentlich gar nicht offen sein)
      gM.mMediaCollManager.CloseAll(mUI);

      mLangUI.Fill(mMediaCollList.ToIsoLangCboItems(cIsoLangCboItem.nPurpose.Other));
    }

    /// <summary>
    /// Saves pending edits first, asking Yes/No without a cancel option, and ignores the result. It
    /// then resets the change counter and selects the collection infos for the new type and current
    /// language. It returns them so the caller can offer one checkbox per collection. mMediaColls
    /// gets one empty display entry per info, none of them opened yet.
    /// </summary>
    public List<cMediaCollInfo> MedTypeOrLangChanged2(gM.nMT veMedType) {
      SaveAndDisposeMediaColls(false);

      miItemChangedCount = 0;
      mMediaColls.Clear();

      // kehrt auch zurück, wenn MediaColls in aktueller Sptache noch nicht angelegt wurden. Der Anwender kann dort dann Files reinziehen.
      meCurMT = veMedType;

      mMediaCollInfos = new List<cMediaCollInfo>();
      if (mMediaCollList != null) {
        // Demo-user collections are left out unless the Tools access flag is set.
        bool vbExcludeDemoUser = !gM.mAccess.Tools;
        mMediaCollInfos = mMediaCollList.Select(meCurMT, CurIsoLang, false, (vbExcludeDemoUser), false);
      }

      // One entry per info keeps the index pairing that RefreshItems2 depends on.
      mMediaColls = new List<cMediaCollDisplay>(mMediaCollInfos.Count);
      for (int i = 0; i < mMediaCollInfos.Count; i++) {
        mMediaColls.Add(new cMediaCollDisplay());
      }

      // With no language selected, text comparison falls back to the invariant culture.
      mCompareInfo = (CurIsoLang == null ? cCompareInfo.FromInvariantCulture() : new cCompareInfo(CurIsoLang));

      return mMediaCollInfos;
    }

    #endregion

    #region "speichern"

    /// <summary>
    /// Returns false and keeps all state when the user answers anything but Yes, with Cancel as the
    /// default button. With no changed collection, or on Yes, it closes everything without saving
    /// and returns true.
    /// </summary>
    public bool Cancel2() {
      int viChanged = MediaCollChangedCount;
      if (viChanged > 0) {
        string vsMsg = null;
        if (viChanged == 1) {
          vsMsg = gV.Tx(mUI.Res(6180, "Warnung: Sie haben ca. ~1 Einträge in 1 Media-Sammlung verändert."),
                        gV.CultStr(miItemChangedCount, true));
        } else {
          vsMsg = gV.Tx(mUI.Res(6181, "Warnung: Sie haben ca. ~1 Einträge in ~2 Media-Sammlungen verändert."),
                        gV.CultStr(miItemChangedCount, true), gV.CultStr(viChanged, true));
        }
        vsMsg += "\r\n\r\n" + mUI.Res(6182, "Sind Sie sicher, dass Sie alle Änderungen verwerfen und die Funktion verlassen wollen?");
        cOS.DialogResult voDlgResult = mUI.MsgBoxWithProgramTitle(vsMsg, (cOS.MessageBoxButtons.YesNoCancel), cOS.MessageBoxDefaultButton.Button3);
        if (voDlgResult != cOS.DialogResult.Yes) {
          return false;
        }
      }

      DisposeMediaColls();
      return true;
    }

    /// <summary>
    /// Returns false only when the first dialog is cancelled. No discards the edits and closes. Yes
    /// saves each changed collection, then counts key references marked Deleted in all open
    /// collections, changed or not. It offers to compact the collections that hold deletions and
    /// finally closes all.
    /// </summary>
    public bool SaveAndDisposeMediaColls(bool vbMsgBoxShowCancel) {
      string vsMsg = "";

      // =============== Einträge, die in Media-Sammlungen gelöscht wurden, löschen? =============
      int viContainDelete = 0;
      int viDeleted = 0;
      bool vbCompact = false;

      // ----------- wenn viele Einträge verändert wurden, frage ob verwerfen ----------
      int viChanged = MediaCollChangedCount;
      if (viChanged > 0) {
        if (viChanged == 1) {
          vsMsg = gV.Tx(mUI.Res(6183, "Sie haben ca. ~1 Einträge in 1 Media-Sammlung verändert."),
                        gV.CultStr(miItemChangedCount, true));
        } else {
          vsMsg = gV.Tx(mUI.Res(6184, "Sie haben ca. ~1 Einträge in ~2 Media-Sammlungen verändert."),
                        gV.CultStr(miItemChangedCount, true), gV.CultStr(viChanged, true));
        }
        vsMsg += "\r\n\r\n" + mUI.Res(6185, "Änderungen speichern?");
        cOS.DialogResult voDlgResult;
        // The caller decides whether Cancel is offered; MedTypeOrLangChanged2 passes false and
        // gets a Yes/No dialog with Yes as default.
        if (vbMsgBoxShowCancel) {
          voDlgResult = mUI.MsgBoxWithProgramTitle(vsMsg, (cOS.MessageBoxButtons.YesNoCancel), cOS.MessageBoxDefaultButton.Button3);
        } else {
          voDlgResult = mUI.MsgBoxWithProgramTitle(vsMsg, cOS.MessageBoxButtons.YesNo,
                                                      cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
        switch (voDlgResult) {
          case cOS.DialogResult.Yes:
            break;
          case cOS.DialogResult.Cancel:
            return false;
          default:
            if (voDlgResult == cOS.DialogResult.No) {
              DisposeMediaColls();
              return true;
            } else {
              gM.UnexpectedCase("");
            }
            break;
        }
      }

      // ----------- alle geänderten Media-Sammlungen speichern -----------
      foreach (var vcCollDisplay in mMediaColls) {
        // Only collections flagged through SetItemChanged are written.
        if (vcCollDisplay.mbChanged) {
          vcCollDisplay.mMediaColl.Save(mUI, false);
        }
      }

      // ----------- nach gelöschten Einträgen suchen -----------
      foreach (var collDisplay in mMediaColls) {
        // The flag is recomputed on every save, so it reflects the state now. viDeleted counts key
        // references and viContainDelete counts collections. For example, collections holding 3
        // and 0 deleted entries give 1 and 3, which picks the singular message.
        collDisplay.mbContainsDelete = false;
        cMediaColl vCurColl = collDisplay.mMediaColl;
        if (vCurColl != null) {
          // Walks the collection's key references with KeyRefFirst and KeyRefNext until null is
          // returned.
          cMediaCollKeyRef vCurKeyRef = vCurColl.KeyRefFirst();
          while (vCurKeyRef != null) {
            if (vCurKeyRef.Deleted) {
              viDeleted++;
              if (!collDisplay.mbContainsDelete) {
                collDisplay.mbContainsDelete = true;
                viContainDelete++;
              }
            }
            vCurKeyRef = vCurColl.KeyRefNext();
          }
        }
      }

      if (viContainDelete > 0) {
        if (viContainDelete == 1) {
          vsMsg = gV.Tx(mUI.Res(6186, "In 1 Media-Sammlung sind ~1 Einträge zum Löschen markiert."),
                        gV.CultStr(viDeleted, true));
          vsMsg += "\r\n\r\n" + mUI.Res(6187, "Soll diese Media-Sammlung komprimiert und die gelöschten Einträge endgültig entfernt werden?");
        } else {
          vsMsg = gV.Tx(mUI.Res(6188, "In ~1 Media-Sammlungen sind insgesamt ~2 Einträge zum Löschen markiert."),
                        gV.CultStr(viContainDelete, true), gV.CultStr(viDeleted, true));
          vsMsg += "\r\n\r\n" + mUI.Res(6189, "Sollen diese Media-Sammlungen komprimiert und die gelöschten Einträge endgültig entfernt werden?");
        }
        // No is the default button, so pressing Enter keeps the deleted entries in the files; the
        // collections are closed either way.
        if (mUI.MsgBoxWithProgramTitle(vsMsg, cOS.MessageBoxButtons.YesNo, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes) {
          vbCompact = true;
        }

        foreach (var colDisplay in mMediaColls) {
          // Compaction happens only after Yes, and only for collections that held deletions.
          if (vbCompact && colDisplay.mbContainsDelete) {
            colDisplay.mMediaColl.CompactData(mUI);
          }
        }
      }

      // ------------- alle Media-Colls schliessen --------

      DisposeMediaColls();
      return true;
    }

    /// <summary>
    /// Counts collections flagged as changed, not items, and gives 0 when the list is null.
    /// </summary>
    private int MediaCollChangedCount {
      get {
        if (mMediaColls == null)
          return 0;
        
        int viChanged = 0;
        foreach (var vCurColl in mMediaColls) {
          if (vCurColl.mbChanged)
            viChanged++;
        }
        return viChanged;
      }
    }
    
    /// <summary>
    /// Closes and disposes each opened collection, then empties mMediaColls. After this,
    /// RefreshItems2 has no entries to index into until MedTypeOrLangChanged2 rebuilds them.
    /// </summary>
    private void DisposeMediaColls() {
      foreach (var vCurColl in mMediaColls) {
        cMediaColl vMediaColl = vCurColl.mMediaColl;
        if (vMediaColl != null) {
          vMediaColl.Close(mUI);
          vMediaColl.Dispose();
          vCurColl.mMediaColl = null;
        }
      }
      mMediaColls.Clear();
    }
    #endregion

    #region "nach User-Selektion der einzublendenden Media-Sammlungen"
    /// <summary>
    /// vbMediaCollsChecked is indexed in step with mMediaColls, so it must not be longer. Checked,
    /// unopened collections are opened; open ones keep their state, and unchecking only hides a
    /// collection, whose edits are still saved later. A collection the user may not edit triggers a
    /// message, is hidden again, and is marked true in the returned array. Only mItems is rebuilt;
    /// RefreshDisplay2 must run to refresh the display rows.
    /// </summary>
    public bool[] RefreshItems2(bool[] vbMediaCollsChecked) {

      bool[] vbIsSysAdmin = new bool[vbMediaCollsChecked.Length];

      int viCountNewItems, i;
      // ---------- aktualisieren, welche MediaColls im lvw gezeigt werden -----------
      for (i = 0; i < vbMediaCollsChecked.Length; i++) {
        mMediaColls[i].mbShow = vbMediaCollsChecked[i];
      }

      // ---------- Volltexte öffnen von Media-Sammlungen, die noch nicht geöffnet sind -----------
      viCountNewItems = 0;
      for (int j = 0; j < mMediaColls.Count; j++) {
        cMediaCollDisplay vcCurColl = mMediaColls[j];
        if (vcCurColl.mbShow) {
          if (vcCurColl.mMediaColl == null) {
            cMediaCollInfo vcCurCollInfo = mMediaCollInfos[j];
            // The stored path has its index suffix removed before the collection is opened.
            vcCurColl.mMediaColl = new cMediaColl(gIO.NoExtension(vcCurCollInfo.msPth, gM.msSUFFIX_MI(gM.nVersion.V6)), true, meCurMT, gM.nVersion.V6);
            vcCurColl.mbChanged = false;
          }

          // ----------- check auf Schreibrecht bzw. Anzeige ---------------
          bool vbMediaCollIsEditable = false;
          // User-authored collections are always editable; Publisher and Developer collections
          // only with Tools access; any other author type is reported as unexpected and refused.
          switch (vcCurColl.mMediaColl.AuthorType) {
            case gM.nAuthorType.SysAdmin:
            case gM.nAuthorType.FullVersionUser:
            case gM.nAuthorType.DemoVersionUser:
            case gM.nAuthorType.TestVersionUser:
              vbMediaCollIsEditable = true;
              break;

            case gM.nAuthorType.Publisher:
            case gM.nAuthorType.Developer:
              if (gM.mAccess.Tools) {
                // im MediaEdit-Programm dürfen dann Developer-Files bearbeitet werden
                vbMediaCollIsEditable = true;
              } else {
                vbMediaCollIsEditable = false;
              }
              break;

            default:
              gM.UnexpectedCase("");
              vbMediaCollIsEditable = false;
              break;
          }

          if (!vbMediaCollIsEditable) {
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(7877, "Die vom Hersteller erstellte Media-Sammlung '~1' kann nicht bearbeitet werden."), (gIO.NoExtension(gIO.FileOf(vcCurColl.mMediaColl.IndexPth), gM.msSUFFIX_MI(gM.nVersion.V6)))),
                                       cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            // True at j marks a collection that was refused and hidden, so the caller can clear
            // its checkbox.
            vbIsSysAdmin[j] = true;
            vcCurColl.mbShow = false;
          } else {
            viCountNewItems += vcCurColl.mMediaColl.KeyRefCount;
          }
        }
      }

      // Sized to the key reference total of the collections still shown. The second loop visits
      // exactly those collections, because refused ones had mbShow cleared, so the counts match.
      mItems = new cMediaEditItem[viCountNewItems];
      mDisplayItems = new cMediaEditItem[viCountNewItems];
      miItemCount = viCountNewItems;

      // ---------- mItems aktualisieren nach CurMedType oder CurLang ----------
      int viIndex = 0;
      foreach (var vcCurColl in mMediaColls) {
        if (vcCurColl.mbShow) {
          cMediaColl vcCurMediaColl = vcCurColl.mMediaColl;
          if (vcCurMediaColl.KeyRefCount > 0) {
            cMediaCollKeyRef vcCurKeyRef = vcCurMediaColl.KeyRefFirst();
            while (vcCurKeyRef != null) {
              mItems[viIndex] = new cMediaEditItem(vcCurMediaColl, vcCurKeyRef);
              viIndex++;
              vcCurKeyRef = vcCurMediaColl.KeyRefNext();
            }
          }
        }
      }

      return vbIsSysAdmin;
    }
    #endregion

    #region "nach User-Selektion der einzublendenden Media-Sammlungen, nach User-Selektion der Sortierung"

    /// <summary>
    /// The status filter 0 shows all, 1 shows items neither checked nor deleted, 2 checked and not
    /// deleted, 3 deleted. The bookmark filter 0 shows all, 1 bookmarked, 2 not bookmarked.
    /// Matching items are copied into mDisplayItems and the copied range is sorted. Example: 5
    /// items, 2 deleted and one of those bookmarked, with filters 3 and 1, gives 1.
    /// </summary>
    public int RefreshDisplay2(int viFilterStatus, int viFilterBook, int[] viSortType) {
      miDisplayItemCount = 0;

      // With no items the count is zero and mDisplayItems is left untouched.
      if (miItemCount == 0)
        return 0;

      // ------------ Nach Wahl in lvwFilter gefiltertes Array anzeigen -----------
      int viCount = 0; // here ist wirklich viCount gemeint (nicht viItemCount)
      for (int vjItem = 0; vjItem < miItemCount; vjItem++) {
        cMediaCollKeyRef vKeyRef = mItems[vjItem].mKeyRef;

        // check Status
        bool vbShow = true;
        switch (viFilterStatus) {
          case 1: // neue Einträge
            vbShow = (!vKeyRef.Checked && !vKeyRef.Deleted);
            break;
          case 2:
            vbShow = (vKeyRef.Checked && !vKeyRef.Deleted);
            break;
          case 3:
            vbShow = vKeyRef.Deleted;
            break;
          case 0:
            vbShow = true;
            break;
          default:
            // An unknown filter value is reported and the item stays visible, since vbShow keeps
            // true.
            gM.UnexpectedCase("");
            break;
        }

        if (vbShow) {
          vbShow = true;

          // check Lesezeichen
          switch (viFilterBook) {
            case 1: // mit Lesezeichen
              vbShow = vKeyRef.Bookmark;
              break;
            case 2: // ohne Lesezeichen
              vbShow = !vKeyRef.Bookmark;
              break;
            case 0:
              vbShow = true;
              break;
            default:
              gM.UnexpectedCase("");
              break;
          }

          if (vbShow) {
            mDisplayItems[viCount] = mItems[vjItem];
            viCount++;
          }
        }
      }

      if (mCompareInfo == null) {
        mCompareInfo = new cCompareInfo(CurIsoLang);
      }

      // Only the viCount rows just filled are sorted; stale slots behind them are not touched.
      cSort<cMediaEditItem>.Sort(mDisplayItems, 0, viCount, new cCompareByCboSort(mCompareInfo, viSortType), null, 0, 100);

      miDisplayItemCount = viCount;
      return miDisplayItemCount;
    }
    #endregion

    #region "Statusinformation"
    /// <summary>
    /// Counts over all loaded items, not just the filtered rows. Each item falls into exactly one
    /// of deleted, checked or new, with deleted taking precedence, while bookmarks are counted
    /// separately.
    /// </summary>
    public cStat CalcStat() {
      int viChecked = 0;
      int viNew = 0;
      int viDeleted = 0;
      int viBookmarkCount = 0;

      for (int vjItem = 0; vjItem < miItemCount; vjItem++) {
        cMediaCollKeyRef vKeyRef = mItems[vjItem].mKeyRef;
        if (vKeyRef.Deleted) {
          viDeleted++;
        } else if (vKeyRef.Checked) {
          viChecked++;
        } else {
          viNew++;
        }

        if (vKeyRef.Bookmark)
          viBookmarkCount++;
      }

      return new cStat(miItemCount, viNew, viChecked, viDeleted, viBookmarkCount, miItemChangedCount);
    }

    public class cStat {
      public int ItemCount { get; private set; }
      public int NewItemCount { get; private set; }
      public int CheckedItemCount { get; private set; }
      public int DeletedItemCount { get; private set; }
      public int BookmarkCount { get; private set; }
      public int ChangedItemCount { get; private set; }
      /// <summary>
      /// For example, 10 items with 3 bookmarks give 7.
      /// </summary>
      public int NoBookmarkCount => ItemCount - BookmarkCount;
      
      internal cStat(int viItemCount, int viNew, int viChecked, int viDeleted, int viBookmark, int viChanged) {
        ItemCount = viItemCount;
        NewItemCount = viNew;
        CheckedItemCount = viChecked;
        DeletedItemCount = viDeleted;
        BookmarkCount = viBookmark;
        ChangedItemCount = viChanged;
      }
    }
    #endregion

    #region "Anzeige der ausgewählten Media-Sammlungen / der gefilterten Tabelle"

    /// <summary>
    /// Returns the four list-view columns for a display row: key text, change date, status and
    /// bookmark mark. For a row at or beyond the display count it returns four empty strings.
    /// Status follows the same precedence as CalcStat: deleted, then checked, then new.
    /// </summary>
    public string[] LvwKeyItemStringArray(int vjItemIndex) {
      if (vjItemIndex >= miDisplayItemCount) return new string[] { "", "", "", "" };

      cMediaEditItem vItem = mDisplayItems[vjItemIndex];
      cMediaCollKeyRef vMediaKeyRef = vItem.mKeyRef;

      string vsText = vMediaKeyRef.msKey;

      // The change date is stored as a DateTime.ToBinary long and restored with FromBinary.
      string vsChanged = gV.CultStr(DateTime.FromBinary(vMediaKeyRef.mlKeyChangedDate), false);

      string vsStatus = null;
      if (vMediaKeyRef.Deleted) {
        vsStatus = msSTATUS_DELETED;
      } else if (vMediaKeyRef.Checked) {
        vsStatus = msSTATUS_CORRECTED;
      } else {
        vsStatus = msSTATUS_CUT;
      }
      string vsBookmark = (vMediaKeyRef.Bookmark ? msBOOKMARK_ON : msBOOKMARK_OFF);

      // ----- DEV ---------
      if (gV.Confirm(false)) {
        if (vItem.HasClickAtBeginning_DEV) {
          vsBookmark = "<" + vsBookmark;
        }
        if (vItem.HasClickAtEnd_DEV) {
          vsBookmark = vsBookmark + ">";
        }
      }

      return new[] { vsText, vsChanged, vsStatus, vsBookmark };
    }
    #endregion

    #region "Anzeige eines einzelnen Eintrags in _Colls, um diesen abzuspielen und/oder in Textfeld anzuzeigen"

    /// <summary>
    /// Resolves the item's media reference and lets the collection produce the medium, using the
    /// user's temp data folder. The result becomes both the current and the original path or
    /// phoneme text, and the RMS goes back to unknown.
    /// </summary>
    public bool RetrieveMedPthOrPhon(cMediaEditItem vItem) {
      if (vItem == null) return false;

      cMediaCollMedRef vcMedRef = vItem.mMediaColl.MedRef(vItem.mKeyRef);
      msCurPthOrPhon = vItem.mMediaColl.GetMed(vcMedRef, mSession.mUser.Diry(cFile.nFolder.Data_Temp));
      msCurPthOrPhonOriginal = msCurPthOrPhon;
      mdCurAudioRMS = 1; // wir wissen noch nix über RMS des neuen Media-Files
      return true;
    }

    /// <summary>
    /// Carries the caption text and the warning that Normalize2_DEV produces; SuggestedBackColor
    /// maps the warning to orange, pink or the caller's normal colour.
    /// </summary>
    public class cNormalizeResult {
      public string FormatInfo { get; private set; }
      public nWarning Warning { get; private set; }

      public enum nWarning {
        None = 0,
        HighlyAmplified = 1,
        Limited = 2,
      }

      internal cNormalizeResult(string vsFormatInfo, nWarning veWarning = nWarning.None) {
        FormatInfo = vsFormatInfo;
        Warning = veWarning;
      }

      public Color SuggestedBackColor(Color voNormalBack) {
        switch (Warning) {
          case nWarning.HighlyAmplified:
            return Color.Orange;
          case nWarning.Limited:
            return Color.Pink;
          case nWarning.None:
            return voNormalBack;
          default:
            gM.UnexpectedCase("");
            return voNormalBack;
        }
      }
    }


    /// <summary>
    /// Returns null without changes when the current file's format is unsupported. It measures the
    /// RMS before normalizing, normalizes, computes the pitch and saves to a new temp wav. Only
    /// when Save returns 0 does the current path switch to that file. A non-positive RMS then
    /// returns null, even if the path has already switched.
    /// </summary>
    public cNormalizeResult Normalize2_DEV() {
      cWavFile wavFile = new cWavFile(msCurPthOrPhon, false, mUI, true);
      if (!wavFile.HasSupportedFormat) return null;

      cWavConvertOpt vOptions = new cWavConvertOpt();
      vOptions.SetPrefsNormalizer(); // -20 dB, PCM 16 bit

      mdCurAudioRMS = wavFile.RMS;
      // The returned value is the rate of limiting; a value above zero means the limiter acted.
      double vdRateOfAmplLim = wavFile.Normalize(vOptions);

      wavFile.CalcPitch(/*Step*/ 0.025);

      string vsPthTemp = mSession.mUser.NewTempPth(".wav"); // Ziel muss nichts mit Quell-Datei zu tun haben - hier: wir benutzen diese Endung
      if (wavFile.Save(vsPthTemp, null, false) == 0) {
        msCurPthOrPhon = vsPthTemp;
      }

      // ============ Anzeige im Caption =============

      if (mdCurAudioRMS <= 0) return null;

      cWavFile.cRMS2Result vRMS2Result = wavFile.RMS2_DEV();

      StringBuilder vsbCaption = new StringBuilder(); ;
      // The gain factor is 0.1 divided by the measured RMS; for example, an RMS of 0.05 shows
      // about 2 with three decimals.
      vsbCaption.Append(gV.Tx("* ~1", gV.CultStr(0.1f / mdCurAudioRMS, 3, false, false)));

      if (vdRateOfAmplLim > 0) {
        // The rate is shown as a percentage, e.g. 0.012 shows about 1.2%.
        vsbCaption.Append(gV.Tx(", lim ~1%", gV.CultStr(vdRateOfAmplLim * 100, 2, false, false)));
      } else {
        vsbCaption.Append(", no lim");
      }

      vsbCaption.Append(gV.Tx(", ~1-~2 Hz", gV.CultStr(wavFile.mPitch.FreqMin, 0, false, false),
        gV.CultStr(wavFile.mPitch.FreqMid(0.5F, -1, -1), 0, false, false)));

      vsbCaption.Append("\r\n" + gV.Tx("RMS2: ~1 bei ~2%", gV.CultStr(vRMS2Result.mdRMS, 3, false, false),
        gV.CultStr(vRMS2Result.mdSamplesCounted_1 * 100, 0, false, false)));

      cNormalizeResult.nWarning veWarning = cNormalizeResult.nWarning.None;
      // A factor above 6, i.e. an RMS below about 0.0167, marks strong amplification and takes
      // precedence over limiting. An RMS of 0.02 gives 5, so the result is Limited only if the
      // limiter acted.
      if (((0.1f / mdCurAudioRMS) > 6)) {
        // sehr stark anheben
        veWarning = cNormalizeResult.nWarning.HighlyAmplified;
      } else {
        // Begrenzer hat zug geschlagen
        if ((vdRateOfAmplLim > 0)) {
          veWarning = cNormalizeResult.nWarning.Limited;
        } else {
          veWarning = cNormalizeResult.nWarning.None;
        }
      }

      return new cNormalizeResult(vsbCaption.ToString(), veWarning);
    }
    #endregion

    #region "ein Eintrag im Detail als TrueState-Änderung"
    /// <summary>
    /// Resets the detail state to no file, with the RMS back to the unknown value 1.
    /// </summary>
    public void ClearCurFile2() {
      msCurPthOrPhon = "";
      msCurPthOrPhonOriginal = "";
      mdCurAudioRMS = 1;
    }

    /// <summary>
    /// Toggles the deleted mark, so calling it twice restores the item; either way the item and its
    /// collection count as changed.
    /// </summary>
    public bool DeleteItem(cMediaEditItem vItem) {
      if (vItem == null) return false;

      vItem.mKeyRef.Deleted = !vItem.mKeyRef.Deleted;
      SetItemChanged(vItem);
      return true;
    }

    /// <summary>
    /// Sets the checked mark and flags the item as changed, even if the value was already set.
    /// </summary>
    public bool ItemCheckedChanged(cMediaEditItem vItem, bool vbValue) {
      if (vItem == null) return false;
      vItem.mKeyRef.Checked = vbValue;
      SetItemChanged(vItem);

      return true;
    }

    /// <summary>
    /// Same pattern for the bookmark mark.
    /// </summary>
    public bool ItemBookmarkChanged(cMediaEditItem vItem, bool vbValue) {
      if (vItem == null) return false;
      vItem.mKeyRef.Bookmark = vbValue;
      SetItemChanged(vItem);

      return true;
    }

    #endregion

    #region "ein Eintrag im Detail als direkte TextState-Änderung, 'pendant' zu Listview"
    public enum nKeys {
      None = -1, // No key this time
      MoveUpLargeStep = 0,
      MoveUp = 1,
      MoveDown = 2,
      MoveDownLargeStep = 3
    }

    /// <summary>
    /// Turns a key into a row offset, -10, -1, +1 or +10, with 0 for None and for unknown values;
    /// the caller moves the selection by it.
    /// </summary>
    public int MoveStep(nKeys veKeys) {
      switch (veKeys) {
        case nKeys.MoveUpLargeStep:
          return -10;
        case nKeys.MoveUp:
          return -1;
        case nKeys.MoveDown:
          return +1;
        case nKeys.MoveDownLargeStep:
          return +10;
        case nKeys.None:
          return 0;
        default:
          gM.UnexpectedCase("");
          return 0;
      }
    }

    /// <summary>
    /// vsNewKey must be non-null, since it is trimmed before any check. Blank keys are rejected,
    /// and the key is stored trimmed. The change date is set to now, which updates the date column
    /// and sorting by date.
    /// </summary>
    public bool KeyChanged(cMediaEditItem vItem, string vsNewKey) {
      if (vItem == null || string.IsNullOrEmpty(vsNewKey.Trim())) return false;

      vItem.mKeyRef.msKey = vsNewKey.Trim();
      vItem.mKeyRef.mlKeyChangedDate = DateTime.Now.ToBinary();
      SetItemChanged(vItem);
      return true;
    }
    #endregion

    #region "interne Helper"

    /// <summary>
    /// Counts an item only on its first change, so repeated edits raise miItemChangedCount once. It
    /// also flags the item's collection entry, found by reference, for saving.
    /// </summary>
    private void SetItemChanged(cMediaEditItem vItem) {
      if (vItem == null) {
        gM.UnexpectedCase("");
        return;
      }

      if (!vItem.mbChanged) {
        vItem.mbChanged = true;
        miItemChangedCount++;
      }

      cMediaCollDisplay vDisplay = GetDisplay(vItem.mMediaColl);
      if (vDisplay != null) {
        vDisplay.mbChanged = true;
      } else {
        gM.UnexpectedCase("");
      }
    }

    /// <summary>
    /// Per-collection state at the same index as its cMediaCollInfo: the opened collection, whether
    /// it is shown, whether it has unsaved edits, and whether the last save found deletions.
    /// </summary>
    private class cMediaCollDisplay {
      internal cMediaColl mMediaColl;
      internal bool mbShow;
      internal bool mbChanged;
      internal bool mbContainsDelete;
    }

    private cMediaCollDisplay GetDisplay(cMediaColl vMediaColl) {
      foreach (var vCurColl in mMediaColls) {
        // The object casts force a reference comparison, so any == overload on cMediaColl is
        // bypassed.
        if ((object)vCurColl.mMediaColl == (object)vMediaColl) {
          return vCurColl;
        }
      }
      return null;
    }
    #endregion

    #region "Textsuche"
    /// <summary>
    /// Scans the display rows in their current order and returns the first whose key begins with
    /// the search text under gV.StrBeginsWithB, or -1. An empty or null search returns -1 at once.
    /// </summary>
    public int FindFirstItem(string vsSearchKey) {
      if (string.IsNullOrEmpty(vsSearchKey)) return -1;

      string vsSearch = vsSearchKey;
      for (int jItem = 0; jItem < miDisplayItemCount; jItem++) {
        if (gV.StrBeginsWithB(mDisplayItems[jItem].mKeyRef.msKey, vsSearch)) {
          return jItem;
        }
      }

      return -1;
    }
    #endregion

    #region "Cmds - gemeinsam für Namen, Phrasen und Wörter"

    // ------------ Benutzerinterface in Cbo1 / Cbo2 / Cbo3 ---------------
    public class cIndexRange {
      public cIndexRange() {
      }
      /// <summary>
      /// Empty until Add is first called; Add then widens the minimum and maximum. For example,
      /// adding 7, 3 and 9 gives the range 3..9.
      /// </summary>
      public bool IsEmpty => (mjMinIndex == int.MaxValue);
      public int MinIndex => mjMinIndex;
      public int MaxIndex => mjMaxIndex;

      private int mjMinIndex = int.MaxValue;
      private int mjMaxIndex = int.MinValue;

      internal void Add(int vjItem) {
        mjMinIndex = System.Math.Min(mjMinIndex, vjItem);
        mjMaxIndex = System.Math.Max(mjMaxIndex, vjItem);
      }
    }

    #region cmdList

    /// <summary>
    /// kopiert die angezeigte Liste der Media-Dateien in die Zwischenablage
    /// </summary>
    public void CmdListToClipboard() {
      // Joins each display row's four columns with tabs and ends each row with CRLF, keeping the
      // current filter and sort. An empty list clears the clipboard and shows a message instead.
      StringBuilder vsbClip = new StringBuilder();

      gM.OS.CursorSetHourglass();

      for (int viItem = 0; viItem < miDisplayItemCount; viItem++) {
        vsbClip.Append(string.Join("\t", LvwKeyItemStringArray(viItem)));
        vsbClip.Append("\r\n");
      }

      if (vsbClip.Length == 0) {
        gM.OS.ClipboardClear();
        mUI.MsgBoxWithProgramTitle(mUI.Res(9959, "Die Liste enthält keine Einträge!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      } else {
        gM.OS.ClipboardSetText(vsbClip.ToString());
        mUI.MsgBoxWithProgramTitle(mUI.Res(6193, "Die Liste der Media-Dateien wurde (mit aktuellem Filter und aktueller Sortierung) in die Zwischenablage kopiert und kann jetzt mit dem Menü 'Bearbeiten / Einfügen' in ein anderes Programm (z.B. Excel) eingefügt werden."), (cOS.MessageBoxButtons.OK), cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      }
      gM.OS.CursorSetDefault();
    }

    #endregion

    #region Cmd Extract
    /// <summary>
    /// löst Media-Dateien aus ihrer Sammlung
    /// </summary>
    public void CmdExtractFiles() {
      // Asserts extract access, then hands the shown collections to an extractor. Yes extracts the
      // displayed rows. No reads clipboard text split into lines, as text or text plus tab plus
      // file name. Cancel ends the command. The detailed result goes to the clipboard.
      gM.AssertTrue(gM.mAccess.MediaExtract);

      // ------------ (derzeit sichtbare) Sammlungen in extractor packen -----------
      List<cMediaColl> vcMediaColls = new List<cMediaColl>();
      foreach (var mediaCollDisplay in mMediaColls) {
        if (mediaCollDisplay.mbShow) {
          vcMediaColls.Add(mediaCollDisplay.mMediaColl);
        }
      }

      cMediaExtractor vcExtractor = new cMediaExtractor(vcMediaColls.ToArray());

      // ------------ Frage welcher Volltext extrahiert werden soll: die aktuell angezeigten, oder alle als Liste? -----------

      string vsMsg = mUI.Res(10440, "Möchten Sie die angezeigten Media-Dateien extrahieren?");
      vsMsg += "\r\n\r\n" + mUI.Res(10441, "* Ja = alle aktuell angezeigten Media-Dateien extrahieren");
      vsMsg += "\r\n" + mUI.Res(10442, "* Nein = Liste von Vertonungstexten aus der Zwischenablage verwenden") + "\r\n   " +
        mUI.Res(10443, "Format: 'Text[ENTER]' oder 'Text[TAB]Dateiname[ENTER]'");

      switch (mUI.MsgBoxWithProgramTitle(vsMsg, cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3)) {
        case cOS.DialogResult.Yes:
          // Passes only the displayed items; slots beyond miDisplayItemCount may hold items from an
          // earlier, wider filter.
          cMediaEditItem[] vShownItems = new cMediaEditItem[miDisplayItemCount];
          if (miDisplayItemCount > 0) Array.Copy(mDisplayItems, vShownItems, miDisplayItemCount);
          vcExtractor.Init(vShownItems);
          break;
        case cOS.DialogResult.No:
          if (!gM.OS.ClipboardContainsText(cOS.TextDataFormat.UnicodeText)) {
            mUI.MsgBoxWithProgramTitle(mUI.Res(10444, "Die Zwischenablage ist leer!"),
                                       cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None,
                                       cOS.MessageBoxDefaultButton.Button1);
            return;
          }
          vcExtractor.Init(gM.OS.ClipboardGetText().Split(gM.msCR1_ARRAY, StringSplitOptions.None));
          break;
        case cOS.DialogResult.Cancel:
          return;
      }

      string vsDestDiry = vcExtractor.SuggestedDestDiry;
      // The suggested folder is created before the browser opens on it, and it stays even if the
      // user cancels the dialog.
      gIO.CreateDiry(vsDestDiry);
      var cbo = gM.OS.ShowFolderBrowserDialog(vsDestDiry, true, mUI.Res(10445, "Zielordner"));
      if (!cbo.OK) {
        // user canceled            
        return;
      }

      // ------------ Extraktion durchführen -----------
      vcExtractor.Extract(cbo.SelectedDiry, mSession.mUser.Diry(cFile.nFolder.Data_Temp), mUI);
      gM.OS.ClipboardSetText(vcExtractor.DetailedResult);
      vsMsg = vcExtractor.ResultMessage + "\r\n" +
        mUI.Res(10446, "Genaues Ergebnis siehe Zwischenablage.");
      mUI.MsgBoxWithProgramTitle(vsMsg, cOS.MessageBoxButtons.OK,
        cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

      vcExtractor.Dispose();
    }
    #endregion

    #region "CmdSelectionReplace"

    /// <summary>
    /// fragt nach, ob in der selektierten ListView-Trefferliste ersetzt werden soll
    /// </summary>
    public bool CmdSelectionReplace(string vsFind, string vsReplace, int viSelectionCount) {
      // Only asks for confirmation and changes nothing; it returns true on Yes. An empty search
      // text asks about replacing the whole text instead. The replacements themselves are done by
      // SelectionItemAction with TextReplace.
      if (viSelectionCount == 0)
        return false;

      if (string.IsNullOrEmpty(vsFind)) {
        // ersetze Vollvergleich (= lösche)
        if (gM.OS.MsgBox(gV.Tx(mUI.Res(7879, "Sind Sie sicher, dass in allen ~1 ausgewählten Einträgen der bisherige Text gelöscht und durch '~2' ersetzt werden soll?"), gV.CultStr(viSelectionCount, true), vsReplace), mUI.Res(7880, "Ersetzung durchführen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes) {
          return false;
        }
      } else if (gM.OS.MsgBox(gV.Tx(mUI.Res(7881, "Sind Sie sicher, dass in allen ~1 ausgewählten Einträgen die Zeichenfolge '~2' durch '~3' ersetzt werden soll?"), gV.CultStr(viSelectionCount, true), vsFind, vsReplace), mUI.Res(7882, "Ersetzung durchführen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes) {
        return false;
      }

      return true;
    }   
    #endregion

    public enum nSelectionAction {
      StatusNew = 0,
      StatusTested = 1,
      StatusDeleted = 2,
      BookmarkOn = 3,
      BookmarkOff = 4,
      TextReplace = 5
    }

    /// <summary>
    /// handelt Auswahl-(ListView)-Einträge ab. Gedacht für Cmd-Verfahren in Tools wie PhraseEditor/NameEditor
    /// </summary>
    public void SelectionItemAction(int vjItem, nSelectionAction veAction, string vsFind, string vsReplace, cIndexRange vRange) {
      // vjItem is a display row index. It is added to the range before the null check, so the
      // range covers every row the caller visits.
      vRange.Add(vjItem);


      cMediaEditItem vItem = mDisplayItems[vjItem];
      if (vItem == null)
        return;

      switch (veAction) {
        case nSelectionAction.StatusNew:
          vItem.mKeyRef.Deleted = false;
          vItem.mKeyRef.Checked = false;
          break;
        case nSelectionAction.StatusTested:
          vItem.mKeyRef.Deleted = false;
          vItem.mKeyRef.Checked = true;
          break;
        case nSelectionAction.StatusDeleted:
          // Checked is left as it was here, which is why StatusNew and StatusTested set both flags
          // explicitly.
          vItem.mKeyRef.Deleted = true;
          break;
        case nSelectionAction.BookmarkOn:
          vItem.mKeyRef.Bookmark = true;
          break;
        case nSelectionAction.BookmarkOff:
          vItem.mKeyRef.Bookmark = false;
          break;
        case nSelectionAction.TextReplace:
          // falls Vollübereinstimmung >> soll ersetzen
          string vsNew = (string.IsNullOrEmpty(vsFind) ? vsReplace : gV.SReplace(vItem.mKeyRef.msKey, vsFind, vsReplace, false));
          // An unchanged key returns early, so the item is not flagged as changed.
          if (vItem.mKeyRef.msKey == vsNew)
            return;

          vItem.mKeyRef.msKey = vsNew;
          break;
        default:
          gM.UnexpectedCase("");
          break;
      }

      SetItemChanged(vItem);
    }

    #endregion

    #region "Sortierung / Sortier-Cbo"
    /// <summary>
    /// Applies up to miN_CBO_SORT criteria in priority order from viSortType: 0 none, 1 text by
    /// culture, 2 change date ascending, 3 status, 4 bookmarked first. The first criterion that
    /// differs decides. The passed array replaces the default one and needs at least miN_CBO_SORT
    /// entries. Example: {3,1,0} puts deleted items first, then checked ones, and orders ties by
    /// text.
    /// </summary>
    private class cCompareByCboSort : IComparer<cMediaEditItem> {
      private cCompareInfo mCompareInfo;
      private int[] miSortType = new int[uMediaEdit.miN_CBO_SORT];

      internal cCompareByCboSort(cCompareInfo vCompareInfo, int[] viSortType) {
        mCompareInfo = vCompareInfo;
        miSortType = viSortType;
      }

      public int Compare(cMediaEditItem x, cMediaEditItem y) {
        cMediaCollKeyRef vCur = x.mKeyRef;
        cMediaCollKeyRef vNext = y.mKeyRef;

        int viCompare = 0;

        // die Sortiervariante entsprechend der Wahl in der Cbo sortieren
        for (int viCboSort = 0; viCboSort < uMediaEdit.miN_CBO_SORT; viCboSort++) {
          switch (miSortType[viCboSort]) {
            case 0: // nix
              break;
            case 1: // Text
              viCompare = mCompareInfo.Compare(vCur.msKey, vNext.msKey);
              if (viCompare != 0) return viCompare;
              break;
            case 2: // Datum
              if (vCur.mlKeyChangedDate != vNext.mlKeyChangedDate) {
                viCompare = DateTime.Compare(DateTime.FromBinary(vCur.mlKeyChangedDate), DateTime.FromBinary(vNext.mlKeyChangedDate));

                if (viCompare != 0) return viCompare;
              }
              break;
            case 3:
              // Status
              if (vCur.Deleted != vNext.Deleted) {
                return (vCur.Deleted ? -1 : 1);
                // Da Deleted-True vorrangig angezeigt werden soll,
                // ist true in der in der Alphadar-Liste vorne
              } else if (vCur.Checked != vNext.Checked) {
                return (vCur.Checked ? -1 : 1);
              }
              break;
            case 4: // Bookmark
              if (vCur.Bookmark != vNext.Bookmark) {
                return (vCur.Bookmark ? -1 : 1);
              }
              break;
          }
        }
        // Reaching here means every chosen criterion tied, so the result is 0.
        return viCompare;
      }
    }

    #endregion

    #region "Cbos gemeinsam für uPhrase/uWord/uName"
    /// <summary>
    /// Both properties read the selector's current choice, so they depend on New2 having set
    /// mLangUI.
    /// </summary>
    internal cLanguage CurLanguage => mLangUI.SelectedLanguage;

    public cIsoLang CurIsoLang {
      get { return mLangUI.SelectedIsoLang; }
      // The setter selects the matching entry in the language selector.
      set { mLangUI.SetCurrentItem(value, mUI, false, cIsoLangCboItem.nPurpose.Other); }
    }
    #endregion

    #region "PlayAud"
     /// <summary>
     /// Passes false for the display flag, together with the session's training options.
     /// </summary>
     public void PlayAud(string vsPth) {
      cMedia.PlayOrShowAud(vsPth, /*w/o Display true*/false, mUI, mSession.mTrainOpt);
    }
    #endregion
  }
}
