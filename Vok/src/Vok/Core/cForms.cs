/*
 * Declares the contract between core code and a concrete user interface. A subclass supplies a few
 * form objects through abstract properties and implements one ShowW method per dialog. Each method
 * takes a typed cShowArgs object and returns either nothing or what the dialog produced, such as a
 * dialog result, a result enum or a result object. Several dialogs have overloads whose argument
 * type picks a mode, and the nForm enum gives every form an identifier. Core code calls these
 * members on a subclass instance without naming any form class.
 */
using Vok.Core.Med.Play;

namespace Vok.Core {
  /// <summary>
  /// Being abstract with a protected constructor, it can only be created through a subclass that
  /// implements every abstract member below.
  /// </summary>
  public abstract class cForms {

    protected cForms() {
    }

    /// <summary>
    /// Form identifiers. None is declared first and so has the value 0, which is also the default
    /// of an unset nForm field. Values follow declaration order, so inserting a member shifts the
    /// number of every member after it wherever these values are stored or compared as integers.
    /// </summary>
    public enum nForm {
      None,
      Account,
      AccountConfirm,
      Activity,
      ActivityType,
      AskConvert,
      AudioConvert,
      AudioConvertOpt,
      AudioCut,
      AudioCutInfo,
      AudioCutOpt,
      AudioDatabase,
      AudioList,
      AudioMain,
      AudioPrint,
      BackgroundWorker,
      Break,
      Colors,
      CompileMedia,
      CompileMediaInfo,
      Connect,
      ContUnit,
      ConvertVT1,
      ConvertVT2,
      ConvertVT3,
      ConvertVT4,
      CreateVF,
      Credits,
      Crossword,
      CrosswordCreate,
      Dict,
      DictOpt,
      Edit,
      EditCat,
      EditCats,
      EditOpt,
      EditTable,
      EditType,
      EditTwins,
      EditView,
      Empty,
      EmptyFrameChild,
      Evaluate,
      ExamResult,
      ExportVF,
      ExportVFInfo,
      ExportSwap,
      Extract,
      FileInfo,
      /// <summary>
      /// Filter_Normal, Filter_Modal and Filter_V7 are identifiers separate from FilterForm and
      /// FilterV7 below; ShowWFilter_Normal and ShowWFilter_Modal match the first pair by name.
      /// </summary>
      Filter_Normal,
      Filter_Modal,
      Filter_V7,
      FilterForm,
      FilterV7,
      FilterOpt,
      Frame,
      FullVersion,
      GrammarInfo,
      HallOfFame,
      Hint,
      ImportWeb,
      InfoFolders,
      InfoUser,
      Internet,
      Language,
      Login,
      Media,
      MediaCompose,
      MediaEdit,
      MediaOpt,
      MediaSelect,
      MedNotFound,
      MedShow,
      Memo,
      MemoImages,
      NetLicence,
      NewShortcut,
      NewUser,
      Options,
      Output,
      OutputFrame,
      OutSimple,
      Pause,
      PicStyle,
      Preview,
      PrgInfo,
      PrintCard,
      PrintCardHeader,
      PrintCardInfo,
      PrintCross,
      PrintCrossInfo,
      PrintDoc,
      Printer,
      PrintList,
      PrintListInfo,
      SaveAs,
      SaveSettings,
      SmartAudio,
      SmartAudioInfo,
      SmartAudioSeq,
      SmartAudioPreview,
      SmartMobile,
      SmartMobileInfo,
      SmartMobilePreview,
      Sort,
      SpeakTest,
      SplashScreen,
      Style,
      SubmitStat,
      Sys,
      ZTemplate,
      TextFile,
      Title,
      Training,
      TrainType,
      TutEnd,
      TutModel,
      TutProgress,
      TutRemark,
      TutStart,
      TutStartSimple,
      TutStartSimpleV7,
      TutStats,
      TutUnit,
      TutUnitOpt,
      Unit,
      UpdateCheck,
      UpdateLoad,
      UserLevel,
      VFileCopy,
      VFileSelect,
      Welcome,
      WikiDownload,
      WikiRef,
      WikiUpload,
      ZAudioList,
      ZCompress,
      ZConfig,
      ZCreateHelp,
      ZDownload,
      ZErgane,
      ZEText,
      ZHapiStat,
      ZHtmlToPng,
      ZMediaColl,
      ZMerge,
      ZMilon,
      ZReadVocVT2,
      ZReadVocVT3,
      ZTestWiki,
      ZUrlConfig,
      ZVocToHtml,
      ZWavClicks,
      ZWavList,
      ZWavTrim,
      // Frame children that the front end's menu code names but that this version does not have
      AnOn,
      Book,
      BookList,
      Cards,
      CardsPrint,
      HchOn,
      IpaOn,
      Session_On,
      WikiOn,
    }

    /// <summary>
    /// A fixed number, not derived from nForm, so it does not follow changes to the enum; being
    /// static and not readonly, any subclass can assign it.
    /// </summary>
    protected static int miFORM_COUNT = 164;

    /// <summary>
    /// Read-only value supplied by the subclass; protected internal makes it visible to subclasses
    /// and to any code in the same assembly.
    /// </summary>
    protected internal abstract float CrosswordRatio { get; }
    /// <summary>
    /// Public, unlike the neighbouring properties, so code outside the assembly can reach the media
    /// show through the IwMedShow interface imported from Med.Play.
    /// </summary>
    public abstract IwMedShow MedShow { get; }
    protected internal abstract cMediaForm WMedShowMediaForm { get; }
    /// <summary>
    /// The dictionary form is exposed only through the IwDict interface, so callers depend on that
    /// interface and not on a form class.
    /// </summary>
    protected internal abstract Dictionary.IwDict WDict2 { get; }
    // GENERATED cForms.ShowW* procedures
    protected internal abstract void ShowWAccount(User.uAccount.cShowArgs vArgs);
    /// <summary>
    /// Returns cOS.DialogResult, so the caller learns how the user closed the confirmation, unlike
    /// ShowWAccount, which returns nothing.
    /// </summary>
    protected internal abstract cOS.DialogResult ShowWAccountConfirm(User.uAccountConfirm.cShowArgs vArgs);
    protected internal abstract void ShowWActivity(User.uActivity.cShowArgs vArgs);
    protected internal abstract void ShowWActivityType(VF.uActivityType.cShowArgs vArgs);
    /// <summary>
    /// The caller reads the user's choice from the dialog's own nResult enum.
    /// </summary>
    protected internal abstract Upgrade.uAskConvert.nResult ShowWAskConvert(Upgrade.uAskConvert.cShowArgs vArgs);
    protected internal abstract void ShowWAudioConvertOpt(Tools.Audio.uAudioConvertOpt.cShowArgs vArgs);
    protected internal abstract void ShowWAudioCutOpt(Tools.Audio.uAudioCutOpt.cShowArgs vArgs);
    protected internal abstract void ShowWAudioMain(Tools.Audio.uAudioMain.cShowArgs vArgs);
    protected internal abstract void ShowWBackgroundWorker(UI.uBackgroundWorker.cShowArgs vArgs);
    protected internal abstract void ShowWBreak(Training.uBreak.cShowArgs vArgs);
    protected internal abstract void ShowWColors(UI.uColors.cShowArgs vArgs);
    /// <summary>
    /// Two overloads share one name and result type; the compiler picks between them by whether a
    /// cShowArgsCompile or a cShowArgsCompose object is passed.
    /// </summary>
    protected internal abstract Export.MedColl.cCompileMediaInfo.nResult ShowWCompileMediaInfo(Export.MedColl.uCompileMediaInfo.cShowArgsCompile vArgs);
    protected internal abstract Export.MedColl.cCompileMediaInfo.nResult ShowWCompileMediaInfo(Export.MedColl.uCompileMediaInfo.cShowArgsCompose vArgs);
    protected internal abstract void ShowWConnect(Training.uConnect.cShowArgs vArgs);
    /// <summary>
    /// Returns a string, the only ShowW method here to do so.
    /// </summary>
    protected internal abstract string ShowWContUnit(Training.uContUnit.cShowArgs vArgs);
    protected internal abstract void ShowWConvertVT1(Upgrade.uConvertVT1.cShowArgs vArgs);
    protected internal abstract void ShowWConvertVT2(Upgrade.uConvertVT2.cShowArgs vArgs);
    protected internal abstract void ShowWConvertVT3(Upgrade.uConvertVT3.cShowArgs vArgs);
    protected internal abstract void ShowWConvertVT4(Upgrade.uConvertVT4.cShowArgs vArgs);
    protected internal abstract void ShowWCreateVF(VF.uCreateVF.cShowArgs vArgs);
    protected internal abstract void ShowWCredits(Info.uCredits.cShowArgs vArgs);
    protected internal abstract void ShowWCrossword(Training.Puzzle.uCrossword.cShowArgs vArgs);
    protected internal abstract Training.Puzzle.uCrosswordCreate.nResult ShowWCrosswordCreate(Training.Puzzle.uCrosswordCreate.cShowArgs vArgs);
    protected internal abstract void ShowWDict(Dictionary.uDict.cShowArgs vArgs);
    protected internal abstract void ShowWEdit(Editing.uEdit.cShowArgs vArgs);
    /// <summary>
    /// Public, as are ShowWEditType, ShowWFilter_Modal, ShowWHint, ShowWMedia, ShowWMediaSelect,
    /// ShowWSaveSettings, ShowWSort, ShowWStyle and ShowWWikiUpload; every other ShowW method is
    /// protected internal, so it can be called only from subclasses or this assembly.
    /// </summary>
    public abstract void ShowWEditOpt(Editing.uEditOpt.cShowArgs vArgs);
    public abstract void ShowWEditType(Editing.uEditType.cShowArgs vArgs);
    protected internal abstract void ShowWEvaluate(Training.uEvaluate.cShowArgs vArgs);
    protected internal abstract void ShowWExamResult(Training.uExamResult.cShowArgs vArgs);
    protected internal abstract void ShowWExtract(Online.uExtract.cShowArgs vArgs);
    /// <summary>
    /// Three overloads for an existing file, a new file and a copied file; the argument type
    /// selects the mode, and all three return a uFileInfo.cResult.
    /// </summary>
    protected internal abstract VF.uFileInfo.cResult ShowWFileInfo(VF.uFileInfo.cShowArgsExistingFile vArgs);
    protected internal abstract VF.uFileInfo.cResult ShowWFileInfo(VF.uFileInfo.cShowArgsNewFile vArgs);
    protected internal abstract VF.uFileInfo.cResult ShowWFileInfo(VF.uFileInfo.cShowArgsNewFileCopy vArgs);
    /// <summary>
    /// Takes the same arguments and returns the same result type as ShowWFilter_Normal; in this
    /// declaration only the name and the wider access differ.
    /// </summary>
    public abstract VF.uFilter.cResult ShowWFilter_Modal(VF.uFilter.cShowArgs vArgs);
    protected internal abstract VF.uFilter.cResult ShowWFilter_Normal(VF.uFilter.cShowArgs vArgs);
    protected internal abstract void ShowWFilterV7(VF.uFilterV7.cShowArgs vArgs);
    protected internal abstract void ShowWFilterOpt(VF.uFilterOpt.cShowArgs vArgs);
    protected internal abstract void ShowWGrammarInfo(Med.uGrammarInfo.cShowArgs vArgs);
    protected internal abstract void ShowWHallOfFame(User.uHallOfFame.cShowArgs vArgs);
    public abstract void ShowWHint(Info.uHint.cShowArgs vArgs);
    protected internal abstract Online.uImportWeb.nResult ShowWImportWeb(Online.uImportWeb.cShowArgs vArgs);
    protected internal abstract void ShowWInfoFolders(Info.uInfoFolders.cShowArgs vArgs);
    protected internal abstract void ShowWInfoUser(User.uInfoUser.cShowArgs vArgs);
    protected internal abstract void ShowWInternet(Online.uInternet.cShowArgs vArgs);
    protected internal abstract void ShowWLanguage(VF.uLanguage.cShowArgs vArgs);
    /// <summary>
    /// These overloads also differ in return type: the normal login yields an nResult, the memo
    /// variant a cLoginResult.
    /// </summary>
    protected internal abstract User.uLogin.nResult ShowWLogin(User.uLogin.cShowArgsNormal vArgs);
    protected internal abstract User.uLogin.cLoginResult ShowWLogin(User.uLogin.cShowArgsMemo vArgs);
    public abstract void ShowWMedia(Editing.uMedia.cShowArgs vArgs);
    protected internal abstract void ShowWMediaCompose(Export.MedColl.uMediaCompose.cShowArgs vArgs);
    protected internal abstract void ShowWMediaEdit(Med.uMediaEdit.cShowArgs vArgs);
    /// <summary>
    /// The cShowArgsTools overload opens the same media editor with a different argument set.
    /// </summary>
    protected internal abstract void ShowWMediaEdit(Med.uMediaEdit.cShowArgsTools vArgs);
    protected internal abstract void ShowWMediaOpt(Editing.uMediaOpt.cShowArgs vArgs);
    public abstract Med.cMediaCollInfoItem ShowWMediaSelect(Med.uMediaSelect.cShowArgs vArgs);
    protected internal abstract void ShowWMedNotFound(Med.uMedNotFound.cShowArgs vArgs);
    /// <summary>
    /// Four overloads, one for each kind of content shown: plain text, rich text, a text file or an
    /// image.
    /// </summary>
    protected internal abstract void ShowWMedShow(Med.Play.uMedShow.cShowArgsText vArgs);
    protected internal abstract void ShowWMedShow(Med.Play.uMedShow.cShowArgsRichText vArgs);
    protected internal abstract void ShowWMedShow(Med.Play.uMedShow.cShowArgsTextFile vArgs);
    protected internal abstract void ShowWMedShow(Med.Play.uMedShow.cShowArgsImage vArgs);
    protected internal abstract void ShowWMemo(Training.Memo.uMemo.cShowArgs vArgs);
    /// <summary>
    /// Returns a bool rather than a result type; ShowWWikiRef does the same.
    /// </summary>
    protected internal abstract bool ShowWMemoImages(Training.Memo.uMemoImages.cShowArgs vArgs);
    protected internal abstract User.uNewUser.nResult ShowWNewUser(User.uNewUser.cShowArgs vArgs);
    protected internal abstract void ShowWOptions(Training.uOptions.cShowArgs vArgs);
    protected internal abstract void ShowWOutputFrame(Export.uOutputFrame.cShowArgs vArgs);
    protected internal abstract void ShowWPause(Training.uPause.cShowArgs vArgs);
    protected internal abstract void ShowWPreview(Export.Printing.uPreview.cShowArgs vArgs);
    /// <summary>
    /// Returns a uPrintListInfo.StopCalcPages value rather than a dialog result.
    /// </summary>
    protected internal abstract Export.Printing.uPrintListInfo.StopCalcPages ShowWPrintListInfo(Export.Printing.uPrintListInfo.cShowArgs vArgs);
    protected internal abstract VF.uSaveAs.nResult ShowWSaveAs(VF.uSaveAs.cShowArgs vArgs);
    public abstract Settings.cSaveSettingsResult ShowWSaveSettings(Settings.uSaveSettings.cShowArgs vArgs);
    protected internal abstract void ShowWSmartMobileInfo(Export.Video.uSmartMobileInfo.cShowArgs vArgs);
    protected internal abstract void ShowWSmartMobilePreview(Export.Video.uSmartMobilePreview.cShowArgs vArgs);
    public abstract VF.uSort.cResult ShowWSort(VF.uSort.cShowArgs vArgs);
    protected internal abstract void ShowWSpeakTest_UNUSED(Training.uSpeakTest.cShowArgs vArgs);
    public abstract void ShowWStyle(VEntry.Sty.uStyle.cShowArgs vArgs);
    protected internal abstract void ShowWSubmitStat(User.uSubmitStat.cShowArgs vArgs);
    protected internal abstract void ShowWSys(Training.Sys.uSys.cShowArgs vArgs);
    protected internal abstract void ShowWTitle(UI.uTitle.cShowArgs vArgs);
    protected internal abstract void ShowWTraining(Training.uTraining.cShowArgs vArgs);
    protected internal abstract void ShowWTrainType(Training.uTrainType.cShowArgs vArgs);
    protected internal abstract void ShowWTutEnd(Tutorial.uTutEnd.cShowArgs vArgs);
    protected internal abstract Tutorial.cTutModelResult ShowWTutModel(Tutorial.uTutModel.cShowArgs vArgs);
    protected internal abstract void ShowWTutRemark(Tutorial.uTutRemark.cShowArgs vArgs);
    protected internal abstract Tutorial.uTutStart.nResult ShowWTutStart(Tutorial.uTutStart.cShowArgs vArgs);
    protected internal abstract Tutorial.uTutStartSimple.nResult ShowWTutStartSimple(Tutorial.uTutStartSimple.cShowArgs vArgs);
    protected internal abstract void ShowWTutStartSimpleV7(Tutorial.uTutStartSimpleV7.cShowArgs vArgs);
    protected internal abstract void ShowWTutUnit(Tutorial.uTutUnit.cShowArgs vArgs);
    protected internal abstract void ShowWTutUnitOpt(Tutorial.uTutUnitOpt.cShowArgs vArgs);
    /// <summary>
    /// The outcome is a Training.cUnitOpt object rather than an enum.
    /// </summary>
    protected internal abstract Training.cUnitOpt ShowWUnit(Training.uUnit.cShowArgs vArgs);
    /// <summary>
    /// Returns an Online.cUpdateInfo object, so the result carries data and not only a choice.
    /// </summary>
    protected internal abstract Online.cUpdateInfo ShowWUpdateCheck(Online.uUpdateCheck.cShowArgs vArgs);
    protected internal abstract Online.uUpdateLoad.nResult ShowWUpdateLoad(Online.uUpdateLoad.cShowArgs vArgs);
    protected internal abstract Access.uUserLevel.nResult ShowWUserLevel(Access.uUserLevel.cShowArgs vArgs);
    protected internal abstract VF.uVFileCopy.nResult ShowWVFileCopy(VF.uVFileCopy.cShowArgs vArgs);
    /// <summary>
    /// Returns a VF.cAct, the type that the file selection hands back.
    /// </summary>
    protected internal abstract VF.cAct ShowWVFileSelect(VF.uVFileSelect.cShowArgs vArgs);
    protected internal abstract void ShowWWelcome(User.uWelcome.cShowArgs vArgs);
    protected internal abstract Online.Wiki.cWikiDownload.nResult ShowWWikiDownload(Online.Wiki.uWikiDownload.cShowArgs vArgs);
    protected internal abstract bool ShowWWikiRef(Online.Wiki.uWikiRef.cShowArgs vArgs);
    public abstract void ShowWWikiUpload(Online.Wiki.uWikiUpload.cShowArgs vArgs);
    /// <summary>
    /// Last generated entry. A new dialog needs a declaration here and an implementation in every
    /// subclass, or that subclass does not compile.
    /// </summary>
    protected internal abstract void ShowWZUrlConfig(Tools.Homepage.uZUrlConfig.cShowArgs vArgs);

  } // class cForms

} // namespace
