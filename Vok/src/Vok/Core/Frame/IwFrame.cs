/*
 * Declares the contract through which frame logic drives the main window without touching its
 * controls. Commands such as SetFrame7, ShowSymbol, MenuEnable and CancelChild push layout, menu
 * and child-form changes into the window. Get-only members let the logic read window state such as
 * control visibility, focus and whether menus are enabled or buttons clickable. Set-only members
 * push values the logic cannot read back through this interface. FromWinOpt and ToWinOpt both take
 * a cWinOptFrame, so saved frame options pass through that object.
 */
using Vok.Core.Settings;
using Vok.Core.Access;
using Vok.Core.Export;
using Vok.Core.Frame;
using Vok.Core.Online;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Frame
{
    /// <summary>
    /// Window side of the main frame: layout, menus, status, symbols and help, driven by frame
    /// logic.
    /// </summary>
    public interface IwFrame
    {
        void UIChanged(cUI.nResolveMode veMode);
        void SetUserInterfaceLang2();
        void CloseForms(bool vbCloseWColors);
        void RefreshColors();
        void LevelChanged(Vok.Core.Frame.uFrame.nMenuStep veMenuStep);
        /// <summary>
        /// FromWinOpt and ToWinOpt have the same signature; only the direction differs, so swapping
        /// them would overwrite the wrong side.
        /// </summary>
        void FromWinOpt(Vok.Core.Settings.cWinOptFrame vOpt);
        void ToWinOpt(Vok.Core.Settings.cWinOptFrame vOpt);
        string LblStatusText { get; }
        /// <summary>
        /// vbRefresh asks for an immediate repaint.
        /// </summary>
        void LblStatusSetText(string vsText, bool vbRefresh = false);
        /// <summary>
        /// Calls to FrmSuspendLayout should be paired with FrmResumeLayout.
        /// </summary>
        void FrmSuspendLayout();
        void FrmResumeLayout();
        void FrmRefresh();
        bool CmdGenIsClickable(Vok.Core.Frame.cFrame.nGen veGen);
        bool MmuFileNewEnabled { get; }
        bool MmuImportWebEnabled { get; }
        bool MmuEditVocEnabled { get; }
        bool MmuImportPremiumEnabled { get; }
        bool MmuImportTextFileEnabled { get; }
        bool CmdDictIsClickable { get; }
        bool CmdEditIsClickable { get; }
        bool CmdCorrectIsClickable { get; }
        void FocusVscFileToc();
        void FocusActiveChildControl();
        void PicTaskInvalidate();
        void PicTaskNewContInvalidate();
        /// <summary>
        /// Set-only, like MmuUnitContinueEnabled, CmdInfoVisible, TmrBlinkEnabled, TsbUserText and
        /// UserLevel2, so the logic must keep its own copy of any value it needs later.
        /// </summary>
        bool PicFileTocVisible { set; }
        /// <summary>
        /// Unlike PicFileTocVisible, this one can also be read back.
        /// </summary>
        bool PicFileVisible { get; set; }
        bool MmuSettingsNewContChecked { get; }
        string MmuExtraDictText { get; }
        void FrmMaximize();
        bool MmuUnitContinueEnabled { set; }
        bool PicTrainVisible { get; }
        void MoveStatus();
        /// <summary>
        /// Set-only; the window shows the level, the logic owns it.
        /// </summary>
        int UserLevel2 { set; }
        /// <summary>
        /// One call takes the child form, the menu step and the current act together, so menu state
        /// is set from all three at once.
        /// </summary>
        void MenuEnable(Vok.Core.cForms.nForm veChildForm, uFrame.nMenuStep veMenuStep, cAct vAct);
        bool CmdBookVisible { get; }
        bool HasActiveChildControl { get; }
        void HelpOnFileRefresh2(cAct vAct, cVF vVF);
        string FrmText { get; set; }
        bool FrmContainsFocus { get; }
        /// <summary>
        /// Coordinates are passed in screen pixels, as the _px suffix on both parameters shows.
        /// </summary>
        void CmuVDiryEnableAndShow(bool vbEnableDelete, int vjScreenX_px, int vjScreenY_px);
        void CmuVFileEnableAndShow(cDirFile vFile, int vjScreenX_px, int vjScreenY_px, cUI vUI);
        void ShowTutPic(Vok.Core.Tutorial.cTutorial vTutorial);
        void SetFrame(bool vbShowPicFile, bool vbShowPicTrain);
        /// <summary>
        /// vbMayReduceFrame7Top allows the top panel to be shown reduced; see
        /// PnlFrame7TopIsReduced.
        /// </summary>
        void SetFrame7(bool vbShowFrame7Left, bool vbShowFrame7Top, bool vbMayReduceFrame7Top = false, bool vbShowMenuStrip = true);
        void ResetFocus();
        bool MmuTutUnitEnabled { get; }
        bool MmuTutNewEnabled { get; }
        bool CmdInfoVisible { set; }
        void MmuLoadLastShow(int vjIndex, string vsText);
        void MmuSepLoadLastShow(bool vbVisible);
        bool TmrBlinkEnabled { set; }
        void ShowCmdGen(bool vbHideBookAndCorrect);
        void PicFileTocInvalidate();
        string PicFileTocToolTip { get; set; }
        /// <summary>
        /// Each of the four help calls takes a cUser argument.
        /// </summary>
        void HelpShowGlossary(Vok.Core.User.cUser vUser);
        void HelpShowTableOfContents(Vok.Core.User.cUser vUser);
        void HelpShowCurTopic(Vok.Core.User.cUser vUser);
        void HelpShowIndex(Vok.Core.User.cUser vUser);
        bool PnlFrame7LeftVisible { get; }
        bool PnlFrame7TopVisible { get; }
        bool PnlFrame7TopIsReduced { get; }
        /// <summary>
        /// ShowSymbol and HideSymbol share LblStatusSetText's optional vbRefresh flag, which
        /// defaults to false.
        /// </summary>
        void ShowSymbol(Vok.Core.UI.cImageButtonUI.nType veType, bool vbRefresh = false);
        void HideSymbol(Vok.Core.UI.cImageButtonUI.nType veType, bool vbRefresh = false);
        /// <summary>
        /// Returns the button object for a type, for access beyond showing and hiding it.
        /// </summary>
        Vok.Core.UI.cImageButtonUI Symbol(Vok.Core.UI.cImageButtonUI.nType veType);
        string TsbUserText { set; }
        bool TsbBackIsClickable { get; }
        void RefreshWTitle();
        void Exit();
        void FormSetText_DEV(string vsText, bool vbRefresh = false);
        void ShowWFullVersion();
        void HideChild();
        /// <summary>
        /// vbEndProgram is optional and defaults to false.
        /// </summary>
        void CancelChild(bool vbEndProgram = false);
        /// <summary>
        /// Returns whether a selection exists afterwards; the flags choose selecting all or showing
        /// an error when it is empty.
        /// </summary>
        bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty);
        void ProgramLevelChanged();
        void ActivateWTutUnit();
        void InvalidateFileTocPic();
        void RefreshDirToc();
        void ShowOrRefreshFilterV7();
        void TrainResultsChanged();
        /// <summary>
        /// Returns whether the click was handled.
        /// </summary>
        bool SymbolClicked(cFrame.nGen veGen);
        /// <summary>
        /// Receives a cFrameAction to run as the next action.
        /// </summary>
        void CancelAndContinue(cFrameAction vNextAction);
        void PauseTimers();
        /// <summary>
        /// Takes a cTaskOutput.nType that selects the output task to show.
        /// </summary>
        void ShowOutputFrame2(cTaskOutput.nType veTask);
        void EditPrepareDict();
        void EditOK();
    }
}
