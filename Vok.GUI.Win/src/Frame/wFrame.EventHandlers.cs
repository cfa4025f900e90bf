/*
 * Event handlers for the main frame form. Nearly all of them pass menu, context-menu, button,
 * picture, label and timer events on to methods of mU, or open a window through mSession.W. Menu
 * entries that share a command with a toolbar button first check gF.IsClickable on that button or
 * a Cmd...IsClickable property, while the button and picture handlers forward without a check. The
 * layout, settings and picture-click handlers read mbInitializeDone and do nothing until it is
 * set. Paint handlers stop once gM.mbClosingApplication is set. Key events and user-initiated
 * closing go to the current child view in mwChild when there is one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.Core.Tools;
using Vok.GUI.Win;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;

namespace Vok.GUI.Win.Frame {
  partial class wFrame : System.Windows.Forms.Form, IwFrame {
    /// <summary>
    /// Menu route for the book command. It calls mU.CmdBook only when gF.IsClickable accepts
    /// cmdBook. The button and navigation-picture handlers below pass the same Toggle action
    /// without that check.
    /// </summary>
    private void mmuSymbolBook_Click(object sender, System.EventArgs e) {
      if ( gF.IsClickable( cmdBook ) ) 
        mU.CmdBook( uFrame.nBookAction.Toggle );
    } // mmuSymbolBook_Click
    private void cmdBook_Click(object sender, System.EventArgs e) {
      mU.CmdBook( uFrame.nBookAction.Toggle );
    } // cmdBook_Click
    private void picNavBookmark_Click(object sender, System.EventArgs e) {
      mU.CmdBook( uFrame.nBookAction.Toggle );
    } // picNavBookmark_Click
    
    /// <summary>
    /// Opens the dictionary only when CmdDictIsClickable holds. It passes false, as do the button,
    /// the navigation picture and mmuExtraDict.
    /// </summary>
    private void mmuSymbolDict_Click(object sender, System.EventArgs e) {
      if ( CmdDictIsClickable ) 
        mU.ShowDictionary( false );
    } //mmuSymbolDict_Click
    /// <summary>
    /// The button and the navigation picture react on MouseUp rather than Click, with no
    /// clickability check.
    /// </summary>
    private void cmdDict_MouseUp(object sender, MouseEventArgs e) {
      mU.ShowDictionary( false );
    } // cmdDict_MouseUp
    private void picNavDictionary_MouseUp(object sender, MouseEventArgs e) {
      mU.ShowDictionary( false );
    } // picNavDictionary_MouseUp
    
    /// <summary>
    /// The menu route is gated on CmdCorrectIsClickable. The button and picture handlers below call
    /// CmdCorrect directly on MouseUp.
    /// </summary>
    private void mmuSymbolCorrect_Click(object sender, EventArgs e) {
      if ( CmdCorrectIsClickable ) 
        mU.CmdCorrect();
    } // mmuSymbolCorrect_Click
    private void cmdCorrect_MouseUp(object sender, MouseEventArgs e) {
      mU.CmdCorrect();
    } // cmdCorrect_MouseUp
    private void picNavCorrect_MouseUp(object sender, EventArgs e) {
      mU.CmdCorrect();
    } // picNavCorrect_MouseUp
    
    /// <summary>
    /// The pause picture goes through the same dispatcher as the cmdGen buttons, fixed to
    /// cFrame.nGen.Pause.
    /// </summary>
    private void picNavPause_MouseUp(object sender, EventArgs e) {
      mU.CmdGenOrMmuGenSymbol_Click( cFrame.nGen.Pause );
    } // picNavPause_MouseUp
    /// <summary>
    /// Correction takes priority. When CmdCorrectIsClickable holds, CmdCorrect runs and the edit
    /// check is never reached. CmdEdit runs only when correction is not clickable and editing is.
    /// When neither holds, nothing happens.
    /// </summary>
    private void mmuSymbolEdit_Click(object sender, EventArgs e) {
      if ( CmdCorrectIsClickable ) 
        mU.CmdCorrect();
      else if ( CmdEditIsClickable ) 
        mU.CmdEdit();
    } // mmuSymbolEdit_Click
    private void cmdEdit_MouseUp(object sender, MouseEventArgs e) {
      mU.CmdEdit();
    } 
    
    private void mmuSymbolFullScreen_Click(object sender, EventArgs e) {
      if ( gF.IsClickable( cmdFullScreen ) ) 
        mU.CmdFullScreen();
    } // mmuSymbolFullScreen_Click
    private void cmdFullScreen_Click(object sender, EventArgs e) {
      mU.CmdFullScreen();
    } // cmdFullScreen_Click

    /// <summary>
    /// Finds the clicked entry by reference among the first 18 items of mmuGenSymbol and casts its
    /// index to cFrame.nGen, so the array order must match the enum order. For example, a click on
    /// mmuGenSymbol[3] dispatches (cFrame.nGen)3. If the sender is not among those 18 items,
    /// nothing is called.
    /// </summary>
    private void mmuSymbolGen_Click(object sender, System.EventArgs e) {
      for ( int G = 0 ; G < 18 ; G++) {
        if ( sender == mmuGenSymbol[G] ) {
          mU.CmdGenOrMmuGenSymbol_Click( (cFrame.nGen)G );
          break;
        }
      } // for
    } // mmuSymbolGen_Click
    /// <summary>
    /// The same index lookup over cmdGen. A button at index 5 dispatches (cFrame.nGen)5, and a
    /// sender outside the first 18 entries is ignored.
    /// </summary>
    private void cmdGen_Click(object sender, System.EventArgs e) {
      for ( int G = 0 ; G < 18 ; G++) {
        if ( sender == cmdGen[G] ) {
          mU.CmdGenOrMmuGenSymbol_Click( (cFrame.nGen)G );
          break;
        }
      } // for
    } // cmdGen_Click
    /// <summary>
    /// The print picture uses the generic dispatcher with cFrame.nGen.Print, so it acts the same as
    /// the matching cmdGen entry.
    /// </summary>
    private void picNavPrint_Click(object sender, EventArgs e) {
      mU.CmdGenOrMmuGenSymbol_Click( cFrame.nGen.Print );
    } // picNavPrint_Click
    
    private void mmuSymbolInfo_Click(object sender, System.EventArgs e) {
      if ( gF.IsClickable( cmdInfo ) ) 
        mU.CmdInfo_MouseUp();
    } // mmuSymbolInfo_Click
    private void cmdInfo_MouseUp(object sender, MouseEventArgs e) {
      mU.CmdInfo_MouseUp();
    } // cmdInfo_MouseUp
    
    private void mmuSymbolUserLevel_Click(object sender, System.EventArgs e) {
      if ( gF.IsClickable( cmdUserLevel ) ) 
        mU.CmdUserLevel();
    } // mmuSymbolUserLevel_Click
    private void cmdUserLevel_Click(object sender, System.EventArgs e) {
      mU.CmdUserLevel();
    } // cmdUserLevel_Click
    
    /// <summary>
    /// The clicked ToolStripMenuItem is the key that cTasksWin.TaskFrameOfMenuItem uses to find the
    /// task frame, which is then passed to mU.TaskClicked.
    /// </summary>
    private void mmuUnitStartOfTask_Click(object sender, EventArgs e) {
      mU.TaskClicked( (mU.mTasks as cTasksWin).TaskFrameOfMenuItem( sender as ToolStripMenuItem ) );
    } // mmuUnitStartOfTask_Click
    
    /// <summary>
    /// Only closes that gF.UserIsClosing accepts are intercepted; any other close reason falls
    /// through and the form closes normally. An intercepted close is handed on: a child that
    /// implements IwFrameChildTrainOrEdit gets Cancel(true), and otherwise mU.MmuExit runs.
    /// </summary>
    private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
      if ( gF.UserIsClosing( e ) ) {
        if ( mwChild != null && mwChild is IwFrameChildTrainOrEdit )
          mwChild.Cancel( true );
        else 
          mU.MmuExit();
        // The close event is cancelled in every intercepted case, so the form stays open here.
        // Whether the program then ends is up to the method called above.
        e.Cancel = true;
      } // if UserClosing
    } // Form_FormClosing
    
    /// <summary>
    /// Key events reach the child view only when mwChild is set. With no child, the form does
    /// nothing with them.
    /// </summary>
    private void Form_KeyDown(object sender, KeyEventArgs e) {
      if ( mwChild != null )
        mwChild.Form_KeyDown( sender, e );
    } // Form_KeyDown
    private void Form_KeyPress(object sender, KeyPressEventArgs e) {
      if ( mwChild != null )
        mwChild.Form_KeyPress( sender, e );
    } // Form_KeyPress
    private void Form_KeyUp(object sender, KeyEventArgs e) {
      if ( mwChild != null )
        mwChild.Form_KeyUp( sender, e );
    } // Form_KeyUp
    /// <summary>
    /// Under Mono a letter typed without Alt into a control that takes no characters would open a
    /// menu or click a hidden button; the walk of cMonoProblemWin asks only what Windows asks.
    /// </summary>
    protected override bool ProcessMnemonic(char charCode) {
      // The custom mnemonic walk is used only when cMonoProblem reports Mono. On any other runtime
      // the standard Form processing runs unchanged.
      if ( cMonoProblem.IsRunningInMono )
        return cMonoProblemWin.CTR_ProcessMnemonic( this, charCode );
      return base.ProcessMnemonic( charCode );
    } // ProcessMnemonic
    
    private void Form_Layout(object sender, LayoutEventArgs e) {
    } // Form_Layout

    private void mmuUserAccount_Click(object sender, EventArgs e) {
      mU.MmuUserAccount();
    } // mmuUserAccount_Click
    private void mmuClose_Click(object sender, EventArgs e) {
      mU.MmuClose();
    } // mmuClose_Click
    private void mmuExtraDict_Click(object sender, EventArgs e) {
      mU.ShowDictionary( false );
    } // mmuExtraDict_Click
    private void mmuUserClearResults_Click(object sender, EventArgs e) {
      mU.MmuUserClearResults();
    } // mmuUserClearResults_Click
    private void mmuHelpHint_Click(object sender, EventArgs e) {
      mU.MmuHelpHint();
    } // mmuHelpHint_Click
    private void mmuHelpContents_Click(object sender, EventArgs e) {
      mU.MmuHelpContents();
    } // mmuHelpContents_Click
    private void mmuHelpContext_Click(object sender, EventArgs e) {
      mU.MmuHelpContext();
    } // mmuHelpContext_Click
    private void mmuHelpIndex_Click(object sender, EventArgs e) {
      mU.MmuHelpIndex();
    } // mmuHelpIndex_Click
    private void mmuImportWeb_Click(object sender, EventArgs e) {
      mU.MmuImportWeb();
    } // mmuImportWeb_Click
    private void mmuInfoAbbrev_Click(object sender, EventArgs e) {
      mU.MmuInfoAbbrev();
    } // mmuInfoAbbrev_Click
    private void mmuInfoFile_Click(object sender, EventArgs e) {
      mU.MmuInfoFile();
    } // mmuInfoFile_Click
    private void mmuInfoMusic_Click(object sender, EventArgs e) {
      mU.MmuInfoMusic();
    } // mmuInfoMusic_Click
    private void mmuOnlineInternet_Click(object sender, EventArgs e) {
      mU.MmuOnlineInternet();
    } // mmuOnlineInternet_Click
    private void mmuLoadLast_Click(object sender, EventArgs e) {
      // Array.IndexOf gives the position of the clicked item in mmuLoadLast, so the third entry
      // passes 2. A sender that is not in the array passes -1 unchanged.
      mU.MmuLoadLast( Array.IndexOf( mmuLoadLast, sender ) );
    } // mmuLoadLast_Click
    private void mmuUrlConfig_Click(object sender, EventArgs e) {
      // The same position lookup over mmuUrlConfig; the index selects the configuration in
      // mU.MmuUrlConfig.
      mU.MmuUrlConfig( Array.IndexOf( mmuUrlConfig, sender ) );
    } // mmuUrlConfig_Click
    private void mmuNetLicence_Click(object sender, EventArgs e) {
      // The licence window is shown with an argument object that mU builds.
      mSession.W.WNetLicence.Show( mU.WNetLicenceShowArgs( ) );
    } // mmuNetLicence_Click
    private void mmuPrinter_Click(object sender, EventArgs e) {
      mSession.W.WPrinter.Show( mU.WPrinterShowArgs() );
    } // mmuPrinter_Click
    private void mmuSaveAs_Click(object sender, EventArgs e) {
      mU.MmuSaveAs();
    } // mmuSaveAs_Click
    /// <summary>
    /// The check mark is flipped before MmuSettingsStatus runs, so anything that reads
    /// mmuSettingsStatus.Checked during that call sees the new value.
    /// </summary>
    private void mmuSettingsStatus_Click(object sender, EventArgs e) {
      mmuSettingsStatus.Checked = !mmuSettingsStatus.Checked;
      mU.MmuSettingsStatus();
    } // mmuSettingsStatus_Click
    /// <summary>
    /// Ignored until initialization is done. The order matters: flip the check, write the window
    /// options into mSession.mWinOpt.mFrame, re-run pnlFile_Layout, which reads
    /// mmuSettingsNewCont.Checked to decide whether picTaskNewCont is shown, and only then notify
    /// mU.
    /// </summary>
    private void mmuSettingsNewCont_Click( object sender, System.EventArgs e ) {
      if ( !mbInitializeDone )  
        return;
      mmuSettingsNewCont.Checked = !mmuSettingsNewCont.Checked;
      ToWinOpt( mSession.mWinOpt.mFrame );
      pnlFile_Layout( null, null );
      mU.MmuSettingsNewCont();
    } // mmuSettingsNewCont_Click
    /// <summary>
    /// Also ignored before initialization. After the toggle, the options are saved, and the title
    /// is redrawn only when mU reports that it is showing one.
    /// </summary>
    private void mmuSettingsUpgradeToV7_Click(object sender, EventArgs e) {
      if ( !mbInitializeDone )  
        return;
      mmuSettingsUpgradeToV7.Checked = !mmuSettingsUpgradeToV7.Checked;
      ToWinOpt( mSession.mWinOpt.mFrame );
      if ( mU.IsShowingTitle )
        RefreshWTitle();
    } // mmuSettingsUpgradeToV7_Click
    
    private void cmuVFileCopyFolder_Click(object sender, EventArgs e) {
      mU.CmuVFileCopyFolder_Click();
    } // cmuVFileCopyFolder_Click
    private void cmuVFileCopyName_Click(object sender, EventArgs e) {
      mU.CmuVFileCopyName_Click();
    } // cmuVFileCopyName_Click
    private void cmuVFileCopyPrivate_Click(object sender, EventArgs e) {
      mU.CmuVFileCopyPrivate_Click();
    } // cmuVFileCopyPrivate_Click
    private void cmuVFileCopyPublic_Click(object sender, EventArgs e) {
      mU.CmuVFileCopyPublic_Click();
    } // cmuVFileCopyPublic_Click
    private void cmuVFileDelete_Click(object sender, EventArgs e) {
      mU.CmuVFileDelete_Click();
    } // cmuVFileDelete_Click
    private void cmuVFileInfo_Click(object sender, EventArgs e) {
      mU.CmuVFileInfo_Click();
    } // cmuVFileInfo_Click
    private void cmuVFileMoveFolder_Click(object sender, EventArgs e) {
      mU.CmuVFileMoveFolder_Click();
    } // cmuVFileMoveFolder_Click
    /// <summary>
    /// The Private and Public menu items map to the Personal and Common methods of mU.
    /// </summary>
    private void cmuVFileMovePrivate_Click(object sender, EventArgs e) {
      mU.CmuVFileMovePersonal_Click();
    } // cmuVFileMovePrivate_Click
    private void cmuVFileMovePublic_Click(object sender, EventArgs e) {
      mU.CmuVFileMoveCommon_Click();
    } // cmuVFileMovePublic_Click
    private void cmuVFileRename_Click(object sender, EventArgs e) {
      mU.CmuVFileRename_Click();
    } // cmuVFileRename_Click
    /// <summary>
    /// Adding a folder goes to mU.AddLangFolder rather than a CmuVDiry... method.
    /// </summary>
    private void cmuVDiryAdd_Click(object sender, EventArgs e) {
      mU.AddLangFolder();
    } // cmuVDiryAdd_Click
    private void cmuVDiryDelete_Click(object sender, EventArgs e) {
      mU.CmuVDiryDelete_Click();
    } // cmuVDiryDelete_Click
    private void cmuVDiryRename_Click(object sender, EventArgs e) {
      mU.CmuVDiryRename_Click();
    } // cmuVDiryRename_Click
    
    private void mmuChangeUser_Click(object sender, EventArgs e) {
      mU.MmuChangeUser();
    } // mmuChangeUser_Click
    /// <summary>
    /// Each import item passes one gM.nVersion value, V1 through V6, to the shared MmuImport.
    /// </summary>
    private void mmuImportVT1_Click(object sender, EventArgs e) {
      mU.MmuImport( Vok.Core.gM.nVersion.V1 );
    } // mmuImportVT1_Click
    private void mmuImportVT2_Click(object sender, EventArgs e) {
      mU.MmuImport( Vok.Core.gM.nVersion.V2 );
    } // mmuImportVT2_Click
    private void mmuImportVT3_Click(object sender, EventArgs e) {
      mU.MmuImport( Vok.Core.gM.nVersion.V3 );
    } // mmuImportVT3_Click
    private void mmuImportVT4_Click(object sender, EventArgs e) {
      mU.MmuImport( Vok.Core.gM.nVersion.V4 );
    } // mmuImportVT4_Click
    private void mmuImportVT5_Click(object sender, EventArgs e) {
      mU.MmuImport( Vok.Core.gM.nVersion.V5 );
    } // mmuImportVT5_Click
    private void mmuImportVT6_Click(object sender, EventArgs e) {
      mU.MmuImport( Vok.Core.gM.nVersion.V6 );  
    } // mmuImportVT6_Click
    private void mmuAdopt_Click(object sender, EventArgs e) {
      mU.MmuAdopt();
    } // mmuAdopt_Click
    private void mmuEditVoc_Click(object sender, EventArgs e) {
      mU.MmuEditVoc();
    } // mmuEditVoc_Click
    private void mmuEditMedia_Click(object sender, EventArgs e) {
      mU.MmuEditMedia();
    } // mmuEditMedia_Click
    private void mmuExit_Click(object sender, EventArgs e) {
      mU.MmuExit();
    } // mmuExit_Click
    private void mmuFileInfo_Click(object sender, EventArgs e) {
      mU.MmuFileInfo();
    } // mmuFileInfo_Click
    private void mmuFileNew_Click(object sender, EventArgs e) {
      mU.MmuFileNew();
    } // mmuFileNew_Click
    private void mmuEditStyle_Click(object sender, EventArgs e) {
      mU.MmuEditStyle();
    } // mmuEditStyle_Click
    private void mmuLearn_Click(object sender, EventArgs e) {
      mU.MmuLearn();
    } // mmuLearn_Click
    private void mmuLoad_Click(object sender, EventArgs e) {
      mU.MmuLoad();
    } // mmuLoad_Click
    private void mmuOptions_Click(object sender, EventArgs e) {
      mU.MmuOptions();
    } // mmuOptions_Click
    private void mmuOutput_Click(object sender, EventArgs e) {
      mU.MmuOutput();
    } // mmuOutput_Click
    private void mmuPrintCards_Click(object sender, EventArgs e) {
      mU.MmuPrintCards();
    } // mmuPrintCards_Click
    private void mmuPrintList_Click(object sender, EventArgs e) {
      mU.MmuPrintList();
    } // mmuPrintList_Click
    private void mmuSmartAudio_Click(object sender, EventArgs e) {
      mU.MmuSmartAudio();
    } // mmuSmartAudio_Click
    private void mmuSmartMobile_Click(object sender, EventArgs e) {
      mU.MmuSmartMobile();
    } // mmuSmartMobile_Click
    private void mmuImportTextFile_Click(object sender, EventArgs e) {
      mU.MmuImportTextFile();
    } // mmuImportTextFile_Click
    private void mmuCompileMedia_Click(object sender, EventArgs e) {
      mU.MmuCompileMedia();
    } // mmuCompileMedia_Click
    private void mmuExportTextFile_Click(object sender, EventArgs e) {
      mU.MmuExportTextFile();
    } // mmuExportTextFile_Click
    private void mmuExportVF_Click(object sender, EventArgs e) {
      mU.MmuExportVF();
    } // mmuExportVF_Click
    private void mmuUserHallOfFame_Click(object sender, EventArgs e) {
      mSession.W.WHallOfFame.Show( mU.WHallOfFameShowArgs( ) );
    } // mmuUserHallOfFame_Click
    private void mmuInfoSoftware_Click(object sender, EventArgs e) {
      // The training timers are paused before the program-info window opens. The window gets
      // picLogo's current back colour through its arguments.
      mU.PauseTrainTimers();
      mSession.W.WPrgInfo.Show( mU.WPrgInfoShowArgs( picLogo.BackColor ) );
    } // mmuInfoSoftware_Click
    private void mmuInfoFontMap_Click(object sender, EventArgs e) {
      // Position lookup in mmuInfoFontMap, as for the recent-file list; -1 when the sender is not
      // in the array.
      mU.MmuInfoFontMap( Array.IndexOf( mmuInfoFontMap, sender ) );
    } // mmuInfoFontMap_Click
    private void mmuUserInfo_Click( object sender, System.EventArgs e ) {
      mU.MmuUserInfo();
    } // mmuUserInfo_Click
    internal void mmuTutNew_Click(object sender, EventArgs e) {
      mU.MmuTutNew();
    } // mmuTutNew_Click
    private void mmuTutorials_Click(object sender, EventArgs e) {
      mU.MmuTutorials();
    } // mmuTutorials_Click
    internal void mmuTutUnit_Click(object sender, EventArgs e) {
      mU.MmuTutUnit();
    } // mmuTutUnit_Click
    private void mmuUnitContinue_Click(object sender, EventArgs e) {
      mU.MmuUnitContinue();
    } // mmuUnitContinue_Click
    
    private void tmrBlink_Tick(object sender, EventArgs e) {
      mU.TmrBlink_Tick();
    } // tmrBlink_Tick
    
    /// <summary>
    /// Forwards only after initialization, while the form is visible and not minimized, and only
    /// when gF.LayoutAffectsControl reports that this layout pass concerns picFileDir.
    /// </summary>
    private void picFileToc_Layout(object sender, LayoutEventArgs e) {
      if ( mbInitializeDone && this.WindowState != FormWindowState.Minimized 
          && gF.LayoutAffectsControl( e, picFileDir ) && Visible ) 
        mU.PicFileToc_Layout();
    } // picFileToc_Layout
    private void picFileToc_MouseDown(object sender, MouseEventArgs e) {
      // Converts the point at the left edge of picFileDir, at the click's height, to screen
      // coordinates. For example, a click at (40, 120) on a control whose screen origin is (300,
      // 200) gives P = (300, 320). Both button flags are false for a middle or extra button.
      Point P = picFileDir.PointToScreen( new Point( 0, e.Y ) );
      mU.PicFileToc_MouseDown( e.X, e.Y,
        e.Button == MouseButtons.Left, e.Button == MouseButtons.Right,
        P.X, P.Y  );
    } // picFileToc_MouseDown
    private void picFileToc_MouseEnter(object sender, EventArgs e) {
      mU.PicFileToc_MouseEnter();
    } // picFileToc_MouseEnter
    private void picFileToc_MouseLeave(object sender, EventArgs e) {
      mU.PicFileToc_MouseLeave();
    } // picFileToc_MouseLeave
    private void picFileToc_Paint(object sender, PaintEventArgs e) {
      // Painting stops once the application is closing.
      if ( gM.mbClosingApplication )
        return;
      mU.PicFileToc_Paint( e.Graphics );
    } // picFileToc_Paint
    private void vscFileDir_ValueChanged(object sender, EventArgs e) {
      // A scroll change repaints the file list, but only after initialization.
      if ( mbInitializeDone ) 
        picFileDir.Invalidate();
    } // vscFileDir_ValueChanged

    private void mmuInfoCredits_Click(object sender, System.EventArgs e) {
      mU.MmuInfoCredits();
    } // mmuInfoCredits_Click
    private void mmuOnlineUpdateCheck_Click(object sender, EventArgs e) {
      mU.MmuOnlineUpdateCheck();
    } // mmuOnlineUpdateCheck_Click
    private void mmuOnlineUpdateHistory_Click(object sender, EventArgs e) {
      mU.MmuOnlineUpdateHistory();
    } // mmuOnlineUpdateHistory_Click
    private void mmuOnlineOrderTest_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderTest();
    } // mmuOnlineOrderTest_Click
    private void mmuInfoDirys_Click(object sender, EventArgs e) {
      mU.MmuInfoDirys();
    } // mmuInfoDirys_Click
    private void imgTutPic_Click(object sender, System.EventArgs e) {
      // Clicks on the tutorial picture are ignored until initialization is done.
      if ( mbInitializeDone )  
        mU.ShowTutRemark();
    } // imgTutPic_Click
    private void picTrain_Layout(object sender, LayoutEventArgs e) {
      // Runs on every layout of picTrain with no initialization guard: TutPicGetBorders first,
      // then SetPicTaskHeight.
      TutPicGetBorders();
      SetPicTaskHeight();
    } // picTrain_Layout
    private void mmuOnlineOrderDemo_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderDemo();
    } // mmuOnlineOrderDemo_Click
    private void mmuOnlineOrderDemoPublisher_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderDemoPublisher();
    } // mmuOnlineOrderDemoPublisher_Click
    private void mmuOnlineOrderDemoDeveloper_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderDemoDeveloper();
    } // mmuOnlineOrderDemoDeveloper_Click
    private void mmuOnlineOrderFull_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderFull();
    } // mmuOnlineOrderFull_Click
    private void mmuOnlineOrderFullPublisher_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderFullPublisher();
    } // mmuOnlineOrderFullPublisher_Click
    private void mmuOnlineOrderFullDeveloper_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderFullDeveloper();
    } // mmuOnlineOrderFullDeveloper_Click
    private void mmuUserSettings_Click(object sender, EventArgs e) {
      mU.MmuUserSettings();
    } // mmuUserSettings_Click
    private void mmuInfoGlossary_Click(object sender, EventArgs e) {
      mU.MmuInfoGlossary();
    } // mmuInfoGlossary_Click
    private void mmuOnlineForum_Click(object sender, EventArgs e) {
      mU.MmuOnlineForum();
    } // mmuOnlineForum_Click
    private void mmuSettingsColors_Click(object sender, EventArgs e) {
      mU.MmuSettingsColors();
    } // mmuSettingsColors_Click
    private void mmuOnlineOrderCoBi_Click(object sender, EventArgs e) {
      mU.MmuOnlineOrderCoBi();
    } // mmuOnlineOrderCoBi_Click
    private void lblOrderFullVersion_Click(object sender, EventArgs e) {
      mU.LblOrderFullVersion_Click();
    } // lblOrderFullVersion_Click
    private void lblOrderFullVersion_MouseEnter(object sender, EventArgs e) {
      // Hover feedback: the label takes the FrameTextMove colour while the pointer is over it and
      // returns to WarningText on leave. Both colours come from mSession.mColors.
      lblOrderFullVersion.ForeColor = mSession.mColors.Col( cColors.nType.FrameTextMove );
    } // lblOrderFullVersion_MouseEnter
    private void lblOrderFullVersion_MouseLeave(object sender, EventArgs e) {
      lblOrderFullVersion.ForeColor = mSession.mColors.Col( cColors.nType.WarningText );
    } // lblOrderFullVersion_MouseLeave
    
    private void mmuToolsSaveVFList_Click(object sender, EventArgs e) {
      mU.MmuToolsSaveVFList();
    } // mmuToolsSaveVFList_Click
    private void mmuToolsCountPhr_Click(object sender, EventArgs e) {
      mU.MmuToolsCountPhr();
    } // mmuToolsCountPhr_Click
    private void mmuToolsExportToExcel_Click(object sender, EventArgs e) {
      mU.MmuToolsExportToExcel();
    } // mmuToolsExportToExcel_Click
    private void mmuToolsImportFromExcel_Click(object sender, EventArgs e) {
      mU.MmuToolsImportFromExcel();
    } // mmuToolsImportFromExcel_Click
    private void mmuToolsImportUI_Click(object sender, EventArgs e) {
      mU.MmuToolsImportUI();
    } // mmuToolsImportUI_Click
    private void mmuToolsAudioMain_Click(object sender, EventArgs e) {
      mU.MmuToolsAudioMain();
    } // mmuToolsAudioMain_Click
    private void mmuToolsClipArtCreate_Click(object sender, EventArgs e) {
      mU.MmuToolsClipArtCreate();
    } // mmuToolsClipArtCreate_Click
    private void mmuToolsClipArtExtract_Click(object sender, EventArgs e) {
      mU.MmuToolsClipArtExtract();
    } // mmuToolsClipArtExtract_Click
    private void mmuToolsTestHapiFromIpa_Click(object sender, EventArgs e) {
      mU.MmuToolsTestHapiFromIpa();
    } // mmuToolsTestHapiFromIpa_Click
    private void cmdTestWiki_Click(object sender, EventArgs e) {
      mU.CmdTestWiki();
    } // cmdTestWiki_Click
    private void mmuToolsRefreshInstalledVFs_Click(object sender, EventArgs e) {
      mU.MmuToolsRefreshInstalledVFs();
    } // mmuToolsRefreshInstalledVFs_Click
    private void mmuToolsRefreshCommonVFs_Click(object sender, EventArgs e) {
      mU.MmuToolsRefreshCommonVFs();
    } // mmuToolsRefreshCommonVFs_Click
    private void mmuToolsRefreshPersonalVFs_Click(object sender, EventArgs e) {
      mU.MmuToolsRefreshPersonalVFs();
    } // mmuToolsRefreshPersonalVFs_Click
    private void mmuToolsCreateUpdateInfo_Click(object sender, EventArgs e) {
      mU.MmuToolsCreateUpdateInfo();
    } // mmuToolsCreateUpdateInfo_Click
    private void mmuToolsMedOverview_Click(object sender, EventArgs e) {
      mU.MmuToolsMedOverview();
    } // mmuToolsMedOverview_Click
    private void mmuToolsConvertBwMedColls_Click(object sender, EventArgs e) {
      mU.MmuToolsConvertBwMedColls();
    } // mmuToolsConvertBwMedColls_Click
    private void mmuToolsCreateDemo_Click(object sender, EventArgs e) {
      mU.MmuToolsCreateDemo();
    } // mmuToolsCreateDemo_Click
    private void mmuToolsCreateDownload_Click(object sender, EventArgs e) {
      mU.MmuToolsCreateDownload();
    } // mmuToolsCreateDownload_Click
    private void mmuToolsConvertMedRefsToUnicode_Click(object sender, EventArgs e) {
      mU.MmuToolsConvertMedRefsToUnicode();
    } // mmuToolsConvertMedRefsToUnicode_Click
    private void mmuToolsImportFromXml_Click(object sender, EventArgs e) {
      mU.MmuToolsImportFromXml();
    } // mmuToolsImportFromXml_Click
    private void mmuToolsExportToXml_Click(object sender, EventArgs e) {
      mU.MmuToolsExportToXml();
    } // mmuToolsExportToXml_Click
    private void mmuToolsExistingIpa_Click(object sender, EventArgs e) {
      mU.MmuToolsExistingIpa();
    } // mmuToolsExistingIpa_Click
    private void mmuToolsMissingIpa_Click(object sender, EventArgs e) {
      mU.MmuToolsMissingIpa();
    } // mmuToolsMissingIpa_Click
    private void mmuToolsAddIpa_Click(object sender, EventArgs e) {
      mU.MmuToolsAddIpa();
    } // mmuToolsAddIpa_Click
    private void mmuToolsInstallShieldScripts_Click(object sender, EventArgs e) {
    } // mmuToolsInstallShieldScripts_Click
    private void mmuToolsUrlConfigs_Click(object sender, EventArgs e) {
      mU.MmuToolsUrlConfigs();
    } // mmuToolsUrlConfigs_Click
    private void mmuToolsTestPrintDoc_Click(object sender, EventArgs e) {
      mU.MmuToolsTestPrintDoc();
    } // mmuToolsTestPrintDoc_Click
    private void mmuToolsCreateLVX_Click(object sender, EventArgs e) {
      mU.MmuToolsCreateLVX();
    } // mmuToolsCreateLVX_Click
    private void mmuToolsGruWoSentsTransfer_Click(object sender, EventArgs e) {
      mU.MmuToolsGruWoSentsTransfer();
    } // mmuToolsGruWoSentsTransfer_Click
    private void mmuToolsSetupStats_Click(object sender, EventArgs e) {
      // Returns without doing anything when gV.Confirm(true) yields true. Otherwise the current
      // status text is saved, SetupStats reports through LblStatusSetText, and the saved text is
      // put back once it returns.
      if ( gV.Confirm( true ) )
        return;
      string S = lblStatus.Text;
      cZFrame.SetupStats( mSession, mSession.Act, LblStatusSetText );
      lblStatus.Text = S;
    } // mmuToolsSetupStats_Click
    private void mmuToolsCreateLemmaLists_Click(object sender, EventArgs e) {
      // Same pattern as the statistics tool: confirmation, saved status text, LblStatusSetText as
      // the reporter, then the text is restored.
      if ( gV.Confirm( true ) )
        return;
      string S = lblStatus.Text;
      cZFrame.CreateLemmaLists( mUI, LblStatusSetText );
      lblStatus.Text = S;
    } // mmuToolsCreateLemmaLists_Click
    private void mmuToolsCreateFreqCols_Click(object sender, EventArgs e) {
      mU.MmuToolsCreateFreqCols();
    } // mmuToolsCreateFreqCols_Click
    private void mmuToolsCreateTopicCol_Click(object sender, EventArgs e) {
      // Same confirm, save and restore pattern, with the current user and UI taken from mSession.
      if ( gV.Confirm( true ) )
        return;
      string S = lblStatus.Text;
      cZFrame.CreateTopicCol( mSession.mUser, mSession.mUI, LblStatusSetText );
      lblStatus.Text = S;
    } // mmuToolsCreateTopicCol_Click
    private void mmuToolsGruWoSents_Click(object sender, EventArgs e) {
      // The hourglass cursor is shown only for the length of the mU call, and the default cursor
      // is set again after it returns.
      if ( gV.Confirm( true ) )
        return;
      gM.OS.CursorSetHourglass();
      mU.MmuToolsGruWoSents();
      gM.OS.CursorSetDefault();
    } // mmuToolsGruWoSents_Click
    private void mmuToolsCreateGrammarInfoList_Click(object sender, EventArgs e) {
      mU.MmuToolsCreateGrammarInfoList();
    } // mmuToolsCreateGrammarInfoList_Click
    private void mmuToolsAML_Click(object sender, EventArgs e) {
      mU.MmuToolsAML();
    } // mmuToolsAML_Click
    private void mmuToolsDecaleon_Click(object sender, EventArgs e) {
      mU.MmuToolsDecaleon();
    } //mmuToolsDecaleon_Click
    private void mmuToolsTestOnTheFly_Click(object sender, EventArgs e) {
      mU.MmuToolsTestOnTheFly();
    } // mmuToolsTestOnTheFly_Click
    private void mmuToolsTestCourse_Click(object sender, EventArgs e) {
    } // mmuToolsTestCourse_Click

    private void picTask_MouseLeave(object sender, EventArgs e) {
      mU.PicTask_MouseLeave();
    } // picTask_MouseLeave
    private void picTask_MouseMove(object sender, MouseEventArgs e) {
      // Client coordinates are passed as plain integers, so mU receives no WinForms event types.
      mU.PicTask_MouseMove( e.X, e.Y );
    } // picTask_MouseMove
    private void picTask_MouseDown(object sender, MouseEventArgs e) {
      mU.PicTask_MouseDown( e.X, e.Y );
    } // picTask_MouseDown
    private void picTask_Paint( object sender, PaintEventArgs e ) {
      // No painting while the application closes; otherwise the task list draws itself through
      // cTasksWin.
      if ( gM.mbClosingApplication )
        return;
      (mU.mTasks as cTasksWin).Paint( mSession, e.Graphics );
    } // picTask_Paint
    private void picTaskNewCont_MouseLeave(object sender, EventArgs e) {
      mU.PicTaskNewCont_MouseLeave();
    } // picTaskNewCont_MouseLeave
    private void picTaskNewCont_MouseMove(object sender, MouseEventArgs e) {
      mU.PicTaskNewCont_MouseMove( e.X, e.Y );
    } // picTaskNewCont_MouseMove
    private void picTaskNewCont_MouseDown(object sender, MouseEventArgs e) {
      mU.PicTaskNewCont_MouseDown( e.X, e.Y );
    } // picTaskNewCont_MouseDown
    /// <summary>
    /// Skipped while closing and for the V7 skin. During the login menu step only the background is
    /// painted; otherwise the full task strip is drawn.
    /// </summary>
    private void picTaskNewCont_Paint(object sender, PaintEventArgs e) {
      if ( gM.mbClosingApplication )
        return;
      if ( gM.Skin.V7 ) 
        return; // already 'the new continuous' 
      if ( mU.IsMenuStepLogin )
        (mU.mTasksNewCont as cTasksWin).PaintBackground( e.Graphics, mSession.mColors );
      else
        (mU.mTasksNewCont as cTasksWin).Paint( mSession, e.Graphics );
    } // picTaskNewCont_Paint
    private void mmuUserLevelL_Click(object sender, System.EventArgs e) {
      // Position lookup in mmuUserLevelLs picks the user level; -1 for a sender outside the array.
      mU.MmuUserLevelL( Array.IndexOf( mmuUserLevelLs, sender ) );
    } // mmuUserLevelL_Click
    
    /// <summary>
    /// Stacks the file panel from the bottom up: the logo near the bottom edge, the optional order
    /// label above it, and then the file list with its scrollbar filling the space between the top
    /// and that limit. The method is also called directly with null arguments, and it reads neither
    /// argument.
    /// </summary>
    private void pnlFile_Layout( object sender, System.Windows.Forms.LayoutEventArgs e ) {
      if ( !mbInitializeDone )
        return;
      // new continuous has its own pnlFile layout
      if ( gM.Skin.V7 )  
        return;
      // Any exception while positioning is discarded, so a layout pass never raises.
      try {
        int H = pnlFile.Height;
        // The logo sits cOS.Pix(21) above the panel bottom. For example, H = 600, a logo height of
        // 80 and Pix(21) = 21 at 100% scaling give Top = 499.
        picLogo.Top = H - picLogo.Height - cOS.Pix( 21 );
        // The lower limit for the list is the logo's top when gM.mAccess.FrameLogo is set;
        // otherwise it is the logo's bottom.
        int YLogoBottom = gM.mAccess.FrameLogo ? picLogo.Top : picLogo.Bottom;
        if ( gM.mAccess.FrameLblFullVersion ) {
          // The label goes cOS.Pix(16) above the current limit, and its top becomes the new limit,
          // so the list stops above it.
          lblOrderFullVersion.Top = YLogoBottom - lblOrderFullVersion.Height - cOS.Pix( 16 );
          YLogoBottom = lblOrderFullVersion.Top;
        } // if FrameLblFullVersion
        // eventually hide picTaskNewCont if not enough space
        int YListTop = 0;
        // The new-cont strip is shown only when access allows it, the menu item is checked and the
        // panel is taller than miPNL_FILE_HEIGHT_NEW_CONT_MIN_px. Otherwise it is hidden and the
        // list moves up.
        if ( gM.mAccess.PicTaskNewCont && mmuSettingsNewCont.Checked && H > miPNL_FILE_HEIGHT_NEW_CONT_MIN_px ) {
          if ( mU.mTasksNewCont != null ) {
            // The scale factor is the panel height over the standard height, clamped to 0.5 to
            // 1.0. If the standard were 800, H = 600 gives 0.75, H = 300 gives 0.375 raised to
            // 0.5, and H = 1000 gives 1.25 cut to 1.0.
            float NH = gV.MinMaxSng( (float)H / miPNL_FILE_HEIGHT_STANDARD_px, 0.5f, 1.0f );
            int SingleLineH = (mU.mTasksNewCont as cTasksWin).ExpectedHeight( mSession, NH );
            // The height is written and the strip invalidated only when the expected height
            // differs, so an unchanged layout causes no extra repaint.
            if (  SingleLineH != picTaskNewCont.Height ) {
              picTaskNewCont.Height = SingleLineH;
              picTaskNewCont.Invalidate();
            }
          }
          // With the strip shown, the list starts cOS.Pix(8) below its bottom. With the strip
          // hidden, the list takes over the strip's top position.
          gF.SetCtrVisible( picTaskNewCont, true );
          YListTop = picTaskNewCont.Bottom + cOS.Pix( 8 );
        } else {
          gF.SetCtrVisible( picTaskNewCont, false );
          YListTop = picTaskNewCont.Top;
        }
        // toc height
        gF.SetBoundsYAndHeight( vscFileDir, YListTop, Math.Max( YLogoBottom - YListTop - cOS.Pix( 8 ), cOS.Pix( 8 ) ) );
        // Like the scrollbar above, the list gets the space from YListTop down to the limit less
        // an 8 px gap, but never less than Pix(8). For example, YListTop = 100 and a limit of 480
        // at 100% give 372; if the limit lies above YListTop, the height falls back to Pix(8).
        gF.SetBoundsYAndHeight( picFileDir, YListTop, Math.Max( YLogoBottom - YListTop - cOS.Pix( 8 ), cOS.Pix( 8 ) ) );
      } catch { }
    } // pnlFile_Layout
    
    private void mmuEditCreateMedColls_Click(object sender, EventArgs e) {
      mU.MmuEditCreateMedColls();
    } // mmuEditCreateMedColls_Click
    private void mmuEditMediaColls_Click(object sender, EventArgs e) {
      mU.MmuEditMediaColls();
    } // mmuEditMediaColls_Click
    private void mmuOnlineDownloadContent_Click(object sender, EventArgs e) {
      mU.MmuOnlineDownloadContent();
    } // mmuOnlineDownloadContent_Click
    private void mmuOnlineDownloadProfessional_Click(object sender, EventArgs e) {
      mU.MmuOnlineDownloadProfessional();
    } // mmuOnlineDownloadProfessional_Click
    private void mmuTutGiveUp_Click(object sender, EventArgs e) {
      // Acts only when the current child is a choice tutorial; with no child or another kind of
      // child, the click does nothing.
      if ( mwChild != null && mwChild is IwFrameChildChoiceTut ) 
        (mwChild as IwFrameChildChoiceTut).GiveUp();
    } // mmuTutGiveUp_Click
    private void mmuFileNewCopy_Click(object sender, EventArgs e) {
      mU.MmuFileNewCopy();
    } // mmuFileNewCopy_Click
    private void mmuExportSwap_Click(object sender, EventArgs e) {
      mU.MmuExportSwap();
    } // mmuExportSwap_Click
    private void vscTask_ValueChanged(object sender, EventArgs e) {
      // A scroll change repaints the task list once initialization is done.
      if ( mbInitializeDone )
        picTask.Invalidate();
    } // vscTask_ValueChanged
    private void mmuImportPremium_Click(object sender, EventArgs e) {
      mU.MmuImportPremium();
    } // mmuImportPremium_Click
    private void mmuToolsRefreshWikiCpM_Click(object sender, EventArgs e) {
      // Three guards run in order: the confirmation, a worker already stored in
      // mbgwWikiRefreshCpM_DEV, and a false result from mU.MmuToolsRefreshWikiCpM. Any of them
      // ends the click with nothing started, so a second click does nothing while the field holds
      // a worker.
      if ( gV.Confirm( true ) ) 
        return;
      if ( mbgwWikiRefreshCpM_DEV != null )
        return;
      if ( !mU.MmuToolsRefreshWikiCpM() )
        return;

      // start a bg-worker: don't call mU thereafter during busy bg worker
      mWikiRefreshCpM = new cWikiRefreshCpM( mSession );
      // The worker reports progress and accepts cancellation. DoWork runs on the refresh object on
      // a thread-pool thread, while progress and completion come back to this form's handlers on
      // the UI thread that started it.
      mbgwWikiRefreshCpM_DEV = new BackgroundWorker();
      mbgwWikiRefreshCpM_DEV.WorkerReportsProgress = true;
      mbgwWikiRefreshCpM_DEV.WorkerSupportsCancellation = true;
      mbgwWikiRefreshCpM_DEV.DoWork += new DoWorkEventHandler( mWikiRefreshCpM.bgwRefreshCpM_DoWork );
      mbgwWikiRefreshCpM_DEV.ProgressChanged += new ProgressChangedEventHandler( bgwWikiRefreshCpM_ProgressChanged );
      mbgwWikiRefreshCpM_DEV.RunWorkerCompleted += new RunWorkerCompletedEventHandler( bgwWikiRefreshCpM_RunWorkerCompleted );
      // The official reference for the base URL constant is the worker's argument, which DoWork
      // reads as e.Argument.
      mbgwWikiRefreshCpM_DEV.RunWorkerAsync( mSession.mWikiRefs.OfficalRef( cWikiRefs.msVOKIPEDIA_BASE_URL ) );
    } // mmuToolsRefreshWikiCpM_Click
  } // wFrame
} // Vok.GUI.Win.Frame
