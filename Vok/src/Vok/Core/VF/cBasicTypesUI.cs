/*
 * Supports the table-of-contents and field-caption parts of the user interface for a V-file.
 * cTocFieldsUI keeps an ordered set of level selectors, each an abstract cTocFieldUI. It fills
 * their item lists, selects the entries that match a cVFTableList, and turns the selections back
 * into a list of category table names plus a group size. cTocUI holds the state shared by TOC
 * displays: the constructor sets it, Init adds the session and styles, and the dir-TOC scrolling
 * helpers use it. cVFFieldUI works out a localized caption from a field type and a usage context,
 * and cVFInfo carries V-file metadata.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vok.Core.VF {
    /// <summary>
    /// Index 0 of the selector array is the first TOC level. Call Refresh before SetContent and
    /// GetContent, because both rely on the item layout that Refresh builds.
    /// </summary>
    public class cTocFieldsUI {
        /// <summary>
        /// GetContent reads mFields[0] and shifts selections by index between selectors, so it
        /// expects at least one selector and the same item list in each of them.
        /// </summary>
        cTocFieldUI[] mFields;

        /// <summary>
        /// Only the array reference is kept, so later calls change the caller's selector objects
        /// directly.
        /// </summary>
        public cTocFieldsUI(cTocFieldUI[] vFields) {
            mFields = vFields;
        }

        /// <summary>
        /// Rebuilds every selector with the same list. Index 0 holds a level title. Next come the
        /// extra items from vVF, followed by a separator when there are any. The group list comes
        /// last.
        /// </summary>
        public void Refresh(cVF vVF, cUI vUI) {
            vVF.ContainsCat(cTocGroup.GroupPre1Table(vUI));
            cTocFieldUIItem[] oExtraFields = vVF.TocFieldUIItems(vUI);
            int jiCurField = 0;
            foreach (cTocFieldUI oField in mFields) {
                // The counter goes up before it is used, so the first selector's title is numbered
                // 1, the second 2, and so on.
                jiCurField++;
                oField.Clear();
                // Resource 4299 is a template in which ~1 is replaced by the culture-formatted
                // level number.
                string sLevel = gV.Tx(vUI.Res(4299, "(~1.Verzeichnisebene)"), new string[] { gV.CultStr(jiCurField) });
                // Keeping the title at index 0 is what lets SelectedIndex 0 mean "no level chosen"
                // everywhere else in this class.
                oField.Add(new cTocFieldUIItem(sLevel));
                // When vVF returns null for the extra items, neither those items nor the separator
                // are added.
                if (oExtraFields != null) {
                    foreach (cTocFieldUIItem oItem in oExtraFields) oField.Add(oItem);
                    oField.Add(new cTocFieldUIItem("-----------"));
                }
                oField.AddRange(cTocGroup.GroupList(vVF, vUI));
            }
        }

        /// <summary>
        /// Walks the list items in order and places each one into the next free selector. An item
        /// that no entry of that selector matches is skipped, and the same selector is tried with
        /// the next item. Example with 3 selectors and items A, X, B, where X matches nothing:
        /// selector 0 gets A, selector 1 gets B, and selector 2 is reset to 0.
        /// </summary>
        public void SetContent(cVFTableList vSetToc, cVF vVF, 
                               Vok.Core.Settings.cWinOptFilterOpt vOpt, cUI vUI) {
            cTocFieldUIItem[] aoSetTocFieldUIItems = vSetToc.ToList(vVF, vUI);
            int jiSetTocFieldUIItem = 0;
            foreach (cTocFieldUIItem oItem in aoSetTocFieldUIItems) {
                cTocFieldUI oField = mFields[jiSetTocFieldUIItem];
                if (TrySetFieldItem(oField, oItem)) {
                    // Only selectors that received a match are made visible here. The visibility
                    // of the others is left as it was.
                    oField.Visible = true;
                    jiSetTocFieldUIItem++;
                    // Stops once every selector is filled, so any surplus list items are ignored
                    // and the array is never indexed past its end.
                    if (jiSetTocFieldUIItem >= mFields.Length) {
                        break;
                    }
                }
            }
            // Any selectors left over are reset to the title entry, meaning "no level".
            while (jiSetTocFieldUIItem < mFields.Length) {
                mFields[jiSetTocFieldUIItem].SelectedIndex = 0;
                jiSetTocFieldUIItem++;
            }
        }

        /// <summary>
        /// Does a linear scan in which the first matching entry wins. When nothing matches, the
        /// current selection is left unchanged and false is returned.
        /// </summary>
        private bool TrySetFieldItem(cTocFieldUI vField, cTocFieldUIItem vMatchingItem) {
            for (int j = 0; j < vField.ItemsCount; j++) {
                if (vField.Item(j).Matches(vMatchingItem)) {
                    vField.SelectedIndex = j;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works in three passes: it normalizes invalid selections to 0, closes gaps so chosen
        /// levels move to the front, and then collects the result. It writes the normalized
        /// selections back into the selectors.
        /// </summary>
        public cVFTableList GetContent(cVF vVF) {
            // are there gaps?
            foreach (cTocFieldUI oField in mFields) {
                // A selection of -1 (nothing) becomes 0. So does any title or separator entry
                // chosen past index 0, such as the dashed line added by Refresh.
                if (oField.SelectedIndex == -1)  oField.SelectedIndex = 0;
                else if (oField.SelectedIndex > 0
                && oField.SelectedItem.Type == cTocFieldUIItem.nType.TitleOrSeparator) oField.SelectedIndex = 0;
            }
            // Runs from the second-to-last selector back to the first. Each empty selector pulls
            // every later selection one place forward, and the last one is cleared. Example: 0,0,A
            // becomes 0,A,0 at j=1 and A,0,0 at j=0. Copying raw indices between selectors is only
            // meaningful because Refresh gave them identical lists.
            for (int j = mFields.Length - 2; j >= 0; j--) {
                if (mFields[j].SelectedIndex < 1) {
                    for(int k = j; k <= mFields.Length - 2; k++) {
                        mFields[k].SelectedIndex = mFields[k+1].SelectedIndex;
                    }
                    mFields[mFields.Length - 1].SelectedIndex = 0;
                }
            }
            // if first is none, select full group
            if (mFields[0].SelectedIndex == 0) this.TrySetFieldItem(mFields[0], new cTocFieldUIItem(cTocGroup.DefaultGroupSize, ""));
            // finally do the collection
            cVFTableList voResult = new cVFTableList();
            // If every level was empty, the line above has tried to select the group item for
            // DefaultGroupSize in selector 0. Here, title entries are skipped, a group entry sets
            // GroupSize (a later one overwrites an earlier one), and each field entry adds its
            // category table name in level order.
            foreach (cTocFieldUI oField in mFields) {
                if (oField.SelectedItem != null) {
                    cTocFieldUIItem oItem = oField.SelectedItem;
                    if (oItem.Type == cTocFieldUIItem.nType.TitleOrSeparator) continue;
                    else if (oItem.Type == cTocFieldUIItem.nType.Group) voResult.GroupSize = oItem.GroupSize;
                    else if (oItem.Type == cTocFieldUIItem.nType.VFField) voResult.Add(oItem.VFField.CatTableName);
                    else gM.UnexpectedCase("");
                }
            }
            return voResult;
        }

    }

    /// <summary>
    /// Defines the selector contract used by cTocFieldsUI. SelectedIndex -1 means nothing is
    /// selected, and SelectedItem may be null.
    /// </summary>
    public abstract class cTocFieldUI {

        protected internal abstract void Clear();
        protected internal abstract void Add(cTocFieldUIItem vItem);
        protected internal abstract void AddRange(cTocFieldUIItem[] vItems);
        protected internal abstract int ItemsCount { get; }
        protected internal abstract int SelectedIndex { get; set; }
        protected internal abstract cTocFieldUIItem SelectedItem { get; }
        protected internal abstract cTocFieldUIItem Item(int vjIndex);
        protected internal abstract bool Visible { set; }

    }
    /// <summary>
    /// Base for TOC displays. The constructor fixes the client kind, the selection permission and
    /// the tooltip delegates. Init must supply the session and styles before members that read
    /// mSession, such as TocEmptyMessage and StatColCount, are used.
    /// </summary>
    public abstract class cTocUI : cToc {
        public enum nClient { Normal, TutUnit, TutStats, Frame }
        public abstract bool Visible { set; }
        protected internal abstract bool IsCalculating { get; set; }
        protected internal abstract bool AllowMouseMoveMultiSelect { set; }
        protected internal abstract void ClearMouseOverTocItem();
        protected internal abstract void CalcDirPos();
        protected internal abstract void Show(Graphics g, cVF vVF, cHashItems<cTrainResult> vTrainResults, 
            cVocIDItems<cFilterSort> vFilterSorts);
        protected internal abstract void Show(Graphics g, string vsFolder, cAct vAct);
        protected internal abstract void MoveVscTocToTop();
        public abstract void RefreshVscToc(int vjShowMin = -1, int vjShowMax = -1);
        protected abstract void RefreshVscDirToc(cTocItem vItem = null);
        protected internal abstract void MouseLeave();
        protected internal abstract void MouseDown(int viX_px, int viY_px, cVocIDItems<cFilterSort> vFilterSorts = null);
        protected internal abstract void WidthChanged();

        /// <summary>
        /// StatColCount reads this field: a Frame client shows no statistics columns in the
        /// chapters view.
        /// </summary>
        protected nClient meClient;
        protected bool mbAllowSelect { get; private set; }
        protected cSession mSession { get; private set; }
        protected cTocStyles mTocStyles { get; private set; }
        protected bool mbStatsLeft { get; private set; }
        protected bool mbHighlightMouseOverItem { get; private set; }
        protected bool mbShowBookmarks { get; private set; }
        /// <summary>
        /// This boxed flag may be shared with other objects. The constructor default leaves it
        /// null.
        /// </summary>
        protected cBoxedBoolean mChangingVsc { get; private set; }
        protected gM.GetToolTip mdelGetToolTip;
        protected gM.SetToolTip mdelSetToolTip;

        protected internal cTocUI(nType veType, nClient veClient, bool vbAllowSelect,
        gM.GetToolTip vdelGetToolTip, gM.SetToolTip vdelSetToolTip, cBoxedBoolean vChangingVsc = null)
            : base(veType) {
            meClient = veClient;
            mbAllowSelect = vbAllowSelect;
            mdelGetToolTip = vdelGetToolTip;
            mdelSetToolTip = vdelSetToolTip;
            mChangingVsc = vChangingVsc;
        }

        /// <summary>
        /// Init can be called separately from construction. The chapter-underline argument is
        /// stored as the mouse-over highlight flag.
        /// </summary>
        internal void Init(cSession vSession, cTocStyles vTocStyles, bool vbStatsLeft,
        bool vbChapUnderline, bool vbShowBookmarks = false) {
            mSession = vSession;
            mTocStyles = vTocStyles;
            mbStatsLeft = vbStatsLeft;
            mbHighlightMouseOverItem = vbChapUnderline;
            mbShowBookmarks = vbShowBookmarks;
        }

        /// <summary>
        /// This is true only after Init has been given a non-null session. Dispose_UNUSED makes it
        /// false again.
        /// </summary>
        protected bool IsInitialized { get { return mSession != null; } }

        /// <summary>
        /// Drops the delegate and session references before the base class cleanup runs.
        /// </summary>
        protected internal override void Dispose_UNUSED() {
            mdelGetToolTip = null;
            mdelSetToolTip = null;
            mSession = null;
            mTocStyles = null;
            base.Dispose_UNUSED();
        }

        /// <summary>
        /// Returns exactly three lines, with any unused line set to an empty string. A positive
        /// entry count means the filter hides everything. Otherwise the file is empty, and the hint
        /// that follows depends on the skin and then on the frame option.
        /// </summary>
        protected string[] TocEmptyMessage(int viVocCount) {
            string[] oRes = new string[3];
            // text line 1
            if (viVocCount > 0) {
                oRes[0] = mSession.mUI.Res(4281, "Zu den aktuellen Filtereinstellungen sind keine V+einträge vorhanden.");
                oRes[1] = mSession.mUI.Res(4282, "Bitte ändern oder deaktivieren Sie den Filter!");
                oRes[2] = "";
                return oRes;
            }
            oRes[0] = mSession.mUI.Res(8175, "Diese V+datei enthält noch keine V+einträge.");
            // With the V7 skin, a single hint line is returned and the frame option is never
            // checked.
            if (gM.Skin.V7) {
                oRes[1] = mSession.mUI.Res(10100, "Klicken Sie auf 'Weiter', um V+einträge hinzuzufügen.");
                oRes[2] = "";
                return oRes;
            }
            // text line 2
            if (mSession.mWinOpt.mFrame.mbMdiNewCont) {
                oRes[1] = mSession.mUI.Res(8176, "Bitte wählen Sie eine der Funktionen im Abschnitt 'Lerninhalte hinzuzufügen'.");
                oRes[2] = "";
            } else {
                oRes[1] = mSession.mUI.Res(8177, "Klicken Sie auf das A|B-Symbol um V+einträge einzugeben");
                oRes[2] = mSession.mUI.Res(8178, "oder auf das Wörterbuch-Symbol um V+einträge zusammenzustellen."); ;
            }
            return oRes;
        }

        /// <summary>
        /// The directory view has no statistics columns. In the chapters view, the code casts the
        /// values 0 to 5 to nStatsCol and counts those whose type is not Hidden. For example, if
        /// two of the six are Hidden, the result is 4. Any other TOC type is reported as unexpected
        /// and yields 0.
        /// </summary>
        protected int StatColCount {
            get {
                if (meType == nType.Dir) return 0;
                if (meType == nType.Chapters) {
                    if (meClient == nClient.Frame) return 0;
                    int iCount = 0;
                    for (int jiStatCol = 0; jiStatCol < 6; jiStatCol++) {
                        if (StatColType(mSession, (nStatsCol)jiStatCol) != nStatColType.Hidden) iCount++;
                    }
                    return iCount;
                }
                gM.UnexpectedCase("");
                return 0;
            }
        }

        /// <summary>
        /// Casting both sides to object forces a reference comparison that ignores any overloaded
        /// ==. The first item holding this exact file is scrolled to. If there is no match, nothing
        /// changes.
        /// </summary>
        internal void RefreshVscDirToc(cDirFile vMoveToFile) {
            if (!IsMade) return;
            gM.AssertTrue(meType == cToc.nType.Dir);
            foreach(cTocItem oItem in mItems) {
                if (oItem.mDirTocItem != null && (object)oItem.mDirTocItem == (object)vMoveToFile) {
                    RefreshVscDirToc(oItem);
                    return;
                }
            }
        }

        /// <summary>
        /// An empty argument falls back to the folder clicked last. That folder is cleared
        /// afterwards, so it is used only once.
        /// </summary>
        internal void RefreshVscDirToc(string vsShowFolder = "") {
            if (!IsMade) return;
            gM.AssertTrue(meType == cToc.nType.Dir);
            string sFolder = gV.StrHasContent(vsShowFolder) ? vsShowFolder : msFolderJustClicked;
            RefreshVscDirToc(ItemOfFolder(sFolder));
            msFolderJustClicked = "";
        }

        /// <summary>
        /// If false is passed, null is forwarded, so no particular item is targeted.
        /// </summary>
        internal void RefreshVscDirToc(bool vbMoveToCurFile) {
            if (!IsMade) return;
            gM.AssertTrue(meType == cToc.nType.Dir);
            RefreshVscDirToc(vbMoveToCurFile ? CurDirFileTocItem : null);
        }
    }
    /// <summary>
    /// The caption is computed once, in the constructor, from the field type, the category table
    /// name and the context. Caption then returns this stored value.
    /// </summary>
    public class cVFFieldUI : cVFField {
        public enum nContext { Default, Edit, Filter, Sort, TextFile, PrintList, PrintCard, CatList }
        private string msCaption;

        public cVFFieldUI(gM.nFT veFT, nContext veContext, cUI vUI, cVF vVF = null)
            : base(veFT, false) {
            msCaption = GetCaption(this, veContext, vUI, vVF);
        }

        public cVFFieldUI(gM.nFT veFT, string vsCatTableName, nContext veContext, cUI vUI)
            : base(vsCatTableName, veFT, false) {
            // This overload exists for category fields, which are the only ones that carry a table
            // name.
            gM.AssertTrue(veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName);
            msCaption = GetCaption(this, veContext, vUI, null);
        }

        public cVFFieldUI(cVFField vField, nContext veContext, cUI vUI, cVF vVF)
            : base(vField) {
            msCaption = GetCaption(this, veContext, vUI, vVF);
        }

        /// <summary>
        /// Category fields need a table name, so this overload rejects them and passes an empty
        /// name on.
        /// </summary>
        public static string GetCaption(gM.nFT veFT, nContext veContext, cUI vUI, cVF vVF = null) {
            gM.AssertFalse(veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName);
            return GetCaption(veFT, "", veContext, vUI, vVF);
        }

        internal static string GetCaption(cVFField vField, nContext veContext, cUI vUI, cVF vVF = null) {
            return GetCaption(vField.FieldType, vField.CatTableName, veContext, vUI, vVF);
        }

        /// <summary>
        /// Checks the field type first. Within some types, the context then chooses the wording.
        /// Example: ResultsAge gives resource 3408 in TextFile, Filter or PrintCard contexts and
        /// resource 5907 everywhere else. The entry and caption types read languages from vVF, so
        /// they need a non-null vVF. An unknown type is reported and yields an empty string.
        /// </summary>
        public static string GetCaption(gM.nFT veFT, string vsCatTableName, nContext veContext, cUI vUI, cVF vVF = null) {
            if (veFT == gM.nFT.VocID) {
                if (veContext == nContext.Filter) return vUI.Res(1584, "Voc_Nr");
                return vUI.msIdCaptNoDot;
            }
            if (veFT == gM.nFT.VocBaseSort) return vUI.msBaseSortCaptNoDot;
            if (veFT == gM.nFT.VocHash) return msCOL_VOC_HASH;
            if (veFT == gM.nFT.VocCreated) return vUI.Res(5902, "Erstellt am");
            if (veFT == gM.nFT.VocChanged) return vUI.Res(5903, "Geändert am");
            if (veFT == gM.nFT.VocEntry1 || veFT == gM.nFT.VocEntry2) {
                int jiLoc = veFT == gM.nFT.VocEntry1 ? 1 : 2;
                if (veContext == nContext.Filter) return gV.Tx(vUI.Res(1580, "~1-Aufbau"), new string[] { vVF.Lang(jiLoc).Caption });
                return vVF.Lang(jiLoc).Caption;
            }
            if (veFT == gM.nFT.VocCapt1) return vVF.Lang(1).Caption;
            if (veFT == gM.nFT.VocCapt2) return vVF.Lang(2).Caption;
            if (veFT == gM.nFT.CatRef) {
                // In category lists and editors the bare table name is shown. Other contexts wrap
                // it in the reference template.
                if (veContext == nContext.CatList || veContext == nContext.Edit)
                    return vsCatTableName;
                return gV.Tx(vUI.Res(10010, "~1-Verweis"), new string[] { vsCatTableName });
            }
            if (veFT == gM.nFT.CatName) {
                gM.AssertTrue(!(veContext == nContext.CatList));
                return gV.Tx(vUI.Res(10011, "~1-Name"), new string[] { vsCatTableName });
            }
            if (veFT == gM.nFT.UserBook) return vUI.Res(5910, "Lesezeichen");
            if (veFT == gM.nFT.ResultsValue) {
                if (veContext == nContext.TextFile || veContext == nContext.PrintCard)
                    return vUI.Res(3407, "Trainings-Bewertung");
                return vUI.Res(5906, "Wertung");
            }
            if (veFT == gM.nFT.ResultsAge) {
                if (veContext == nContext.TextFile || veContext == nContext.Filter || veContext == nContext.PrintCard)
                    return vUI.Res(3408, "Alter in Tagen");
                return vUI.Res(5907, "Alter");
            }
            if (veFT == gM.nFT.ResultsFirstLearned) return vUI.Res(5908, "Erstes Lerndatum");
            if (veFT == gM.nFT.ResultsLastLearned) return vUI.Res(5909, "Letztes Lerndatum");
            if (veFT == gM.nFT.ResultsUnits) {
                if (veContext == nContext.Edit || veContext == nContext.PrintList
                || veContext == nContext.PrintCard) return vUI.Res(764, "Lektionen{{lessons}}");
                return vUI.Res(5911, "Anzahl Lektionen");
            }
            if (veFT == gM.nFT.TutBox) {
                if (veContext == nContext.Edit || veContext == nContext.Filter) return vUI.Res(765, "Tutor");
                if (veContext == nContext.PrintCard) return vUI.Res(9617, "Tutor-Fläche");
                return vUI.Res(5912, "Fläche im Tutorsystem");
            }
            if (veFT == gM.nFT.TutPos) return vUI.Res(5913, "Abfolge im Tutorsystem");
            if (veFT == gM.nFT.TutNextDate) return vUI.Res(5914, "Nächstes Lerndatum");
            if (veFT == gM.nFT.ExportNum) {
                if (veContext == nContext.PrintList) return vUI.Res(5917, "Nummer");
                return vUI.Res(3406, "Fortlaufende Nummer");
            }
            if (veFT == gM.nFT.ExportUnderscore) return vUI.Res(5916, "Unterstrich");
            if (veFT == gM.nFT.ImportEllipsis) return "...";
            if (veFT == gM.nFT.RandomVar) return vUI.Res(5900, "Zufall, wechselnd");
            if (veFT == gM.nFT.RandomFix) return vUI.Res(5901, "Zufall, gleichbleibend");
            gM.UnexpectedCase(""); return "";
        }

        public static string GetCaptionCatColScope(string vsCatTableName, cUI vUI) {
            return vUI.Res(10012, "Verweis");
        }

        public static string GetCaptionCatColName(string vsCatTableName, cUI vUI) {
            return vsCatTableName;
        }

        /// <summary>
        /// This is virtual so derived classes can replace the stored caption.
        /// </summary>
        internal virtual string Caption { get { return msCaption; } }
        public override string ToString() {
            return Caption;
        }

    }
    /// <summary>
    /// Plain carrier of V-file metadata with public fields. It can be built from explicit values,
    /// from a short print variant, or by copying the fields of an existing cVF.
    /// </summary>
    public class cVFInfo {
        public string Author;
        public bool EnterAuthor;
        public DateTime DateTimeCreated;
        public string Copyright;
        public string Contents;
        public string Comment;
        public cAbbrevs Abbrevs;
        public bool EditMessageVisible;
        public string EditMessage;
        public cVFInfo(string vsAuthor, bool vbEnterAuthor, string vsCopyright,
        string vsContents, string vsComment, cAbbrevs vAbbrevs,
        bool vbEditMessageVisible, string vsEditMessage) {
            // The full constructor stamps the creation time with the current local time instead of
            // taking it as an argument.
            Author = vsAuthor; EnterAuthor = vbEnterAuthor; DateTimeCreated = DateTime.Now;
            Copyright = vsCopyright; Contents = vsContents; Comment = vsComment;
            Abbrevs = vAbbrevs;
            EditMessageVisible = vbEditMessageVisible; EditMessage = vsEditMessage;
        }
        // abbreviated version for new vok printing
        public cVFInfo(string vsAuthor, string vsCopyright, string vsContents) {
            Author = vsAuthor; EnterAuthor = false;
            DateTimeCreated = gV.DtmMinValue; // (do not use!)
            Copyright = vsCopyright; Contents = vsContents; Comment = "";
            Abbrevs = new cAbbrevs();
            EditMessageVisible = false; EditMessage = "";
        }
        /// <summary>
        /// Copies the values that vVF holds at this moment, including its stored creation time.
        /// </summary>
        public cVFInfo(cVF vVF) {
            Author = vVF.msAuthor; EnterAuthor = vVF.mbEnterAuthor;
            DateTimeCreated = vVF.mtDateTimeCreated;
            Copyright = vVF.msCopyright; Contents = vVF.msContents; Comment = vVF.msComment;
            Abbrevs = vVF.Abbrevs;
            EditMessageVisible = vVF.mbEditMessageVisible; EditMessage = vVF.msEditMessage;
        }
    }
}
