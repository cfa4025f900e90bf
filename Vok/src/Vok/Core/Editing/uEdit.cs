/*
 * Backs the vocabulary editing screen. It holds the two language parts of the current entry (part
 * 0 is file language 1, part 1 is language 2), their rendered previews, the filtered and sorted
 * row selection, and the virtual grids for entries and category tables, and it turns the screen's
 * events into changes on the loaded file. New2 must run first to hand over the entry editors and
 * displays. PrepareShow then binds the session's file and creates fresh preview objects,
 * InitializeVP configures them, and EndShow returns control to the frame and drops the references.
 * Edits reach the file through SaveEntry2, the grid row handlers or AddEntry, which all end in
 * SaveShared to stamp times, ensure a filter-sort item and keep the selection in step. Saving,
 * periodic auto-save and discarding all turn on one snapshot copy of the file, whose path, time
 * and entry count are kept in fields and used by CloseForm2 to restore the old state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Med.Pic;
using Vok.Core.Online;
using Vok.Core.Frame;
using Vok.Core.Online.Wiki;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.Tools;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;
using static Vok.Core.Med.Play.uMedShow;
using static Vok.Core.Med.Play.uMedShow.cShowArgsText;

namespace Vok.Core.Editing
{
    using MessageBoxButtons = cOS.MessageBoxButtons;
    using MessageBoxIcon = cOS.MessageBoxIcon;
    using MessageBoxDefaultButton = cOS.MessageBoxDefaultButton;
    using DialogResult = cOS.DialogResult;

    // Vokabeln>>, Vokabeln<<: Formular mit verbundener Anzeige von Deutsch-Vokabelnamen, Fremdsprache-Vokabelnamen,
    // deren bitmap-Repraesentation und Neueingabemoeglichkeit

    public class uEdit : IuEdit, IuFrameChildTrainOrEdit, IuFrameChild
	{
        #region Deklarationen
        /// <summary>
        /// Number of category grids the form can bind. mVirtualDgvCats has this length, and
        /// SetVirtualDgvCats copies at most this many grids.
        /// </summary>
        public const int miDGV_CAT_COUNT = 3;
        public const int mjPART1 = 0;
        public const int mjPART2 = 1;
        /// <summary>
        /// Evaluates to 0 + 1 + 1 = 2, the length of every per-part array below. Part j always
        /// stands for file language j + 1, and that offset recurs throughout the class.
        /// </summary>
        public const int miPART_COUNT = mjPART1 + mjPART2 + 1;
        private cSession mSession;
        private cUI mUI;
        /// <summary>
        /// Set by PrepareShow and nulled by EndShow. Its frame reference is used for the
        /// dictionary, the bookmark button state, the font map flag and the return from editing.
        /// </summary>
        private cShowArgs mShowArgs;
        /// <summary>
        /// Rows of the entry grid in display order. Row indices passed in by grid events index its
        /// mItems, so it must be rebuilt by GetAndSortSelection whenever the filter or the sort
        /// changes, or indices point at the wrong entries.
        /// </summary>
        private cSelection mSelection = new cSelection();
        /// <summary>
        /// Time of the last save. The auto-save timer measures its interval from here, and while no
        /// snapshot exists ConfirmDiscardAllChanges reports it as the point that changes would fall
        /// back to.
        /// </summary>
        private DateTime mtLastSaveVF = DateTime.Now;
        /// <summary>
        /// Both the act and its file are taken from the session in PrepareShow and cleared in
        /// EndShow; nearly every method assumes they are bound.
        /// </summary>
        private cAct mAct;
        private cVF mVF;
        private cVirtualDgvVoc mVirtualDgvVoc;
        /// <summary>
        /// One slot per category grid. A slot may stay null, and every DgvCat handler returns early
        /// for a null slot.
        /// </summary>
        private cVirtualDgvCat[] mVirtualDgvCats = new cVirtualDgvCat[miDGV_CAT_COUNT];
        private cCurEntry[] mCurEntries = new cCurEntry[miPART_COUNT];
        /// <summary>
        /// Per-part preview objects and the displays that paint them. ClearVP replaces the previews
        /// and relinks each display to its new preview.
        /// </summary>
        private cVP[] mVPs = new cVP[miPART_COUNT];
        private cVDispUI[] mVDisps = new cVDispUI[miPART_COUNT];
        /// <summary>
        /// One layout object shared by both displays, since PrepareShow assigns the same instance
        /// to each; PrepareOptionsSet adjusts its insets and alignment.
        /// </summary>
        private cVPLayoutArgs mVPLayoutArgs = new cVPLayoutArgs(gM.nCT.QU);
        /// <summary>
        /// Recomputed by PrepareOptionsSet from the edit options and used by RefreshView2 when the
        /// displays are laid out.
        /// </summary>
        private cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();
        /// <summary>
        /// Per-part record of what the preview last drew. RefreshView2 recomposes only parts whose
        /// cache reports a difference, and ClearText forces the next refresh to redraw that part.
        /// </summary>
        private cEditViewCache[] mViewCaches = new cEditViewCache[miPART_COUNT];
        /// <summary>
        /// Instance used by the Z menu handlers that act on the loaded file's words, key info and
        /// sound names.
        /// </summary>
        private cZEdit mZEdit_DEV = new cZEdit();
        /// <summary>
        /// Path of the snapshot copy taken on the first auto-save after opening. Empty means no
        /// snapshot exists, and discarding then simply reloads the file from disk.
        /// </summary>
        private string msDiscardChangesPth;
        /// <summary>
        /// Time of the save whose state the snapshot holds; ConfirmDiscardAllChanges shows it while
        /// a snapshot exists.
        /// </summary>
        private DateTime mtDiscardChangesState;
        /// <summary>
        /// Entry count at the last discard point, compared with the current count so the discard
        /// warning can say how many entries the file will have again.
        /// </summary>
        private int miVocCountAtDiscardChanges;
        /// <summary>
        /// Args of the notes text currently handed to the media show window; compared by reference
        /// to tell whether that window still shows the notes.
        /// </summary>
        private cShowArgsText mEditNotesShowArgs = null;
        public bool IsShowingEditNotes { private get; set; }
        /// <summary>
        /// Null until New2 hands a bar over; every special-character member checks for null first.
        /// </summary>
        private cSpecialCharBarUI mSpecialChar = null;
        /// <summary>
        /// Where the last search hit was found: arguments, entry, language and match position. It
        /// lets the next search resume after that match and is dropped when the arguments or the
        /// start entry change.
        /// </summary>
        private cSearchResultPos mSearchResultPos = null;
        /// <summary>
        /// -1 means no entry is shown. SaveEntry2 and RefreshView2 do nothing while it is negative,
        /// and AddEntry copies only from an ID above 0.
        /// </summary>
        private int miActiveVocID;
        /// <summary>
        /// Whether the preview panels are visible; RefreshView2 and ClearFields2 skip preview work
        /// while it is false.
        /// </summary>
        private bool mbVisView;
        /// <summary>
        /// mbGivePoints allows edit points on the next changed save, and mbGiveVoc makes that save
        /// count as a new entry with the larger award. AddEntry sets both, ShowCurVoc2 sets both
        /// only for an entry whose two parts are empty, and SaveEntry2 clears mbGiveVoc after the
        /// first award.
        /// </summary>
        private bool mbGivePoints;
        private bool mbGiveVoc;

        /// <summary>
        /// Called by the key handlers just before focus moves, so the form can validate the control
        /// being left.
        /// </summary>
        public delegate void ProvokeValidation();

        public cAct Act { get { return mAct; } }

        public cVF VF { get { return mVF; } }

        public cVFUserOpt ActOpt { get { return mAct.mOpt; } }

        /// <summary>
        /// Vertical inset of the preview layout in pixels; PicView_MouseDown subtracts it when
        /// mapping a click into preview coordinates.
        /// </summary>
        public int VPLayoutArgsInsetY
        {
            get { return mVPLayoutArgs.miInsetY_Px; }
        }

        /// <summary>
        /// Keys handled in the text and separator fields of a word or phrase line. None is -1, so
        /// the first real key has the value 0.
        /// </summary>
        public enum nVokKey
        {
            None = -1,
            ControlEnter,
            ShiftControlEnter,
            Up,
            ControlUp,
            Down,
            ControlDown,
            Tab,
            ShiftTab,
            Enter,
            ShiftEnter,
        }

        /// <summary>
        /// Keys handled in the additional-information fields, without the Shift+Enter and
        /// Shift+Control+Enter variants of nVokKey.
        /// </summary>
        public enum nAddKey
        {
            None = -1,
            Enter,
            ControlEnter,
            Up,
            ControlUp,
            Down,
            ControlDown,
            Tab,
            ShiftTab,
        }

        public delegate void SelectionCountChanged();
        /// <summary>
        /// Asks the user for a picture name; PasteImage2 treats a null or empty answer as a
        /// cancelled paste.
        /// </summary>
        public delegate string InputPicFileName(string vsSuggestedName, string vsPrompt, string vsTitle);

        /// <summary>
        /// Carries the frame that hosts this editor. The constructor is internal, so only this
        /// assembly creates the args.
        /// </summary>
        public class cShowArgs : cShowArgsFrameChild
        {
            public IuEditFrame muFrame { get; private set; }

            internal cShowArgs(IuEditFrame vuFrame)
            {
                muFrame = vuFrame;
            }
        }

        /// <summary>
        /// Tells the category grid form what to redraw after a row was left. The column names are
        /// derived from the table name so the form can address the reference and name columns
        /// directly.
        /// </summary>
        public class cDgvCatRowValidatedResult
        {
            public string CatRefColumnName { get; private set; }
            public string CatNameColumnName { get; private set; }
            public bool RowChanged { get; private set; }
            public bool InvalidateRow { get; private set; }
            /// <summary>
            /// -1 when the row count is unchanged; otherwise the stored item count plus one for the
            /// grid's empty new row.
            /// </summary>
            public int NewRowCount { get; private set; }
            public bool OtherCatNamesChanged { get; private set; }
            internal cDgvCatRowValidatedResult(string vsTableName, bool vbRowChanged, bool vbInvalidateRow,
                int viNewRowCount = -1, bool vbOtherCatNamesChanged = false)
            {
                this.CatRefColumnName = cVFField.CatRefColumn(vsTableName);
                this.CatNameColumnName = cVFField.CatNameColumn(vsTableName);
                this.RowChanged = vbRowChanged;
                this.InvalidateRow = vbInvalidateRow;
                this.NewRowCount = viNewRowCount;
                this.OtherCatNamesChanged = vbOtherCatNamesChanged;
            }
        }

        public enum nTrySearchResult
        {
            /// <summary> Return false and set focus to search text input field on error </summary>
            FailFocusSearch,
            /// <summary> Return false and set focus to toolbar filter button on error </summary>
            FailFocusFilter,
            Fail,
            Success,
        }

        /// <summary>
        /// Outcome of one SearchNext step. For Found it also owns the preview object used for the
        /// match, which Dispose releases with Dispose(true).
        /// </summary>
        public class cNextSearchResult
        {
            public enum nType
            {
                Found,
                NoneFound,
                SearchCompleted,
                /// <summary> All controlled error messages have been shown before </summary>
                Error,
            }

            public nType Type { get; private set; }
            public cSearchResult SearchResult { get; private set; }
            public int VocID { get; private set; }

            private cVP mVP = null;

            /// <summary> gM_nLang </summary>
            public int Lang { get; private set; }

            internal cNextSearchResult(nType veType, cSearchResult vSearchResult = null,
                int viVocID = 0, int viLang = 0, cVP vVP = null)
            {
                Type = veType;
                SearchResult = vSearchResult;
                VocID = viVocID;
                Lang = viLang;
                mVP = vVP;
            }

            public void Dispose()
            {
                if (mVP != null) mVP.Dispose(true);
            }

        }

        /// <summary>
        /// Per-part warning texts from CalcWarnings, indexed by part; an empty string means no
        /// warning for that part.
        /// </summary>
        public class cWarnings
        {
            public string[] WrdWarnings { get; private set; }
            public string[] PhrWarnings { get; private set; }

            internal cWarnings(string[] vsWrdWarnings, string[] vsPhrWarnings)
            {
                WrdWarnings = vsWrdWarnings;
                PhrWarnings = vsPhrWarnings;
            }
        }

        /// <summary>
        /// Either OnlyRefreshView, meaning nothing in the entry changed and the caller only
        /// redraws, or the changed entry together with whether the focused line or additional
        /// element was the last of its kind, captured before the change.
        /// </summary>
        public class cPasteImageResult
        {
            public bool OnlyRefreshView { get; private set; }
            public cCurEntry CurEntry { get; private set; }
            public bool IsLastVLinInWrdOrPhr { get; private set; }
            public bool IsLastVAddElem { get; private set; }

            internal cPasteImageResult(cCurEntry vCurEntry,
                bool vbIsLastVLinInWrdOrPhr, bool vbIsLastVAddElem)
            {
                CurEntry = vCurEntry;
                IsLastVLinInWrdOrPhr = vbIsLastVLinInWrdOrPhr;
                IsLastVAddElem = vbIsLastVAddElem;
            }

            internal cPasteImageResult(bool vbOnlyRefreshView)
            {
                OnlyRefreshView = vbOnlyRefreshView;
            }
        }

        /// <summary>
        /// ColumnNameToInvalidate is empty when only an uncommitted new row was dropped and no
        /// stored item was removed.
        /// </summary>
        public class cDeleteCatRowResult
        {
            public string ColumnNameToInvalidate { get; private set; }

            internal cDeleteCatRowResult(string vsColumnNameToInvalidate)
            {
                ColumnNameToInvalidate = vsColumnNameToInvalidate;
            }
        }

        /// <summary>
        /// InsertedInPart is the 0-based part (-1 by default), miInsertedInLang the 1-based
        /// language, and the flag says whether the table holds forms, which ConfirmAllowForms
        /// checks.
        /// </summary>
        public class cInsertTableResult
        {
            public int InsertedInPart { get; private set; }
            internal int miInsertedInLang { get; private set; }
            internal bool mbIsLinTypeForms { get; private set; }

            internal cInsertTableResult(int vjPart = -1, int viLang = 0,
                bool vbLinTypeForms = false)
            {
                InsertedInPart = vjPart;
                miInsertedInLang = viLang;
                mbIsLinTypeForms = vbLinTypeForms;
            }
        }

        /// <summary>
        /// Die für Fülloperationen ausgewählten Zellen einer Spalte
        /// </summary>
        public class cFillTableRange
        {
            internal bool mbDown;
            internal string msColumnName;

            /// <summary>
            /// Fill down copies from the topmost selected row, fill up from the bottommost. For
            /// selected rows 4, 5 and 6 the source is row 4 when filling down and row 6 when
            /// filling up.
            /// </summary>
            internal int SourceRow
            {
                get { return mbDown ? mjRowMin : mjRowMax; }
            }

            public static string Title(bool vbDown, cUI vUI)
            {
                return vbDown ? vUI.Res(7071, "Zellen nach unten ausfüllen") : vUI.Res(7072, "Zellen nach oben ausfüllen");
            }

            public static string PleaseSelectMultipleCellsMessage(cUI vUI)
            {
                return vUI.Res(7073, "Bitte markieren Sie mehrere Zellen einer Spalte in der V+tabelle!");
            }

            public static string MethodUnavailableForThisColumnMessage(cUI vUI)
            {
                return vUI.Res(7076, "Diese Funktion steht für diese Spalte nicht zur Verfügung.");
            }

            internal List<int> mRowIndices = new List<int>();
            /// <summary>
            /// Start inverted so the first AddCell sets both bounds; mjRowMin &lt; mjRowMax only
            /// holds once two different rows were added.
            /// </summary>
            internal int mjRowMin = int.MaxValue, mjRowMax = int.MinValue;

            public cFillTableRange(bool vbDown)
            {
                mbDown = vbDown;
            }

            /// <summary>
            /// The first call fixes the column. A cell from another column sets the name to an
            /// empty string, which every later call keeps, so IsValid turns false and ErrorMessage
            /// reports mixed columns.
            /// </summary>
            public bool AddCell(int vjRowIndex, string vsColumnName)
            {
                if (msColumnName == null) msColumnName = vsColumnName;
                else if (msColumnName != vsColumnName)
                {
                    msColumnName = "";
                    return false;
                }

                // Tracks the span of the range. Repeated rows are still appended to mRowIndices,
                // and FillEditTable2 writes every listed row.
                if (vjRowIndex < mjRowMin) mjRowMin = vjRowIndex;
                if (vjRowIndex > mjRowMax) mjRowMax = vjRowIndex;

                mRowIndices.Add(vjRowIndex);

                return true;
            }

            /// <summary>
            /// Requires one column and at least two distinct rows; a single selected cell gives
            /// mjRowMin == mjRowMax and is invalid.
            /// </summary>
            public bool IsValid
            {
                get { return gV.StrHasContent(msColumnName) && mjRowMin < mjRowMax; }
            }

            /// <summary>
            /// Checks mixed columns first, then a range that is too small; returns an empty string
            /// when neither applies.
            /// </summary>
            public string ErrorMessage(cUI vUI)
            {
                if (msColumnName == "")
                {
                    return vUI.Res(7074, "Diese Funktion kann nicht aufgerufen werden, wenn die Zellen verschiedener Spalten markiert sind!");
                }
                else if (mjRowMin >= mjRowMax)
                {
                    return PleaseSelectMultipleCellsMessage(vUI);
                }

                return "";
            }
        }

        /// <summary>
        /// Tells the form whether a fill was refused and whether single cells or whole rows need
        /// redrawing; NewValue is the value that was copied.
        /// </summary>
        public class cFillEditTableResult
        {
            public enum nType
            {
                MethodUnavailable,
                SourceVocUnknown,
                InvalidateRows,
                InvalidateCells,
            }

            public nType Type { get; private set; }
            public object NewValue { get; private set; }

            internal cFillEditTableResult(nType veType, object vobjNewValue = null)
            {
                Type = veType;
                NewValue = vobjNewValue;
            }
        }

        #endregion

        #region VokEd 7.0.33-Schnittstelle -- ###178Z
        public cCurEntry[] CurEntries { get { return mCurEntries; } }

        public cVirtualDgvVoc VirtualDgvVoc { get { return mVirtualDgvVoc; } }

        public cVirtualDgvCat[] VirtualDgvCats { get { return mVirtualDgvCats; } }

        public int SelectionCount { get { return mSelection.Count; } }
        public bool IsSelectionEmpty { get { return mSelection.IsEmpty; } }

        /// <summary> ID des Eintrags, der zuletzt in den Controls dargestellt wurde </summary>
        public int ActiveVocID { get { return miActiveVocID; } }

        /// <summary>
        /// Passes the static cCurEntry.FocPart through gV.MinMaxInt with the two part indices as
        /// bounds, so callers get a usable array index.
        /// </summary>
        public int ValidFocPart { get { return gV.MinMaxInt(cCurEntry.FocPart, mjPART1, mjPART2); } }
        /// <summary> Nothing wenn Formular nicht initialisiert </summary>
        public cSpecialCharBarUI SpecialChar { get { return mSpecialChar; } }
        #endregion

        /// <summary>
        /// Read from the window's edit options, not from the loaded file.
        /// </summary>
        public bool TransferCatRefs
        {
            get { return mSession.mWinOpt.mEditOpt.mbTransferCatRefs; }
        }

        /// <summary>
        /// Reference comparison: true only while the media show window still holds the args created
        /// by WMedShowShowArgsEditNotes. It is also true when both sides are null, for example when
        /// no notes were opened and the session is null.
        /// </summary>
        public bool IsMedShowStillShowingEditNotes { get { return (mSession?.W.MedShow.CurShowArgs == mEditNotesShowArgs); } }

        #region Ereignisprozeduren
        /// <summary>
        /// Only the two view caches are created here; entries, displays and file bindings arrive
        /// later through New2 and PrepareShow.
        /// </summary>
        public uEdit(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mViewCaches[0] = new cEditViewCache();
            mViewCaches[1] = new cEditViewCache();
        }

        /// <summary>
        /// Must run before PrepareShow. It stores the two entry editors and preview displays that
        /// PrepareShow, ClearVP and the paint handlers index by part, and marks that no entry is
        /// shown.
        /// </summary>
        public void New2(cCurEntry[] vCurEntries, cSpecialCharBarUI vSpecialChar,
            cVDispUI vVDisp1, cVDispUI vVDisp2)
        {
            mCurEntries[mjPART1] = vCurEntries[mjPART1];
            mCurEntries[mjPART2] = vCurEntries[mjPART2];
            mSpecialChar = vSpecialChar;
            mVDisps[mjPART1] = vVDisp1;
            mVDisps[mjPART2] = vVDisp2;

            ClearActiveVocId();
        }

        /// <summary>
        /// Binds the session's current act and file, then resets the discard state so its time and
        /// entry count describe the file as opened. ClearVP must run before the loop because each
        /// display is given a new preview object; InitializeVP configures those objects afterwards.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mAct = mSession.Act;
            mVF = mAct.mVF;

            // Dropping the snapshot path makes the point set next the reference for
            // ConfirmDiscardAllChanges; mVF is already bound, which SetDiscardChangesPoint needs.
            msDiscardChangesPth = "";
            SetDiscardChangesPoint();
            mEditNotesShowArgs = null;

            ClearVP();
            for (int j = mjPART1; j <= mjPART2; j++)
            {
                mVDisps[j].LayoutArgs = mVPLayoutArgs;
                mCurEntries[j].Initialize(mSession, mVF);
            }
        }

        /// <summary>
        /// Relies on ClearVP having created both preview objects; the preview created inside
        /// SearchNext receives the same settings.
        /// </summary>
        public void InitializeVP()
        {
            for (int i = mjPART1; i <= mjPART2; i++)
            {
                mVPs[i].Initialize(mSession, mVF, null, gM.mSpellWrong,
                    cPicStyle.nType.Edit);
            }
        }

        /// <summary>
        /// Pushes file languages 1 and 2 into parts 0 and 1 after the file's languages were
        /// changed.
        /// </summary>
        public void LangsChanged()
        {
            mSession.RefreshHelpOnVF();
            mCurEntries[mjPART1].Language = mVF.Lang(1);
            mCurEntries[mjPART2].Language = mVF.Lang(2);
        }

        /// <summary>
        /// Keeps the grid from being empty: a file with no entries gets one blank entry, whose ID
        /// becomes the remembered last entry of the act's options.
        /// </summary>
        public void AddEntryIfVFIsEmpty(SelectionCountChanged vdelSelectionCountChanged)
        {
            if (mVF.VocCount == 0)
            {
                int ijid = AddEntry(false, false, false, vdelSelectionCountChanged);
                mAct.mOpt.mEdit.miLastVocId = ijid;
            }
        }

        /// <summary>
        /// true: Filter wurde deaktiviert
        /// Aufruf: z.B. nach Voc loeschen oder Kopie einfuegen
        /// </summary>
        public bool DeactivateFilterIfVocInvisible(int viVocID)
        {
            // With the filter off there is nothing to switch. A missing filter-sort item counts as
            // not passing the filter, so the filter is also switched off then.
            if (!mAct.mOpt.mbApplyFilter) return false;
            cFilterSort ofs = mAct.mFilterSorts.ItemOfVocID(viVocID, false);
            if (ofs == null || !ofs.Filter)
            {
                // Voc ist im Filter nicht enthalten -> zum Anzeigen muss Filter deaktiviert werden
                mAct.mOpt.mbApplyFilter = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Empties both previews, clears the caches so the next RefreshView2 recomposes, and
        /// requests a repaint of each display.
        /// </summary>
        public void ClearVocDisplay()
        {
            for (int i = mjPART1; i <= mjPART2; i++)
            {
                mVPs[i].ClearPrin();
                mViewCaches[i].ClearText();
                mVDisps[i].Invalidate();
            }
        }

        #region DGV-Zustaende
        public bool IsValidRowIndex(int vjRowIndex)
        {
            return mSelection.IsValidItemIndex(vjRowIndex);
        }

        /// <summary> Gueltiger Zeilenindex im Filter; 0 wenn leer </summary>
        public int ValidRowIndex(int vjRowIndex)
        {
            return gV.MinMaxInt(vjRowIndex, 0, mSelection.Count - 1);
        }

        /// <summary> Vociden von Zeilen </summary>
        public int VocIdOfRowIndex(int vjRowIndex)
        {
            // Returns -1 for any index outside the selection, including every index of an empty
            // selection.
            if (!mSelection.IsValidItemIndex(vjRowIndex)) return -1;
            return mSelection.mItems[vjRowIndex].miVocID;
        }

        /// <summary>
        /// Index im Filter
        /// Liefert -1, wenn Filter leer oder nicht gefunden
        /// </summary>
        public int RowIndexOfVocID(int viVocID)
        {
            return SelectionCount <= 0 ? -1 : mSelection.IndexOfVocID(viVocID);
        }

        /// <summary>
        /// Returns 0 when the ID has no entry in the file.
        /// </summary>
        public int BaseSort1OfVocID(int viVocID)
        {
            cVoc ov = mVF.VocOfID(viVocID);
            return ov == null ? 0 : ov.BaseSort1;
        }
        #endregion
        #region Werkzeugleisten-Handler
        /// <summary>
        /// Applies the chosen style to the selection of the focused entry whatever the focus type
        /// is; only for word, phrase and additional focus is the entry returned so the caller
        /// refreshes it. Without a focused line an error sound plays.
        /// </summary>
        public cCurEntry CboStyle_SelectedIndexChanged(int vjStyle)
        {
            cCurEntry oce = cCurEntry.mFocEntry;
            if (oce == null || oce.Focus.CurLin == null)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return null;
            }
            oce.SetStyleToSelection(vjStyle);
            switch (oce.Focus.Type)
            {
                case cCurFocus.nType.Wrd:
                case cCurFocus.nType.Phr:
                case cCurFocus.nType.Add:
                    return oce;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Refuses with a message when the file has no category tables. Otherwise clears the shown
        /// entry, saves user data and stops audio and video before the caller opens the category
        /// editor; the result says whether it may open.
        /// </summary>
        public bool MmuCatEdit()
        {
            if (mVF.CatCount == 0)
            {
                string ss;
                ss = mUI.Res(706, "Diese V+datei enthält noch keine Zusatzkategorien!");
                ss = ss + "\r\n" + mUI.Res(707, "Bitte verwenden Sie zunächst das Menü 'Zusatzkategorien / Erstellen', um eine neue Zusatzkategorie für diese V+datei zu erstellen!");
                mUI.MsgBoxWithProgramTitle(ss, MessageBoxButtons.OK, MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1);
                return false;
            }
            ClearActiveVocId();
            mSession.SaveUser();

            cMedia.StopAudio();
            cMediaForm.StopVideo();

            return true;
        }

        /// <summary> kein Stopp von Media </summary>
        public uEditCat.cShowArgs WEditCatShowArgs()
        {
            return new uEditCat.cShowArgs(mAct);
        }

        public uFilter.cShowArgs WFilterShowArgs(bool vbShowChange)
        {
            return new uFilter.cShowArgs(
                uFilter.nClient.Edit,
                vbShowChange,
                cToc.nPreSelect.LastOpenLastSelected,
                null
                );
        }

        /// <summary>
        /// Filtered display also turns off sorting by user order.
        /// </summary>
        public void ActivateFilter()
        {
            mAct.mOpt.mbApplyFilter = true;
            mAct.mOpt.mEdit.mbSortByUserOrder = false;
        }

        /// <summary> null wenn Abruf ohne Bedeutung </summary>
        public cPasteImageResult PasteImage2(Image vimgNew, InputPicFileName vdelInputPicFileName)
        {
            // Returns null whenever nothing was pasted: no image, focus outside word, phrase and
            // additional lines, no default picture destination for the focused language, a save
            // error, or a cancelled name prompt.
            if (vimgNew == null) return null;

            cCurEntry oce = cCurEntry.mFocEntry;
            // Only a focused word or phrase line or an additional element can take a picture.
            bool bAddsList = oce.Focus.IsOnAdd;
            if (!oce.Focus.IsOnWrdOrPhr && !bAddsList) return null;

            // Part 0 maps to language 1 and part 1 to language 2; the media sources are indexed by
            // language.
            int ipart = cCurEntry.FocPart;
            int ilang = ipart + 1;

            // The destination is the picture source set for new files in the focused language;
            // null means none is configured.
            cMediaTypeSource destTypeSource = mVF.mMediaSources[ilang]
                .SourcesOfType(gM.nMT.Pic).DestForNewFiles;
            if (destTypeSource == null)
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(9747, "Standard-Media-Sammlung nicht festgelegt! Bitte stellen Sie im Menü 'Bearbeiten / Einstellungen', Registerkarte 'Media-Pfade' eine Media-Sammlung als Standard für neue Media-Dateien ein!"), MessageBoxButtons.OK, MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1);
                return null;
            }

            #region Cut borders
            // Optional border trim with the same size on all four sides. The trimmed image
            // replaces the pasted one only when NormalizeBorders reports a change; any exception
            // is passed to gM.UnexpectedCase and the paste continues with the untrimmed image.
            try
            {
                if (mSession.mWinOpt.mEditOpt.mbPasteImageCutBorder)
                {
                    int cut = mSession.mWinOpt.mEditOpt.miPasteImageBorderSize;
                    cBitmap cbm = new cBitmap(vimgNew, Color.Black, Color.Black);
                    if (cbm.NormalizeBorders(cut, cut, cut, cut, true, true)) vimgNew = cbm.ToImage();
                }
            }
            catch (Exception ex)
            {
                gM.UnexpectedCase(ex.Message);
            }
            #endregion

            string spthTemp = "";
            string sSfxTemp = "";
            // Writes the image to a temporary file in the format chosen for it. The suffix is kept
            // because the folder destination builds its file name from it, and the image is
            // disposed in finally whether or not the save worked.
            try
            {
                if (vimgNew == null) { gM.UnexpectedCase(); return null; }
                cMedType.cImageFormat oformat = cMedType.RecommendedImageFormat(vimgNew);
                sSfxTemp = oformat.msSuffix;
                spthTemp = mSession.mUser.NewTempPth(sSfxTemp);
                vimgNew.Save(spthTemp, oformat.meFormat);
            }
            catch (Exception ex)
            {
                mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9748, "Fehler{{error}} beim Speichern der Grafik: ~1"),
                    ex.Message), MessageBoxButtons.OK, MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1);
                return null;
            }
            finally
            {
                vimgNew?.Dispose();
            }

            #region Name
            // The automatic name comes from the picture auto-text rule applied to the focused
            // additional element or line text. The last-element flags are read now, before the
            // entry changes.
            string sName = "";
            cVLin ocur = oce.Focus.CurLin;
            bool bIsLastVLinInWrdOrPhrInit = false;
            bool bIsLastVAddElemInit = false;
            if (bAddsList)
            {
                cVAddElem oadd = oce.Focus.CurAddElem;
                sName = mVF.AutoTexts(ilang).AutoText(ocur.IsPhr, gM.nMT.Pic).ResultMed(
                    oadd.mCont, null, mVF.Stys);
                bIsLastVAddElemInit = oadd.IsLastInType;
            }
            else
            {
                sName = mVF.AutoTexts(ilang).AutoText(ocur.IsPhr, gM.nMT.Pic).ResultMed(
                    ocur.mCont,
                    null, mVF.Stys);
                bIsLastVLinInWrdOrPhrInit = ocur.IsLastVLinInWrdOrPhr;
            }
            // Without an automatic name the suggestion is a string built by gV.ReverseDate from
            // the current time.
            string sSuggestedDefault = string.IsNullOrEmpty(sName) ? gV.ReverseDate(DateTime.Now, true, false, true) : sName;

            bool bAskUser = false;
            // Setting 0 never asks, 1 asks only when no automatic name exists, 2 always asks; any
            // other value is flagged and asks.
            switch (mSession.mWinOpt.mEditOpt.miPasteImageName)
            {
                case 0: bAskUser = false; break;
                case 1: bAskUser = string.IsNullOrEmpty(sName); break;
                case 2: bAskUser = true; break;
                default: { gM.UnexpectedCase(); bAskUser = true; break; }
            }
            if (bAskUser)
            {
                sSuggestedDefault = vdelInputPicFileName(sSuggestedDefault
                , mUI.Res(9749, "Unter welchem Namen soll das Bild gespeichert werden?"),
                    mUI.Res(9750, "Bild einfügen"));
                if (string.IsNullOrEmpty(sSuggestedDefault)) return null;
            }
            #endregion

            #region Insert
            string snewImageStr = null; // Grafik-Name in VD-Pic-Format
            // A media collection destination stores the temp file inside the collection under the
            // chosen name; a folder destination gets a copy named after the suggestion plus the
            // temp suffix.
            if (destTypeSource.meSourceType == cMediaTypeSource.nType.MediaColl)
            {
                string scollPth = destTypeSource.msSource;
                string sGrafikName = sSuggestedDefault;
                cMediaColl ocoll = gM.mMediaCollManager.MediaColl(scollPth, gM.nMT.Pic);
                bool bWriteColl = false;
                // An unknown collection gets a new collection object and is saved after the
                // picture is added.
                if (ocoll == null)
                {
                    ocoll = new cMediaColl(gM.nMT.Pic,
                        gIO.NoExtension(scollPth, gM.msSUFFIX_MI(gM.nVersion.V6)), gM.mAccess.NewVFAuthorType, false);
                    bWriteColl = true;
                }
                // Collections of publisher author type are not changed: the user is told, and
                // nothing is added or saved.
                if (ocoll.AuthorType == gM.nAuthorType.Publisher)
                {
                    mUI.MsgBoxWithProgramTitle(
                        gV.Tx(mUI.Res(9751, "Die Media-Sammlung ~1 kann nicht verändert werden!")
                            , gIO.NoExtension(gIO.FileOf(ocoll.IndexPth), gM.msSUFFIX_MI(gM.nVersion.V6))),
                        MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    bWriteColl = false;
                }
                else
                {
                    ocoll.AddMed(spthTemp, sGrafikName, mUI, true, false, false);
                    // Drops any cached copy under that name so the new picture is loaded on next
                    // use.
                    gM.mMediaCollManager.RemoveFromCache(scollPth, gM.nMT.Pic, sGrafikName);
                    bWriteColl = true;
                }
                if (bWriteColl)
                {
                    ocoll.Save(mUI, false);
                }
                snewImageStr = sGrafikName;
            }
            else
            {
                string sFldr = destTypeSource.msSource;
                // CreateDiryForPth is called for the target path before the copy; a negative copy
                // result is reported to the user.
                string sGrafikFileNameExt = gIO.FileNameOfStr(sSuggestedDefault, false, -1, true) + sSfxTemp;
                gIO.CreateDiryForPth(gIO.PthCombine(sFldr, sGrafikFileNameExt));
                if (gIO.SecureFileCopy(spthTemp, gIO.PthCombine(sFldr, sGrafikFileNameExt)) < 0)
                {
                    mUI.MsgBoxWithProgramTitle(gV.Tx(
                        mUI.Res(9752, "Die Datei ~1 konnte nicht kopiert werden!")
                        , spthTemp), MessageBoxButtons.OK, MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1);
                }
                snewImageStr = sGrafikFileNameExt;
            }
            #endregion

            #region Create media entry
            bool bChanged = false;
            cVMedType omedtype = oce.Focus.CurMeds.Type(gM.nMT.Pic);
            if (omedtype.HasElem && omedtype.FirstElem.mbIsAutoText) omedtype.Clear(); // vorherige Auto-Grafik wegmachen
            // Case order matters. A name equal to the automatic name only forces a redraw, an
            // empty name clears existing pictures, an empty picture list gets the name, an
            // identical first name forces a redraw, and a different first name is overwritten and
            // marked not automatic.
            if (snewImageStr == sName)
            {
                // Auto-Grafik: regenerieren
                mViewCaches[ipart].ClearText();
            }
            else if (!gV.StrHasContent(snewImageStr))
            {
                if (!omedtype.IsEmpty)
                {
                    omedtype.Clear();
                    bChanged = true;
                }
            }
            else if (omedtype.IsEmpty)
            {
                omedtype.AddElem(snewImageStr, false);
                bChanged = true;
            }
            else if (omedtype.FirstElem.msText == snewImageStr)
            {
                // da ist schon -> Grafik regenerieren
                mViewCaches[ipart].ClearText();
            }
            else
            {
                omedtype.FirstElem.msText = snewImageStr;
                omedtype.FirstElem.mbIsAutoText = false;
                bChanged = true;
            }
            // Nothing changed in the entry, so the caller only redraws.
            if (!bChanged) return new cPasteImageResult(true);

            oce.CreateMedsList(true); // Sicherheitshalber neu erstellen, kann Auto-Grafik gewesen sein
            return new cPasteImageResult(oce, bIsLastVLinInWrdOrPhrInit, bIsLastVAddElemInit);
            #endregion
        }

        /// <summary>
        /// Oberflaechen-Eingabe zu Sortierung holen
        /// </summary>
        /// <returns></returns>
        public uSort.cShowArgs WSortShowArgs()
        {
            // Passes the act's current sort, the file's set sort and the file's allowed sort
            // fields to the sort dialog.
            return new uSort.cShowArgs(mAct, mAct.mOpt.mFieldListsSet.mSort,
                mVF.mFieldListsSet.mSort, mVF.mFieldListsAllow.mSort, false);
        }

        public void SortChanged(cVFFieldList vSort)
        {
            mAct.mOpt.mFieldListsSet.mSort = vSort;
            mAct.mOpt.mEdit.mbSortByUserOrder = false;
        }

        public string SortToolTip()
        {
            return gV.Tx(mUI.Res(708, "Aktuelle Sortierung: ~1"),
                cSortFields.Caption(false, mAct.mOpt.mFieldListsSet.mSort, mVF, mUI));
        }

        /// <summary>
        /// After saving, the discard point moves to now only while no snapshot exists; with a
        /// snapshot the discard point stays at the snapshot's state.
        /// </summary>
        public void SaveVF()
        {
            mAct.SaveVF(mUI, false);
            if (string.IsNullOrEmpty(msDiscardChangesPth)) SetDiscardChangesPoint();
        }

        /// <summary>
        /// Records the time and entry count that ConfirmDiscardAllChanges reports; mVF must already
        /// be bound.
        /// </summary>
        private void SetDiscardChangesPoint()
        {
            mtLastSaveVF = DateTime.Now;
            miVocCountAtDiscardChanges = mVF.VocCount;
        }

        public void SaveVFOpt()
        {
            mAct.SaveVFOpt(mUI, true);
        }

        /// <summary>
        /// The last argument is true when the file has user styles.
        /// </summary>
        public uStyle.cShowArgs WStyleShowArgs()
        {
            return new uStyle.cShowArgs(mAct, mVF.StysCommon, mVF.StysUser, (mVF.StysUser != null));
        }

        public uEditCats.cShowArgs WEditCatsShowArgs()
        {
            return new uEditCats.cShowArgs(mAct);
        }

        public uEditView.cShowArgs WEditViewShowArgs()
        {
            return new uEditView.cShowArgs(mAct);
        }

        public uEditTwins.cShowArgs WEditTwinsShowArgs()
        {
            return new uEditTwins.cShowArgs(mAct);
        }

        /// <summary>
        /// Each Z menu action below runs only when gV.Confirm(false) returns true.
        /// </summary>
        public void MmuZReplace(cZEdit.PrepareSave vdelPrepareSave, cZEdit.ActivateForm vdelActivateForm)
        {
            if (gV.Confirm(false)) cZEdit.ZSReplace(mAct, mUI, vdelPrepareSave, vdelActivateForm);
        }

        public void MmuZWav()
        {
            if (gV.Confirm(false)) mZEdit_DEV.CreateTheoWavNames(mVF);
        }

        public void MmuZFreq(cZEdit.PrepareSave vdelPrepareSave, cZEdit.ActivateForm vdelActivateForm)
        {
            if (gV.Confirm(false)) cZEdit.ZFreq(mAct, true, mUI, vdelPrepareSave, vdelActivateForm);
        }

        public void MmuZKeyInfoRead()
        {
            if (gV.Confirm(false)) mZEdit_DEV.ZKeyInfoRead(mVF);
        }

        public void MmuZKeyInfoWrite()
        {
            if (gV.Confirm(false)) mZEdit_DEV.ZKeyInfoWrite(mVF);
        }

        public void MmuZWordsRead()
        {
            if (gV.Confirm(false)) mZEdit_DEV.ZWordsRead(mVF);
        }

        public void MmuZWordsWrite(cZEdit.AddEntryWithoutCopy vdelAddEntryWithoutCopy)
        {
            if (gV.Confirm(false)) mZEdit_DEV.ZWordsWrite(mVF, vdelAddEntryWithoutCopy);
        }


        public void MmuConvertFont(cTheoFonts.nConvertFont veConvertFont)
        {
            if (gV.Confirm(false)) cZEdit.ConvertFont(mVF, mSession.mUser, veConvertFont, mUI);
        }

        /// <summary>
        /// The filter stays off when the filter control is not shown in this view; switching it off
        /// also ends sorting by user order.
        /// </summary>
        public void ChkApplyFilter_CheckStateChanged(bool vbApplyFilter)
        {
            mAct.mOpt.mbApplyFilter = vbApplyFilter && mSession.mShow.Edit_Filter;
            if (!mAct.mOpt.mbApplyFilter)
            {
                mAct.mOpt.mEdit.mbSortByUserOrder = false;
            }
        }
        #endregion

        /// <summary>
        /// Inserts a new line at the focused word or phrase line, or a new element in the focused
        /// additional type, then focuses whatever now sits at that index and rebuilds the
        /// additional and media lists. Other focus types, or no focused line or element, play the
        /// error sound.
        /// </summary>
        public void CmdAddLine()
        {
            bool jaw = false;
            cCurEntry oce = cCurEntry.mFocEntry;
            cVEntry oxd = cCurEntry.mFocEntry.VEntry;

            switch (oce.Focus.Type)
            {
                case cCurFocus.nType.WrdSep:
                case cCurFocus.nType.Wrd:
                case cCurFocus.nType.PhrSep:
                case cCurFocus.nType.Phr:
                    {
                        cVLin oxwo = oce.Focus.CurLin;
                        if (oxwo == null)
                            jaw = true;
                        else
                        {
                            int ixwo = oxwo.IndexInEntry;
                            oce.InsertVokLine(oxwo.IsPhr, ixwo);
                            oce.SetFocus(oxd.mVLins[ixwo], false, true);
                            oce.CreateAddsList(true);
                            oce.CreateMedsList(true);
                        }
                        break;
                    }
                case cCurFocus.nType.AddSep:
                case cCurFocus.nType.Add:
                    {
                        cVAddElem oxas = oce.Focus.CurAddElem;
                        if (oxas == null)
                            jaw = true;
                        else
                        {
                            cVAddType oasty = oxas.ParentAddType;
                            // Giv additional types hold a single text, so a second line is refused
                            // and focus is put back on the element.
                            if (oasty.Type == gM.nAddType.Giv)
                            {
                                mUI.MsgBoxWithProgramTitle(
                                    mUI.Res(709, "Es ist nicht möglich, mehrere Texte vorzugeben!"),
                                    MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                oce.SetFocus(oxas, false, true);
                            }
                            else
                            {
                                int iadd = oxas.IndexInType;
                                cCurEntry.InsertAddLine(oasty, iadd);
                                oce.SetFocus(oasty.mElems[iadd], false, true);
                                oce.CreateAddsList(true);
                                oce.CreateMedsList(true);
                            }
                        }
                        break;
                    }
                default:
                    jaw = true;
                    break;
            }

            if (jaw)
                gM.AudioVideo.PlayErrorSound(mSession);
        }

        /// <summary> Sort eingeben (ReplaceText) </summary>
        /// <param name="vjStyle"> -1: Aktuellen Style nehmen </param>
        public cCurEntry CmdAddSort(int vjStyle)
        {
            // Only for a focused word or phrase line. A style below 0 falls back to the focus's
            // default style index.
            cCurEntry oce = cCurEntry.mFocEntry;
            if (oce == null || oce.Focus.CurLin == null || !oce.Focus.IsOnWrdOrPhr)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return null;
            }
            int istyleind = (vjStyle >= 0) ? vjStyle : oce.FocusDefStyInd;
            oce.ReplaceSelectedTextBySort(istyleind);
            return oce;
        }

        /// <summary> Lueckentext einfuegen </summary>
        /// <param name="vjStyle"> -1: Aktuellen Style nehmen </param>
        public cCurEntry AddGap2(int vjStyle)
        {
            // Same checks as CmdAddSort, but each failure shows a message instead of the error
            // sound.
            cCurEntry oce = cCurEntry.mFocEntry;
            if (oce == null || oce.Focus.CurLin == null)
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(710, "Bitte markieren Sie zunächst einen Text, den Sie in eine Lücke umwandeln möchten!")
                    , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return null;
            }
            if (!oce.Focus.IsOnWrdOrPhr)
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(711, "Lücken können nur in den Hauptteil des V+eintrags einfügt werden, nicht in die Zusatzinformationen oder Media-Verweise!"),
                    MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return null;
            }

            int istyleind = (vjStyle >= 0) ? vjStyle : oce.FocusDefStyInd;
            oce.CreateGap(istyleind);
            return oce;
        }

        /// <summary>
        /// A file must keep at least one entry. An empty selection or unknown ID returns false
        /// without asking; after Yes (No is the default button) the entry is deleted and removed
        /// from the selection.
        /// </summary>
        public bool DeleteEntry2(int viVocID)
        {
            mSession.ShowStatus();
            if (mVF.VocCount < 2)
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(712, "V+dateien müssen mindestens einen V+eintrag enthalten!"),
                    MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return false;
            }
            if (IsSelectionEmpty) return false;
            cVoc ov = mVF.VocOfID(viVocID);
            if (ov == null) return false;
            if (gM.OS.MsgBox(
                   mUI.Res(713, "Möchten Sie diesen V+eintrag unwiderruflich löschen?"),
                   mUI.Res(714, "V+eintrag löschen")
                , MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return false;
            ov.Delete();
            mSelection.Remove(viVocID);
            mSession.ShowStatus();
            return true;
        }
        /// <summary> Liefert den Teil, in dem geloescht wurde, -1 wenn nichts geloescht </summary>
        public int RemoveLine()
        {
            // Returns the part where something was removed so the caller can refresh it, or -1
            // when nothing was removed.
            cCurEntry oce = cCurEntry.mFocEntry;
            cVEntry oxd = cCurEntry.mFocEntry.VEntry;
            int ipart = cCurEntry.FocPart;

            switch (oce.Focus.Type)
            {
                case cCurFocus.nType.WrdSep:
                case cCurFocus.nType.Wrd:
                case cCurFocus.nType.PhrSep:
                case cCurFocus.nType.Phr:
                    {
                        cVLin oxwo = oce.Focus.CurLin;
                        if (oxwo == null)
                        {
                            gM.AudioVideo.PlayErrorSound(mSession);
                            return -1;
                        }
                        int ixwo = oxwo.IndexInEntry;
                        // In blank-line mode the last word line (index miWrdCount - 1) and the
                        // very last line serve as input lines and cannot be removed; with 3 word
                        // lines, index 2 is kept.
                        if (oxd.mbBlankLines)
                        {
                            if (ixwo == oxd.miWrdCount - 1 || ixwo == oxd.LinCount - 1)
                            {
                                mUI.MsgBoxWithProgramTitle(
                                    mUI.Res(715, "Diese Zeile kann nicht gelöscht werden: Sie dient als Eingabezeile für weitere Stichwörter bzw. Sätze.")
                                    + " " + mUI.Res(716, "Die Option 'Eingabemodus' bestimmt, ob solche Eingabezeilen angezeigt werden sollen."),
                                    MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                oce.SetFocus(oxwo, false, true);
                                return -1;
                            }
                        }
                        // Deleting a line changes the line set, so the additional and media lists
                        // that follow it are rebuilt.
                        oce.DeleteVokLine(oxwo, true);
                        oce.CreateAddsList(true);
                        oce.CreateMedsList(true);
                        return ipart;
                    }
                case cCurFocus.nType.AddSep:
                case cCurFocus.nType.Add:
                    {
                        cVAddElem oxas = oce.Focus.CurAddElem;
                        if (oxas == null)
                        {
                            gM.AudioVideo.PlayErrorSound(mSession);
                            return -1;
                        }
                        cVAddType oasty = oxas.ParentAddType;
                        int iadd = oxas.IndexInType;
                        // Same rule for additional elements: in blank-line mode the last element
                        // of a type is its input line.
                        if (oxd.mbBlankLines && iadd == oasty.ElemCount - 1)
                        {
                            mUI.MsgBoxWithProgramTitle(
                                mUI.Res(717, "Diese Zeile kann nicht gelöscht werden: Sie dient als Eingabezeile für weitere Zusatzinformationen zum V+eintrag.")
                                + " " + mUI.Res(718, "Die Option 'Eingabemodus' bestimmt, ob solche Eingabezeilen angezeigt werden sollen."),
                                MessageBoxButtons.OK, MessageBoxIcon.None,
                                MessageBoxDefaultButton.Button1);
                            oce.SetFocus(oxas, false, true);
                            return -1;
                        }
                        oce.DeleteAddElem(oxas, true);
                        oce.CreateAddsList(true);
                        oce.CreateMedsList(true);
                        return ipart;
                    }
                default:
                    gM.AudioVideo.PlayErrorSound(mSession);
                    return -1;
            }
        }

        /// <summary> Luecke entfernen </summary>
        /// <param name="vjStyle"> -1: Aktuellen Style nehmen </param>
        public cCurEntry RemoveGap2(int vjStyle)
        {
            // Mirrors AddGap2, removing the gap under the cursor instead of creating one.
            cCurEntry oce = cCurEntry.mFocEntry;
            if (oce == null || oce.Focus.CurLin == null)
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(719, "Bitte setzen Sie den Cursor zunächst in die Lücke, die Sie löschen möchten!")
                    , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return null;
            }
            if (!oce.Focus.IsOnWrdOrPhr)
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(720, "Lücken können nur im Hauptteil des V+eintrags eingefügt oder gelöscht werden, nicht in den Zusatzinformationen oder Media-Verweisen!")
                    , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return null;
            }
            int istyleind = (vjStyle >= 0) ? vjStyle : oce.FocusDefStyInd;
            oce.RemoveGap(istyleind);
            return oce;
        }

        public void CmdDict()
        {
            mShowArgs.muFrame.ShowDictionary(true);
        }

        public uEditOpt.cShowArgs WEditOptShowArgs()
        {
            return new uEditOpt.cShowArgs();
        }

        public bool CanInsertTable(cCurEntry vFocEntry)
        {
            // Tables may only go into the word part. There a position is refused only when the
            // line is neither at index 0 nor at index miWrdCount, its separator contains a tab
            // without beginning with a paragraph, and the previous line exists and its separator
            // also contains a tab.
            cVLin vlin = vFocEntry.Focus.CurLin;
            if (vlin == null) { gM.AudioVideo.PlayErrorSound(mSession); return false; }
            switch (vFocEntry.Focus.Type)
            {
                case cCurFocus.nType.PhrSep:
                case cCurFocus.nType.Phr:
                    {
                        string stxt = mUI.Res(8222, "Im Satz-Teil eines V+eintrags können keine Tabellen eingefügt werden.");
                        stxt += "\r\n\r\n" + mUI.Res(8223, "Bitte setzen Sie den Cursor in eine Eingabezeile im V+{{keyword}}-Teil und rufen Sie die Funktion erneut auf.");
                        mUI.MsgBoxWithProgramTitle(stxt, MessageBoxButtons.OK, MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        vFocEntry.SetFocus(vlin, false, true);
                        return false;
                    }

                case cCurFocus.nType.AddSep:
                case cCurFocus.nType.Add:
                    {
                        string stxt = mUI.Res(8224, "In den Zusatzinformationen eines V+eintrags können keine Tabellen eingefügt werden.");
                        stxt += "\r\n\r\n" + mUI.Res(8225, "Bitte setzen Sie den Cursor in eine Eingabezeile im V+{{keyword}}-Teil und rufen Sie die Funktion erneut auf.");
                        mUI.MsgBoxWithProgramTitle(stxt, MessageBoxButtons.OK, MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        vFocEntry.SetFocus(vlin, false, true);
                        return false;
                    }

                case cCurFocus.nType.WrdSep:
                case cCurFocus.nType.Wrd:
                    {
                        if (vlin.IndexInEntry == vlin.ParentEntry.miWrdCount) return true;
                        if (vlin.IndexInEntry == 0) return true;
                        if (!vlin.mSep.Contains(cVBit.nSpecial.Tab)) return true;
                        if (vlin.mSep.BeginsWith(cVBit.nSpecial.Par)) return true;
                        if (vlin.PreviousVLin == null) return true;
                        if (!vlin.PreviousVLin.mSep.Contains(cVBit.nSpecial.Tab)) return true;

                        mUI.MsgBoxWithProgramTitle(mUI.Res(8226, "An dieser Stelle kann keine Tabelle eingefügt werden. Bitte setzen Sie den Cursor in eine andere Eingabezeile außerhalb der bestehenden Tabelle bzw. an den Anfang einer Tabellenzeile!"),
                            MessageBoxButtons.OK, MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button1);
                        vFocEntry.SetFocus(vlin, false, true);
                        return false;
                    }

                default:
                    gM.AudioVideo.PlayErrorSound(mSession); return false;
            }
        }

        public uEditTable.cShowArgs WEditTableShowArgs()
        {
            return new uEditTable.cShowArgs(mVF);
        }

        /// <summary> Tabelle an der selektierten Zeile in den Eintrag schreiben; Formularzeile aktualisieren </summary>
        public cInsertTableResult InsertTable2(
            cCurEntry vFocEntry, cEditTableOpt vEditTableOpt)
        {
            // A null option object means the table dialog was cancelled; focus returns to the line
            // and nothing is inserted.
            cVLin olin = vFocEntry.Focus.CurLin;
            if (vEditTableOpt == null)
            {
                vFocEntry.SetFocus(olin, false, true);
                return null;
            }

            int ilang = cCurEntry.FocLang;
            cVEntry oxwd = vFocEntry.VEntry;
            int iind = olin.IndexInEntry;
            // Writes the table into the entry at the focused line's index with the language's
            // default word style, then focuses the line now at that index and rebuilds the
            // dependent lists.
            vEditTableOpt.ToVEntry(mUI, oxwd, iind, mVF.DefStySC(ilang, gM.nDefStyContext.Wrd));
            vFocEntry.SetFocus(oxwd.mVLins[iind], false, true);
            vFocEntry.CreateAddsList(true);
            vFocEntry.CreateMedsList(true);
            // The part is the language minus one.
            return new cInsertTableResult(ilang - 1, ilang, vEditTableOpt.mbVLinTypeForm);
        }

        public void ConfirmAllowForms(cInsertTableResult vInsertTableResult)
        {
            int ilang = vInsertTableResult.miInsertedInLang;
            // Asks only when the table holds forms and forms training is off for that language;
            // only Yes turns it on.
            if (vInsertTableResult.mbIsLinTypeForms && !mVF.AllowsForms(ilang) && gM.OS.MsgBox(
                mUI.Res(8227, "Die Formen in dieser Tabelle können per Formentraining abgefragt werden.")
                + "\r\n\r\n" + gV.Tx(
                    mUI.Res(8228, "Möchten Sie dazu das Formentraining für diese V+datei (Sprache '~1') aktivieren?")
                    , mVF.Lang(ilang).Caption), mUI.Res(8229, "Formentraining aktivieren?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            { mVF.SetAllowsForms(ilang, true); }
        }

        #region DGV-(Zusatz)-Kategorie-Ereignisverteiler
        /// <summary>
        /// The grid row count includes the empty new row at the end, so an uncommitted new row sits
        /// at count - 2 and at index CatItemCount. With 5 items, the new row at 5 and the empty row
        /// at 6, count is 7 and 7 - 2 = 5 matches, so edit values are cleared; any other row just
        /// ends its edit.
        /// </summary>
        public void DgvCat_CancelRowEdit(int vjDgv, int viDgvCatRowCount)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return;
            if (ovdc.mjRowInEdit == viDgvCatRowCount - 2 && ovdc.mjRowInEdit == ovdc.CatItemCount)
            {
                // new row
                ovdc.ClearEditValues();
            }
            else
            {
                // edit
                ovdc.RowValidated();
            }
        }

        public void DgvCat_CellBeginEdit(int vjDgv, int vjRowIndex)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return;
            // Copies stored values into the edit buffer only when editing moves to a different
            // stored row, so a second cell edit in the same row keeps earlier changes.
            if (vjRowIndex < ovdc.CatItemCount && ovdc.mjRowInEdit != vjRowIndex)
            {
                // alte Zeile wird jetzt editiert
                ovdc.ReadEditValues(vjRowIndex);
            }
        }

        public object DgvCat_CellValueNeeded(int vjDgv, int viRowCount, int vjRowIndex, string vsColumnName)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return null;
            // The empty last row shows blanks; the row in edit reads the buffer, every other row
            // the stored category.
            if (vjRowIndex == viRowCount - 1) return null;
            return vjRowIndex == ovdc.mjRowInEdit
                ? ovdc.GetColumnValueInEdit(vsColumnName) : ovdc.GetColumnValue(vsColumnName, vjRowIndex);
        }

        public void DgvCat_CellValuePushed(int vjDgv, int vjRowIndex, string vsColumnName,
            object vobjValue)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return;
            if (vjRowIndex < ovdc.CatItemCount && ovdc.mjRowInEdit != vjRowIndex)
            {
                ovdc.ReadEditValues(vjRowIndex);
            }

            // Pushed values only go into the buffer; they reach the category when
            // DgvCat_RowValidated writes the row.
            ovdc.SetColumnValueInEdit(vsColumnName, vobjValue);
        }

        public void DgvCat_CellValidated(int vjDgv, int vjRowIndex, string vsColumnName, object vobjValue)
        {
            if (gV.Confirm(true)) return;

            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return;
            if (vjRowIndex < ovdc.CatItemCount && ovdc.mjRowInEdit != vjRowIndex)
            {
                // alte Zeile wird editiert
                ovdc.ReadEditValues(vjRowIndex);
            }

            ovdc.SetColumnValueInEdit(vsColumnName, vobjValue);
        }

        public void DgvCat_KeyPress(int vjDgv, string vsColumnName, bool vbReadOnly)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return;
            // Typing in a read-only column shows that column's read-only message.
            if (vbReadOnly)
            {
                ovdc.DisplayReadOnlyErrorMsg(vsColumnName, mUI);
            }
        }

        public void DgvCat_NewRowNeeded(int vjDgv, int viRowCount)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return;
            // Starts a new row with empty edit values and marks row count - 1 as the row in edit.
            ovdc.ClearEditValues();
            ovdc.mjRowInEdit = viRowCount - 1;
        }

        /// <summary> Null wenn nichts passiert </summary>
        public cDgvCatRowValidatedResult DgvCat_RowValidated(int vjDgv, int viRowCount, int vjRowIndex,
            bool vbDgvContainsFocus)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return null;
            cCat ocat = ovdc.Cat;
            string scattab = ocat.TableName;
            int inewRowCount = -1;
            bool bentryChanged = ovdc.EntryChanged;
            bool binvalidateRow = false;
            bool bothercatnameChanged = false;

            // A row at or past the stored items that is not the empty last row is a new item: it
            // is added empty and filled from the buffer. A stored row with a buffer is
            // overwritten. Otherwise only a redraw is requested while the grid has focus, and
            // without focus no change is reported.
            if (vjRowIndex >= ovdc.CatItemCount && vjRowIndex != viRowCount - 1)
            {
                // neue Zeile
                ocat.Add("", "", "");
                bothercatnameChanged = ovdc.WriteEditValues(vjRowIndex, true, mUI);
                // Stored items plus the grid's empty last row.
                inewRowCount = ocat.ItemCount + 1;
                binvalidateRow = true;
            }
            else if (ovdc.mjRowInEdit >= 0 && vjRowIndex < ovdc.CatItemCount)
            {
                // vorhandene Zeile ueberschreiben
                bothercatnameChanged = ovdc.WriteEditValues(vjRowIndex, false, mUI);
                binvalidateRow = true;
            }
            else if (vbDgvContainsFocus)
            {
                binvalidateRow = true;
            }
            else
            {
                bentryChanged = false;
            }
            return new cDgvCatRowValidatedResult(scattab, bentryChanged, binvalidateRow,
                inewRowCount, bothercatnameChanged);
        }

        public cDeleteCatRowResult DeleteCatRow(int vjDgv, int vjRowIndex)
        {
            cVirtualDgvCat ovdc = mVirtualDgvCats[vjDgv];
            if (ovdc == null) return null;
            try
            {
                cCat ocat = ovdc.Cat;
                string sTab = ocat.TableName;
                string scolNameToInvalidate = "";
                // Rows past the stored items are uncommitted, so they are dropped without asking.
                // For a stored item, the number of entries referring to it picks the warning text,
                // and only Yes (No is the default) removes it.
                if (vjRowIndex < ocat.ItemCount)
                {
                    int ify = mVF.CalcMatchCount(ocat[vjRowIndex], ocat);
                    string smsgCore = "";
                    if (ify > 0)
                    {
                        if (ify == 1)
                        {
                            smsgCore = mUI.Res(733, "Gegenwärtig verweist 1 V+eintrag auf diesen Eintrag; durch das Löschen dieser Zeile wird dieser Verweis ungültig.");
                        }
                        else
                        {
                            smsgCore = gV.Tx(
                                mUI.Res(734, "Gegenwärtig verweisen ~1 V+einträge auf diesen Eintrag; durch das Löschen dieser Zeile werden diese Verweise ungültig.")
                                , gV.CultStr(ify));
                        }
                        smsgCore += "\r\n\r\n";
                    }
                    smsgCore += mUI.Res(735, "Sind Sie sicher, dass Sie diese Zeile löschen möchten?");

                    if (gM.OS.MsgBox(
                           smsgCore
                        ,
                           gV.Tx(
                               mUI.Res(736, "Eintrag in '~1'-Zusatztabelle löschen")
                            , sTab)
                        , MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return null;
                    }
                    ocat.RemoveAt(vjRowIndex);
                    // The form redraws the category-name column named here.
                    scolNameToInvalidate = cVFField.CatNameColumn(sTab);

                }
                // Ends editing if the deleted row was the one in edit.
                if (vjRowIndex == ovdc.mjRowInEdit)
                {
                    ovdc.RowValidated();
                }
                return new cDeleteCatRowResult(scolNameToInvalidate);
            }
            catch (Exception ex)
            {
                // Any exception is passed to gM.ErrorMsgDev, and null tells the form not to
                // refresh.
                gM.ErrorMsgDev(ex);
                return null;
            }
        }
        #endregion

        #region DGV-Voc-Ereignisverteiler
        public void DgvVoc_CancelRowEdit(int viRowCount)
        {
            if (mVirtualDgvVoc == null) return;
            // Same new-row test as the category grid, with the selection count as the number of
            // stored rows.
            if (mVirtualDgvVoc.mjRowInEdit == viRowCount - 2 && mVirtualDgvVoc.mjRowInEdit == mSelection.Count)
            {
                // new row
                mVirtualDgvVoc.ClearEditValues(mSession.mGraphStyleTut);
            }
            else
            {
                // edit
                mVirtualDgvVoc.RowValidated();
            }
        }

        public void DgvVoc_CellClick(string vsColumnName)
        {
            try
            {
                cVirtualDgvVocColumn ovdvc = mVirtualDgvVoc.ColumnOfName(vsColumnName);
                if (ovdvc != null)
                {
                    gM.nFT neFT = ovdvc.FieldType;
                }
            }
            catch { }
        }

        /// <summary> Erforderlich fuer Cancel von Neueintrag </summary>
        public bool DgvVoc_CellBeginEdit(int viRowCount, int vjRowIndex)
        {
            // The empty last row asks the access check whether another entry is allowed; false
            // lets the form cancel the edit. Stored rows are loaded into the edit buffer when
            // editing moves to them.
            if (vjRowIndex == viRowCount - 1)
            {
                // new row
                if (!gM.mAccess.AllowsNewEntry(mVF.VocCount, true, mUI)) return false;
            }
            else if (vjRowIndex < mSelection.Count
                && mVirtualDgvVoc.mjRowInEdit != vjRowIndex)
            {
                mVirtualDgvVoc.ReadEditValues(
                    mVF, mAct, mSession.mUser.mTrainResults,
                    mSelection.mItems[vjRowIndex].miVocID, mSession.mGraphStyleTut, mUI,
                    vjRowIndex);
            }
            return true;
        }

        /// <summary> vocid </summary>
        public int DgvVoc_CellValidated(int vjRowIndex)
        {
            if (gV.Confirm(true)) return -1;

            if (mVirtualDgvVoc == null) return -1;
            // Rows past the selection report voc ID 0.
            int ivocid = vjRowIndex < mSelection.Count ? mSelection.mItems[vjRowIndex].miVocID
                : 0;
            if (vjRowIndex < mSelection.Count && mVirtualDgvVoc.mjRowInEdit != vjRowIndex)
            {
                mVirtualDgvVoc.ReadEditValues(
                    mVF, mAct, mSession.mUser.mTrainResults,
                    ivocid, mSession.mGraphStyleTut, mUI, vjRowIndex);
            }

            return ivocid;
        }

        public object DgvVoc_CellValueNeeded(int vjRowIndex, string vsColumnName)
        {
            if (mVirtualDgvVoc == null) return null;
            if (vjRowIndex == mVirtualDgvVoc.mjRowInEdit)
            {
                return mVirtualDgvVoc.GetColumnValueInEdit(vsColumnName);
            }

            // Rows past the selection show nothing.
            return vjRowIndex < mSelection.Count
                ? mVirtualDgvVoc.GetColumnValue(
                    vsColumnName, mVF, mAct, mSession.mUser.mTrainResults,
                    mSelection.mItems[vjRowIndex].miVocID, mSession.mGraphStyleTut, false, mUI)
                : null;
        }
        /// <summary>
        /// vocid
        /// </summary>
        public int DgvVoc_CellValuePushed(int vjRowIndex)
        {
            if (mVirtualDgvVoc == null) return -1;
            int ivocid = vjRowIndex < mSelection.Count ? mSelection.mItems[vjRowIndex].miVocID
            : 0;

            if (vjRowIndex < mSelection.Count && mVirtualDgvVoc.mjRowInEdit != vjRowIndex)
            {
                // alte Zeile wird jetzt editiert
                mVirtualDgvVoc.ReadEditValues(
                    mVF, mAct, mSession.mUser.mTrainResults,
                    ivocid, mSession.mGraphStyleTut, mUI, vjRowIndex);
            }

            return ivocid;
        }

        public void DgvVoc_ColumnWidthChanged(string vsColWidthSequence)
        {
            if (mVirtualDgvVoc == null) return;

            // Column widths are stored per column layout as segments '[types]widths', newest
            // first. The segment for the current layout is cut out and the new one prepended. With
            // layout 'AB', widths '60,80' and stored '[CD]10[AB]50,70', pos is 6, no later '['
            // exists, so the rest is removed and the result is '[AB]60,80[CD]10'.
            string scolTypeSequence = mVirtualDgvVoc.ColTypeSequence();
            string snewColWidthSideone = "[" + scolTypeSequence + "]" + vsColWidthSequence;
            string soldColWidthSideone = mAct.mOpt.msEditColWidth;

            int pos = soldColWidthSideone.IndexOf("[" + scolTypeSequence + "]", StringComparison.Ordinal);
            if (pos >= 0)
            {
                int endPos = soldColWidthSideone.IndexOf('[', pos + "[".Length);
                if (endPos < 0)
                {
                    endPos = soldColWidthSideone.Length;
                }

                soldColWidthSideone = snewColWidthSideone +
                                      soldColWidthSideone.Remove(pos, endPos - pos);
            }
            else
            {
                soldColWidthSideone = snewColWidthSideone + soldColWidthSideone;
            }

            // Aelteste Eintraege entfernen, bis die Laenge passt
            while (soldColWidthSideone.Length > 1024)
            {
                // Cuts at the last '[' so the oldest segment goes first; if one segment remains
                // and is still too long, pos is 0 and the text becomes empty.
                pos = soldColWidthSideone.LastIndexOf('[');
                if (pos < 0)
                {
                    soldColWidthSideone = "";
                    break;
                }
                soldColWidthSideone = soldColWidthSideone.Substring(0, pos);
            }
            mAct.mOpt.msEditColWidth = soldColWidthSideone;
        }

        public void DgvVoc_KeyPress(string vsColumnName, bool vbReadOnly)
        {
            if (mVirtualDgvVoc == null) return;
            if (vbReadOnly)
            {
                mVirtualDgvVoc.DisplayReadOnlyErrorMsg(vsColumnName, mUI);
            }
        }

        /// <summary> Wertevorbereitung für Neueintrag </summary>
        public void DgvVoc_NewRowNeeded(int viRowCount)
        {
            if (mVirtualDgvVoc == null) return;
            mVirtualDgvVoc.ClearEditValues(mSession.mGraphStyleTut);
            mVirtualDgvVoc.mjRowInEdit = viRowCount - 1;
        }

        /// <summary> Zeile wurde verlassen: Werte uebernehmen </summary>
        public bool DgvVoc_RowValidated(int viRowCount, int vjRowIndex, bool vbDgvContainsFocus,
            SelectionCountChanged vdelSelectionCountChanged)
        {
            if (mVirtualDgvVoc == null) return false;
            bool binvalidateRow = false;

            // A row past the selection that is not the empty last row is a new record: the entry
            // is created, SaveShared adds it to the selection and notifies, it is added to the
            // file, and the buffered values are written under its ID.
            if (vjRowIndex >= mSelection.Count && vjRowIndex != viRowCount - 1)
            {
                // neuer Datensatz
                cVoc ovoc = mVF.NewVoc();
                SaveShared(ovoc, true, vdelSelectionCountChanged);
                mVF.AddVoc(ovoc);
                mVirtualDgvVoc.WriteEditValues(
                    mVF, mAct, mSession.mUser.mTrainResults, ovoc.ID,
                    mSession.mGraphStyleTut, mUI);
                binvalidateRow = true;
            }
            else if (mVirtualDgvVoc.mjRowInEdit >= 0 && vjRowIndex < mSelection.Count)
            {
                // vorhandene Zeile ueberschreiben
                mVirtualDgvVoc.WriteEditValues(
                    mVF, mAct, mSession.mUser.mTrainResults,
                    mSelection.mItems[vjRowIndex].miVocID, mSession.mGraphStyleTut, mUI);
                binvalidateRow = true;
            }
            else if (vbDgvContainsFocus)
            {
                binvalidateRow = true;
            }

            // Only a handled row ends the virtual edit; the result tells the form to redraw it.
            if (binvalidateRow)
            {
                mVirtualDgvVoc.RowValidated();
            }

            return binvalidateRow;
        }

        /// <summary> Zeile soll geloescht werden </summary>
        public bool DgvVoc_UserDeletingRow(int vjRowIndex)
        {
            if (mVirtualDgvVoc == null) return false;
            // Rows inside the selection delete their entry after the same checks and Yes prompt as
            // DeleteEntry2; returning false cancels the grid's deletion.
            if (vjRowIndex < mSelection.Count)
            {
                int ivocid = mSelection.mItems[vjRowIndex].miVocID;
                try
                {
                    mSession.ShowStatus();
                    if (mVF.VocCount < 2)
                    {
                        mUI.MsgBoxWithProgramTitle(mUI.Res(737, "V+dateien müssen mindestens einen V+eintrag enthalten!"),
                            MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        return false;
                    }

                    // Rows without a positive voc ID are not deleted.
                    if (ivocid <= 0)
                    {
                        return false;
                    }

                    cVoc ovoc = mVF.VocOfID(ivocid);
                    if (ovoc == null) return false;
                    if (gM.OS.MsgBox(
                           mUI.Res(738, "Möchten Sie diesen V+eintrag unwiderruflich löschen?"),
                           mUI.Res(739, "V+eintrag löschen"),
                           MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        ovoc.Delete();
                        mSelection.Remove(ivocid);
                        mSession.ShowStatus();
                    }
                    else
                    {
                        return false;
                    }


                }
                catch (Exception ex)
                {
                    gM.ErrorMsgDev(ex);
                }
            }

            if (vjRowIndex == mVirtualDgvVoc.mjRowInEdit)
            {
                mVirtualDgvVoc.RowValidated();
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Reads the stored value for the row's entry, never the edit buffer.
        /// </summary>
        public object DgvVocGetColumnValue(cVirtualDgvVoc vVirtualDgvVoc,
            int vjRowIndex, string vsColumnName)
        {
            return vVirtualDgvVoc.GetColumnValue(vsColumnName,
                mVF, mAct, mSession.mUser.mTrainResults,
                mSelection.mItems[vjRowIndex].miVocID,
                mSession.mGraphStyleTut, false, mUI);
        }

        public void DisplaySizeFacChanged(float vfDisplaySizeFac)
        {
            mCurEntries[mjPART1].DisplaySizeFac = vfDisplaySizeFac;
            mCurEntries[mjPART2].DisplaySizeFac = vfDisplaySizeFac;
        }

        /// <summary>
        /// Previews are reset only while visible; each display is invalidated in any case.
        /// </summary>
        public void ClearFields2()
        {
            for (int i = mjPART1; i <= mjPART2; i++)
            {
                if (mbVisView)
                {
                    mVPs[i].ClearPrin();
                    mViewCaches[i].ClearText();
                }
                mVDisps[i].Invalidate();
            }
        }

        /// <summary>
        /// Detaches both entries so the editors hold nothing until ShowCurVoc2 builds new ones.
        /// </summary>
        public void CmdShow2()
        {
            mCurEntries[mjPART1].VEntry = null;
            mCurEntries[mjPART2].VEntry = null;
        }

        public void ViewVisibleChanged(bool vbVisView)
        {
            mbVisView = vbVisView;
        }

        public bool ConfirmActivateEditModeOnMoveNext()
        {
            // No is the default button, so Enter stays in the current mode.
            string ss = mUI.Res(740, "Sie haben das Ende der Liste erreicht.") + " " + "\r\n\r\n" + mUI.Res(741, "Möchten Sie in den Eingabemodus wechseln, um neue V+einträge eingeben zu können?");
            return gM.OS.MsgBox(ss, mUI.Res(742, "V+n{{vocabulary}} eingeben"), MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Fehler werden als Messagebox angezeigt
        /// </summary>
        public nTrySearchResult TrySearch(string vsText)
        {
            // Checks, in order, empty search text, an empty file and an empty filtered selection.
            // Each failure shows a message, and the result tells the form where to put focus.
            if (string.IsNullOrEmpty(vsText))
            {
                mUI.MsgBoxWithProgramTitle(mUI.Res(743, "Bitte geben Sie einen Suchtext ein!"), MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return nTrySearchResult.FailFocusSearch;
            }

            if (mSelection.IsEmpty)
            {
                if (mVF.VocCount == 0)
                {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(744, "Diese V+datei enthält keine V+einträge!"), MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    return nTrySearchResult.Fail;
                }
                string concat = mUI.Res(745, "Gegenwärtig sind im Filter keine V+einträge ausgewählt.");
                concat += " " + mUI.Res(746, "Bitte deaktivieren Sie die Option 'Filter anwenden', wenn Sie alle V+einträge durchsuchen möchten, oder klicken Sie auf die Schaltfläche 'Filter', um die V+auswahl zu ändern.");
                mUI.MsgBoxWithProgramTitle(concat, MessageBoxButtons.OK, MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1);
                return nTrySearchResult.FailFocusFilter;
            }

            return nTrySearchResult.Success;
        }

        public cNextSearchResult SearchNext(string vsText,
            int viStartVocID, int vjStartVocPos,
            cSearchArgs vArgs,
            bool vbBlankLines,
            gM.ShowStatusSimple vdelShowSearchPos)
        {
            try
            {
                // Walks the selection from the start row, wrapping at either end, and tests each
                // entry with CmdSearchTreatEntry until a match or until it is back at the start
                // entry. A search resumed with the same arguments and start entry continues after
                // the previous hit, so a full circle without a hit then reports SearchCompleted
                // instead of NoneFound.
                DateTime dtStart = DateTime.Now;
                bool bShowSearchPosMessageSent = false;

                int jrowindex = vjStartVocPos;
                // One preview object serves the whole walk; on a hit it is handed to the result,
                // otherwise it is disposed after the loop.
                var oVP = new cVP();
                oVP.Initialize(mSession, mVF, null, gM.mSpellWrong,
                    cPicStyle.nType.Edit);
                var oInput = vArgs.ComposeFormat(mVF.Stys,
                    mUI);

                // bNewSearch is false when the stored position still fits the arguments and start
                // entry.
                bool bNewSearch = true;
                if (mSearchResultPos != null)
                {
                    if (mSearchResultPos.IsOutdated(vArgs, viStartVocID))
                    {
                        mSearchResultPos = null;
                    }
                    else
                    {
                        bNewSearch = false;
                    }
                }

                int iCurVocID = viStartVocID;
                int iTimedCallCnt = 0;
                while (true)
                {
                    cSearchResult oResult = CmdSearchTreatEntry(mVF.VocOfID(iCurVocID),
                        vArgs, oInput, oVP, iCurVocID, vbBlankLines);

                    if (oResult != null)
                    {
                        // Gefunden
                        return new cNextSearchResult(cNextSearchResult.nType.Found, oResult, iCurVocID, mSearchResultPos.Lang, oVP);
                    }

                    // nicht gefunden
                    if (vArgs.SearchUp)
                    {
                        // With 5 rows, searching up from row 0 continues at row 4, and searching
                        // down from row 4 continues at row 0.
                        jrowindex--;
                        if (jrowindex < 0) jrowindex = mSelection.Count - 1;
                    }
                    else
                    {
                        jrowindex++;
                        if (jrowindex >= mSelection.Count) jrowindex = 0;
                    }
                    // The next voc ID comes from the selection, so only entries passing the
                    // current filter are searched.
                    iCurVocID = mSelection.mItems[jrowindex].miVocID;

                    // Stops at the start entry or a negative ID; the start entry itself was tested
                    // in the first pass.
                    if (iCurVocID == viStartVocID || iCurVocID < 0)
                    {
                        break;
                    }

                    iTimedCallCnt++;
                    // Every 137th step checks the elapsed time: after more than 0.25 seconds the
                    // hourglass is shown once, and later checks report the 1-based position
                    // through the delegate.
                    if (iTimedCallCnt % 137 == 0)
                    {
                        if (!bShowSearchPosMessageSent)
                        {
                            if (DateTime.Now.Subtract(dtStart).TotalSeconds
                                    > 0.25)
                            {
                                gM.OS.CursorSetHourglass();
                                bShowSearchPosMessageSent = true;
                            }
                        }
                        else if (vdelShowSearchPos != null)
                        {
                            vdelShowSearchPos(gV.Tx(mUI.Res(747, "Pos ~1"),
                                gV.CultStr(jrowindex + 1)));
                        }
                    }
                }

                // Ergebnislos komplett durchsucht
                oVP.Dispose(false);
                if (bNewSearch)
                    return new cNextSearchResult(cNextSearchResult.nType.NoneFound);
                else
                    return new cNextSearchResult(cNextSearchResult.nType.SearchCompleted);
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
                return new cNextSearchResult(cNextSearchResult.nType.Error);
            }
        }

        /// <summary> Liefert cSearchResult oder null </summary>
        private cSearchResult CmdSearchTreatEntry(
            cVoc vVoc, cSearchArgs vArgs, cVPComposeFormat vFormat, cVP vVP,
            int viCurVocID, bool vbBlankLines)
        {
            // Composes each language of the entry into the preview and asks the arguments for a
            // match starting at ijsearchcont. A resumed search starts at the saved language and
            // one past the saved match; once a language yields nothing the position is cleared, so
            // the next language starts at match 0.
            if (vVoc == null) return null;

            for (int ilang = mSearchResultPos == null ? 1 : mSearchResultPos.Lang; ilang <= 2; ilang++)
            {
                if (!vArgs.SearchInLang(ilang))
                {
                    mSearchResultPos = null;
                    continue;
                }
                int ijsearchcont = mSearchResultPos == null ? 0
                    : mSearchResultPos.SearchPosID + 1;
                vVP.VEntry = new cVEntry(ilang,
                    vVoc.VEntry(ilang), false, false, false, false, null, -1,
                    vbBlankLines,
                    "");
                vVP.Compose(gM.nCT.Irrelevant,
                    vFormat, cVP.nGapWizard.DontUse,
                    0, gM.nAbfCont.Translation, false,
                    mUI);
                // FindMatch scans the composed print items from the given match index onward.
                cSearchResult oResult = vArgs.FindMatch(vVP.miNPrePrin, vVP.mPrePrin, ijsearchcont);
                if (oResult == null)
                {
                    mSearchResultPos = null;
                    continue;
                }
                else
                {
                    // Remember the hit so the next call continues after it.
                    mSearchResultPos = new cSearchResultPos(
                        vArgs, viCurVocID, ilang, oResult.miSearchPosID);
                    vVP.Dispose(false);
                    return oResult;
                }
            }

            return null;
        }

        public void RefreshView2()
        {
            try
            {
                // Does nothing while no entry is shown or the previews are hidden; a deleted entry
                // renders as empty text in both parts.
                if (miActiveVocID < 0 || !mbVisView) return;

                cVoc ovoc = mVF.VocOfID(miActiveVocID);

                string[] entryDest = new string[miPART_COUNT];
                entryDest[mjPART1] = ovoc == null ? "" : ovoc.VEntry1;
                entryDest[mjPART2] = ovoc == null ? "" : ovoc.VEntry2;
                ovoc = null;

                bool[] bskipDatDiff = new bool[miPART_COUNT];
                for (int i = mjPART1; i <= mjPART2; ++i)
                {
                    // bskipDatDiff[i] is true when the cache reports that the entry text or the
                    // display size differ from what was last drawn.
                    bskipDatDiff[i] = mViewCaches[i].ValuesDiffer(
                        entryDest[i],
                        mVDisps[i].ClientSize);
                }

                if (!bskipDatDiff[mjPART1] && !bskipDatDiff[mjPART2])
                {
                    return;
                }

                // With phrase alignment on, both parts are recomposed even if only one changed,
                // because AdjustPhrYPos is then applied to both previews together.
                bool bOldPaaSchreiben = mSession.mWinOpt.mEditOpt.mbAdjustPhrYPos;
                for (int i = mjPART1; i <= mjPART2; ++i)
                {
                    if (bOldPaaSchreiben || (bskipDatDiff[i]))
                    {
                        cVP ovPrepre = mVPs[i];
                        // The entry text is parsed with auto texts as the edit option says, and
                        // fill-ins are created before composing.
                        ovPrepre.VEntry = new cVEntry(i + 1, entryDest[i],
                            mSession.mWinOpt.mEditOpt.mbViewWithAutoTextRigPuz,
                            true, true, true, mVF);
                        ovPrepre.CreateNewFillIns();

                        // Compose settings for editing: main lines, additional lines and media as
                        // chosen in the edit options, large media symbols, IPA as text, sort style
                        // Delete and gaps shown as solution blocks.
                        cVPComposeFormat ovPrinInit = new cVPComposeFormat();

                        ovPrinInit.Clear();
                        ovPrinInit.SetLinMainForEdit();
                        cWinOptEditOpt oEOpt = mSession.mWinOpt.mEditOpt;
                        ovPrinInit.SetLinAddForEdit(oEOpt.mbViewWithRigWro, oEOpt.mbViewWithRigWro,
                            oEOpt.mbViewWithInf, oEOpt.mbViewWithPuz, mVF.Stys, mUI);
                        ovPrinInit.SetLinMediaForEdit(oEOpt.mbViewWithMed,
                            oEOpt.mbViewWithIpa, mVF.Stys);
                        ovPrinInit.SetMedStyle(
                            true, true, cVP.nMedStyle.LargeSymbol,
                            cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete,
                            ""
                        );
                        ovPrinInit.SetGapStyle(
                            true, true, cVP.nGapCont.Solution, cVP.nGapStyle.Block,
                            "", ""
                        );
                        ovPrepre.Compose(gM.nCT.Irrelevant, ovPrinInit,
                            cVP.nGapWizard.CreateFillIns,
                            0, gM.nAbfCont.Translation,
                            false,
                            mUI
                       );

                        mVDisps[i].Layout(gM.nCT.QU, mVPLayoutScale, false);
                    }
                }
                // AdjustPhrYPos runs only after both parts are laid out.
                if (bOldPaaSchreiben) cVP.AdjustPhrYPos(mVPs[mjPART1], mVPs[mjPART2], null);
                // Changed parts get a reset scroll bar and a repaint; every part is allowed to
                // paint again, which PicView_Paint checks.
                for (int i = mjPART1; i <= mjPART2; ++i)
                {
                    var ovDsp = mVDisps[i];
                    if (bOldPaaSchreiben || (bskipDatDiff[i]))
                    {
                        ovDsp.InitScrollBar(0, false, true);
                        ovDsp.AllowPaint = true;
                        ovDsp.Invalidate();
                    }
                    else
                    {
                        ovDsp.AllowPaint = true;
                    }
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
        }

        /// <summary>
        /// Gives each part a fresh empty entry for its language, part + 1.
        /// </summary>
        public void ClearEntries()
        {
            for (int ipart = mjPART1; ipart <= mjPART2; ipart++)
            {
                // Entries reinitialisieren
                mCurEntries[ipart].VEntry = new cVEntry(ipart + 1, "");
            }
        }

        public void ClearActiveVocId()
        {
            // -1 is the value for nothing shown, tested by SaveEntry2 and RefreshView2.
            miActiveVocID = -1;
        }

        public void ClearBookAndCorrectVocID()
        {
            mSession.BookVocID = 0;
            mSession.CorrectVocID = 0;
        }

        public cVoc TryShowCurVoc(int viVocID, bool vbCurVocIsInEditMode)
        {
            // Returns null and clears the shown state when the file is empty, the ID is negative,
            // or the current row is being edited. An unknown ID falls back to the file's first
            // entry, which the caller then shows.
            if (mVF.VocCount <= 0 || viVocID < 0 || vbCurVocIsInEditMode)
            {
                // Keine, Neueingabe oder aktueller Datensatz in Bearbeitung: Inhalte leeren
                ClearActiveVocId();
                ClearEntries();
                ClearBookAndCorrectVocID();
                return null;
            }
            else
            {
                cVoc ov = mVF.VocOfID(viVocID);
                if (ov == null)
                {
                    return mVF.VocOfIndex(0);
                }

                return ov;
            }
        }

        /// <summary>
        /// Aktuellen Datensatz darstellen
        /// </summary>
        /// <param name="vbIsNewEntry"> false-normal, true-Eintrag wird erstmalig gezeigt wg. DGV-Neueintrag-Möglichkeit </param>
        public void ShowCurVoc2(cVoc vVoc, bool vbIsNewEntry,
            bool vbClearFrmMedShow, bool vbBlankLines,
            cSearchResult vSearchResult = null, int viSearchResultLang = 0)
        {
            // Marks the entry as shown and as the bookmark candidate, and resets the correction
            // ID.
            miActiveVocID = vVoc.ID;
            mSession.BookVocID = vVoc.ID;
            mSession.CorrectVocID = 0;

            // A hidden media window drops the font-map and notes state; a visible one is cleared
            // on request unless it shows the font map or still shows the notes.
            if (!mSession.Forms.MedShow.IsVisible)
            {
                mShowArgs.muFrame.IsShowingFontMap = false;
                mEditNotesShowArgs = null;
            }
            else if (vbClearFrmMedShow && !mShowArgs.muFrame.IsShowingFontMap
                && !IsMedShowStillShowingEditNotes)
            {
                mSession.Forms.MedShow.Clear();
            }

            // Re-showing an entry for a new grid row keeps the point flags set by AddEntry;
            // otherwise an entry whose two parts are empty earns new-entry points on its first
            // changed save.
            if (!vbIsNewEntry)
            {
                mbGiveVoc = cVData.EntryIsEmpty(vVoc.VEntry1) && cVData.EntryIsEmpty(vVoc.VEntry2);
                mbGivePoints = mbGiveVoc;
            }

            for (int i = mjPART1; i <= mjPART2; i++)
            {
                cCurEntry oce = mCurEntries[i];

                // Each part parses the entry text of its own language into a fresh entry before
                // its additional and media lists are built.
                oce.VEntry = new cVEntry(oce.Lang, vVoc.VEntry(oce.Lang),
                    false, false, false, false, mVF, -1, vbBlankLines, "");

                oce.CreateAddsList(false);
                oce.CreateMedsList(false);
            }
        }

        /// <summary>
        /// Without an entry only the 1-based position is shown; with one, the base sort caption and
        /// number, a slash and then the position. Row index 2 gives 'Pos 3'.
        /// </summary>
        public string LblNumText(cVoc vVoc, int vjRowIndex)
        {
            if (vVoc == null)
            {
                return gV.Tx(mUI.Res(753, "Pos ~1"),
                    gV.CultStr(vjRowIndex + 1));
            }
            else
            {
                return gV.Tx("~1 ~2 /", mUI.msBaseSortCaptDot, gV.CultStr(vVoc.BaseSort1)) + " " +
                       gV.Tx(
                           mUI.Res(751, "Pos ~1"),
                           gV.CultStr(vjRowIndex + 1));
            }
        }

        public string LblNumToolTip(int viVocID)
        {
            // No tooltip for IDs of 0 or below.
            return viVocID <= 0 ? "" : gV.Tx(
                mUI.Res(10018, "'~1' gibt die Position in der Grundreihenfolge an, 'Pos' die Position gemäß der aktuellen Sortierung und Filterung")
            , mUI.msBaseSortCaptDot);
        }

        public cWarnings CalcWarnings()
        {
            // Compares the two parts: a word warning when exactly one part has words, a phrase
            // warning when phrase counts differ. If either entry is missing all counts stay 0 and
            // nothing is warned.
            int[] wrdNumMax = new int[miPART_COUNT];
            int[] phrNumMax = new int[miPART_COUNT];

            if (mCurEntries != null && mCurEntries[0] != null && mCurEntries[1] != null
                && mCurEntries[0].VEntry != null && mCurEntries[1].VEntry != null)
            {

                for (int i = mjPART1; i <= mjPART2; ++i)
                {
                    wrdNumMax[i] = mCurEntries[i].VEntry.WrdNumMax;
                    phrNumMax[i] = mCurEntries[i].VEntry.PhrNumMax;
                }
            }

            // XOR: true for 2 and 0 words, false for 2 and 3 or for 0 and 0.
            bool bWrdMiss = wrdNumMax[mjPART1] > 0 ^ wrdNumMax[mjPART2] > 0;
            bool bPhrMiss = phrNumMax[mjPART1] != phrNumMax[mjPART2];

            // Warnings are held back while the user types the line that would close the gap: a
            // focused word line numbered like its part's highest word number, or a focused last
            // phrase in a part with exactly one phrase more than the other. With 3 phrases against
            // 2 and focus on phrase 3, 3 - 1 = 2, so no phrase warning.
            if (bWrdMiss || bPhrMiss)
            {
                // Ausblenden, wenn gerade daran gearbeitet wird
                for (int ipart = mjPART1; ipart <= mjPART2; ++ipart)
                {
                    var ouis = mCurEntries[ipart].Focus;
                    if (ouis != null)
                    {
                        var oval = ouis.CurLin;
                        if (oval != null)
                        {
                            if (oval.IsWrd)
                            {
                                if (oval.Num == wrdNumMax[ipart])
                                {
                                    bWrdMiss = false;
                                }
                            }
                            else
                            {
                                if (oval.Num == phrNumMax[ipart])
                                {
                                    if (phrNumMax[ipart] - 1 == phrNumMax[1 - ipart]) bPhrMiss = false;
                                }
                            }
                        }
                    }
                }
            }

            string[] sWrd = new string[2];
            sWrd[mjPART1] = "";
            sWrd[mjPART2] = "";
            if (bWrdMiss)
            {
                int isideexists, isidemissing;
                // The part with words gets its count as text, the other part the no-keywords text.
                if (wrdNumMax[mjPART1] > 0)
                {
                    isideexists = mjPART1;
                    isidemissing = mjPART2;
                }
                else
                {
                    isideexists = mjPART2;
                    isidemissing = mjPART1;
                }

                int wrdCntExists = wrdNumMax[isideexists];
                if (wrdCntExists == 1)
                    sWrd[isideexists] = mUI.Res(8230, "ein Stichwort");
                else
                    sWrd[isideexists] = gV.Tx(mUI.Res(8231, "~1 Stichwörter"),
                        gV.CultStr(wrdNumMax[isideexists], true));
                sWrd[isidemissing] = mUI.Res(8232, "keine Stichwörter");
            }

            string[] sPhr = new string[2];
            sPhr[mjPART1] = "";
            sPhr[mjPART2] = "";
            if (bPhrMiss)
            {
                int isideexists, isidemissing;
                // The part with more phrases is the existing side. The missing side reads none,
                // only one or only n phrases, the existing side its count.
                if (phrNumMax[mjPART1] > phrNumMax[mjPART2])
                {
                    isideexists = mjPART1;
                    isidemissing = mjPART2;
                }
                else
                {
                    isideexists = mjPART2;
                    isidemissing = mjPART1;
                }

                if (phrNumMax[isidemissing] == 0)
                    sPhr[isidemissing] = mUI.Res(8233, "kein Satz");
                else if (phrNumMax[isidemissing] == 1)
                    sPhr[isidemissing] = mUI.Res(8234, "nur ein Satz");
                else
                    sPhr[isidemissing] = gV.Tx(mUI.Res(8235, "nur ~1 Sätze"),
                        gV.CultStr(phrNumMax[isidemissing], true));

                if (phrNumMax[isideexists] == 1)
                    sPhr[isideexists] = mUI.Res(8236, "1 Satz");
                else
                    sPhr[isideexists] = gV.Tx(mUI.Res(8237, "~1 Sätze"),
                        gV.CultStr(phrNumMax[isideexists], true));
            }

            return new cWarnings(sWrd, sPhr);
        }

        public void ShowCurVocSetSearchResultFocus(cCurEntry vCurEntry,
            cSearchResult vSearchResult)
        {
            // Rebinds the hit to the entry objects just built, then focuses the most specific
            // target: media element, additional element, line, or the entry itself. A hit in
            // separator text puts focus on the separator.
            vSearchResult.SetRefsToNewVEntry(vCurEntry.VEntry);
            if (vSearchResult.mVMedElem != null)
            {
                vCurEntry.SetFocus(vSearchResult.mVMedElem, true);
            }
            else if (vSearchResult.mVAddElem != null)
            {
                vCurEntry.SetFocus(vSearchResult.mVAddElem,
                    vSearchResult.meCont == cVP.nCont.TextSep, true);
            }
            else if (vSearchResult.mVLin != null)
            {
                vCurEntry.SetFocus(vSearchResult.mVLin,
                    vSearchResult.meCont == cVP.nCont.TextSep, true);
            }
            else vCurEntry.SetFocus(true);
        }

        /// <summary> MetaChar-Anzahl darstellen </summary>
        public void ShowCurVocTreatMetaChars(cRtfControl xRtfControl,
            ref int rkSelStart, ref int riSelLength)
        {
            // Shifts a selection measured without meta characters to control positions: each meta
            // position at or before the start moves the start by one, each one inside the
            // selection widens it. With meta at 2 and 6, start 4 and length 3, position 2 moves
            // the start to 5; 6 lies inside 5..7, so the length becomes 4.
            cRtfUI oRtf = new cRtfUI();
            oRtf.FromControl(xRtfControl, mVF.Stys);
            if (gV.StrHasContent(oRtf.msMeta))
            {
                for (int i = 0; i < oRtf.msMeta.Length; ++i)
                {
                    // A zero in the meta string means no meta character at that position.
                    if (oRtf.msMeta[i] == 0) continue;
                    if (i <= rkSelStart)
                    {
                        rkSelStart++;
                    }
                    else
                    {
                        if (i >= rkSelStart + riSelLength) break;
                        riSelLength++;
                    }
                }
            }
            oRtf.Dispose();
        }

        /// <summary>
        /// Verarbeitung Keydown-Tastatur-Navigation
        /// </summary>
        /// <param name="vjPart"> Teil (0 oder 1)</param>
        /// <param name="veKey"></param>
        /// <param name="vbFromSep"> für Shift</param>
        /// <param name="vdelProvokeValidation"> wird aufgerufen, bevor der Fokus geaendert wird </param>
        /// <returns> true wenn behandelt </returns>
        public bool VokMainOrSepKeyDown2(int vjPart, nVokKey veKey, bool vbFromSep,
            ProvokeValidation vdelProvokeValidation)
        {
            // Control+Enter and Shift+Control+Enter jump to the first additional or first media
            // element and count as handled even without a target.
            cCurEntry oce = mCurEntries[vjPart];

            if (veKey == nVokKey.ControlEnter)
            {
                cVAddElem oadd = oce.FirstVAddElem;
                if (oadd != null)
                {
                    vdelProvokeValidation();
                    oce.SetFocus(oadd, vbFromSep, true);
                }
                return true;
            }
            else if (veKey == nVokKey.ShiftControlEnter)
            {
                cVMedElem omed = oce.FirstVMedElem;
                if (omed != null)
                {
                    vdelProvokeValidation();
                    oce.SetFocus(omed, true);
                }
                return true;
            }

            cVLin olin2Next = null;
            cVLin olin = oce.Focus.CurLin;
            int kjPart2Next = vjPart;
            bool bfromSep = false;
            // Each line has a separator field before its text. Tab goes from a separator to the
            // same line's text and from text to the next line's separator; Shift+Tab goes back the
            // same way. Up and Down keep the field kind; with Control or no focused line they jump
            // to the first or last line.
            switch (veKey)
            {
                case nVokKey.Up:
                case nVokKey.ControlUp:
                    bfromSep = vbFromSep;
                    olin2Next = (veKey == nVokKey.ControlUp || olin == null) ? oce.VEntry.FirstVLin
                        : olin.PreviousVLin;
                    break;
                case nVokKey.Down:
                case nVokKey.ControlDown:
                    bfromSep = vbFromSep;
                    olin2Next = (veKey == nVokKey.ControlDown || olin == null)
                        ? oce.VEntry.LastVLin : olin.NextVLin;
                    break;
                case nVokKey.Tab:
                case nVokKey.ShiftTab:
                    // zu Sep
                    bfromSep = (!vbFromSep);
                    if (olin != null)
                    {
                        olin2Next = vbFromSep
                            ? (veKey == nVokKey.ShiftTab ? olin.PreviousVLin : olin)
                            : (veKey == nVokKey.ShiftTab ? olin : olin.NextVLin);
                    }
                    break;
                // Enter from text switches to the other part: into its last empty word line or
                // last phrase line, or with Shift into the first one. From a separator the key is
                // left to the caller.
                case nVokKey.Enter:
                case nVokKey.ShiftEnter:
                    // kein Sep, Wechsel in den anderen Teil
                    if (vbFromSep) return false;
                    bfromSep = false;
                    // Part 1 switches to 0, any other part to 1.
                    kjPart2Next = vjPart == 1 ? 0 : 1;
                    {
                        cVEntry oxdOther = mCurEntries[kjPart2Next].VEntry;
                        if (olin == null || olin.IsWrd)
                        {
                            olin2Next = (veKey == nVokKey.ShiftEnter) ? oxdOther.FirstVLinOfWrd : oxdOther.LastEmptyVLinOfWrd;
                        }
                        else
                        {
                            olin2Next = (veKey == nVokKey.ShiftEnter) ? oxdOther.FirstVLinOfPhr : oxdOther.LastVLinOfPhr();
                        }
                    }
                    break;
                default:
                    return false;
            }
            // Validation runs only when focus actually moves; a key with no target still counts as
            // handled.
            if (olin2Next != null)
            {
                vdelProvokeValidation();
                mCurEntries[kjPart2Next].SetFocus(olin2Next, bfromSep, true);
            }
            return true;
        }

        /// <summary>
        /// Keydown-Tastatur-Navigation in den Zusatzinformationen
        /// </summary>
        /// <param name="vjPart"> Teil (0 oder 1)</param>
        /// <param name="veKey"></param>
        /// <param name="vbFromSep"> für Shift</param>
        /// <param name="vdelProvokeValidation"> wird aufgerufen, bevor der Fokus geaendert wird </param>
        /// <returns> true wenn behandelt </returns>
        public bool AddMainOrSepKeyDown2(int vjPart, nAddKey veKey, bool vbFromSep,
            ProvokeValidation vdelProvokeValidation)
        {
            cCurEntry oce = mCurEntries[vjPart];

            // Control+Enter goes to the first media element; Enter from text returns focus to the
            // current word or phrase line.
            if (veKey == nAddKey.ControlEnter)
            {
                cVMedElem omed = oce.FirstVMedElem;
                if (omed != null)
                {
                    vdelProvokeValidation();
                    oce.SetFocus(omed, true);
                }
                return true;
            }
            else if (veKey == nAddKey.Enter)
            {
                if (vbFromSep) return false;
                cVLin olin = oce.Focus.CurLin;
                if (olin != null)
                {
                    vdelProvokeValidation();
                    oce.SetFocus(olin, vbFromSep, true);
                }
                return true;
            }

            cVAddElem oAdd2Next = null;
            cVAddElem oAdd = oce.Focus.CurAddElem;
            bool bfromSep = false;
            switch (veKey)
            {
                case nAddKey.Up:
                case nAddKey.ControlUp:
                    bfromSep = vbFromSep;
                    oAdd2Next = (veKey == nAddKey.ControlUp || oAdd == null) ? oce.FirstVAddElem
                        : oce.PreviousVAddElem;
                    break;
                case nAddKey.Down:
                case nAddKey.ControlDown:
                    bfromSep = vbFromSep;
                    oAdd2Next = (veKey == nAddKey.ControlDown || oAdd == null) ? oce.LastVAddElem
                        : oce.NextVAddElem;
                    break;
                // Tab order mirrors the word lines: separator, text, next separator; Shift+Tab
                // runs backward.
                case nAddKey.Tab:
                case nAddKey.ShiftTab:
                    // zu Sep
                    if (vbFromSep)
                    {
                        bfromSep = false;
                        if (oAdd != null) oAdd2Next = veKey == nAddKey.ShiftTab ? oce.PreviousVAddElem : oAdd;
                    }
                    else
                    {
                        bfromSep = true;
                        if (oAdd != null) oAdd2Next = veKey == nAddKey.ShiftTab ? oAdd : oce.NextVAddElem;
                    }
                    break;
                default:
                    return false;
            }
            if (oAdd2Next != null)
            {
                vdelProvokeValidation();
                oce.SetFocus(oAdd2Next, bfromSep, true);
            }
            return true;
        }

        /// <summary>
        /// Eintrag des Teils speichern und ggf. Punkte vergeben
        /// Liefert False wenn nicht gespeichert
        /// </summary>
        public bool SaveEntry2(int vjPart, int viCurVocID,
            bool vbBlankLines, bool vbAutoComma, SelectionCountChanged vdelSelectionCountChanged)
        {
            try
            {
                // Refuses when no entry is shown, the grid is not bound or the selection is empty.
                // The new text is compared with the stored one as strings, and auto commas apply
                // only in blank-line mode.
                if (miActiveVocID < 0 || mVirtualDgvVoc == null || mSelection.IsEmpty) return false;
                cVoc ovoc = mVF.VocOfID(viCurVocID);
                if (ovoc == null) return false;

                // The part index plus one is that part's file language.
                int ilang = vjPart + 1;
                string soldVEntry = ovoc.VEntry(ilang);
                string snewVEntry = mCurEntries[vjPart].VEntry.ToStringV(
                    vbBlankLines && vbAutoComma);
                bool bChanged = false;
                if (soldVEntry != snewVEntry)
                {
                    ovoc.SetVEntry(ilang, snewVEntry);
                    bChanged = true;
                }

                // Points need the flag from AddEntry or ShowCurVoc2, a real change and non-empty
                // new text; they scale with the difference in character count between old and new
                // text.
                if (mbGivePoints
                    && bChanged
                    && !cVData.EntryIsEmpty(snewVEntry)
                    )
                {
                    // The old text is parsed only to count its characters and is disposed right
                    // after.
                    cVEntry entryExist = new cVEntry(ilang, soldVEntry);
                    int prevCharCount = entryExist.CharCount;
                    entryExist.Dispose();
                    // Anzahl Zeichenunterschiede
                    int deltaCharCountAbs = Math.Abs(mCurEntries[vjPart].VEntry.CharCount - prevCharCount);

                    int ikreditPts;
                    if (mbGiveVoc)
                    {
                        // 10 bis 50 Punkte fuer einen neuen Eintrag
                        ++mSession.mUser.miEditVoc;
                        // A difference of 100 characters gives 10 + 0.2 × 100 = 30 points. The
                        // flag is cleared so later saves of this entry use the smaller award.
                        ikreditPts =
                            gV.MinMaxInt(
                                Convert.ToInt32(10.0 +
                                                0.2 * deltaCharCountAbs),
                                        10, 50);
                        mbGiveVoc = false;
                        
                    }
                    else
                    {
                        // 1 pro 5 Zeichenabweichungen, hoechstens 40
                        ikreditPts = gV.MinMaxInt(
                                Convert.ToInt32(0.2 * deltaCharCountAbs),
                                        0, 40);
                    }
                    // Convert.ToInt32 rounds to the nearest integer, so in the smaller award 23
                    // changed characters give 0.2 × 23 = 4.6, which becomes 5 points.
                    mSession.mUser.miEditPoints += ikreditPts;
                    // Increments the session counter once per login, the first time points are
                    // earned.
                    if (mSession.mUser.miSession == mSession.mUser.miSessionAtLogin)
                    {
                        ++mSession.mUser.miSession;
                    }
                }

                SaveShared(ovoc, bChanged, vdelSelectionCountChanged);
                ovoc.Update();
                return true;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
                return false;
            }
        }

        /// <summary>
        /// Common bookkeeping after an entry was written: creation time set once, change time and
        /// author updated on a change or when unset, a filter-sort item ensured, and the entry
        /// added to the selection if missing. With vbInsert it is placed at the given position,
        /// otherwise appended; the delegate runs only when the selection grew.
        /// </summary>
        private void SaveShared(cVoc vVoc, bool vbChanged,
            SelectionCountChanged vdelSelectionCountChanged, bool vbInsert = false, int vjCurVocPos = -1)
        {
            // A time at or before gV.DtmMinValue counts as unset.
            if (vVoc.mtCreated <= gV.DtmMinValue) vVoc.mtCreated = DateTime.Now;
            if (vbChanged || vVoc.mtChanged <= gV.DtmMinValue)
            {
                vVoc.mtChanged = DateTime.Now;
                if (mVF.mbEnterAuthor) mVF.AuthorAdd(vVoc, mSession.mUser.Shortcut);
            }

            // Filter-Entry zum aktuellen Voc bilden
            int ivocid = vVoc.ID;
            cFilterSort ofsAct = mAct.mFilterSorts.ItemOfVocID(ivocid, true);
            // A Sort of 0 marks a fresh item: it is set to pass the filter and to sort by its voc
            // ID.
            if (ofsAct.Sort == 0)
            {
                ofsAct.Filter = true;
                ofsAct.Sort = ivocid;
            }

            if (!mSelection.ContainsVocID(ivocid))
            {
                // In die Auswahl aufnehmen
                if (vbInsert)
                    mSelection.Insert(vjCurVocPos, vVoc);
                else
                    mSelection.Add(vVoc);
                vdelSelectionCountChanged();
            }
        }

        /// <summary>
        /// Maps a click into preview coordinates: x minus the inset, y plus the current scroll top
        /// minus the inset. With insets 10 and 8, top 100 and a click at (50, 20), the preview
        /// point is (40, 112).
        /// </summary>
        public void PicView_MouseDown(int vjPart, int viX, int viY, bool vbShiftPressed)
        {
            int iclientx = viX - mVPLayoutArgs.miInsetX_Px;
            int iTop = mVPs[vjPart].miCurTop - mVPLayoutArgs.miInsetY_Px;
            int iclienty = viY + iTop;

            #region Medien oder Infos abspielen
            // Two passes: first a hit on text, then on a symbol. The first pass that plays or
            // finds something ends the handling, and AudioAll plays the part's first audio.
            for (int ielem = 1; ielem <= 2; ielem++)
            {
                var ecs = ielem == 1
                    ? cMedia.nCheckFor.Text
                    : cMedia.nCheckFor.Symbol;

                switch (cMedia.PlayMediaOrInfo(mSession, mAct, mVF,
                    mVPs[vjPart], vjPart + 1,
                    iclientx, iclienty, true, vbShiftPressed,
                    ecs, null, null, cHalf.nControls.None, null))
                {
                    case cMedia.nResult.None:
                        continue;

                    case cMedia.nResult.MediaPlayed:
                    case cMedia.nResult.SymbolInf:
                    case cMedia.nResult.SymbolPhr:
                        return;

                    case cMedia.nResult.AudioAll:
                        cMedia.PlayFirstMx3(mSession, mAct, mVF, mVPs[vjPart], vjPart + 1,
                            gM.nCT.QU, "", "", true, true, false, gM.nAbfCont.Translation, true,
                            null, null, cHalf.nControls.None, null, gV.nTriState.UseDefault, false, null);
                        return;
                }
            }
            #endregion
        }

        public void PicView_MouseMove(int vjPart, int viX, int viY)
        {
            mVDisps[vjPart].SetCursor(viX, viY, false, false);
        }

        public void PicView_Paint(int vjPart, cGraphicsUI vGraphics)
        {
            // Skipped while the display's AllowPaint is false; RefreshView2 sets it to true.
            if (!mVDisps[vjPart].AllowPaint) return;
            cVDispUI ovdq = mVDisps[vjPart];
            // Paints the whole preview into the display's client area with its layout, scale 1 and
            // the display's background color.
            cVPPaintArgs oargs = new cVPPaintArgs(mVPs[vjPart],
                gM.nCT.QU,
                false,
                vGraphics, 0, 0, ovdq.LayoutArgs,
                cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible,
                ovdq.ClientSize.Width, ovdq.ClientSize.Height, true,
                "",
                "",
                false, false,
                false,
                true,
                1f, ovdq.BackColor, null, -1);
            ovdq.Paint(oargs);
        }

        public void VscView_ValueChanged(int vjPart)
        {
            // Scrolling only needs a repaint; the layout is kept.
            mVDisps[vjPart].Invalidate();
        }

        /// <returns> index in filter or not found</returns>
        public int MmuBookNext(int vjRowIndexStart)
        {
            // Cycles forward from the row after the start, wrapping to 0, until a row whose
            // filter-sort item is bookmarked. Reaching the start again shows a message and returns
            // the start, so the start row itself is never found; any exception also returns the
            // start. With 5 rows, start 3 and a bookmark on row 1, rows 4, 0, 1 are tried and 1 is
            // returned.
            try
            {
                int ikpos = vjRowIndexStart;
                do
                {
                    ++ikpos;
                    if (ikpos >= mSelection.Count) ikpos = 0;

                    #region Keine endlose Schleife, wenn kein weiterer Eintrag mit Lesezeichen vorhanden
                    if (ikpos == vjRowIndexStart)
                    {
                        mUI.MsgBoxWithProgramTitle(
                            mUI.Res(754, "Es konnte kein weiterer Eintrag mit Lesezeichen gefunden werden!")
                        , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        return vjRowIndexStart;
                    }
                    #endregion

				} while (mAct.mFilterSorts.ItemOfVocID(mSelection.mItems[ikpos].miVocID, false)?.Bookmark != true);
                return ikpos;
            }
            catch { }
            return vjRowIndexStart;
        }

        /// <returns> index in filter or not found</returns>
        public int MmuBookPrev(int vjRowIndexStart)
        {
            // Backward twin of MmuBookNext, wrapping from row 0 to the last row.
            try
            {
                int ikpos = vjRowIndexStart;
                do
                {
                    --ikpos;
                    if (ikpos < 0) ikpos = mSelection.Count - 1;

                    #region Keine endlose Schleife, wenn kein weiterer Eintrag mit Lesezeichen vorhanden
                    if (ikpos == vjRowIndexStart)
                    {
                        mUI.MsgBoxWithProgramTitle(
                            mUI.Res(755, "Es konnte kein weiterer Eintrag mit Lesezeichen gefunden werden!")
                            , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        return vjRowIndexStart;
                    }
                    #endregion

				} while (mAct.mFilterSorts.ItemOfVocID(mSelection.mItems[ikpos].miVocID, false)?.Bookmark != true);
                return ikpos;
            }
            catch { }
            return vjRowIndexStart;
        }

        public bool SetBookOfVocID(int viVocID, bool vbValue, bool vbIsCurRow)
        {
            // Returns true only when the bookmark actually changed; the session's bookmark ID
            // follows only for the current row while the bookmark button is visible.
            if (!mVF.VocExists(viVocID))
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return false;
            }

            cFilterSort ofsAct = mAct.mFilterSorts.ItemOfVocID(viVocID, true);
            if (ofsAct.Bookmark == vbValue) return false;
            ofsAct.Bookmark = vbValue;
            if (vbIsCurRow && mShowArgs.muFrame.CmdBookVisible)
            {
                mSession.BookVocID = viVocID;
            }
            return true;
        }

        public void PicSpecialChar_Paint(Graphics g)
        {
            if (mSpecialChar != null)
            {
                mSpecialChar.Paint(g, mVF.Stys, mSession.mColors);
            }
        }

        public float DisplayFontSize(float vfDisplaySizeFac)
        {
            // The first style's size is scaled by the factor and 0.9 and bounded to 6..48; factor
            // 1 and size 12 give 10.8.
            return gV.MinMaxSng(vfDisplaySizeFac * mVF.Stys.mSty[0].mfSize * 0.9f,
                6f, 48f);
        }

        /// <summary>
        /// False when no bar exists or it holds no characters after being filled from the file.
        /// </summary>
        public bool InitSpecialChar()
        {
            if (mSpecialChar == null) return false;
            mSpecialChar.Initialize(mVF);
            return !mSpecialChar.IsEmpty;
        }

        public cCurEntry InsertSpecialChar2(cSpecialChar vChar)
        {
            // Checks that a line is focused and returns its entry to the caller; otherwise plays
            // the error sound and returns null.
            cCurEntry oce = cCurEntry.mFocEntry;
            if (oce == null || oce.Focus.CurLin == null)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return null;
            }
            return oce;
        }

		public string[] CatItems(string sFieldName)
		{
			// The first list item is a caption, so category item i appears at list index i + 1;
			// GetRefTextAndCatNameList subtracts 1 when mapping back.
			if (String.IsNullOrEmpty(sFieldName))  return null;

			cCat ocat = mVF.Cat(sFieldName);
			if (ocat == null) return null;

			List<string> ol = new List<string>(ocat.ItemCount);
			ol.Add(gV.Tx(mUI.Res(10019, "(~1 hinzufügen oder entfernen:)"), cVFFieldUI.GetCaption(gM.nFT.CatRef, sFieldName,
				cVFFieldUI.nContext.Edit, mUI)));
			foreach (cCatItem oci in ocat.Items)
			{
				ol.Add(oci.ScopeTextAndName);
			}
			return ol.ToArray();
		}

		/// <returns> VokID -1: Fehler </returns>
		public int AddEntry(bool vbCopyCurEntry, bool vbCopyCurCat,
            bool vbInsert, SelectionCountChanged vdelSelectionCountChanged, int vjCurVocPos = -1)
        {
            int ivocid = -1;
            try
            {
                // Returns -1 when another entry is not allowed or when anything throws.
                if (!gM.mAccess.AllowsNewEntry(mVF.VocCount, true, mUI)) return ivocid;

                cVoc ovoc = mVF.NewVoc();
                // New entries start with empty text in each language's default word style.
                ovoc.SetVEntries(
                    cVData.EmptyEntryText(
                        mVF.DefStySC(1, gM.nDefStyContext.Wrd)),
                    cVData.EmptyEntryText(
                        mVF.DefStySC(2, gM.nDefStyContext.Wrd)));

                int ivocInd = -1;
                int jselPos = -1;
                // Copying or inserting needs a shown entry with an ID above 0. Inserting places
                // the new entry at the shown entry's file index and the given selection position,
                // so it lands before it; with a copy both move one further, so the copy follows
                // the original.
                if ((vbCopyCurEntry || vbCopyCurCat || vbInsert) && miActiveVocID > 0)
                {
                    cVoc ovocOrg = mVF.VocOfID(miActiveVocID);
                    if (ovocOrg != null)
                    {
                        if (vbInsert)
                        {
                            jselPos = vjCurVocPos;
                            ivocInd = ovocOrg.IndexInVocs;
                            if (vbCopyCurEntry)
                            {
                                jselPos++;
                                ivocInd++;
                            }
                        }
                        if (vbCopyCurEntry)
                        {
                            // A copy replaces the empty texts with both parts of the original.
                            ovoc.SetVEntries(ovocOrg.VEntry1, ovocOrg.VEntry2);
                        }
                        if (vbCopyCurEntry || vbCopyCurCat)
                        {
                            // Copying takes over every category reference of the original.
                            foreach (cCat ocat in mVF.Cats)
                            {
                                ovoc.SetRef(ocat.msName, ovocOrg.RefTextInternal(ocat.msName));
                            }
                        }
                    }
                }

                // SaveShared runs before AddVoc, so the selection holds the entry before the file
                // does.
                SaveShared(ovoc, true, vdelSelectionCountChanged, vbInsert, jselPos);
                mVF.AddVoc(ovoc, ivocInd);
                mSession.ShowStatus();
                // Both flags make the first changed save of the new entry earn new-entry points.
                mbGivePoints = true;

                mbGiveVoc = true;
                ivocid = ovoc.ID;
            }
            catch
            {
                ivocid = -1;
            }
            return ivocid;
        }

        public void MmuZInsertEntry(int vjRowIndex, int vjColIndex)
        {
            ClearActiveVocId();
            // Adds a blank entry at the given file index and rebuilds the selection from the whole
            // file.
            cVoc ovoc = mVF.NewVoc();
            mVF.AddVoc(ovoc, vjRowIndex);
            mSelection.GetFromVF(mVF, null);
        }
        public void DictPre2()
        {
            // Same preparation as MmuCatEdit before another window opens: nothing shown, user data
            // saved, media stopped.
            ClearActiveVocId();
            mSession.SaveUser();

			cMedia.StopAudio();
			cMediaForm.StopVideo();
        }

        public uMedia.cShowArgs MediaImport2(int vjPart, int vjISelection)
        {
			cCurEntry oce = mCurEntries[vjPart];

            // Passes the signature of the focused media list; in blank-line mode on a phrase line
            // its line index is lowered by one. The media type defaults to audio unless a media
            // element is focused.
            cVMedsSignature vmedssig = null;
            if (oce.Focus != null && oce.Focus.CurMeds != null)
            {
            	vmedssig = oce.Focus.CurMeds.Signature;
            	if (
                    oce.VEntry.mbBlankLines
                    && oce.Focus.CurLin.IsPhr
                    ) vmedssig.mjIVLin--;
            }
            else
            {
                vmedssig = null;
            }

            gM.nMT nmt = gM.nMT.Aud;
            if (oce.Focus != null && oce.Focus.CurMedElem != null)
            {
                nmt = oce.Focus.CurMedElem.ParentMedType.Type;
            }

			cMedia.StopAudio();
			cMediaForm.StopVideo();

			// The media dialog gets the act, the selection, the selected row, the language and the
			// signature.
			return new uMedia.cShowArgs(
    			mAct, mSelection, vjISelection,
    			vjPart + 1, vmedssig,
            nmt);
        }

        public void PrepareOptionsSet(bool vbOnlyChkForLoad)
        {
            // Layout insets and alignment are always refreshed; the scale is recomputed only when
            // the call is not just a load check.
            mVPLayoutArgs.SetInsetEdit();
            mVPLayoutArgs.SetAlignmentEdit(mVF.Stys.GetParaFact(cStys.nParaFactType.Edit));

            if (!vbOnlyChkForLoad)
            {
                mVPLayoutScale.CalcExpEdit(mVF, mSession.mWinOpt.mEditOpt);
            }
        }

        /// <summary> null wenn Fehler </summary>
        public string GetRefTextForDisplay(int viVocID, string vsTableName)
        {
            // Null for an empty table name or an unknown entry.
            if (string.IsNullOrEmpty(vsTableName)) return null;
            cVoc ovoc = mVF.VocOfID(viVocID);
            return ovoc == null ? null : ovoc.RefTextForDisplayEditAndExport(vsTableName);
        }

        /// <summary> null wenn Fehler </summary>
        public string GetRefTextAndCatNameList(int viVocID, string vsTableName, int vjSelIndex,
            SelectionCountChanged vdelSelectionCountChanged)
        {
            // Toggles one category item in the entry's references: vjSelIndex is the list index
            // from CatItems, so 1 is the first item. The reference is removed if present,
            // otherwise added; the entry is then updated and saved, and the new display text
            // returned.
            cVoc ovoc = mVF.VocOfID(viVocID);
            if (ovoc == null) return null;

            if (string.IsNullOrEmpty(vsTableName)) return null;
            cCat ocat = mVF.Cat(vsTableName);
            if (ocat == null) return null;

            cCatItem oci = ocat[vjSelIndex - 1];
            if (oci == null) return null;
            cCatRef orefObj = ovoc.RefObj(vsTableName);
            if (orefObj == null) return null;
            string sval = oci.SuggestedRef;
            if (orefObj.Contains(sval))
            {
                orefObj.RemoveRefBitIfExists(sval);
            }
            else
            {
                orefObj.AddRefBitIfNew(sval);
            }

            ovoc.Update();
            SaveShared(ovoc, true, vdelSelectionCountChanged);
            return ovoc.RefTextAndCatNameList(vsTableName);
        }

        /// <returns> Null-Fehler </returns>
        public string TransformCatRefText(
            int viVocID, string sTableName, int vjICbo, string vsText,
            SelectionCountChanged vdelSelectionCountChanged)
        {
            cVoc ovoc = mVF.VocOfID(viVocID);
            if (ovoc == null) return null;

            bool bChanged = false;
            // Strips the appended name list from the edited text and stores the result only if it
            // differs; SaveShared runs in either case with the change flag.
            string sNew = cVoc.RemoveCatNameList(vsText);
            if (ovoc.RefTextForDisplayEditAndExport(sTableName) != sNew)
            {
                ovoc.SetRef(sTableName, sNew);
                bChanged = true;
            }
            SaveShared(ovoc, bChanged, vdelSelectionCountChanged);
            return ovoc.RefTextAndCatNameList(sTableName);
        }

        public cVFFieldList SetEditVoc
        {
            get
            {
                // Falls back from the act's field list to the file's set list and then to the
                // file's allowed list, each time only when the previous one is empty.
                cVFFieldList ovfl = mAct.mOpt.mFieldListsSet.mEditVoc;
                if (ovfl.IsEmpty)
                {
                    ovfl = mVF.mFieldListsSet.mEditVoc;
                    if (ovfl.IsEmpty)
                    {
                        ovfl = mVF.mFieldListsAllow.mEditVoc;
                    }
                }
                return ovfl;
            }
        }

        public void GetAndSortSelection(bool vbApplyFilter)
        {
            // The selection is rebuilt from the filter or from the whole file, then sorted by user
            // order or by the act's sort fields.
            if (vbApplyFilter)
                mSelection.GetFromFilter(mVF, mAct);
            else
                mSelection.GetFromVF(mVF, null);

            if (mAct.mOpt.mEdit.mbSortByUserOrder)
                mSelection.SortByUserOrder(mAct, false);
            else
                mSelection.Sort(mVF, mAct, mSession.mUser.mTrainResults,
                    mAct.mOpt.mFieldListsSet.mSort, mUI, true);
        }
        public void SetVirtualDgvVoc(cVirtualDgvVoc vNewVirtualDgvVoc)
        {
            // Replaced by the form when the grid columns change; the DgvVoc handlers check it for
            // null.
            mVirtualDgvVoc = vNewVirtualDgvVoc;
        }

        public void SetVirtualDgvCat(int vjTable, cVirtualDgvCat vNewVirtualDgvCat)
        {
            mVirtualDgvCats[vjTable] = vNewVirtualDgvCat;
        }

        public cVFFieldUI[] CatFieldUIs
        {
            get
            {
                List<cVFFieldUI> l = new List<cVFFieldUI>();
                foreach (cCat ocat in mVF.Cats)
                {
                    // One category reference field per category table, in the file's order.
                    l.Add(new cVFFieldUI(new cVFField(ocat.TableName, gM.nFT.CatRef, false),
                        cVFFieldUI.nContext.CatList, mUI, mVF));
                }
                return l.ToArray();
            }
        }

        public void SetVirtualDgvCats(List<cVirtualDgvCat> xNewVirtualDgvCats)
        {
            // Copies up to miDGV_CAT_COUNT grids; slots beyond the list's count keep their
            // previous value.
            for (int ij = 0; ij <= miDGV_CAT_COUNT-1; ++ij)
            {
                if (ij < xNewVirtualDgvCats.Count)
                    mVirtualDgvCats[ij] = xNewVirtualDgvCats[ij];
            }
        }

        public void MediaPlay()
        {
            cCurEntry oce = cCurEntry.mFocEntry;
            if (oce == null) return;
            // Needs focus in a media list and on one of its elements; each missing piece shows a
            // message.
            cVMeds omedia = oce.Focus.CurMeds;
            if (omedia == null)
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(769, "Bitte klicken Sie in eines der Felder unter Media, um deutlich zu machen, welche Media-Datei Sie hören oder ansehen möchten!")
                , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            cVMedElem omedi = oce.Focus.CurMedElem;
            gM.nMTView nview = gM.nMTView.Aud;
            if (omedi != null)
            {
                nview = gM.MedTypeViewOfMedType(omedi.ParentMedType.Type);
            }
            else
            {
                mUI.MsgBoxWithProgramTitle(
                    mUI.Res(770, "Dieser Text ist mit keiner Media-Datei dieses Typs verknüpft!")
                , MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            // All four views are played the same way; other view values do nothing.
            switch (nview)
            {
                case gM.nMTView.Aud:
                case gM.nMTView.Pic:
                case gM.nMTView.Vid:
                case gM.nMTView.Txt:
                    cMedia.PlayCall(mSession, mAct, mVF, null,
                        cCurEntry.FocLang, gM.nCT.Irrelevant,
                        nview, omedia,
                        true, true, false,
                        null, null, cHalf.nControls.None, null, null);
                    break;
            }
        }

        public DialogResult ConfirmSaveChangesOnEndProgram()
        {
            // Button3, Cancel, is the default.
            return gM.OS.MsgBox(mUI.Res(1776, "Möchten Sie die Änderungen an der V+datei speichern?"), mUI.Res(1777, "Programm beenden"),
                MessageBoxButtons.YesNoCancel,
            MessageBoxDefaultButton.Button3);
        }

        public bool ConfirmDiscardAllChanges()
        {
            // The reference time is the snapshot's save time when a snapshot exists, else the last
            // save. The text shows only a time for today, a date plus time otherwise, and the
            // elapsed duration.
            DateTime dtLastChange = gV.StrHasContent(msDiscardChangesPth) ? mtDiscardChangesState : mtLastSaveVF;
            double fsecds = DateTime.Now.Subtract(dtLastChange).TotalSeconds;
			string sTime = dtLastChange.ToLongTimeString();
			string sWhen = dtLastChange.Date == DateTime.Now.Date
				? gV.Tx(mUI.Res(10537, "um ~1 Uhr"), sTime)
				: gV.Tx(mUI.Res(10538, "am ~1 um ~2 Uhr"), gV.CultStr(dtLastChange, false), sTime);
			string ss = gV.Tx(mUI.Res(10539, "Warnung: Mit dieser Funktion gehen alle Eingaben und Änderungen verloren, die Sie seit dem Aufrufen der V+eingabe ~1{{Zeitpunkt}} (vor ~2{{Zeitdauer}}) an der V+datei vorgenommen haben."),
				sWhen, gV.CultDuration(fsecds, mUI));
            // Mentions entry counts only when they differ from the count at the discard point.
            if (miVocCountAtDiscardChanges != mVF.VocCount)
            {
				ss += " " + gV.Tx(mUI.Res(10540, "Die V+datei enthält dann wieder ~1 V+einträge (aktuell ~2 V+einträge)."),
					gV.CultStr(miVocCountAtDiscardChanges),
					gV.CultStr(mVF.VocCount)
                );
            }
            ss += "\r\n\r\n" + mUI.Res(772, "Sind Sie sicher, dass Sie alle Eingaben und Änderungen verwerfen möchten?");
            return gM.OS.MsgBox(ss, mUI.Res(10541, "Warnung: Alle Änderungen verwerfen?")
                , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button3) == DialogResult.Yes;
        }

        public void MayDeleteEmptyEntries()
        {
            try
            {
                // Errors while deleting are reported, and user data is saved either way.
                if (mSession.mWinOpt.mEditOpt.mbDelEmptyEntries)
                {
                    mVF.DeleteEmptyEntries(1);
                    mSession.ShowStatus();
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
            mSession.SaveUser();
        }

        public gM.nVFOpenError CloseForm2(bool vbSaveChanges,
            Vok.Core.Frame.cFrameAction vNextAction = null, bool vbEndProgram = false)
        {
			// Stops media and drops the previews first, then either saves or discards.
			cMedia.StopAudio();
			cMediaForm.StopVideo();

			mSession.Forms.MedShow.Clear();
            mEditNotesShowArgs = null;
			ClearVP();
            // Saving path: options always, the file only with write access; the snapshot file is
            // deleted because the saved state is now final, and wiki files may offer an upload.
            // The result of SetReadAccess is returned.
            if (vbSaveChanges)
            {
                // Status sichern
                mAct.SaveVFOpt(mUI, true);
                if (mVF.HasWriteAccess)
                {
                    SaveVF();
                }
                else
                {
                    gM.UnexpectedCase(cUI.NoRes("Kein Schreibzugriff!"));
                }

                if (gV.StrHasContent(msDiscardChangesPth))
				{
					if (gIO.FileExists(msDiscardChangesPth)) gIO.SecureKill(msDiscardChangesPth);
					msDiscardChangesPth = "";
				}

                if (mVF.IsWikiFile)
                {
                    if (mSession.mShow.WikiUpload(mAct) && cWikiRefs.Download(mSession, true))
                    {
                        mSession.W.ShowWWikiUpload(new
                            uWikiUpload.cShowArgs(mAct, false));
                    }
                }

                return mVF.SetReadAccess();
            }
			else
			{
				// Discard path: SetReadAccess is called first. With a snapshot, the current file
				// is moved to a new timestamped name, the snapshot is moved back over the file,
				// and on success the moved file is deleted; on failure the user gets the snapshot
				// path. Either way the act is reloaded from disk, dropping the in-memory changes.
				mVF.SetReadAccess();
                if (gV.StrHasContent(msDiscardChangesPth))
                {
                    string s = AutoSaveTempFile(mAct, DateTime.Now);
                    bool ok = false;
                    if (gIO.SecureMoveFile(mAct.Pth, s, false) == 0
                        && gIO.SecureMoveFile(msDiscardChangesPth, mAct.Pth, true) == 0)
                    {
                        msDiscardChangesPth = "";
						gIO.SecureKill(s);
                        ok = true;
                    }
                    if (!ok)
                    {
                        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(10542,
    "Fehler beim Zurückkopieren des alten Speicherstandes. Der alte Speicherstand befindet sich unter '~1'.")
                            , msDiscardChangesPth), MessageBoxButtons.OK
                            , MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    }
                    return mAct.Reload(mSession, false, false);
                }
                else
                {
                    return mAct.Reload(mSession, false, false);
                }
			}
        }

        /// <summary>
        /// Returns to the frame, then drops the per-show references; PrepareShow must run again
        /// before the next use.
        /// </summary>
        public void EndShow(bool vbOpenError, bool vbEndProgram)
        {
            mShowArgs.muFrame.ReturnFromEdit(vbOpenError, mAct, vbEndProgram);
            mShowArgs = null;
            mAct = null;
            mVF = null;
        }

        /// <summary>
        /// New preview objects for each part, linked to their displays; callers configure them
        /// through InitializeVP.
        /// </summary>
        private void ClearVP()
        {
            for (int ipart = mjPART1; ipart <= mjPART2; ipart++)
            {
                mVPs[ipart] = new cVP();
                mVDisps[ipart].VP = mVPs[ipart];
            }
        }

        public cFillEditTableResult FillEditTable2(cFillTableRange vRange)
        {
            // ID, entry text, caption and base sort columns cannot be filled. For other columns
            // the source row's value is read once and written to every other selected row with a
            // non-negative ID that differs from the source.
            string sref = vRange.msColumnName;
            gM.nFT neFT = mVirtualDgvVoc.ColumnOfName(sref).FieldType;
            switch (neFT)
            {
                case gM.nFT.VocID:
                case gM.nFT.VocEntry1:
                case gM.nFT.VocEntry2:
                case gM.nFT.VocCapt1:
                case gM.nFT.VocCapt2:
                case gM.nFT.VocBaseSort:
                    return new cFillEditTableResult(cFillEditTableResult.nType.MethodUnavailable);
                default:
                    int ivocidSrc = mSelection.mItems[vRange.SourceRow].miVocID;
                    if (ivocidSrc <= 0) return new cFillEditTableResult(cFillEditTableResult.nType.SourceVocUnknown);

                    // einmal lesen, n-fach schreiben
                    object refVal = mVirtualDgvVoc.GetColumnValue(sref, mVF, mAct, mSession.mUser.mTrainResults,
                        ivocidSrc, mSession.mGraphStyleTut, true, mUI);

                    foreach (int jrow in vRange.mRowIndices)
                    {
                        int ivocidCur = mSelection.mItems[jrow].miVocID;
                        if (!(ivocidCur < 0 || ivocidCur == ivocidSrc))
                        {
                            mVirtualDgvVoc.SetColumnValue(sref, mVF, mAct, mSession.mUser.mTrainResults,
                                ivocidCur,
                                mSession.mGraphStyleTut, refVal, mUI);
                        }
                    }

                    // Result and age columns and the two OLD columns ask for whole-row redraws;
                    // every other column only for its cells.
                    return
                        (neFT == gM.nFT.ResultsLastLearned
                        || neFT == gM.nFT.ResultsAge
                        || neFT == gM.nFT.OLD_SelRef
                        || neFT == gM.nFT.OLD_RefCont) ?
                        new cFillEditTableResult(cFillEditTableResult.nType.InvalidateRows, refVal)
                    : new cFillEditTableResult(cFillEditTableResult.nType.InvalidateCells, refVal);
            }
        }

        /// <summary>
        /// True when the edit media controls are hidden in this view.
        /// </summary>
        public bool UseStudio { get { return !mSession.mShow.Edit_MedControls; } }


		public cSpecialChar SpecialCharOfIndex(int viIndex, bool vbToUpper)
		{
			if (mSpecialChar != null)
			{
				return mSpecialChar.CharOfIndex(viIndex, vbToUpper);
			}
			return null;
		}

        public void MmuWikiTextToClipboard()
        {
            if (gV.Confirm(false))
            {
                cWikiOpt owiki = new cWikiOpt(false, false, null);
                cWikiExportOpt oexp = new cWikiExportOpt(mVF);
                // Page names use the target group's ISO language, the act's folder and the file
                // name; the export text is put on the clipboard.
                cWikiPageNames opag = new cWikiPageNames(mVF.TargetGroup.IsoLang, mAct.Folder,
                    mAct.FileWithoutSuffix(false));
                gM.OS.ClipboardSetText(cWiki.Export(
                    mSession, mAct,
                    mAct.FileWithoutSuffix(false),
                    mAct.mVF, owiki,
                oexp, false, opag, null));
            }
        }

        public cSelection GetVocIdSortedSelection()
        {
            // A separate selection over the whole file, sorted by voc ID; the shown selection is
            // untouched.
            cSelection oallIds = new cSelection(mVF);
            oallIds.SortByVocID(false);
            return oallIds;
        }

        public void MmuGapGuessing(string vsTable)
        {
            cZEdit.GapGuessing(mSession, mAct, vsTable);
        }

        public void MmuGapImport()
        {
            if (gV.Confirm(false))
            {
                cZEdit.GapImport(mAct, mUI);
            }
        }

        public void MmuTrim()
        {
            if (gV.Confirm(false))
            {
                mAct.mVF.TrimVEntries_DEV(mUI);
            }
        }

        public void MmuSplitVLins(bool vbApplyFilter)
        {
            if (gV.Confirm(true)) return;
            // With the filter on, the user picks the filtered selection (Yes) or the whole file
            // (No); Cancel stops.
            cSelection oall = new cSelection();
            if (vbApplyFilter)
            {
                switch (mUI.MsgBoxWithProgramTitle(
                    cUI.NoRes("Filter verwenden?")
                  , MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        oall.CopyFrom(mSelection);
                        break;
                    case DialogResult.No:
                        oall.GetFromVF(mVF, null);
                        break;
                }
            }
            else
            {
                oall.GetFromVF(mVF, null);
            }
            // The split works on the chosen copy, not on the shown selection.
            mAct.mVF.SplitVLins_DEV(oall);
        }

        public string MoveToNumInfo()
        {
            // The range shown spans the base sort numbers of file index 0 and of the last entry.
            return gV.Tx(mUI.Res(10020, "~1{{Nummer}} des V+eintrags (~2 bis ~3):")
            ,mUI.msBaseSortCaptDot,
                gV.CultStr(cVoc.BaseSortOfIndexInVocs(0)),
                gV.CultStr(cVoc.BaseSortOfIndexInVocs(mVF.VocCount - 1))
            );
        }

        /// <summary> -1 bei Fehler </summary>
        public int RowIndexOfBaseSort1(string vsNum, string vsMenuText)
        {
            // Parses a base sort number, maps it to a file index and then to a row of the
            // selection. A number that parses below 0 is invalid; a number with no entry and one
            // hidden by the filter get different messages. Returns the row, or -1.
            if (string.IsNullOrEmpty(vsNum)) return -1;

            int ibase1 = gV.CultInt(vsNum, -1);
            if (ibase1 < 0)
            {
                gM.OS.MsgBox(
                    gV.Tx(mUI.Res(9869, "Eingabe '~1' ungültig!"), vsNum),
                    vsMenuText, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }

            int iindInVocs = cVoc.IndexInVocsOfBaseSort(ibase1);
            cVoc ov = (iindInVocs >= 0 && iindInVocs < mVF.VocCount) ? mVF.VocOfIndex(iindInVocs) : null;
            int iindInSelection = ov == null ? -1 : mSelection.IndexOfVocID(ov.ID);
            if (iindInSelection < 0)
            {
                if (ov == null || !mVF.VocExists(ibase1))
                {
                    gM.OS.MsgBox(
                        gV.Tx(mUI.Res(10021, "Der V+eintrag ~1 ~2 existiert nicht!"), mUI.msBaseSortCaptDot, gV.CultStr(ibase1)), vsMenuText,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    gM.OS.MsgBox(
                        gV.Tx(mUI.Res(10022, "Der V+eintrag ~1 ~2 wird mit den aktuellen Filtereinstellungen nicht angezeigt. Bitte deaktivieren Sie ggf. die Option 'Filter anwenden'!"), mUI.msBaseSortCaptDot, gV.CultStr(ibase1)), vsMenuText,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                }
                return -1;
            }
            return iindInSelection;
        }

		public string MoveToPosInfo()
		{
            return gV.Tx(mUI.Res(9872, "Position (~1 bis ~2) in der aktuellen Sortierung:")
            , gV.CultStr(1), gV.CultStr(mSelection.Count) );
		}

		/// <summary> -1 bei Fehler </summary>
		public int RowIndexOfPos(string vsPos, string vsMenuText, bool vbApplyFilter)
		{
			// Positions are 1-based, so input '3' gives row 2. Out-of-range messages differ for
			// filtered and unfiltered display.
			if (string.IsNullOrEmpty(vsPos)) return -1;

			int ipos_1 = gV.CultInt(vsPos, -1);
			if (ipos_1 < 0)
			{
				gM.OS.MsgBox(
					gV.Tx(mUI.Res(9873, "Eingabe '~1' ungültig!"), vsPos),
                    vsMenuText, MessageBoxButtons.OK,
					MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				return -1;
			}
            int ijRowIndex = ipos_1 - 1;
			if (ijRowIndex < 0 || ijRowIndex >= mSelection.Count)
			{
				if (vbApplyFilter)
				{
					gM.OS.MsgBox(gV.Tx(mUI.Res(9874, "Mit den aktuellen Filtereinstellungen sind nur die Positionen ~1 bis ~2 erlaubt!"),
                        gV.CultStr(1), gV.CultStr(mSelection.Count)),
                        vsMenuText, MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				}
				else
				{
					gM.OS.MsgBox(gV.Tx(mUI.Res(9875, "Die Position muss zwischen ~1 und ~2 liegen!"),
                        gV.CultStr(1), gV.CultStr(mSelection.Count)),
                        vsMenuText, MessageBoxButtons.OK,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				}
				return -1;
			}
            return ijRowIndex;
		}
		#region DA
		public float DgvFontSize
        {
            get
            {
                // Maps the option index to point sizes 8, 10, 12, 14 and 18; -1, 0 and unknown
                // values give 8.
                switch (mSession.mWinOpt.mEditOpt.mhDbgFontSize)
                {
                    case -1:
                    case 0: return 8;
                    case 1: return 10;
                    case 2: return 12;
                    case 3: return 14;
                    case 4: return 18;
                    default: return 8;
                }
            }
        }


        /// <returns> true if any char found </returns>
        public bool SpecialCharInit()
        {
            // False when no bar exists or it holds no characters after being filled from the file.
            if (mSpecialChar == null) return false;
            mSpecialChar.Initialize(mVF);
            return !mSpecialChar.IsEmpty;
        }

        public string Title { get { return mUI.Res(750, "V+n{{vocabulary}} eingeben"); } }

        public void RemoveOldAudPho()
        {
            cZEdit.RemoveOldAudPho(mVF, mSelection, mUI);
        }


        /// <returns> bereinigter Text </returns>
        public static string RemoveCrLfAndDoubleSpaces(string vsText)
        {
            // Strips leading and trailing CR and LF, turns inner ones into spaces and collapses
            // runs of spaces. '\r\nA\r\nB  C\n' becomes 'A  B  C' after replacing and 'A B C'
            // after collapsing.
            if (string.IsNullOrEmpty(vsText)) return "";

            while (gV.StrBeginsWithB(vsText, '\r') || gV.StrBeginsWithB(vsText, '\n'))
            {
                vsText = vsText.Substring(1);
            }
            while (gV.StrEndsWithB(vsText, '\r') || gV.StrEndsWithB(vsText, '\n'))
            {
                vsText = vsText.Remove(vsText.Length - 1);
            }
            vsText = gV.SReplace(vsText, '\r', ' ');
            vsText = gV.SReplace(vsText, '\n', ' ');
            // Repeats until no double space is left, so three spaces also end as one.
            while (vsText.Contains("  "))
            {
                vsText = gV.SReplace(vsText, "  ", " ");
            }
            return vsText;

        }
        #endregion

        #region DA Sortierung / Groesse einstellen
        public uSort.cResult DgvVoc_ColumnHeaderMouseClick(string vsColumnName)
        {
            // Builds a one-column sort for the clicked column; if that equals the current sort,
            // the variant from ToVFField(true) is used instead. Returns null for an unknown
            // column; the caller applies the result.
            cVirtualDgvVocColumn ovdvc = mVirtualDgvVoc.ColumnOfName(vsColumnName);
            if (ovdvc == null) return null;

            // wenn die Spalte schon Sortierung ist -> umkehren
            cVFFieldList ovcfList = new cVFFieldList();
            ovcfList.Add(ovdvc.ToVFField(false));
            if (ovcfList.Matches(mAct.mOpt.mFieldListsSet.mSort, true))
            {
                ovcfList = new cVFFieldList();
                ovcfList.Add(ovdvc.ToVFField(true));
            }
            return new uSort.cResult(ovcfList, cSortFields.Caption(false, ovcfList, mVF, mUI));
        }
        #endregion

        public bool SetBaseSort()
        {
            // Expects the selection to cover the whole file. After confirmation (Cancel is the
            // default) the selection's order becomes the file's base sort.
            gM.AssertTrue(mSelection.Count == mVF.VocCount);
            if (gM.OS.MsgBox(
                mUI.Res(10543, "Sind Sie sicher, dass Sie die aktuelle Sortierung der V+tabelle als neue Grundsortierung der V+datei festlegen möchten?")
                + "\r\n\r\n" + gV.Tx(mUI.Res(10544, "Die gesamte Spalte '~1' wird dabei neu durchnummeriert. Diese Änderung gilt für alle Anwender und kann nicht rückgängig gemacht werden!")
                , mUI.msBaseSortCaptNoDot)
                , mUI.Res(10545, "Grundsortierung festlegen?")
                , MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3) != DialogResult.Yes)
            {
                return false;
            }

            mVF.SetBaseSort(mSelection);
            return true;
        }

        public bool MoveEntries(int vjStartPos, int viItemCount, int viDirection)
        {
            // Works only in base sort order. viDirection 0 asks for a target base sort number; a
            // negative or positive direction asks for a number of rows up or down. Moving every
            // row has nothing to do.
            if (!CanMoveEntries()) return false; // Warning has already been displayed

            if (viItemCount == mSelection.Count) return false; // Nothing to do

            int jpos = vjStartPos;
            // Rows below the moved block: 10 rows, start 3 and 2 items leave 10 - 5 = 5, so at
            // most 5 rows down and 3 rows up.
            int kCountBottomRest = mSelection.Count - (vjStartPos + viItemCount);

            // Moving up from row 0, or down with no rows below, plays the error sound.
            if (viDirection < 0 && jpos <= 0)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return false;
            }
            if (viDirection > 0 && kCountBottomRest <= 0)
            {
                gM.AudioVideo.PlayErrorSound(mSession); return false;
            }

            int jNewPos = 0;

            if (viDirection == 0)
            {
                int ibase1Start = cVoc.BaseSortOfIndexInVocs(vjStartPos);
                int ibase1End = cVoc.BaseSortOfIndexInVocs(vjStartPos + viItemCount - 1);
                int iminBase1 = cVoc.BaseSortOfIndexInVocs(0);
                // The highest target number shown is taken at index start + rows below.
                int imaxBase1 = cVoc.BaseSortOfIndexInVocs(vjStartPos + kCountBottomRest);

                string sdlgHeading = mUI.Res(10546, "V+einträge an Position verschieben");

                string ssdlgStart = "";
                if (viItemCount == 1)
                {
                    ssdlgStart = gV.Tx(mUI.Res(10547, "An welche neue Position (~1 ~2 bis ~3) möchten Sie den ausgewählten V+eintrag verschieben?"),
                        mUI.msBaseSortCaptDot, gV.CultStr(iminBase1), gV.CultStr(imaxBase1));
                }
                else
                {
                    ssdlgStart = gV.Tx(mUI.Res(10548, "An welche neue Position (~1 ~2 bis ~3) möchten Sie die ausgewählten V+einträge verschieben?"),
                        mUI.msBaseSortCaptDot, gV.CultStr(iminBase1), gV.CultStr(imaxBase1));
                }

                if (viItemCount == 1)
                {
                    ssdlgStart = ssdlgStart +
                    "\r\n" + gV.Tx(mUI.Res(10549, "(Aktuell: ~1 ~2)"),
                        mUI.msBaseSortCaptDot, gV.CultStr(ibase1Start)
                        );
                }
                else
                {
                    ssdlgStart =ssdlgStart+ "\r\n"+
						gV.Tx(
                        mUI.Res(10550, "(Aktuell: ~1 ~2-~3)"),
						mUI.msBaseSortCaptDot, gV.CultStr(ibase1Start), gV.CultStr(ibase1End));
                }

                // The default answer is 1; an empty answer cancels.
                string sinput = gM.OS.InputBox(ssdlgStart, sdlgHeading, gV.CultStr(1, false), -1, -1);
                if (string.IsNullOrEmpty(sinput)) return false;
                int iinput = gV.CultInt(sinput, 0);
                // An input that does not parse becomes 0 before it is mapped to an index.
                jNewPos = cVoc.IndexInVocsOfBaseSort(iinput);
            }
            else
            {
                int kmaxNewPos = viDirection < 0 ? jpos : kCountBottomRest;
                string sdlgHeading = viDirection < 0 ? mUI.Res(10551, "V+einträge nach oben verschieben")
                    : mUI.Res(10552, "V+einträge nach unten verschieben");

                string ssdlg = "";
                if (viItemCount == 1)
                {
                    ssdlg = gV.Tx(
                        mUI.Res(10553, "Um wie viele Zeilen (max. ~1) möchten Sie den ausgewählten V+eintrag verschieben?"),
                        gV.CultStr(kmaxNewPos));
                }
                else
                {
                    ssdlg = gV.Tx(
                        mUI.Res(10554, "Um wie viele Zeilen (max. ~1) möchten Sie die ausgewählten ~2 V+einträge verschieben?"),
                        gV.CultStr(kmaxNewPos), gV.CultStr(viItemCount));
                }
                string sinput = gM.OS.InputBox(ssdlg, sdlgHeading, gV.CultStr(1, false), -1, -1);
                if (string.IsNullOrEmpty(sinput)) return false;
                int iinputMove = gV.CultInt(sinput, 0);
                // Start 3 moved down by 2 gives 5; since 5 + 2 ≤ 10 the move is accepted.
                jNewPos = jpos + (viDirection < 0 ? -iinputMove : iinputMove);
            }

            // Rejects targets outside the selection and a move to the same place.
            if (jNewPos < 0 || jNewPos + viItemCount > mSelection.Count || jNewPos == jpos)
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return false;
            }

            ClearActiveVocId();
            // MoveItems may refuse; then nothing is saved.
            if (!mSelection.MoveItems(vjStartPos, viItemCount, jNewPos))
            {
                gM.AudioVideo.PlayErrorSound(mSession);
                return false;
            }

            // The new order is written back as the file's base sort.
            mVF.SetBaseSort(mSelection);
            return true;
        }

        /// <returns> false nach Hinweis, falls nicht in Grundsortierung </returns>
        private bool CanMoveEntries()
        {
            // Walks the selection and requires file indices never to decrease. Indices 0, 1, 3
            // pass; 0, 2, 1 fail at 1. An entry missing from the file also fails.
            int iminAlpha1 = -1;
            for (int jpos = 0; jpos <= mSelection.Count - 1; ++jpos)
            {
                int ivocid = mSelection.mItems[jpos].miVocID;
                cVoc ov = mVF.VocOfID(ivocid);
                if (ov == null)
                {
                    gM.UnexpectedCase();
                    return false;
                }
                int imin1 = ov.IndexInVocs;
                if (imin1 < iminAlpha1)
                {
                    mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(10555, "Diese Funktion lässt sich nur aufrufen, wenn die V+tabelle in der Grundsortierung angezeigt wird. Bitte klicken Sie dazu auf 'Sortierung' und sortieren Sie die V+tabelle zunächst nach '~1'!"),
                        mUI.msBaseSortCaptNoDot),
                    MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    return false;
                }
                iminAlpha1 = imin1;
            }

            return true;
        }

        public static string AutoSaveTempFile(cAct vAct, DateTime vtDate)
        {
			// The snapshot path lies next to the file: file name, '~ ' and a date-time string from
			// gV.ReverseDate, with the suffix added by gM.WithSuffixVTCur.
			string sdatTim = gV.ReverseDate(vtDate, true, false, false);
			return gIO.PthCombine(vAct.Diry, gM.WithSuffixVTCur(vAct.FileWithoutSuffix(false) + "~ " + sdatTim));
		}

        /// <returns> true if changes were saved </returns>
        public bool TmrAutoSaveTick()
        {
            // Saves only when auto-save is on and at least the set number of minutes have passed
            // since the last save.
            if (!mSession.mWinOpt.mEditOpt.mbAutoSave) return false;
            if (DateTime.Now.Subtract(mtLastSaveVF).TotalMinutes
                < mSession.mWinOpt.mEditOpt.miAutoSaveMinutes)
                return false;

            // The first auto-save after opening first copies the file on disk, which holds the
            // last saved state, into a snapshot named after that save time; this snapshot is what
            // discarding restores. An existing file of that name or a failed copy stops the
            // auto-save.
            if (string.IsNullOrEmpty(msDiscardChangesPth))
            {
                DateTime dt = mtLastSaveVF;
                string sfil = AutoSaveTempFile(mAct, dt);
                if (gIO.FileExists(sfil))
                {
                    gM.UnexpectedCase();
                    return false;
                }
                if (gIO.SecureFileCopy(mAct.Pth, sfil) < 0) return false;
                msDiscardChangesPth = sfil;
                mtDiscardChangesState = dt;
            }

            SaveVF();
            // Set here because SaveVF leaves the timer alone once a snapshot exists.
            mtLastSaveVF = DateTime.Now;
            return true;
        }
        #region Notizen
		public cShowArgsText WMedShowShowArgsEditNotes()
		{
            // Creates the notes text args and keeps them so IsMedShowStillShowingEditNotes can
            // recognize them; edits come back through EditNotesTextValidated.
            string title = gV.Tx(mUI.Res(10556, "Notizen zur Bearbeitung von '~1' (nur für Sie sichtbar):"), mAct.FileWithoutSuffix(true));
            mEditNotesShowArgs = new cShowArgsText(mAct.mOpt.msEditNotes, title,
				gV.nTriState.UseDefault, false, 0, 0,
				new TextValidated(EditNotesTextValidated));
			return mEditNotesShowArgs;
		}

		public void EditNotesTextValidated(string vsText)
        {
            // Ignored when no act options are bound, for example after EndShow.
            if (mAct?.mOpt != null) mAct.mOpt.msEditNotes = vsText;
        }
        #endregion
    }

    #endregion
}
