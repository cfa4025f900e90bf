using System;
using gM = Vok.Core.gM;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Online;

#pragma warning disable CA1822  // Mark members as static
#pragma warning disable CA1716  // Identifiers should not match keywords

namespace Vok.Core.Access {
  /// <summary>
  /// Decides which menus, dialogs, practice types, print and export options and toolbar buttons are
  /// visible. Every flag combines what the licence allows (cAccess) with the chosen experience
  /// level. SetLevel recomputes all flags, and the getters only read them, sometimes ANDing a
  /// sub-option with its parent.
  /// </summary>
  public class cShow {
    public enum nLevel { L0 = 0, L1 = 1, L2 = 2, L3 = 3 }
    /// <summary>
    /// Matches the number of nLevel values, L0 through L3.
    /// </summary>
    public const int miN_USER_LEVEL = 4;

    private bool mbFileNew;
    private bool mbSaveAs;

    private bool mbFilterNormal;

    private bool mbPrintCard;
    private bool mbPrintList;
    private bool mbPrintCross;
    private bool mbPrintSearch;

    private bool mbPrintDoc_Results;
    private bool mbPrintDoc_Results_Fonts;
    private bool mbPrintDoc_Results_Layout;

    private bool mbSmartAudio;
    private bool mbSmartAudioComplex;
    private bool mbSmartAudio_BackgroundMusic;
    private bool mbSmartAudio_BackgroundTalk;
    private bool mbSmartAudio_Spell;

    private bool mbSmartMobile;
    private bool mbSmartMobileComplex;
    private bool mbSmartMobile_BackgroundMusic;

    private bool mbExportVF;
    private bool mbExportTextFile;
    private bool mbCompileMedia;
    private bool mbExportSwap;

    private bool[] mbConvert = new bool[ 7];

    private bool mbImportWeb;
    private bool mbImportWebMenu;
    private bool mbImportWebTask;

    private bool mbAdopt;

    private bool mbImportTextFile;
    private bool mbImportTextFileSep;

    private bool mbEdit;                                // Umblättern   nicht von VF abhängig, settings
    private bool mbMedia;                               // Medien       nicht von VF abhängig, settings
    private bool mbStyle;                               // Stile        nicht von VF abhängig, analyse

    private bool mbFileInfo;
    private bool mbCreateMediaColls;                    // jederzeit neue Medien erstellen
    private bool mbEditMediaColls;                      //   + Medien existieren

    private bool mbEditGrammarInfos;                    // Basis-Einträge für grammatikspezifische Informationen an/aus

    private bool[] mbTrainType = new bool[ 10];

    private bool mbContUnit;                            // nicht von VF abhängig

    private bool mbTutStartSimple;
    private bool mbTutStartComplex;

    private bool mbTutUnit;

    private bool mbOptions;
    private bool mbPrinter;
    private bool mbSysLearn;
    private bool mbSysTut;
    private bool mbColors;
    private bool mbPicTaskNewCont;
    private bool mbStatus;

    private bool mbDict;

    private bool mbInfoUser;
    private bool mbHallOfFame;
    private bool mbUserSettings;
    private bool mbAccount;
    private bool mbNetLicence;
    private bool mbRecalculateActivities;
    private bool mbClearResult;

    private bool mbUpdateCheck;
    private bool mbUpdateHistory;

    private bool mbHelpHint;
    private bool mbHelpContext;
    private bool mbHelpContent;
    private bool mbHelpIndex;
    private bool mbHelpGlossary;
    private bool mbHelpForum;

    private bool mbInfoVF;
    private bool mbInfoAbbrev;
    private bool mbInfoMusic;

    private bool mbOrder;
    private bool mbInternet;
    private bool mbFolders;

    private bool mbInfoSoftware;
    private bool mbCredits;

    private bool mbSymbolInfo;
    private bool mbSymbolFullScreen;
    private bool mbSymbolBook;
    private bool mbSymbolCorrect;
    private bool mbSymbolPause;
    private bool mbSymbolIpa;
    private bool mbSymbolText;
    private bool mbSymbolInput;
    private bool mbSymbolStat;
    private bool mbSymbolPrint;
    private bool mbSymbolSolve;
    private bool mbSymbolTipp;
    private bool mbSymbolTipps;
    private bool mbSymbolTranslation;

    private bool mbFrame_CmuVDiry;
    private bool mbFrame_CmuVFile;

    private bool mbNewUser_Colors;

    private bool mbEdit_View;
    private bool mbEdit_Sort;
    private bool mbEdit_Filter;
    private bool mbEdit_Change;
    private bool mbEdit_Twins;
    private bool mbEdit_TableFill;
    private bool mbEdit_CutCopyPaste;
    private bool mbEdit_PasteNoFormat;
    private bool mbEdit_AddEntry;
    private bool mbEdit_DeleteEntry;
    private bool mbEdit_AddLine;
    private bool mbEdit_AddRemoveGap;
    private bool mbEdit_CatCreate;
    private bool mbEdit_CatEdit;
    private bool mbEdit_Styles;
    private bool mbEdit_BookSet;
    private bool mbEdit_BookMove;
    private bool mbEdit_Empty;
    private bool mbEdit_InfoTable;
    private bool mbEdit_AddSort;
    private bool mbEdit_LineCount;
    private bool mbEdit_LineHeight;
    private bool mbEdit_LineFontSize;
    private bool mbEdit_Cat;
    private bool mbEdit_Search;
    private bool mbEdit_Notes;
    private bool mbEdit_Settings;
    private bool mbEdit_AutoComma;
    private bool mbEdit_MedControls;
    private bool mbEdit_SepControls;
    private bool mbEdit_ChkShowSep;

    private bool mbMedia_MarkGapAndAdd;
    private bool mbMedia_AudioOscStyle;

    private bool mbEval_Detailed;
    private bool mbEval_Settings;

    private bool mbFileInfo_Lang_Media;
    private bool mbFileInfo_Input_Sty;
    private bool mbFileInfo_Input_DefSty;
    private bool mbFileInfo_Input_Input;
    private bool mbFileInfo_Input_VocCapt;
    private bool mbFileInfo_Cat;
    private bool mbFileInfo_Med;
    private bool mbFileInfo_Train;
    private bool mbFileInfo_Auto;
    private bool mbFileInfo_Sort;
    private bool mbFileInfo_Info;
    private bool mbFileInfo_Stat;

    private bool mbFilterV7Complex;
    private bool mbFilter_Chapter;
    private bool mbFilter_Filter;
    private bool mbFilter_Crit;

    private bool mbFilter_LimitChapter;
    private bool mbFilter_LimitCrit;

    private bool mbFilter_Options;
    private bool mbFilter_Boole;

    private bool[] mbFilter_StatCol = new bool[ 7];

    private bool mbTutUnit_UnitNumber;
    private bool mbTutUnit_RemainingDays;
    private bool mbTutUnit_ProgressPerc;
    private bool mbTutUnit_Target;
    private bool mbTutUnit_Toc;

    private bool mbTutUnit_Skip;

    private bool mbTutProgress;
    private bool mbTutUnitOpt;

    private bool mbUnit_ContGap;
    private bool mbUnit_Exam;
    private bool mbUnit_Traz;
    private bool mbUnit_Hapi;
    private bool mbUnit_PuzzleFieldForm;
    private bool mbUnit_PuzzleFieldSize;
    private bool mbUnit_ShowAdd;
    private bool mbUnit_Ask;
    private bool mbUnit_Sys;
    private bool mbUnit_Limit;

    private bool mbUnit_OptView;
    private bool mbUnit_OptSuper;
    private bool mbUnit_OptWritten;
    private bool mbUnit_OptConnect;
    private bool mbUnit_OptMChoice;
    private bool mbUnit_OptWrong;
    private bool mbUnit_OptPuzzle;

    private bool mbUnit_Prefs;
    private bool mbTraining_SelStyle;
    private bool mbTraining_TutRemove;

    private bool mbCrossword_FontSize;
    private bool mbCrossword_TextPos;
    private bool mbCrossword_TextSize;
    private bool mbCrossword_ShowMistakes;

    private bool mbMemo_TextSize;
    private bool mbMemo_CardsWmf;
    private bool mbMemo_MultiPlayer;
    private bool mbMemoImages_Order;

    private bool mbImportWeb_Sort;
    private bool mbImportWeb_Filter;
    private bool mbImportWeb_Group;
    private bool mbImportWeb_News;
    private bool mbImportWeb_Preview;
    private bool mbImportWeb_Stats;

    private bool mbOutputFrame_Settings;
    private bool mbTextFile_ExportFirstLast;
    private bool mbTextFile_ExportSettings;
    private bool mbTextFile_ImportFirstLast;
    private bool mbTextFile_ImportTipp;
    private bool mbTextFile_ImportSettings;

    private bool mbDict_TextSource;

    private bool mbGraphState_Delay;

    private bool mbWikiDownload;
    private bool mbWikiUpload;
    private bool mbWikiAddOwnWikiRef;

    private bool mbPremiumDownloadLink;

    private bool mbDictDownloadLink;


    /// <summary>
    /// Starts at L3, the highest level, so everything the licence permits is visible until SetLevel
    /// is called again with the user's actual level.
    /// </summary>
    internal  cShow( cAccess vAccess, cUrlConfig vUrlConfig ) {
      SetLevel( vAccess, nLevel.L3, vUrlConfig );
    }

    /// <summary>
    /// Overwrites every level-dependent flag on each call, so calling it again with another level
    /// fully replaces the previous result. The L0 test is an exact match. The L1, L2 and L3 tests
    /// are cumulative: an L2 user has bLevel1 and bLevel2 true but bLevel3 false. bLevelX0 is true
    /// for every defined level.
    /// </summary>
    internal void  SetLevel( cAccess vAccess, nLevel veLevel, cUrlConfig vUrlConfig ) {
      bool bLevel0 = veLevel == nLevel.L0;
      bool bLevelX0 = (int)veLevel >= (int)nLevel.L0;
      bool bLevel1 = (int)veLevel >= (int)nLevel.L1;
      bool bLevel2 = (int)veLevel >= (int)nLevel.L2;
      bool bLevel3 = (int)veLevel >= (int)nLevel.L3;
      bool bLevelHigh = bLevel3;
      bool vbDemoVersion = false;
      // True when the user is at the top level this licence offers, even if that is below L3. This
      // lets a user who cannot go higher still see some tools. For example, if
      // HighestAvailableUserLevel is L1, an L1 user passes the "bLevel0 || bLevel2 ||
      // vbHighestUserLevel" tests below.
      bool vbHighestUserLevel = veLevel == vAccess.HighestAvailableUserLevel();
      // Excludes L0, so a licence whose highest level is L0 does not unlock the extras that are
      // gated on this flag.
      bool bHighestUserLevelNot0 = vbHighestUserLevel && ! bLevel0;

      // file menu ######
      mbSaveAs = bLevel3 && vAccess.AllowsCopyVF( false, null );        // File:SaveAs?

      // filter menu ######
      mbFilterNormal = bLevel1;                                         // level standard or higher?

      // print menu ######
      switch ( vAccess.Type ) {
        case cAccess.nType.Full_VerbTables:
        case cAccess.nType.Full_SchoolGrammars:
          // For these two product types the card print is offered at every level, limited only by
          // the licence.
          mbPrintCard = vAccess.PrintCard && bLevelX0;
          break;
        default:
          // Pattern used several times: shown at L0 and at L2 or higher. L1 sees it only when L1
          // is the highest level the licence offers.
          mbPrintCard = vAccess.PrintCard && ( bLevel0 || bLevel2 || vbHighestUserLevel );
          break;
      }
      mbPrintList = vAccess.PrintList && ( bLevel0 || bLevel2 || vbHighestUserLevel );
      mbPrintCross = vAccess.PrintCross && bLevel2;
      mbPrintSearch = vAccess.PrintSearch && bLevel2;
      mbPrintDoc_Results = vAccess.PrintDoc_Results && ( bLevel0 || bLevel2 || vbHighestUserLevel );
      mbPrintDoc_Results_Fonts = bLevel2;
      mbPrintDoc_Results_Layout = bLevel2;

      // Smart ######
      mbSmartAudio = vAccess.SmartAudio && bLevelX0;                    // level untrained or higher?
      mbSmartAudioComplex = vAccess.SmartAudio && bLevel1;              // level standard or higher?
      mbSmartAudio_BackgroundMusic = vAccess.SmartAudio_BackgroundMusic && bLevel1;   // level standard or higher?
      mbSmartAudio_BackgroundTalk = vAccess.SmartAudio_BackgroundTalk && bLevel3;     // level high?
      mbSmartAudio_Spell = vAccess.SmartAudio_Spell && bLevel3;         // level high?

      mbSmartMobile = vAccess.SmartMobile && bLevelX0;                  // level untrained or higher?
      mbSmartMobileComplex = vAccess.SmartMobile && bLevel1;            // level standard or higher?
      mbSmartMobile_BackgroundMusic = vAccess.SmartMobile_BackgroundMusic && bLevel1; // level standard or higher?

      // VF export ######
      mbExportVF = vAccess.ExportVF && bLevel3;                         // level high?
      // Shown at L3, or at whatever level is the highest this licence offers.
      mbExportTextFile = vAccess.ExportTextFile && ( bLevelHigh || vbHighestUserLevel );    // level high?
      mbCompileMedia = vbDemoVersion && bLevel3;                        // level high?
      mbExportSwap = bLevelHigh;                                        // level high only possible

      // import from web #######
      mbImportWeb = vAccess.ImportWeb_Show;                             // settings dependent, own tasks, training item
        // Stored separately from mbImportWeb. The ImportWebMenu and ImportWebTask getters AND it
        // with mbImportWeb, so neither appears when ImportWeb_Show is false.
        mbImportWebMenu = bLevel0 || bLevel2 || vbHighestUserLevel;     // in import-menu?
        mbImportWebTask = bLevelX0;                                     // level untrained or higher?

      // VF convert ######
      for ( int I = 1; I < mbConvert.Length; ++ I ) {
        // Index 0 is never assigned and stays false, so Convert_ for version 0 always returns
        // false. Only versions older than the licence's own version can be offered. For example,
        // with Version 5, indices 1 to 4 may be true and 5 and 6 stay false. The array length of 7
        // bounds the versions Convert_ can be asked about; a larger value throws
        // IndexOutOfRangeException.
        mbConvert[ I] = vAccess.Convert_Show( (gM.nVersion)I ) && bLevel2 && I < (int)vAccess.Version;
      }

      // adopt #######
      mbAdopt = vAccess.Adopt && bLevel3;                               // level high?

      // Text import ######
      mbImportTextFile = vAccess.ImportTextFile && ( bLevel0 || bLevelHigh || vbHighestUserLevel ); // if level standard or high, source format dependent on VF type !!!
      mbImportTextFileSep = bLevelHigh;                                 // level high?

      // Must be set before mbFileNew, mbFileInfo and the Edit_ getters, because they all read it.
      mbEdit = vAccess.Edit && bLevelX0;                                // editing - level untrained or higher?

      // edit menu ######
      mbFileNew = vAccess.FileNew && mbEdit;                            // allow File:New?
      // mbEdit already contains vAccess.Edit, so this equals mbEdit.
      mbFileInfo = vAccess.Edit && mbEdit;                              // if level high? File:Info
      // mbEdit_Styles copies this value further down, so this assignment must stay before it.
      mbStyle = vAccess.Style && ( bLevelHigh || bHighestUserLevelNot0 ); // FilterIsHigh, if level high?, StyleWork:
      mbMedia = vAccess.Media && ( bLevel0 || bLevelHigh || vbHighestUserLevel ); // if level high?  FilterIsHigh, if level high? no VF data.required !!

      mbCreateMediaColls = vAccess.CreateMediaColls && bLevel3;         // edit and level high create new media colls
      mbEditMediaColls = vAccess.EditMediaColls && ( bLevel0 || bLevelHigh || vbHighestUserLevel );   // edit and media colls exist edit medaC - level untrained or higher?
      mbEditGrammarInfos = vAccess.GrammarInfos && bLevel3;             // if level high?, Inf_IsAvail

      // training ######
      for ( int I = 0; I < mbTrainType.Length; ++ I ) mbTrainType[ I] = true;
      // For the verb-table and school-grammar products, most types open from L1 and Dictation,
      // Memo, Search and Speak are never offered. Other products open most types only from L2.
      switch ( vAccess.Type ) {
        case cAccess.nType.Full_VerbTables:
        case cAccess.nType.Full_SchoolGrammars:
          mbTrainType[(int)gM.nTT.View] = bLevel1;                     // revert  // level standard or higher?
          mbTrainType[(int)gM.nTT.Super] = bLevel1;                      // buehne  // level standard or higher?
          mbTrainType[(int)gM.nTT.Train] = bLevel1;                     // zeitung // level standard or higher?
          mbTrainType[(int)gM.nTT.Connect] = bLevel1;                    // puzzle  // level standard or higher?
          mbTrainType[(int)gM.nTT.Dictation] = false;                        // memo    // always false !!!
          mbTrainType[(int)gM.nTT.MChoice] = bLevel1;                    // rhythm  // level standard or higher?
          mbTrainType[(int)gM.nTT.Memo] = false;                       // cards   // always false !!!
          mbTrainType[(int)gM.nTT.Search] = false;                      // search  // always false !!!
          mbTrainType[(int)gM.nTT.Cross] = bLevel1;                    // camera  // level standard or higher?
          mbTrainType[(int)gM.nTT.Speak] = false;                     // spinner // always false !!!
          break;
        default:
          mbTrainType[(int)gM.nTT.View] = bLevel1;                     // revert  // level standard or higher?
          mbTrainType[(int)gM.nTT.Super] = bLevel2;                      // buehne  // level high?
          mbTrainType[(int)gM.nTT.Train] = bLevelX0;                    // zeitung // level untrained or higher?
          mbTrainType[(int)gM.nTT.Connect] = bLevel2;                    // puzzle  // level high?
          mbTrainType[(int)gM.nTT.Dictation] = bLevel2;                      // memo    // level high?
          mbTrainType[(int)gM.nTT.MChoice] = bLevel2;                    // rhythm  // level high?
          // Also offered at the highest available level when that level is not L0.
          mbTrainType[(int)gM.nTT.Memo] = bLevel2 || bHighestUserLevelNot0;                      // cards   // level high?
          mbTrainType[(int)gM.nTT.Search] = bLevel2;                    // search  // level high?
          mbTrainType[(int)gM.nTT.Cross] = bLevel2;                    // camera  // level high?
          mbTrainType[(int)gM.nTT.Speak] = bLevel2;                   // spinner // level high?
          break;
      }
      // finally apply the restrictions of cAccess
      for ( int I = 0; I < mbTrainType.Length; ++ I ) mbTrainType[ I] = vAccess.TrainType( (gM.nTT)I ) && mbTrainType[ I];
      mbContUnit = bLevelX0;                                            // level untrained or higher?

      mbTutStartSimple = bLevel0;                                       // level untrained only
      mbTutStartComplex = bLevel1;                                      // level standard or higher

      mbTutUnit = bLevelX0;                                             // level untrained or higher?

      // app settings ######
      mbOptions = bLevel3;                                              // level high?
      mbPrinter = bLevelHigh;                                           // printer settings?
      mbSysLearn = bLevelHigh;                                          // OS learn direction?
      mbSysTut = bLevelHigh;                                            // OS tutorial?
      // Always hidden under the V7 skin, whatever the level.
      mbColors = bLevel3 && ! gM.Skin.V7;                               // color changes? V7-colors too imtricate
      // Needs the licence flag, L3, and a skin other than V7.
      mbPicTaskNewCont = vAccess.PicTaskNewCont && bLevelHigh && ! gM.Skin.V7;  // picture task output per continuous device, if level high? change during activity, after each activity restored

      mbStatus = bLevelHigh;                                            // statistics isolated device, if level high?

      // dictionary ######
      mbDict = vAccess.Dict && bLevelX0;                                // level untrained or higher?

      // online settings ######
      mbInfoUser = bLevel2;                                             // level standard?
      mbHallOfFame = bLevel3;                                           // level high?
      mbUserSettings = bLevelX0;                                        // level untrained or higher?
      mbAccount = bLevel3;                                              // level high?
        // For Full_Logisch_USA the licence flag alone decides, at any level. Other types
        // additionally need L3.
        mbNetLicence = ( vAccess.Type == cAccess.nType.Full_Logisch_USA ) ?
          vAccess.NetLicence_Show :
          ( vAccess.NetLicence_Show && bLevel3 );                       // level high?
      // Only under the V7 skin.
      mbRecalculateActivities = bLevelHigh && gM.Skin.V7;
      mbClearResult = bLevelHigh;                                 // level high?

      // update ######
      mbUpdateCheck = vAccess.UpdateCheckAndLoad && bLevelX0;                              // level untrained or higher?
      mbUpdateHistory = vAccess.UpdateCheckAndLoad && bLevelHigh;                          // level high?

      // help ######
      mbHelpHint = gM.Skin.V7 && true;                                  // hint on opened VF before activity?
      mbHelpContext = bLevelX0;                                         // context help
      mbHelpContent = bLevel2;                                          // for complex levels
      // Hidden whenever cMonoProblem.HelpChmProblem is set, even at L2 or higher.
      mbHelpIndex = bLevel2 && ! cMonoProblem.HelpChmProblem;           // for complex levels
      mbHelpGlossary = bLevel2;                                         // for complex levels
      mbHelpForum = vAccess.HelpForum && bLevelX0;                      // forum help, if level untrained or higher?

      // info / book ######
      mbInfoVF = bLevelHigh;                                            // VF information, if level high?
      mbInfoAbbrev = vAccess.InfoAbbrev && bLevel1;                     // technical term explanation, if level standard or higher?
      mbInfoMusic = bLevelHigh;                                         // background music used, if level high?

      // order / internet / folders ######
      mbOrder = bLevelX0;                                               // level untrained or higher?
      mbInternet = vAccess.Internet && bLevelX0;                        // level untrained or higher?
      // Same rule as mbStyle: L3, or the highest available level other than L0.
      mbFolders = vAccess.Folders && ( bLevelHigh || bHighestUserLevelNot0 );    // level high?

      // info forms ######
      mbInfoSoftware = bLevelX0;                                        // level untrained or higher?
      mbCredits = bLevel1;                                              // level standard or higher?

      // TrainSymbols / title bar ######
      mbSymbolInfo = vAccess.SymbolInfo && bLevelX0;                    // level untrained or higher?
      mbSymbolFullScreen = bLevel2;                                     // level standard or higher?
      mbSymbolBook = bLevel2;                                           // level standard or higher?
      mbSymbolCorrect = bLevel2;                                        // level standard or higher?
      mbSymbolPause = bLevel2;                                          // level standard or higher?
      mbSymbolIpa = bLevelHigh;                                         // level high?
      mbSymbolText = vAccess.SymbolText && bLevel2;                     // level standard or higher?
      mbSymbolInput = bLevelX0;                                         // level untrained or higher?
      mbSymbolStat = bLevelHigh;                                        // level high?
      // Combines with the presence of any output option in the SymbolPrint getter.
      mbSymbolPrint = ( bLevel0 || bLevel2 || vbHighestUserLevel );     // level standard or higher?
      // Verb-table and school-grammar products offer solve and tips from L1; other products only
      // from L2.
      switch ( vAccess.Type ) {
        case cAccess.nType.Full_VerbTables:
        case cAccess.nType.Full_SchoolGrammars:
          mbSymbolSolve     = bLevel1;
          mbSymbolTipp      = bLevel1;
          mbSymbolTipps     = bLevel1;
          break;
        default:
          mbSymbolSolve     = bLevel2;
          mbSymbolTipp      = bLevel2;
          mbSymbolTipps     = bLevel2;
          break;
        }
      mbSymbolTranslation = vAccess.SymbolTranslation && bLevelX0;       // level untrained or higher?

      // Taken directly from the licence; the level does not affect these.
      mbFrame_CmuVDiry = vAccess.Frame_CmuVDiry;
      mbFrame_CmuVFile = vAccess.Frame_CmuVFile;

      // settings new user ############################################

      mbNewUser_Colors = bLevel1;

      // edit menu ####################################################

      mbEdit_View = bLevelHigh;          // if level high?, auto edit
      mbEdit_Sort = bLevelHigh;          // if level high?, auto edit
      mbEdit_Filter = bLevelHigh;          // if level high?, auto edit
      mbEdit_Change = bLevelHigh;
      mbEdit_Twins = bLevelHigh;
      mbEdit_TableFill = bLevelHigh;
      mbEdit_CutCopyPaste = bLevel2;
      mbEdit_PasteNoFormat = bLevel2;
      mbEdit_AddEntry = bLevelX0;
      mbEdit_DeleteEntry = bLevel2;          // level standard or higher?
      mbEdit_AddLine = bLevel2;          // level standard or higher?
      mbEdit_AddRemoveGap = bLevel2;          // level standard or higher?
      mbEdit_CatCreate = bLevel2;          // level standard or higher?
      mbEdit_CatEdit = bLevel2;          // level standard or higher?
      // Copies mbStyle, so it follows the Style licence and the L3 or highest-level rule rather
      // than a level test of its own.
      mbEdit_Styles = mbStyle;          // level standard or higher?
      mbEdit_BookSet = bLevel2;          // level standard or higher?
      mbEdit_BookMove = bLevel2;          // level standard or higher?
      mbEdit_Empty = bLevel2;          // level standard or higher?
      mbEdit_InfoTable = bLevelHigh;          // level high?
      mbEdit_AddSort = bLevelHigh;          // level high?
      mbEdit_LineCount = bLevelHigh;          // level high?
      mbEdit_LineHeight = bLevelHigh;          // level high?
      mbEdit_LineFontSize = bLevelHigh;          // level high?
      mbEdit_Cat = bLevelHigh;          // if level high?, auto edit
      // Also offered at the highest available level when that level is not L0.
      mbEdit_Search = bLevel2 || bHighestUserLevelNot0;
      mbEdit_Notes = bLevel2;          // level standard or higher?
      mbEdit_Settings = bLevelHigh;          // level high?
      mbEdit_AutoComma = bLevelHigh;          // level high?
      mbEdit_MedControls = bLevelHigh;          // if level high?, media controls enable
      mbEdit_SepControls = bLevel1;          // level standard or higher?
      mbEdit_ChkShowSep = bLevel1;          // level standard or higher?

      // media menu ###################################################

      mbMedia_MarkGapAndAdd = bLevelHigh;          // level high.
      mbMedia_AudioOscStyle = bLevelHigh;          // level high.

      // eval menu ####################################################

      mbEval_Detailed = bLevel2;          // level standard or higher!
      mbEval_Settings = bLevelHigh;          // level high.

      // file info menu ####################################################

      mbFileInfo_Lang_Media = bLevel2;          // level standard or higher
      mbFileInfo_Input_Sty = bLevel2;          // level standard or higher
      mbFileInfo_Input_DefSty = bLevel2;          // level standard or higher
      mbFileInfo_Input_Input = bLevel2;          // level standard or higher
      mbFileInfo_Input_VocCapt = bLevel2;          // level standard or higher
      mbFileInfo_Cat = bLevelX0;          // level untrained or higher
      mbFileInfo_Med = bLevel2;          // level standard or higher
      mbFileInfo_Train = bLevel2;          // level standard or higher
      mbFileInfo_Auto = bLevel2;          // level standard or higher
      mbFileInfo_Sort = bLevel2;          // level standard or higher
      mbFileInfo_Info = bLevelX0;          // level untrained or higher
      mbFileInfo_Stat = bLevelHigh;          // level high

      // filter tab ###################################################

      mbFilterV7Complex = bLevelHigh;
      // Recomputes the filter-tab flags for the same level. Because it is public, it can also be
      // called on its own to refresh only those flags. mbFilter_Crit is set afterwards and does
      // not depend on it.
      SetLevelFilter( vAccess, veLevel );
      mbFilter_Crit = veLevel >= nLevel.L3;          // level high?

      // unit ###########################################################

      mbTutUnit_UnitNumber = bLevel1;              // level standard or higher
      mbTutUnit_RemainingDays = bLevel1;          // level standard or higher
      mbTutUnit_ProgressPerc = bLevel1;          // level standard or higher
      mbTutUnit_Target = bLevel1;          // level standad or higher
      mbTutUnit_Toc = bLevel1;          // level standad or higher

      mbTutUnit_Skip = bLevel2;          // level standard or higher

      mbTutProgress = bLevel1;          // level standard or higher
      mbTutUnitOpt = bLevel1;          // level standard or higher

      mbUnit_ContGap = bLevel2;
      mbUnit_Exam = bLevel2;
      mbUnit_Traz = vAccess.Unit_Traz && bLevel2;
      // Also offered at the highest available level when that level is not L0.
      mbUnit_Hapi = bLevel2 || bHighestUserLevelNot0;
      mbUnit_PuzzleFieldForm = bLevel2;
      mbUnit_PuzzleFieldSize = bLevel2;
      mbUnit_ShowAdd = bLevelHigh;
      mbUnit_Ask = bLevelHigh;
      mbUnit_Sys = bLevel2;            // level standard or higher?
      mbUnit_Limit = bLevelHigh;          // level high?

      mbUnit_OptView = bLevelHigh;          // level high?
      mbUnit_OptSuper = bLevel2;          // level standard or higher?
      mbUnit_OptWritten = bLevelHigh;          // level high?
      mbUnit_OptConnect = bLevelHigh;          // level high?
      mbUnit_OptMChoice = bLevelHigh;          // level high?
      mbUnit_OptWrong = bLevelHigh;          // level high?
      mbUnit_OptPuzzle = bLevelHigh;          // level high?

      // Taken from the licence alone, with no level test.
      mbUnit_Prefs = vAccess.Unit_Prefs;          // with enabled media?
      mbTraining_SelStyle = bLevelHigh;          // level HIGH only.
      mbTraining_TutRemove = bLevelHigh;          // level high

      // Crossword ############################################

      mbCrossword_FontSize = bLevelHigh;          // level highest
      mbCrossword_TextPos = bLevelHigh;          // level high to print out only
      mbCrossword_TextSize = bLevelHigh;          // level high
      mbCrossword_ShowMistakes = bLevel2;          // level high

      // Memo ############################################

      mbMemo_TextSize = bLevelHigh;          // level high
      mbMemo_CardsWmf = bLevelHigh;          // level high
      // Offered at L2 or higher, or at whatever level is the highest this licence offers.
      mbMemo_MultiPlayer = bLevel2 || vbHighestUserLevel;          // level high
      mbMemoImages_Order = bLevelHigh;          // level high

      // Import Web ############################################

      mbImportWeb_Sort = bLevelHigh;          // level high
      mbImportWeb_Filter = bLevelHigh;          // level high
      mbImportWeb_Group = bLevel2;          // level high
      mbImportWeb_News = bLevel2;          // level high
      mbImportWeb_Stats = bLevel2;          // level high
      mbImportWeb_Preview = vAccess.ImportWeb_Preview && bLevel2;          // level high

      // Output Frame ############################################

      mbOutputFrame_Settings = bLevel1;          // level standard or higher

      mbTextFile_ExportFirstLast = bLevel2;          // level high
      mbTextFile_ExportSettings = bLevel2;          // level high
      mbTextFile_ImportFirstLast = bLevel2;          // level high
      mbTextFile_ImportTipp = bLevelHigh;          // level high
      mbTextFile_ImportSettings = bLevel2;          // level high

      // Dict ############################################

      mbDict_TextSource = bLevel2;          // level high

      // graphic state ############################################

      mbGraphState_Delay = bLevel1;          // level standard or higher



      // Each wiki flag needs both the "show" and the "allow" permission from the licence; the
      // level plays no part.
      mbWikiDownload = vAccess.WikiDownload_ShowAny && vAccess.WikiDownload_AllowAny;
      mbWikiUpload = vAccess.WikiUpload_ShowAny && vAccess.WikiUpload_AllowAny;

      mbWikiAddOwnWikiRef = vAccess.WikiDownload_ShowOwn && vAccess.WikiDownload_AllowOwn;

      // False when vUrlConfig is null or the licence version is below V5.
      mbPremiumDownloadLink = vAccess.VersionMin( gM.nVersion.V5 ) && vUrlConfig != null && vUrlConfig.HasPremiumDownloadLink();

      // Also false when cMonoProblem.EDictsForWinOnlyProblem is set, or when no Download_Dicts
      // link is configured.
      mbDictDownloadLink = vAccess.VersionMin( gM.nVersion.V5 ) && ! cMonoProblem.EDictsForWinOnlyProblem &&
        vUrlConfig != null && vUrlConfig.HasLinkOfType( cUrlConfigLink.nTextType.Download_Dicts );

    }

    // ..............................................................

    public void SetLevelFilter( cAccess vAccess, nLevel veLevel ) {
      // Same meaning as bHighestUserLevelNot0 in SetLevel: the user is at the licence's top level,
      // and that level is not L0.
      bool bLevelHigher00 = ( veLevel == vAccess.HighestAvailableUserLevel() ) && ( veLevel != nLevel.L0 );

      // Verb-table and school-grammar products show the chapter filter at every level; other
      // products only at L3.
      switch ( vAccess.Type ) {
        case cAccess.nType.Full_VerbTables:
        case cAccess.nType.Full_SchoolGrammars:
          mbFilter_Chapter = veLevel >= 0;          // level untrained or higher?
          break;
        default:
          mbFilter_Chapter = veLevel >= nLevel.L3;          // level standard or higher
          break;
        }

      mbFilter_Filter = veLevel >= nLevel.L3;          // level standard or higher

      mbFilter_LimitChapter = veLevel >= nLevel.L2;          // level standard or higher
      // Always shown, at every level.
      mbFilter_LimitCrit = true;

      mbFilter_Options = veLevel >= nLevel.L3;          // level high?
      mbFilter_Boole = veLevel >= nLevel.L3;          // level high?

      // Each statistics column needs the licence flag and its level test. The array length of 7
      // must cover every cToc.nStatsCol value used as an index.
      mbFilter_StatCol[ (int)cToc.nStatsCol.VocCount ] = vAccess.Filter_StatCol( cToc.nStatsCol.VocCount ) && veLevel >= nLevel.L0;          // level untrained or higher? VokCount
      mbFilter_StatCol[ (int)cToc.nStatsCol.LearnedCount ] = vAccess.Filter_StatCol( cToc.nStatsCol.LearnedCount ) && veLevel >= nLevel.L2;          // level standard or higher? LearnCount
      // Shown at L0 and at L2 or higher; L1 never sees this column.
      mbFilter_StatCol[ (int)cToc.nStatsCol.LearnedPerc ] = vAccess.Filter_StatCol( cToc.nStatsCol.LearnedPerc ) && ( veLevel == nLevel.L0 || veLevel >= nLevel.L2 );          // level standard or higher? LearnPerc
      mbFilter_StatCol[ (int)cToc.nStatsCol.UnitCount ] = vAccess.Filter_StatCol( cToc.nStatsCol.UnitCount ) && veLevel >= nLevel.L2;          // level standard or higher? UnitCount
      mbFilter_StatCol[ (int)cToc.nStatsCol.Value ] = vAccess.Filter_StatCol( cToc.nStatsCol.Value ) && veLevel >= nLevel.L0;          // level untrained or higher? Value
      // Also shown at the highest available level when that level is not L0, so a licence topping
      // out at L1 still gets the age column.
      mbFilter_StatCol[ (int)cToc.nStatsCol.Age ] = vAccess.Filter_StatCol( cToc.nStatsCol.Age ) && ( ( veLevel >= nLevel.L2 ) || bLevelHigher00 );          // age col, learn direction can be set in options only.
    }

    // ..............................................................

    public bool SaveAs { get { return mbSaveAs; } }
    // ..............................................................

    public bool FilterNormal { get { return mbFilterNormal; } }

    // ..............................................................

    public bool AnyPrintVF { get { return PrintCard || PrintList || PrintCross || PrintSearch; } }
    /// <summary>
    /// Aggregates let a caller hide a whole menu when none of its items is visible.
    /// </summary>
    public bool AnyPrint { get { return AnyPrintVF || PrintDoc_Results; } }
    internal bool AnyPrintOrExportOrSmart { get { return AnyPrint || ExportVF || ExportTextFile || SmartAudio || SmartMobile; } }
    internal bool OutputFrame_UNUSED { get { return AnyPrintOrExportOrSmart || ImportTextFile; } }

    public bool PrintCard { get { return mbPrintCard; } }
    public bool PrintList { get { return mbPrintList; } }
    internal bool PrintCross { get { return mbPrintCross; } }
    internal bool PrintSearch { get { return mbPrintSearch; } }

    internal bool PrintDoc_Results { get { return mbPrintDoc_Results; } }
    /// <summary>
    /// A sub-option of results printing; it is never true unless PrintDoc_Results is.
    /// </summary>
    public bool PrintDoc_Results_Fonts { get { return PrintDoc_Results && mbPrintDoc_Results_Fonts; } }
    public bool PrintDoc_Results_Layout { get { return PrintDoc_Results && mbPrintDoc_Results_Layout; } }

    // ..............................................................

    public bool SmartAudio { get { return ( mbSmartAudio ); } }
    /// <summary>
    /// Each sub-option is ANDed with mbSmartAudio, so none can be true while SmartAudio itself is
    /// false.
    /// </summary>
    public bool SmartAudioComplex { get { return ( mbSmartAudio && mbSmartAudioComplex ); } }
    public bool SmartAudio_Background { get { return ( mbSmartAudio && ( SmartAudio_BackgroundMusic || SmartAudio_BackgroundTalk ) ); } }
    public bool SmartAudio_BackgroundMusic { get { return ( mbSmartAudio && mbSmartAudio_BackgroundMusic ); } }

    public bool SmartAudio_BackgroundTalk { get { return ( mbSmartAudio && mbSmartAudio_BackgroundTalk ); } }
    /// <summary>
    /// Unlike the other audio sub-options, this one is not ANDed with mbSmartAudio.
    /// </summary>
    internal bool SmartAudio_Spell { get { return mbSmartAudio_Spell; } }

    public bool SmartMobile { get { return mbSmartMobile; } }
    /// <summary>
    /// Each sub-option is ANDed with mbSmartMobile, so none can be true while SmartMobile itself is
    /// false.
    /// </summary>
    public bool SmartMobileComplex { get { return mbSmartMobile && mbSmartMobileComplex; } }
    public bool SmartMobile_BackgroundMusic { get { return mbSmartMobile && mbSmartMobile_BackgroundMusic; } }

    // ..............................................................

    public bool ExportVF { get { return mbExportVF; } }
    public bool ExportTextFile { get { return mbExportTextFile; } }
    public bool CompileMedia { get { return mbCompileMedia; } }

    // ..............................................................
    internal bool ImportWeb { get { return mbImportWeb; } }
    public bool ImportWebMenu { get { return mbImportWeb && mbImportWebMenu; } }
    public bool ImportWebTask { get { return mbImportWeb && mbImportWebTask; } }

    /// <summary>
    /// The index is the source version. Index 0 is always false, and values of 7 or more are
    /// outside the array.
    /// </summary>
    public bool Convert_( gM.nVersion veSourceVersion ) { return mbConvert[(int)veSourceVersion]; }

    // ..............................................................

    public bool Adopt { get { return mbAdopt; } }

    // ..............................................................

    public bool ImportTextFile { get { return mbImportTextFile; } }

    // ..............................................................

    public bool AnyEdit { get { return Edit || Media || Style || FileInfo || CreateMediaColls || EditMediaColls; } }
    public bool AnyExtra { get { return Dict; } }

    public bool Edit { get { return mbEdit; } }
    public bool Media { get { return mbMedia; } }
    public bool Style { get { return mbStyle; } }

    public bool FileNew { get { return mbFileNew; } }
    public bool FileInfo { get { return mbFileInfo; } }
    public bool CreateMediaColls { get { return mbCreateMediaColls; } }
    public bool EditMediaColls { get { return mbEditMediaColls; } }


    internal bool TrainType( gM.nTT veTT ) { return mbTrainType[(int)veTT]; }
    /// <summary>
    /// Counts the training types left enabled after both the level rules and the licence filter.
    /// </summary>
    internal int TrainTypeCount {
      get {
        int TrainTypeCount = 0;
        for ( int iTT = 0; iTT < mbTrainType.Length; ++ iTT ) {
          if ( mbTrainType[ iTT] ) ++ TrainTypeCount;
        }
        return TrainTypeCount;
      }
    }
    /// <summary>
    /// Only meaningful when exactly one training type is enabled. With zero or several, it reports
    /// an unexpected case and returns an empty string.
    /// </summary>
    internal string TrainTypeName( cUI vUI ) {
      if ( TrainTypeCount != 1 ) {
        gM.UnexpectedCase( "" );
        return "";
      }
      string TrainTypeName = "";
      // With exactly one type enabled, the first match is the only one.
      for ( int iTT = 0; iTT < mbTrainType.Length; ++ iTT ) {
        if ( mbTrainType[ iTT] ) {
          TrainTypeName = vUI.NameOfTrainType( (gM.nTT)iTT );
          break;
        }
      }
      return TrainTypeName;
    }

    public bool ContUnit { get { return mbContUnit; } }

    public bool TutStartSimple { get { return mbTutStartSimple; } }
    public bool TutStartComplex { get { return mbTutStartComplex; } }

    public bool TutUnit { get { return mbTutUnit; } }

    public bool AnySettings {
      get {
        return Options || Printer || SysLearn || SysTut || Colors || Status || PicTaskNewCont;
      }
    }

    public bool Options { get { return mbOptions; } }
    public bool Printer { get { return mbPrinter; } }
    public bool SysLearn { get { return mbSysLearn; } }
    public bool SysTut { get { return mbSysTut; } }
    public bool Colors { get { return mbColors; } }
    public bool PicTaskNewCont { get { return mbPicTaskNewCont; } }

    public bool Status { get { return mbStatus; } }

    // ..............................................................
    public bool Dict { get { return mbDict; } }

    // ..............................................................

    public bool InfoUser { get { return mbInfoUser; } }
    public bool HallOfFame { get { return mbHallOfFame; } }
    public bool UserSettings { get { return mbUserSettings; } }
    public bool Account { get { return mbAccount; } }
    public bool NetLicence { get { return mbNetLicence; } }
    public bool RecalculateActivities { get { return mbRecalculateActivities; } }
    public bool ClearResult { get { return mbClearResult; } }

    /// <summary>
    /// Also requires the V4To6 skin, so it is hidden under the V7 skin at any level.
    /// </summary>
    public bool UpdateCheck { get { return mbUpdateCheck && gM.Skin.V4To6; } }
    /// <summary>
    /// Depends on the skin alone: under V7 updates run at login instead of through the check entry.
    /// </summary>
    public bool UpdateAtLogin { get { return gM.Skin.V7; } }
    public bool UpdateHistory { get { return mbUpdateHistory; } }
    // ..............................................................

    public bool HelpHint { get { return mbHelpHint; } }
    public bool HelpContext { get { return mbHelpContext; } }
    public bool HelpContent { get { return mbHelpContent; } }
    public bool HelpIndex { get { return mbHelpIndex; } }
    public bool HelpGlossary { get { return mbHelpGlossary; } }
    public bool HelpForum { get { return mbHelpForum; } }

    // ..............................................................

    public bool InfoVF { get { return mbInfoVF; } }
    public bool InfoAbbrev { get { return mbInfoAbbrev; } }
    public bool InfoMusic { get { return mbInfoMusic; } }

    public bool Order { get { return mbOrder; } }
    public bool Internet { get { return mbInternet; } }
    public bool Folders { get { return mbFolders; } }

    // ..............................................................

    public bool InfoSoftware { get { return mbInfoSoftware; } }
    public bool Credits { get { return mbCredits; } }

    // ..............................................................

    internal bool SymbolInfo { get { return mbSymbolInfo; } }
    internal bool SymbolFullScreen { get { return mbSymbolFullScreen; } }    // only complex screens !!!
    internal bool SymbolBook { get { return mbSymbolBook; } }
    internal bool SymbolCorrect { get { return mbSymbolCorrect; } }
    internal bool SymbolPause { get { return mbSymbolPause; } }
    internal bool SymbolIpa { get { return mbSymbolIpa; } }
    internal bool SymbolText { get { return mbSymbolText; } }
    internal bool SymbolInput { get { return mbSymbolInput; } }
    internal bool SymbolStat { get { return mbSymbolStat; } }
    /// <summary>
    /// The print button also needs at least one print, export or smart output option, or
    /// CompileMedia, to be available.
    /// </summary>
    internal bool SymbolPrint { get { return mbSymbolPrint && ( AnyPrintOrExportOrSmart || CompileMedia ); } }
    internal bool SymbolSolve { get { return mbSymbolSolve; } }
    internal bool SymbolTipp { get { return mbSymbolTipp; } }
    internal bool SymbolTipps { get { return mbSymbolTipps; } }
    internal bool SymbolTranslation { get { return mbSymbolTranslation; } }

    /// <summary>
    /// Decides whether a frame toolbar button is visible. Cont, OK and Back are always shown, and
    /// any button type not listed here defaults to visible.
    /// </summary>
    internal bool Symbol( cImageButtonUI.nType veType ) {
      switch ( veType ) {
      case cImageButtonUI.nType.FrameCont:
      case cImageButtonUI.nType.FrameOK:
      case cImageButtonUI.nType.FrameBack:
        return true;
      case cImageButtonUI.nType.FrameStat: return SymbolStat;
      case cImageButtonUI.nType.FrameTipp: return SymbolTipp;
      case cImageButtonUI.nType.FrameTipps: return SymbolTipps;
      case cImageButtonUI.nType.FramePrint: return SymbolPrint;
      case cImageButtonUI.nType.FrameSolve: return SymbolSolve;
      case cImageButtonUI.nType.FrameInput: return SymbolInput;
      case cImageButtonUI.nType.FramePause: return SymbolPause;
      case cImageButtonUI.nType.FrameIpaQU:
      case cImageButtonUI.nType.FrameIpaAN: return SymbolIpa;
      case cImageButtonUI.nType.FrameTextQU:
      case cImageButtonUI.nType.FrameTextAN: return SymbolText;
      case cImageButtonUI.nType.FrameTranslation: return SymbolTranslation;
      case cImageButtonUI.nType.FrameInfo: return SymbolInfo;
      case cImageButtonUI.nType.FrameDict: return Dict;
      case cImageButtonUI.nType.FrameBookmark: return SymbolBook;
      case cImageButtonUI.nType.FrameCorrect: return SymbolCorrect;
      case cImageButtonUI.nType.FrameEdit: return Edit;
      // Passes null, so only the global upload permission is checked, without any per-activity
      // refusal.
      case cImageButtonUI.nType.FrameUpload: return WikiUpload( null );
      case cImageButtonUI.nType.FrameRefresh: return WikiDownload;

      default: return true;
      }
    }

    // ..............................................................
    public bool NewUser_Colors { get { return mbNewUser_Colors; } }

    /// <summary>
    /// Every Edit_ getter is ANDed with mbEdit, so no edit sub-option appears while editing itself
    /// is off.
    /// </summary>
    public bool Edit_View { get { return mbEdit && mbEdit_View; } }           // select, display columns etc.
    public bool Edit_Sort { get { return mbEdit && mbEdit_Sort; } }           // sorting
    public bool Edit_Filter { get { return mbEdit && mbEdit_Filter; } }         // filtering in table view
    public bool Edit_Change { get { return mbEdit && mbEdit_Change; } }         // continuous context menu
    public bool Edit_Twins { get { return mbEdit && mbEdit_Twins; } }          // integrated media for table cells
    public bool Edit_TableFill { get { return mbEdit && mbEdit_TableFill; } }      // fill missing cell entries by predictions
    public bool Edit_CutCopyPaste { get { return mbEdit && mbEdit_CutCopyPaste; } }  // context menu without header items
    public bool Edit_PasteNoFormat { get { return mbEdit && mbEdit_PasteNoFormat; } }  // Paste additionally without format
    public bool Edit_AddEntry { get { return mbEdit && mbEdit_AddEntry; } }      // append new
    public bool Edit_DeleteEntry { get { return mbEdit && mbEdit_DeleteEntry; } }  // delete entry
    public bool Edit_AddLine { get { return mbEdit && mbEdit_AddLine; } }       // additional table columns
    public bool Edit_AddRemoveGap { get { return mbEdit && mbEdit_AddRemoveGap; } }  // backgrounds colored
    public bool Edit_CatCreate { get { return mbEdit && mbEdit_CatCreate; } }     // create new chapters/templates
    public bool Edit_CatEdit { get { return mbEdit && mbEdit_CatEdit; } }       // cut, copy, paste of VF files
    public bool Edit_Styles { get { return mbEdit && mbEdit_Styles; } }        // select font colors
    public bool Edit_BookSet { get { return mbEdit && mbEdit_BookSet; } }       // while practice
    public bool Edit_BookMove { get { return mbEdit && mbEdit_BookMove; } }       // cut, copy, paste of VF files
    public bool Edit_Empty { get { return mbEdit && mbEdit_Empty; } }        // empty text boxes
    public bool Edit_InfoTable { get { return mbEdit && mbEdit_InfoTable; } }     // cell content info
    public bool Edit_AddSort { get { return mbEdit && mbEdit_AddSort; } }       // continuous sorting
    public bool Edit_LineCount { get { return mbEdit && mbEdit_LineCount; } }     // show line number column only
    public bool Edit_LineHeight { get { return mbEdit && mbEdit_LineHeight; } }    // adjust line hights
    public bool Edit_LineFontSize { get { return mbEdit && mbEdit_LineFontSize; } }  // adjust line font sizes
    public bool Edit_Cat { get { return mbEdit && mbEdit_Cat; } }          // select other VF template file
    public bool Edit_Search { get { return mbEdit && mbEdit_Search; } }        // search for content
    public bool Edit_Notes { get { return mbEdit && mbEdit_Notes; } }         // learn notes, header editing dependent on level
    public bool Edit_Settings { get { return mbEdit && mbEdit_Settings; } }      // change table view settings
    public bool Edit_AutoComma { get { return mbEdit && mbEdit_AutoComma; } }     // comma insertion in left table row left position
    public bool Edit_MedControls { get { return mbEdit && mbEdit_MedControls; } }   // media start area
    public bool Edit_SepControls { get { return mbEdit && mbEdit_SepControls; } }   // show sep. grammar controls even if empty
    /// <summary>
    /// Also requires the separate-controls option, so this check box can never be shown without
    /// Edit_SepControls.
    /// </summary>
    public bool Edit_ChkShowSep { get { return ( mbEdit && mbEdit_ChkShowSep && mbEdit_SepControls ); } } // show separated controls groups in edit view (only if Edit_SepControls)

    // _Media menu ........................................................
    public bool Media_MarkGapAndAdd { get { return mbMedia_MarkGapAndAdd; } }

    public bool Media_AudioOscStyle { get { return mbMedia_AudioOscStyle; } }    // audio oscillogram size and color

    // _Eval menu items ........................................................
    public bool Eval_Detailed { get { return mbEval_Detailed; } }    // level standard or higher.
    public bool Eval_Settings { get { return mbEval_Settings; } }    // level high.

    // _FileInfo dialog ........................................................

    public bool FileInfo_Lang_Media { get { return mbFileInfo && mbFileInfo_Lang_Media; } }
    /// <summary>
    /// True if any of the four input-related sections is visible.
    /// </summary>
    internal bool FileInfo_Input_Any { get { return mbFileInfo && ( FileInfo_Input_Sty || FileInfo_Input_DefSty || FileInfo_Input_Input || FileInfo_Input_VocCapt ); } }
    public bool FileInfo_Input_Sty { get { return mbFileInfo && mbFileInfo_Input_Sty; } }
    public bool FileInfo_Input_DefSty { get { return mbFileInfo && mbFileInfo_Input_DefSty; } }
    public bool FileInfo_Input_Input { get { return mbFileInfo && mbFileInfo_Input_Input; } }
    public bool FileInfo_Input_VocCapt { get { return mbFileInfo && mbFileInfo_Input_VocCapt; } }
    public bool FileInfo_Cat { get { return mbFileInfo && mbFileInfo_Cat; } }
    public bool FileInfo_Med { get { return mbFileInfo && mbFileInfo_Med; } }
    public bool FileInfo_Train { get { return mbFileInfo && mbFileInfo_Train; } }
    public bool FileInfo_Auto { get { return mbFileInfo && mbFileInfo_Auto; } }
    public bool FileInfo_Sort { get { return mbFileInfo && mbFileInfo_Sort; } }
    public bool FileInfo_Info { get { return mbFileInfo && mbFileInfo_Info; } }
    public bool FileInfo_Stat { get { return mbFileInfo && mbFileInfo_Stat; } }

    // _Filter menu ........................................................
    public bool FilterV7Complex { get { return mbFilterV7Complex; } }
    public bool Filter_Chapter { get { return mbFilter_Chapter; } }
    public bool Filter_Filter { get { return mbFilter_Filter; } }

    public bool Filter_Crit { get { return mbFilter_Crit; } }

    public bool Filter_LimitChapter { get { return mbFilter_LimitChapter; } }
    public bool Filter_LimitCrit { get { return mbFilter_LimitCrit; } }

    public bool Filter_Options { get { return mbFilter_Options; } }
    public bool Filter_Boole { get { return mbFilter_Boole; } }

    internal bool Filter_StatCol( cToc.nStatsCol veCol ) { return mbFilter_StatCol[ (int)veCol]; }

    internal bool TutUnit_UnitNumber { get { return mbTutUnit_UnitNumber; } }
    internal bool TutUnit_RemainingDays { get { return mbTutUnit_RemainingDays; } }
    public bool TutUnit_ProgressPerc { get { return mbTutUnit_ProgressPerc; } }
    internal bool TutUnit_Toc { get { return mbTutUnit_Toc; } }
    public bool TutUnit_Skip { get { return mbTutUnit_Skip; } }
    public bool TutUnit_Target { get { return mbTutUnit_Target; } }

    public bool TutProgress { get { return mbTutProgress; } }
    public bool TutUnitOpt { get { return mbTutUnitOpt; } }

    internal bool Unit_ContGap { get { return mbUnit_ContGap; } }
    internal bool Unit_Exam { get { return mbUnit_Exam; } }
    public bool Unit_Traz { get { return mbUnit_Traz; } }
    internal bool Unit_Hapi { get { return mbUnit_Hapi; } }
    internal bool Unit_PuzzleFieldForm { get { return mbUnit_PuzzleFieldForm; } }
    internal bool Unit_PuzzleFieldSize { get { return mbUnit_PuzzleFieldSize; } }
    internal bool Unit_ShowAdd { get { return mbUnit_ShowAdd; } }
    internal bool Unit_Ask { get { return mbUnit_Ask; } }
    internal bool Unit_Sys { get { return mbUnit_Sys; } }
    internal bool Unit_Limit { get { return mbUnit_Limit; } }

    internal bool Unit_OptView { get { return mbUnit_OptView; } }
    internal bool Unit_OptSuper { get { return mbUnit_OptSuper; } }
    internal bool Unit_OptWritten { get { return mbUnit_OptWritten; } }
    internal bool Unit_OptConnect { get { return mbUnit_OptConnect; } }
    internal bool Unit_OptMChoice { get { return mbUnit_OptMChoice; } }
    internal bool Unit_OptWrong { get { return mbUnit_OptWrong; } }
    internal bool Unit_OptPuzzle { get { return mbUnit_OptPuzzle; } }

    public bool Training_SelStyle { get { return mbTraining_SelStyle; } }    // selected learn style memory, input field width
    public bool Training_TutRemove { get { return mbTraining_TutRemove; } }    // remove learned questions from tutorial

    public bool Crossword_FontSize { get { return mbCrossword_FontSize; } }      // auto font size plus/minus buttons
    public bool Crossword_TextPos { get { return mbCrossword_TextPos; } }       // print text position bottom
    public bool Crossword_TextSize { get { return mbCrossword_TextSize; } }      // print text dialog font size
    public bool Crossword_ShowMistakes { get { return mbCrossword_ShowMistakes; } }  // whether to show mistakes

    public bool Memo_TextSize { get { return mbMemo_TextSize; } }               // memory list text size buttons
    public bool Memo_CardsWmf { get { return mbMemo_CardsWmf; } }             // memory WMF or JPEG card size
    internal bool Memo_MultiPlayer { get { return mbMemo_MultiPlayer; } }          // memory player count and scanning speed
    public bool MemoImages_Order { get { return mbMemoImages_Order; } }          // memory images order

    /// <summary>
    /// Each web-import sub-option is ANDed with mbImportWeb, which comes from the licence setting
    /// alone.
    /// </summary>
    public bool ImportWeb_Sort { get { return mbImportWeb && mbImportWeb_Sort; } }
    public bool ImportWeb_Filter { get { return mbImportWeb && mbImportWeb_Filter; } }
    public bool ImportWeb_Group { get { return mbImportWeb && mbImportWeb_Group; } }
    public bool ImportWeb_News { get { return mbImportWeb && mbImportWeb_News; } }
    public bool ImportWeb_Stats { get { return mbImportWeb && mbImportWeb_Stats; } }
    public bool ImportWeb_Preview { get { return mbImportWeb && mbImportWeb_Preview; } }

    public bool OutputFrame_Settings { get { return mbOutputFrame_Settings; } }

    /// <summary>
    /// Export sub-options need text export, and import sub-options need text import. A sub-option
    /// never appears without its parent.
    /// </summary>
    internal bool TextFile_ExportFirstLast { get { return mbExportTextFile && mbTextFile_ExportFirstLast; } }
    public bool TextFile_ExportSettings { get { return mbExportTextFile && mbTextFile_ExportSettings; } }
    internal bool TextFile_ImportFirstLast { get { return mbImportTextFile && mbTextFile_ImportFirstLast; } }
    public bool TextFile_ImportTipp { get { return mbImportTextFile && mbTextFile_ImportTipp; } }
    public bool TextFile_ImportSettings { get { return mbImportTextFile && mbTextFile_ImportSettings; } }

    public bool Dict_TextSource { get { return mbDict_TextSource; } }

    public bool Unit_Prefs { get { return mbUnit_Prefs; } }

    internal bool Frame_CmuVDiry { get { return mbFrame_CmuVDiry; } }
    internal bool Frame_CmuVFile { get { return mbFrame_CmuVFile; } }

    /// <summary>
    /// Swapping is offered only for an activity with a loaded VF whose first language is Chinese or
    /// Japanese. It is refused when AutoTexts(1).meRigUseInf is None (First and All
    /// pass), and while the edit message is visible. Only after all of these checks
    /// does the level flag decide.
    /// </summary>
    public bool ExportSwap( cAct vAct ) {
      if ( vAct == null ) return false;
      if ( vAct.mVF == null ) return false;
      if ( ! ( vAct.mVF.Lang( 1 ).IsoLang.IsChinese || vAct.mVF.Lang( 1 ).IsoLang.IsJapanese ) ) return false;

      if ( vAct.mVF.AutoTexts( 1 ).meRigUseInf == Vok.Core.VEntry.cAutoTexts.nRigUseInf.None ) return false;

      if ( vAct.mVF.mbEditMessageVisible ) return false;

      return mbExportSwap;          // otherwise, depends
    }

    // .........................................................................
    // WEB

    internal bool WikiDownload { get { return mbWikiDownload; } }

    /// <summary>
    /// A non-null activity can refuse an upload that the global flag would allow. A null activity
    /// falls back to the global flag.
    /// </summary>
    public bool WikiUpload( cAct vAct ) {
      if ( mbWikiUpload && vAct != null && ! vAct.AllowsWikiUpload ) return false;

      return mbWikiUpload;          // otherwise, depends
    }
    public bool WikiAddOwnWikiRef { get { return mbWikiAddOwnWikiRef; } }

    public bool PremiumDownloadLink { get { return mbPremiumDownloadLink; } }
    public bool DictDownloadLink { get { return mbDictDownloadLink; } }

    public bool GraphState_Delay { get { return mbGraphState_Delay; } }

    public bool EditGrammarInfos { get { return mbEditGrammarInfos; } }

    // show progress too

    public bool Activity_TutStats { get { return true; } }

    // don't show activity progress

    public bool Activity_UnitStats { get { return false; } }

    // don't show editing activity progress

    public bool Activity_EditStats { get { return false; } }

  }
}
