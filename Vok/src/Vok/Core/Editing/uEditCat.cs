/*
 * Edits one category of the vocabulary file in a working copy (mCat) and writes the result back
 * only on request. The call order is: the constructor, then PrepareShow to bind the action, file
 * and display sort, then ReadCat to build the working copy and count how many vocabularies
 * reference each item. The Cmd methods change mCat, set mbCurCatChanged, renumber rows through
 * RefreshLineNum and return a cActionResult with the rows to focus. Copy, cut, paste and
 * SetClipItemsFromClipboard share the mClipItems list. CmdWrite confirms with the user, then
 * WriteCat moves vocabulary references to the new items and rebuilds the file's category from
 * mCat.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Vok.Core.Editing
{
  public class uEditCat
  {
    #region Classes
    
    /// <summary>
    /// Carries the action that PrepareShow takes its file and options from; CatNames reads the
    /// names from that action's file on every access.
    /// </summary>
    public class cShowArgs
    {
      internal Vok.Core.VF.cAct mAct { get; private set; }
      
      public cShowArgs(Vok.Core.VF.cAct vAct)
      {
        this.mAct = vAct;
      }
      
      public string[] CatNames {
        get { return this.mAct.mVF.CatNames; }
      }
    }
    
    /// <summary>
    /// Tells the caller which row range to select after a command; both bounds are -1 when the
    /// constructor gets no values.
    /// </summary>
    public class cActionResult
    {
      public int FocusRowMin { get; private set; }
      public int FocusRowMax { get; private set; }
      
      internal cActionResult(int vjRowMin = -1, int vjRowMax = -1)
      {
        this.FocusRowMin = vjRowMin;
        this.FocusRowMax = vjRowMax;
      }
    }
    
    private enum nColType
    {
      Unknown = -1,
      LineNum = 0,
      Scope = 1,
      Name = 2,
      RefCount = 3
    }
    
    /// <summary>
    /// Orders items by Name, culture-invariant and ignoring case; miDescFac of -1 flips the sign,
    /// so "apple" before "Banana" ascending becomes "Banana" before "apple" descending.
    /// </summary>
    private class cCompareByText : IComparer<VF.cCatItem>
    {
      internal int miDescFac;
      
      internal cCompareByText(bool vbDescending)
      {
        this.miDescFac = (vbDescending ? -1 : 1);
      }
      
      public int Compare(VF.cCatItem x, VF.cCatItem y)
      {
        return (miDescFac * string.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase));
      }
    }
    
    /// <summary>
    /// Enthält eine Ref(OLT, KLT, …) der Originaldatei und eine Liste der möglichen
    /// neuen Refs, unter denen diese alte Ref in den Einträgen vorhanden sein kann,
    /// sowie einen Index, der beim Abarbeiten der Liste verwendet werden kann.
    ///
    /// </summary>
    private class cNewRefs
    {
      internal string msOldRef;
      /// <summary>
      /// Position in mNewRefs that NextNewRef has reached; it only moves forward, so targets
      /// already used up are not visited again.
      /// </summary>
      private int mjCurItem;
      internal List<cNewRef> mNewRefs = new List<cNewRef>();
      /// <summary>
      /// Vocabulary ID that last received a reference from this entry; WriteCat compares against it
      /// so one vocabulary takes at most one new reference per old reference. It starts at -1.
      /// </summary>
      internal int miLastVocID = -1;
      
      internal cNewRefs(string vsOldRef, cNewRef vFirstItem)
      {
        this.msOldRef = vsOldRef;
        this.mNewRefs.Add(vFirstItem);
      }
      
      /// <summary>
      /// If every target equals msOldRef, nothing would change, so the list is emptied and
      /// NextNewRef then always yields msOldRef. One differing target keeps the whole list.
      /// </summary>
      internal void ClearListIfOldAndNewRefsAreEqual()
      {
        foreach (cNewRef NewRef in mNewRefs) {
          if (NewRef.msNewRef != this.msOldRef) {
            return;
          }
        }
        this.mNewRefs.Clear();
      }
      
      /// <summary>
      /// Hands out targets in list order, each as many times as its miCount, and falls back to
      /// msOldRef once all are used. Example: [(2,"5"),(1,"6")] yields "5", "5", "6", then the old
      /// ref for every further call.
      /// </summary>
      internal string NextNewRef {
        get {
          while (this.mjCurItem < this.mNewRefs.Count) {
            cNewRef NewRef = this.mNewRefs[this.mjCurItem];
            if (NewRef.miCount > 0) {
              NewRef.miCount--;
              return NewRef.msNewRef;
            }
            mjCurItem++;
          }
          return this.msOldRef;
        }
      }
    }
    
    /// <summary>
    /// One target of a redistributed reference: miCount is how many more vocabularies may still
    /// receive msNewRef, and NextNewRef counts it down.
    /// </summary>
    private class cNewRef
    {
      internal int miCount;
      internal string msNewRef;
      
      internal cNewRef(int viCount, string vsNewRef)
      {
        this.miCount = viCount;
        this.msNewRef = vsNewRef;
      }
    }
    #endregion
    
    #region Fields
    // Referenzen
    private cSession mSession;
    private cUI mUI;
    private VF.cAct mAct;
    private VF.cVF mVF;
    
    /// <summary>
    /// Enthält die bearbeiteten Werte, die erst mit Übernehmen in die Datei übertragen werden.
    /// </summary>
    private cEditCat mCat;
    /// <summary>
    /// The category as stored in the file; WriteCat clears it and fills it from mCat.
    /// </summary>
    private VF.cCat mSourceCat;
    /// <summary>
    /// Taken at ReadCat time; only when true does WriteCat rewrite the vocabularies' references.
    /// </summary>
    private bool mbSourceCatHasOnlySingleAndUniqueScopes;
    private string msCurCatName;
    
    /// <summary>
    /// Clips unterstützen beim Bearbeiten Ausschneiden, Kopieren und Einfügen.
    ///
    /// </summary>
    private List<VF.cCatItem> mClipItems = new List<VF.cCatItem>();
    /// <summary>
    /// Set by every command that changes rows or cell values; reset only by ReadCat.
    /// </summary>
    private bool mbCurCatChanged;
    /// <summary>
    /// Set when a scope cell is edited, cleared again by CalcRefCounts.
    /// </summary>
    private bool mbCurCountChanged;
    
    /// <summary>
    /// Benutzerdefinierte Sortierung (nur für Anzeige in der Benutzeroberfläche verwendet,
    /// in den Kategorieeinträgen steht die Reihenfolge immer noch wie in der V+datei)
    ///
    /// </summary>
    private VF.cVFFieldList mSetSort;
    /// <summary>
    /// Number of vocabularies whose reference to this category gave a positive count from
    /// GetItemIndicesOf during the last CalcRefCounts.
    /// </summary>
    private int miInvalidRefCount;
    #endregion
    
    #region Properties
    public cEditCat Cat {
      get { return this.mCat; }
    }
    
    // vorher Me.CatList
    public string CurCatName {
      get { return this.msCurCatName; }
    }
    
    // vorher Me.CatList_SourceCatHasOnlySingleAndUniqueRefs
    public bool SourceCatHasOnlySingleAndUniqueScopes {
      get { return this.mbSourceCatHasOnlySingleAndUniqueScopes; }
    }
    
    // vorher Me.CatList_CatItem_Changed
    public bool CurCatChanged {
      get { return this.mbCurCatChanged; }
    }
    
    // vorher Me.Cat_ItemRefs_Changed
    public bool CurCountChanged {
      get { return this.mbCurCountChanged; }
    }
    
    // vorher Me.InfoLblSortField1.Text
    public string SortCaption {
      get { return VF.cSortFields.Caption(true, this.mSetSort, this.mVF, this.mUI); }
    }
    
    // vorher Me.InfoLblCopyField.Text
    public int ClipItemsCount {
      get { return this.mClipItems.Count; }
    }
    
    public bool CatHasOnlySingleNumericAndUniqueScopes {
      get { return (this.mCat != null && this.mCat.HasOnlySingleNumericAndUniqueScopes); }
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// mCat stays null until ReadCat, and mVF until PrepareShow, so PrepareShow must come before
    /// ReadCat and ReadCat before any command.
    /// </summary>
    public uEditCat(cSession vSession)
    {
      this.mSession = vSession;
      this.mUI = this.mSession.mUI;
      this.mCat = null;
      this.mClipItems.Clear();
    }
    
    public void New2()
    {
    }
    
    
    
    public void PrepareShow(cShowArgs vArgs)
    {
      this.mAct = vArgs.mAct;
      this.mVF = vArgs.mAct.mVF;
      // A new list is built from the option's sort fields, so CmdSort can change the display order
      // without touching the options.
      this.mSetSort = new VF.cVFFieldList(this.mAct.mOpt.mFieldListsSet.mSort);
    }
    
    /// <summary>
    /// Switches to the named category: the file's category is kept as mSourceCat and a fresh
    /// cEditCat is built from it, so earlier unsaved edits are dropped. The clip list is left as it
    /// is.
    /// </summary>
    public void ReadCat(string vsCatName)
    {
      try {
        this.msCurCatName = vsCatName;
        this.mSourceCat = this.mVF.Cat(this.msCurCatName);
        
        this.mbSourceCatHasOnlySingleAndUniqueScopes = this.mSourceCat.HasOnlySingleAndUniqueScopes;
        
        this.mCat = new cEditCat(this.mSourceCat, this.mUI);
        
        this.mbCurCatChanged = false;
        // true here seeds each item's first source with its reference count, which CmdSplit later
        // distributes.
        this.CalcRefCounts(true);
      } catch (Exception ex) {
        gM.ErrorMsgDev(ex);
      }
    }
    
    /// <summary>
    /// Walks every vocabulary, asks mCat which item indices its reference to this category points
    /// at, and adds one to each such index; the totals are then stored on the items.
    /// </summary>
    private void CalcRefCounts(bool vbFirstCall)
    {
      try {
        // zählt wie oft dieser Index von Vokabeln referenziert wird (als Liste)
        int[] ReferencedIndicies = new int[this.mCat.ItemCount];
        int invalidRefCount = 0;
        
        foreach (VF.cVoc Voc in this.mVF.Vocs) {
          
          int RefCount = 0;
          VF.cCatRef CatRef = Voc.RefObj(this.msCurCatName);
          if (CatRef != null) {
            int[] CurReferencedIndices = this.mCat.GetItemIndicesOf(CatRef, false, out RefCount);
            // The out count only feeds miInvalidRefCount; the indices returned are counted
            // regardless of it.
            if (RefCount > 0) {
              invalidRefCount++;
            }
            if (CurReferencedIndices != null) {
              foreach (int i in CurReferencedIndices) {
                // An index past the end is reported and skipped, so ReferencedIndicies is never
                // written out of bounds.
                if (i >= this.mCat.ItemCount) {
                  gM.UnexpectedCase("");
                } else {
                  ReferencedIndicies[i] += 1;
                }
              }
            }
          }
        }
        
        this.mbCurCountChanged = false;
        for (int i = 0; i < this.mCat.ItemCount; i++) {
          cEditCatItem CatItem = this.mCat[i];
          CatItem.UpdateRefCount(ReferencedIndicies[i]);
          // vorher GetReferencedIndiciesOfAnInitialValue
          if (vbFirstCall && CatItem.mSources.Count > 0) {
            CatItem.mSources[0].miRefCount = CatItem.RefCount;
          }
        }
        
        this.miInvalidRefCount = invalidRefCount;
      } catch (Exception ex) {
        gM.ErrorMsgDev(ex);
      }
    }
    
    // CatItem
    public cActionResult CmdAlphabet(bool vbDesc, List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      // The sorted range is the first selected row's IndexInCat plus the selection count, so the
      // selection is expected to be contiguous and ordered by position.
      int iStartIndex = vSelItems[0].IndexInCat;
      int iCount = vSelItems.Count;
      cSort<VF.cCatItem>.Sort(this.mCat.ItemList, iStartIndex, iCount, new cCompareByText(vbDesc));
      this.RefreshLineNum();
      this.mbCurCatChanged = true;
      return new cActionResult(iStartIndex, iStartIndex);
    }
    
    // CatItem
    public void CmdCopy(List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return;
      }
      // The clip is replaced, not extended; each entry is a new cEditCatItem made from the
      // selected item.
      this.mClipItems.Clear();
      foreach (cEditCatItem SelItem in vSelItems) {
        this.mClipItems.Add(new cEditCatItem(SelItem));
      }
    }
    
    // CatItem
    public void SetClipItemsFromClipboard(string vsClip)
    {
      // Lines are split on gM.msCR1_ARRAY and fields on tabs, both dropping empty pieces, so blank
      // lines and doubled tabs are skipped. An empty result leaves the old clip in place.
      string[] Lines = vsClip.Split(gM.msCR1_ARRAY, StringSplitOptions.RemoveEmptyEntries);
      if (Lines == null || Lines.Length == 0) {
        return;
      }
      
      this.mClipItems.Clear();
      int iLine = 0;
      string[] sScopeArrLast = null;
      foreach (string Line in Lines) {
        string[] Arr = Line.Split(new char[] {
            '\t'
          }, StringSplitOptions.RemoveEmptyEntries);
        if (Arr == null || Arr.Length == 0) {
          continue;
        }
        string sScope = "";
        string sText = "";
        if (Arr.Length >= 2) {
          sScope = Arr[0].Trim();
          sText = Arr[1].Trim();
        } else {
          // Without a tab, the word before the first space is a candidate scope; when it has no
          // digits a scope is generated from mCat.Count + iLine + 1, and the whole field stays as
          // the text.
          int p = Arr[0].IndexOf(' ');
          
          sScope = (p < 0 ? Arr[0] : Arr[0].Remove(p));
          
          sScope = (gV.StrContainsDigits(sScope) ? sScope : gV.DataStr(this.mCat.Count + iLine + 1));
          
          sScope = sScope.Trim();
          // A trailing dot is dropped, so "2." and "2" give the same scope.
          if (gV.StrEndsWithB(sScope, '.')) {
            sScope = sScope.Substring(0, sScope.Length - 1);
          }
          
          // With no tab, a leading scope word containing digits is taken off the text.
          sText = (p >= 0 && gV.StrContainsDigits(Arr[0].Remove(p)) ? Arr[0].Substring(p + 1) : Arr[0]).Trim();
        }
        
        string[] sScopeArr = sScope.Split(new char[] {
            '.'
          }, StringSplitOptions.RemoveEmptyEntries);
        
        // Dotted scopes nest under the previous line: after "1 Animals", "1.1 Dogs" becomes
        // "Animals\Dogs", and "1.1.1 Puppies" then becomes "Animals\Dogs\Puppies". The prefix is
        // capped at the previous path's length.
        if (sScopeArr.Length > 1 && sScopeArrLast != null) {
          int iLen = Math.Min(sScopeArr.Length - 1, sScopeArrLast.Length);
          sText = string.Join("\\", sScopeArrLast, 0, iLen) + "\\" + sText;
        }
        
        // The item is created without a category; CmdPaste builds category-bound items from it.
        this.mClipItems.Add(new cEditCatItem(null, iLine, sScope, sText, ""));
        
        iLine++;
        // The full path, not the scope, is kept for the next line, so each deeper level can take
        // its prefix from it.
        sScopeArrLast = sText.Split(new char[] {
            '\\'
          }, StringSplitOptions.RemoveEmptyEntries);
      }
    }
    
    /// <summary>
    /// Ermittelt, wie oft noch ungültige Kategorien-Referenzen in der V+datei auftreten.
    /// 
    /// </summary>
    public void CmdCount()
    {
      // Recounts without the first-call seeding, so sources keep their counts; it also clears
      // mbCurCountChanged.
      this.CalcRefCounts(false);
    }
    
    // CatItem
    public cActionResult CmdCut(List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      // Taken before removal, so focus lands on the row that moves into the first cut row's place.
      int iStartIndex = vSelItems[0].IndexInCat;
      this.mbCurCatChanged = true;
      this.mClipItems.Clear();
      foreach (cEditCatItem SelItem in vSelItems) {
        this.mClipItems.Add(new cEditCatItem(SelItem));
        this.mCat.Remove(SelItem);
      }
      this.RefreshLineNum();
      
      return new cActionResult(iStartIndex, iStartIndex);
    }
    
    // CatItem
    public cActionResult CmdDelete(List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      
      string sMsg = null;
      if (vSelItems.Count == 1) {
        sMsg = this.mUI.Res(534 /* UI_StrAreYouSureYouWantToDeleteTheSelectedRow */, "Sind Sie sicher, dass Sie die ausgewählte Zeile löschen möchten?");
      } else {
        sMsg = gV.Tx(this.mUI.Res(535 /* UI_StrAreYouSureYouWantToDeleteTheSelectedRows1 */, "Sind Sie sicher, dass Sie die ausgewählten ~1 Zeilen löschen möchten?"), new string[] {
            gV.CultStr(vSelItems.Count, true)
          });
      }
      // Button2 makes "No" the default; "No" and "Cancel" both return null without changes.
      if (gM.OS.MsgBox(sMsg, this.mUI.Res(536 /* UI_StrDeleteSelectedRowsCaption */, "Ausgewählte Zeilen löschen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes) {
        return null;
      }
      
      int iStartIndex = vSelItems[0].IndexInCat;
      this.mbCurCatChanged = true;
      foreach (cEditCatItem SelItem in vSelItems) {
        this.mCat.Remove(SelItem);
      }
      this.RefreshLineNum();
      
      return new cActionResult(iStartIndex, iStartIndex);
    }
    
    // CatItem
    public cActionResult CmdEmpty(int viEmptyLineCount, List<cEditCatItem> vSelItems, bool vbIsEmptyLineSelected)
    {
      // Inserts blank rows, each with its own call to GetFreeScope, at the first selected row;
      // with no selection, at the end if the empty row is selected, otherwise at the top.
      if (viEmptyLineCount <= 0) {
        return null;
      }
      this.mbCurCatChanged = true;
      int iPos = 0;
      if (vSelItems != null && vSelItems.Count > 0) {
        iPos = vSelItems[0].IndexInCat;
      } else {
        iPos = (vbIsEmptyLineSelected ? this.mCat.ItemCount : 0);
      }
      for (int i = 0; i <= viEmptyLineCount - 1; i++) {
        // Every row goes in at the same iPos, so each new one pushes the previous ones down.
        this.mCat.Insert(iPos, new cEditCatItem(this.mCat, iPos, this.mCat.GetFreeScope(), "", ""));
      }
      this.RefreshLineNum();
      
      // Example: 3 rows at iPos 2 give focus rows 2 to 4.
      return new cActionResult(iPos, iPos + viEmptyLineCount - 1);
    }
    
    // CatItem
    public cActionResult CmdMerge(string vsSplitTitle, List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      // A single row cannot be merged; the user is told and nothing changes.
      if (vSelItems.Count < 2) {
        this.mUI.MsgBoxWithProgramTitle(this.mUI.Res(537 /* UI_StrCommandCanOnlyBeIssuedForTwoSelectedCatVItems */, "Um diese Funktion aufrufen zu können, müssen mindestens zwei Zeilen ausgewählt sein!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return null;
      }
      this.mbCurCatChanged = true;
      List<cEditCatItem.cSource> Sources = new List<cEditCatItem.cSource>();
      
      // Non-empty scopes are joined with ";", e.g. "3", "" and "5" give "3;5", and all sources are
      // pooled into the first selected row.
      StringBuilder sb = new StringBuilder();
      foreach (cEditCatItem v in vSelItems) {
        //alle Quellen-Objekte zusammenfassen
        Sources.AddRange(v.mSources);
        
        //Oberbegriff zusammenfassen
        if (gV.StrHasContent(v.ScopeInternal)) {
          if (sb.Length > 0) {
            sb.Append(";");
          }
          sb.Append(v.ScopeInternal);
        }
      }
      
      cEditCatItem Target = vSelItems[0];
      // The name is replaced only when the title has non-whitespace content.
      Target.Name = (gV.StrHasContent(vsSplitTitle.Trim()) ? vsSplitTitle : Target.Name);
      Target.ScopeInternal = sb.ToString();
      
      Target.mSources = Sources;
      // The count is recalculated against the file's category, since pooled sources change which
      // vocabularies match.
      Target.UpdateRefCount(this.mAct.mVF.CalcMatchCount(Target, this.mSourceCat));
      
      // The first row survives; the others are removed by reference.
      foreach (cEditCatItem v in vSelItems) {
        if (v != Target) {
          this.mCat.Remove(v);
        }
      }
      this.RefreshLineNum();
      
      int iIndex = Target.IndexInCat;
      return new cActionResult(iIndex, iIndex);
    }
    
    // CatItem
    public cActionResult CmdMoveDown(int viSteps, List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      int iSelCount = vSelItems.Count;
      int iStartIndex = vSelItems[0].IndexInCat;
      int iEndIndex = vSelItems[vSelItems.Count - 1].IndexInCat;
      
      // The selection is expected in position order; its last row already at the end means no move
      // is possible.
      if (iEndIndex == this.mCat.ItemCount - 1) {
        string s = (iSelCount == 1 ? this.mUI.Res(538 /* UI_StrYouCanNotMoveThisRowDown */, "Diese Zeile kann nicht weiter nach unten verschoben werden!") : this.mUI.Res(539 /* UI_StrYouCanNotMoveThoseRowsDown */, "Diese Zeilen können nicht weiter nach unten verschoben werden!"));
        this.mUI.MsgBoxWithProgramTitle(s, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return null;
      }
      
      // Too many steps are reduced to what fits, and the user must accept moving to the end.
      if (iEndIndex + viSteps > this.mCat.ItemCount - 1) {
        viSteps = this.mCat.ItemCount - 1 - iEndIndex;
        string sPos = (viSteps == 1 ? this.mUI.Res(540 /* UI_Str1Position */, "1 Position") : gV.Tx(this.mUI.Res(541 /* UI_Str1Pos */, "~1 Positionen"), new string[] {
              gV.CultStr(viSteps)
            }));
        string Msg = null;
        if (iSelCount == 1) {
          Msg = gV.Tx(this.mUI.Res(542 /* UI_Str1Msgbox1MoveDown1 */, "Diese Zeile kann maximal ~1 nach unten verschoben werden.") + "\r\n\r\n" + this.mUI.Res(543 /* UI_Str1Msgbox2MoveDown1 */, "Möchten Sie die Zeile ans Ende der Liste verschieben?"), new string[] {
              sPos
            });
        } else {
          Msg = gV.Tx(this.mUI.Res(544 /* UI_Str1Msgbox1MoveDown2 */, "Diese Zeilen können maximal ~1 nach unten verschoben werden.") + "\r\n\r\n" + this.mUI.Res(545 /* UI_Str1Msgbox2MoveDown2 */, "Möchten Sie die Zeilen ans Ende der Liste verschieben?"), new string[] {
              sPos
            });
        }
        // Unlike delete, Button1 makes "Yes" the default here.
        if (gM.OS.MsgBox(Msg, this.mUI.Res(546 /* UI_StrMoveSelectedRowsDownCaption */, "Ausgewählte Zeilen nach unten verschieben"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
          return null;
        }
      }
      this.mbCurCatChanged = true;
      
      // Bottom-up order is needed: moving [X,Y] at rows 2,3 down by one top-down puts X after Y,
      // then Y back after X, leaving [a,b,X,Y,e] unchanged.
      for (int i = iSelCount - 1; i >= 0; i += -1) {
        cEditCatItem v = vSelItems[i];
        int iIndex = v.IndexInCat;
        this.mCat.Remove(v);
        this.mCat.Insert(iIndex + viSteps, v);
      }
      this.RefreshLineNum();
      
      return new cActionResult(iStartIndex + viSteps, iEndIndex + viSteps);
    }
    
    // CatItem
    public cActionResult CmdMoveUp(int viSteps, List<cEditCatItem> vSelItems)
    {
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      int iSelCount = vSelItems.Count;
      int iStartIndex = vSelItems[0].IndexInCat;
      int iEndIndex = vSelItems[vSelItems.Count - 1].IndexInCat;
      
      if (iStartIndex == 0) {
        string s = (iSelCount == 1 ? this.mUI.Res(547 /* UI_StrYouCanNotMoveThisRowUp */, "Diese Zeile kann nicht weiter nach oben verschoben werden!") : this.mUI.Res(548 /* UI_StrYouCanNotMoveThoseRowsUp */, "Diese Zeilen können nicht weiter nach oben verschoben werden!"));
        this.mUI.MsgBoxWithProgramTitle(s, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return null;
      }
      
      if (iStartIndex - viSteps < 0) {
        viSteps = iStartIndex;
        string sPos = (viSteps == 1 ? this.mUI.Res(549 /* UI_Str2Position */, "1 Position") : gV.Tx(this.mUI.Res(550 /* UI_Str2Pos */, "~1 Positionen"), new string[] {
              gV.CultStr(viSteps)
            }));
        string Msg = null;
        if (iSelCount == 1) {
          Msg = gV.Tx(this.mUI.Res(551 /* UI_Str2Msgbox1MoveUp1 */, "Diese Zeile kann maximal ~1 nach oben verschoben werden.") + "\r\n\r\n" + this.mUI.Res(552 /* UI_Str2Msgbox2MoveUp1 */, "Möchten Sie die Zeile an den Anfang der Liste verschieben?"), new string[] {
              sPos
            });
        } else {
          Msg = gV.Tx(this.mUI.Res(553 /* UI_Str2Msgbox1MoveUp2 */, "Diese Zeilen können maximal ~1 nach oben verschoben werden.") + "\r\n\r\n" + this.mUI.Res(554 /* UI_Str2Msgbox2MoveUp2 */, "Möchten Sie die Zeilen an den Anfang der Liste verschieben?"), new string[] {
              sPos
            });
        }
        if (gM.OS.MsgBox(Msg, this.mUI.Res(555 /* UI_StrMoveSelectedRowsUpCaption */, "Ausgewählte Zeilen nach oben verschieben"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
          return null;
        }
      }
      // Rows are moved top-down for the mirror reason of CmdMoveDown, so each row's target slot is
      // already free.
      this.mbCurCatChanged = true;
      
      //We remove and insert every SelItem, since we need to update
      //the .IndexInCat properties.
      for (int i = 0; i <= iSelCount - 1; i++) {
        cEditCatItem v = vSelItems[i];
        int iIndex = v.IndexInCat;
        
        this.mCat.Remove(v);
        this.mCat.Insert(iIndex - viSteps, v);
      }
      this.RefreshLineNum();
      
      return new cActionResult(iStartIndex - viSteps, iEndIndex - viSteps);
    }
    
    // CatItem
    public cActionResult CmdPaste(List<cEditCatItem> vSelItems)
    {
      // An empty clip is reported and nothing is marked changed.
      if (this.mClipItems.Count <= 0) {
        string sMsg = this.mUI.Res(556 /* UI_StrClipIsEmpty */, "Der Zwischenspeicher ist leer!");
        this.mUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return null;
      }
      this.mbCurCatChanged = true;
      
      int iCatItemCountToAdd = this.mClipItems.Count;
      // Without selected rows the clip is appended at the end; otherwise it goes in before the
      // topmost selected row.
      int iPos = this.mCat.ItemCount;
      if (vSelItems != null) {
        foreach (cEditCatItem SelItem in vSelItems) {
          iPos = Math.Min(iPos, SelItem.IndexInCat);
        }
      }
      int iNewIndex = iPos;
      
      foreach (cEditCatItem Item in this.mClipItems) {
        // New items are built from the clip entries, so the same clip can be pasted again.
        this.mCat.Insert(iPos, new cEditCatItem(this.mCat, iPos, Item));
        iPos++;
      }
      this.RefreshLineNum();
      
      return new cActionResult(iNewIndex, iNewIndex + iCatItemCountToAdd - 1);
    }
    
    /// <summary>
    /// Only asks; the caller discards the edits when it returns true. "No" is the default.
    /// </summary>
    public bool CmdReject(string vsCatName)
    {
      string sMsg = gV.Tx(this.mUI.Res(559 /* UI_StrAreYouSureCancelCatEdit1 */, "Sind Sie sicher, dass Sie die Änderungen an der Zusatzkategorie '~1' verwerfen möchten?"), new string[] {
          vsCatName
        });
      return (gM.OS.MsgBox(sMsg, this.mUI.Res(560 /* UI_StrCancelCatEditCaption */, "Änderungen verwerfen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes);
    }
    
    /// <summary>
    /// mSetSort only orders the display and the vocabularies WriteCat walks; the category's item
    /// order is not changed.
    /// </summary>
    public string CmdSort()
    {
      VF.uSort.cResult R = mSession.W.ShowWSort(new VF.uSort.cShowArgs(this.mAct, this.mSetSort, this.mAct.mOpt.mFieldListsSet.mSort, this.mVF.mFieldListsAllow.mSort, true));
      this.mSetSort = R.mList;
      return R.msCaption;
    }
    
    
    /// <summary>
    /// Reapportioniert, so dass die Referenzzahl in den Zielzeilen gleichmäßig verteilt ist
    /// (natürlich sind mehrere Aufteilungsstrategien denkbar, aber am simpelsten ist es
    /// wohl, die Einträge einfach aufzusplitten.)
    ///
    /// </summary>
    public cActionResult CmdSplit(string vsSplitTitle, int viItemCountNew, List<cEditCatItem> vSelItems)
    {
      // Replaces the selected rows with viItemCountNew rows titled vsSplitTitle, sharing the
      // selection's total source reference count as evenly as possible. Sources are consumed in
      // order and may be split across rows.
      if (vSelItems == null || vSelItems.Count == 0) {
        return null;
      }
      if (vSelItems.Count < 0) {
        return null;
      }
      if (string.IsNullOrEmpty(vsSplitTitle)) {
        return null;
      }
      if (viItemCountNew < 2) {
        return null;
      }
      
      //Alle Quellen-OLTs zusammenfassen
      List<cEditCatItem.cSource> OSrcs = new List<cEditCatItem.cSource>();
      
      //Minimale Zeilennummer ermitteln
      int iPos = this.mCat.ItemCount;
      
      //Gesamte Referenzzahl ermitteln (muss nach Quellentausch gleich bleiben)
      int iSumRefCount = 0;
      foreach (cEditCatItem v in vSelItems) {
        iPos = Math.Min(iPos, v.IndexInCat);
        if (v.mSources != null) {
          OSrcs.AddRange(v.mSources);
          foreach (cEditCatItem.cSource Src in v.mSources) {
            iSumRefCount += Src.miRefCount;
          }
        }
      }
      this.mbCurCatChanged = true;
      
      cEditCatItem DebugFirstNewItem = null;
      cEditCatItem DebugLastNewItem = null;
      // Shares come from rounding the running total. Example: 10 references into 3 rows gives an
      // average of 3.33; running totals 3.33, 6.67 and 10 round to 3, 7 and 10, so shares are 3, 4
      // and 3.
      float fAvg = (float)iSumRefCount / (float)viItemCountNew;
      
      float fSumRefCount = 0;
      int iSumToInsert = 0;
      int iCurSrcIndex = 0;
      int iRestCount = (OSrcs.Count > 0 ? OSrcs[iCurSrcIndex].miRefCount : 0);
      for (int iNextNew = 0; iNextNew < viItemCountNew; iNextNew++) {
        
        List<cEditCatItem.cSource> OSrcs_New = new List<cEditCatItem.cSource>();
        int iSumFor_OSrcs_New = 0;
        
        fSumRefCount += fAvg;
        // Using the running total instead of rounding each share keeps the rounded sum close to
        // iSumRefCount at the end.
        int iAdd = Convert.ToInt32(fSumRefCount);
        int iToAdd = iAdd - iSumToInsert;
        
        while (iToAdd > 0) {
          
          // Sources with no remaining count are skipped; once all are used up the row gets what
          // was found.
          while (iCurSrcIndex + 1 < OSrcs.Count && iRestCount == 0) {
            iCurSrcIndex++;
            iRestCount = OSrcs[iCurSrcIndex].miRefCount;
          }
          if (iRestCount == 0) {
            break; // nix gefunden?
          }
          // Example with sources [6,4] and shares 3,4,3: row 1 gets (s0,3), row 2 gets (s0,3) and
          // (s1,1), row 3 gets (s1,3).
          if (iRestCount < iToAdd) {
            iSumFor_OSrcs_New += iRestCount;
            OSrcs_New.Add(new cEditCatItem.cSource(OSrcs[iCurSrcIndex].mCatItem, iRestCount));
            iToAdd -= iRestCount;
            iRestCount = 0;
          } else {
            iSumFor_OSrcs_New += iToAdd;
            OSrcs_New.Add(new cEditCatItem.cSource(OSrcs[iCurSrcIndex].mCatItem, iToAdd));
            iRestCount -= iToAdd;
            iToAdd = 0;
          }
        }
        
        iSumToInsert = iAdd;
        
        cEditCatItem NewItem = new cEditCatItem(this.mCat, iPos + iNextNew, this.mCat.GetFreeScope(), vsSplitTitle, "");
        NewItem.mSources = OSrcs_New;
        // New rows go in at or above the first selected row before any removal; the selected rows
        // shift down and are later removed by reference.
        this.mCat.Insert(iPos + iNextNew, NewItem);
        
        if (DebugFirstNewItem == null) {
          DebugFirstNewItem = NewItem;
        }
        DebugLastNewItem = NewItem;
      }
      
      //Quellenzeilen entfernen
      foreach (cEditCatItem v in vSelItems) {
        this.mCat.Remove(v);
      }
      
      //Zeilennummern aktualisieren
      this.RefreshLineNum();
      
      if (DebugFirstNewItem != null && DebugLastNewItem != null) {
        // Focus is on the first new row only.
        return new cActionResult(DebugFirstNewItem.IndexInCat, DebugFirstNewItem.IndexInCat);
      } else {
        return new cActionResult(-1, -1);
      }
    }
    
    /// <summary>
    /// Confirms with an irreversible-change warning, "No" being the default. WriteCat catches its
    /// own exceptions, so the cursor is reset on that path too.
    /// </summary>
    public bool CmdWrite(string vsCatName)
    {
      string sMsg = this.mUI.Res(562 /* UI_StrWarningCantReverseChangesToCat1 */, "Warnung: Dieser Vorgang kann nicht mehr rückgängig gemacht werden.") + "\r\n\r\n" + gV.Tx(this.mUI.Res(563 /* UI_StrAreYouSureChangeCat */, "Sind Sie sicher, dass Sie die Änderungen an der Zusatzkategorie '~1' in die V+datei übertragen möchten?"), new string[] {
          vsCatName
        });
      if (gM.OS.MsgBox(sMsg, this.mUI.Res(564 /* UI_StrWriteCatEditCaption */, "Änderungen übernehmen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes) {
        return false;
      }
      
      gM.OS.CursorSetHourglass();
      
      this.WriteCat();
      
      gM.OS.CursorSetDefault();
      
      return true;
    }
    
    
    /// <summary>
    /// When the loaded category had only single, unique scopes, each old reference is first mapped
    /// to the new references its sources went to, and vocabularies are then rewritten in
    /// display-sort order. The category is then rebuilt from mCat in every case.
    /// </summary>
    private void WriteCat()
    {
      string sNoText = this.mUI.Res(572 /* UI_StrUnknown */, "?");
      try {
        if (this.mbSourceCatHasOnlySingleAndUniqueScopes) {
          // Die Quellenveränderungen werden gesammelt, ohne die Referenzen sofort zu
          // ändern.
          Dictionary<string, cNewRefs> Ref2NewRefs = new Dictionary<string, cNewRefs>();
          // Items without sources, such as newly added ones, add no mapping.
          foreach (cEditCatItem Item in this.mCat) {
            if (Item.mSources != null) {
              string sNewRef = Item.SuggestedRef;
              
              foreach (cEditCatItem.cSource Source in Item.mSources) {
                string sOldRef = Source.mCatItem.SuggestedRef;
                
                cNewRef NewRef = new cNewRef(Source.miRefCount, sNewRef);
                // An old reference split into several items collects one target per source, in
                // mCat order.
                if (Ref2NewRefs.ContainsKey(sOldRef)) {
                  Ref2NewRefs[sOldRef].mNewRefs.Add(NewRef);
                } else {
                  Ref2NewRefs.Add(sOldRef, (new cNewRefs(sOldRef, NewRef)));
                }
              }
            }
          }
          
          // final ermitteln, welche Einträge gelöscht werden können.
          foreach (KeyValuePair<string, cNewRefs> RefPair in Ref2NewRefs) {
            // Entries whose targets all equal the old reference keep it for every vocabulary.
            RefPair.Value.ClearListIfOldAndNewRefsAreEqual();
          }
          
          VF.cSelection Selection = new VF.cSelection();
          Selection.GetFromVF(this.mVF);
          // Order matters: earlier vocabularies take the first targets. If old "4" maps to "7"
          // twice and "8" once, the first three vocabularies get "7", "7", "8" and any later one
          // keeps "4".
          Selection.Sort(this.mVF, this.mAct, this.mSession.mUser.mTrainResults, this.mSetSort, this.mUI);
          
          //Reapportionierung anwenden
          foreach (VF.cSelection.cItem SelItem in Selection.mItems) {
            VF.cVoc Voc = this.mVF.VocOfID(SelItem.miVocID);
            if (Voc != null) {
              VF.cCatRef CatRef_Old = Voc.RefObj(this.msCurCatName);
              
              VF.cCatRef CatRef_New = new VF.cCatRef();
              
              if (CatRef_Old.RefBits != null) {
                
                foreach (VF.cCatRefBit RefBit_Old in CatRef_Old.RefBits) {
                  if (Ref2NewRefs.ContainsKey(RefBit_Old.msRef) == false) {
                    CatRef_New.AddRefBitIfNew(RefBit_Old.msRef);
                  } else {
                    // get new refbit
                    cNewRefs NewRefs = Ref2NewRefs[RefBit_Old.msRef];
                    
                    // bei untersch. Vokabeln in diesem Eintrag nächste Referenz verwenden
                    if (NewRefs.miLastVocID != SelItem.miVocID) {
                      // A second bit with the same old reference in one vocabulary gets nothing,
                      // so it takes only one target.
                      NewRefs.miLastVocID = SelItem.miVocID;
                      CatRef_New.AddRefBitIfNew(NewRefs.NextNewRef);
                    }
                  }
                }
              }
              // References are written only when the text changes.
              if (CatRef_New.RefTextInternal != CatRef_Old.RefTextInternal) {
                
                Voc.SetRef(this.msCurCatName, CatRef_New.RefTextInternal);
                
              }
            }
          }
          Selection.Dispose();
        }
        
        // Items are added in mCat order, keeping ScopeInternal; an empty name is saved as the
        // localized unknown text.
        this.mSourceCat.Clear();
        foreach (cEditCatItem Item in this.mCat) {
          string sItemText = (gV.StrHasContent(Item.Name) ? Item.Name : sNoText);
          this.mSourceCat.Add(sItemText, Item.ScopeInternal, "");
        }
      } catch (Exception ex) {
        gM.ErrorMsgDev(ex);
      }
    }
    
    /// <summary>
    /// vorher CatList_ItemRefs_CellValueChanged
    /// </summary>
    public bool DgvCat_CellValueChanged(bool vbIsScopeColumn)
    {
      // Any edit marks the category changed and this always returns true; scope edits also mark
      // the counts as stale.
      if (vbIsScopeColumn) {
        this.mbCurCountChanged = true;
      }
      this.mbCurCatChanged = true;
      return this.mbCurCatChanged;
    }
    
    public void RefreshLineNum()
    {
      // Commands locate rows by IndexInCat, so it must match the list position after each insert
      // or remove.
      for (int i = 0; i < this.mCat.ItemCount; i++) {
        this.mCat[i].IndexInCat = i;
      }
    }
    
    public cEditCatItem CatItem(int viLineNum)
    {
      return this.mCat[viLineNum - 1];
    }
    
    public cEditCatItem NewCatItem()
    {
      // Appended at the end with a free scope and the localized "unnamed" title.
      cEditCatItem CatTerm = new cEditCatItem(this.mCat, this.mCat.Count, this.mCat.GetFreeScope(), this.mUI.Res(9987 /* UI_Str1Unbenannt */, "(unbenannt)"), "");
      this.mCat.Add(CatTerm);
      return CatTerm;
    }
    
    public void CatItemDeleted(int vjIndex)
    {
      // Out-of-range indices are ignored, leaving the list unchanged.
      if (vjIndex >= 0 & vjIndex < this.mCat.Count) {
        this.mCat.RemoveAt(vjIndex);
      }
    }
    
    public void ShowCat2()
    {
      // ReadCat must have run; the list is renumbered and gets an example entry if empty.
      gM.AssertTrue(this.mCat != null);
      this.RefreshLineNum();
      this.mCat.AddExampleEntryIfEmpty(this.mUI);
    }
    #endregion
  }
}
