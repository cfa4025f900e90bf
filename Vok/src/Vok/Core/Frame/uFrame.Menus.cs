using System;
using System.Text;
using Vok.Core.Access;
using Vok.Core.Frame;
using Vok.Core.Med.Play;
using Vok.Core.Training;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Frame {
	public partial class uFrame : IuSessionFrame, IuV7Frame, IuFilterFrame, IuTrainFrame, IuEditFrame {

	#region Constructor

	/// <summary>
	/// The menu strip of the V4 to V6 skins; null under V7. The window hands it in with New2.
	/// </summary>
	public cFrameMenuStrip mMenuStrip;
	/// <summary>
	/// The folder and the file of the file list's context menu, set when the menu opens.
	/// </summary>
	private cDirFolder mCmuFolder;
	private cDirFile mCmuFile;

	public uFrame(cSession vSession, IwFrame vW) {
		mSession = vSession;
		mW = vW;
		mUI = mSession.mUI;
		mNextAction = new cFrameAction();
		mNextAction.Clear();
		meMenuStep = nMenuStep.GenNothing;
		meBranch = nBranch.Activity;
		mFileTocStyles = new cTocStyles(cToc.nType.Dir);
		// From now on the session reports file, act and bookmark changes to this frame.
		mSession.Frame = this;
	}

	public void New2(cTocUI vFileToc, cFrameMenuStrip vMenuStrip) {
		mFileToc = vFileToc;
		mMenuStrip = vMenuStrip;
		// The menu strip of the older skins shows the short program title at its right.
		if (mMenuStrip != null) {
			mMenuStrip.ProgramTitle = gM.mInstallInfo.ProgramTitle(false, false, gM.mAccess, mUI);
		}
	}

	#endregion Constructor

	#region Frame Events

	#region --> Access

	/// <summary>
	/// True when a test version has used up its days.
	/// </summary>
	public bool HasUsageTimeExpired {
		get { return gM.mAccess.RestrictUsageTime && gM.mInstallInfo.RemainingDaysOfUsage() <= 0; }
	}

	/// <summary>
	/// Runs once the window is shown: the program starts at the login step.
	/// </summary>
	public void Form_Shown() {
		SetMenuStep(nMenuStep.S0_Login);
	}

	/// <summary>
	/// Called when the login or welcome screen has finished. The user's level, history and
	/// tutorial reminders are shown, and the menu goes on to the first step after the login.
	/// </summary>
	public void LoginCompleted() {
		if (mSession.mUser == null) {
			SetMenuStep(nMenuStep.S0_Login);
			return;
		}
		// The frame settings of the user, loaded with the user, take the place of those it started with.
		mW.FromWinOpt(mSession.mWinOpt.mFrame);
		mW.TsbUserText = mSession.mUser.msName;
		UserLevel = mSession.mUser.meProgramLevel;
		mW.LevelChanged(meMenuStep);
		RefreshUserVFHistory();
		RefreshTutBlink();
		meBranch = nBranch.Activity;
		SetMenuStep(nMenuStep.S1_SelectLang);
		// A vocabulary file named on the command line, e.g. by a double click on it, is opened
		// now that a user is there.
		while (mSession.mNotify.HasMoreCommandLineArgs) {
			string vsPth = mSession.mNotify.PeekNextCommandLineArg;
			mSession.mNotify.MoveToNextCommandLineArg();
			if (gIO.FileExists(vsPth) && gV.StrEndsWithT(vsPth, gM.msSUFFIX_VT(gM.nVersion.V6))) {
				string vsDiry = gIO.DiryOf(vsPth);
				meBranch = nBranch.TocFilterTutUnit;
				VFileLoad2(vsDiry, gIO.FolderOfDiry(vsDiry), gM.NoSuffixVTCur(gIO.FileOf(vsPth)), gM.mInstallInfo.LocationOfDiry(vsDiry, cFile.nFolder.Voc, mSession.mUser));
				return;
			}
		}
	}

	public void LblOrderFullVersion_Click() {
		PauseTrainTimers();
		mW.ShowWFullVersion();
	}

	public void MmuOnlineOrderFull() {
		Online.cUrl.Show(Online.cUrl.PublisherOrder(gM.nVersion.V6, mUI));
	}

	public void MmuOnlineOrderFullPublisher() {
		Online.cUrl.Show(Online.cUrl.PublisherOrder(gM.nVersion.V6, mUI));
	}

	public void MmuOnlineOrderFullDeveloper() {
		Online.cUrl.Show(Online.cUrl.DeveloperOrder(gM.nVersion.V6));
	}

	public void MmuOnlineOrderDemo() {
		mW.ShowWFullVersion();
	}

	public void MmuOnlineOrderDemoPublisher() {
		Online.cUrl.Show(Online.cUrl.PublisherMain(mUI));
	}

	public void MmuOnlineOrderDemoDeveloper() {
		Online.cUrl.Show(Online.cUrl.DeveloperMain);
	}

	public void MmuOnlineOrderCoBi() {
		Online.cUrl.Show(Online.cUrl.CoBiFullVersion(gM.nVersion.V6));
	}

	public void MmuOnlineOrderTest() {
		mW.ShowWFullVersion();
	}

	/// <summary>
	/// A test version with limited days shows the time trial notice, telling whether the days are
	/// used up; every other version the notice of the full version.
	/// </summary>
	public uFullVersion.cShowArgs WFullVersionShowArgs() {
		if (gM.mAccess.RestrictUsageTime) {
			return new uFullVersion.cShowArgs(uFullVersion.cText.nType.Timetrial, HasUsageTimeExpired);
		}
		return new uFullVersion.cShowArgs(uFullVersion.cText.nType.FullVersion, false);
	}

	public Access.uNetLicence.cShowArgs WNetLicenceShowArgs() {
		return new Access.uNetLicence.cShowArgs();
	}

	#endregion --> Access

	#region --> Forms

	public cForms.nForm ChildForm {
		get { return meChildForm; }
	}

	public bool IsShowingTitle {
		get { return meChildForm == cForms.nForm.Title; }
	}

	public Export.Printing.uPrinter.cShowArgs WPrinterShowArgs() {
		return new Export.Printing.uPrinter.cShowArgs();
	}

	public Info.uPrgInfo.cShowArgs WPrgInfoShowArgs(System.Drawing.Color voPicLogoBackColor) {
		return new Info.uPrgInfo.cShowArgs(voPicLogoBackColor);
	}

	public uHallOfFame.cShowArgs WHallOfFameShowArgs() {
		return new uHallOfFame.cShowArgs();
	}

	public uFilterV7.cShowArgs WFilterV7ShowArgs() {
		return new uFilterV7.cShowArgs(this);
	}

	/// <summary>
	/// The dictionary opened from the editor may enter its results into the open file.
	/// </summary>
	public Dictionary.uDict.cShowArgs WDictShowArgs() {
		return new Dictionary.uDict.cShowArgs(mSession.Act, mSession.Dir.CurFolder, meChildForm == cForms.nForm.Edit);
	}

	/// <summary>
	/// A choice child hands in the free selection, a training child the selection of its unit.
	/// </summary>
	public Export.uOutputFrame.cShowArgs WOutputFrameShowArgs(cTaskOutput.nType veTask, cSelection vSelectionFree, cSelection vSelectionUnit) {
		return new Export.uOutputFrame.cShowArgs(veTask, vSelectionFree, vSelectionUnit, ChildFormIsTrainForm);
	}

	public void ShowDictionary(bool vbCreateEditActivity = false) {
		PauseTrainTimers();
		if (vbCreateEditActivity && mSession.Act != null) {
			mSession.StartEdit(gM.nEditType.Dict);
		}
		mW.EditPrepareDict();
	}

	/// <summary>
	/// Shows the remark of the first tutorial reminder that has one for the folder shown now.
	/// </summary>
	public void ShowTutRemark() {
		foreach (cTutorBlink vBlink in mSession.mTutor.mBlinks) {
			if (vBlink.HasRemark && mSession.Dir.CurFolderMatches(vBlink.msFolder)) {
				PauseTrainTimers();
				mSession.W.ShowWTutRemark(new Tutorial.uTutRemark.cShowArgs(mSession.Act == null ? null : mSession.Act.mTutorial, vBlink.RemarkTitle, vBlink.Remark));
				return;
			}
		}
	}

	#endregion --> Forms

	#region --> Menu and Hotspost and Symbols

	public bool IsMenuStepLogin {
		get { return meMenuStep == nMenuStep.S0_Login; }
	}

	/// <summary>
	/// Closes the open file: a file opened for writing is saved, its options are saved and it is
	/// released. The menu goes back to file selection at the latest.
	/// </summary>
	public void MmuClose() {
		if (mSession.Act == null) {
			return;
		}
		if (mSession.Act.mVF.HasWriteAccess) {
			mSession.Act.SaveVF(mUI, false);
		}
		mSession.SaveVFOptAndDispose();
		mSession.ShowStatus();
		SetMenuStep(nMenuStep.S0_Login, nMenuStep.S2_SelectFile);
	}

	/// <summary>
	/// Loads the open file again from its place, e.g. after it was refreshed from outside.
	/// </summary>
	public void ReOpenAct() {
		if (mSession.Act == null) {
			return;
		}
		cAct vAct = mSession.Act;
		VFileLoad2(vAct.Diry, vAct.msFolder, vAct.FileWithoutSuffix(false), vAct.meLocation);
	}

	/// <summary>
	/// Closes the open file and the open folder: back to language selection.
	/// </summary>
	public void CloseVFileAndFolder() {
		mSession.SaveVFOptAndDispose();
		mSession.Dir.CurFolder = "";
		mSession.ShowStatus();
		SetMenuStep(nMenuStep.S1_SelectLang);
	}

	/// <summary>
	/// Logs the user out: the open file is saved and closed, the user saved, and the login is
	/// shown again.
	/// </summary>
	public void MmuChangeUser() {
		if (ChildFormIsTrainFormOrEdit) {
			mW.CancelChild(false);
		}
		// Closed as by Vokabeldatei / Schließen, so the chapter screen is gone before the login.
		MmuClose();
		if (mSession.mUser != null && gV.StrHasContent(mSession.mUser.Shortcut)) {
			mSession.mUser.mtLastLogout = DateTime.Now;
			SaveUser();
			gM.mLicence.LogoutAll(mSession.mUser.miID, mUI);
		}
		mSession.Dir.CurFolder = "";
		mSession.User = null;
		SetMenuStep(nMenuStep.S0_Login);
	}

	public void MmuUserAccount() {
		mSession.W.ShowWAccount(new uAccount.cShowArgs());
	}

	/// <summary>
	/// The user's own settings: name, language, colour scheme and password.
	/// </summary>
	public void MmuUserSettings() {
		if (mSession.mUser == null) {
			return;
		}
		PauseTrainTimers();
		mSession.W.ShowWNewUser(new uNewUser.cShowArgs(uNewUser.nType.ChangeUser, mSession.mUser));
		mW.TsbUserText = mSession.mUser.msName;
		UserLevel = mSession.mUser.meProgramLevel;
		mW.LevelChanged(meMenuStep);
		EnableMenus(meChildForm);
	}

	/// <summary>
	/// Deletes all training results of the user after a confirmation.
	/// </summary>
	public void MmuUserClearResults() {
		if (mSession.mUser == null) {
			return;
		}
		if (mUI.MsgBoxWithProgramTitle(cUI.NoRes("Sollen alle Ihre Lernergebnisse gelöscht werden?"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes) {
			return;
		}
		mSession.mUser.mTrainResults.Clear();
		mSession.mUser.SaveTrainResults(mUI);
		mW.TrainResultsChanged();
		mW.InvalidateFileTocPic();
	}

	public void MmuUserLevelL(int vjIndex) {
		if (vjIndex < 0 || mSession.mUser == null) {
			return;
		}
		// The level is limited to what the version allows.
		mSession.mUser.meProgramLevel = cUser.AllowedUserLevel((cShow.nLevel)vjIndex);
		SaveUser();
		UserLevel = mSession.mUser.meProgramLevel;
		mW.LevelChanged(meMenuStep);
		EnableMenus(meChildForm);
	}

	public void CmdUserLevel() {
		if (mSession.mUser == null) {
			return;
		}
		if (mSession.W.ShowWUserLevel(new uUserLevel.cShowArgs()) == uUserLevel.nResult.EndProgram) {
			return;
		}
		SaveUser();
		UserLevel = mSession.mUser.meProgramLevel;
		mW.LevelChanged(meMenuStep);
		EnableMenus(meChildForm);
	}

	public void MmuHelpHint() {
		mSession.mHelp.ShowHint(mSession, false);
	}

	public void CmdInfo_MouseUp() {
		MmuHelpHint();
	}

	public void MmuHelpContents() {
		mW.HelpShowTableOfContents(mSession.mUser);
	}

	public void MmuHelpContext() {
		mW.HelpShowCurTopic(mSession.mUser);
	}

	public void MmuHelpIndex() {
		mW.HelpShowIndex(mSession.mUser);
	}

	public void MmuInfoGlossary() {
		mW.HelpShowGlossary(mSession.mUser);
	}

	/// <summary>
	/// Lists the abbreviations of the open file with their meanings.
	/// </summary>
	public void MmuInfoAbbrev() {
		if (NoFileOrVocs()) {
			return;
		}
		StringBuilder vsb = new StringBuilder();
		foreach (cAbbrev vAbbrev in mSession.Act.mVF.Abbrevs.Items) {
			vsb.Append(vAbbrev.Abbrev + "\t" + vAbbrev.Meaning + "\r\n");
		}
		mSession.W.ShowWMedShow(new uMedShow.cShowArgsText(vsb.ToString(), mUI.Res(7676, "Abkürzungen")));
	}

	public void MmuInfoCredits() {
		mSession.W.ShowWCredits(new Info.uCredits.cShowArgs());
	}

	public void MmuInfoDirys() {
		mSession.W.ShowWInfoFolders(new Info.uInfoFolders.cShowArgs());
	}

	public void MmuInfoFile() {
		if (NoFileOrVocs()) {
			return;
		}
		ShowInfoFile(mSession.Act.FileWithoutSuffix(false), mSession.Act.Diry, mSession.Act.mVF);
	}

	public void MmuInfoMusic() {
		mUI.MsgBoxWithProgramTitle(mSession.mMusic.CurMusicInfo(mSession.mUser, mUI));
	}

	public void MmuOnlineInternet() {
		mSession.W.ShowWInternet(new Online.uInternet.cShowArgs());
	}

	public void MmuOnlineForum() {
		Online.cUrl.Show(Online.cUrl.ForumMain);
	}

	public void MmuOnlineDownloadContent() {
		Online.cUrl.Show(Online.cUrl.DownloadContent(gM.nVersion.V6));
	}

	public void MmuOnlineDownloadProfessional() {
		Online.cUrl.Show(Online.cUrl.DownloadProfessional(gM.nVersion.V6));
	}

	public void MmuOnlineUpdateHistory() {
		Online.cUrl.Show(Online.cUrl.VersionHistory(gM.nVersion.V6));
	}

	/// <summary>
	/// Checks for an update; a found update is offered for loading.
	/// </summary>
	public void MmuOnlineUpdateCheck() {
		Online.cUpdateInfo vUpdateInfo = mSession.W.ShowWUpdateCheck(new Online.uUpdateCheck.cShowArgs(false));
		if (vUpdateInfo != null) {
			mSession.W.ShowWUpdateLoad(new Online.uUpdateLoad.cShowArgs(vUpdateInfo));
		}
	}

	public void MmuUrlConfig(int vjIndex) {
		if (gM.mUrlConfig == null || vjIndex < 0 || vjIndex >= gM.mUrlConfig.mLinks.Count) {
			return;
		}
		Online.cUrl.Show(Online.cUrl.RedirectPage(gM.mUrlConfig.mLinks[vjIndex].msRedirectPageBase));
	}

	/// <summary>
	/// Opens a file of the recent-file list. While a unit runs, the load waits until it has ended.
	/// </summary>
	public void MmuLoadLast(int vjIndex) {
		if (vjIndex < 0 || mSession.mUser == null) {
			return;
		}
		mNextAction.SetLoadLastVF(vjIndex);
		if (ExecuteAction()) {
			return;
		}
		cUser.cLoadLast vLoadLast = mSession.mUser.LoadLastGet(vjIndex);
		if (!gV.StrHasContent(vLoadLast.msIFile)) {
			return;
		}
		string vsDiry = gIO.DiryCombine(gM.mInstallInfo.Diry(vLoadLast.meLocation, cFile.nFolder.Voc, mSession.mUser), vLoadLast.msIFolder);
		VFileLoad2(vsDiry, vLoadLast.msIFolder, gM.NoSuffixVTCur(vLoadLast.msIFile), vLoadLast.meLocation);
	}

	/// <summary>
	/// Saves the open file under another location, in the same folder and with the same name.
	/// </summary>
	public void MmuSaveAs() {
		if (mSession.Act == null) {
			return;
		}
		cFile.nLocation eLoc;
		switch (mSession.W.ShowWSaveAs(new uSaveAs.cShowArgs(mSession.Act, false))) {
			case uSaveAs.nResult.LocationPersonal: eLoc = cFile.nLocation.Personal; break;
			case uSaveAs.nResult.LocationCommon: eLoc = cFile.nLocation.Common; break;
			default: return;
		}
		string vsDiry = gIO.DiryCombine(gM.mInstallInfo.Diry(eLoc, cFile.nFolder.Voc, mSession.mUser), mSession.Act.msFolder);
		VFileCopy(mSession.Act.Pth, gIO.PthCombine(vsDiry, gM.WithSuffixVTCur(mSession.Act.FileWithoutSuffix(false))), eLoc, mSession.Act.msFolder);
	}

	public void MmuFileNewCopy() {
		if (mSession.Act == null) {
			return;
		}
		uFileInfo.cResult vResult = mSession.W.ShowWFileInfo(new uFileInfo.cShowArgsNewFileCopy(mSession.Act.mVF, cFile.nLocation.Personal, mSession.Act.msFolder, mSession.Act.FileWithoutSuffix(false)));
		ReturnFromFileInfo(vResult, true);
	}

	public void MmuSettingsStatus() {
		mW.ToWinOpt(mSession.mWinOpt.mFrame);
		mW.MoveStatus();
	}

	public void MmuSettingsNewCont() {
		mW.PicTaskNewContInvalidate();
	}

	public void MmuSettingsColors() {
		mSession.W.ShowWColors(new uColors.cShowArgs());
		mW.RefreshColors();
	}

	/// <summary>
	/// Downloads vocabulary files from the web; the file list then shows the new files.
	/// </summary>
	public void MmuImportWeb() {
		mSession.W.ShowWImportWeb(new Online.uImportWeb.cShowArgs());
		mSession.DirChanged(true);
	}

	public void MmuImportPremium() {
		Online.cUrl.Show(Online.cUrl.RedirectPage_PremiumDownloadDefault(gM.nVersion.V6));
	}

	/// <summary>
	/// Unpacks data packs from a folder the user picks.
	/// </summary>
	public void MmuImportExtract() {
		cOS.cFolderBrowserDialogResult vResult = gM.OS.ShowFolderBrowserDialog(gM.mInstallInfo.AppDiryLocal(), false);
		if (!vResult.OK) {
			return;
		}
		mSession.W.ShowWExtract(new Online.uExtract.cShowArgs(new Online.cExtract(new string[] { vResult.SelectedDiry }), cFile.nLocation.Personal, mSession.mUser));
		mSession.DirChanged(true);
	}

	public void MmuEditGrammarInfo() {
		mSession.W.ShowWGrammarInfo(new Med.uGrammarInfo.cShowArgs());
	}

	public void MmuEditCreateMedColls() {
		mSession.W.ShowWMediaCompose(new Export.MedColl.uMediaCompose.cShowArgs());
	}

	public void MmuEditMediaColls() {
		mSession.W.ShowWMediaEdit(new Med.uMediaEdit.cShowArgs());
	}

	public void MmuExportSwap() {
		ShowOutputFrame(cTaskOutput.nType.ExportSwap);
	}

	/// <summary>
	/// The print task fits what is shown: the puzzle of a crossword or word search unit, else the
	/// list, the cards or the results, whichever the version offers first.
	/// </summary>
	public void ShowOutputFrameWithValidPrintTask() {
		cTaskOutput.nType eTask;
		if (mSession.UnitOpt != null && mSession.UnitOpt.meTrainType == gM.nTT.Cross && mSession.mShow.PrintCross) {
			eTask = cTaskOutput.nType.PrintCross;
		} else if (mSession.UnitOpt != null && mSession.UnitOpt.meTrainType == gM.nTT.Search && mSession.mShow.PrintSearch) {
			eTask = cTaskOutput.nType.PrintSearch;
		} else if (mSession.mShow.PrintList) {
			eTask = cTaskOutput.nType.PrintList;
		} else if (mSession.mShow.PrintCard) {
			eTask = cTaskOutput.nType.PrintCard;
		} else {
			eTask = cTaskOutput.nType.PrintDoc_Results;
		}
		ShowOutputFrame(eTask);
	}

	#region ----> Symbols

	/// <summary>
	/// Sets, clears or toggles the bookmark of the entry shown now.
	/// </summary>
	public void CmdBook(nBookAction veBookAction = nBookAction.Toggle) {
		int viVocID = mSession.BookVocID;
		cFilterSort vFilterSort = (viVocID <= 0 || mSession.Act == null) ? null : mSession.Act.mFilterSorts.ItemOfVocID(viVocID);
		if (vFilterSort == null) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		switch (veBookAction) {
			case nBookAction.BookOn:	vFilterSort.Bookmark = true; break;
			case nBookAction.BookOff:	vFilterSort.Bookmark = false; break;
			case nBookAction.Toggle:	vFilterSort.Bookmark = !vFilterSort.Bookmark; break;
		}
		BookVocIDChanged();
	}

	/// <summary>
	/// Corrects the entry shown now. A running unit ends first and hands on to the editor.
	/// </summary>
	public void CmdCorrect() {
		if (ChildFormIsTrainForm) {
			mNextAction.SetCorrectEntry();
			mW.CancelAndContinue(mNextAction);
		} else {
			MmuEditVoc();
		}
	}

	public void CmdEdit() {
		MmuEditVoc();
	}

	public void CmdFullScreen() {
		FullScreen = !FullScreen;
		// The child's layout is set up again for the new size, with the form kept as it is.
		PrepareForChildForm(meChildForm);
		mW.FrmResumeLayout();
	}

	/// <summary>
	/// The switches of text and IPA and the full screen of the game are the frame's own; a
	/// training form is told of every symbol and shows their effect. Printing is the frame's in
	/// any case; the other children leave back, OK and the wiki symbols to the frame.
	/// </summary>
	public void CmdGenOrMmuGenSymbol_Click(cFrame.nGen veGen) {
		cUnitOpt vUnitOpt = mSession.UnitOpt;
		switch (veGen) {
			case cFrame.nGen.IpaQU:		if (vUnitOpt != null) SetShowIpaQU(vUnitOpt, !GetShowIpaQU(vUnitOpt)); break;
			case cFrame.nGen.IpaAN:		if (vUnitOpt != null) SetShowIpaAN(vUnitOpt, !GetShowIpaAN(vUnitOpt)); break;
			case cFrame.nGen.TextQU:	if (vUnitOpt != null) SetHideTextQU(vUnitOpt, !GetHideTextQU(vUnitOpt)); break;
			case cFrame.nGen.TextAN:	if (vUnitOpt != null) SetHideTextAN(vUnitOpt, !GetHideTextAN(vUnitOpt)); break;
			case cFrame.nGen.TrazFullScreen: TrazFullScreen = !TrazFullScreen; break;
		}
		if (ChildFormIsTrainForm) {
			mW.SymbolClicked(veGen);
			if (veGen == cFrame.nGen.Print) {
				ShowOutputFrameWithValidPrintTask();
			}
			return;
		}
		switch (veGen) {
			case cFrame.nGen.Back:
				if (meChildForm == cForms.nForm.Edit) {
					mW.CancelChild(false);
				} else {
					ReturnFromChoice(cFrame.nProceed.Cancel, mSession.Act);
				}
				break;
			case cFrame.nGen.OK:
				if (meChildForm == cForms.nForm.Edit) {
					mW.EditOK();
				}
				break;
			case cFrame.nGen.Print:
				ShowOutputFrameWithValidPrintTask();
				break;
			case cFrame.nGen.Upload:
				mSession.W.ShowWWikiUpload(new Online.Wiki.uWikiUpload.cShowArgs(mSession.Act, false));
				break;
			case cFrame.nGen.Refresh:
				if (mSession.RefreshActFromWiki(true, false, true) == Online.Wiki.cWikiDownload.nResult.FileRefreshed) {
					ReOpenAct();
				}
				break;
		}
	}

	/// <summary>
	/// The V7 toolbar: Back goes one step back, Continue goes on from the file's chapters to what
	/// the activity type asks for.
	/// </summary>
	public void ActionButton(cFrame.nAction veAction) {
		if (veAction == cFrame.nAction.Back) {
			switch (meMenuStep) {
				case nMenuStep.S6_Edit:
				case nMenuStep.S5_Train:
				case nMenuStep.S4_ConfigUnit:	JumpTo(meBranch, nMenuStep.S3_SelectChapter); break;
				case nMenuStep.S3_SelectChapter:
					if (meBranch == nBranch.Activity) {
						JumpTo(nBranch.Activity, nMenuStep.S1_SelectLang);
					} else {
						JumpTo(nBranch.TocFilterTutUnit, nMenuStep.S2_SelectFile);
					}
					break;
				case nMenuStep.S2_SelectFile:	JumpTo(nBranch.TocFilterTutUnit, nMenuStep.S1_SelectLang); break;
				default:						JumpTo(nBranch.Activity, nMenuStep.S1_SelectLang); break;
			}
			return;
		}
		// Continue: a chosen language leads to its files; a new activity starts at the languages;
		// with a file open the activity type decides.
		if (meChildForm == cForms.nForm.Language) {
			meBranch = nBranch.TocFilterTutUnit;
			SetMenuStep(nMenuStep.S2_SelectFile);
			return;
		}
		if (meBranch == nBranch.Activity && mSession.meActivityType == cSession.nActivityType.Unknown) {
			meBranch = nBranch.TocFilterTutUnit;
			SetMenuStep(nMenuStep.S1_SelectLang);
			return;
		}
		meBranch = nBranch.TocFilterTutUnit;
		if (mSession.Act == null) {
			SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
			return;
		}
		switch (mSession.meActivityType) {
			case cSession.nActivityType.Edit:		SetMenuStep(nMenuStep.S6_Edit); break;
			case cSession.nActivityType.StartTut:	StartNewTut(); break;
			default:								SetMenuStep(nMenuStep.S4_ConfigUnit); break;
		}
	}

	#endregion ----> Symbols

	#region ----> File list context menus

	public void OpenLangFolderContextMenu(cDirFolder vFolder, int vjX, int vjY) {
		mCmuFolder = vFolder;
		// Only an empty folder may be deleted.
		string[] vsFiles = gIO.SecureGetFiles(LangFolderDiry(vFolder.Folder), "*", false);
		mW.CmuVDiryEnableAndShow(vsFiles == null || vsFiles.Length == 0, vjX, vjY);
	}

	private string LangFolderDiry(string vsFolder) {
		return gIO.DiryCombine(gM.mInstallInfo.Diry(cFile.nLocation.Personal, cFile.nFolder.Voc, mSession.mUser), vsFolder);
	}

	/// <summary>
	/// Creates a new personal language folder and opens it.
	/// </summary>
	public void AddLangFolder() {
		string vsFolder = InputFileName("", cUI.NoRes("Name des neuen Ordners:"), cUI.NoRes("Neuer Ordner"), true);
		if (string.IsNullOrEmpty(vsFolder)) {
			return;
		}
		gIO.CreateDiry(LangFolderDiry(vsFolder));
		mSession.Dir.CurFolder = vsFolder;
		mSession.DirChanged(true);
		if (muChild is IuFrameChildLanguage) {
			((IuFrameChildLanguage)muChild).RefreshLangFolderList();
		}
		SetMenuStep(nMenuStep.S2_SelectFile, false);
	}

	public void CmuVDiryDelete_Click() {
		if (mCmuFolder == null) {
			return;
		}
		if (gIO.SecureKillDiry(LangFolderDiry(mCmuFolder.Folder), false) < 0) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		if (mSession.Dir.CurFolderMatches(mCmuFolder.Folder)) {
			CloseVFileAndFolder();
		}
		mSession.DirChanged(true);
	}

	public void CmuVDiryRename_Click() {
		if (mCmuFolder == null) {
			return;
		}
		string vsNew = InputFileName(mCmuFolder.Folder, cUI.NoRes("Neuer Name des Ordners:"), cUI.NoRes("Ordner umbenennen"), true);
		if (string.IsNullOrEmpty(vsNew)) {
			return;
		}
		string vsOldDiry = LangFolderDiry(mCmuFolder.Folder);
		string vsNewDiry = LangFolderDiry(vsNew);
		if (gIO.DiryExists(vsNewDiry)) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		if (mSession.Act != null && mSession.Dir.CurFolderMatches(mCmuFolder.Folder)) {
			MmuClose();
		}
		if (gIO.SecureMoveDiry(vsOldDiry, vsNewDiry) < 0) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		mSession.VFFolderMoved(cFile.nLocation.Personal, vsOldDiry, mCmuFolder.Folder, vsNewDiry, vsNew);
		mSession.Dir.CurFolder = vsNew;
		mSession.DirChanged(true);
	}

	public void CmuVFileInfo_Click() {
		if (mCmuFile == null) {
			return;
		}
		cVF vVF = gM.Data.CreateVF();
		if (vVF.Load(mCmuFile.Pth, false, false, mSession.mUser, mUI) == gM.nVFOpenError.None) {
			ShowInfoFile(mCmuFile.FileWithoutSuffix, mCmuFile.Diry, vVF);
		}
		vVF.Dispose();
	}

	public void CmuVFileDelete_Click() {
		if (mCmuFile == null) {
			return;
		}
		if (mUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("Soll die V+datei '~1' gelöscht werden?"), mCmuFile.FileWithoutSuffix), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes) {
			return;
		}
		if ((mSession.Act != null) && mSession.Act.IsSamePthAs(mCmuFile.Pth)) {
			MmuClose();
		}
		if (gIO.SecureKill(mCmuFile.Pth) < 0) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		mSession.RemoveVFFromUserHistory(mCmuFile.Location, mCmuFile.Folder, mCmuFile.FileWithoutSuffix);
		mSession.VFDeleted(mCmuFile);
	}

	public void CmuVFileRename_Click() {
		if (mCmuFile == null) {
			return;
		}
		string vsNew = InputFileName(mCmuFile.FileName, cUI.NoRes("Neuer Name der V+datei:"), cUI.NoRes("V+datei umbenennen"), false);
		if (string.IsNullOrEmpty(vsNew)) {
			return;
		}
		CmuVFileMoveTo(mCmuFile.Location, mCmuFile.Folder, vsNew);
	}

	public void CmuVFileMoveFolder_Click() {
		if (mCmuFile == null) {
			return;
		}
		string vsFolder = InputFileName(mCmuFile.Folder, cUI.NoRes("Name des Ordners:"), cUI.NoRes("V+datei verschieben"), true);
		if (string.IsNullOrEmpty(vsFolder)) {
			return;
		}
		CmuVFileMoveTo(mCmuFile.Location, vsFolder, mCmuFile.FileWithoutSuffix);
	}

	public void CmuVFileMovePersonal_Click() {
		if (mCmuFile != null) {
			CmuVFileMoveTo(cFile.nLocation.Personal, mCmuFile.Folder, mCmuFile.FileWithoutSuffix);
		}
	}

	public void CmuVFileMoveCommon_Click() {
		if (mCmuFile != null) {
			CmuVFileMoveTo(cFile.nLocation.Common, mCmuFile.Folder, mCmuFile.FileWithoutSuffix);
		}
	}

	private void CmuVFileMoveTo(cFile.nLocation veLocation, string vsFolder, string vsFileBase) {
		string vsNewPth = gIO.PthCombine(gIO.DiryCombine(gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Voc, mSession.mUser), vsFolder), gM.WithSuffixVTCur(vsFileBase));
		if (VFileMove(mCmuFile.Pth, vsNewPth) < 0) {
			return;
		}
		mSession.VFMoved(mCmuFile, veLocation, vsFolder, gM.WithSuffixVTCur(vsFileBase));
	}

	public void CmuVFileCopyName_Click() {
		if (mCmuFile == null) {
			return;
		}
		string vsNew = InputFileName(mCmuFile.FileName, cUI.NoRes("Name der Kopie:"), cUI.NoRes("V+datei kopieren"), false);
		if (!string.IsNullOrEmpty(vsNew)) {
			CmuVFileCopyTo(mCmuFile.Location, mCmuFile.Folder, vsNew);
		}
	}

	public void CmuVFileCopyFolder_Click() {
		if (mCmuFile == null) {
			return;
		}
		string vsFolder = InputFileName(mCmuFile.Folder, cUI.NoRes("Name des Ordners:"), cUI.NoRes("V+datei kopieren"), true);
		if (!string.IsNullOrEmpty(vsFolder)) {
			CmuVFileCopyTo(mCmuFile.Location == cFile.nLocation.Installed ? cFile.nLocation.Personal : mCmuFile.Location, vsFolder, mCmuFile.FileWithoutSuffix);
		}
	}

	public void CmuVFileCopyPrivate_Click() {
		if (mCmuFile != null) {
			CmuVFileCopyTo(cFile.nLocation.Personal, mCmuFile.Folder, mCmuFile.FileWithoutSuffix);
		}
	}

	public void CmuVFileCopyPublic_Click() {
		if (mCmuFile != null) {
			CmuVFileCopyTo(cFile.nLocation.Common, mCmuFile.Folder, mCmuFile.FileWithoutSuffix);
		}
	}

	private void CmuVFileCopyTo(cFile.nLocation veLocation, string vsFolder, string vsFileBase) {
		string vsNewPth = gIO.PthCombine(gIO.DiryCombine(gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Voc, mSession.mUser), vsFolder), gM.WithSuffixVTCur(vsFileBase));
		VFileCopy(mCmuFile.Pth, vsNewPth, veLocation, vsFolder);
	}

	#endregion ----> File list context menus

	#region ----> Tools

	/// <summary>
	/// The developer tools that this program holds no logic for say so: their work (or the
	/// entry point it would start, such as cZFrame.GruWoSents, cZCreateVFs.AML_HtmlToVF, cZLVX,
	/// cZDownloadColls.CreateDataPacks or cZFrameAudio.ConvertBwAudio) is empty in the sources.
	/// </summary>
	private void ToolNotAvailable() {
		mUI.MsgBoxWithProgramTitle(mUI.Res(2709, "Diese Funktion steht im Moment nicht zur Verfügung."));
	}

	public void MmuToolsImportUI() { ToolNotAvailable(); }
	public void MmuToolsClipArtCreate() { ToolNotAvailable(); }
	public void MmuToolsConvertBwMedColls() { ToolNotAvailable(); }
	public void MmuToolsCreateDownload() { ToolNotAvailable(); }
	public void MmuToolsTestPrintDoc() { ToolNotAvailable(); }
	public void MmuToolsCreateLVX() { ToolNotAvailable(); }
	public void MmuToolsGruWoSents() { ToolNotAvailable(); }
	public void MmuToolsAML() { ToolNotAvailable(); }
	public void MmuToolsDecaleon() { ToolNotAvailable(); }
	public void MmuToolsTestOnTheFly() { ToolNotAvailable(); }

	/// <summary>
	/// Shows how many sentences (the lines after the words, comments left out) each language of
	/// the open file holds.
	/// </summary>
	public void MmuToolsCountPhr() {
		if (NoFileOrVocs()) {
			return;
		}
		mUI.MsgBoxWithProgramTitle(mSession.Act.Lang1Caption + ": " + gV.CultStr(mSession.Act.mVF.PhrCount_DEV(1, false)) + "\r\n" + mSession.Act.Lang2Caption + ": " + gV.CultStr(mSession.Act.mVF.PhrCount_DEV(2, false)));
	}

	/// <summary>
	/// Writes the update index files of all versions into the developer folders and lists them.
	/// </summary>
	public void MmuToolsCreateUpdateInfo() {
		Online.cUpdateInfos.Create_DEV();
	}

	/// <summary>
	/// Converts the audio references of the open file that are written in a non-Unicode font to
	/// Unicode and saves the file.
	/// </summary>
	public void MmuToolsConvertMedRefsToUnicode() {
		if (NoFileOrVocs()) {
			return;
		}
		if (mSession.Act.mVF.SetWriteAccess(mSession.Act.meLocation, mSession.Act.Pth, mUI, false) != gM.nVFOpenError.None) {
			return;
		}
		mSession.Act.mVF.ConvertMedRefsToUnicode_DEV();
		mSession.Act.SaveVF(mUI, false);
		mSession.Act.mVF.SetReadAccess();
	}

	/// <summary>
	/// Writes the open file to an XML file the user names.
	/// </summary>
	public void MmuToolsExportToXml() {
		if (NoFileOrVocs()) {
			return;
		}
		var vResult = gM.OS.ShowSaveDialog(mUI.Res(8517, "XML-V+datei exportieren"), gM.mInstallInfo.AppDiryLocal(), mSession.Act.FileWithoutSuffix(false), ".xml", "XML (*.xml)|*.xml", 0, true, false, true);
		if (!vResult.OK) {
			return;
		}
		cVFXml.WriteXml(mSession.Act.mVF, vResult.FileName, mSession.Act.FileWithoutSuffix(false), mUI);
	}

	/// <summary>
	/// Reads an XML file the user picks into a new personal file with the folder and name the XML
	/// gives; the read errors are shown afterwards.
	/// </summary>
	public void MmuToolsImportFromXml() {
		string vsTitle = mUI.Res(8518, "XML-V+datei importieren");
		var vResult = gM.OS.ShowOpenFileDialog(vsTitle, gM.mInstallInfo.AppDiryLocal(), "", ".xml", "XML (*.xml)|*.xml", 0, true, true, false);
		if (!vResult.OK) {
			return;
		}
		cVF vVF = gM.Data.CreateVF();
		cVFXml.cReadXmlResult vRead = cVFXml.ReadXml(vVF, vResult.FileName, null, gM.mLangInfos, mSession.mUser, mUI);
		string vsDiry = gM.mInstallInfo.DiryVoc(cFile.nLocation.Personal, vVF.Folder.Caption, mSession.mUser);
		if (gV.StrHasContent(vRead.msNewFile) && gM.mAccess.AllowsNewFile(vsDiry, true, mSession.User, mUI)) {
			vVF.Save(cFile.nLocation.Personal, gIO.PthCombine(vsDiry, gM.WithSuffixVTCur(vRead.msNewFile)), mSession.mUser, mUI);
			mSession.DirChanged(true);
		}
		if (gV.StrHasContent(vRead.msErrorMsg)) {
			mSession.W.ShowWMedShow(new uMedShow.cShowArgsText(vRead.msErrorMsg, vsTitle));
		}
	}

	public void MmuToolsExistingIpa() {
		Tools.IPA.cZIpa.ExistingIpa(mUI);
	}

	public void MmuToolsMissingIpa() {
		Tools.IPA.cZIpa.MissingIpa(mUI, mW.LblStatusSetText);
	}

	public void MmuToolsAddIpa() {
		Tools.IPA.cZIpa.AddIpa(mUI);
	}

	/// <summary>
	/// Exports the open file with the options that the Excel import starts from.
	/// </summary>
	public void MmuToolsExportToExcel() {
		if (NoFileOrVocs()) {
			return;
		}
		Tools.Import.cExcel.Export(mSession.Act, mSession.Act.mVF, new Tools.Import.cExcelOpt(true, true, false, true, true, true, cVF.nSpecialSettings.None, null), mUI);
	}

	/// <summary>
	/// Replaces the content of the open file by an Excel table the user picks; the import log is
	/// shown afterwards.
	/// </summary>
	public void MmuToolsImportFromExcel() {
		if (mSession.Act == null) {
			mUI.MsgBoxWithProgramTitle(mUI.Res(1898, "Bitte öffnen Sie zuerst eine V+datei!"));
			return;
		}
		string vsTitle = cUI.NoRes("Excel-Datei einlesen");
		var vResult = gM.OS.ShowOpenFileDialog(vsTitle, gM.mInstallInfo.AppDiryLocal(), "", ".xls", "Excel (*.xls;*.xlsx)|*.xls;*.xlsx", 0, true, true, false);
		if (!vResult.OK) {
			return;
		}
		if (mSession.Act.mVF.SetWriteAccess(mSession.Act.meLocation, mSession.Act.Pth, mUI, false) != gM.nVFOpenError.None) {
			return;
		}
		string vsLog = Tools.Import.cExcel.Import(mSession.Act.mVF, vResult.FileName, false, mSession.Act.Pth, new cBoxedString(), gM.mLangInfos, mUI);
		mSession.Act.SaveVF(mUI, false);
		mSession.Act.mVF.SetReadAccess();
		gM.OS.CursorSetDefault();
		mSession.W.ShowWMedShow(new uMedShow.cShowArgsText(vsLog, vsTitle));
		SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
	}

	/// <summary>
	/// Builds the demo file; the media collections it needs are compiled through the compile
	/// dialog.
	/// </summary>
	public void MmuToolsCreateDemo() {
		Tools.cZCreateDemo vCreateDemo = new Tools.cZCreateDemo(mSession, mW.LblStatusSetText,
			(veCallAgent, vOpt, veAuthorType) => mSession.W.ShowWCompileMediaInfo(new Export.MedColl.uCompileMediaInfo.cShowArgsCompose(veCallAgent, vOpt, veAuthorType)));
		vCreateDemo.CreateDemoVF();
		vCreateDemo.Dispose();
	}

	public void MmuToolsAudioMain() {
		mSession.W.ShowWAudioMain(new Tools.Audio.uAudioMain.cShowArgs());
	}

	public void MmuToolsUrlConfigs() {
		mSession.W.ShowWZUrlConfig(new Tools.Homepage.uZUrlConfig.cShowArgs());
	}

	public void MmuToolsClipArtExtract() {
		Tools.cZFrame.ClipArtExtract(mSession.mUser, mUI);
	}

	public void MmuToolsTestHapiFromIpa() {
		Tools.cZFrame.TestHapiFromIpa();
	}

	public void CmdTestWiki() {
		Online.Wiki.cZFrameWiki.TestWiki(mSession, mSession.Act);
	}

	public void MmuToolsRefreshInstalledVFs() {
		RefreshVFs(cFile.nLocation.Installed);
	}

	public void MmuToolsRefreshCommonVFs() {
		RefreshVFs(cFile.nLocation.Common);
	}

	public void MmuToolsRefreshPersonalVFs() {
		RefreshVFs(cFile.nLocation.Personal);
	}

	/// <summary>
	/// The progress goes to the window title, which is restored afterwards.
	/// </summary>
	private void RefreshVFs(cFile.nLocation veLocation) {
		string vsFrmText = mW.FrmText;
		Tools.cZFrame.RefreshVFs(veLocation, mSession.mUser, mUI, FrmSetText);
		ShowTitle(vsFrmText);
		mSession.DirChanged(true);
	}

	public void MmuToolsMedOverview() {
		string vsText = Tools.cZFrame.CreateMedOverview(gM.mInstallInfo.Diry(cFile.nLocation.Installed, cFile.nFolder.Voc, mSession.mUser), cFile.nLocation.Installed, mUI);
		gM.OS.ClipboardSetText(vsText);
		mUI.MsgBoxWithProgramTitle(cUI.NoRes("Ergebnis siehe Zwischenablage!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
	}

	public void MmuToolsGruWoSentsTransfer() {
		Tools.cZFrame.GruWoSentsTransfer(mSession);
	}

	public void MmuToolsCreateFreqCols() {
		Tools.cZFrame.CreateFreqCols(mSession, mW.LblStatusSetText);
	}

	public void MmuToolsCreateGrammarInfoList() {
		Tools.cZFrame.CreateGrammarInfoList(mSession);
	}

	/// <summary>
	/// The window runs the refresh in the background only when the wiki references are there.
	/// </summary>
	public bool MmuToolsRefreshWikiCpM() {
		return mSession.mWikiRefs != null;
	}

	public void BgwWikiRefreshCpM_RunWorkerCompleted(Online.Wiki.cWikiRefreshCpMResult vResult) {
		if (vResult != null && gV.StrHasContent(vResult.msMessage)) {
			mUI.MsgBoxWithProgramTitle(vResult.msMessage);
		}
		mSession.DirChanged(true);
	}

	#endregion ----> Tools

	#endregion --> Menu and Hotspost and Symbols

	#region --> StaticPics

	public void PicFileToc_Paint(System.Drawing.Graphics g) {
		if (mFileToc != null && mFileToc.IsMade) {
			mFileToc.Show(g, mSession.Dir.CurFolder, mSession.Act);
		}
	}

	public void PicTask_MouseLeave() {
		mTasks.MouseLeave();
	}

	public void PicTask_MouseMove(int viX, int viY) {
		mTasks.MouseMove(viX, viY, mUI);
	}

	public void PicTask_MouseDown(int viX, int viY) {
		TaskClicked(mTasks.TaskFrameOfMousePos(viX, viY));
	}

	public void PicTaskNewCont_MouseLeave() {
		mTasksNewCont.MouseLeave();
	}

	public void PicTaskNewCont_MouseMove(int viX, int viY) {
		mTasksNewCont.MouseMove(viX, viY, mUI);
	}

	public void PicTaskNewCont_MouseDown(int viX, int viY) {
		TaskNewContClicked(mTasksNewCont.TaskNewContOfMousePos(viX, viY), mTasksNewCont);
	}

	/// <summary>
	/// A training task starts a unit of its training type, an output task opens the output frame.
	/// A disabled task only sounds. While a unit runs, the task waits until it has ended.
	/// </summary>
	public void TaskClicked(cTaskFrame vTask) {
		if (vTask == null) {
			return;
		}
		if (!vTask.mbEnabled) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		// Vocatraz has no training type of its own: it opens and closes its game tasks below it.
		if (vTask.meType == cTaskFrame.nType.Traz) {
			vTask.mbExpanded = !vTask.mbExpanded;
			mTasks.SelectTask(vTask);
			return;
		}
		// While the tutorial unit is shown, the task trains its selection as a tutorial unit.
		bool vbTutUnit = (meChildForm == cForms.nForm.TutUnit);
		if (vbTutUnit && !mW.MakeSelection(false, true)) {
			return;
		}
		mNextAction.SetPerformTask(vTask.meType);
		if (ExecuteAction()) {
			return;
		}
		switch (vTask.meType) {
			case cTaskFrame.nType.PrintCard:	MmuPrintCards(); break;
			case cTaskFrame.nType.PrintList:	MmuPrintList(); break;
			case cTaskFrame.nType.SmartAudio:	MmuSmartAudio(); break;
			case cTaskFrame.nType.SmartMobile:	MmuSmartMobile(); break;
			default:
				mTasks.SelectTask(vTask);
				StartUnit(vTask.meTrainType, vTask.meTrainTypeVariant, vTask.meLearnMode, vbTutUnit);
				break;
		}
	}

	/// <summary>
	/// Clears the task selection; with vbKeepUnitTask the task of the running unit stays selected.
	/// </summary>
	public void TaskDeselect(bool vbKeepUnitTask) {
		if (mTasks == null) {
			return;
		}
		if (vbKeepUnitTask && mSession.UnitOpt != null) {
			mTasks.SelectTask(mTasks.TaskOfTrainType(mSession.UnitOpt.meTrainType));
		} else {
			mTasks.SelectTask(null);
		}
	}

	/// <summary>
	/// The tasks that add new content: download, premium download, dictionary, text file, editor
	/// and a new file.
	/// </summary>
	public void TaskNewContClicked(cTaskNewCont vTask, cTasks vTasksNewCont) {
		if (vTask == null) {
			return;
		}
		if (!vTask.mbEnabled) {
			gM.AudioVideo.PlayErrorSound(mSession);
			return;
		}
		vTasksNewCont.SelectTask(vTask);
		switch (vTask.meType) {
			case cTaskNewCont.nType.Download:			MmuImportWeb(); break;
			case cTaskNewCont.nType.PremiumDownload:	MmuImportPremium(); break;
			case cTaskNewCont.nType.Dict:				ShowDictionary(true); break;
			case cTaskNewCont.nType.TextFile:			if (!NoFileOrVocs()) MmuImportTextFile(); break;
			case cTaskNewCont.nType.Edit:				MmuEditVoc(); break;
			case cTaskNewCont.nType.NewVF:				MmuFileNew(); break;
		}
		vTasksNewCont.SelectTask(null);
	}

	/// <summary>
	/// The V7 logo leads home, to the list of the user's activities.
	/// </summary>
	public void PicLogoClick() {
		JumpTo(nBranch.Activity, nMenuStep.S3_SelectChapter);
	}

	#endregion --> StaticPics

	#endregion Frame Events


	#region Frame Methods

	#region --> Forms

	#region ----> Branching, Twister, Titel and Fav

	// Sub controls must call this after their own choice!!
	public void ReturnFromChoice(cFrame.nProceed veProceed, cAct vAct) {

		switch (veProceed) {
			// Options are saved and the file released before going back to file selection, so the
			// next file starts clean.
			case cFrame.nProceed.Cancel:	// no training, no load or start display training
				mSession.SaveVFOptAndDispose();
				SetMenuStep(nMenuStep.S2_SelectFile);
				return;

			case cFrame.nProceed.ToTocSimple:
				gM.AssertTrue(gM.Skin.V4To6);
				vAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
				vAct.mOpt.meSelectionMode_Frame = uFilter.nSelectionMode.TocSimple;
				mSession.mWinOpt.mFilter.meSelectionTab = uFilter.nSelectionMode.TocSimple;
				SetMenuStep(nMenuStep.S3_SelectChapter);
				return;

			case cFrame.nProceed.ToCrit:
				gM.AssertTrue(gM.Skin.V4To6);
				vAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
				vAct.mOpt.meSelectionMode_Frame = uFilter.nSelectionMode.Crit;
				mSession.mWinOpt.mFilter.meSelectionTab = uFilter.nSelectionMode.Crit;
				SetMenuStep(nMenuStep.S3_SelectChapter);
				return;

			case cFrame.nProceed.ToTutUnit:
				gM.AssertTrue(gM.Skin.V4To6);
				// The tutorial unit form is preferred. A new tutorial is the fallback, and with
				// neither menu enabled the case is unexpected.
				if (mW.MmuTutUnitEnabled) {
					vAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Tut;
					SetMenuStep(nMenuStep.S3_SelectChapter);
				} else if (mW.MmuTutNewEnabled) {
					MmuTutNew();
				} else
					gM.UnexpectedCase("");
				return;

			case cFrame.nProceed.FromTutEnd:
				gM.AssertTrue(gM.Skin.V4To6);
				RefreshFileToc();
				// After a tutorial ends, the chapter step is only kept when the normal filter is
				// shown. Otherwise the file is closed.
				if (mSession.mShow.FilterNormal) {
					SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
				} else {
					mSession.SaveVFOptAndDispose();
					SetMenuStep(nMenuStep.S2_SelectFile, nMenuStep.S2_SelectFile);
				}
				return;
		}
	}

	// Child forms like filter must invoke this event after return!
	public void ReturnFromEdit(bool vbOpenError, cAct vAct, bool vbEndProgram) {

		// Ending the program takes priority over every other outcome.
		if (vbEndProgram) {
			MmuExit();
		} else if (vbOpenError) {
			SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
		} else if (!vAct.mOpt.mbTutActive && !mSession.mShow.FilterNormal && vAct.mVF.VocCount == 0) {	// vpAct newly created without vocs?
			SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
		} else {
			if (gM.Skin.V7) {
				if (mNextAction.Type == cFrameAction.nType.Navigate) {
					meBranch = mNextAction.Branch;
					// Navigating back to the language step closes the file first. Other targets
					// keep it open.
					if (mNextAction.MenuStep == nMenuStep.S1_SelectLang) {
						mSession.SaveVFOptAndDispose();
					}
					SetMenuStep(mNextAction.MenuStep, mNextAction.MenuStep);
				} else {
					meBranch = nBranch.Activity;
					SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
				}
			} else {
				SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
			}
		}
	}

	private void ReturnFromFileInfo(uFileInfo.cResult vResult, bool vbSetSessionFolder) {

		// The act from the dialog is set even when it is null, so a cancelled new-file dialog
		// leaves no file active.
		mSession.SetAct(vResult.mAct);
		if (vResult.mAct != null) {
			mSession.StartEdit(gM.nEditType.FileInfo);
		}
		if (vbSetSessionFolder && vResult.mAct != null) {
			// With demo restriction the session folder is always the demo folder, whatever folder
			// the file came from.
			mSession.Dir.CurFolder = (gM.mAccess.RestrictToDemoFolder ? mUI.msDemoFolder : vResult.mAct.msFolder);
		}
		// A dialog that ends without a loaded file (steps 1-2) returns before the activity list
		// below is refreshed.
		if (vResult.meResult == uFileInfo.nResult.MenuStep_1_2) {
			SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
			return;
		} else if (gM.Skin.V7 && this.meChildForm == cForms.nForm.EditType) {
			//V7 Mediathek -  Kompatibilität -  Übungstyp ändern Hotspot: Nav-EditType ausgelöst über ReturnFromMediathek, das FilInfo aufruft, das muss auch direkt auf EditType navigieren können
			return;
		} else if (vResult.meResult == uFileInfo.nResult.MenuStep_1_3) {
			SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S3_SelectChapter);
		} else if (vResult.meResult == uFileInfo.nResult.MenuStep_3_4) {
			SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S4_ConfigUnit);
		} else {	// vResult.meResult == uFileInfo.nResult.Saved
			gM.UnexpectedCase("");
		}
		if (this.meChildForm == cForms.nForm.Activity) {
			((IuFrameChildActivity)muChild).RefreshActivities();
		}
	}

	#endregion ----> Branching, Twister, Titel and Fav

	#region ----> Train (Contxt, Pic, Auto, MODI)

	private bool PicTrainIsActive() {
		switch (meChildForm) {
		case cForms.nForm.Connect:
		case cForms.nForm.Crossword:
		case cForms.nForm.Memo:
		case cForms.nForm.Training:     return true;
		case cForms.nForm.Filter_Normal:
		case cForms.nForm.TutUnit:      return true;
		default:                        return false;
		}
	}

	#region

	public bool PicFileAllowsVFileLoad {
		get { switch (meChildForm) {
					case cForms.nForm.None: case cForms.nForm.Connect: case cForms.nForm.Crossword: case cForms.nForm.Filter_Normal:
					case cForms.nForm.Memo: case cForms.nForm.Title:   case cForms.nForm.Training:  case cForms.nForm.TutUnit:
						return true;
					default: return false;			// cForms.nForm.Edit, cForms.nForm.EditType
			}
		}
	}

	private bool PicFileAllowsNewFolder() {
		switch (meChildForm) {
			case cForms.nForm.None: case cForms.nForm.Filter_Normal: case cForms.nForm.Title: case cForms.nForm.TutUnit:
				return true;
			default: return false;			// cForms.nForm.Edit, cForms.nForm.EditType, cForms.nForm.Connect, cForms.nForm.Crossword, cForms.nForm.Memo, cForms.nForm.Training
		}
	}

	public bool VFileLoad(cActivity vActivity) {
		return VFileLoad2(vActivity.VFDiry(mSession.mUser), vActivity.VFFolder, vActivity.VFFileBase, vActivity.VFLocation);
	}

	public void VFileLoad(cDirFile vFile) {
		// The load is first stored as the next action. It runs directly only when ExecuteAction
		// returns false.
		mNextAction.SetLoadVF(vFile.FileName);
		if (ExecuteAction()) {
			return;
		}
		VFileLoad2(vFile.Diry, vFile.Folder, vFile.FileWithoutSuffix, vFile.Location);
	}

	public void PicTrainInit(gM.nTT veTrainType) {
		// Task types 1 to 20 are probed. Types without a task return null and are skipped. Tasks
		// without a train type, and all tasks when no file is loaded, stay enabled.
		for (int n = 1; n <= 20; n++) {
			cTaskFrame vTask = mTasks.Task((cTaskFrame.nType)n);
			if (vTask != null) {
				if (vTask.meTrainType == gM.nTT.None) {	// e.g. config unit
					vTask.mbEnabled = true;
				} else if (mSession.Act != null && mSession.Act.mVF != null) {
					vTask.mbEnabled = mSession.Act.mVF.AllowsTrainType(vTask.meTrainType, vTask.meTrainTypeVariant);
				} else {
					vTask.mbEnabled = true;	// e.g. load voc file
				}
			}
		}
		mTasks.SelectTask(mTasks.TaskOfTrainType(veTrainType));
	}
	#endregion

	#endregion ----> Train (Contxt, Pic, Auto, MODI)

	#region ----> FileInfo, New / Open /Load, Save / SaveAs

	private void ShowInfoFile(string vsFileName, string vsFileDiry, cVF vVF) {

		StringBuilder vsb = new StringBuilder();
		vsb.Append(vsFileName + "\r\n");
		// The entry count is left out for an empty file, and the language pair follows on the same
		// line.
		if (vVF.VocCount > 0) {
			vsb.Append(gV.CultStr(vVF.VocCount) + " " + gV.SingOrPl(mUI.Res(1872, "V+eintrag"), mUI.Res(1873, "V+einträge"), vVF.VocCount) + " ");
		}
		vsb.Append(vVF.Lang(1).Caption + " - " + vVF.Lang(2).Caption + "\r\n\r\n");
		if (gV.StrHasContent(vVF.msAuthor)) {
			vsb.Append(gV.Tx(mUI.Res(1874, "Erstellt von: ~1"), vVF.msAuthor) + "\r\n");
		}
		vsb.Append(gV.Tx(mUI.Res(1875, "Erstellt am: ~1 Uhr"), gV.CultStr(vVF.mtDateTimeCreated, true)) + "\r\n");
		vsb.Append(gV.Tx(mUI.Res(1876, "Letzte Änderung: ~1 Uhr"), gV.CultStr(vVF.mtDateTimeChanged, true)) + "\r\n\r\n");
		if (gV.StrHasContent(vVF.msCopyright)) {
			vsb.Append(mUI.Res(1877, "Copyright:") + " " + vVF.msCopyright + "\r\n\r\n");
		}
		if (gV.StrHasContent(vVF.msContents)) {
			vsb.Append(mUI.Res(1878, "Inhalt:") + " " + vVF.msContents + "\r\n\r\n");
		}
		if (gV.StrHasContent(vVF.msComment)) {
			vsb.Append(mUI.Res(1879, "Kommentar:") + "\r\n" + vVF.msComment + "\r\n\r\n");
		}
		// The size is read from the path with the current suffix. This is the same name shown in
		// the line below.
		string vsPth = gIO.PthCombine(vsFileDiry, gM.WithSuffixVTCur(vsFileName));
		vsb.Append(mUI.Res(1880, "Dateiname:") + " " + gM.WithSuffixVTCur(vsFileName) + "\r\n");
		vsb.Append(mUI.Res(1881, "Dateigröße:") + " " + gV.CultFileLength(gIO.SecureFileSize(vsPth), mUI) + "\r\n");
		vsb.Append(mUI.Res(1882, "Speicherort:") + " " + vsFileDiry + "\r\n");
		mSession.W.ShowWMedShow(new uMedShow.cShowArgsText(vsb.ToString(), mUI.Res(1883, "Info zur V+datei")));
	}

	#endregion ----> FileInfo, New / Open /Load, Save / SaveAs

	#region ----> Execute (RunTimer, Tray, Edit, Create / Open, Save, Help)

	private bool ExecuteAction() {

		// Once train, session.canceltrain will trigger task.vistrain
		if (ChildFormIsTrainForm) {
			mW.CancelAndContinue(mNextAction);
			return true;	// don't directly open new file even if pendin action is npenvf
		}

		// Cleared only on the non-training path. In the training case the pending action must
		// survive until CancelAndContinue runs it.
		mNextAction.Clear();
		switch (meChildForm) {
			case cForms.nForm.None: case cForms.nForm.Title:
				break;

			case cForms.nForm.Filter_Normal: case cForms.nForm.TutUnit:
				HideUserControls(cForms.nForm.None);
				break;

			case cForms.nForm.FilterV7:
				return false;

			// Any other child form, such as the editors, also stops the load. The pending action
			// has already been cleared here.
			default:
				return true;
		}
		return false;
	}


	/// Called	by click on VF titem
	///			by click on commandstep 2: select VF, e.g. on HotSpot Tut, HotSpotNormal, Mission
	/// Needs	mSession.Session.Dir.CurFolder = "(..)/voc" or a lesson folder
	private bool VFileLoad2(string vsIDiry, string vsIFolder, string vsIFileBase, cFile.nLocation veLocation) {

		//  Init
		if (mbVFileLoad2Busy) {
			// Re-entrancy guard: a second load started while one is running, for example by a
			// repeated click in the file list, is refused. Every later return path clears the flag
			// again.
			return false;
		}
		mbVFileLoad2Busy = true;
		// Options of the file loaded until now are saved and released before any new file replaces
		// it.
		mSession.SaveVFOptAndDispose();

		// Preventive Cleanup
		mSession.Dir.CurFolder = vsIFolder;
		// The file list is only rebuilt when the folder actually changed, so loading another file
		// from the same folder keeps the list as it is.
		if (!mSession.Dir.CurFolderMatches(msFileTocFolder)) {
			RefreshFileToc();
		}

		// Load Voc
		gM.nVFOpenError vVFOpenError = gM.nVFOpenError.None;
		// A missing file is not an error. The user is offered the new-file dialog for the current
		// folder instead.
		if (gIO.FileExists(vsIDiry, gM.WithSuffixVTCur(vsIFileBase))) {
			mSession.SetAct(new cAct(mSession, mSession.mUser, veLocation, vsIDiry, vsIFolder, gM.WithSuffixVTCur(vsIFileBase), false)); // './Options' loaded inside
			vVFOpenError = mSession.Act.meVFOpenError;
		} else {
			// prompt for new file / fileintro
			mbVFileLoad2Busy = false;
			uFileInfo.cResult vResultData = mSession.W.ShowWFileInfo(new uFileInfo.cShowArgsNewFile(cFile.nLocation.Personal, mSession.Dir.CurFolder, "", "", ""));
			ReturnFromFileInfo(vResultData, false);
			return true;
		}

		// Show Status Bar
		mSession.ShowStatus();

		// On Trial
		if (vVFOpenError == gM.nVFOpenError.None && !gM.mLicence.Login(cLicence.LangOfTrainFile(mSession.Act.mVF.msTrainFile), true, true, false, false, mSession.mUser.miID, mSession.mUser, this.mUI)) {
			mSession.DisposeAct();
			vVFOpenError = gM.nVFOpenError.Other;
		}

		// Refresh FileToc
		if (vVFOpenError != gM.nVFOpenError.None) {
			// On any error the file is dropped from the user's history, so the load-last menu
			// stops offering a file that cannot be opened. Then the user is sent back to file
			// selection.
			mSession.DisposeAct();
			mW.InvalidateFileTocPic();
			mSession.RemoveVFFromUserHistory(veLocation, vsIFolder, vsIFileBase);
			SetMenuStep(nMenuStep.S2_SelectFile);
			mbVFileLoad2Busy = false;
			gM.OS.CursorSetDefault();
			return false;
		}

		// Update History
		mSession.AddVFToUserHistory(mSession.Act.meLocation, mSession.Act.msFolder, mSession.Act.FileWithoutSuffix(false));
		mW.InvalidateFileTocPic();

		// Add Hashtable automatically
		if (mSession.Act.meLocation == cFile.nLocation.Installed && mSession.Act.mVF.meAuthorType == gM.nAuthorType.Publisher && !Vok.Core.Access.cVFHashTable.HashTableFileExists(mSession.Act.mVF, gM.mInstallInfo, mSession.mUser)) {
			Vok.Core.Access.cVFHashTable vVFHashTable = new Vok.Core.Access.cVFHashTable(mSession.Act, mSession.Act.mVF);
			// The shared location is preferred when it is writable. Otherwise the table goes to
			// the user's private folder. With no user and no write access nothing is saved.
			if (gIO.HasWriteAccess(vVFHashTable.CommonPth(gM.mInstallInfo))) {
				vVFHashTable.Save(mUI, vVFHashTable.CommonPth(gM.mInstallInfo));
			} else if (mSession.mUser != null) {
				vVFHashTable.Save(mUI, vVFHashTable.PrivatePth(mSession.mUser));
			}
			vVFHashTable.Dispose();
		}

		// Choose Filter
		if (gM.Skin.V7) {
			SetMenuStep(nMenuStep.S3_SelectChapter);
			mbVFileLoad2Busy = false;
			return true;

		} else {		// V6 now simple: (former V5)
			bool vbCheckUnit = false;
			if (mSession.Act.mOpt.mbTutActive) {
				// With a tutorial active, the unit check only runs when no train file with the V6
				// suffix exists yet for this vocabulary file.
				vbCheckUnit = !gIO.FileExists(mSession.mUser.msDiryTrain, gIO.WithExtension(mSession.Act.mVF.msTrainFile, gM.msSUFFIX_TV(gM.nVersion.V6)));
				mSession.Act.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Tut;
				SetMenuStep(nMenuStep.S3_SelectChapter);

			} else if (mSession.mShow.FilterNormal) {
				vbCheckUnit = true;
				mSession.Act.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
				SetMenuStep(nMenuStep.S3_SelectChapter);

			} else {
				// Without the normal filter, a file with entries goes straight into a new
				// tutorial. An empty file opens the editor, so the user can add entries first.
				if (mSession.Act.mVF.VocCount > 0) {
					StartNewTut();
					mbVFileLoad2Busy = false;
					return true;

				} else {
					if (CallEdit(false)) {						// May call fileinfo form
						mbVFileLoad2Busy = false;
						return true;

					} else {	// user cancelled fileinfo form
						SetMenuStep(nMenuStep.S2_SelectFile);
						mbVFileLoad2Busy = false;
						return false;
					}
				}
			}
			// Runs after SetMenuStep, so the check sees the chapter step already shown.
			if (vbCheckUnit) {
				ContUnitCheck();
			}

			mbVFileLoad2Busy = false;
			return true;
		}
	}

	public void RefreshUserVFHistory() {
		if (mSession.mUser != null) {
			mSession.mUser.LoadLastToMenu(new cUser.ShowMmuLoadLast(mW.MmuLoadLastShow), new cUser.ShowMmuSepLoadLast(mW.MmuSepLoadLastShow));
		}
	}

	#endregion ----> Execute (RunTimer, Tray, Edit, Create / Open, Save, Help)

	#endregion --> Forms

	#region --> Menu and Hotspost and Symbols

	#region ----> MenuStep

	/// <summary>
	/// Keeps the menu step within veMin and veMax: a step before veMin moves on to veMin, a step
	/// after veMax goes back to veMax, and a step between them is shown again.
	/// </summary>
	public void SetMenuStep(nMenuStep veMin, nMenuStep veMax) {
		nMenuStep eStep = meMenuStep;
		if (eStep < veMin) {
			eStep = veMin;
		}
		if (eStep > veMax) {
			eStep = veMax;
		}
		SetMenuStep(eStep, false);
	}

	public void SetMenuStep(nMenuStep veMenuStep) {
		SetMenuStep(veMenuStep, false);
	}

	/// <summary>
	/// Shows the child form of a menu step. vbContinueUnit tells the training form of step 5 to go
	/// on with the unit that was saved before.
	/// </summary>
	public void SetMenuStep(nMenuStep veMenuStep, bool vbContinueUnit) {
		meMenuStep = veMenuStep;
		// Without an open file no step beyond the file selection can be shown.
		if (meMenuStep >= nMenuStep.S3_SelectChapter && mSession.Act == null && !(gM.Skin.V7 && meBranch == nBranch.Activity)) {
			meMenuStep = nMenuStep.S2_SelectFile;
		}
		switch (meMenuStep) {
			case nMenuStep.GenNothing:
				break;
			case nMenuStep.S0_Login:
				if (gM.Skin.V7) {
					mSession.W.ShowWWelcome(new uWelcome.cShowArgs());
				} else {
					switch (mSession.W.ShowWLogin(new uLogin.cShowArgsNormal(true))) {
						case uLogin.nResult.ShutDown:
							MmuExit();
							return;
						case uLogin.nResult.CreateNewUser:
							// The new-user form logs the new user in; cancelled, the login is shown again.
							uNewUser.nResult eNewUser = mSession.W.ShowWNewUser(new uNewUser.cShowArgs(uNewUser.nType.NewUserX, null));
							if (eNewUser == uNewUser.nResult.NewUser_MenuStep_0) {
								SetMenuStep(nMenuStep.S0_Login);
								return;
							}
							if (eNewUser == uNewUser.nResult.NewUser_UserLevel && mSession.W.ShowWUserLevel(new uUserLevel.cShowArgs()) == uUserLevel.nResult.EndProgram) {
								MmuExit();
								return;
							}
							break;
					}
					LoginCompleted();
				}
				break;
			case nMenuStep.S1_SelectLang:
			case nMenuStep.S2_SelectFile:
				if (gM.Skin.V7) {
					if (meBranch == nBranch.Activity) {
						mSession.W.ShowWActivity(new uActivity.cShowArgs(this));
					} else if (meMenuStep == nMenuStep.S1_SelectLang) {
						mSession.W.ShowWLanguage(new uLanguage.cShowArgs(this));
					} else {
						mW.ShowOrRefreshFilterV7();
					}
				} else {
					RefreshFileToc();
					mSession.W.ShowWTitle(new UI.uTitle.cShowArgs());
				}
				break;
			case nMenuStep.S3_SelectChapter:
				if (gM.Skin.V7) {
					if (meBranch == nBranch.Activity) {
						mSession.W.ShowWActivity(new uActivity.cShowArgs(this));
					} else {
						mW.ShowOrRefreshFilterV7();
					}
				} else if (mSession.Act.mOpt.mbTutActive && mSession.Act.mOpt.SelectionForm == cVFUserOpt.nSelectionForm.Tut) {
					mSession.W.ShowWTutUnit(new Tutorial.uTutUnit.cShowArgs(this, false));
				} else {
					mSession.W.ShowWFilter_Normal(new uFilter.cShowArgs(uFilter.nClient.Frame, false, cToc.nPreSelect.LastOpenLastSelected, this));
				}
				break;
			case nMenuStep.S4_ConfigUnit:
				if (gM.Skin.V7) {
					switch (mSession.meActivityType) {
						case cSession.nActivityType.Unit:		mSession.W.ShowWTrainType(new uTrainType.cShowArgs(this, false)); break;
						case cSession.nActivityType.StartTut:	mSession.W.ShowWTrainType(new uTrainType.cShowArgs(this, true)); break;
						case cSession.nActivityType.Edit:		SetMenuStep(nMenuStep.S6_Edit); return;
						default:								mSession.W.ShowWActivityType(new uActivityType.cShowArgs(this)); break;
					}
				} else {
					StartUnit(gM.nTT.None, gM.nTTVariant.None, gM.nLearnMode.None, false);
				}
				break;
			case nMenuStep.S5_Train:
				ShowTrainForm(vbContinueUnit);
				break;
			case nMenuStep.S6_Edit:
				if (gM.Skin.V7) {
					mSession.W.ShowWEditType(new Editing.uEditType.cShowArgs(this));
				} else {
					CallEdit(false);
				}
				break;
		}
		EnableMenus(meChildForm);
	}

	/// <summary>
	/// Asks for the options of a new unit and starts it. A cancelled dialog goes back to the
	/// chapters.
	/// </summary>
	private bool StartUnit(gM.nTT veTrainType, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode, bool vbTutUnit) {
		if (NoFileOrVocs()) {
			return false;
		}
		cUnitOpt vUnitOpt = mSession.W.ShowWUnit(new uUnit.cShowArgs(mSession.Act, vbTutUnit, veTrainType, veTrainTypeVariant, veLearnMode));
		if (vUnitOpt == null) {
			SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
			return false;
		}
		vUnitOpt.mbIsTutUnit = vbTutUnit;
		mSession.SetUnitOpt(vUnitOpt);
		mSession.mStatus.miSelected = vUnitOpt.mAbfs.GroupCount;
		mSession.mStatus.msTopic = vUnitOpt.msTopic;
		mSession.mMusic.Play(mSession, cMusic.nEvent.Train, vUnitOpt.meTrainType);
		SetMenuStep(nMenuStep.S5_Train, false);
		return true;
	}

	/// <summary>
	/// Each training type has its form: connect (also viewing and multiple choice), memo and the
	/// puzzles have their own, all others share the training form.
	/// </summary>
	private void ShowTrainForm(bool vbContinueUnit) {
		if (mSession.UnitOpt == null) {
			SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
			return;
		}
		switch (mSession.UnitOpt.meTrainType) {
			case gM.nTT.View:
			case gM.nTT.MChoice:
			case gM.nTT.Connect:	mSession.W.ShowWConnect(new uConnect.cShowArgs(this, vbContinueUnit)); break;
			case gM.nTT.Memo:		mSession.W.ShowWMemo(new Training.Memo.uMemo.cShowArgs(this, vbContinueUnit)); break;
			case gM.nTT.Cross:
			case gM.nTT.Search:		mSession.W.ShowWCrossword(new Training.Puzzle.uCrossword.cShowArgs(this, vbContinueUnit)); break;
			default:				mSession.W.ShowWTraining(new uTraining.cShowArgs(this, vbContinueUnit)); break;
		}
	}

	/// <summary>
	/// Goes to a step of a branch. A running unit or the editor ends first and hands on to it.
	/// </summary>
	private void JumpTo(nBranch veBranch, nMenuStep veMenuStep) {
		mNextAction.SetNavigate(veBranch, veMenuStep);
		if (ChildFormIsTrainFormOrEdit) {
			mW.CancelAndContinue(mNextAction);
			return;
		}
		mNextAction.Clear();
		meBranch = veBranch;
		// Going back to the languages releases the open file.
		if (veMenuStep <= nMenuStep.S2_SelectFile) {
			mSession.SaveVFOptAndDispose();
		}
		SetMenuStep(veMenuStep, veMenuStep);
	}

	public bool CanUserJumpToActivity {
		get { return meMenuStep > nMenuStep.S0_Login && !(meBranch == nBranch.Activity && meChildForm == cForms.nForm.Activity); }
	}

	public bool CanUserJumpToLanguageSelection {
		get { return meMenuStep > nMenuStep.S1_SelectLang; }
	}

	public bool CanUserJumpToVFSelection {
		get { return meMenuStep > nMenuStep.S2_SelectFile; }
	}

	public bool CanUserJumpToTrainTypeSelection {
		get { return meMenuStep == nMenuStep.S5_Train; }
	}

	public void TsbLang() {
		if (CanUserJumpToLanguageSelection) {
			JumpTo(nBranch.TocFilterTutUnit, nMenuStep.S1_SelectLang);
		}
	}

	public void TsbFile() {
		if (CanUserJumpToVFSelection) {
			JumpTo(nBranch.TocFilterTutUnit, nMenuStep.S2_SelectFile);
		}
	}

	public void TsbTrainType() {
		if (CanUserJumpToTrainTypeSelection) {
			JumpTo(meBranch, nMenuStep.S4_ConfigUnit);
		}
	}

	/// <summary>
	/// The training type chosen in the V7 list starts a unit of it.
	/// </summary>
	public bool TrainTypeClicked(gM.nTT veTT, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode, bool vbTutUnit) {
		return StartUnit(veTT, veTrainTypeVariant, veLearnMode, vbTutUnit);
	}

	public void EditTypeClicked(gM.nEditType veEditType) {
		switch (veEditType) {
			case gM.nEditType.Edit:			MmuEditVoc(); break;
			case gM.nEditType.Dict:			ShowDictionary(true); break;
			case gM.nEditType.TextFile:		MmuImportTextFile(); break;
			case gM.nEditType.Media:		MmuEditMedia(); break;
			case gM.nEditType.FileInfo:		MmuFileInfo(); break;
			case gM.nEditType.Style:		MmuEditStyle(); break;
			case gM.nEditType.WikiUpload:	mSession.W.ShowWWikiUpload(new Online.Wiki.uWikiUpload.cShowArgs(mSession.Act, false)); break;
			default:						gM.UnexpectedCase(""); break;
		}
	}

	/// <summary>
	/// Rebuilds the file list of the folder shown now.
	/// </summary>
	public void RefreshFileToc() {
		// A single folder is entered at once, so its files show (the list does not highlight it).
		mSession.RefreshDir(mW.MmuImportWebEnabled, mW.MmuFileNewEnabled, true);
		msFileTocFolder = mSession.Dir.CurFolder;
		if (gM.Skin.V7) {
			mW.RefreshDirToc();
		} else {
			// As uFilterV7.RefreshDirToc2, with the folders.
			mFileToc.Visible = false;
			mFileToc.Init(mSession, mFileTocStyles, false, true, false);
			mFileToc.Create(mSession.Dir, true);
			mFileToc.CalcDirPos();
			mFileToc.IsMade = true;
			mW.PicFileTocVisible = true;
			PicFileToc_Layout();
		}
	}

	/// <summary>
	/// Reads the tutorial reminders of the user again; the blink timer runs only while there are
	/// any.
	/// </summary>
	public void RefreshTutBlink() {
		if (mSession.mUser == null) {
			return;
		}
		mSession.mTutor.CheckCalendar(mSession.mUser.msDiryTrain, mSession.mUser.msName, mSession.mWinOpt, mUI);
		mW.TmrBlinkEnabled = mSession.mTutor.mBlinks.Count > 0;
		mW.InvalidateFileTocPic();
	}

	public void HapiIInitAndCalibrate(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt) {
		gM.mHapi.InitAndCalibrate(mSession, vUnitOpt.msHapiInitSum, vTrainOpt, mW.LblStatusSetText, "", mW.FrmRefresh);
	}

	/// <summary>
	/// The language of the user interface changed: the window calls this first to hand on the new
	/// texts, and again with the mode once its own texts are set, so the symbols' tooltips follow.
	/// </summary>
	public void UIChanged2() {
		mUI = mSession.mUI;
	}

	public void UIChanged2(cUI.nResolveMode veMode) {
		mUI = mSession.mUI;
		UserLevel = UserLevel;
		RefreshCmdGenFullScreen();
		RefreshCmdGenTrazFullScreen();
	}

	#endregion ----> MenuStep

	#region ----> Menu / Symbols

	public bool GenKeyPress(char vaKeyChar, bool vbOnlyEsc = false) {
		// Enter prefers Continue, then OK, then Print, and clicks only the first one that is
		// clickable. With vbOnlyEsc set, Enter is not consumed.
		if (vaKeyChar == '\r') {	// value is constant regardless of keyboard
			if (vbOnlyEsc) { return false;
			} else if (mW.CmdGenIsClickable(cFrame.nGen.Cont))	{CmdGenOrMmuGenSymbol_Click(cFrame.nGen.Cont);	return true;
			} else if (mW.CmdGenIsClickable(cFrame.nGen.OK))	{CmdGenOrMmuGenSymbol_Click(cFrame.nGen.OK);	return true;
			} else if (mW.CmdGenIsClickable(cFrame.nGen.Print))	{CmdGenOrMmuGenSymbol_Click(cFrame.nGen.Print);	return true; }
		} else if (vaKeyChar == (char)gM.nAsciiCode.Escape) { // value is constant regardless of keyboard, but other keys may provide same char
			if (gM.Skin.V7) {
				// V7 uses the toolbar Back action. Older skins use the Back command button.
				if (mW.TsbBackIsClickable)	{ActionButton(cFrame.nAction.Back); return true;
				}
			} else {
				if (mW.CmdGenIsClickable(cFrame.nGen.Back))	{CmdGenOrMmuGenSymbol_Click(cFrame.nGen.Back); return true;
				}
			}
		}
		return false;
	}

	#region --------> FullScreen

	public bool FullScreen {
		get {return mbFullScreen;}
		set {
			mbFullScreen = value;
			RefreshCmdGenFullScreen();
		}
	}

	private bool TrazFullScreen {
		get {return mSession.mTrainOpt.mbTrazMaximize;}
		set {
			mSession.mTrainOpt.mbTrazMaximize = value;
			// The choice is saved to the personal options right away, so it survives a restart.
			mSession.mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
			RefreshCmdGenTrazFullScreen();
		}
	}

	public void RefreshCmdGenFullScreen() {
		Vok.Core.UI.cImageButtonUI vImageButton = mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameFullScreen);
		if (mbFullScreen) {
			// State 0 shows the shrink symbol while full screen, state 1 the enlarge symbol.
			vImageButton.State = 0;
			vImageButton.ToolTip = mUI.Res(1887, "Arbeitsfläche verkleinern");
		} else {
			vImageButton.State = 1;
			vImageButton.ToolTip = mUI.Res(1888, "Arbeitsfläche vergrößern");
		}
	}

	public void RefreshCmdGenTrazFullScreen() {
		cImageButtonUI vSmb = mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameTrazFullScreen);
		if (mSession.mTrainOpt.mbTrazMaximize) {
			vSmb.State = 0;
			vSmb.ToolTip = mUI.Res(9310, "Spielfeld neben anderen Steuerelementen anordnen");
		} else {
			vSmb.State = 1;
			vSmb.ToolTip = mUI.Res(9311, "Spielfeld maximieren");
		}
	}

	#endregion --------> FullScreen


	public cShow.nLevel UserLevel {
		get {
			// Without a user the highest level, L3, is reported.
			return mSession.mUser == null? cShow.nLevel.L3 : mSession.mUser.meProgramLevel;
		}
		set {
			// Clamped to 0..3, so for example 5 becomes 3 and -1 becomes 0. The default branch
			// cannot be reached after this.
			int viLevel = gV.MinMaxInt((int)value, 0, 3);

			string vsToolTip = "";
			switch (viLevel) {
				case 0:	vsToolTip = mUI.Res(8363, "Basis-Modus: nichts einstellen -> sofort lernen -> ab ins Gedächtnis!"); break;
				case 1:	vsToolTip = mUI.Res(7448, "Einsteigermodus: nur die wichtigsten Funktionen sind sichtbar"); break;
				case 2:	vsToolTip = mUI.Res(7449, "Normalmodus: die gebräuchlichen Funktionen sind sichtbar"); break;
				case 3:	vsToolTip = mUI.Res(7450, "Expertenmodus: alle Funktionen sind sichtbar"); break;
				default: gM.UnexpectedCase(""); break;
			}
			// The menus that mW.LevelChanged shows follow the level from here on.
			mSession.mShow.SetLevel(gM.mAccess, (cShow.nLevel)viLevel, gM.mUrlConfig);
			mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameUserLevel).SetStateAndToolTip(viLevel, vsToolTip);
			mW.UserLevel2 = viLevel;
		}
	}

	#endregion ----> Menu / Symbols

	#region ----> PicTrain Ipa + HideText

	private void SetTextAndIpaVisibility(cUnitOpt vUnitOpt) {
		SetShowIpaQU(vUnitOpt, vUnitOpt.mbShowIpaQU);
		SetShowIpaAN(vUnitOpt, vUnitOpt.mbShowIpaAN);
		SetHideTextQU(vUnitOpt, vUnitOpt.mbHideTextQU);
		SetHideTextAN(vUnitOpt, vUnitOpt.mbHideTextAN);
	}

	#region

	private bool GetShowIpaQU(cUnitOpt vUnitOpt) {
		return vUnitOpt.mbShowIpaQU;
	}

	private void SetShowIpaQU(cUnitOpt vUnitOpt, bool vbValue) {
		vUnitOpt.mbShowIpaQU = vbValue;
		mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameIpaQU).State = (vbValue? 1 : 0);
	}

	private bool GetShowIpaAN(cUnitOpt vUnitOpt) {
		return vUnitOpt.mbShowIpaAN;
	}

	private void SetShowIpaAN(cUnitOpt vUnitOpt, bool vbValue) {
		vUnitOpt.mbShowIpaAN = vbValue;
		mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameIpaAN).State = (vbValue? 1 : 0);
	}

	private bool GetHideTextQU(cUnitOpt vUnitOpt) {
		return vUnitOpt.mbHideTextQU;
	}

	private void SetHideTextQU(cUnitOpt vUnitOpt, bool vbValue) {
		vUnitOpt.mbHideTextQU = vbValue;
		// The state is inverted against the flag: hidden text shows state 0, visible text state 1.
		// The IPA symbols above use the flag directly.
		mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameTextQU).State = (vbValue? 0 : 1);
	}

	private bool GetHideTextAN(cUnitOpt vUnitOpt) {
		return vUnitOpt.mbHideTextAN;
	}

	private void SetHideTextAN(cUnitOpt vUnitOpt, bool vbValue) {
		vUnitOpt.mbHideTextAN = vbValue;
		mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameTextAN).State = (vbValue? 0 : 1);
	}

	#endregion


	public void BookVocIDChanged() {

		int viBookVocId = mSession.BookVocID;
		// Zero or a negative value means no bookmark, and the symbol is hidden.
		if (viBookVocId <= 0) {
			mW.HideSymbol(Vok.Core.UI.cImageButtonUI.nType.FrameBookmark);

		} else {
			cVoc vVocBook = mSession.ActVF == null ? null : mSession.ActVF.VocOfID(viBookVocId);
			gM.AssertTrue(vVocBook != null);
			// When the entry cannot be found, the raw ID is shown instead of the sort number.
			int viBaseSort = vVocBook == null ? viBookVocId : vVocBook.BaseSort1;
			cImageButtonUI vImageButton = mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameBookmark);
			cFilterSort vFilterSort = mSession.Act.mFilterSorts.ItemOfVocID(viBookVocId);
			if (vFilterSort != null && vFilterSort.Bookmark) {
				vImageButton.State = 1;
				vImageButton.ToolTip = gV.Tx(mUI.Res(10432, "Lesezeichen für V+eintrag ~1 ~2 gesetzt (Klick oder 'Strg + Minustaste' = löschen)"), mSession.mUI.msBaseSortCaptDot, gV.CultStr(viBaseSort));
			} else {
				vImageButton.State = 0;
				vImageButton.ToolTip = gV.Tx(mUI.Res(10433, "Lesezeichen für V+eintrag ~1 ~2 (Klick oder 'Strg + Plustaste' = setzen)"), mSession.mUI.msBaseSortCaptDot, gV.CultStr(viBaseSort));
			}
			mW.ShowSymbol(Vok.Core.UI.cImageButtonUI.nType.FrameBookmark);
		}
	}

	public void CorrectVocIDChanged() {

		int viVocIDCorrect = mSession.CorrectVocID;

		// The correct symbol is only visible while training and not in the editor. Its tooltip is
		// updated in either case.
		if (meMenuStep == nMenuStep.S5_Train && meChildForm != cForms.nForm.Edit) {
			mW.ShowSymbol(Vok.Core.UI.cImageButtonUI.nType.FrameCorrect);

		} else {
			mW.HideSymbol(Vok.Core.UI.cImageButtonUI.nType.FrameCorrect);
		}
		if (viVocIDCorrect > 0) {
			cVoc vVoc = (mSession.ActVF == null ? null : mSession.ActVF.VocOfID(viVocIDCorrect));
			gM.AssertTrue(vVoc != null);
			int viBaseSort = vVoc == null ? viVocIDCorrect : vVoc.BaseSort1;
			mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameCorrect).ToolTip = gV.Tx(mUI.Res(9998, "V+eintrag ~1 ~2 bearbeiten / korrigieren"), mSession.mUI.msBaseSortCaptDot, gV.CultStr(viBaseSort));
		}

		if (viVocIDCorrect <= 0) {
			mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameCorrect).ToolTip = mUI.Res(8144, "V+einträge bearbeiten / korrigieren");
		}
	}

	public void ActChanged() {
		// Correct and edit are only enabled for a loaded file outside the install location, so
		// installed files cannot be changed from here.
		bool vbInstallLocation = mSession.ActVF != null && mSession.Act.meLocation != cFile.nLocation.Installed;
		mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameCorrect).Enabled = vbInstallLocation;
		mW.Symbol(Vok.Core.UI.cImageButtonUI.nType.FrameEdit).Enabled = vbInstallLocation;
	}

	#region

	private bool NoFileOrVocs() {
		try {
			if (mSession.Act == null) {
				mUI.MsgBoxWithProgramTitle(mUI.Res(1898, "Bitte öffnen Sie zuerst eine V+datei!"));
				return true;

			} else if (mSession.Act.mVF.VocCount <= 0) {
				mUI.MsgBoxWithProgramTitle(mUI.Res(1899, "Diese V+datei enthält noch keine V+einträge!"));
				return true;

			} else {
				return false;
			}
		} catch {
			mUI.MsgBoxWithProgramTitle(mUI.Res(1900, "Diese V+datei enthält noch keine V+einträge!"));
			return true;
		}
	}
	#endregion

	#endregion ----> PicTrain Ipa + HideText

	#region ----> PicHelp

	public void RefreshHelpOnVF() {
		if (mSession.Act == null) {
			mW.HelpOnFileRefresh2(null, null);
		} else {
			mW.HelpOnFileRefresh2(mSession.Act, mSession.Act.mVF);
		}
	}

	#endregion ----> PicHelp

	#region ----> PicTools

	public void MmuToolsSaveVFList() {
		if (gV.Confirm()) {
			return;
		}

		StringBuilder vsb = new StringBuilder();
		string vsFrmText = mW.FrmText;

		// Recycle / don't gettext again!
		vsb.AppendLine(cUI.NoRes("Liste der Vokabeldateien"));
		vsb.AppendLine(gV.Tx(cUI.NoRes("Erstellt am ~1, ~2 Uhr"), System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToShortTimeString()));
		vsb.AppendLine();
		vsb.AppendLine(Tools.cZFrame.SaveVFList(cUI.NoRes("Installiert"), gM.mInstallInfo.DiryInstalled(cFile.nFolder.Voc), true, mSession.mUser, mSession.mUI, FrmSetText));
		vsb.AppendLine(Tools.cZFrame.SaveVFList(cUI.NoRes("Öffentlich"), gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc), false, mSession.mUser, mSession.mUI, FrmSetText));
		vsb.AppendLine(Tools.cZFrame.SaveVFList(cUI.NoRes("Persönlich"), mSession.mUser.Diry(cFile.nFolder.Voc), false, mSession.mUser, mSession.mUI, FrmSetText));
		// SaveVFList writes progress into the window title through FrmSetText. The saved title is
		// restored afterwards.
		ShowTitle(vsFrmText);
		gM.OS.ClipboardSetText(vsb.ToString());
		mUI.MsgBoxWithProgramTitle(cUI.NoRes("Ergebnis siehe Zwischenablage!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
	}


	public void PicFileToc_Layout() {
		if (mFileToc != null && mFileToc.IsMade) {
			mFileToc.Visible = true;
			mFileToc.RefreshVscDirToc("");
			mW.InvalidateFileTocPic();
		}
	}

	public void PicFileToc_MouseDown(int viX, int viY, bool vbButtonLeft, bool vbButtonRight, int vjScreenX, int vjScreenY) {
		cDirItem vItem = (mFileToc == null) ? null : mFileToc.DirTocItem(viX, viY);
		// Clicks outside any list item are ignored.
		if (vItem == null) {
			return;
		}

		bool vbNewFileAndFolderAllowed;
		// New file, new folder and context menus are only allowed where no training or editor is
		// open. Elsewhere they give an error sound.
		switch (this.meChildForm) {
		case cForms.nForm.None : case cForms.nForm.Filter_Normal : case cForms.nForm.Title     :    case cForms.nForm.TutUnit :
			vbNewFileAndFolderAllowed = true;
			break;
		default:
			vbNewFileAndFolderAllowed = false;
			break;
		}

		if (vItem is cDirFolder) {
			cDirFolder vFolder = (cDirFolder)vItem;
			if (vFolder.IsNewFolderButton) {
				if (!vbNewFileAndFolderAllowed) {
					gM.AudioVideo.PlayErrorSound(mSession); return;
				}
				mFileToc.MouseLeave();
				AddLangFolder();

			} else if (vFolder.IsDownloadButton) {
				if (!vbNewFileAndFolderAllowed) {
					gM.AudioVideo.PlayErrorSound(mSession); return;
				}
				mFileToc.MouseLeave();
				if (mW.MmuImportWebEnabled) {
					MmuImportWeb();
				}

			} else if (vbButtonLeft) {
				string vsCurFolder = mSession.Dir.CurFolder;
				switch (meChildForm) {
					case cForms.nForm.None: case cForms.nForm.Title:
						break;
					case cForms.nForm.Filter_Normal: case cForms.nForm.TutUnit:
						// Leaving the filter or tutorial through the folder list saves and closes
						// the open file first.
						mSession.SaveVFOptAndDispose(); // added 23.1.2017 for V7
						break;
					default:
						gM.AudioVideo.PlayErrorSound(mSession);
						return;
				}

				// A click on the folder that is already open closes it: the folder is cleared, the
				// file released, and the user returns to language selection.
				if (vFolder.Folder == vsCurFolder) {
					mSession.Dir.CurFolder = "";
					mSession.ShowStatus();
					mSession.DisposeAct();
					SetMenuStep(nMenuStep.S1_SelectLang); // refresh file toc
				} else {
					mSession.Dir.CurFolder = vFolder.Folder;
					mSession.ShowStatus();
					SetMenuStep(nMenuStep.S2_SelectFile, false);
				}

			} else if (vbButtonRight) {
				if (!vbNewFileAndFolderAllowed) {
					gM.AudioVideo.PlayErrorSound(mSession); return;
				}
				// The menu opens half a row below the click point. Folders use the row height of
				// level 0, files that of level 1.
				OpenLangFolderContextMenu(vFolder, vjScreenX, vjScreenY + mFileTocStyles.mLevels[0].miHeight / 2);
			}
		} else {
			cDirFile vFile = (cDirFile)vItem;
			if (vFile.IsFileNew) {
				if (!vbNewFileAndFolderAllowed) {
					gM.AudioVideo.PlayErrorSound(mSession); return;
				}
				mFileToc.MouseLeave();
				MmuFileNew();

			} else if (vbButtonLeft) {
				if (PicFileAllowsVFileLoad) {
					VFileLoad(vFile);
				}

			} else if (vbButtonRight) {
				if (!vbNewFileAndFolderAllowed) {
					gM.AudioVideo.PlayErrorSound(mSession); return;
				}
				OpenVFContextMenu(vFile, vjScreenX, vjScreenY + mFileTocStyles.mLevels[1].miHeight / 2, this.mUI);
			}
		}
	}

	public void PicFileToc_MouseEnter() {

		// Focus is only moved while the step is chapter selection or earlier and the window
		// already holds focus, so other applications never lose focus.
		if (meMenuStep <= nMenuStep.S3_SelectChapter && mW.FrmContainsFocus) {
			mW.FocusVscFileToc();
		}
	}

	public void PicFileToc_MouseLeave() {

		// Focus goes back to the active child control only if one exists.
		if (meMenuStep <= nMenuStep.S3_SelectChapter && mW.FrmContainsFocus && mW.HasActiveChildControl) {
			mW.FocusActiveChildControl();
		}
	}

	#endregion ----> PicTools

	#endregion --> Menu and Hotspost and Symbols

	#endregion Frame Methods
	}
}
