/*
 * Connects one vocabulary entry that is being edited to the Windows Forms panels for word lines,
 * phrase lines, additions and media. The cCurEntry base holds the state this class reads: control
 * counts, scroll offsets, maps from each control slot to the model object it shows, and the
 * current focus. ShowAll rebuilds those slot references and then pushes captions, scrollbars,
 * contents and selection into each panel. Control events come back through the Enter methods, the
 * offset setters and the horizontal-bar handlers, which change the focus or an offset and then
 * show the panels again. Reading text back and the edit commands (styles, sort marker, gaps) all
 * go through one shared converter that is filled from the model or a control, changed, and then
 * written to both.
 */
using System.Windows.Forms;
using System;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.Editing;
using Vok.GUI.Win.VEntry;

namespace Vok.GUI.Win.Editing
{
    /// <summary>
    /// Windows Forms side of the current entry. Initialize must run before showing does anything,
    /// because ShowAll returns early until IsInitialized is true.
    /// </summary>
    internal class cCurEntryWin : cCurEntry
    {
        /// <summary>
        /// Passed as the last ToControl argument when a slot is rebuilt in ShowWrdOrPhrControl and
        /// ShowAddControl. ReadFocusedRtf, CreateGap and RemoveGap pass false in that position
        /// instead.
        /// </summary>
        private const bool mbREFRESH_RTF_IF_CHANGED = true;

        private IwEdit mwEdit;
        private IuEdit muEdit;
        private cEditPanel mPanelWrd;
        private cEditPanel mPanelPhr;
        private cEditPanel mPanelAdd;
        private cEditPanelMed mPanelMed;
        private Label mlblViewCapt;
        private Label mlblStudioCapt;
        private Button mcmdStudio;
        /// <summary>
        /// True only while a SetVsc method assigns scrollbar values. All four offset setters return
        /// at once while it is set.
        /// </summary>
        private bool mbIgnoreEvents;

        /// <summary>
        /// One converter shared by every show, read and edit method. Each use first loads it with
        /// FromVocFormat or FromControl, so whatever an earlier call left in it must not be relied
        /// on. It is disposed in Dispose.
        /// </summary>
        private cRtfUI mRtf = new cRtfUI();

        /// <summary>
        /// Only stores the host interfaces, panels and the caption and studio controls. The panels
        /// are tied to this entry later, in Initialize.
        /// </summary>
        internal cCurEntryWin(cSession vSession, IwEdit vwEdit, IuEdit vuEdit, int vjPart, cEditPanel vPanelWrd, cEditPanel vPanelPhr, cEditPanel vPanelAdd, cEditPanelMed vPanelMed, Label vlblViewCapt, Label vlblStudioCapt, Button vcmdStudio)
            : base(vSession, vjPart)
        {
            mwEdit = vwEdit;
            muEdit = vuEdit;
            mPanelWrd = vPanelWrd;
            mPanelPhr = vPanelPhr;
            mPanelAdd = vPanelAdd;
            mPanelMed = vPanelMed;
            mlblViewCapt = vlblViewCapt;
            mlblStudioCapt = vlblStudioCapt;
            mcmdStudio = vcmdStudio;
        }

        /// <summary>
        /// The base is initialised first, then each panel receives the format and this entry. The
        /// media panel receives only the entry.
        /// </summary>
        public override void Initialize(cSession vSession, cVF vVF)
        {
            base.Initialize(vSession, vVF);
            mPanelWrd.Initialize(vVF, this);
            mPanelPhr.Initialize(vVF, this);
            mPanelAdd.Initialize(vVF, this);
            mPanelMed.Initialize(this);
        }

        public override void Dispose()
        {
            // The panels are disposed before the references are dropped. The shared converter is
            // disposed last, since panel teardown does not use it.
            mPanelWrd.Dispose(); mPanelWrd = null;
            mPanelPhr.Dispose(); mPanelPhr = null;
            mPanelAdd.Dispose(); mPanelAdd = null;
            mPanelMed.Dispose(); mPanelMed = null;
            // The edit interfaces are dropped, but the caption labels and the studio button are
            // kept.
            mwEdit = null;
            muEdit = null;
            mRtf.Dispose();
        }

        /// <summary>
        /// Searches the visible word slots and then the phrase slots for the line and returns its
        /// separator box. Null means the line is not in any slot, for example because it is
        /// scrolled out of view, so every caller checks for null.
        /// </summary>
        private TextBox TxtVokSepOfVLin(cVLin vVLin)
        {
            for (int i = 0; i < miWrdControlCount; i++)
                if (mVLinOfWrdControl[i] == vVLin)
                    return mPanelWrd.mtxtSeps[i];
            for (int i = 0; i < miPhrControlCount; i++)
                if (mVLinOfPhrControl[i] == vVLin)
                    return mPanelPhr.mtxtSeps[i];
            return null;
        }

        /// <summary>
        /// Same search as TxtVokSepOfVLin, but returns the rich text box of the slot that shows the
        /// line, or null.
        /// </summary>
        private RichTextBox RtfVokOfVLin(cVLin vVLin)
        {
            for (int i = 0; i < miWrdControlCount; i++)
                if (mVLinOfWrdControl[i] == vVLin)
                    return mPanelWrd.mrtfTexts[i];
            for (int i = 0; i < miPhrControlCount; i++)
                if (mVLinOfPhrControl[i] == vVLin)
                    return mPanelPhr.mrtfTexts[i];
            return null;
        }

        /// <summary>
        /// Reverse lookup: the line shown in the word slot that owns this rich text box, or null if
        /// the box is not one of the word boxes.
        /// </summary>
        protected cVLin VLinOfRtfWrd_UNUSED(RichTextBox rtf)
        {
            for (int i = 0; i < miWrdControlCount; i++)
                if (mPanelWrd.mrtfTexts[i] == rtf)
                    return mVLinOfWrdControl[i];
            return null;
        }

        /// <summary>
        /// Reverse lookup over the phrase slots only, returning null for a box that is not one of
        /// them.
        /// </summary>
        protected cVLin VLinOfRtfPhr_UNUSED(RichTextBox rtf)
        {
            for (int i = 0; i < miPhrControlCount; i++)
                if (mPanelPhr.mrtfTexts[i] == rtf)
                    return mVLinOfPhrControl[i];
            return null;
        }

        /// <summary>
        /// Finds the addition element shown in the slot that owns this rich text box, or null.
        /// </summary>
        private cVAddElem VAddElemOfRtfAdd_UNUSED(RichTextBox rtf)
        {
            for (int i = 0; i < miAddControlCount; i++)
                if (mPanelAdd.mrtfTexts[i] == rtf)
                    return mVAddElemOfAddControl[i];
            return null;
        }

        /// <summary>
        /// Finds the media element shown in the slot that owns this text box, or null.
        /// </summary>
        private cVMedElem VMedElemOfTxtMed_UNUSED(TextBox txt)
        {
            for (int i = 0; i < miMedControlCount; i++)
                if (mPanelMed.mtxtMeds[i] == txt)
                    return mVMedElemOfMedControl[i];
            return null;
        }

        /// <summary>
        /// Separator box of the addition slot that shows the element, or null when the element is
        /// not in a visible slot.
        /// </summary>
        private TextBox TxtAddSepOfVAddElem(cVAddElem vVAddElem)
        {
            for (int i = 0; i < miAddControlCount; i++)
                if (mVAddElemOfAddControl[i] == vVAddElem)
                    return mPanelAdd.mtxtSeps[i];
            return null;
        }

        /// <summary>
        /// Rich text box of the addition slot that shows the element, or null.
        /// </summary>
        private RichTextBox RtfAddOfVAddElem(cVAddElem vVAddElem)
        {
            for (int i = 0; i < miAddControlCount; i++)
                if (mVAddElemOfAddControl[i] == vVAddElem)
                    return mPanelAdd.mrtfTexts[i];
            return null;
        }

        /// <summary>
        /// Media text box of the slot that shows the element, or null.
        /// </summary>
        private TextBox TxtMedOfVMedElem(cVMedElem vVMedElem)
        {
            for (int i = 0; i < miMedControlCount; i++)
                if (mVMedElemOfMedControl[i] == vVMedElem)
                    return mPanelMed.mtxtMeds[i];
            return null;
        }

        /// <summary>
        /// Slot references are rebuilt before the four Show methods because each of them reads the
        /// slot-to-object maps.
        /// </summary>
        protected override void ShowAll()
        {
            if (!IsInitialized)
                return;
            RefreshRefs();
            ShowWrd();
            ShowPhr();
            ShowAdd();
            ShowMed();
            // The horizontal bars are set after the Show methods because those rebuild the
            // reference lists the bars index into.
            SetHscAdds(mFocus.CurAdds);
            SetHscMeds(mFocus.CurMeds);
        }

        /// <summary>
        /// The preview caption is updated even when the word panel is hidden. Each slot's result is
        /// stored as the line it last showed, so the next call can tell whether that slot now shows
        /// a different line.
        /// </summary>
        private void ShowWrd()
        {
            mlblViewCapt.Text = gV.Tx(mUI.Res(8179, "Vorschau ~1"), LangCapt());
            if (mbWrdVisible)
            {
                mPanelWrd.mlblTitle.Text = WrdCapt();
                SetVscWrd();
                for (int i = 0; i < miWrdControlCount; i++)
                    mVLinOfWrdControlLast[i] = ShowWrdOrPhrControl(i, miWrdControlCount, mPanelWrd, mVLinOfWrdControl[i], mVLinOfWrdControlLast[i]);
            }
        }

        /// <summary>
        /// The phrase panel works the same way as the word panel, without the preview caption.
        /// </summary>
        private void ShowPhr()
        {
            if (mbPhrVisible)
            {
                mPanelPhr.mlblTitle.Text = PhrCapt();
                SetVscPhr();
                for (int i = 0; i < miPhrControlCount; i++)
                    mVLinOfPhrControlLast[i] = ShowWrdOrPhrControl(i, miPhrControlCount, mPanelPhr, mVLinOfPhrControl[i], mVLinOfPhrControlLast[i]);
            }
        }

        /// <summary>
        /// The language caption is put in front of the addition and media captions only when the
        /// word or phrase panel is laid out vertically; otherwise the prefix is empty.
        /// </summary>
        private string LangCaptPrefix()
        {
            if (mwEdit.PnlWrdLayoutVertical || mwEdit.PnlPhrLayoutVertical)
                return LangCapt();
            else
                return "";
        }

        /// <summary>
        /// Does nothing while the addition panel is hidden. The title uses the focused addition
        /// group's caption, or a resource default when no group is focused.
        /// </summary>
        private void ShowAdd()
        {
            if (!mbAddVisible)
                return;
            SetVscAdd();
            if (mFocus.CurAdds != null)
                mPanelAdd.mlblTitle.Text = mFocus.CurAdds.Caption(LangCaptPrefix(), mUI);
            else
                mPanelAdd.mlblTitle.Text = mUI.Res(4330, "Zusatz");
            for (int i = 0; i < miAddControlCount; i++)
                ShowAddControl(i, mUI);
        }

        /// <summary>
        /// The same caption goes to the media panel and to the studio caption label.
        /// </summary>
        private void ShowMed()
        {
            if (!mbMedVisible)
                return;
            SetVscMed();
            string sMed;
            if (mFocus.CurMeds != null)
                sMed = mFocus.CurMeds.Caption(LangCaptPrefix(), mUI);
            else
                sMed = mUI.Res(4331, "Media");
            mPanelMed.mlblCapt.Text = sMed;
            mlblStudioCapt.Text = sMed;
            // Both media buttons are enabled only while a media group is in focus.
            mPanelMed.mcmdMed.Enabled = mFocus.CurMeds != null;
            mcmdStudio.Enabled = mFocus.CurMeds != null;
            // Each media slot is written in turn; empty slots are cleared by ShowMedControl.
            for (int i = 0; i < miMedControlCount; i++)
                ShowMedControl(i);
        }

        private void SetVscWrd()
        {
            // Setting Min/Max/Value raises scroll events. mbIgnoreEvents makes the offset setters
            // ignore them, so updating the scrollbar does not trigger a re-show loop.
            mbIgnoreEvents = true;
            // The scroll range is 1..(lines - controls + 1), which is at least 1. For example, 7
            // lines in 3 controls gives 1..5 with a large change of 3.
            gF.ScrollBarMinMaxLarge(mPanelWrd.mvscNN, 1, Math.Max(miWrdLines - miWrdControlCount + 1, 1), miWrdControlCount);
            // Value is assigned after the range, so it is checked against the new bounds; a
            // Windows Forms scrollbar throws when Value is outside Minimum..Maximum.
            mPanelWrd.mvscNN.Value = miWrdOffset;
            // The bar is shown only when there are more lines than controls; for example, 3 lines
            // in 3 controls hides it.
            mPanelWrd.mvscNN.Visible = miWrdLines > miWrdControlCount;
            mbIgnoreEvents = false;
        }

        /// <summary>
        /// Same scheme as the word bar. For example, 2 lines in 3 controls gives Math.Max(0, 1), so
        /// the range is 1..1 and the bar is hidden.
        /// </summary>
        private void SetVscPhr()
        {
            mbIgnoreEvents = true;
            gF.ScrollBarMinMaxLarge(mPanelPhr.mvscNN, 1, Math.Max(miPhrLines - miPhrControlCount + 1, 1), miPhrControlCount);
            mPanelPhr.mvscNN.Value = miPhrOffset;
            mPanelPhr.mvscNN.Visible = miPhrLines > miPhrControlCount;
            mbIgnoreEvents = false;
        }

        /// <summary>
        /// Same scheme for the addition slots, using the addition line count and offset.
        /// </summary>
        private void SetVscAdd()
        {
            mbIgnoreEvents = true;
            gF.ScrollBarMinMaxLarge(mPanelAdd.mvscNN, 1, Math.Max(miAddLines - miAddControlCount + 1, 1), miAddControlCount);
            mPanelAdd.mvscNN.Value = miAddOffset;
            mPanelAdd.mvscNN.Visible = miAddLines > miAddControlCount;
            mbIgnoreEvents = false;
        }

        private void SetVscMed()
        {
            mbIgnoreEvents = true;
            // Media levels use 1-based positions, and the bar is shown only when there is more
            // than one level.
            gF.ScrollBarMinMaxLarge(mPanelMed.mvscNN, 1, Math.Max(miMedLevels, 1), 1);
            // miMedLevel is 1-based, so level 1 is the bar's first position.
            mPanelMed.mvscNN.Value = miMedLevel;
            mPanelMed.mvscNN.Visible = miMedLevels > 1;
            mbIgnoreEvents = false;
        }

        /// <summary>
        /// Fills one word or phrase slot and returns the line it now shows, or null for an empty
        /// slot; the caller stores the result as the slot's last shown line. The default style
        /// context follows the line kind: Phr for phrase lines, Wrd for all others.
        /// </summary>
        private cVLin ShowWrdOrPhrControl(int vjControl, int viNControl, cEditPanel vPanel, cVLin vVLin, cVLin vVLinLast)
        {
            Label lbl = vPanel.mlblCapts[vjControl];
            TextBox txtSep = vPanel.mtxtSeps[vjControl];
            RichTextBox rtf = vPanel.mrtfTexts[vjControl];
            if (vVLin == null)
            {
                // Returning null makes the last shown entry null, so any line that appears in this
                // slot later is rebuilt.
                vPanel.ClearLine(vjControl);
                return null;
            }
            gM.nDefStyContext nDefStyContext = vVLin.IsPhr ? gM.nDefStyContext.Phr : gM.nDefStyContext.Wrd;

            string sDescription = vVLin.Description(mUI, "");
            // The label is assigned and repainted only when its description text has changed.
            if (lbl.Text != sDescription)
            {
                lbl.Text = sDescription;
                lbl.Refresh();
            }
            // The separator and rich text are rebuilt only when the control now shows a different
            // line, so scrolling or refreshing the same line keeps the user's typing and caret.
            if (vVLinLast != vVLin)
            {
                cTXTSep cTXTSep = new cTXTSep(vVLin.Sep);
                cTXTSep.ToControl(txtSep, true);
                cTXTSep.Dispose();

                // The line content is converted with the language's default style for this context
                // and then written into the box through a temporary wrapper, which is disposed
                // right after.
                mRtf.FromVocFormat(vVLin.Cont, mVF.DefStyInd(miLang, nDefStyContext), true, true, false, mVF.Stys);
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                mRtf.ToControl(cRtfControlWin, mfDisplaySizeFac, 0, "", mVF.Stys, mVF.MainCS(miLang), mSession.mColors, mbREFRESH_RTF_IF_CHANGED);
                cRtfControlWin.Dispose();
            }
            // The caret start is kept from the box as it is, so scrolling does not move it.
            int iSelStart = rtf.SelectionStart;
            int iSelLength = 0;

            // Only the focused line keeps a real selection. Other lines, and empty ones, collapse
            // to a caret at their current position.
            if (vVLin != mFocus.CurLin || string.IsNullOrEmpty(rtf.Text))
            {
                gF.SetSelection(rtf, iSelStart, iSelLength);
                return vVLin;
            }

            bool bSetFullSel = false;
            int iGap2Focus = -1;
            // With word or phrase focus, the current selection length is kept. With addition or
            // media focus, the whole line is selected, or only the gap that the focused group
            // belongs to. Media attached to an addition element uses the gap of that element's
            // addition group. Separator focus keeps length 0.
            switch (mFocus.Type)
            {
                case cCurFocus.nType.Wrd:
                case cCurFocus.nType.Phr:
                    iSelLength = rtf.SelectionLength;
                    break;
                case cCurFocus.nType.AddSep:
                case cCurFocus.nType.Add:
                    bSetFullSel = true;
                    if (mFocus.CurAdds != null)
                        if (mFocus.CurAdds.BelongsToGap)
                            iGap2Focus = mFocus.CurAdds.ParentGap.IndexInLin;
                    break;
                case cCurFocus.nType.Med:
                    bSetFullSel = true;
                    if (mFocus.CurMeds != null)
                        if (mFocus.CurMeds.BelongsToGap)
                            iGap2Focus = mFocus.CurMeds.ParentGap.IndexInLin;
                        else if (mFocus.CurMeds.BelongsToAddElem)
                            if (mFocus.CurMeds.ParentAdds.BelongsToGap)
                                iGap2Focus = mFocus.CurMeds.ParentAdds.ParentGap.IndexInLin;
                    break;
            }
            if (bSetFullSel)
            {
                if (iGap2Focus < 0)
                {
                    iSelStart = 0;
                    iSelLength = rtf.Text.Length;
                }
                else
                {
                    // The converter is loaded again here because this slot may not have been
                    // rebuilt above, so mRtf could still hold a different line.
                    mRtf.FromVocFormat(vVLin.Cont, mVF.DefStyInd(miLang, nDefStyContext), true, true, false, mVF.Stys);
                    // The gap string marks the characters of gap n with the char code n+1, so gap
                    // index 2 is found by searching for char 3. The selection runs from the first
                    // to the last such character.
                    iSelStart = mRtf.msGap.IndexOf((char)(iGap2Focus + 1));
                    // If the gap is not found in the text, the whole line is selected instead.
                    if (iSelStart < 0)
                    {
                        iSelStart = 0;
                        iSelLength = rtf.Text.Length;
                    }
                    else
                    {
                        // Math.Max keeps the length at least 0 when the gap occupies only one
                        // position.
                        iSelLength = Math.Max(mRtf.msGap.LastIndexOf((char)(iGap2Focus + 1)) - iSelStart, 0);
                    }
                }
            }
            gF.SetSelection(rtf, iSelStart, iSelLength);
            return vVLin;
        }

        /// <summary>
        /// Fills one addition slot; an index outside 0..count-1 is ignored. Unlike word and phrase
        /// slots, the last shown element is recorded here and not returned.
        /// </summary>
        private void ShowAddControl(int vjControl, cUI vUI)
        {
            if (vjControl < 0 || vjControl >= miAddControlCount)
                return;
            Label lbl = mPanelAdd.mlblCapts[vjControl];
            TextBox txtSep = mPanelAdd.mtxtSeps[vjControl];
            RichTextBox rtf = mPanelAdd.mrtfTexts[vjControl];

            cVAddElem vVAddElem = mVAddElemOfAddControl[vjControl];

            if (vVAddElem == null)
            {
                mPanelAdd.ClearLine(vjControl);
                // Recording null means an element that appears in this slot later is rebuilt.
                mVAddElemOfAddControlLast[vjControl] = vVAddElem;
                return;
            }
            lbl.Text = vVAddElem.Description(vUI);
            // As with word and phrase lines, the contents are reloaded only when the element shown
            // by this control has changed. The element is recorded below as last shown.
            if (mVAddElemOfAddControlLast[vjControl] != vVAddElem)
            {
                cTXTSep cTXTSep = new cTXTSep(vVAddElem.Sep);
                cTXTSep.ToControl(txtSep, true);
                cTXTSep.Dispose();

                // Addition content uses the element's own style context, and passes false as the
                // fourth FromVocFormat argument, where word and phrase lines pass true.
                mRtf.FromVocFormat(vVAddElem.Cont, mVF.DefStyInd(miLang, vVAddElem.DefStyContext), true, false, false, mVF.Stys);
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                mRtf.ToControl(cRtfControlWin, mfDisplaySizeFac, 0, "", mVF.Stys, mVF.MainCS(miLang), mSession.mColors, mbREFRESH_RTF_IF_CHANGED);
                cRtfControlWin.Dispose();
            }

            int iSelStart = rtf.SelectionStart;
            int iSelLength = 0;

            // Only the focused element whose text passes gV.StrHasContent keeps a selection:
            // addition focus keeps the user's selection, and media focus selects all of the text.
            // Every other case collapses to a caret at the current start.
            if (vVAddElem == mFocus.CurAddElem && gV.StrHasContent(rtf.Text))
                switch (mFocus.Type)
                {
                    case cCurFocus.nType.Add:
                        iSelStart = rtf.SelectionStart;
                        iSelLength = rtf.SelectionLength;
                        break;
                    case cCurFocus.nType.Med:
                        iSelStart = 0;
                        iSelLength = rtf.Text.Length;
                        break;
                }
            // Selection properties are only assigned when they differ, avoiding needless
            // selection-change events in the box.
            if (rtf.SelectionStart != iSelStart)
                rtf.SelectionStart = iSelStart;
            if (rtf.SelectionLength != iSelLength)
                rtf.SelectionLength = iSelLength;

            // Recorded so the next call can skip reloading while this element stays in the slot.
            mVAddElemOfAddControlLast[vjControl] = vVAddElem;
        }

        /// <summary>
        /// Media slots keep no last shown record. Comparing the text instead means an unchanged
        /// value is not reassigned, which would reset the caret in a TextBox.
        /// </summary>
        private void ShowMedControl(int vjControl)
        {
            if (vjControl < 0 || vjControl >= miMedControlCount)
                return;
            TextBox txt = mPanelMed.mtxtMeds[vjControl];

            cVMedElem vVMedElem = mVMedElemOfMedControl[vjControl];

            if (vVMedElem == null)
            {
                mPanelMed.ClearLine(vjControl);
                return;
            }
            if (txt.Text != vVMedElem.Text)
                txt.Text = vVMedElem.Text;
        }

        /// <summary>
        /// Write-only and set from the word scrollbar. It stores the offset, rebuilds the
        /// references and shows only the word panel.
        /// </summary>
        internal int WrdOffset
        {
            set
            {
                // This is a scrollbar event raised while the Vsc methods set the bar
                // programmatically, so it is ignored.
                if (mbIgnoreEvents)
                    return;
                miWrdOffset = value;
                RefreshRefs();
                ShowWrd();
            }
        }

        /// <summary>
        /// Same as WrdOffset, for the phrase panel.
        /// </summary>
        internal int PhrOffset
        {
            set
            {
                if (mbIgnoreEvents)
                    return;
                miPhrOffset = value;
                RefreshRefs();
                ShowPhr();
            }
        }

        /// <summary>
        /// Same as WrdOffset, for the addition panel.
        /// </summary>
        internal int AddOffset
        {
            set
            {
                if (mbIgnoreEvents)
                    return;
                miAddOffset = value;
                RefreshRefs();
                ShowAdd();
            }
        }

        /// <summary>
        /// Sets the 1-based media level from the vertical media bar and shows only the media panel
        /// again.
        /// </summary>
        internal int MedLevel
        {
            set
            {
                if (mbIgnoreEvents)
                    return;
                miMedLevel = value;
                RefreshRefs();
                ShowMed();
            }
        }

        /// <summary>
        /// Finds the control for the current focus type. When the focused item is not in a visible
        /// slot, the lookup gives null and keyboard focus is left as it is.
        /// </summary>
        private void SetFocusToControl()
        {
            Control ctrl = null;
            switch (mFocus.Type)
            {
                case cCurFocus.nType.Wrd:
                case cCurFocus.nType.Phr:
                    ctrl = RtfVokOfVLin(mFocus.CurLin);
                    break;
                case cCurFocus.nType.WrdSep:
                case cCurFocus.nType.PhrSep:
                    ctrl = TxtVokSepOfVLin(mFocus.CurLin);
                    break;
                case cCurFocus.nType.Add:
                    ctrl = RtfAddOfVAddElem(mFocus.CurAddElem);
                    break;
                case cCurFocus.nType.AddSep:
                    ctrl = TxtAddSepOfVAddElem(mFocus.CurAddElem);
                    break;
                case cCurFocus.nType.Med:
                    ctrl = TxtMedOfVMedElem(mFocus.CurMedElem);
                    break;
            }
            // Focus is only moved when the target is not already focused, avoiding re-entrant
            // Enter events from the control.
            if (ctrl != null)
                if (!ctrl.Focused)
                {
                    gF.SecureSetFocus(ctrl);
                    // mFocEntry is reached through the type name, so it is shared by all entries
                    // and records which one last took keyboard focus.
                    cCurEntry.mFocEntry = this;
                }
        }

        /// <summary>
        /// The base picks a default line from whichever of the word and phrase panels are visible.
        /// </summary>
        public override void SetFocus(bool vbSetFocusToControl)
        {
            // If neither visible panel yields a line to focus, the focus is cleared and the views
            // are refreshed without moving the keyboard focus.
            cVLin vLin = DefaultFocusVLin(mPanelWrd.PnlVisible, mPanelPhr.PnlVisible);
            if (vLin == null)
            {
                mFocus.Clear();
                FocusChanged(false);
                return;
            }
            // The second argument is false here, as in the rich text path of EnterWrdOrPhr; the
            // separator Enter methods pass true.
            base.SetFocus(vLin, false, vbSetFocusToControl);
        }

        /// <summary>
        /// Runs when the horizontal addition bar moves: it updates the number label, then focuses
        /// the addition group at the bar's position, passing the host's RemoveFocus value on.
        /// </summary>
        internal void SetFocusOfHscAdds()
        {
            ShowHscAddNum();
            SetFocusToAddsElem(mPanelAdd.mhscNN.Value, mwEdit.RemoveFocus);
        }

        /// <summary>
        /// Media counterpart of SetFocusOfHscAdds, using the media bar and label.
        /// </summary>
        internal void SetFocusOfHscMeds()
        {
            ShowHscMedNum();
            SetFocusToMedsElem(mPanelMed.mhscNN.Value, mwEdit.RemoveFocus);
        }

        /// <summary>
        /// Offsets are recomputed before the references, since the setters show that the slot
        /// references follow the offsets. The display is then rebuilt, and keyboard focus is moved
        /// only on request.
        /// </summary>
        protected override void FocusChanged(bool vbSetFocusToControl)
        {
            RefreshOffsets();
            RefreshRefs();
            ShowAll();
            if (vbSetFocusToControl)
                SetFocusToControl();
        }

        /// <summary>
        /// The label text comes from the base's AddNumInfo for the bar's current 0-based position.
        /// </summary>
        private void ShowHscAddNum()
        {
            mPanelAdd.mlblNum.Text = AddNumInfo(mPanelAdd.mhscNN.Value);
        }

        private void ShowHscMedNum()
        {
            mPanelMed.mlblNum.Text = MedNumInfo(mPanelMed.mhscNN.Value);
        }

        /// <summary>
        /// Finds the slot by box reference. An empty slot clears the focus and a filled one focuses
        /// its line or gap. The host is told its search box lost focus even when the box matches no
        /// slot.
        /// </summary>
        internal void EnterWrd(RichTextBox rtf)
        {
            for (int i = 0; i < miWrdControlCount; i++)
                if (rtf == mPanelWrd.mrtfTexts[i])
                {
                    if (mVLinOfWrdControl[i] == null)
                        mFocus.Clear();
                    else
                        EnterWrdOrPhr(rtf, mVLinOfWrdControl[i]);
                    // Set for an empty slot as well, so this entry still counts as the focused
                    // one.
                    mFocEntry = this;
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        internal void EnterPhr(RichTextBox rtf)
        {
            for (int i = 0; i < miPhrControlCount; i++)
                if (rtf == mPanelPhr.mrtfTexts[i])
                {
                    if (mVLinOfPhrControl[i] == null)
                        mFocus.Clear();
                    else
                        EnterWrdOrPhr(rtf, mVLinOfPhrControl[i]);
                    mFocEntry = this;
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        /// <summary>
        /// The box is read into the converter first, so the gap lookup sees the current text,
        /// including typing not yet stored.
        /// </summary>
        private void EnterWrdOrPhr(RichTextBox rtf, cVLin vVLin)
        {
            if (vVLin == null)
                return;

            cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
            mRtf.FromControl(cRtfControlWin, mVF.Stys);
            cRtfControlWin.Dispose();

            // GapNumOfSelection is 1-based, with 0 meaning no gap, so subtracting 1 gives the gap
            // index or -1. An invalid index focuses the whole line.
            int iGap = mRtf.GapNumOfSelection(rtf.SelectionStart, rtf.SelectionLength) - 1;
            if (vVLin.IsGapIndexValid(iGap))
                base.SetFocus(vVLin.VGap(iGap), false);
            else
                base.SetFocus(vVLin, false, false);
        }

        /// <summary>
        /// Like EnterWrd, but for separator boxes; it passes true as the second base.SetFocus
        /// argument.
        /// </summary>
        internal void EnterWrdSep(TextBox txt)
        {
            for (int i = 0; i < miWrdControlCount; i++)
                if (txt == mPanelWrd.mtxtSeps[i])
                {
                    if (mVLinOfWrdControl[i] == null)
                        mFocus.Clear();
                    else
                        base.SetFocus(mVLinOfWrdControl[i], true, false);
                    mFocEntry = this;
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        /// <summary>
        /// Phrase counterpart of EnterWrdSep.
        /// </summary>
        internal void EnterPhrSep(TextBox txt)
        {
            for (int i = 0; i < miPhrControlCount; i++)
                if (txt == mPanelPhr.mtxtSeps[i])
                {
                    if (mVLinOfPhrControl[i] == null)
                        mFocus.Clear();
                    else
                        base.SetFocus(mVLinOfPhrControl[i], true, false);
                    mFocEntry = this;
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        /// <summary>
        /// Focus is set through the base by slot index; false marks the text box and true, in
        /// EnterAddSep, marks the separator.
        /// </summary>
        internal void EnterAdd(RichTextBox rtf)
        {
            for (int i = 0; i < miAddControlCount; i++)
                if (rtf == mPanelAdd.mrtfTexts[i])
                {
                    SetFocusToAddControl(i, false);
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        internal void EnterAddSep(TextBox txt)
        {
            for (int i = 0; i < miAddControlCount; i++)
                if (txt == mPanelAdd.mtxtSeps[i])
                {
                    SetFocusToAddControl(i, true);
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        /// <summary>
        /// Matches the media box to its slot and lets the base focus that slot.
        /// </summary>
        internal void EnterMed(TextBox txt)
        {
            for (int i = 0; i < miMedControlCount; i++)
                if (txt == mPanelMed.mtxtMeds[i])
                {
                    SetFocusToMedControl(i);
                    break;
                }
            mwEdit.TxtLastSearchLostFocus();
        }

        /// <summary>
        /// The panel's mbChangingHsc flag is held true while the range and value are assigned.
        /// Example: 3 addition groups give the range 0..2; a null argument is clamped to position
        /// 0.
        /// </summary>
        protected override void SetHscAdds(cVAdds vSetToVAdds = null)
        {
            mPanelAdd.mbChangingHsc = true;
            // The horizontal bar is 0-based over the list of addition groups. An empty list still
            // gives the valid range 0..0.
            gF.ScrollBarMinMaxLarge(mPanelAdd.mhscNN, 0, Math.Max(mVAddss.Count - 1, 0), 1);
            // IndexOf yields a negative value for a missing or null group, which is clamped to the
            // first position.
            mPanelAdd.mhscNN.Value = Math.Max(IndexOf(vSetToVAdds), 0);
            mPanelAdd.mbChangingHsc = false;
            ShowHscAddNum();
        }

        /// <summary>
        /// Same scheme for the media groups, using the media bar and mbChangingHsc flag.
        /// </summary>
        protected override void SetHscMeds(cVMeds vSetToVMeds = null)
        {
            mPanelMed.mbChangingHsc = true;
            gF.ScrollBarMinMaxLarge(mPanelMed.mhscNN, 0, Math.Max(mVMedss.Count - 1, 0), 1);
            mPanelMed.mhscNN.Value = Math.Max(IndexOf(vSetToVMeds), 0);
            mPanelMed.mbChangingHsc = false;
            ShowHscMedNum();
        }

        /// <summary>
        /// Returns true only when a new addition line was inserted. It goes directly after the
        /// focused element, so an element at index 2 in its type gets the new line at index 3.
        /// </summary>
        internal bool InsertAddLineCheck(RichTextBox rtf)
        {
            cVAddElem vVAddElem = mFocus.CurAddElem;
            if (!IsBlankAddLineAllowed(vVAddElem))
                return false;
            // A new line is inserted only if the current one has content or attached media. This
            // stops a run of empty lines being created by repeated Enter.
            if (!vVAddElem.HasVMeds && IsTextEmpty(rtf))
                return false;
            InsertAddLine(vVAddElem.ParentAddType, vVAddElem.IndexInType + 1);
            // Focus is worked out again from the same box, then both lists are rebuilt for the
            // changed entry.
            EnterAdd(rtf);
            CreateAddsList(true);
            CreateMedsList(true);
            return true;
        }

        /// <summary>
        /// Returns true only when a new word or phrase line was inserted directly after the focused
        /// line. IsPhr selects which list receives it.
        /// </summary>
        internal bool InsertVokLineCheck(RichTextBox rtf)
        {
            cVLin vVLin = mFocus.CurLin;
            if (!IsBlankVokLineAllowed(vVLin))
                return false;
            // The same rule applies here: a word or phrase line must have text, additions or media
            // before another line is added after it.
            if (!vVLin.HasVAdds && !vVLin.HasVMeds && IsTextEmpty(rtf))
                return false;
            InsertVokLine(vVLin.IsPhr, vVLin.IndexInEntry + 1);
            // Focus is worked out again from the same box through the matching Enter method.
            if (vVLin.IsWrd)
                EnterWrd(rtf);
            else
                EnterPhr(rtf);
            CreateAddsList(true);
            CreateMedsList(true);
            return true;
        }

        /// <summary>
        /// Used by both insert checks to reject a line with no real text.
        /// </summary>
        private bool IsTextEmpty(RichTextBox rtf)
        {
            // A single space counts as empty as well as no text.
            return string.IsNullOrEmpty(rtf.Text) || rtf.Text == " ";
        }

        protected override void RefreshVokWarning()
        {
            //just UI
            mwEdit.ShowVokWarning();
        }

        /// <summary>
        /// Applies the style to the focused rich text box and returns keyboard focus to it. With
        /// separator or media focus there is no rich text box, and an error sound plays.
        /// </summary>
        protected override void SetStyleToSelection(int vjSty)
        {
            RichTextBox rtf = FocusedRtf;
            if (rtf != null)
            {
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                mRtf.SetControlToStylePreservingMeta(cRtfControlWin, mVF.Stys, vjSty, mVF.MainCS(miLang), mfDisplaySizeFac, 0, mSession.mColors);
                cRtfControlWin.Dispose();
                gF.SecureSetFocus(rtf);
            }
            else
                gM.AudioVideo.PlayErrorSound(mSession);
        }

        /// <summary>
        /// Copies the focused word, phrase or addition box into the model and returns true. It
        /// returns false for any other focus type, a missing focused object, or a box that is not
        /// in a visible slot.
        /// </summary>
        internal bool ReadFocusedRtf()
        {
            RichTextBox rtf = null;
            switch (mFocus.Type)
            {
                case cCurFocus.nType.Wrd:
                case cCurFocus.nType.Phr:
                    cBoxedBoolean bChanged = new cBoxedBoolean();
                    cBoxedBoolean bRestart = new cBoxedBoolean();
                    cVLin vVLin = mFocus.CurLin;
                    if (vVLin == null)
                        return false;
                    rtf = RtfVokOfVLin(vVLin);
                    if (rtf == null)
                        return false;
                    cRtfControlWin cRtfControlWinVok = new cRtfControlWin(rtf);
                    // The selection is captured before the converter and model change, so it can
                    // be put back after a reload.
                    int iSelVokStart = rtf.SelectionStart;
                    int iVokLength = rtf.SelectionLength;
                    mRtf.FromControl(cRtfControlWinVok, mVF.Stys);
                    // SetNewText reports through boxed flags whether the text was normalised
                    // (bChanged) or needs a restart. In either case the control is reloaded from
                    // the stored content.
                    vVLin.SetNewText(mRtf.ToVBits(mVF.Stys, true, true, bChanged), bRestart);
                    if (bChanged.mbValue || bRestart.mbValue)
                    {
                        mRtf.FromVocFormat(vVLin.Cont, FocusDefStyInd, true, true, false, mVF.Stys);
                        // Written with false as the last argument, so the stored content is
                        // applied to the box here.
                        mRtf.ToControl(cRtfControlWinVok, mfDisplaySizeFac, 0, "", mVF.Stys, mVF.MainCS(miLang), mSession.mColors, false);
                        // The user's selection is restored only when the text itself was
                        // unchanged. A changed text would make the old positions meaningless.
                        if (!bChanged.mbValue)
                        {
                            rtf.SelectionStart = iSelVokStart;
                            rtf.SelectionLength = Math.Max(iVokLength, 0);
                        }
                        // The addition list is rebuilt only when the line was reloaded.
                        CreateAddsList(true);
                    }
                    cRtfControlWinVok.Dispose();
                    return true;
                case cCurFocus.nType.Add:
                    cVAddElem vVAddElem = mFocus.CurAddElem;
                    if (vVAddElem == null)
                        return false;
                    rtf = RtfAddOfVAddElem(vVAddElem);
                    if (rtf == null)
                        return false;

                    cRtfControlWin cRtfControlWinAdd = new cRtfControlWin(rtf);
                    mRtf.FromControl(cRtfControlWinAdd, mVF.Stys);
                    cRtfControlWinAdd.Dispose();
                    // Addition content is stored without change feedback, passing false and null
                    // where the word path passes true and bChanged.
                    vVAddElem.SetNewCont(mRtf.ToVBits(mVF.Stys, false, true, null));

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// vjIndex chooses the media type from the focused group's type sequence. It returns true
        /// only when the model changed; null sequences, an index past the end or non-media focus
        /// return false.
        /// </summary>
        internal bool ReadFocusedTxtMed(TextBox txt, int vjIndex)
        {
            if (mFocus.Type != cCurFocus.nType.Med)
                return false;
            if (mFocus.CurMeds == null)
                return false;
            cVMedType[] AMedType = MedTypeSequence(mFocus.CurMeds);
            if (AMedType == null || vjIndex >= AMedType.Length)
                return false;
            cVMedType vVMedType = AMedType[vjIndex];
            // The input is trimmed before comparing, so a change only in surrounding spaces, such
            // as " abc " against "abc", is not stored.
            string txtin = txt.Text.Trim();
            // The 1-based level addresses an existing element when it does not exceed the element
            // count. A higher level appends a new element, but only for non-blank input.
            if (miMedLevel <= vVMedType.ElemCount)
            {
                // Example: level 2 with 3 existing elements edits element index 1; level 4 with 3
                // elements goes to the append branch.
                cVMedElem vVMedElem = vVMedType.Elem(miMedLevel - 1);
                if (vVMedElem.Text != txtin)
                {
                    vVMedElem.Text = txtin;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                if (gV.StrHasContent(txtin))
                {
                    vVMedType.AddElem(txtin, false);
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Null for separator and media focus, and for a focused item whose box is not in a visible
        /// slot.
        /// </summary>
        internal RichTextBox FocusedRtf
        {
            get
            {
                switch (mFocus.Type)
                {
                    case cCurFocus.nType.Wrd:
                    case cCurFocus.nType.Phr:
                        return RtfVokOfVLin(mFocus.CurLin);
                    case cCurFocus.nType.Add:
                        return RtfAddOfVAddElem(mFocus.CurAddElem);
                    default:
                        return null;
                }
            }
        }

        internal cRtfControlWin FocusedRtfControl
        {
            get
            {
                // A new wrapper is returned on every access, and the caller disposes it.
                // FocusedRtf may be null here.
                return new cRtfControlWin(FocusedRtf);
            }
        }

        /// <summary>
        /// Separator box for separator focus and media box for media focus; null for rich text
        /// focus or when the item is not visible.
        /// </summary>
        internal TextBox FocusedTxt
        {
            get
            {
                switch (mFocus.Type)
                {
                    case cCurFocus.nType.WrdSep:
                    case cCurFocus.nType.PhrSep:
                        return TxtVokSepOfVLin(mFocus.CurLin);
                    case cCurFocus.nType.AddSep:
                        return TxtAddSepOfVAddElem(mFocus.CurAddElem);
                    case cCurFocus.nType.Med:
                        return TxtMedOfVMedElem(mFocus.CurMedElem);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Rich text focus takes the text with the given style and no meta marker. Separator boxes
        /// take plain text. Media focus, and everything else, only plays an error sound, although
        /// FocusedTxt would return a box for media.
        /// </summary>
        internal void ReplaceSelectedText(string vsNewText, int viISty)
        {
            RichTextBox rtf = FocusedRtf;
            if (rtf != null)
            {
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                mRtf.ReplaceSelectedText(cRtfControlWin, vsNewText, mVF.Stys, viISty, mVF.MainCS(miLang), cRtf.nMeta.None, mfDisplaySizeFac, 0, mSession.mColors);
                cRtfControlWin.Dispose();
                gF.SecureSetFocus(rtf);
            }
            else
            {
                TextBox txt = this.FocusedTxt;
                switch (mFocus.Type)
                {
                    case cCurFocus.nType.WrdSep:
                    case cCurFocus.nType.PhrSep:
                    case cCurFocus.nType.AddSep:
                        if (txt != null)
                        {
                            txt.SelectedText = vsNewText;
                            gF.SecureSetFocus(txt);
                        }
                        else
                            gM.AudioVideo.PlayErrorSound(this.mSession);
                        break;
                    default:
                        gM.AudioVideo.PlayErrorSound(this.mSession);
                        break;
                }
            }
        }

        /// <summary>
        /// The selection start is read before the replacement, because the marker insert changes
        /// the box.
        /// </summary>
        protected override void ReplaceSelectedTextBySort(int vjSty)
        {
            RichTextBox rtf = FocusedRtf;
            if (rtf != null)
            {
                int iSelStart = rtf.SelectionStart;
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                // Inserts the sort marker character with the Sort meta flag and the chosen style.
                mRtf.ReplaceSelectedText(cRtfControlWin, "°", mVF.Stys, vjSty, mVF.MainCS(miLang), cRtf.nMeta.Sort, mfDisplaySizeFac, 0, mSession.mColors);
                cRtfControlWin.Dispose();
                gF.SecureSetFocus(rtf);
                // The sort marker is placed before the caret unless the style is reversed, so the
                // caret is stepped past it in the normal direction.
                if (!mVF.Stys.mSty[vjSty].mbReverse)
                    iSelStart++;
                rtf.SelectionStart = iSelStart;
                // The style is then applied at the caret that now sits next to the marker.
                SetStyleToSelection(vjSty);
            }
            else
                gM.AudioVideo.PlayErrorSound(this.mSession);
        }

        /// <summary>
        /// Wraps the selection in a new gap, numbered with the current gap count, so a line with 2
        /// gaps gets gap index 2. Any exception is reported through gM.ErrorMsgDev and not
        /// rethrown.
        /// </summary>
        protected override void CreateGap(int vjSty)
        {
            try
            {
                RichTextBox rtf = FocusedRtf;
                if (rtf == null)
                    return;
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                mRtf.FromControl(cRtfControlWin, mVF.Stys);
                // The selection is taken as start and end, so the turning below can map each end
                // on its own.
                int iSelStart = rtf.SelectionStart;
                int iSelEnd = iSelStart + rtf.SelectionLength;
                cVLin vVLin = mFocus.CurLin;
                int iGapCount = vVLin.GapCount;
                // With reversed styles, the control's positions differ from the model's order. The
                // positions are turned into model order, and swapped if turning reversed them, so
                // that start is never greater than end.
                if (mVF.Stys.HasReverse)
                {
                    mRtf.Turn(mVF.Stys);
                    iSelStart = mRtf.TurnedPos(iSelStart, mVF.Stys);
                    iSelEnd = mRtf.TurnedPos(iSelEnd, mVF.Stys);
                    if (iSelStart > iSelEnd)
                    {
                        int iTemp = iSelStart;
                        iSelStart = iSelEnd;
                        iSelEnd = iTemp;
                    }
                }
                // The gap is inserted in unreversed text order. Its opening marker comes before
                // the selection, so both ends move right by one, as the next two lines do.
                mRtf.InsertGap(iSelStart, iSelEnd - iSelStart, vjSty, iGapCount);
                iSelStart += 1;
                iSelEnd += 1;
                // Turning again maps the adjusted model positions back to control positions for
                // setting the selection.
                if (mVF.Stys.HasReverse)
                {
                    mRtf.Turn(mVF.Stys);
                    iSelStart = mRtf.TurnedPos(iSelStart, mVF.Stys);
                    iSelEnd = mRtf.TurnedPos(iSelEnd, mVF.Stys);
                    if (iSelStart > iSelEnd)
                    {
                        int iTemp = iSelStart;
                        iSelStart = iSelEnd;
                        iSelEnd = iTemp;
                    }
                }

                // The changed text goes to the model and is then loaded back into the box from the
                // model. The restart flag is filled but not checked here.
                cBoxedBoolean bRestart = new cBoxedBoolean();
                vVLin.SetNewText(mRtf.ToVBits(mVF.Stys, true, true, null), bRestart);
                mRtf.FromVocFormat(vVLin.Cont, FocusDefStyInd, true, true, false, mVF.Stys);
                mRtf.ToControl(cRtfControlWin, mfDisplaySizeFac, 0, "", mVF.Stys, mVF.MainCS(miLang), mSession.mColors, false);

                cRtfControlWin.Dispose();

                // The lists are rebuilt because the gap set changed. Focus returns to the box
                // before the selection is set; with an empty selection, the gap style is applied
                // at the caret.
                CreateAddsList(true);
                CreateMedsList(true);
                gF.SecureSetFocus(rtf);
                rtf.SelectionStart = iSelStart;
                rtf.SelectionLength = Math.Max(iSelEnd - iSelStart, 0);
                if (rtf.SelectionLength == 0)
                    SetStyleToSelection(vjSty);
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }
        }

        /// <summary>
        /// Removes the gap around the caret or selection by deleting its opening and closing
        /// markers. It is reported through gM.ErrorMsgDev on exception, like CreateGap.
        /// </summary>
        protected override void RemoveGap(int vjSty)
        {
            try
            {
                RichTextBox rtf = FocusedRtf;
                if (rtf == null)
                    return;
                cRtfControlWin cRtfControlWin = new cRtfControlWin(rtf);
                mRtf.FromControl(cRtfControlWin, mVF.Stys);
                int iSelStart = rtf.SelectionStart;
                int iSelEnd = iSelStart + rtf.SelectionLength;
                cVLin vVLin = mFocus.CurLin;
                if (mVF.Stys.HasReverse)
                {
                    mRtf.Turn(mVF.Stys);
                    iSelStart = mRtf.TurnedPos(iSelStart, mVF.Stys);
                    iSelEnd = mRtf.TurnedPos(iSelEnd, mVF.Stys);
                    if (iSelStart > iSelEnd)
                    {
                        int iTemp = iSelStart;
                        iSelStart = iSelEnd;
                        iSelEnd = iTemp;
                    }
                }

                // Stays false unless a matching pair of markers is found and removed.
                bool bRemovalDone = false;
                if (iSelStart != 0)
                {
                    // The caret position counts as inside a gap, so the search for the opening
                    // marker begins one character before the selection start; a selection starting
                    // at 0 can never be inside a gap and is rejected by the check above.
                    int iGapStart = mRtf.msMeta.LastIndexOf('\u0001', iSelStart - 1);
                    if (iGapStart >= 0)
                    {
                        // Reads the gap string's code at the opening marker; 0 means that position
                        // has no gap code, and nothing is removed.
                        int iStyle = gV.SecureAscW(mRtf.msGap[iGapStart], 0);
                        if (iStyle != 0)
                        {
                            // The closing marker is searched forward from the same position as the
                            // opening search. Example: markers at 4 and 9 with selection 5..8 pass
                            // every check below.
                            int iGapEnd = mRtf.msMeta.IndexOf('\u0002', iSelStart - 1);
                            // All of these must hold to remove a gap: the closing marker carries
                            // the same style code as the opening one, comes after it, and the
                            // selection does not reach past the closing marker. Otherwise the
                            // markers of two different gaps could be paired and removed.
                            if (iGapEnd >= 0 && gV.SecureAscW(mRtf.msGap[iGapEnd], 0) == iStyle && iGapStart < iGapEnd && iSelEnd <= iGapEnd + 1 && iSelStart <= iGapEnd)
                            {
                                bRemovalDone = true;
                                // The closing marker is removed first because it lies after the
                                // opening one; removing the opening marker first would shift the
                                // closing marker's index by one.
                                mRtf.Remove(iGapEnd, 1);
                                mRtf.Remove(iGapStart, 1);
                            }
                        }
                    }
                }
                // When no gap matched, only the message is shown; the model and the box text stay
                // unchanged.
                if (!bRemovalDone)
                    mUI.MsgBoxWithProgramTitle(mUI.Res(4336, "Bitte setzen Sie den Cursor in die Lücke, die Sie löschen möchten, und klicken Sie erneut auf 'Lücke löschen'!"));
                else
                {
                    // One marker lay before the selection, so both ends move left by one. For
                    // example, a selection of 5..8 becomes 4..7 after removal.
                    iSelStart -= 1;
                    iSelEnd -= 1;
                    if (mVF.Stys.HasReverse)
                    {
                        mRtf.Turn(mVF.Stys);
                        iSelStart = mRtf.TurnedPos(iSelStart, mVF.Stys);
                        iSelEnd = mRtf.TurnedPos(iSelEnd, mVF.Stys);
                        if (iSelStart > iSelEnd)
                        {
                            int iTemp = iSelStart;
                            iSelStart = iSelEnd;
                            iSelEnd = iTemp;
                        }
                    }

                    cBoxedBoolean bRestart = new cBoxedBoolean();
                    vVLin.SetNewText(mRtf.ToVBits(mVF.Stys, true, true, null), bRestart);
                    mRtf.FromVocFormat(vVLin.Cont, FocusDefStyInd, true, true, false, mVF.Stys);
                    mRtf.ToControl(cRtfControlWin, mfDisplaySizeFac, 0, "", mVF.Stys, mVF.MainCS(miLang), mSession.mColors, false);
                    CreateAddsList(true);
                    CreateMedsList(true);
                }
                // The wrapper is disposed on both branches, and focus and selection are restored
                // afterwards in either case.
                cRtfControlWin.Dispose();

                gF.SecureSetFocus(rtf);
                rtf.SelectionStart = iSelStart;
                rtf.SelectionLength = Math.Max(iSelEnd - iSelStart, 0);
                if (rtf.SelectionLength == 0)
                    SetStyleToSelection(vjSty);
            }
            catch (Exception ex)
            {
                // Errors are only reported; a change that failed partway is not undone.
                gM.ErrorMsgDev(ex, "", "");
            }
        }
    }
}
