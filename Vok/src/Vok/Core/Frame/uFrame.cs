/*
 * Sets up the main window for whichever child form comes next, and handles returns from a training
 * unit. Before a form is shown, PrepareForChildForm hides the old child, sets the menus and the
 * branch and step state, picks which command symbols to show, and fixes which panels are visible.
 * ChildFormShown then resumes the layout and re-enables the menus for the form that
 * ShowUserControl2 recorded. The frame also resumes an interrupted unit, moves and copies
 * vocabulary files, asks for file names, and decides where ReturnFromUnit leads. All window work
 * goes through mW, and the session state lives in mSession.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Med.Play;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Frame
    {
    public partial class uFrame : IuSessionFrame, IuV7Frame, IuFilterFrame, IuTrainFrame, IuEditFrame
        {
        #region members
        /// <summary>
        /// The window interface that every symbol, panel, menu and title call in this class goes
        /// through.
        /// </summary>
        private IwFrame mW;
        private cSession mSession;
        private cUI mUI;

        /// <summary>
        /// The current navigation branch and menu step. PrepareForChildForm and ReturnFromUnit
        /// rewrite them, and EnableMenus passes the step to the window.
        /// </summary>
        private nBranch meBranch;
        private nMenuStep meMenuStep;
        public nMenuStep MenuStep { get { return meMenuStep; } }
        private bool mbFullScreen;

        /// <summary>
        /// The form that ShowUserControl2 last recorded. ChildFormIsTrainForm, HideUserControls and
        /// ChildFormShown read it.
        /// </summary>
        internal cForms.nForm meChildForm;
        private IuFrameChild muChild = null;

        /// <summary>
        /// The action ReturnFromUnit acts on after a unit: CorrectEntry opens vocabulary editing,
        /// and in the V7 skin Navigate picks the next branch and step.
        /// </summary>
        private cFrameAction mNextAction;
        #endregion members

        #region PrepareForChildForm
        /// <summary>
        /// Returns false only when the Edit form cannot get write access to the active file. In
        /// that case the layout is never suspended. On true, the layout stays suspended until
        /// ChildFormShown calls FrmResumeLayout.
        /// </summary>
        public bool PrepareForChildForm (cForms.nForm veForm)
            {
            // The old child is hidden, and the menus are enabled with the step as it stood before
            // this switch. ChildFormShown enables the menus again once the new form is in place.
            HideUserControls (veForm);
            EnableMenus (veForm);

            // Every symbol starts hidden here, and each case below shows only what its form needs.
            mW.HideSymbol (cImageButtonUI.nType.FrameFullScreen, false);
            HideAllSymbolsGen ();
            HideAllSymbolsRight ();
            // UseDefault means "keep what the window shows now". It is resolved after the switch
            // against the window's current visibility.
            gV.nTriState viPicTrainVisible = gV.nTriState.UseDefault;
            gV.nTriState viPicFileVisible = gV.nTriState.UseDefault;
            gV.nTriState viPanelLeftVisible = gV.nTriState.UseDefault;
            gV.nTriState viPanelTopVisible = gV.nTriState.UseDefault;
            // Starts from the current reduced state of the top panel, so forms that don't set it
            // leave it unchanged.
            bool vbPanelTopIsReduced = mW.PnlFrame7TopIsReduced;
            // Only the Welcome form turns the status part of the V7 top panel off.
            bool vbPanel7TopStatVisible = true;
            switch (veForm)
                {
                case cForms.nForm.Activity: meBranch = nBranch.Activity; HideAllSymbolsGen (); viPanelTopVisible = gV.nTriState.True; break;
                case cForms.nForm.ActivityType: meMenuStep = nMenuStep.S4_ConfigUnit; HideAllSymbolsGen (); viPanelTopVisible = gV.nTriState.True; break;
                case cForms.nForm.Connect:
                    meMenuStep = nMenuStep.S5_Train;
                    // In full screen the training and file pictures are forced hidden, otherwise
                    // shown. These two values only matter outside the V7 skin.
                    viPicTrainVisible = (FullScreen) ? gV.nTriState.False : gV.nTriState.True;
                    viPicFileVisible = (FullScreen) ? gV.nTriState.False : gV.nTriState.True;
                    ShowBackPauseStat ();
                    ShowTextAndIpa (mSession.UnitOpt, mUI);
                    mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
                    if (mSession.UnitOpt.IsTraz) mW.ShowSymbol (cImageButtonUI.nType.FrameTrazFullScreen, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameFullScreen, false);
                    vbPanelTopIsReduced = true;
                    break;
                case cForms.nForm.CreateVF: meBranch = nBranch.TocFilterTutUnit; meMenuStep = nMenuStep.S2_SelectFile; HideAllSymbolsGen (); viPanelTopVisible = gV.nTriState.True; break;
                case cForms.nForm.Crossword:
                    meMenuStep = nMenuStep.S5_Train;
                    viPicTrainVisible = gV.nTriState.True;
                    viPicFileVisible = gV.nTriState.True;
                    mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FramePause, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameTipps, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameSolve, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
                    // Only the crossword train type gets the text and IPA switches here, and its
                    // answer-side IPA switch is hidden again right away.
                    if (mSession.UnitOpt.meTrainType == gM.nTT.Cross)
                        {
                        ShowTextAndIpa (mSession.UnitOpt, mUI);
                        mW.HideSymbol (cImageButtonUI.nType.FrameIpaAN, false);
                        mW.ShowSymbol (cImageButtonUI.nType.FramePause, false);
                        mW.ShowSymbol (cImageButtonUI.nType.FrameTipp, false);
                        }
                    mW.ShowSymbol (cImageButtonUI.nType.FrameFullScreen, false);
                    vbPanelTopIsReduced = true;
                    break;
                case cForms.nForm.Edit:
                    HideAllSymbolsGen ();
                    viPicTrainVisible = gV.nTriState.False;
                    viPicFileVisible = gV.nTriState.False;
                    viPanelTopVisible = gV.nTriState.False;
                    viPanelLeftVisible = gV.nTriState.False;
                    mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameOK, false);
                    vbPanelTopIsReduced = false;
                    break;
                case cForms.nForm.EditType: viPanelTopVisible = gV.nTriState.True; meMenuStep = nMenuStep.S6_Edit; break;
                case cForms.nForm.Filter_Normal:
                    meBranch = nBranch.TocFilterTutUnit;
                    // The menu step moves to chapter selection only in the V4 to V6 skins. In V7
                    // it stays as it was.
                    if (gM.Skin.V4To6) meMenuStep = nMenuStep.S3_SelectChapter;
                    ShowCmdGenFilter_MdiChild ();
                    viPicTrainVisible = gV.nTriState.True;
                    viPicFileVisible = gV.nTriState.True;
                    viPanelLeftVisible = gV.nTriState.False;
                    viPanelTopVisible = gV.nTriState.True;
                    break;
                // These filter variants change neither symbols nor state, so all tri-states stay
                // UseDefault.
                case cForms.nForm.Filter_Modal: break;
                case cForms.nForm.Filter_V7: break;
                case cForms.nForm.FilterForm: break;
                case cForms.nForm.FilterV7:
                    meBranch = nBranch.TocFilterTutUnit;
                    // With no active vocabulary file the user is sent back to file selection.
                    // Otherwise the step is chapter selection.
                    meMenuStep = (mSession.ActVF == null) ? nMenuStep.S2_SelectFile : nMenuStep.S3_SelectChapter;
                    HideAllSymbolsGen ();
                    viPanelTopVisible = gV.nTriState.True;
                    break;
                case cForms.nForm.Language: meBranch = nBranch.TocFilterTutUnit; meMenuStep = nMenuStep.S1_SelectLang; HideAllSymbolsGen (); viPanelTopVisible = gV.nTriState.True; break;
                case cForms.nForm.Memo:
                    meMenuStep = nMenuStep.S5_Train;
                    viPicTrainVisible = (FullScreen) ? gV.nTriState.False : gV.nTriState.True;
                    viPicFileVisible = (FullScreen) ? gV.nTriState.False : gV.nTriState.True;
                    mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FramePause, false);
                    ShowTextAndIpa (mSession.UnitOpt, mUI);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameTipp, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameFullScreen, false);
                    vbPanelTopIsReduced = true;
                    break;
                case cForms.nForm.Title: HideAllSymbolsGen (); viPicTrainVisible = gV.nTriState.False; break;
                case cForms.nForm.Training:
                    meMenuStep = nMenuStep.S5_Train;
                    viPicTrainVisible = (FullScreen) ? gV.nTriState.False : gV.nTriState.True;
                    viPicFileVisible = (FullScreen) ? gV.nTriState.False : gV.nTriState.True;
                    ShowBackPauseStat ();
                    mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
                    // The Train and Dictation types each add their own input or translation
                    // switch. The tip symbols appear only when the training options allow tips,
                    // and for Train only when input is also on.
                    switch (mSession.UnitOpt.meTrainType)
                        {
                        case gM.nTT.Train:
                            ShowTextAndIpa (mSession.UnitOpt, mUI);
                            mW.ShowSymbol (cImageButtonUI.nType.FrameInput, false);
                            if (mSession.mTrainOpt.InputOn && mSession.mTrainOpt.AllowTipps)
                                {
                                mW.ShowSymbol (cImageButtonUI.nType.FrameTipps, false);
                                mW.ShowSymbol (cImageButtonUI.nType.FrameTipp, false);
                                }
                            break;
                        case gM.nTT.Dictation:
                            ShowTextAndIpa (mSession.UnitOpt, mUI);
                            mW.ShowSymbol (cImageButtonUI.nType.FrameTranslation, false);
                            if (mSession.mTrainOpt.AllowTipps)
                                {
                                mW.ShowSymbol (cImageButtonUI.nType.FrameTipps, false);
                                mW.ShowSymbol (cImageButtonUI.nType.FrameTipp, false);
                                }
                            break;
                        default:
                            ShowTextAndIpa (mSession.UnitOpt, mUI);
                            break;
                        }
                    if (mSession.UnitOpt.IsTraz) mW.ShowSymbol (cImageButtonUI.nType.FrameTrazFullScreen, false);
                    mW.ShowSymbol (cImageButtonUI.nType.FrameFullScreen, false);
                    vbPanelTopIsReduced = true;
                    break;
                case cForms.nForm.TrainType: meMenuStep = nMenuStep.S4_ConfigUnit; HideAllSymbolsGen (); viPanelTopVisible = gV.nTriState.True; break;
                case cForms.nForm.TutStartSimpleV7: meMenuStep = nMenuStep.S4_ConfigUnit; HideAllSymbolsGen (); viPanelTopVisible = gV.nTriState.True; break;
                case cForms.nForm.TutUnit:
                    meMenuStep = nMenuStep.S3_SelectChapter;
                    viPicTrainVisible = gV.nTriState.True;
                    viPicFileVisible = gV.nTriState.True;
                    ShowCmdGenTutUnit ();
                    break;
                case cForms.nForm.Unit: meMenuStep = nMenuStep.S4_ConfigUnit; break;
                case cForms.nForm.Welcome:
                    HideAllSymbolsGen ();
                    vbPanel7TopStatVisible = false;
                    break;
                }
            // The V7 skin uses the left and top panels, and older skins use the training and file
            // pictures. Example: Training in full screen under V7 leaves both panel values at
            // UseDefault, so the panels keep their current visibility, and only the reduced top
            // flag changes to true.
            if (gM.Skin.V7)
                {
                if (viPanelLeftVisible == gV.nTriState.UseDefault) viPanelLeftVisible = mW.PnlFrame7LeftVisible ? gV.nTriState.True : gV.nTriState.False;
                if (viPanelTopVisible == gV.nTriState.UseDefault) viPanelTopVisible = mW.PnlFrame7TopVisible ? gV.nTriState.True : gV.nTriState.False;
                mW.SetFrame7 (viPanelLeftVisible == gV.nTriState.True, viPanelTopVisible == gV.nTriState.True, vbPanelTopIsReduced, vbPanel7TopStatVisible);
                }
            else
                {
                if (viPicTrainVisible == gV.nTriState.UseDefault) viPicTrainVisible = mW.PicTrainVisible ? gV.nTriState.True : gV.nTriState.False;
                if (viPicFileVisible == gV.nTriState.UseDefault) viPicFileVisible = mW.PicFileVisible ? gV.nTriState.True : gV.nTriState.False;
                mW.SetFrame (viPicFileVisible == gV.nTriState.True, viPicTrainVisible == gV.nTriState.True);
                }
            // These calls come after the panel layout is set, so the general command bar and the
            // status bar fit the new layout.
            mW.ShowCmdGen (true);
            mW.MoveStatus ();
            if (veForm == cForms.nForm.Edit)
                {
                // Edit needs write access to the active file. On failure the menu moves back to
                // chapter or unit setup, and the form is not shown.
                if (mSession.Act.mVF.SetWriteAccess (mSession.Act.meLocation, mSession.Act.Pth, mUI, false) != gM.nVFOpenError.None)
                    {
                    SetMenuStep (nMenuStep.S3_SelectChapter, nMenuStep.S4_ConfigUnit);
                    return false;
                    }
                // When the file asks for an author entry, the current user's name and shortcut are
                // written into it before editing starts.
                if (mSession.Act.mVF.mbEnterAuthor) mSession.Act.mVF.CreateTableAuthor (mSession.mUser.msName, mSession.mUser.Shortcut, mSession.Act.mOpt);
                // While editing, the frame's file, edit, unit, settings, user and extra menus are hidden (MenuEnable).
                meMenuStep = nMenuStep.S6_Edit;
                }
            mW.FrmSuspendLayout ();
            return true;
            }

        /// <summary>
        /// Back, pause and statistics: the shared symbol set of the Connect and Training forms.
        /// </summary>
        internal void ShowBackPauseStat ()
            {
            mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
            mW.ShowSymbol (cImageButtonUI.nType.FramePause, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameStat, false);
            }

        /// <summary>
        /// Shows the four question and answer switches for text and IPA. Their tooltips come from
        /// two ToolTips calls, one for text and one for IPA.
        /// </summary>
        private void ShowTextAndIpa (cUnitOpt vUnitOpt, cUI vUI)
            {
            mW.ShowSymbol (cImageButtonUI.nType.FrameIpaQU, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameIpaAN, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameTextQU, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameTextAN, false);
            cToolTip vcTooltipsText = ToolTips (vUnitOpt, vUI, true);
            mW.Symbol (cImageButtonUI.nType.FrameTextQU).ToolTip = vcTooltipsText.msQU;
            mW.Symbol (cImageButtonUI.nType.FrameTextAN).ToolTip = vcTooltipsText.msAN;
            cToolTip vcTooltipsIPA = ToolTips (vUnitOpt, vUI, false);
            mW.Symbol (cImageButtonUI.nType.FrameIpaQU).ToolTip = vcTooltipsIPA.msQU;
            mW.Symbol (cImageButtonUI.nType.FrameIpaAN).ToolTip = vcTooltipsIPA.msAN;
            }

        /// <summary>
        /// Builds the question and answer tooltips for one kind of switch. The base text depends on
        /// vbForText, and the train type decides how each side is labelled.
        /// </summary>
        private cToolTip ToolTips (cUnitOpt vUnitOpt, cUI vUI, bool vbForText)
            {
            string vsLow = (vbForText) ? vUI.Res (7721, "Vertonten Text anzeigen / ausblenden") : vUI.Res (7722, "Lautschrift einblenden / ausblenden");
            string vsUp = vsLow;
            // With no unit options both sides get the same plain base text.
            if (vUnitOpt == null) return new cToolTip (vsLow, vsUp);
            switch (vUnitOpt.meTrainType)
                {
                default: gM.UnexpectedCase (""); break;
                case gM.nTT.None: gM.UnexpectedCase (""); break;
                // Search keeps the plain base text on both sides.
                case gM.nTT.Search: break;
                case gM.nTT.View:
                case gM.nTT.Connect:
                case gM.nTT.Speak:
                    // Each side label is a resource format, with the base text passed for its ~1
                    // placeholder.
                    vsLow = gV.Tx (vUI.Res (7723, "V+{{vocabulary}}-Anzeigefelder links: ~1"), vsLow);
                    vsUp = gV.Tx (vUI.Res (7724, "V+{{vocabulary}}-Anzeigefelder rechts: ~1"), vsUp);
                    break;
                case gM.nTT.Super:
                case gM.nTT.Train:
                case gM.nTT.Dictation:
                    // A Super unit in exam mode keeps the plain base text on both sides.
                    if ((vUnitOpt.meTrainType == gM.nTT.Super) && vUnitOpt.IsExam) break;
                    vsLow = gV.Tx (vUI.Res (7725, "Fragefeld: ~1"), vsLow);
                    vsUp = gV.Tx (vUI.Res (7726, "Antwortfeld: ~1"), vsUp);
                    break;
                case gM.nTT.MChoice:
                    vsLow = gV.Tx (vUI.Res (7727, "Fragefeld: ~1"), vsLow);
                    vsUp = gV.Tx (vUI.Res (7728, "Antwortfelder: ~1"), vsUp);
                    break;
                case gM.nTT.Memo:
                    vsLow = gV.Tx (vUI.Res (7729, "Sprache 1: ~1"), vsLow);
                    vsUp = gV.Tx (vUI.Res (7730, "Sprache 2: ~1"), vsUp);
                    break;
                case gM.nTT.Cross:
                    vsLow = gV.Tx (vUI.Res (7731, "Fragefelder: ~1"), vsLow);
                    // For IPA, the crossword's answer side keeps the plain base text. For text it
                    // gets a full label of its own that takes no base text.
                    if (!vbForText) break;
                    vsUp = gV.Tx (vUI.Res (7732, "Rätselfeld: Text anzeigen / ausblenden"), vsUp);
                    break;
                case gM.nTT.Type:
                    vsLow = gV.Tx (vUI.Res (7733, "Vorlage: ~1"), vsLow);
                    vsUp = gV.Tx (vUI.Res (7734, "Eingabefeld: ~1"), vsUp);
                    gM.UnexpectedCase ("");
                    break;
                }
            return new cToolTip (vsLow, vsUp);
            }
        /// <summary>
        /// The tooltips of a pair of switches: msQU for the question side, msAN for the answer
        /// side.
        /// </summary>
        private class cToolTip
            {
            /// <summary>
            /// msQU takes the question-side text (vsLow in ToolTips), and msAN the answer-side text
            /// (vsUp).
            /// </summary>
            internal readonly string msQU;
            internal readonly string msAN;

            internal cToolTip (string vsQU, string vsAN)
                {
                msQU = vsQU;
                msAN = vsAN;
                }
            }
        #endregion PrepareForChildForm

        #region ChildFormShown
        public void ChildFormShown (cForms.nForm veForm)
            {
            RefreshTitle ();
            // Uses meChildForm, the form recorded by ShowUserControl2, not veForm. The menus then
            // match the form actually hosted.
            EnableMenus (meChildForm);
            mW.FrmResumeLayout ();

            // Crossword turns the general command bar on again after its layout resumes.
            if (veForm == cForms.nForm.Crossword) mW.ShowCmdGen (true);
            // Edit hides its own edit symbol. Every other form gets focus reset instead.
            if (veForm == cForms.nForm.Edit)
                mW.HideSymbol (cImageButtonUI.nType.FrameEdit, false);
            else
                mW.ResetFocus ();
            }
        #endregion ChildFormShown

        #region ShowUserControl2
        /// <summary>
        /// Only records the form and its child. Nothing is shown here.
        /// </summary>
        public void ShowUserControl2 (cForms.nForm veForm, IuFrameChild vuChild)
            {
            meChildForm = veForm;
            muChild = vuChild;
            }
        #endregion ShowUserControl2
        #region HideUserControl2
        /// <summary>
        /// Clears both records, so ChildFormIsTrainForm is false and HideUserControls does nothing
        /// until a new child is recorded.
        /// </summary>
        public void HideUserControl2 ()
            {
            meChildForm = cForms.nForm.None;
            muChild = null;
            }
        #endregion HideUserControl2

        #region ShowCmd..
        private void ShowCmdGenFilter_MdiChild ()
            {
            mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
            // Refresh and upload are considered only when the session has an active file. A wiki
            // file may offer refresh, and any other file may offer upload.
            if ((mSession.Act != null) && (mSession.Act.mVF != null))
                {
                if (mSession.Act.mVF.IsWikiFile)
                    {
                    if (mSession.mShow.WikiDownload) mW.ShowSymbol (cImageButtonUI.nType.FrameRefresh, false);
                    }
                else if (mSession.mShow.WikiUpload (mSession.Act)) mW.ShowSymbol (cImageButtonUI.nType.FrameUpload, false);
                }
            if (mSession.mShow.PrintDoc_Results) mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
            }

        private void ShowCmdGenTutUnit ()
            {
            mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
            if (mSession.mShow.PrintDoc_Results) mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
            }

        public void ShowCmdGenTrain (bool vbShowInput, bool vbShowTipps, bool vbShowCmdTranslation)
            {
            // Starts from no general symbols, then shows the fixed training set plus the optional
            // input, translation and tip symbols.
            HideAllSymbolsGen ();
            mW.ShowSymbol (cImageButtonUI.nType.FrameBack, false);
            mW.ShowSymbol (cImageButtonUI.nType.FramePause, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameStat, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameIpaQU, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameTextQU, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameTextAN, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameIpaAN, false);
            if (vbShowInput) mW.ShowSymbol (cImageButtonUI.nType.FrameInput, false);
            if (vbShowCmdTranslation) mW.ShowSymbol (cImageButtonUI.nType.FrameTranslation, false);
            if (vbShowTipps)
                {
                mW.ShowSymbol (cImageButtonUI.nType.FrameTipps, false);
                mW.ShowSymbol (cImageButtonUI.nType.FrameTipp, false);
                }
            mW.ShowSymbol (cImageButtonUI.nType.FramePrint, false);
            // The Traz full screen symbol appears only for units whose options report IsTraz.
            // mSession.UnitOpt must not be null here.
            if (mSession.UnitOpt.IsTraz) mW.ShowSymbol (cImageButtonUI.nType.FrameTrazFullScreen, false);
            mW.ShowSymbol (cImageButtonUI.nType.FrameFullScreen, false);
            mW.ShowCmdGen (false);
            }
        #endregion ShowCmd..

        /// <summary>
        /// Resumes an interrupted unit from a saved unit file. Any exception on the way, including
        /// from ContUnitStart2, shows an error, clears the unit options and goes back to chapter
        /// selection.
        /// </summary>
        private void ContUnitStart (string vsIContDiry, string vsIContFile, bool vbForTutUnit)
            {
            string vsIContPath = "";
            try
                {
                // A name with '*' is a pattern, and the first matching file in the folder is used.
                // When none matches, the exception goes straight to the error path.
                if (gV.StrContains (vsIContFile, '*'))
                    {
                    vsIContPath = gIO.FirstMatchingPth (vsIContDiry, vsIContFile);
                    if (string.IsNullOrEmpty (vsIContPath))
                        {
                        throw new System.ApplicationException ();
                        }
                    }
                else vsIContPath = gIO.PthCombine (vsIContDiry, vsIContFile);
                cUnitOpt vUnitOpt = cUnitOpt.CreateFromFile (mSession, gM.nVersion.V6, vsIContPath, mSession.Act.mTutorial);
                // A file that cannot be read as unit options is moved to its own path plus ".err".
                // Any older file with that name is deleted first, so the move has a free target.
                if (vUnitOpt == null)
                    {
                    string vsIgnorePath = vsIContPath + ".err";
                    if (gIO.FileExists (vsIgnorePath)) gIO.SecureKill (vsIgnorePath);
                    gIO.SecureMoveFile (vsIContPath, vsIgnorePath, false);
                    throw new System.ApplicationException ();
                    }
                // The flag is set before SetUnitOpt hands the options to the session.
                // ContUnitStart2 reads it to decide on the tutorial picture.
                vUnitOpt.mbIsTutUnit = vbForTutUnit;
                mSession.SetUnitOpt (vUnitOpt, vsIContPath);
                ContUnitStart2 ();
                }
            catch (System.Exception ex)
                {
                gM.OS.CursorSetDefault ();
                gM.ErrorMsg (mSession, gM.nErrorLevel.High, ex, vsIContPath, mUI.Res (1859, "Die unterbrochene Lektion konnte nicht geladen werden."));
                mSession.ClearUnitOpt ();
                SetMenuStep (nMenuStep.S3_SelectChapter, false);
                }
            }

        private void ContUnitStart2 ()
            {
            // Guards the case where SetUnitOpt left no options: the state is cleared, and the user
            // returns to chapter selection without an error message.
            if (mSession.UnitOpt == null)
                {
                mSession.ClearUnitOpt ();
                SetMenuStep (nMenuStep.S3_SelectChapter, false);
                return;
                }
            gM.OS.CursorSetDefault ();
            // The initialisation and calibration step runs only when gV.Confirm(true) holds and
            // the unit has a non-empty msHapiInitSum.
            if (gV.Confirm (true) && gV.StrHasContent (mSession.UnitOpt.msHapiInitSum))
                {
                HapiIInitAndCalibrate (mSession.UnitOpt, mSession.mTrainOpt);
                }
            if (gM.Skin.V4To6)
                {
                PicTrainInit (mSession.UnitOpt.meTrainType);
                if (mSession.UnitOpt.mbIsTutUnit) mW.ShowTutPic (mSession.Act.mTutorial); else mW.ShowTutPic (null);
                }
            // The status shows the unit's group count as the selected count, and its topic.
            mSession.mStatus.miSelected = mSession.UnitOpt.mAbfs.GroupCount;
            mSession.mStatus.msTopic = mSession.UnitOpt.msTopic;
            mSession.mMusic.Play (mSession, cMusic.nEvent.Train, mSession.UnitOpt.meTrainType);
            // The switch to the training step comes last, after status, music and pictures are
            // set.
            SetMenuStep (nMenuStep.S5_Train, true);
            }

        /// <summary>
        /// Returns 0 on success and -1 on failure. An existing target fails without any message. A
        /// failed move shows a message.
        /// </summary>
        private short VFileMove (string vsCurPth, string vsNewPth)
            {
            gIO.CreateDiryForPth (vsNewPth);
            if (gIO.FileExists (vsNewPth))
                {
                return -1;
                }
            // If the file being moved is the active one, it is closed first, so the session does
            // not keep the old path open.
            if ((mSession.Act != null) && mSession.Act.IsSamePthAs (vsCurPth)) MmuClose ();
            if (gIO.SecureMoveFile (vsCurPth, vsNewPth, false) < 0)
                {
                string vsMsg = gV.Tx (mUI.Res (1860, "Fehler{{error}} beim Verschieben der Datei ~1!"), vsCurPth) + "\r\n\r\n";
                vsMsg += mUI.Res (1861, "Die V+datei ist bereits von einer anderen Anwendung oder einem anderen Anwender geöffnet, ist schreibgeschützt oder befindet sich in einem Verzeichnis, auf das Sie keinen Schreibzugriff haben.") + " ";
                mUI.MsgBoxWithProgramTitle (vsMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return -1;
                }
            // After a move the user returns to file selection.
            SetMenuStep (nMenuStep.S2_SelectFile, false);
            return 0;
            }

        /// <summary>
        /// Copies a vocabulary file and returns 0 or -1. The dialog first asks whether the copy
        /// gets new results or shares them. Cancel stops before any file work is done.
        /// </summary>
        private short VFileCopy (string vsCurPth, string vsNewPth, cFile.nLocation veNewLocation, string vsFolder)
            {
            bool vbNewResults = false;
            switch (mSession.W.ShowWVFileCopy (new uVFileCopy.cShowArgs ()))
                {
                case uVFileCopy.nResult.Cancel: return -1;
                case uVFileCopy.nResult.NewResults: vbNewResults = true; break;
                case uVFileCopy.nResult.ShareResults: vbNewResults = false; break;
                }
            gIO.CreateDiryForPth (vsNewPth);
            if (gIO.FileExists (vsNewPth))
                {
                // An existing target is overwritten only on Yes. No, Cancel or closing the box
                // return -1, and the existing file stays untouched.
                if (gM.OS.MsgBox (gV.Tx (mUI.Res (1862, "Die Datei ~1 existiert bereits."), vsNewPth) + "\r\n\r\n"
                                   + mUI.Res (1863, "Soll sie überschrieben werden?"),
                                   mUI.Res (1864, "Datei kopieren"),
                                   cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes) return -1;
                if (gIO.SecureKill (vsNewPth) < 0)
                    {
                    string vsMsg = gV.Tx (mUI.Res (1865, "Fehler{{error}} beim Überschreiben der Datei ~1!"), vsNewPth) + "\r\n\r\n";
                    vsMsg += mUI.Res (1866, "Die V+datei ist bereits von einer anderen Anwendung oder einem anderen Anwender geöffnet, ist schreibgeschützt oder befindet sich in einem Verzeichnis, auf das Sie keinen Schreibzugriff haben.") + " ";
                    mUI.MsgBoxWithProgramTitle (vsMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return -1;
                    }
                }
            // As in VFileMove, the active file is closed before copying when it is the source.
            if ((mSession.Act != null) && mSession.Act.IsSamePthAs (vsCurPth)) MmuClose ();
            if (gIO.SecureFileCopy (vsCurPth, vsNewPth) < 0)
                {
                string vsMsg = gV.Tx (mUI.Res (1867, "Fehler{{error}} beim Kopieren der Datei ~1!"), vsCurPth) + "\r\n\r\n";
                vsMsg += mUI.Res (1868, "Die V+datei ist bereits von einer anderen Anwendung oder einem anderen Anwender geöffnet, ist schreibgeschützt oder befindet sich in einem Verzeichnis, auf das Sie keinen Schreibzugriff haben.") + " ";
                mUI.MsgBoxWithProgramTitle (vsMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return -1;
                }
            SetMenuStep (nMenuStep.S2_SelectFile, false);
            // For new results the copy is loaded and given a new training file name, built from
            // the folder's language, the copied file's name and the current time, then saved. If
            // loading fails, the copy stays as it is.
            if (vbNewResults)
                {
                cVF vNewVF = gM.Data.CreateVF ();
                if (vNewVF.Load (vsNewPth, true, false, mSession.mUser, mUI) == gM.nVFOpenError.None)
                    {
                    cLanguage vCurLanguage = new cLanguage (vsFolder, gM.mLangInfos, mUI);
                    vNewVF.msTrainFile = cVF.NewTrainFileName (vCurLanguage, gIO.FileOf (vsNewPth), System.DateTime.Now);
                    vNewVF.Save (veNewLocation, vsNewPth, mSession.mUser, mUI, false, false);
                    vNewVF.Dispose ();
                    }
                }
            return 0;
            }

        /// <summary>
        /// Asks for a file or folder name until the input passes the name check. File names are
        /// offered without their vocabulary suffix.
        /// </summary>
        private string InputFileName (string vsDefaultName, string vsPrompt, string vsTitle, bool vbForFolder)
            {
            string vsDefault;
            if (!vbForFolder) vsDefault = gM.NoSuffixVTCur (vsDefaultName); else vsDefault = vsDefaultName;
            string vsNew = vsDefault;
            string vsInput;
            bool vbSuccess = false;
            do
                {
                vsInput = gM.OS.InputBox (vsPrompt, vsTitle, vsNew, -1, -1);
                vbSuccess = true;
                // Keeping the offered default counts as no input, so an unchanged name comes back
                // as an empty string.
                if (vsInput == vsDefault) vsInput = "";
                if (!string.IsNullOrEmpty (vsInput))
                    {
                    // The input is cleaned to at most 32 characters. If the cleaned form differs,
                    // the input is rejected, and the next prompt is prefilled with the cleaned
                    // form.
                    vsNew = gIO.FileNameOfStr (vsInput, false, 32, true);
                    if (vsNew != vsInput)
                        {
                        string vsMsg;
                        if (vbForFolder) vsMsg = gV.Tx (mUI.Res (1869, "'~1' kann nicht als Ordnername verwendet werden!"), vsInput) + " ";
                        else vsMsg = gV.Tx (mUI.Res (1870, "'~1' kann nicht als Dateiname verwendet werden!"), vsInput) + " ";
                        vsMsg += gV.Tx (mUI.Res (1871, "Bitte geben Sie einen Namen ein, der nicht länger als 32 Zeichen ist und keines der Zeichen  ? \\ / : * < > | ~1 enthält."), "\"");
                        mUI.MsgBoxWithProgramTitle (vsMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                        vbSuccess = false;
                        }
                    }
                }
            while (!vbSuccess);
            return vsInput;
            }

        #region HideUserControls
        /// <summary>
        /// Decides whether the hosted child must be hidden before veNewForm comes. The checks run
        /// in order, so a child that implements several interfaces is judged by the first match.
        /// </summary>
        private void HideUserControls (cForms.nForm veNewForm)
            {
            // Showing the same form again, or having no child, leaves the window alone.
            if (meChildForm == veNewForm) return;
            if (muChild == null) return;
            bool vbHide = false;
            // Choice children are always hidden. Title children stay only for Filter_Normal, Title
            // and Login. Train, edit and welcome children stay. Any other child is hidden.
            if (muChild is IuFrameChildChoice) vbHide = true;
            else if (muChild is IuFrameChildTitle)
                {
                switch (veNewForm)
                    {
                    case cForms.nForm.Filter_Normal:
                    case cForms.nForm.Title:
                    case cForms.nForm.Login:
                        break;
                    default: vbHide = true; break;
                    }
                }
            else if (muChild is IuFrameChildTrainOrEdit) vbHide = false;
            else if (muChild is IuFrameChildWelcome) vbHide = false;
            else vbHide = true;

            if (vbHide) mW.HideChild ();
            }
        #endregion HideUserControls

        /// <summary>
        /// Routes the frame after a unit ends. Ending the program wins over everything else. The
        /// saved and not-saved paths write results as needed, and then the skin decides the next
        /// step.
        /// </summary>
        public void ReturnFromUnit (cUnitOpt vUnitOpt, bool vbUnitWasSaved, bool vbEvaluateWasShown, cAct vAct, bool vbEndProgram)
            {
            if (vbEndProgram)
                {
                MmuExit ();
                return;
                }
            if (vbUnitWasSaved)
                {
                // After saving, a pending CorrectEntry action opens vocabulary editing. A tutorial
                // unit, when the normal filter is not shown, saves and disposes the file options
                // and goes back to language and file selection.
                if (mNextAction.Type == cFrameAction.nType.CorrectEntry)
                    {
                    MmuEditVoc ();
                    return;
                    }
                else if (vUnitOpt.mbIsTutUnit && !mSession.mShow.FilterNormal)
                    {
                    mSession.SaveVFOptAndDispose ();
                    SetMenuStep (nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
                    return;
                    }
                }
            else if (!vbEvaluateWasShown)
                {
                if (vUnitOpt.mbIsTutUnit)
                    {
                    vAct.LoadTutResultsAndTutorial (mSession.mWinOpt, mUI);
                    if (vAct == mSession.Act) mSession.SaveVFOptAndTutorial (mUI, false);
                    else
                        {
                        gM.UnexpectedCase ("");
                        vAct.SaveVFOpt (mUI, true);
                        vAct.SaveTutorial (mUI);
                        }
                    }
                else
                    {
                    vAct.SaveVFOpt (mUI, true);
                    }
                }
            // A saved unit that took neither early return also gets here and follows the same
            // navigation.
            if (gM.Skin.V7)
                {
                if (mNextAction.Type == cFrameAction.nType.Navigate)
                    {
                    meBranch = mNextAction.Branch;
                    // Going back to language selection saves and releases the active file options.
                    if (mNextAction.MenuStep == nMenuStep.S1_SelectLang) mSession.SaveVFOptAndDispose ();
                    else if (mNextAction.MenuStep == nMenuStep.S4_ConfigUnit)
                        {
                        // Going back to unit setup turns the unit's entries into the filter
                        // selection. The filtered count and the status then match the unit just
                        // trained. Example: a unit with 20 entries sets miFiltered and miSelected
                        // to the count of that selection.
                        cSelection vcSelection = new cSelection ();
                        vcSelection.GetFromAbfs (vAct.mVF, vUnitOpt.mAbfs);
                        vcSelection.SetToFilter (vAct, false);
                        vAct.mOpt.miFiltered = vcSelection.Count;
                        mSession.mStatus.miSelected = vAct.mOpt.miFiltered;
                        mSession.mStatus.msTopic = vUnitOpt.msTopic;
                        mSession.Act.SaveVFOpt (mUI, true);
                        mSession.meActivityType = cSession.nActivityType.Unit;
                        }
                    SetMenuStep (mNextAction.MenuStep, mNextAction.MenuStep);
                    }
                else
                    {
                    // Without a Navigate action the V7 skin returns to the activity branch at
                    // chapter selection. Older skins always go to chapter selection.
                    meBranch = nBranch.Activity;
                    SetMenuStep (nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
                    }
                }
            else
                SetMenuStep (nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
            }

        #region window wiring
        // The file list, the task lists and their styles are made by the window and handed in
        // here.
        public cTocUI mFileToc;
        public cTocStyles mFileTocStyles;
        public cTasks mTasks;
        public cTasks mTasksNewCont;
        /// <summary>
        /// The folder whose files mFileToc lists now.
        /// </summary>
        private string msFileTocFolder = "";
        /// <summary>
        /// Together with msFileTocFolder, this holds the folder and busy state behind the file
        /// list's loading.
        /// </summary>
        private string msLastAdoptDiry = "";
        private bool mbVFileLoad2Busy;
        /// <summary>
        /// Counts 0 to 7; its three bits give the on/off phases of the blinking tutorial hotspots.
        /// </summary>
        private int miIBlinkState;

        public bool IsShowingFontMap { get; set; }

        /// <summary>
        /// True only for the four training forms: Connect, Crossword, Memo and Training. Edit is
        /// added by ChildFormIsTrainFormOrEdit.
        /// </summary>
        private bool ChildFormIsTrainForm
            {
            get
                {
                switch (meChildForm)
                    {
                    case cForms.nForm.Connect:
                    case cForms.nForm.Crossword:
                    case cForms.nForm.Memo:
                    case cForms.nForm.Training:
                        return true;
                    default:
                        return false;
                    }
                }
            }

        private bool ChildFormIsTrainFormOrEdit
            {
            get { return ChildFormIsTrainForm || meChildForm == cForms.nForm.Edit; }
            }

        private void EnableMenus (cForms.nForm veForm)
            {
            // The window enables the menus from the form, the current menu step and the active
            // file. Callers must update meMenuStep first if the new step should count.
            mW.MenuEnable (veForm, meMenuStep, mSession.Act);
            }

        /// <summary>
        /// Hides the general command symbols, one per cFrame.nGen (FrameCont, FrameOK, ...).
        /// </summary>
        private void HideAllSymbolsGen ()
            {
            foreach (cFrame.nGen eGen in Enum.GetValues (typeof (cFrame.nGen)))
                {
                // Each cFrame.nGen name must have a cImageButtonUI.nType member named "Frame" plus
                // that name. Otherwise Enum.Parse throws an ArgumentException.
                mW.HideSymbol ((cImageButtonUI.nType)Enum.Parse (typeof (cImageButtonUI.nType), "Frame" + eGen.ToString ()), false);
                }
            }

        /// <summary>
        /// Hides the symbols at the right of the general ones: dictionary, bookmark, correct and edit.
        /// </summary>
        private void HideAllSymbolsRight ()
            {
            mW.HideSymbol (cImageButtonUI.nType.FrameDict, false);
            mW.HideSymbol (cImageButtonUI.nType.FrameBookmark, false);
            mW.HideSymbol (cImageButtonUI.nType.FrameCorrect, false);
            mW.HideSymbol (cImageButtonUI.nType.FrameEdit, false);
            }

        public void PauseTrainTimers ()
            {
            // Timers are paused only while a training form is hosted. Edit and other forms are not
            // affected.
            if (ChildFormIsTrainForm) mW.PauseTimers ();
            }

        private void ShowOutputFrame (cTaskOutput.nType veTask)
            {
            mW.ShowOutputFrame2 (veTask);
            }

        public void RefreshTitle ()
            {
            mW.RefreshWTitle ();
            }

        public void ShowTitle (string vsText)
            {
            mW.FrmText = vsText;
            }

        /// <summary>
        /// Shows a progress text in the window title (a gM.ShowStatusSimple).
        /// </summary>
        private void FrmSetText (string vsText)
            {
            mW.FrmText = vsText;
            }

        private void SaveUser ()
            {
            mSession.SaveUser ();
            }

        public void InvalidateFileTocPic ()
            {
            mW.InvalidateFileTocPic ();
            }

        public void InvalidateFileTocContent ()
            {
            mW.PicFileTocInvalidate ();
            }

        public bool ContainsFocus
            {
            get { return mW.FrmContainsFocus; }
            }

        public void ShowTutPic (Vok.Core.Tutorial.cTutorial vTutorial)
            {
            mW.ShowTutPic (vTutorial);
            }

        public bool CmdBookVisible
            {
            get { return mW.CmdBookVisible; }
            }

        public void MaximizeForm ()
            {
            mW.FrmMaximize ();
            }

        public void RefreshForm ()
            {
            mW.FrmRefresh ();
            }

        public void OpenVFContextMenu (cDirFile vFile, int vjScreenX, int vjScreenY, cUI vUI)
            {
            // The file is recorded in mCmuFile before the window enables and shows the context
            // menu for it at the given screen point.
            mCmuFile = vFile;
            mW.CmuVFileEnableAndShow (vFile, vjScreenX, vjScreenY, vUI);
            }
        #endregion window wiring
        }
    }
