using System;
using System.Text;
using Vok.Core.Access;
using Vok.Core.Frame;
using Vok.Core.Med.Play;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Frame {
	public partial class uFrame : IuSessionFrame, IuV7Frame, IuFilterFrame, IuTrainFrame, IuEditFrame {

	#region Constructor

	#endregion Constructor

	#region Frame Events

	#region --> Access

	#endregion --> Access

	#region --> Forms

	#endregion --> Forms

	#region --> Menu and Hotspost and Symbols

	#endregion --> Menu and Hotspost and Symbols

	#region --> StaticPics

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
