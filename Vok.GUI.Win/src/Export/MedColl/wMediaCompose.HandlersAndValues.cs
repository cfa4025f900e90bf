/*
 * Event handlers and option transfer for the media-compose form. Check-state changes in the two
 * source lists feed ShowControls. The reference-table buttons change the table through mU and then
 * call ShowRefItems, which resizes the virtual list view and refreshes the controls. The
 * destination-file textbox keeps a fixed base prefix that cannot be edited. Start copies every
 * control into mU.Opt through ToOpt and checks it before opening the compile window. FromWinOpt
 * and ToWinOpt load and store the persisted window settings as raw indices and strings, while the
 * Cur… properties turn combo indices into enum values.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Vok.Core.Med;
using Vok.Core.Access;
using Vok.Core.Export.MedColl;
using Vok.Core.Settings;
using Vok.GUI.Win.VF;
using Vok.GUI.Win.Med;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;
using cFile = Vok.Core.cFile;

#endregion

using cOS = Vok.Core.cOS;

namespace Vok.GUI.Win.Export.MedColl {
internal partial class wMediaCompose : Form {
    /// <summary>
    /// ItemCheck fires before the item's checked state actually changes, so the pending event args
    /// go to ShowControls. The VF list fills the first argument and the media-collection list fills
    /// the second, leaving the other null.
    /// </summary>
    private void lstSourceVF_ItemCheck(object sender, ItemCheckEventArgs e) {
        ShowControls(e, null);
    }
    private void lstSourceMedColl_ItemCheck(object sender, ItemCheckEventArgs e) {
        ShowControls(null, e);
    }

    /// <summary>
    /// The All and None buttons of each list differ only in the flag passed to gF.LstCheck: true
    /// for All, false for None.
    /// </summary>
    private void cmdAllSourceVF_Click(object sender, EventArgs e) {
        gF.LstCheck(lstSourceVF, true);
    }

    private void cmdNoneSourceVF_Click(object sender, EventArgs e) {
        gF.LstCheck(lstSourceVF, false);
    }

    /// <summary>
    /// Order matters here. The destination file is checked first, then ToOpt must fill mU.Opt
    /// before CheckIntegrity reads it. If the check fails, FocusControl is handed over so the
    /// offending control can get focus, and nothing else runs.
    /// </summary>
    private void cmdStart_Click(object sender, EventArgs e) {
        if (!mU.IsDestFileValid(true, CurSource))
            return;

        ToOpt(mU.Opt);
        if (!mU.Opt.CheckIntegrity(mUI, FocusControl))
            return;

        gM.OS.CursorSetHourglass();
        // The compile window is shown with arguments built for the current author type. Afterwards
        // the lists, the media-type/language-dependent state and the status summary are refreshed,
        // in that order.
        mSession.W.WCompileMediaInfo.Show(mU.WCompileMediaInfoShowArgs(CurAuthorType));
        mU.RefreshLists(LblStatusSetText);
        MedTypeOrLangChanged(true);
        ShowSummaryInStatus();
    }

    /// <summary>
    /// Passing true repaints the status label at once rather than at the next paint message.
    /// </summary>
    internal void ShowSummaryInStatus() {
        LblStatusSetText(mU.Summary(), true);
    }

    private void cmdPrefs_Click(object sender, EventArgs e) {
        // The controls are reloaded from the stored window options only when mU.CmdPrefs reports
        // true.
        if (mU.CmdPrefs()) {
            FromWinOpt(mSession.mWinOpt.mMediaCompose);
        }
    }

    private void cmdAllSourceMedColl_Click(object sender, EventArgs e) {
        gF.LstCheck(lstSourceMedColl, true);
    }

    private void cmdNoneSourceMedColl_Click(object sender, EventArgs e) {
        gF.LstCheck(lstSourceMedColl, false);
    }

    /// <summary>
    /// The column click goes to mU with only the column index. Invalidate then makes the virtual
    /// list view ask for its rows again through RetrieveVirtualItem, so the new order shows.
    /// </summary>
    private void lvwRefTable_ColumnClick(object sender, ColumnClickEventArgs e) {
        gM.OS.CursorSetHourglass();
        mU.LvwRefTable_ColumnClick(e.Column);
        gM.OS.CursorSetDefault();
        lvwRefTable.Invalidate();
    }

    private void lvwRefTable_DrawColumnHeader(object sender,
        DrawListViewColumnHeaderEventArgs e) {
        // With owner drawing on, this hands header drawing back to the default renderer.
        e.DrawDefault = true;
    }

    /// <summary>
    /// In virtual mode the list view requests rows by index. An index outside 0..RefItemCount-1,
    /// for example after the table shrank, leaves e.Item unset instead of indexing past the end.
    /// </summary>
    private void lvwRefTable_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
        if (e.ItemIndex >= 0 && e.ItemIndex < mU.RefItemCount) {
            e.Item = new ListViewItem(mU.RefItem(e.ItemIndex));
        }
    }

    private void lvwRefTable_Layout(object sender, LayoutEventArgs e) {
        // Column sizing waits until initialization is done and all six columns exist, so early
        // layout events during construction do nothing.
        if (!mbInitializeDone || lvwRefTable.Columns.Count < 6)
            return;

        // Inner width is the client width minus the scaled vertical-scrollbar width. Example:
        // client width 601 and a scaled scrollbar of 20 give 581. 581 * 0.5 = 290.5, and
        // Convert.ToInt32 rounds to even, giving 290. Neither column goes below the scaled minimum
        // width.
        var wLvwInnerWidth = lvwRefTable.ClientRectangle.Width - cOS.Pix(miWIDTH_VSC_px);
        lvwRefTable.Columns[0].Width = Math.Max(Convert.ToInt32(wLvwInnerWidth * 0.5f),
            cOS.Pix(miWIDTH_MIN_px));
        lvwRefTable.Columns[1].Width = Math.Max(Convert.ToInt32(wLvwInnerWidth * 0.5f),
            cOS.Pix(miWIDTH_MIN_px));
    }

    private void cmdRefTableClear_Click(object sender, EventArgs e) {
        // The table view is redrawn only when the clear reports that it happened.
        if (mU.CmdRefTableClear()) {
            ShowRefItems();
        }
    }

    private void cmdRefTableAddClipboard_Click(object sender, EventArgs e) {
        // The view is refreshed unconditionally after a clipboard add.
        mU.CmdRefTableAddClipboard();
        ShowRefItems();
    }

    private void cmdRefTableAddFile_Click(object sender, EventArgs e) {
        // A null result means nothing was done and nothing is reported.
        var wRes = mU.CmdRefTableAddFile();
        if (wRes == null)
            return;

        if (wRes.ItemsAddedCount > 0) {
            ShowRefItems();
        }

        // Up to three processed files get a plain message box; four or more get the longer result
        // window.
        if (wRes.TotalFileCount > 3) {
            mSession.W.WMedShow.Show(mU.WMedShowShowArgs(wRes.ResultMessage));
        } else {
            mUI.MsgBoxWithProgramTitle(wRes.ResultMessage);
        }
    }

    private void cmdRefTableAddFilenames_Click(object sender, EventArgs e) {
        // An unknown media type cannot select files, so the command is reported as an unexpected
        // case and aborted.
        if (CurMedType == gM.nMT.Unknown) {
            gM.UnexpectedCase("");
            return;
        }

        var wMedDiry = txtMedDiry.Text;
        // The folder check shows its own message (true). On failure, focus is moved to the
        // reference-table page.
        if (!mU.MedDiryIsValid(wMedDiry, true)) {
            FocusControl(cMediaComposeOpt.nFocus.Ref_Table);
            return;
        }

        // The result is a count of added entries, or negative if an error already occurred.
        var wItemsAddedCount = mU.CmdRefTableAddFilenames(CurMedType, wMedDiry);
        if (wItemsAddedCount < 0)
            // Fehlermeldung wurde angezeigt
            return;

        ShowRefItems();
        // Zero entries gets the "no media files found" text. Otherwise ~1 is replaced by the
        // culture-formatted count and ~2 by the folder.
        mUI.MsgBoxWithProgramTitle((wItemsAddedCount == 0)
            ? mUI.Res(7856,
                "Im angegebenen Quellordner konnten keine Media-Dateien des eingestellten Media-Typs gefunden werden.")
            : gV.Tx(
                mUI.Res(7857,
                    "Die Zuordnungstabelle wurde um ~1 Einträge aus den Dateinamen der Media-Dateien im Ordner '~2' erweitert."),
                gV.CultStr(wItemsAddedCount, true), wMedDiry));
    }

    private void txtDestFile_Enter(object sender, EventArgs e) {
        // After the prefix is enforced, everything after the base is selected, so typing replaces
        // only the editable part. Example: base "AB-" and text "AB-xyz" give selection start 3,
        // length 3.
        TxtDestFileNewSet();

        var wBase = mU.DestFileBase;
        if (gV.StrHasContent(wBase)) {
            txtDestFileNew.SelectionStart = wBase.Length;
            txtDestFileNew.SelectionLength = txtDestFileNew.Text.Length - wBase.Length;
        }
    }

    private void txtDestFile_KeyUp(object sender, KeyEventArgs e) {
        // Key, mouse, text-change and validation events all rerun the prefix guard, so the caret
        // or text cannot stay inside the base.
        TxtDestFileNewSet();
    }

    private void txtDestFile_MouseClick(object sender, MouseEventArgs e) {
        TxtDestFileNewSet();
    }

    private void txtDestFile_TextChanged(object sender, EventArgs e) {
        TxtDestFileNewSet();
    }

    private void txtDestFile_Validated(object sender, EventArgs e) {
        TxtDestFileNewSet();
    }

    private void TxtDestFileNewSet() {
        // With no base known, the textbox is left completely free.
        var wBase = mU.DestFileBase;
        if (wBase == null)
            return;

        // If the text lost its prefix, the base is put back in front of whatever follows the first
        // base.Length characters. Example: base "AB" and text "XYcd" become "ABcd"; a text of "A"
        // becomes just "AB". Setting Text raises TextChanged again, but that second pass finds the
        // prefix in place and changes nothing.
        if (!gV.StrBeginsWithB(txtDestFileNew.Text, wBase)) {
            txtDestFileNew.Text = wBase + (txtDestFileNew.Text.Length > wBase.Length
                ? txtDestFileNew.Text.Substring(wBase.Length)
                : "");
        }

        // Cursor not to the left of the editable area
        if (txtDestFileNew.SelectionStart < wBase.Length) {
            // The part of the selection that lies past the base is kept. Example: base length 4,
            // start 2, length 5 ends at 7, so the new selection is start 4, length 3. Start 1,
            // length 2 ends at 3, giving length max(-1, 0) = 0.
            var wSelLenNew = Math.Max(txtDestFileNew.SelectionStart + txtDestFileNew.SelectionLength
                                      - wBase.Length, 0);
            txtDestFileNew.SelectionStart = wBase.Length;
            txtDestFileNew.SelectionLength = wSelLenNew;
        }
    }

    private void cmdRefTableDelEntry_Click(object sender, EventArgs e) {
        // The selected rows and the current top row's index go to mU. It returns the row to scroll
        // to after deletion, or a negative value for none.
        var wIndices = gF.LvwSelectedIndicesToIntArray(lvwRefTable);
        var wFirstInvisibleIndexOld = lvwRefTable.TopItem.Index;
        var wListcontrolTopItemNew = mU.CmdRefTableDelEntry(wIndices, wFirstInvisibleIndexOld);
        ShowRefItems();

        if (wListcontrolTopItemNew >= 0) {
            // Setting TopItem after the list was resized can fail; any exception is ignored and
            // the scroll position stays as ShowRefItems left it.
            try {
                lvwRefTable.TopItem = lvwRefTable.Items[wListcontrolTopItemNew];
            } catch { }
        }
    }

    private void cmdFilterReset_Click(object sender, EventArgs e) {
        // Only the selections are reset: every filter combo goes to its first entry and the four
        // bound checkboxes are cleared. The min/max texts and dates keep their values.
        gF.SetCbo(cboFilterText, 0);
        chkFilterTextMin.Checked = false;
        chkFilterTextMax.Checked = false;
        chkFilterDateMin.Checked = false;
        chkFilterDateMax.Checked = false;
        gF.SetCbo(cboFilterTested, 0);
        gF.SetCbo(cboFilterDeleted, 0);
        gF.SetCbo(cboFilterBookmark, 0);
    }

    private void cmdDatabaseDiryChange_Click(object sender, EventArgs e) {
        // Changing the database folder is only possible with Tools access.
        if (!gM.mAccess.Tools)
            return;

        fbdSource.Description = mUI.Res(7383, "Hauptordner der Vertonungs-Sammlung:");
        fbdSource.SelectedPath = txtDatabaseDiry.Text;
        fbdSource.ShowNewFolderButton = true;
        // The dialog starts at the current path. Only OK writes the chosen path back; cancel
        // leaves the text unchanged.
        if (fbdSource.ShowDialog() == DialogResult.OK) {
            txtDatabaseDiry.Text = fbdSource.SelectedPath;
        }
    }

    private void lstSourceVF_Layout(object sender, LayoutEventArgs e) {
    }

    private void lstSourceMedColl_Layout(object sender, LayoutEventArgs e) {
    }

    private void lstIgnore_Layout(object sender, LayoutEventArgs e) {
    }

    private void FromOpt_UNUSED(cMediaComposeOpt vOpt) {
        gM.UnexpectedCase("");
    }

    /// <summary>
    /// Builds the run options from the live controls, using enums from the Cur… properties rather
    /// than raw indices. The ten word/phrase checkboxes are folded into one value by ToLinType. The
    /// media-collection and ignore selections are read from the wrapper objects' CheckedItems, not
    /// from the list boxes. mbAddSmartAudioGrammarKeywords is always false from this form, and
    /// mU.ToOpt2 runs last, after every field here is set.
    /// </summary>
    private void ToOpt(cMediaComposeOpt vOpt) {
        vOpt.meMedType = CurMedType;
        vOpt.mLanguage = mU.CurLanguage;
        vOpt.meSource = CurSource;
        vOpt.mSourceVF = cVFListWin.GetSelectedItems(lstSourceVF);
        vOpt.mLinType = ToLinType();
        vOpt.mbUseRigForEndings = chkUseRigForEndings.Checked;
        vOpt.msMedDiry = txtMedDiry.Text;
        vOpt.mSourceMedColl = mLstSourceMedColl.CheckedItems.ToArray();
        vOpt.mbSourceMedCollFilter = chkSourceMedCollFilter.Checked;
        vOpt.miFilterText = cboFilterText.SelectedIndex;
        vOpt.mbFilterTextMin = chkFilterTextMin.Checked;
        vOpt.msFilterTextMin = txtFilterTextMin.Text;
        vOpt.mbFilterTextMax = chkFilterTextMax.Checked;
        vOpt.msFilterTextMax = txtFilterTextMax.Text;
        vOpt.mbFilterDateMin = chkFilterDateMin.Checked;
        vOpt.mtFilterDateMin = mTxtFilterDateMin.DateValue;
        vOpt.mbFilterDateMax = chkFilterDateMax.Checked;
        vOpt.mtFilterDateMax = mTxtFilterDateMax.DateValue;
        vOpt.miFilterTested = cboFilterTested.SelectedIndex;
        vOpt.miFilterDeleted = cboFilterDeleted.SelectedIndex;
        vOpt.miFilterBookmark = cboFilterBookmark.SelectedIndex;
        vOpt.mbIgnoreIdentical = chkIgnoreIdentical.Checked;
        vOpt.mbIgnoreSimilar = chkIgnoreSimilar.Checked;
        vOpt.mbIgnore = chkIgnore.Checked;
        vOpt.mIgnore = mLstIgnore.CheckedItems.ToArray();
        vOpt.meFilter = CurFilter;
        vOpt.msServerDiry = txtDatabaseDiry.Text;
        vOpt.SpeakerPriority = txtSpeakerPriority.Text;
        vOpt.miVersion = cboVersion.SelectedIndex;
        vOpt.miProductType = cboProductType.SelectedIndex;
        vOpt.miProduct = cboProduct.SelectedIndex;
        vOpt.mbSeparateWrdAndPhr = chkSeparateTWordAndTSent.Checked;
        vOpt.mbDestFileNew = optDestFileNew.Checked;
        vOpt.meDestFileNewLocation = CurDestFileNewLocation;
        vOpt.msDestFileNew = txtDestFileNew.Text;
        // With nothing selected in the append combo, the option holds null instead of a failed
        // cast.
        vOpt.mDestFileAppend = cboDestFileAppend.SelectedItem == null
            ? null
            : (cMediaCollInfo)cboDestFileAppend.SelectedItem;
        vOpt.mbVFNewSuffix = chkVFNewSuffix.Checked;
        vOpt.msVFNewSuffix = txtVFNewSuffix.Text;
        vOpt.miDestEntrySetDate = cboDestEntrySetDate.SelectedIndex;
        vOpt.miDestEntrySetTested = cboDestEntrySetTested.SelectedIndex;
        vOpt.miDestEntrySetDeleted = cboDestEntrySetDeleted.SelectedIndex;
        vOpt.miDestEntrySetBookmark = cboDestEntrySetBookmark.SelectedIndex;
        vOpt.mbConvertAudio = chkConvertAudio.Checked;
        vOpt.meConvertAudioFormat = CurConvertAudioFormat;
        vOpt.mbAudioCut = chkAudioCut.Checked;
        vOpt.mbAudioNormalize = chkAudioNormalize.Checked;
        vOpt.mbAudioCompress = chkAudioCompress.Checked;
        vOpt.mbAddSmartAudioGrammarKeywords = false;

        mU.ToOpt2(vOpt);
    }

    /// <summary>
    /// Loads the persisted window settings into the controls. Combos are set by index, the language
    /// and append combos by their text, and lists by their stored string.
    /// </summary>
    private void FromWinOpt(cWinOptMediaCompose vOpt) {
        gF.SetCbo(cboMedType, vOpt.miMedType);
        gF.SetCbo(cboLang, vOpt.msLang, true);
        gF.SetCbo(cboSource, vOpt.miSource);
        gF.SetLst(lstSourceVF, vOpt.msSourceVF);
        chkWrdLinNormal.Checked = vOpt.mbWrdLinNormal;
        chkWrdGap.Checked = vOpt.mbWrdGap;
        chkWrdLinForm.Checked = vOpt.mbWrdLinForm;
        chkWrdLinComment.Checked = vOpt.mbWrdLinComment;
        chkWrdAddInfo.Checked = vOpt.mbWrdAddInfo;
        chkPhrLinNormal.Checked = vOpt.mbPhrLinNormal;
        chkPhrGap.Checked = vOpt.mbPhrGap;
        chkPhrLinForm.Checked = vOpt.mbPhrLinForm;
        chkPhrLinComment.Checked = vOpt.mbPhrLinComment;
        chkPhrAddInfo.Checked = vOpt.mbPhrAddInfo;
        chkUseRigForEndings.Checked = vOpt.mbUseRigForEndings;
        txtMedDiry.Text = vOpt.msMedDiry;
        gF.SetLst(lstSourceMedColl, vOpt.msSourceMedColl);
        chkSourceMedCollFilter.Checked = vOpt.mbSourceMedCollFilter;
        gF.SetCbo(cboFilterText, vOpt.miFilterText);
        chkFilterTextMin.Checked = vOpt.mbFilterTextMin;
        txtFilterTextMin.Text = vOpt.msFilterTextMin;
        chkFilterTextMax.Checked = vOpt.mbFilterTextMax;
        txtFilterTextMax.Text = vOpt.msFilterTextMax;
        chkFilterDateMin.Checked = vOpt.mbFilterDateMin;
        mTxtFilterDateMin.DateValue = vOpt.mtFilterDateMin;
        chkFilterDateMax.Checked = vOpt.mbFilterDateMax;
        mTxtFilterDateMax.DateValue = vOpt.mtFilterDateMax;
        gF.SetCbo(cboFilterTested, vOpt.miFilterTested);
        gF.SetCbo(cboFilterDeleted, vOpt.miFilterDeleted);
        gF.SetCbo(cboFilterBookmark, vOpt.miFilterBookmark);
        chkIgnoreIdentical.Checked = vOpt.mbIgnoreIdentical;
        chkIgnoreSimilar.Checked = vOpt.mbIgnoreSimilar;
        chkIgnore.Checked = vOpt.mbIgnore;
        gF.SetLst(lstIgnore, vOpt.msIgnore);
        gF.SetCbo(cboFilter, vOpt.miFilter);

        // A database folder already present in the textbox takes precedence; the stored one is
        // used only when the box is empty.
        if (string.IsNullOrEmpty(txtDatabaseDiry.Text)) {
            txtDatabaseDiry.Text = vOpt.msServerDiry;
        }

        // The flag is true only while the version, product type, product and separation controls
        // are set, and is cleared before RefreshDestFileBaseTools runs.
        mbChangingTpgDestMedCollTools = true;
        gF.SetCbo(cboVersion, vOpt.miVersion);
        gF.SetCbo(cboProductType, vOpt.miProductType);
        gF.SetCbo(cboProduct, vOpt.miProduct);
        chkSeparateTWordAndTSent.Checked = vOpt.mbSeparateWrdAndPhr;
        mbChangingTpgDestMedCollTools = false;

        if (gM.mAccess.Tools) {
            RefreshDestFileBaseTools(null);
        }

        // Exactly one of the two destination radio buttons is checked from the stored boolean.
        if (vOpt.mbDestFileNew) {
            optDestFileNew.Checked = true;
        } else {
            optDestFileAppend.Checked = true;
        }

        gF.SetCbo(cboDestFileNewLocation, vOpt.miDestFileNewLocation);
        txtDestFileNew.Text = vOpt.msDestFileNew;
        gF.SetCbo(cboDestFileAppend, vOpt.msDestFileAppend, true);
        chkVFNewSuffix.Checked = vOpt.mbVFNewSuffix;
        txtVFNewSuffix.Text = vOpt.msVFNewSuffix;
        gF.SetCbo(cboDestEntrySetDate, vOpt.miDestEntrySetDate);
        gF.SetCbo(cboDestEntrySetTested, vOpt.miDestEntrySetTested);
        gF.SetCbo(cboDestEntrySetDeleted, vOpt.miDestEntrySetDeleted);
        gF.SetCbo(cboDestEntrySetBookmark, vOpt.miDestEntrySetBookmark);
        chkConvertAudio.Checked = vOpt.mbConvertAudio;
        gF.SetCbo(cboConvertAudioFormat, vOpt.miConvertAudioFormat);
        chkAudioCut.Checked = vOpt.mbAudioCut;
        chkAudioNormalize.Checked = vOpt.mbAudioNormalize;
        chkAudioCompress.Checked = vOpt.mbAudioCompress;
    }

    /// <summary>
    /// Mirror of FromWinOpt. It stores combo indices and item strings rather than enums, so saved
    /// values follow combo order. The previous list string is passed to gF.StrOfLst together with
    /// the list.
    /// </summary>
    private void ToWinOpt(cWinOptMediaCompose vOpt) {
        vOpt.miMedType = cboMedType.SelectedIndex;
        vOpt.msLang = gF.StrOfCboItem(cboLang.SelectedItem);
        vOpt.miSource = cboSource.SelectedIndex;
        vOpt.msSourceVF = gF.StrOfLst(lstSourceVF, vOpt.msSourceVF);
        vOpt.mbWrdLinNormal = chkWrdLinNormal.Checked;
        vOpt.mbWrdGap = chkWrdGap.Checked;
        vOpt.mbWrdLinForm = chkWrdLinForm.Checked;
        vOpt.mbWrdLinComment = chkWrdLinComment.Checked;
        vOpt.mbWrdAddInfo = chkWrdAddInfo.Checked;
        vOpt.mbPhrLinNormal = chkPhrLinNormal.Checked;
        vOpt.mbPhrGap = chkPhrGap.Checked;
        vOpt.mbPhrLinForm = chkPhrLinForm.Checked;
        vOpt.mbPhrLinComment = chkPhrLinComment.Checked;
        vOpt.mbPhrAddInfo = chkPhrAddInfo.Checked;
        vOpt.mbUseRigForEndings = chkUseRigForEndings.Checked;
        vOpt.msMedDiry = txtMedDiry.Text;
        vOpt.msSourceMedColl = gF.StrOfLst(lstSourceMedColl, vOpt.msSourceMedColl);
        vOpt.mbSourceMedCollFilter = chkSourceMedCollFilter.Checked;
        vOpt.miFilterText = cboFilterText.SelectedIndex;
        vOpt.mbFilterTextMin = chkFilterTextMin.Checked;
        vOpt.msFilterTextMin = txtFilterTextMin.Text;
        vOpt.mbFilterTextMax = chkFilterTextMax.Checked;
        vOpt.msFilterTextMax = txtFilterTextMax.Text;
        vOpt.mbFilterDateMin = chkFilterDateMin.Checked;
        vOpt.mtFilterDateMin = mTxtFilterDateMin.DateValue;
        vOpt.mbFilterDateMax = chkFilterDateMax.Checked;
        vOpt.mtFilterDateMax = mTxtFilterDateMax.DateValue;
        vOpt.miFilterTested = cboFilterTested.SelectedIndex;
        vOpt.miFilterDeleted = cboFilterDeleted.SelectedIndex;
        vOpt.miFilterBookmark = cboFilterBookmark.SelectedIndex;
        vOpt.mbIgnoreIdentical = chkIgnoreIdentical.Checked;
        vOpt.mbIgnoreSimilar = chkIgnoreSimilar.Checked;
        vOpt.mbIgnore = chkIgnore.Checked;
        vOpt.msIgnore = gF.StrOfLst(lstIgnore, vOpt.msIgnore);
        vOpt.miFilter = cboFilter.SelectedIndex;
        vOpt.msServerDiry = txtDatabaseDiry.Text;
        vOpt.miVersion = cboVersion.SelectedIndex;
        vOpt.miProductType = cboProductType.SelectedIndex;
        vOpt.miProduct = cboProduct.SelectedIndex;
        vOpt.mbSeparateWrdAndPhr = chkSeparateTWordAndTSent.Checked;

        vOpt.mbDestFileNew = optDestFileNew.Checked;
        vOpt.miDestFileNewLocation = cboDestFileNewLocation.SelectedIndex;
        vOpt.msDestFileNew = txtDestFileNew.Text;
        vOpt.msDestFileAppend = gF.StrOfCboItem(cboDestFileAppend.SelectedItem);
        vOpt.mbVFNewSuffix = chkVFNewSuffix.Checked;
        vOpt.msVFNewSuffix = txtVFNewSuffix.Text;
        vOpt.miDestEntrySetDate = cboDestEntrySetDate.SelectedIndex;
        vOpt.miDestEntrySetTested = cboDestEntrySetTested.SelectedIndex;
        vOpt.miDestEntrySetDeleted = cboDestEntrySetDeleted.SelectedIndex;
        vOpt.miDestEntrySetBookmark = cboDestEntrySetBookmark.SelectedIndex;
        vOpt.mbConvertAudio = chkConvertAudio.Checked;
        vOpt.miConvertAudioFormat = cboConvertAudioFormat.SelectedIndex;
        vOpt.mbAudioCut = chkAudioCut.Checked;
        vOpt.mbAudioNormalize = chkAudioNormalize.Checked;
        vOpt.mbAudioCompress = chkAudioCompress.Checked;
    }

    /// <summary>
    /// The getter maps no selection (-1) to Unknown and otherwise reads the enum from the selected
    /// cMedTypeItem. The setter uses the enum's numeric value directly as the combo index, so it
    /// relies on the item at index n carrying value n.
    /// </summary>
    private gM.nMT CurMedType {
        get {
            return (cboMedType.SelectedIndex < 0)
                ? gM.nMT.Unknown
                : ((cMedTypeItem)cboMedType.SelectedItem).MedType;
        }
        set {
            if (value == gM.nMT.Unknown) {
                gF.SetCbo(cboMedType, -1);
            } else {
                gF.SetCbo(cboMedType, (int)value);
            }
        }
    }

    /// <summary>
    /// Fixed mapping between six combo positions and source kinds; the getter and setter must keep
    /// the same order. An out-of-range index or an unmapped value is reported as unexpected and
    /// treated as Unknown, which means no selection.
    /// </summary>
    private cMediaComposeOpt.nSource CurSource {
        get {
            switch (cboSource.SelectedIndex) {
                case -1: {
                    // cboSource is not filled yet
                    return cMediaComposeOpt.nSource.Unknown;
                }
                case 0: {
                    return cMediaComposeOpt.nSource.VFiles;
                }
                case 1: {
                    return cMediaComposeOpt.nSource.RefTable;
                }
                case 2: {
                    return cMediaComposeOpt.nSource.MedColl;
                }
                case 3: {
                    return cMediaComposeOpt.nSource.VertonungsDatenbankFertigeMp3;
                }
                case 4: {
                    return cMediaComposeOpt.nSource.VertonungsDatenbankNormalisierteWav;
                }
                case 5: {
                    return cMediaComposeOpt.nSource.VertonungsDatenbankRohWav;
                }
                default: {
                    gM.UnexpectedCase("");
                    return cMediaComposeOpt.nSource.Unknown;
                }
            }
        }
        set {
            switch (value) {
                case cMediaComposeOpt.nSource.Unknown: {
                    gF.SetCbo(cboSource, -1);
                    break;
                }
                case cMediaComposeOpt.nSource.VFiles: {
                    gF.SetCbo(cboSource, 0);
                    break;
                }
                case cMediaComposeOpt.nSource.RefTable: {
                    gF.SetCbo(cboSource, 1);
                    break;
                }
                case cMediaComposeOpt.nSource.MedColl: {
                    gF.SetCbo(cboSource, 2);
                    break;
                }
                case cMediaComposeOpt.nSource.VertonungsDatenbankFertigeMp3: {
                    gF.SetCbo(cboSource, 3);
                    break;
                }
                case cMediaComposeOpt.nSource.VertonungsDatenbankNormalisierteWav: {
                    gF.SetCbo(cboSource, 4);
                    break;
                }
                case cMediaComposeOpt.nSource.VertonungsDatenbankRohWav: {
                    gF.SetCbo(cboSource, 5);
                    break;
                }
                default: {
                    gM.UnexpectedCase("");
                    gF.SetCbo(cboSource, -1);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same pattern for the five filter positions: -1 and unexpected values both mean Unknown and
    /// no selection.
    /// </summary>
    private cMediaComposeOpt.nFilter CurFilter {
        get {
            switch (cboFilter.SelectedIndex) {
                case -1: {
                    // cboFilter is not filled yet
                    return cMediaComposeOpt.nFilter.Unknown;
                }
                case 0: {
                    return cMediaComposeOpt.nFilter.All;
                }
                case 1: {
                    return cMediaComposeOpt.nFilter.AllTWords;
                }
                case 2: {
                    return cMediaComposeOpt.nFilter.AllTSents;
                }
                case 3: {
                    return cMediaComposeOpt.nFilter.AllCorrections;
                }
                case 4: {
                    return cMediaComposeOpt.nFilter.VF;
                }
                default: {
                    gM.UnexpectedCase("");
                    return cMediaComposeOpt.nFilter.Unknown;
                }
            }
        }
        set {
            switch (value) {
                case cMediaComposeOpt.nFilter.Unknown: {
                    gF.SetCbo(cboFilter, -1);
                    break;
                }
                case cMediaComposeOpt.nFilter.All: {
                    gF.SetCbo(cboFilter, 0);
                    break;
                }
                case cMediaComposeOpt.nFilter.AllTWords: {
                    gF.SetCbo(cboFilter, 1);
                    break;
                }
                case cMediaComposeOpt.nFilter.AllTSents: {
                    gF.SetCbo(cboFilter, 2);
                    break;
                }
                case cMediaComposeOpt.nFilter.AllCorrections: {
                    gF.SetCbo(cboFilter, 3);
                    break;
                }
                case cMediaComposeOpt.nFilter.VF: {
                    gF.SetCbo(cboFilter, 4);
                    break;
                }
                default: {
                    gM.UnexpectedCase("");
                    gF.SetCbo(cboFilter, -1);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Two format positions: 0 is WAV only, 1 is WAV plus MP3. Anything else becomes Unknown.
    /// </summary>
    private cMediaComposeOpt.nConvertAudioFormat CurConvertAudioFormat {
        get {
            switch (cboConvertAudioFormat.SelectedIndex) {
                case -1: {
                    // cboConvertAudioFormat not filled yet
                    return cMediaComposeOpt.nConvertAudioFormat.Unknown;
                }
                case 0: {
                    return cMediaComposeOpt.nConvertAudioFormat.WavOnly;
                }
                case 1: {
                    return cMediaComposeOpt.nConvertAudioFormat.WavAndMp3;
                }
                default: {
                    gM.UnexpectedCase("");
                    return cMediaComposeOpt.nConvertAudioFormat.Unknown;
                }
            }
        }
        set {
            switch (value) {
                case cMediaComposeOpt.nConvertAudioFormat.Unknown: {
                    gF.SetCbo(cboConvertAudioFormat, -1);
                    break;
                }
                case cMediaComposeOpt.nConvertAudioFormat.WavOnly: {
                    gF.SetCbo(cboConvertAudioFormat, 0);
                    break;
                }
                case cMediaComposeOpt.nConvertAudioFormat.WavAndMp3: {
                    gF.SetCbo(cboConvertAudioFormat, 1);
                    break;
                }
                default: {
                    gM.UnexpectedCase("");
                    gF.SetCbo(cboConvertAudioFormat, -1);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Both directions delegate the index/author-type mapping to cAccess, so this form holds no
    /// ordering of its own.
    /// </summary>
    private gM.nAuthorType CurAuthorType {
        get => cAccess.AuthorTypeOfIndex(cboAuthorType.SelectedIndex);
        set => gF.SetCbo(cboAuthorType, cAccess.IndexOfAuthorType(value));
    }

    internal cFile.nLocation CurDestFileNewLocation {
        get {
            var wIndex = cboDestFileNewLocation.SelectedIndex;
            // Only index 1 means the public (common) media folder. Every other index, including no
            // selection, falls back to the personal media folder.
            if (wIndex == 1) {
                return cFile.nLocation.Common;
            }

            return cFile.nLocation.Personal;
        }
    }

    /// <summary>
    /// True when at least one of the ten word or phrase checkboxes is checked; false only when all
    /// are cleared.
    /// </summary>
    private bool SourceVFWrdOrPhrChecked {
        get {
            var wWrdChecked = chkWrdLinNormal.Checked || chkWrdGap.Checked || chkWrdLinForm.Checked
                              || chkWrdLinComment.Checked || chkWrdAddInfo.Checked;
            var wPhrChecked = chkPhrLinNormal.Checked || chkPhrGap.Checked || chkPhrLinForm.Checked
                              || chkPhrLinComment.Checked || chkPhrAddInfo.Checked;
            return wWrdChecked || wPhrChecked;
        }
    }

    /// <summary>
    /// Refresh is optional because the label normally repaints later. Forcing it shows progress
    /// text during work that keeps the message loop busy.
    /// </summary>
    private void LblStatusSetText(string vsText, bool vbRefresh = false) {
        lblStatus.Text = vsText;
        if (vbRefresh) {
            lblStatus.Refresh();
        }
    }

    private void RefreshDestFileBase() {
        // Without a media type and a language, no destination name can be derived, so nothing
        // changes.
        if (CurMedType == gM.nMT.Unknown || mU.CurIsoLang == null)
            return;

        // Empty strings clear the error markers on the language combo and the VF list.
        CboLangError = "";
        LstSourceVFError = "";

        txtDestFileNew.Text = mU.RefreshDestFileBase2(txtDestFileNew.Text, CurMedType);

        // Appending is impossible without any existing collection, so the choice switches to a new
        // file.
        if (cboDestFileAppend.Items.Count == 0 && optDestFileAppend.Checked) {
            optDestFileNew.Checked = true;
            // -> Die weitere Prüfung wird von dort aus fortgesetzt.
            return;
        }

        // If the new name matches an existing collection at the same location, ignoring case
        // through ToUpper, that collection is selected and the choice switches to append. Example:
        // "lat-basis" at Personal matches an entry whose base is "LAT-BASIS" at Personal. Only the
        // first match in combo order is taken.
        if (cboDestFileAppend.Items.Count > 0 && optDestFileNew.Checked) {
            for (var i = 0; i <= cboDestFileAppend.Items.Count - 1; i++) {
                var wMediaCollInfo = (cMediaCollInfo)cboDestFileAppend.Items[i];
                if (wMediaCollInfo.meLocation == CurDestFileNewLocation
                    && wMediaCollInfo.msFileBase.ToUpper()
                    == txtDestFileNew.Text.ToUpper()) {
                    gF.SetCbo(cboDestFileAppend, i);
                    optDestFileAppend.Checked = true;
                    return;
                }
            }
        }
    }

    private void ShowRefItems() {
        try {
            // The virtual list size is the only data the view holds; the rows themselves come from
            // RetrieveVirtualItem.
            lvwRefTable.VirtualListSize = mU.RefItemCount;
            // Aktualisiert ListView.
            lvwRefTable.Scrollable = false;
            lvwRefTable.Scrollable = true;
            // Es ist überraschend, wie langsam die Aktualisierung ohne dieses explizite Refresh ist.
            lvwRefTable.Refresh();
        } catch (Exception ex) {
            // On failure, a developer error message is shown and the list is emptied, so no row
            // beyond the table is requested.
            gM.ErrorMsgDev(ex);
            lvwRefTable.VirtualListSize = 0;
        }

        // The singular text is used for exactly one entry; zero and all other counts use the
        // plural form with a culture-formatted number.
        if (mU.RefItemCount == 1) {
            lblRefTable.Text = mUI.Res(7834, "Zuordnungstabelle (Text -> Dateiname): 1 Eintrag");
        } else {
            lblRefTable.Text = gV.Tx(
                mUI.Res(7835, "Zuordnungstabelle (Text -> Dateiname): ~1 Einträge"),
                gV.CultStr(mU.RefItemCount, true));
        }

        // Both event args are null, so control states are computed from the current check states
        // with no pending change.
        ShowControls(null, null);
    }

    /// <summary>
    /// Write-only. A non-empty text shows an error marker at the language combo; an empty one
    /// removes it.
    /// </summary>
    private string CboLangError {
        set => errError.SetError(cboLang, value);
    }

    /// <summary>
    /// Write-only, like CboLangError, but for the VF source list.
    /// </summary>
    private string LstSourceVFError {
        set => errError.SetError(lstSourceVF, value);
    }

    /// <summary>
    /// Read-only mapping of the six product-type positions to cMediaCollInfo.nSource. -1 and
    /// unexpected indices give Unknown.
    /// </summary>
    private cMediaCollInfo.nSource CurProductType {
        get {
            switch (cboProductType.SelectedIndex) {
                case -1: {
                    // cboProductType is not filled yet
                    return cMediaCollInfo.nSource.Unknown;
                }
                case 0: {
                    return cMediaCollInfo.nSource.Full;
                }
                case 1: {
                    return cMediaCollInfo.nSource.Demo;
                }
                case 2: {
                    return cMediaCollInfo.nSource.Test;
                }
                case 3: {
                    return cMediaCollInfo.nSource.File;
                }
                case 4: {
                    return cMediaCollInfo.nSource.User;
                }
                case 5: {
                    return cMediaCollInfo.nSource.Common;
                }
                default: {
                    gM.UnexpectedCase("");
                    return cMediaCollInfo.nSource.Unknown;
                }
            }
        }
    }
}
}
