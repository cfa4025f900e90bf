/*
 * Builds the main training window and connects it to its session. The constructor registers the
 * form with the session and creates the uFrame controller held in mU. It then lays out the
 * designer controls and wires the menu and button Click handlers. Next it fills the symbol bars,
 * the button and menu arrays and the dynamic menu lists, and points the session's status, music,
 * mouse and hint delegates at methods of this form. Which controls get handlers and images depends
 * on gM.Skin.V7 or gM.Skin.V4To6, and menu visibility follows the flags of gM.mAccess. Every step
 * after the graphics probe runs in one try block, and mbInitializeDone becomes true only at its
 * end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Course;
using Vok.Core.Frame;
using Vok.Core.Training;
using Vok.Core.VF;
using Vok.Core.Access;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VF;
using System.Collections.Generic;
using Vok.GUI.Win.Training;

namespace Vok.GUI.Win.Frame {
    internal partial class wFrame : Form, IwFrame {

        /// <summary>
        /// Takes the session that owns this window. The steps run in a fixed order because later
        /// ones use fields set earlier: mU must exist before the symbol buttons receive its refresh
        /// delegates, and before New2 is called with the table of contents and menu renderer.
        /// </summary>
        internal wFrame(cSessionWin vSession) {
		  // Raised at the very start, before any control exists; nothing in this constructor
		  // clears it again.
		  mbJustLoaded = true;
          // Fixed array sizes: 18 general buttons and their 18 menu twins, filled at indices 0 to
          // 17 below; 7 import slots, addressed from index 1 to 6 below; and 5 font map items,
          // filled at 0 to 4.
          cmdGen = new Button[18]; mmuGenSymbol = new ToolStripMenuItem[18]; mmuImportVT = new ToolStripMenuItem[7]; mmuInfoFontMap = new ToolStripMenuItem[5];
            mSession = vSession;
            // The form is registered with the session's W object first, before mUI is read and
            // before uFrame is built from the same session.
            mSession.W.SetWFrame(this);
            mUI = mSession.mUI;
            mU = new uFrame(mSession, this);
            // Hands the screen DPI and the primary screen's full and working sizes to
            // gM.GetPaintEventInfo once. Any exception here is swallowed and construction goes on.
            try { Graphics voGraphics = CreateGraphics(); gM.GetPaintEventInfo(voGraphics.DpiX, voGraphics.DpiY, Screen.PrimaryScreen.Bounds.Size, Screen.PrimaryScreen.WorkingArea.Size); } catch {}
            try {
                // The designer layout must come first because every control referenced below is
                // created by InitializeComponent; menu setup follows it.
                InitializeComponent();
                InitializeMenu();
                // V7 skin: the menu strip gets skin styling, the V7 order label gets the three
                // order handlers, and four toolbar buttons get V7 images. The else branch wires
                // the older order label and the wiki test button instead.
                if (gM.Skin.V7)
				{
					cSkinWin.InitMenu(mnsMain);
					lblOrderFullVersion7.Click += new EventHandler(lblOrderFullVersion_Click);
					lblOrderFullVersion7.MouseEnter += new EventHandler(lblOrderFullVersion_MouseEnter);
					lblOrderFullVersion7.MouseLeave += new EventHandler(lblOrderFullVersion_MouseLeave);
                    tsbBack.Image = Properties.Resources.V7_Frame_Button_Home_N;
                    tsbLang.Image = Properties.Resources.V7_FlagSmall_ENG;
                    tsbTrainType.Image = Properties.Resources.V7_Activity_TypeUnit;
                    tsbUser.Image = Properties.Resources.V7_Frame_Button_Profile_N;
				}
				else
				{
					cmdTestWiki.Click += new EventHandler(cmdTestWiki_Click);
					lblOrderFullVersion.Click += new EventHandler(lblOrderFullVersion_Click);
					lblOrderFullVersion.MouseEnter += new EventHandler(lblOrderFullVersion_MouseEnter);
					lblOrderFullVersion.MouseLeave += new EventHandler(lblOrderFullVersion_MouseLeave);
				}
                // Handlers shared by both skins. Each event is subscribed exactly once here, so
                // adding a second line for the same event would run its handler twice per click.
                mmuLoad.Click += new EventHandler(mmuLoad_Click);
                mmuSaveAs.Click += new EventHandler(mmuSaveAs_Click);
                mmuPrintCards.Click += new EventHandler(mmuPrintCards_Click);
                mmuPrintList.Click += new EventHandler(mmuPrintList_Click);
                mmuImportExtract.Click += new EventHandler(mmuImportExtract_Click);
                // The six numbered import items each get their own handler rather than one shared
                // handler.
                mmuImportVT_1.Click += new EventHandler(mmuImportVT1_Click);
                mmuImportVT_2.Click += new EventHandler(mmuImportVT2_Click);
                mmuImportVT_3.Click += new EventHandler(mmuImportVT3_Click);
                mmuImportVT_4.Click += new EventHandler(mmuImportVT4_Click);
                mmuImportVT_5.Click += new EventHandler(mmuImportVT5_Click);
                mmuImportVT_6.Click += new EventHandler(mmuImportVT6_Click);
                mmuAdopt.Click += new EventHandler(mmuAdopt_Click);
                mmuImportTextFile.Click += new EventHandler(mmuImportTextFile_Click);
                mmuSmartAudio.Click += new EventHandler(mmuSmartAudio_Click);
                mmuSmartMobile.Click += new EventHandler(mmuSmartMobile_Click);
                mmuExportVF.Click += new EventHandler(mmuExportVF_Click);
                mmuExportTextFile.Click += new EventHandler(mmuExportTextFile_Click);
                mmuCompileMedia.Click += new EventHandler(mmuCompileMedia_Click);
                mmuExportSwap.Click += new EventHandler(mmuExportSwap_Click);
                mmuEditMedia.Click += new EventHandler(mmuEditMedia_Click);
                mmuEditStyle.Click += new EventHandler(mmuEditStyle_Click);
				mmuEditFileInfo.Click += new EventHandler(mmuFileInfo_Click);
				mmuEditCreateMedColls.Click += new EventHandler(mmuEditCreateMedColls_Click);
				mmuEditMediaColls.Click += new EventHandler(mmuEditMediaColls_Click);
                mmuEditGrammarInfo.Click += new EventHandler(mmuEditGrammarInfo_Click);
                mmuSettingsPrinter.Click += new EventHandler(mmuPrinter_Click);
                mmuSettingsOutput.Click += new EventHandler(mmuOutput_Click);
                mmuSettingsSysLearn.Click += new EventHandler(mmuLearn_Click);
                mmuSettingsSysTut.Click += new EventHandler(mmuTutorials_Click);
				mmuSettingsColors.Click += new EventHandler(mmuSettingsColors_Click);
				mmuUserAccount.Click += new EventHandler(mmuUserAccount_Click);
                mmuUserNetLicence.Click += new EventHandler(mmuNetLicence_Click);
                mmuOnlineUpdateCheck.Click += new EventHandler(mmuOnlineUpdateCheck_Click);
				mmuOnlineUpdateHistory.Click += new EventHandler(mmuOnlineUpdateHistory_Click);
                mmuOnlineOrderTest.Click += new EventHandler(mmuOnlineOrderTest_Click);
                mmuInfoMusic.Click += new EventHandler(mmuInfoMusic_Click);
                // Only the first font map item is wired here; items 1 to 4 are created and wired
                // in the loop further down.
                mmuInfoFontMap_0.Click += new EventHandler(mmuInfoFontMap_Click);
                cmuVFileCopyFolder.Click += new EventHandler(cmuVFileCopyFolder_Click);
                cmuVFileCopyPrivate.Click += new EventHandler(cmuVFileCopyPrivate_Click);
                cmuVFileCopyPublic.Click += new EventHandler(cmuVFileCopyPublic_Click);
                cmuVFileCopyName.Click += new EventHandler(cmuVFileCopyName_Click);
                
                // Second initialization step after the handlers are wired. mbInitializeDone takes
                // the early value reported by cMonoProblemWin and is forced to true only after the
                // rest of the body succeeds.
                cMonoProblemWin.InitializeComponent2(this);
                mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
                // Points the session's status and title delegates at this form. The V7 status
                // delegate is assigned only under the V7 skin, and the title goes to the uFrame in
                // mU rather than to the form.
                mSession.mStatus.mdelShowStatus = LblStatusSetText; if (gM.Skin.V7) { mSession.mStatus.mdelShowStatusV7 = ShowStatusV7; } mSession.mStatus.mdelShowTitle = mU.ShowTitle;
                // Music, recording pointer and hint callbacks are routed to methods of this form
                // in the same way, so the session can update them without holding the form itself.
                mSession.mMusic.mdelMusicPlaying = MmuInfoMusicShow;
                mSession.mdelSetMousePointerRecording = MousePointerRecording;
                mSession.mdelHintTopicChanged = HintTopicChanged; mSession.mdelShowHint = ShowHint;
                // Picks the window icon by publisher. LKG gets one icon and BrVR and VR share the
                // other; any other value goes to gM.UnexpectedCase and keeps the designer icon.
                switch (gM.mAccess.Publisher)
                {
                    case gM.nPublisher.LKG:
                        Icon = Properties.Resources.Vokabeltrainer;
                        break;
                    case gM.nPublisher.BrVR:
                    case gM.nPublisher.VR:
                        Icon = Properties.Resources.Vokabeltrainer_A;
                        break; ;
                    default:
                        gM.UnexpectedCase();
                        break;
                }
                gV.Confirm(false);
                // The V7 symbol bar is created under every skin, aligned to the bottom of the left
                // V7 panel with zero spacing. It receives buttons only when the V7 skin is active.
                mSymbolsV7 = new cFrameSymbolsWin(mSession, pnlFrame7Left, cFrameSymbolsWin.nAlignment.VertBottom, cOS.Pix(0), true);
                if (gM.Skin.V7)
                {
                    // Each Add ties a symbol type to its picture control, an optional menu twin,
                    // the shared tooltip and an image. AddState adds a second image, so toggles
                    // such as the bookmark have an off and an on image.
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameBookmark, picNavBookmark, null, ToolTip1, cResources.nButton.V7_Frame_Button_BookmarkOff, false, cImageButtonWin.nDisplayMode.Normal)
                        .AddState(cResources.nButton.V7_Frame_Button_BookmarkOn, false);
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameCorrect, picNavCorrect, null, ToolTip1, cResources.nButton.V7_Frame_Button_Correct, true, cImageButtonWin.nDisplayMode.Normal);
                    mSymbolsV7.Add(cImageButtonUI.nType.FramePause, picNavPause, null, ToolTip1, cResources.nButton.V7_Frame_Button_Pause, false, cImageButtonWin.nDisplayMode.Normal);
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameDict, picNavDictionary, null, ToolTip1, cResources.nButton.V7_Frame_Button_Dictionary, false, cImageButtonWin.nDisplayMode.Normal);
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameSettingsV7, picNavSettings, null, ToolTip1, cResources.nButton.V7_Frame_Button_Settings, false, cImageButtonWin.nDisplayMode.Normal);
                    mSymbolsV7.Add(cImageButtonUI.nType.FramePrint, picNavPrint, null, ToolTip1, cResources.nButton.V7_Frame_Button_Print, false, cImageButtonWin.nDisplayMode.Normal);
                    // The text and IPA symbols come in QU and AN pairs that share images. TextQU
                    // and IpaQU use NoLineBelowIgnoreHeight, TextAN uses NoLineBelow, and IpaAN
                    // uses Normal.
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameTextQU, picNavTextQU, mmuSymbolTextQU, ToolTip1, cResources.nButton.V7_Frame_Button_TextOff, false, cImageButtonWin.nDisplayMode.NoLineBelowIgnoreHeight)
                        .AddState(cResources.nButton.V7_Frame_Button_TextOn, false);
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameTextAN, picNavTextAN, mmuSymbolTextAN, ToolTip1, cResources.nButton.V7_Frame_Button_TextOff, false, cImageButtonWin.nDisplayMode.NoLineBelow)
                        .AddState(cResources.nButton.V7_Frame_Button_TextOn, false);
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameIpaQU, picNavIpaQU, mmuSymbolIpaQU, ToolTip1, cResources.nButton.V7_Frame_Button_PhonOff, false, cImageButtonWin.nDisplayMode.NoLineBelowIgnoreHeight)
                        .AddState(cResources.nButton.V7_Frame_Button_PhonOn, false);
                    mSymbolsV7.Add(cImageButtonUI.nType.FrameIpaAN, picNavIpaAN, mmuSymbolIpaAN, ToolTip1, cResources.nButton.V7_Frame_Button_PhonOff, false, cImageButtonWin.nDisplayMode.Normal)
                        .AddState(cResources.nButton.V7_Frame_Button_PhonOn, false);
                }
                // Three bars share pnlBottom: left aligned with cOS.Pix(8) spacing, centred with
                // cOS.Pix(16), and right aligned with cOS.Pix(8).
                mSymbolsLeft = new cFrameSymbolsWin(mSession, pnlBottom, cFrameSymbolsWin.nAlignment.HorLeft, cOS.Pix(8), false);
                mSymbolsLeft.Add(cImageButtonUI.nType.FrameInfo, cmdInfo, mmuSymbolInfo, ToolTip1, cResources.nButton.V4_Frame_Button_Info, false, cImageButtonWin.nDisplayMode.Normal);
                // LKG gets V4_Frame_Button_Dictionary; any other publisher gets
                // V4_Frame_Button_Dictionary_LKG.
                cResources.nButton vnButton = gM.mAccess.Publisher == gM.nPublisher.LKG ? cResources.nButton.V4_Frame_Button_Dictionary : cResources.nButton.V4_Frame_Button_Dictionary_LKG;
                mSymbolsLeft.Add(cImageButtonUI.nType.FrameDict, cmdDict, mmuSymbolDict, ToolTip1, vnButton, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsLeft.Add(cImageButtonUI.nType.FrameCorrect, cmdCorrect, mmuSymbolCorrect, ToolTip1, cResources.nButton.V4_Frame_Button_Correct, true, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsLeft.Add(cImageButtonUI.nType.FrameEdit, cmdEdit, mmuSymbolEdit, ToolTip1, cResources.nButton.V4_Frame_Button_Edit, true, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen = new cFrameSymbolsWin(mSession, pnlBottom, cFrameSymbolsWin.nAlignment.HorCenter, cOS.Pix(16), false);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameBack, cmdGenBack, mmuSymbolBack, ToolTip1, cResources.nButton.V4_Frame_Button_Back, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FramePause, cmdGenPause, mmuSymbolPause, ToolTip1, cResources.nButton.V4_Frame_Button_Pause, false, cImageButtonWin.nDisplayMode.Normal);
                // Each AddGap splits the centred bar into a group. The groups are: back and pause;
                // the four IPA and text toggles; input, translation, stats, game full screen and
                // print; solve and hints; OK and continue; upload and refresh.
                mSymbolsGen.AddGap();
                mSymbolsGen.Add(cImageButtonUI.nType.FrameIpaQU, cmdGenIpaQU, mmuSymbolIpaQU, ToolTip1, cResources.nButton.V4_Frame_Button_PhonOff, false, cImageButtonWin.nDisplayMode.Normal)
                    .AddState(cResources.nButton.V4_Frame_Button_PhonOn, false);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameTextQU, cmdGenTextQU, mmuSymbolTextQU, ToolTip1, cResources.nButton.V4_Frame_Button_TextOff, false, cImageButtonWin.nDisplayMode.Normal)
                    .AddState(cResources.nButton.V4_Frame_Button_TextOn, false);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameTextAN, cmdGenTextAN, mmuSymbolTextAN, ToolTip1, cResources.nButton.V4_Frame_Button_TextOff, false, cImageButtonWin.nDisplayMode.Normal)
                    .AddState(cResources.nButton.V4_Frame_Button_TextOn, false);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameIpaAN, cmdGenIpaAN, mmuSymbolIpaAN, ToolTip1, cResources.nButton.V4_Frame_Button_PhonOff, false, cImageButtonWin.nDisplayMode.Normal)
                    .AddState(cResources.nButton.V4_Frame_Button_PhonOn, false);
                mSymbolsGen.AddGap();
                mSymbolsGen.Add(cImageButtonUI.nType.FrameInput, cmdGenInput, mmuSymbolInput, ToolTip1, cResources.nButton.V4_Frame_Button_Input, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameTranslation, cmdGenTranslation, mmuSymbolTranslation, ToolTip1, cResources.nButton.V4_Frame_Button_Translation, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameStat, cmdGenStat, mmuSymbolStat, ToolTip1, cResources.nButton.V4_Frame_Button_Stats, false, cImageButtonWin.nDisplayMode.Normal);
                // The game full screen button's returned handle is kept so that a second image and
                // mU's refresh delegate can be attached to it.
                cImageButtonWin vcTrazFS = mSymbolsGen.Add(cImageButtonUI.nType.FrameTrazFullScreen, cmdGenTrazFullScreen, mmuSymbolTrazFullScreen, ToolTip1, cResources.nButton.V4_Frame_Button_GameFullScreenOff, false, cImageButtonWin.nDisplayMode.Normal);
                vcTrazFS.AddState(cResources.nButton.V4_Frame_Button_GameFullScreenOn, false);
                vcTrazFS.AddDelegate(mU.RefreshCmdGenTrazFullScreen);
                mSymbolsGen.Add(cImageButtonUI.nType.FramePrint, cmdGenPrint, mmuSymbolPrint, ToolTip1, cResources.nButton.V4_Frame_Button_Print, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.AddGap();
                mSymbolsGen.Add(cImageButtonUI.nType.FrameSolve, cmdGenSolve, mmuSymbolSolve, ToolTip1, cResources.nButton.V4_Frame_Button_Solve, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameTipps, cmdGenTipps, mmuSymbolTipps, ToolTip1, cResources.nButton.V4_Frame_Button_Hints, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameTipp, cmdGenTipp, mmuSymbolTipp, ToolTip1, cResources.nButton.V4_Frame_Button_Hint, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.AddGap();
                mSymbolsGen.Add(cImageButtonUI.nType.FrameOK, cmdGenOK, mmuSymbolOK, ToolTip1, cResources.nButton.V4_Frame_Button_OK, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameCont, cmdGenCont, mmuSymbolCont, ToolTip1, cResources.nButton.V4_Frame_Button_Next, false, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.AddGap();
                mSymbolsGen.Add(cImageButtonUI.nType.FrameUpload, cmdGenUpload, mmuSymbolUpload, ToolTip1, cResources.nButton.V4_Frame_Button_Upload, true, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsGen.Add(cImageButtonUI.nType.FrameRefresh, cmdGenRefresh, mmuSymbolRefresh, ToolTip1, cResources.nButton.V4_Frame_Button_Refresh, true, cImageButtonWin.nDisplayMode.Normal);
                mSymbolsRight = new cFrameSymbolsWin(mSession, pnlBottom, cFrameSymbolsWin.nAlignment.HorRight, cOS.Pix(8), false);
                mSymbolsRight.Add(cImageButtonUI.nType.FrameBookmark, cmdBook, mmuSymbolBook, ToolTip1, cResources.nButton.V4_Frame_Button_BookmarkOff, false, cImageButtonWin.nDisplayMode.Normal)
                    .AddState(cResources.nButton.V4_Frame_Button_BookmarkOn, false);
                // The full screen and user level buttons are kept for the same reason. The user
                // level button holds four images in total, one initial image plus three added
                // states.
                cImageButtonWin vcFullScreen = mSymbolsRight.Add(cImageButtonUI.nType.FrameFullScreen, cmdFullScreen, mmuSymbolFullScreen, ToolTip1, cResources.nButton.V4_Frame_Button_FullScreenOff, false, cImageButtonWin.nDisplayMode.Normal);
                vcFullScreen.AddState(cResources.nButton.V4_Frame_Button_FullScreenOn, false);
                vcFullScreen.AddDelegate(mU.RefreshCmdGenFullScreen);
                cImageButtonWin vULB = mSymbolsRight.Add(cImageButtonUI.nType.FrameUserLevel, cmdUserLevel, mmuSymbolUserLevel, ToolTip1, cResources.nButton.V4_Frame_Button_UserLevelA, false, cImageButtonWin.nDisplayMode.Normal);
                vULB.AddState(cResources.nButton.V4_Frame_Button_UserLevel1, false);
                vULB.AddState(cResources.nButton.V4_Frame_Button_UserLevel2, false); vULB.AddState(cResources.nButton.V4_Frame_Button_UserLevel3, false);
                // When access disallows the user level symbol, the button is still added but
                // hidden, so it stays in the bar and Symbol can find it by type.
                if (!gM.mAccess.UserLevelSymbolAndMenu)
                {
                    mSymbolsRight.Symbol(cImageButtonUI.nType.FrameUserLevel).Visible = false;
                }
                // cmdGen and mmuGenSymbol use the same index order, so slot n of both names the
                // same command. For example, slot 0 is Cont in both and slot 17 is the game full
                // screen pair.
                cmdGen[0] = cmdGenCont;
                cmdGen[1] = cmdGenOK;
                cmdGen[2] = cmdGenStat;
                cmdGen[3] = cmdGenTipp;
                cmdGen[4] = cmdGenTipps;
                cmdGen[5] = cmdGenPrint;
                cmdGen[6] = cmdGenSolve;
                cmdGen[7] = cmdGenInput;
                cmdGen[8] = cmdGenTranslation;
                cmdGen[9] = cmdGenPause;
                cmdGen[10] = cmdGenBack;
                cmdGen[11] = cmdGenIpaQU;
                cmdGen[12] = cmdGenIpaAN;
                cmdGen[13] = cmdGenTextQU;
                cmdGen[14] = cmdGenTextAN;
                cmdGen[15] = cmdGenUpload;
                cmdGen[16] = cmdGenRefresh;
                cmdGen[17] = cmdGenTrazFullScreen;
                mmuGenSymbol[0] = mmuSymbolCont;
                mmuGenSymbol[1] = mmuSymbolOK;
                mmuGenSymbol[2] = mmuSymbolStat;
                mmuGenSymbol[3] = mmuSymbolTipp;
                mmuGenSymbol[4] = mmuSymbolTipps;
                mmuGenSymbol[5] = mmuSymbolPrint;
                mmuGenSymbol[6] = mmuSymbolSolve;
                mmuGenSymbol[7] = mmuSymbolInput;
                mmuGenSymbol[8] = mmuSymbolTranslation;
                mmuGenSymbol[9] = mmuSymbolPause;
                mmuGenSymbol[10] = mmuSymbolBack;
                mmuGenSymbol[11] = mmuSymbolIpaQU;
                mmuGenSymbol[12] = mmuSymbolIpaAN;
                mmuGenSymbol[13] = mmuSymbolTextQU;
                mmuGenSymbol[14] = mmuSymbolTextAN;
                mmuGenSymbol[15] = mmuSymbolUpload;
                mmuGenSymbol[16] = mmuSymbolRefresh;
                mmuGenSymbol[17] = mmuSymbolTrazFullScreen;
                mmuImportVT[1] = mmuImportVT_1;
                mmuImportVT[2] = mmuImportVT_2;
                mmuImportVT[3] = mmuImportVT_3;
                mmuImportVT[4] = mmuImportVT_4;
                mmuImportVT[5] = mmuImportVT_5;
                mmuImportVT[6] = mmuImportVT_6;
                // Four user level items, one for each cShow.nLevel value cast from 0 to 3 in the
                // loop below; the assert checks that count.
                mmuUserLevelLs = new ToolStripMenuItem[] { mmuUserLevelL_0, mmuUserLevelL_1, mmuUserLevelL_2, mmuUserLevelL_3 };
                gM.AssertTrue(mmuUserLevelLs.Length == 4);
                // The file table of contents binds the file directory picture and its scrollbar to
                // tooltip and background drawing callbacks of this form. It is handed to mU.New2
                // further down.
                cTocUI vTocUI = new cTocFilesWin(cTocUI.nClient.Frame, picFileDir, vscFileDir, PicFileTocGetToolTip, PicFileTocSetToolTip, DrawFileTocBackgroundImage);
                // Ten recent file items. Item 0 comes from the designer, and items 1 to 9 are
                // created here and named by appending gV.DataStr(n). All ten share
                // mmuLoadLast_Click. Items 1 to 9 join the File menu only under V4To6; under V7
                // they are created and wired but not added to any menu.
                mmuLoadLast = new ToolStripMenuItem[10];
                mmuLoadLast[0] = mmuLoadLast_0;
                for (int n = 1; n < 10; n++)
                {
                    mmuLoadLast[n] = new ToolStripMenuItem();
                    mmuLoadLast[n].Name = "mmuLoadLast_" + gV.DataStr(n);
                    if (gM.Skin.V4To6)
                    {
						mmuFile.DropDownItems.Add(mmuLoadLast[n]);
                    }
                    mmuLoadLast[n].Click += new EventHandler(mmuLoadLast_Click);
                }
                // Font map items 1 to 4 are inserted right after the designer's item 0 in the Info
                // menu. Item 0 never moves, so for n = 3 the item lands at vix + 3, after items 1
                // and 2, and the final order is 0, 1, 2, 3, 4.
                mmuInfoFontMap[0] = mmuInfoFontMap_0;
                for (int n = 1; n < 5; n++)
                {
                    mmuInfoFontMap[n] = new ToolStripMenuItem();
                    mmuInfoFontMap[n].Name = "mmuInfoFontMap_" + gV.DataStr(n);
                    int vix = mmuInfo.DropDownItems.IndexOf(mmuInfoFontMap_0);
                    gM.AssertTrue(vix >= 0);
                    mmuInfo.DropDownItems.Insert(vix + n, mmuInfoFontMap[n]);
                    mmuInfoFontMap[n].Click += new EventHandler(mmuInfoFontMap_Click);
                }
                // Only V4To6 gets a frame menu renderer, using the main menu font in bold at 1.4
                // times its size; for example, 9 points becomes 12.6. Under V7, null is passed on.
                cFrameMenuStrip vMenu = null;
                if (gM.Skin.V4To6) {
					vMenu = new cFrameMenuStripWin(new cTextRenderer(new Font(mnsMain.Font.Name, mnsMain.Font.Size * 1.4f, FontStyle.Bold), 1.0f, 1.0f));
				}
                // The controller's second setup step needs both the table of contents and the menu
                // renderer, so it runs only after both exist.
                mU.New2(vTocUI, vMenu);
                // One menu item per configured link, with item 0 taken from the designer. Under
                // V4To6 new items are appended to the Online menu; under V7 they are inserted
                // after item 0 in the Info menu, keeping link order as with the font map. Any
                // other skin reaches gM.UnexpectedCase, and the item is still created and wired.
                if (gM.mUrlConfig != null && gM.mUrlConfig.mLinks.Count > 0)
				{
					mmuUrlConfig = new ToolStripMenuItem[gM.mUrlConfig.mLinks.Count];
					mmuUrlConfig[0] = mmuUrlConfig_0;
					for (int n = 1; n < gM.mUrlConfig.mLinks.Count; n++)
					{
						mmuUrlConfig[n] = new ToolStripMenuItem();
						mmuUrlConfig[n].Name = "mmuUrlConfig_" + gV.DataStr(n);
						if (gM.Skin.V4To6)
						{
							mmuOnline.DropDownItems.Add(mmuUrlConfig[n]);
						}
                        else if (gM.Skin.V7)
                        {
							int vix = mmuInfo.DropDownItems.IndexOf(mmuUrlConfig_0);
							gM.AssertTrue(vix >= 0);
							mmuInfo.DropDownItems.Insert(vix + n, mmuUrlConfig[n]);
                        }
                        else
                        {
                            gM.UnexpectedCase();
                        }
						mmuUrlConfig[n].Click += new EventHandler(mmuUrlConfig_Click);
					}
					// Visibility is set per link after all items exist, so a link can have a menu
					// item that stays hidden. Without a config, or with zero links, only the
					// designer item exists and it is hidden.
					for (int n = 0; n < gM.mUrlConfig.mLinks.Count; n++)
					{
						mmuUrlConfig[n].Visible = gM.mUrlConfig.mLinks[n].VisibleInMenu();
					}
				}
				else
				{
					mmuUrlConfig_0.Visible = false;
				}
                // The access flags are read once into locals and then combined into menu
                // visibility below.
                bool vbShowOrderMore = gM.mAccess.OrderMore;
                bool vbShowOrderFull = gM.mAccess.OrderFull;
                bool vbShowFullVer = gM.mAccess.FullVersion;
                bool vbShowFrameFullVer = gM.mAccess.FrameLblFullVersion;
                bool vbShowOrderCoBi = gM.mAccess.OrderCoBi;
                bool vbShowDownloadContAndProf = gM.mAccess.DownloadContAndProf;
                // For each of the four levels, the item is shown if access shows that level. A
                // level that is not allowed keeps its designer Enabled state and has " ..."
                // appended to its text.
                for (int n = 0; n < 4; n++)
                {
                    mmuUserLevelLs[n].Visible = gM.mAccess.UserLevel_Show((cShow.nLevel) n);
                    if (gM.mAccess.UserLevel_Allow((cShow.nLevel) n))
                    {
                        mmuUserLevelLs[n].Enabled = true;
                    }
                    else
                    {
                        mmuUserLevelLs[n].Text += " ...";
                    }
                }
                // Yields true for LKG, BrVR and VR; any other publisher goes to gM.UnexpectedCase
                // and yields false.
                bool vbForAlvolinDalmetro = false;
                switch (gM.mAccess.Publisher)
                {
                    case gM.nPublisher.LKG:
                        vbForAlvolinDalmetro = true;
                        break;
                    case gM.nPublisher.BrVR:
                    case gM.nPublisher.VR:
                        vbForAlvolinDalmetro = true;
                        break;
                    default:
                        gM.UnexpectedCase();
                        vbForAlvolinDalmetro = false;
                        break;
                }
                bool vbForVok = true;
                // Publisher and developer order items each need OrderMore plus their own flag. The
                // plain full order item needs OrderMore without DownloadContAndProf. For example,
                // OrderMore and DownloadContAndProf both true hide mmuOnlineOrderFull but show
                // both download items.
                mmuOnlineOrderFullPublisher.Visible = vbShowOrderMore && vbForAlvolinDalmetro;
                mmuOnlineOrderFullDeveloper.Visible = vbShowOrderMore && vbForVok;
                mmuOnlineOrderFull.Visible = vbShowOrderMore && !vbShowDownloadContAndProf;
                mmuOnlineOrderDemoPublisher.Visible = vbShowOrderFull && vbForAlvolinDalmetro;
                mmuOnlineOrderDemoDeveloper.Visible = vbShowOrderFull && vbForVok;
                mmuOnlineOrderDemo.Visible = vbShowOrderFull;
                mmuOnlineOrderTest.Visible = vbShowFullVer;
                mmuOnlineOrderCoBi.Visible = vbShowOrderCoBi;
                mmuOnlineDownloadProfessional.Visible = vbShowDownloadContAndProf;
                mmuOnlineDownloadContent.Visible = vbShowDownloadContAndProf;
                // Only the label of the active skin is set; the other keeps its designer
                // visibility.
                if (gM.Skin.V7)
                    lblOrderFullVersion7.Visible = vbShowFrameFullVer;
                else
                    lblOrderFullVersion.Visible = vbShowFrameFullVer;
                // Tool tiers: without gM.mAccess.Tools all three stay false. With it, each tier
                // opens when ToolsLevel reaches ExportToExcel, ImportFromXml or LowLevel in enum
                // order, and a true gV.Confirm(false) opens all three. For example, a level that
                // reaches ExportToExcel but neither of the other two shows only the tier 2 items.
                bool vbShow2 = false, vbShow3 = false, vbShow4 = false;
                if (gM.mAccess.Tools)
                {
                    vbShow2 = gM.mAccess.ToolsLevel >= Vok.Core.Access.cAccessConstructor.nToolsLevel.ExportToExcel;
                    vbShow3 = gM.mAccess.ToolsLevel >= Vok.Core.Access.cAccessConstructor.nToolsLevel.ImportFromXml;
                    vbShow4 = gM.mAccess.ToolsLevel >= Vok.Core.Access.cAccessConstructor.nToolsLevel.LowLevel;
                    if (gV.Confirm(false))
                    {
                        vbShow2 = true;
                        vbShow3 = true;
                        vbShow4 = true;
                    }
                }
                // Tier 2 shows Excel import, download creation and audio main. Tier 3 shows XML
                // import, UI import and URL configs. Every other tools item, including Excel
                // export, needs tier 4.
                mmuToolsExportToExcel.Visible = vbShow4;
                mmuToolsImportFromExcel.Visible = vbShow2;
                mmuToolsExportToXml.Visible = vbShow4;
                mmuToolsImportFromXml.Visible = vbShow3;
                mmuToolsCreateDownload.Visible = vbShow2;
                mmuToolsAudioMain.Visible = vbShow2;
                mmuToolsImportUI.Visible = vbShow3;
                mmuToolsInstallShieldScripts.Visible = vbShow4;
                mmuToolsUrlConfigs.Visible = vbShow3;
                mmuToolsOnline.Visible = vbShow4;
                mmuToolsCreateUpdateInfo.Visible = vbShow4;
                mmuToolsRefreshWikiCpM.Visible = vbShow4;
                mmuToolsCreateHelp.Visible = vbShow4;
                mmuToolsStatsAndLists.Visible = vbShow4;
                mmuToolsSaveVFList.Visible = vbShow4;
                mmuToolsMedOverview.Visible = vbShow4;
                mmuToolsSetupStats.Visible = vbShow4;
                mmuToolsCountPhr.Visible = vbShow4;
                mmuToolsHapiStat.Visible = vbShow4;
                mmuToolsCreateVF.Visible = vbShow4;
                mmuToolsCreateDemo.Visible = vbShow4;
                mmuToolsCreateLVX.Visible = vbShow4;
                mmuToolsCreateLemmaLists.Visible = vbShow4;
                mmuToolsCreateFreqCols.Visible = vbShow4;
                mmuToolsCreateTopicCol.Visible = vbShow4;
                mmuToolsGruWoSents.Visible = vbShow4;
                mmuToolsGruWoSentsTransfer.Visible = vbShow4;
                mmuToolsEText.Visible = vbShow4;
                mmuToolsAML.Visible = vbShow4;
                mmuToolsDecaleon.Visible = vbShow4;
                mmuToolsRefreshInstalledVFs.Visible = vbShow4;
                mmuToolsRefreshCommonVFs.Visible = vbShow4;
                mmuToolsRefreshPersonalVFs.Visible = vbShow4;
                mmuToolsCreateMedColl.Visible = vbShow4;
                mmuToolsConvertBwMedColls.Visible = vbShow4;
                mmuToolsAudioList.Visible = vbShow4;
                mmuToolsConvertMedRefsToUnicode.Visible = vbShow4;
                mmuToolsClipArtCreate.Visible = vbShow4;
                mmuToolsClipArtExtract.Visible = vbShow4;
                mmuToolsExistingIpa.Visible = vbShow4;
                mmuToolsMissingIpa.Visible = vbShow4;
                mmuToolsAddIpa.Visible = vbShow4;
                mmuToolsCreateGrammarInfoList.Visible = vbShow4;
                mmuToolsTest.Visible = vbShow4;
                mmuToolsTestHapiFromIpa.Visible = vbShow4;
                mmuToolsTestPrintDoc.Visible = vbShow4;
                mmuToolsTestOnTheFly.Visible = vbShow4;
                mmuToolsTestCourse.Visible = vbShow4;
                // Called only after every Visible flag above is final, passing all main menu
                // items.
                gF.ShowToolStripSeps(mnsMain.Items);
                // Six status lines, each pairing a value label with its caption label, are added
                // to the info panel in order 0 to 5.
                mUnitStatV7 = new cUnitStatWin(pnlInfo);
                mUnitStatV7.InitAdd(new cUnitStatLineWin(lblInfo_0, lblImgInfoCapt_0, ToolTip1));
                mUnitStatV7.InitAdd(new cUnitStatLineWin(lblInfo_1, lblImgInfoCapt_1, ToolTip1));
                mUnitStatV7.InitAdd(new cUnitStatLineWin(lblInfo_2, lblImgInfoCapt_2, ToolTip1));
                mUnitStatV7.InitAdd(new cUnitStatLineWin(lblInfo_3, lblImgInfoCapt_3, ToolTip1));
                mUnitStatV7.InitAdd(new cUnitStatLineWin(lblInfo_4, lblImgInfoCapt_4, ToolTip1));
                mUnitStatV7.InitAdd(new cUnitStatLineWin(lblInfo_5, lblImgInfoCapt_5, ToolTip1));
                TutPicGetBorders();
                mControlsV7 = new cControlsV7Win(this);
                // First pass of UI text, colours and menu level. The modes mark this as the first
                // run, storing IDs and colours, and the calls come after every control and array
                // above is filled.
                UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
                ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);
                LevelChanged(uFrame.nMenuStep.GenNothing);
                LoadLogo();
                // Sets the starting bounds from the start width and height fields, given the
                // training panel and the tutorial picture.
                cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px, pnlTrain, picTutPic);
                // Under V4To6 these controls are raised one after another, so the one raised last
                // ends up on top of the earlier ones.
                if (gM.Skin.V4To6) {
					lblStatus.BringToFront();
					cMonoProblemWin.CTR_ExtraBringToFront(picTaskNewCont);
					cMonoProblemWin.CTR_ExtraBringToFront(picFileDir);
					cMonoProblemWin.CTR_ExtraBringToFront(vscFileDir);
				}
                // The session's saved frame options are applied after the default bounds have been
                // set.
                FromWinOpt(mSession.mWinOpt.mFrame);
                wTitle vfTitle = new wTitle(vSession);
                // Reached only if every step above succeeded; an exception jumps to the catch,
                // reports through gM.ErrorMsg, and leaves the flag at its earlier value.
                mbInitializeDone = true;
                // When gV.Confirm(false) returns true, AddControlTest runs on the whole form as
                // the very last step.
                if (gV.Confirm(false)) { AddControlTest(this); }
            } catch (Exception ex) { gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex); }
        }
    }
}
