/*
 * Shows one vocabulary entry as a question pane and an answer pane, each a cVP paired with a
 * cVDispUI display that the constructor links, prepares and marks empty. CallSplit loads both
 * sides, either from two plain texts or from a vocabulary ID looked up in a cVF, and creates their
 * fill-ins. miLastVocID records what is loaded and decides whether layout and painting do
 * anything. CalcLayout or RefreshLayout then composes each side with the current visibility flags,
 * lays it out and rebuilds its scroll bar. Paint draws through the display's paint loop. A
 * positive ID must be loaded before layout or painting show content.
 */
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.Training;




namespace Vok.Core.VP {
    /// <summary>
    /// Shows one vocabulary entry in two panes: slot 1 for the question and slot 2 for the answer.
    /// Index 0 of each array is never used.
    /// </summary>
    internal class cEntryViewer {


        /// <summary>
        /// Part numbers used directly as indexes into the three-slot arrays below.
        /// </summary>
        private const int miPART1 = 1;
        private const int miPART2 = 2;


        /// <summary>
        /// Scroll target after a layout, turned into a bar fraction by VscPosition: Top gives 0,
        /// Bottom gives 1, Keep gives the current position.
        /// </summary>
        protected enum nPosition { Top, Bottom, Keep }




        /// <summary>
        /// Visibility flags for word lines and phrase lines, read by CallPPP when it builds the
        /// compose format; they stay false until the constructor calls SetVisibility.
        /// </summary>
        private bool mbVisWrdLinNormal = false;
        private bool mbVisWrdLinComment = false;
        private bool mbVisWrdLinForm = false;
        private bool mbVisWrdLinRig = false;
        private bool mbVisWrdLinWro = false;
        private bool mbVisWrdLinInfo = false;
        private bool mbVisWrdLinPuz = false;
        private bool mbVisPhrLinNormal = false;
        private bool mbVisPhrLinComment = false;
        private bool mbVisPhrLinForm = false;
        private bool mbVisPhrLinRig = false;
        private bool mbVisPhrLinWro = false;
        private bool mbVisPhrLinInfo = false;
        private bool mbVisPhrLinPuz = false;
        /// <summary>
        /// ID of the loaded entry. CallSplit compares it to skip reloads, and IsEmpty treats values
        /// of zero or less as nothing loaded.
        /// </summary>
        private int miLastVocID;


        private cVDispUI[] mVDisp = new cVDispUI[3];
        private cVP[] mVP = new cVP[3];
        private cVPLayoutArgs[] mVPLayoutArgs = new cVPLayoutArgs[3];
        /// <summary>
        /// One scale shared by both panes; SetPrefsExp sets it first, and CalcExp can replace it.
        /// </summary>
        private cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();





        /// <summary>
        /// Private, so a viewer can only be made with a session and its two displays.
        /// </summary>
        private cEntryViewer() {
        }
        /// <summary>
        /// Each display gets its cVP and side-specific layout args before SetPrefsExp runs, because
        /// SetPrefsExp reads mVDisp[..].LayoutArgs and would fail on an unset slot.
        /// </summary>
        internal cEntryViewer(cSession vSession, cVDispUI vVDisp1, cVDispUI vVDisp2) {
            mVP[miPART1] = new cVP();
            mVP[miPART2] = new cVP();


            vVDisp1.VP = mVP[miPART1];
            vVDisp1.LayoutArgs = new Core.VP.cVPLayoutArgs(gM.nCT.QU);
            vVDisp1.LayoutArgs.SetInsetEntryViewer();
            mVDisp[miPART1] = vVDisp1;


            vVDisp2.VP = mVP[miPART2];
            vVDisp2.LayoutArgs = new Core.VP.cVPLayoutArgs(gM.nCT.AN);
            vVDisp2.LayoutArgs.SetInsetEntryViewer();
            mVDisp[miPART2] = vVDisp2;


            mVP[miPART1].Initialize(vSession, gM.mSpellWrong, cPicStyle.nType.Edit);
            mVP[miPART2].Initialize(vSession, gM.mSpellWrong, cPicStyle.nType.Edit);


            SetPrefsExp();
            // Default visibility set for the viewer; the arguments follow the order of
            // SetVisibility's parameters.
            SetVisibility(true, true, true, false, false, true, false, true, true, true, false, false, true, false);


            // Starts the viewer empty, so layout and paint do nothing until an entry with a
            // positive ID is loaded.
            ClearView();
        }


        /// <summary>
        /// Re-initializes both panes with the given file and options but keeps miLastVocID, so the
        /// same ID is not reloaded unless the caller forces it.
        /// </summary>
        internal void Initialize(cSession vSession, cVF vVF, cUnitOpt vUnitOpt, cSpellWrong vSpellWrong) {
            mVP[miPART1].Initialize(vSession, vVF, vUnitOpt, vSpellWrong, cPicStyle.nType.Edit);
            mVP[miPART2].Initialize(vSession, vVF, vUnitOpt, vSpellWrong, cPicStyle.nType.Edit);
        }


        /// <summary>
        /// Only the ID is reset; the built entries stay in the panes, but IsEmpty now makes layout
        /// skip and paint clear, and the next ID-based CallSplit reloads even a repeated ID.
        /// </summary>
        internal void ClearView() {
            miLastVocID = -1;
        }
        internal void SetVisibility(bool vbWrdLinNormal, bool vbWrdLinComment, bool vbWrdLinForm, bool vbWrdLinRig, bool vbWrdLinWro, bool vbWrdLinInfo, bool vbWrdLinPuz, bool vbPhrLinNormal, bool vbPhrLinComment, bool vbPhrLinForm, bool vbPhrLinRig, bool vbPhrLinWro, bool vbPhrLinInfo, bool vbPhrLinPuz) {
            mbVisWrdLinNormal = vbWrdLinNormal;
            mbVisWrdLinComment = vbWrdLinComment;
            mbVisWrdLinForm = vbWrdLinForm;
            mbVisWrdLinRig = vbWrdLinRig;
            mbVisWrdLinWro = vbWrdLinWro;
            mbVisWrdLinInfo = vbWrdLinInfo;
            mbVisWrdLinPuz = vbWrdLinPuz;
            mbVisPhrLinNormal = vbPhrLinNormal;
            mbVisPhrLinComment = vbPhrLinComment;
            mbVisPhrLinForm = vbPhrLinForm;
            mbVisPhrLinRig = vbPhrLinRig;
            mbVisPhrLinWro = vbPhrLinWro;
            mbVisPhrLinInfo = vbPhrLinInfo;
            mbVisPhrLinPuz = vbPhrLinPuz;
        }
        /// <summary>
        /// Null or empty text leaves that side's entry with no word line; fill-ins are still
        /// created so both panes stay consistent.
        /// </summary>
        internal void CallSplit(cVF vVF, string vsNormalText1, string vsNormalText2) {
            mVP[miPART1].VEntry = new cVEntry(1, "", false, false, false, false, null, -1, false, "");
            if (!string.IsNullOrEmpty(vsNormalText1)) {
                mVP[miPART1].VEntry.BuildAddWrd(cVLin.nType.Normal, null, new cVBits(vsNormalText1, "0"));
            }
            mVP[miPART1].CreateNewFillIns();


            mVP[miPART2].VEntry = new cVEntry(2, "", false, false, false, false, null, -1, false, "");
            if (!string.IsNullOrEmpty(vsNormalText2)) {
                mVP[miPART2].VEntry.BuildAddWrd(cVLin.nType.Normal, null, new cVBits(vsNormalText2, "0"));
            }
            mVP[miPART2].CreateNewFillIns();


            // -1 marks the view as empty, so layout is skipped and painting only clears, even
            // though entries were built from the given texts.
            miLastVocID = -1;
        }
        internal void CallSplit(cVF vVF, int viVocID, bool vbEvenIfVocIDIsUnchanged, bool vbCreateAutoTextRigPuz, bool vbCreateAutoTextAudPho, bool vbCreateAutoTextPic, bool vbOnlyIfExisting) {
            try {
                // Same ID is skipped unless a rebuild is forced, so repeated calls leave the
                // current entries unchanged.
                if (viVocID == miLastVocID && !vbEvenIfVocIDIsUnchanged) {
                    return;
                }


                // Null means the file holds no vocabulary with this ID.
                cVoc xVoc = vVF.VocOfID(viVocID);
                // An unknown ID gives two empty entries but still records the ID, so the viewer no
                // longer counts as empty.
                if (xVoc == null) {
                    mVP[miPART1].VEntry = new cVEntry(miPART1, "", false, false, false, false, null, -1, false, "");
                    mVP[miPART2].VEntry = new cVEntry(miPART2, "", false, false, false, false, null, -1, false, "");
                } else {
                    mVP[miPART1].VEntry = new cVEntry(miPART1, xVoc.VEntry1, vbCreateAutoTextRigPuz, vbCreateAutoTextAudPho, vbCreateAutoTextPic, vbOnlyIfExisting, vVF, -1, false, "");
                    mVP[miPART2].VEntry = new cVEntry(miPART2, xVoc.VEntry2, vbCreateAutoTextRigPuz, vbCreateAutoTextAudPho, vbCreateAutoTextPic, vbOnlyIfExisting, vVF, -1, false, "");
                }


                // Fill-ins are rebuilt only after both entries are set, so they always match the
                // new entries.
                mVP[miPART1].CreateNewFillIns();
                mVP[miPART2].CreateNewFillIns();


                miLastVocID = viVocID;
            } catch {
                // On any exception both sides become empty entries, but miLastVocID keeps its
                // previous value, so a later call with that previous ID is skipped unless forced.
                mVP[miPART1].VEntry = new cVEntry(miPART1, "", false, false, false, false, null, -1, false, "");
                mVP[miPART2].VEntry = new cVEntry(miPART2, "", false, false, false, false, null, -1, false, "");


                mVP[miPART1].CreateNewFillIns();
                mVP[miPART2].CreateNewFillIns();
            }
        }
        /// <summary>
        /// Lays out both panes and scrolls them to the top; used after a new entry is loaded.
        /// </summary>
        internal void CalcLayout(cSession vSession, cVF vVF) {
            if (!IsEmpty) {
                CalcPart(vSession, vVF, miPART1, nPosition.Top);
                CalcPart(vSession, vVF, miPART2, nPosition.Top);
            }
        }
        /// <summary>
        /// Same as CalcLayout but keeps each pane's scroll position; for example, a bar at 0.4
        /// stays at 0.4 if the pane still scrolls.
        /// </summary>
        internal void RefreshLayout(cSession vSession, cVF vVF) {
            if (!IsEmpty) {
                CalcPart(vSession, vVF, miPART1, nPosition.Keep);
                CalcPart(vSession, vVF, miPART2, nPosition.Keep);
            }
        }


        /// <summary>
        /// Runs compose and layout first, then sets the scroll bar from the new layout with events
        /// blocked, then shows and invalidates the pane.
        /// </summary>
        private void CalcPart(cSession vSession, cVF vVF, int viPart, nPosition vePosition) {
            bool mbEditFillins = true;


            CallPPP(vSession, vVF, viPart);
            cVDispUI xVDisp = mVDisp[viPart];
            // mbEditFillins is always true here, so this layout pass always gets false for editing
            // fill-ins.
            xVDisp.Layout(CTOfPart(viPart), mVPLayoutScale, !mbEditFillins);


            // Read before the bar is rebuilt, so Keep returns the position from before this
            // layout.
            float fVscPosition = VscPosition(viPart, vePosition);
            // Events are blocked here, so IsChangingVsc is true while the bar is set and scroll
            // handlers can ignore the change.
            xVDisp.InitScrollBar(fVscPosition, true, true);
            xVDisp.Visible = true;
            xVDisp.Invalidate();
        }


        /// <summary>
        /// Builds the compose format from the visibility flags, composes the part's entry with
        /// fill-in creation, then lays it out for the part's question or answer side.
        /// </summary>
        private void CallPPP(cSession vSession, cVF vVF, int viPart) {
            // A new format is built on every call, so SetVisibility changes take effect at the
            // next layout.
            cVPComposeFormat xVPComposeFormat = new cVPComposeFormat();
            gM.nAbfCont eAbfCont = gM.nAbfCont.Translation;


            //styles Ein-Ausfahrt: Einfahrt

            xVPComposeFormat.SetLinMain(true, (mbVisPhrLinNormal|| mbVisPhrLinComment|| mbVisPhrLinForm));
            xVPComposeFormat.SetLinAddOfWrd(mbVisWrdLinRig, mbVisWrdLinWro, mbVisWrdLinInfo, mbVisWrdLinPuz, vVF.Stys, vSession.mUI);
            xVPComposeFormat.SetLinAddOfPhr(mbVisPhrLinRig, mbVisPhrLinWro, mbVisPhrLinInfo, mbVisPhrLinPuz, vVF.Stys, vSession.mUI);
            xVPComposeFormat.SetLinMediaForTrain(true, false, false, true, vVF.Stys);


            //3. Ausgabenformat
            xVPComposeFormat.SetGapStyle(true, true, //include any compare items            .
                                             cVP.nGapCont.Solution,
                                             cVP.nGapStyle.Block, "", "");
            xVPComposeFormat.SetMedStyle(true, false, //Meds             .
                                       cVP.nMedStyle.SmallSymbol,
                                       cVP.nIpaStyle.Text,
                                       true,
                                       cVP.nSortStyle.Delete, "");


            int iOffsetZero = 0;
            // Compose runs with the side set to Irrelevant; the side only matters in the layout
            // that follows.
            mVP[viPart].Compose(gM.nCT.Irrelevant, xVPComposeFormat, cVP.nGapWizard.CreateFillIns, iOffsetZero, eAbfCont, false, vSession.mUI);


            gM.nCT eRob = CTOfPart(viPart);
            mVDisp[viPart].Layout(eRob, mVPLayoutScale, false);
        }


        /// <summary>
        /// Defaults for the viewer: the entry-viewer scale and alignment 1 on both panes.
        /// </summary>
        private void SetPrefsExp() { // PrefsSetzen
            mVPLayoutScale.CalcExpEntryViewer();
            mVDisp[miPART1].LayoutArgs.SetAlignmentEntryViewer(1);
            mVDisp[miPART2].LayoutArgs.SetAlignmentEntryViewer(1);
        }
        /// <summary>
        /// Replaces the defaults with values from the file and training options. Nothing is laid
        /// out here, so they take effect at the next CalcLayout or RefreshLayout.
        /// </summary>
        internal void CalcExp(cVF vVF, cTrainOpt vTrainOpt) {
            mVPLayoutScale.CalcExpCon(vVF, vTrainOpt);
            mVDisp[miPART1].LayoutArgs.SetAlignmentCon(vTrainOpt, vVF.Stys.GetParaFact(Vok.Core.VEntry.Sty.cStys.nParaFactType.MemoCross));
            mVDisp[miPART2].LayoutArgs.SetAlignmentCon(vTrainOpt, vVF.Stys.GetParaFact(Vok.Core.VEntry.Sty.cStys.nParaFactType.MemoCross));
        }


        /// <summary>
        /// Returns null for any index other than the two parts, including the unused slot 0.
        /// </summary>
        internal cVP VP(int viPart) {
            if ((viPart != miPART1)&&(viPart != miPART2)) {
                return null;
            }
            return mVP[viPart];
        }


        /// <summary>
        /// Hit-tests with the part's own layout args, so the result matches the last layout of that
        /// pane.
        /// </summary>
        internal cPrin PrinOfMouseDownPos(int viPart, int viX, int viY) {
            return mVP[viPart].PrinOfMouseDownPos(viX, viY, mVDisp[viPart].LayoutArgs);
        }
        /// <summary>
        /// Any part that is not 1 is treated as the answer side.
        /// </summary>
        protected static gM.nCT CTOfPart(int viPart) {
            return (viPart == miPART1) ? gM.nCT.QU : gM.nCT.AN;
        }


        /// <summary>
        /// IDs of zero or less, including the -1 set by ClearView, count as empty.
        /// </summary>
        protected bool IsEmpty {
            get { return (miLastVocID <= 0); }
        }


        /// <summary>
        /// vMedsToHighlight is passed on to the paint args, so the given media can be highlighted
        /// in this pane.
        /// </summary>
        internal void Paint(cSession vSession, int viPart, cGraphicsUI vGraphics, cVMeds vMedsToHighlight = null) {
            cVDispUI xVDisp = mVDisp[viPart];
            // An empty viewer only fills the pane with its background colour.
            if (IsEmpty) {
                vGraphics.Clear(xVDisp.BackColor);
            } else {
                bool mbPaintBorder = false;
                cVPPaintArgs xPaintArgs = new cVPPaintArgs(mVP[viPart],
                                                           CTOfPart(viPart),
                                                           false,
                                                           vGraphics,
                                                           0, 0,
                                                           xVDisp.LayoutArgs,
                                                           cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible,
                                                           xVDisp.ClientSize.Width,
                                                           xVDisp.ClientSize.Height,
                                                           mbPaintBorder, "", "",
                                                           false,
                                                           false,
                                                           false,
                                                           true,
                                                           1,
                                                           xVDisp.BackColor,
                                                           null,
                                                           -1,
                                                           1, 1, vMedsToHighlight);


                // cVDispUI.Paint disposes xPaintArgs, which is why new args are built on every
                // call.
                mVDisp[viPart].Paint(xPaintArgs);
            }
        }


        /// <summary>
        /// True while either pane is inside a blocked scroll bar update, such as the one in
        /// CalcPart.
        /// </summary>
        internal bool IsChangingVsc {
            get { return mVDisp[miPART1].IgnoreScrollBarValueChanged || mVDisp[miPART2].IgnoreScrollBarValueChanged; }
        }


        /// <summary>
        /// Returns a fraction from 0 to 1 that InitScrollBar uses as the bar position.
        /// </summary>
        private float VscPosition(int viPart, nPosition vePosition) {
            switch (vePosition) {
                case nPosition.Top:
                    return 0;
                case nPosition.Bottom:
                    return 1;
                case nPosition.Keep:
                    // Keep returns the current bar position only when the part uses a vertical
                    // scroll bar; otherwise it returns the top.
                    return (!mVP[viPart].mbUseVsc) ? 0 : (float)(mVDisp[viPart].ScrollBarPosition);
                default:
                    // Reached only for an nPosition value not handled above; the top is returned.
                    gM.UnexpectedCase();
                    return 0;
            }
        }
    }
}
