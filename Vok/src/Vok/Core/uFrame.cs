/*
 * Menu commands of the main frame: importing files from older program versions, adopting a
 * current-format file into the folder tree, opening the editors, exiting, starting output tasks
 * and tutorials, continuing saved training units, and a timer tick that makes folders and files
 * blink. Most commands work on the active file in mSession.Act and show a modal window through
 * mSession.W. After that window returns, they move the frame's menu state with SetMenuStep, often
 * to a lower step when something fails or is cancelled. The adopt command checks a file by loading
 * a temporary copy, then moves that copy into place, reloads it, saves it and records it in the
 * user's history. The blink tick reads the tutor's blink list and the shared counter
 * miIBlinkState, and the frame's meMenuStep, meBranch and meChildForm guide several of these
 * commands.
 */
using System;
using Vok.Core.VF;
using Vok.Core.Med;
using Vok.Core.User;
using Vok.Core.Med.Play;
using Vok.Core.Training;
using Vok.Core.Tutorial;
using Vok.Core.Editing;
using Vok.Core.VEntry.Sty;
using System.Windows.Forms;

namespace Vok.Core
{
namespace Frame
{
	public partial class uFrame : IuSessionFrame, IuV7Frame, IuFilterFrame, IuTrainFrame, IuEditFrame
	{
		/// <summary>
		/// Closes the active file after asking, saves the user, then opens the converter window for
		/// the source version. V4, V5 and V6 share one converter, which receives the version as an
		/// argument.
		/// </summary>
		public void MmuImport(gM.nVersion veVSource)
		{
			// If the user refuses to close, the command stops here: the user is not saved and the
			// menu state stays as it is.
			if (!FileWasClosed())
			{
				return;
			}
			SaveUser();
			gM.OS.CursorSetHourglass();
			switch (veVSource)
			{
				case gM.nVersion.V1:
					mSession.W.ShowWConvertVT1(new Upgrade.uConvertVT1.cShowArgs(true));
					break;
				case gM.nVersion.V2:
					mSession.W.ShowWConvertVT2(new Upgrade.uConvertVT2.cShowArgs(true));
					break;
				case gM.nVersion.V3:
					mSession.W.ShowWConvertVT3(new Upgrade.uConvertVT3.cShowArgs(true));
					break;
				case gM.nVersion.V4:
				case gM.nVersion.V5:
				case gM.nVersion.V6:
					mSession.W.ShowWConvertVT4(new Upgrade.uConvertVT4.cShowArgs(veVSource, true));
					break;
				default:
					// Any other version only reports an unexpected case and shows no window, but
					// the menu step below is still set.
					gM.UnexpectedCase("");
					break;
			}
			SetMenuStep(nMenuStep.S0_Login, nMenuStep.S2_SelectFile);
		}

		/// <summary>
		/// Returns true when no file is open, or when the user answers Yes and MmuClose has run. No
		/// and Cancel both return false and leave the file open.
		/// </summary>
		private bool FileWasClosed()
		{
			if (mSession.Act==null)
			{
				return true;
			}
			if (mUI.MsgBoxWithProgramTitle(mUI.Res(1857, "V+datei schließen?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
			{
				return false;
			}
			MmuClose();
			return true;
		}

		public void MmuAdopt()
		{
			try
			{
				if (!FileWasClosed())
				{
					return;
				}
				// Default start directory is the first three characters of the local application
				// directory; for a path such as "C:\Prog\..." this gives the drive root "C:\".
				string srDiry = gV.SecureLeft(gM.mInstallInfo.AppDiryLocal(), 3);
				// The directory of the last successful adopt is preferred, but only while it still
				// exists.
				if (gV.StrHasContent(msLastAdoptDiry) && gIO.DiryExists(msLastAdoptDiry))
				{
					srDiry = msLastAdoptDiry;
				}
				string srTit = gV.Tx(mUI.Res(7093, "V+datei aus Version ~1 importieren"), new string[] { cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.Version, 1) });
				string srOtherFilter = gV.Tx("~1 (*~2)|*~2|~3 (*.*)|*.*", new string[] { mUI.Res(1841, "V+dateien {{anzeigen}}"), gM.msSUFFIX_VT(gM.nVersion.V6), mUI.Res(1842, "Alle Dateien {{anzeigen}}") });
				var srResult = gM.OS.ShowOpenFileDialog(srTit, srDiry, "", gM.msSUFFIX_VT(gM.nVersion.V6), srOtherFilter, 0, true, true, false);
				if (!srResult.OK)
				{
					SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
					return;
				}
				var sdPth = gIO.SplitPth(srResult.FileName);
				// A chosen name that is empty after the suffix is removed leads back to the menu
				// without any message.
				if (string.IsNullOrEmpty(gM.NoSuffixVTCur(sdPth.msFile)))
				{
					SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
					return;
				}
				// The name is given the current suffix and must exist in that directory; otherwise
				// the user is told which ending is required.
				if (!gIO.FileExists(sdPth.msDiry, gM.WithSuffixVTCur(sdPth.msFile)))
				{
					mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(1843, "V+dateien müssen die Endung ~1 haben!"), new string[] { gM.msSUFFIX_VT(gM.nVersion.V6) }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
					return;
				}
				// From here on msFile holds the base name, which the final success message shows.
				sdPth.msFile = gIO.NoExtension(sdPth.msFile, gM.msSUFFIX_VT(gM.nVersion.V6));
				// Remembered only once the chosen file has passed the checks above.
				msLastAdoptDiry = sdPth.msDiry;
				cVF vf = null;
				bool bOnItsOwn = false;
				var sdOldDOSPth = "";
				// The file is loaded from a temporary copy, not from its original place. The copy
				// is later moved to the destination instead of copying the original a second time.
				var sdTempFilePth = mSession.mUser.NewTempPth(gM.msSUFFIX_VT(gM.nVersion.V6));
				try
				{
					gIO.SecureFileCopy(gIO.PthCombine(sdPth.msDiry, gM.WithSuffixVTCur(sdPth.msFile)), sdTempFilePth);
					vf = gM.Data.CreateVF();
					vf.Load(sdTempFilePth, false, false, mSession.mUser, mUI);
					// Loading the copy proves that the file is readable and yields its folder
					// caption, which becomes the name of the target subfolder.
					sdOldDOSPth = vf.Folder.Caption;
				}
				catch
				{
					// Marks the failure so that the finally block deletes the temporary copy. On
					// success the copy is kept because it is moved below. vf is disposed in both
					// cases, and the finally block also runs after the return below.
					bOnItsOwn = true;
					mUI.MsgBoxWithProgramTitle(mUI.Res(1844, "Fehler{{error}} beim Öffnen der Datei!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
					return;
				}
				finally
				{
					if (vf != null)
					{
						vf.Dispose();
					}
					if (bOnItsOwn)
					{
						gIO.SecureKill(sdTempFilePth);
					}
				}
				//now we know that the V-file is valid -> ask where to save it and with what name
				cFile.nLocation eLoc = cFile.nLocation.Installed;
				string sdDiry;
				string sdFile;
				switch (mSession.W.ShowWSaveAs(new VF.uSaveAs.cShowArgs(mSession.Act, true)))
				{
					case VF.uSaveAs.nResult.Cancel:
						// Cancel leaves without changing the menu step.
						return;
					case VF.uSaveAs.nResult.LocationPersonal:
						eLoc = cFile.nLocation.Personal;
						break;
					case VF.uSaveAs.nResult.LocationCommon:
						eLoc = cFile.nLocation.Common;
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
				// Target directory = the Voc folder of the chosen location + the file's own folder
				// caption, ending with a directory separator.
				sdDiry = gM.mInstallInfo.Diry(eLoc, cFile.nFolder.Voc, mSession.mUser);
				sdDiry = gIO.DiryCombine(sdDiry, sdOldDOSPth);
				sdDiry = gIO.WithDirSep(sdDiry);
				sdFile = gM.NoSuffixVTCur(sdPth.msFile);
				// A file with the same name in the target directory leads to a warning and a save
				// dialog for a new name. The directory chosen there replaces the target, and the
				// folder name is taken from it, so the history entry and the current folder follow
				// the user's choice.
				if (gIO.FileExists(sdDiry, gM.WithSuffixVTCur(sdFile)))
				{
					//display warning message, wait for ok
					string s = gV.Tx(mUI.Res(1845, "Im Verzeichnis ~1 befindet sich bereits eine V+datei mit dem Namen '~2'."), new string[] { sdDiry, gM.WithSuffixVTCur(sdFile) }) + " ";
					s += mUI.Res(1846, "Bitte geben Sie der Datei, die Sie importieren möchten, einen anderen Namen.");
					gM.OS.MsgBox(s, srTit, cOS.MessageBoxIcon.Warning);
					//display file dialog
					string srFilter = gV.Tx("~1 (*~2)|*~2|~3 (*.*)|*.*", new string[] { mUI.Res(1849, "V+dateien {{anzeigen}}"), gM.msSUFFIX_VT(gM.nVersion.V6), mUI.Res(1850, "Alle Dateien {{anzeigen}}") });
					var sr = gM.OS.ShowSaveDialog(mUI.Res(1848, "Neuer Name der Datei"), sdDiry, gM.NoSuffixVTCur(sdFile), gM.msSUFFIX_VT(gM.nVersion.V6), srFilter, 0, true, false, true);
					if (!sr.OK)
					{
						return;
					}
					var ssDest = gIO.SplitPth(sr.FileName);
					if (string.IsNullOrEmpty(gM.NoSuffixVTCur(ssDest.msFile)))
					{
						return;
					}
					sdDiry = ssDest.msDiry;
					sdFile = gM.NoSuffixVTCur(ssDest.msFile);
					sdOldDOSPth = gIO.FolderOfDiry(sdDiry);
				}
				gM.OS.CursorSetHourglass();
				gIO.CreateDiry(sdDiry);
				string sdDestPth = gIO.PthCombine(sdDiry, gM.WithSuffixVTCur(sdFile));
				// A negative result from the move means failure: the menu is reset and nothing is
				// reloaded.
				if (gIO.SecureMoveFile(sdTempFilePth, sdDestPth, false) < 0)
				{
					SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
					return;
				}
				vf = gM.Data.CreateVF();
				// Reloaded from the destination. Any open error is turned into an exception, which
				// the outer catch reports before it resets the menu.
				if (vf.Load(sdDestPth, true, false, mSession.mUser, mUI) != gM.nVFOpenError.None) { throw new ApplicationException(); }
				// Write access is taken only for the in-place save at the destination and is given
				// back right after.
				vf.SetWriteAccess(eLoc, sdDestPth, mUI, true);
				vf.Save(eLoc, sdDestPth, mSession.mUser, mUI, false, false);
				vf.SetReadAccess();
				// The entry count is read before Dispose because the success message needs it.
				int iCount = vf.VocCount;
				vf.Dispose();
				// The history entry uses the location, the folder name and the base name, each
				// without a suffix.
				mSession.AddVFToUserHistory(eLoc, sdOldDOSPth, sdFile);
				gM.OS.CursorSetDefault();
				string s2 = gV.Tx(mUI.Res(10254, "Die V+datei '~1' (~2 V+einträge) wurde erfolgreich in den S+ordner '~3' kopiert."), new string[] { sdPth.msFile, gV.CultStr(iCount, true), sdOldDOSPth });
				gM.OS.MsgBox(s2, srTit, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				// Switches to the folder of the new file and refreshes the directory so that the
				// file shows up in the list.
				mSession.Dir.CurFolder = sdOldDOSPth;
				mSession.DirChanged(false);
				SetMenuStep(nMenuStep.S2_SelectFile, false);
			}
			catch (Exception e)
			{
				gM.ErrorMsgDev(e, "", "");
				SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
			}
		}

		public void MmuEditVoc()
		{
			// Marks the call as coming from the user.
			CallEdit(true);
		}

		/// <summary>
		/// Returns true only when the edit window was opened. It needs an active file and the Edit
		/// feature; the file's edit message, if shown, must be confirmed with OK, where the default
		/// button is Cancel; and write access must be granted.
		/// </summary>
		private bool CallEdit(bool vbClickedByUser)
		{
			if (mSession.Act==null) { return false; }
			if (!mSession.mShow.Edit) { return false; }
			if (mSession.Act.mVF.mbEditMessageVisible && gV.StrHasContent(mSession.Act.mVF.msEditMessage) && mUI.MsgBoxWithProgramTitle(mSession.Act.mVF.msEditMessage, cOS.MessageBoxButtons.OKCancel, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Cancel) { return false; }
			bool bFileWasClosedAndReOpened = false;
			// A wiki file is refreshed from the wiki and the frame redrawn before write access is
			// requested, so editing starts on the refreshed content.
			if (mSession.Act.mVF.IsWikiFile && mSession.mShow.WikiDownload)
			{
				mSession.RefreshActFromWiki(false, true, true);
				mW.FrmRefresh();
			}
			if (mSession.Act.mVF.SetWriteAccess(mSession.Act.meLocation, mSession.Act.Pth, mUI, false) != gM.nVFOpenError.None)
			{
				if (bFileWasClosedAndReOpened && vbClickedByUser)
				{
					ReOpenAct();
				}
				return false;
			}
			gM.OS.CursorSetHourglass();
			mSession.StartEdit(gM.nEditType.Edit);
			mSession.W.ShowWEdit(new Editing.uEdit.cShowArgs(this));
			return true;
		}

		public void MmuEditMedia()
		{
			if (mSession.Act==null) { return; }
			// The selection holds every entry of the active file; with no entries the media editor
			// cannot start.
			var sdSel = new cSelection();
			sdSel.GetFromVF(mSession.Act.mVF, null);
			if (sdSel.IsEmpty)
			{
				mUI.MsgBoxWithProgramTitle(mUI.Res(8293, "Diese Funktion kann erst ausgeführt werden, wenn die V+datei mindestens einen V+eintrag enthält!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return;
			}
			// The media window needs write access. On failure the selection is disposed and the
			// menu state stays as it is.
			if (mSession.Act.mVF.SetWriteAccess(mSession.Act.meLocation, mSession.Act.Pth, mUI, false) != gM.nVFOpenError.None)
			{
				sdSel.Dispose();
				return;
			}
			gM.OS.CursorSetHourglass();
			if (mSession.Act.mVF.mbEnterAuthor)
			{
				mSession.Act.mVF.CreateTableAuthor(mSession.mUser.msName, mSession.mUser.Shortcut, mSession.Act.mOpt);
			}
			// Playback is stopped both before and after the media window so that no audio or video
			// keeps running across it.
			cMedia.StopAudio();
			cMediaForm.StopVideo();
			int iIVoc = 0;
			// Starts at the entry edited last. For example, if miLastVocId is 57 but no entry with
			// that id is in the selection, IndexOfVocID is negative and the window opens at index
			// 0.
			if (mSession.Act.mOpt!=null && mSession.Act.mOpt.mEdit.miLastVocId > 0)
			{
				iIVoc = sdSel.IndexOfVocID(mSession.Act.mOpt.mEdit.miLastVocId);
				if (iIVoc < 0)
				{
					iIVoc = 0;
				}
			}
			mSession.W.ShowWMedia(new Editing.uMedia.cShowArgs(mSession.Act, sdSel, iIVoc, 1, null, gM.nMT.Aud));
			sdSel.Dispose();
			cMedia.StopAudio();
			cMediaForm.StopVideo();
			// After the window closes, the options are saved, then the file (when write access is
			// still held), and then the file goes back to read access.
			mSession.Act.SaveVFOpt(mUI, true);
			if (mSession.Act.mVF.HasWriteAccess)
			{
				mSession.Act.SaveVF(mUI, false);
			}
			else
			{
				gM.UnexpectedCase("");
			}
			// If read access cannot be restored, the menu drops back to file selection.
			if (mSession.Act.mVF.SetReadAccess() != gM.nVFOpenError.None)
			{
				SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
				return;
			}
			// In the V7 skin with the edit-type child form active, the menu step is left to that
			// form.
			if (gM.Skin.V7 && meChildForm == cForms.nForm.EditType)
			{
				return;
			}
			SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
		}

		public void MmuExit()
		{
			try
			{
				// While a training or edit child form is open, Exit only cancels that child and
				// does not end the program.
				if (ChildFormIsTrainFormOrEdit)
				{
					mW.CancelChild(true);
					return;
				}
				//save VF
				if (mSession.Act != null)
				{
					// Saved only with write access; options are saved and the active file disposed
					// in any case.
					if (mSession.Act.mVF.HasWriteAccess)
					{
						mSession.Act.SaveVF(mUI, false);
					}
					mSession.SaveVFOptAndDispose();
				}
				if (mSession.mUser != null)
				{
					// Logout time, user save and licence logout happen only for a user with a
					// shortcut.
					if (gV.StrHasContent(mSession.mUser.Shortcut))
					{
						mSession.mUser.mtLastLogout = DateTime.Now;
						SaveUser();
						gM.mLicence.LogoutAll(mSession.mUser.miID, mUI);
					}
				}
				mSession.mMusic.Play(mSession, cMusic.nEvent.Logout, gM.nTT.None);
				cMedia.StopAudio();
				cMediaForm.StopVideo();
				mSession.mMusic.Play(mSession, cMusic.nEvent.Logout, gM.nTT.None);
				// Media collections and temporary files are released before the HAPI deinit.
				gM.mMediaCollManager.CloseAll(mUI);
				gM.mMediaCollManagerMusic.CloseAll(mUI);
				if (mSession.mUser != null)
				{
					mSession.mUser.KillTempFiles();
				}
				gM.mInstallInfo.KillTempFiles();
				gM.mHapi.Deinit();
			}
			catch (Exception e)
			{
				gM.ErrorMsgDev(e, "", "");
			}
			// Called after the catch, so the window exits even if the cleanup above throws.
			mW.Exit();
		}

		public void MmuFileInfo()
		{
			gM.OS.CursorSetHourglass();
			// Shows the info of the active file; false tells ReturnFromFileInfo that this is an
			// existing file, unlike MmuFileNew.
			var sdResult = mSession.W.ShowWFileInfo(new VF.uFileInfo.cShowArgsExistingFile(mSession.Act));
			ReturnFromFileInfo(sdResult, false);
		}

		public void MmuFileNew()
		{
			MmuClose();
			// A new file is described in the common location and in the current folder, with empty
			// name fields, after the active file has been closed.
			var sdResult = mSession.W.ShowWFileInfo(new VF.uFileInfo.cShowArgsNewFile(cFile.nLocation.Common, mSession.Dir.CurFolder, "", "", ""));
			ReturnFromFileInfo(sdResult, true);
		}

		public void MmuEditStyle()
		{
			// The last argument tells the style window whether the file has user styles.
			mSession.W.ShowWStyle(new uStyle.cShowArgs(mSession.Act, mSession.Act.mVF.StysCommon, mSession.Act.mVF.StysUser, mSession.Act.mVF.StysUser != null));
			if (gM.Skin.V7 && meChildForm == cForms.nForm.EditType)
			{
				return;
			}
			SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
		}

		public void MmuLearn()
		{
			mSession.W.ShowWSys(new Training.Sys.uSys.cShowArgs(gM.nSysType.Learn));
		}

		public void MmuLoad()
		{
			// The chosen file is opened through the normal load, so its licence check and
			// history entry apply as for a click in the file list.
			var sdAct = mSession.W.ShowWVFileSelect(new VF.uVFileSelect.cShowArgs(cUI.NoRes("V+datei öffnen"), mSession.Dir.CurFolder));
			// Returns when no file was chosen. The values are copied out before Dispose because
			// the selection object is released before loading.
			if (sdAct == null) { return; }
			string sdDiry = sdAct.Diry;
			string sdFolder = sdAct.msFolder;
			string sdFileBase = sdAct.FileWithoutSuffix(false);
			cFile.nLocation eLoc = sdAct.meLocation;
			sdAct.Dispose();
			VFileLoad2(sdDiry, sdFolder, sdFileBase, eLoc);
		}

		public void MmuOptions()
		{
			mSession.W.ShowWOptions(new Training.uOptions.cShowArgs(true));
		}

		public void MmuOutput()
		{
			if (gV.Confirm(false))
			{
				gM.UnexpectedCase("");
			}
		}

		public void MmuPrintCards()
		{
			// Each output command differs only in the task type it passes to ShowOutputFrame.
			ShowOutputFrame(cTaskOutput.nType.PrintCard);
		}

		public void MmuPrintList()
		{
			ShowOutputFrame(cTaskOutput.nType.PrintList);
		}

		public void MmuSmartAudio()
		{
			ShowOutputFrame(cTaskOutput.nType.SmartAudio);
		}

		public void MmuSmartMobile()
		{
			ShowOutputFrame(cTaskOutput.nType.SmartMobile);
		}

		public void MmuImportTextFile()
		{
			// A text-file edit session is started before the import frame opens.
			mSession.StartEdit(gM.nEditType.TextFile);
			ShowOutputFrame(cTaskOutput.nType.ImportTextFile);
			if (gM.Skin.V7 && meChildForm == cForms.nForm.EditType)
			{
				return;
			}
			// Without an active tutorial or the normal filter, a file that is still empty after
			// the import leads back to file selection; otherwise the menu moves on to chapter
			// selection.
			if (!mSession.Act.mOpt.mbTutActive && !mSession.mShow.FilterNormal && mSession.Act.mVF.VocCount == 0)
			{
				SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
				return;
			}
			SetMenuStep(nMenuStep.S3_SelectChapter, nMenuStep.S3_SelectChapter);
		}

		public void MmuCompileMedia()
		{
			ShowOutputFrame(cTaskOutput.nType.CompileMedia);
		}

		public void MmuExportTextFile()
		{
			ShowOutputFrame(cTaskOutput.nType.ExportTextFile);
		}

		public void MmuExportVF()
		{
			ShowOutputFrame(cTaskOutput.nType.ExportVF);
		}

		public void MmuInfoFontMap(int vjIndex)
		{
			// Training timers are paused while the font map is shown.
			PauseTrainTimers();
			var sd = mSession.mFontMap.Show(mSession, vjIndex, mSession.mUser);
			// A null entry only plays the error sound and leaves IsShowingFontMap as it is.
			if (sd == null) { gM.AudioVideo.PlayErrorSound(mSession); return; }
			if (sd.meMT == gM.nMT.Pic)
			{
				// The image is loaded from the file path of the entry.
				mSession.W.ShowWMedShow(new Med.Play.uMedShow.cShowArgsImage(System.Drawing.Image.FromFile(sd.msPth), sd.msTitle, true));
			}
			else if (sd.meMT == gM.nMT.Txt)
			{
				mSession.W.ShowWMedShow(new Med.Play.uMedShow.cShowArgsTextFile(sd.msPth, sd.msTitle));
			}
			else
			{
				gM.UnexpectedCase("");
			}
			// Set after any shown entry, including the unexpected-type branch.
			IsShowingFontMap = true;
		}

		public void MmuUserInfo()
		{
			SaveUser();
			mSession.W.ShowWInfoUser(new User.uInfoUser.cShowArgs());
		}

		public void MmuTutNew()
		{
			// This command exists only for the V4 to V6 skins.
			gM.AssertTrue(gM.Skin.V4To6);
			if (NoFileOrVocs())
			{
				return;
			}
			if (mSession.Act.mVF.VocCount < 1)
			{
				string s = mUI.Res(1853, "Zu wenige V+einträge für ein Tutorium!") + "\r\n\r\n";
				s += mUI.Res(1854, "Bitte laden Sie zuerst eine V+datei.");
				mUI.MsgBoxWithProgramTitle(s, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				return;
			}
			StartNewTut();
		}

		/// <summary>
		/// Only one tutorial per file is allowed for a user. The complex start first asks for a
		/// tutorial model, and Cancel ends there. The entry selection then comes from the filter or
		/// from the whole file, depending on skin and filter mode. If the start window returns OK,
		/// the unit window opens; otherwise the menu is reset.
		/// </summary>
		private void StartNewTut()
		{
			try
			{
				cTutModelResult sr;
				cSelection sdSel;
				if (mSession.Act.mOpt.mbTutActive)
				{
					mUI.MsgBoxWithProgramTitle(mUI.Res(1855, "Sie haben bereits ein Tutorium zu dieser V+datei laufen, das Sie mit der Funktion 'Trainieren / Tutorium fortsetzen' fortsetzen können.") + " " + mUI.Res(1856, "Ein weiteres Tutorium können Sie nur unter einem anderen Anwendernamen beginnen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					return;
				}
				gM.OS.CursorSetHourglass();
				sr = null;
				if (mSession.mShow.TutStartComplex)
				{
					sr = mSession.W.ShowWTutModel(new Tutorial.uTutModel.cShowArgs(false, cTutorial.nModel.EndDate));
					if (sr.Cancel)
					{
						return;
					}
				}
				sdSel = new cSelection();
				if (gM.Skin.V7)
				{
					// In V7 the filter form's current settings are applied first, so the selection
					// reflects them.
					if (meChildForm == cForms.nForm.FilterV7)
					{
						mW.MakeSelection(true, false);
					}
					sdSel.GetFromFilter(mSession.Act.mVF, mSession.Act);
				}
				else if (mSession.mShow.FilterNormal)
				{
					mW.MakeSelection(false, false);
					sdSel.GetFromFilter(mSession.Act.mVF, mSession.Act);
				}
				else
				{
					// Without the normal filter, every entry of the file is taken and written back
					// into the filter.
					sdSel.GetFromVF(mSession.Act.mVF, null);
					sdSel.SetToFilter(mSession.Act, false);
				}
				gM.AssertTrue(mSession.mShow.TutStartComplex || mSession.mShow.TutStartSimple);
				if (mSession.mShow.TutStartComplex)
				{
					// sr is not null here: it was set above under the same TutStartComplex
					// condition, and a cancelled result had already returned.
					if (mSession.W.ShowWTutStart(new Tutorial.uTutStart.cShowArgs(mSession.Act, true, sdSel, sr.SelectedModel)) == Tutorial.uTutStart.nResult.OK)
					{
						mSession.W.ShowWTutUnit(new Tutorial.uTutUnit.cShowArgs(this, true));
					}
					else
					{
						if (gM.Skin.V7)
						{
							meBranch = nBranch.Activity;
						}
						SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S4_ConfigUnit);
					}
				}
				else if (mSession.mShow.TutStartSimple)
				{
					if (mSession.W.ShowWTutStartSimple(new Tutorial.uTutStartSimple.cShowArgs(true, sdSel, cTutorial.nModel.EndDate)) == Tutorial.uTutStartSimple.nResult.OK)
					{
						mSession.W.ShowWTutUnit(new Tutorial.uTutUnit.cShowArgs(this, true));
					}
					else
					{
						// A cancelled simple start also saves the options and disposes the active
						// file, which is why the menu drops to file selection.
						mSession.SaveVFOptAndDispose();
						if (gM.Skin.V7)
						{
							meBranch = nBranch.Activity;
						}
						SetMenuStep(nMenuStep.S1_SelectLang, nMenuStep.S2_SelectFile);
					}
				}
			}
			catch (Exception e)
			{
				gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", "");
			}
		}

		public void MmuTutorials()
		{
			mSession.W.ShowWSys(new Training.Sys.uSys.cShowArgs(gM.nSysType.Tut));
		}

		public void MmuTutUnit()
		{
			try
			{
				if (NoFileOrVocs())
				{
					return;
				}
				// A missing active tutorial throws, so the catch below reports it and sets the
				// menu to chapter selection.
				if (!mSession.Act.mOpt.mbTutActive) { throw new ApplicationException(); }
				mSession.Act.mTutorial = new cTutorial(mSession.Act, null);
				mSession.Act.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
				string sdDiry = mSession.mUser.msDiryTrain;
				string sdFile = mSession.Act.mVF.msTrainFile + gM.msSUFFIX_TV(gM.nVersion.V6);
				//(3) unit start
				if (gIO.FileExists(sdDiry, sdFile))
				{
					ContUnitStart(sdDiry, sdFile, true);
				}
				else
				{
					gM.OS.CursorSetHourglass();
					if (meChildForm == cForms.nForm.TutUnit)
					{
						mW.ActivateWTutUnit();
					}
					else
					{
						mSession.W.ShowWTutUnit(new Tutorial.uTutUnit.cShowArgs(this, true));
					}
					EnableMenus(meChildForm);
				}
			}
			catch (Exception e)
			{
				gM.OS.CursorSetDefault();
				gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, e, "", "");
				SetMenuStep(nMenuStep.S3_SelectChapter, false);
			}
		}

		public void MmuUnitContinue()
		{
			string sdDiry;
			string[] sdFiles;
			sdDiry = mSession.mUser.msDiryTrain;
			// Looks for saved units named training name + "_" + anything + TU suffix.
			sdFiles = gIO.SecureGetFiles(sdDiry, mSession.Act.mVF.msTrainFile + "_*"+gM.msSUFFIX_TU(gM.nVersion.V6), false);
			if (sdFiles != null)
			{
				switch (sdFiles.Length)
				{
					// No saved unit, or a null result from the file search, disables the continue
					// command. One unit is continued directly, and several lead to the chooser in
					// ContUnitCheck.
					case 0:
						mW.MmuUnitContinueEnabled = false;
						break;
					case 1:
						ContUnitStart(sdDiry, gIO.FileOf(sdFiles[0]), false);
						break;
					default:
						ContUnitCheck();
						break;
				}
			}
			else
			{
				mW.MmuUnitContinueEnabled = false;
			}
		}

		public void TmrBlink_Tick()
		{
			// Blinking runs only while blink requests exist and the menu is in the range that fits
			// the skin; in the V7 branch the Activity branch also stops it.
			if (mSession.mTutor.mBlinks.Count == 0) { return; }
			if (gM.Skin.V4To6)
			{
				if ((int)meMenuStep < (int)nMenuStep.S1_SelectLang || (int)meMenuStep > (int)nMenuStep.S4_ConfigUnit) { return; }
			}
			else
			{
				if (meBranch == nBranch.Activity || (int)meMenuStep < (int)nMenuStep.S2_SelectFile || (int)meMenuStep > (int)nMenuStep.S3_SelectChapter) { return; }
			}
			// miIBlinkState runs through 0..7. Slow is on when bit 4 is clear (states 0-3), Fast
			// when bit 2 is clear (0,1,4,5), and VeryFast when bit 1 is clear (even states), so
			// the periods are 8, 4 and 2 ticks.
			miIBlinkState = (miIBlinkState + 1) % 8;
			bool bOn = false;
			foreach (cTutorBlink sdBlink in mSession.mTutor.mBlinks)
			{
				// Beyond chapter selection, or with blinking names turned off, items light up
				// steadily instead of flashing.
				if ((int)meMenuStep > (int)nMenuStep.S3_SelectChapter)
				{
					bOn = true;
				}
				else if (!mSession.mWinOpt.mTutUnitOpt.mbShowBlinkingNames)
				{
					bOn = true;
				}
				else
				{
					switch (sdBlink.meIntensity)
					{
						case cTutorBlink.nIntensity.None:
							bOn = true;
							break;
						case cTutorBlink.nIntensity.Slow:
							bOn = (miIBlinkState & 4) == 0;
							break;
						case cTutorBlink.nIntensity.Fast:
							bOn = (miIBlinkState & 2) == 0;
							break;
						case cTutorBlink.nIntensity.VeryFast:
							bOn = (miIBlinkState & 1) == 0;
							break;
						default:
							break;
					}
				}

				//the folder can only blink if no other blink request from the same folder exists with a higher intensity
				bool bAllow = true;
				// Requests before this one block it at equal or higher intensity, and requests
				// after it only at higher intensity, using the enum order of meIntensity. So the
				// first request with the top intensity wins. Example: A Fast, then B Fast in one
				// folder: A is allowed, B is not.
				bool bBoxNowFound = false;
				foreach (cTutorBlink sdOtherBlink in mSession.mTutor.mBlinks)
				{
					if (sdOtherBlink.msFolder == sdBlink.msFolder)
					{
						if (sdOtherBlink == sdBlink)
						{
							bBoxNowFound = true;
						}
						else if (!bBoxNowFound)
						{
							//other blink has not been found yet
							if (sdOtherBlink.meIntensity >= sdBlink.meIntensity)
							{
								//the other blink is more or equal intense -> no folder blinking
								bAllow = false;
								break;
							}
						}
						else
						{
							//other blink has been found before
							if (sdOtherBlink.meIntensity > sdBlink.meIntensity)
							{
								//the other blink is more intense -> no folder blinking
								bAllow = false;
								break;
							}
						}
					}
				}
				//display blinks
				if (bAllow)
				{
					var sdFolder = mSession.Dir.Folder(sdBlink.msFolder);
					if (sdFolder != null)
					{
						sdFolder.Blink = bOn;
					}
				}
				// A file blinks whatever bAllow says, but only when its folder is the current one.
				if (mSession.Dir.CurFolderMatches(sdBlink.msFolder))
				{
					var sdFile = mSession.Dir.FileInCurFolder(sdBlink.msFile);
					if (sdFile != null)
					{
						sdFile.Blink = bOn;
					}
				}
			}
			// One redraw per tick covers all changes.
			mW.InvalidateFileTocPic();
		}

		/// <summary>
		/// Starts a saved unit only after a concrete name is known. When the file check reports a
		/// match for the wildcard pattern, the chooser supplies a name. A name that is empty or
		/// still contains '*' means nothing was chosen, so only the menus are enabled.
		/// </summary>
		private void ContUnitCheck()
		{
			string sdDiry;
			string sdFile;
			if (mSession.Act==null)
			{
				return;
			}
			sdDiry = mSession.mUser.msDiryTrain;
			sdFile = mSession.Act.mVF.msTrainFile + "_*"+gM.msSUFFIX_TU(gM.nVersion.V6);
			if (gIO.FileExists(sdDiry, sdFile))
			{
				sdFile = mSession.W.ShowWContUnit(new Training.uContUnit.cShowArgs(sdDiry, sdFile));
			}
			if (gV.StrHasContent(sdFile) && !gV.StrContains(sdFile, '*'))
			{
				ContUnitStart(sdDiry, sdFile, false);
				return;
			}
			EnableMenus(meChildForm);
		}

		private static void MoveActiveForm()
		{
		}
	}
}
}
