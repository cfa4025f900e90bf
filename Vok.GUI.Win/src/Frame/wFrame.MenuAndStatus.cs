/*
 * Wires the main frame window's menus, context menus, status line and skin images to the session
 * and the frame controller mU, and reports control states through IwFrame properties. A background
 * wiki refresh worker sends progress text into the status label or the window title, and its
 * result goes to mU on completion. MenuEnable is the central step: from the active child form, the
 * menu step and the current file (vAct), it sets menu captions, visibility and enabling, the
 * sidebar tasks and the symbol bars. gM.Skin decides throughout which set of controls is used: the
 * picNav and pnlFrame7 controls for V7, or the classic command buttons, side panels and border
 * images for V4To6. FromWinOpt and ToWinOpt move the same four options between the menu check
 * marks and a cWinOptFrame.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Frame;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.GUI.Win;
using Vok.Core.VEntry;


namespace Vok.GUI.Win.Frame
{
	internal partial class wFrame : Form, IwFrame
	{
		/// <summary>
		/// Events are dropped while the frame is hidden or when they come from any worker other
		/// than mbgwWikiRefreshCpM_DEV. UserState must be a cWikiUploadBgwUserState, otherwise the
		/// cast throws. V4To6 skins show the text in lblStatus, and other skins show it in the
		/// window title.
		/// </summary>
		private void bgwWikiRefreshCpM_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (gV.Confirm(true)) return;
			if (!Visible || sender != mbgwWikiRefreshCpM_DEV) return;
			cWikiUploadBgwUserState oR = (cWikiUploadBgwUserState)e.UserState;
			string s = oR.Text;
			if (gM.Skin.V4To6)
				lblStatus.Text = s;
			else
				Text = s;
		}

		/// <summary>
		/// Uses the same guards as the progress handler. The result is handed to mU before
		/// mWikiRefreshCpM is disposed, and e.Result must be a cWikiRefreshCpMResult.
		/// </summary>
		private void bgwWikiRefreshCpM_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (gV.Confirm(true)) return;
			if (!Visible || sender != mbgwWikiRefreshCpM_DEV) return;
			Cursor = Cursors.Default;
			mU.BgwWikiRefreshCpM_RunWorkerCompleted((cWikiRefreshCpMResult)e.Result);
			mWikiRefreshCpM.Dispose();
		}

		private void mmuImportExtract_Click(object sender, EventArgs e)
		{
			mU.MmuImportExtract();
		}

		private void mmuEditGrammarInfo_Click(object sender, EventArgs e)
		{
			mU.MmuEditGrammarInfo();
		}

		#region -------- Dialog handling: frame & menue & tasks buttons

		/// <summary>
		/// Each border picture's paint event forwards the bounds of its containing panel, not of
		/// the picture itself, to InvalidateCmdGen.
		/// </summary>
		private void picFrameS_Paint(object sender, PaintEventArgs e)
		{
			InvalidateCmdGen(pnlFrameS.Bounds);
		}

		private void picFrameSE_Paint(object sender, PaintEventArgs e)
		{
			InvalidateCmdGen(pnlFrameSE.Bounds);
		}

		private void picFrameSW_Paint(object sender, PaintEventArgs e)
		{
			InvalidateCmdGen(pnlFrameSW.Bounds);
		}

		/// <summary>
		/// This mirrors ToWinOpt field for field. The menu check marks themselves hold three of the
		/// options, so a round trip through both methods keeps all four.
		/// </summary>
		public void FromWinOpt(cWinOptFrame vOpt)
		{
			mU.FullScreen = vOpt.mbMdiFullScreen;
			mmuSettingsNewCont.Checked = vOpt.mbMdiNewCont;
			mmuSettingsStatus.Checked = vOpt.mbMdiStatusShow;
			mmuSettingsUpgradeToV7.Checked = vOpt.mbMdiUpgradeToV7Show;
		}

		public void ToWinOpt(cWinOptFrame vOpt)
		{
			vOpt.mbMdiFullScreen = mU.FullScreen;
			vOpt.mbMdiNewCont = mmuSettingsNewCont.Checked;
			vOpt.mbMdiStatusShow = mmuSettingsStatus.Checked;
			vOpt.mbMdiUpgradeToV7Show = mmuSettingsUpgradeToV7.Checked;
		}

		public string LblStatusText
		{
			get { return lblStatus.Text; }
		}

		/// <summary>
		/// Refresh repaints the label synchronously, so the new text appears even before the
		/// message loop runs again.
		/// </summary>
		public void LblStatusSetText(string vsText, bool vbRefresh = false)
		{
			lblStatus.Text = vsText;
			if (vbRefresh) lblStatus.Refresh();
		}

		public void FormSetText_DEV(string vsText, bool vbRefresh = false)
		{
			Text = vsText;
		}

		internal void HideForm()
		{
			mSession.W.FormHide(this, cForms.nForm.Frame, false);
		}

		/// <summary>
		/// FrmSuspendLayout and FrmResumeLayout must be called in pairs; pending layout only
		/// happens on ResumeLayout.
		/// </summary>
		public void FrmSuspendLayout()
		{
			SuspendLayout();
		}

		public void FrmResumeLayout()
		{
			ResumeLayout();
		}

		public void FrmRefresh()
		{
			Refresh();
		}

		/// <summary>
		/// Under V7, six generic commands map to picNav controls. Any other value, and every value
		/// under other skins, indexes cmdGen by the enum's integer value, so the array order must
		/// match the enum. Example: Print under V7 checks picNavPrint, but under V4 it checks
		/// cmdGen[(int)Print].
		/// </summary>
		public bool CmdGenIsClickable(cFrame.nGen veGen)
		{
			if (gM.Skin.V7) 
			{
				switch (veGen) {

				case cFrame.nGen.Print: return gF.IsClickable(picNavPrint);
				case cFrame.nGen.Pause: return gF.IsClickable(picNavPause);
				case cFrame.nGen.TextQU: return gF.IsClickable(picNavTextQU);
				case cFrame.nGen.TextAN: return gF.IsClickable(picNavTextAN);

				case cFrame.nGen.IpaQU: return gF.IsClickable(picNavIpaQU);
				case cFrame.nGen.IpaAN: return gF.IsClickable(picNavIpaAN);
				}
			}
			return gF.IsClickable(cmdGen[(int)veGen]);
		}

		public bool TsbBackIsClickable
		{
			// The back button counts as clickable only when it is both visible and enabled.
			get { return tsbBack.Visible && tsbBack.Enabled; }
		}

		public bool MmuFileNewEnabled
		{
			get { return mmuFileNew.Enabled; }
		}

		public bool MmuImportWebEnabled
		{
			get { return mmuImportWeb.Enabled; }
		}

		public bool MmuEditVocEnabled
		{
			get { return mmuEditVoc.Enabled; }
		}

		public bool MmuImportPremiumEnabled
		{
			get { return mmuImportPremium.Enabled; }
		}

		public bool MmuImportTextFileEnabled
		{
			get { return mmuImportTextFile.Enabled; }
		}

		public bool CmdDictIsClickable
		{
			get {
				// V7 checks the navigation picture, and other skins check the classic button.
				// CmdEditIsClickable has no V7 branch.
				if (gM.Skin.V7)	return gF.IsClickable(picNavDictionary);
				return gF.IsClickable(cmdDict);
			}
		}

		public bool CmdEditIsClickable
		{
			get { return gF.IsClickable(cmdEdit); }
		}

		public bool CmdCorrectIsClickable
		{
			get
			{
				if (gM.Skin.V7) return gF.IsClickable(picNavCorrect);
				return gF.IsClickable(cmdCorrect);
			}
		}

		public void FocusVscFileToc()
		{
			gF.SecureSetFocus(vscFileDir);
		}

		public void FocusActiveChildControl()
		{
			// ActiveChildControl yields null when the client panel is empty.
			gF.SecureSetFocus(ActiveChildControl);
		}
		public void PicTaskInvalidate()
		{
			picTask.Invalidate();
		}

		public void PicTaskNewContInvalidate()
		{
			// Only V4To6 skins draw this task picture, so other skins skip the invalidation.
			if (gM.Skin.V4To6) picTaskNewCont.Invalidate();
		}

		public bool PicFileTocVisible
		{
			set
			{
				// This is a setter only, and it asserts that a V4To6 skin is active.
				gM.AssertTrue(gM.Skin.V4To6);
				gF.SetCtrVisible(picFileDir, value);
			}
		}

		public bool PicFileVisible
		{
			// On non-V4To6 skins the getter reports false and the setter always hides the panel.
			// Example: under V7, setting true still hides pnlFile.
			get { return gM.Skin.V4To6 && pnlFile.Visible; }
			set { gF.SetCtrVisible(pnlFile, value && gM.Skin.V4To6); }
		}

		public bool MmuSettingsNewContChecked
		{
			get { return mmuSettingsNewCont.Checked; }
		}

		public string MmuExtraDictText
		{
			get { return mmuExtraDict.Text; }
		}

		public void FrmMaximize()
		{
			WindowState = FormWindowState.Maximized;
		}


		public bool MmuUnitContinueEnabled
		{
			set { mmuUnitContinue.Enabled = value; }
		}

		public bool PicTrainVisible
		{
			get { return pnlTrain.Visible; }
		}

		public bool PnlFrame7LeftVisible
		{
			get { return pnlFrame7Left.Visible; }
		}

		public bool PnlFrame7TopVisible
		{
			get { return pnlFrame7Top.Visible; }
		}

		public bool PnlFrame7TopIsReduced
		{
			get { return mbPnlFrame7TopIsReduced; }
		}

		internal Rectangle FrmBounds
		{
			get { return Bounds; }
		}

		/// <summary>
		/// The side panel widths are added and then subtracted again, so the right edge ends at
		/// ClientWidth minus Pix(16), and the left edge moves past a visible file panel. Example
		/// (Pix as identity): ClientWidth 800, file panel 150 and train panel 100 both visible give
		/// ee 1050, right 1050-16-100-150 = 784 and left 8+150 = 158. The label is hidden when the
		/// right value is not above Pix(16).
		/// </summary>
		public void MoveStatus()
		{
			if (gM.Skin.V7) return;

			int eeClientRight = ClientWidth;
			if (pnlTrain.Visible)
				eeClientRight += pnlTrain.Width;
			if (pnlFile.Visible)
				eeClientRight += pnlFile.Width;

			int jeStatusLeft = cOS.Pix(8);
			int jeStatusRight = eeClientRight - cOS.Pix(16);
			if (pnlTrain.Visible) 
				jeStatusRight -= pnlTrain.Width;
			if (pnlFile.Visible) {
				jeStatusLeft += pnlFile.Width;
				jeStatusRight -= pnlFile.Width;
			}
			
			if (jeStatusRight > cOS.Pix(16)) {

				gF.SetBoundsXAndWidth(lblStatus, jeStatusLeft, jeStatusRight);
				// Even with room, the label shows only while the status setting is checked.
				// BringToFront keeps it above the frame panels.
				gF.SetCtrVisible(lblStatus, mmuSettingsStatus.Checked);
				lblStatus.BringToFront();

			} else {
				gF.SetCtrVisible(lblStatus, false);
			}
		}

		private void LoadLogo()
		{
			// V7 needs only its logo. The other skins get eight border images plus the logo, and
			// the north and south edges are tiled only when gV.Confirm(false) holds.
			if (gM.Skin.V7) {
				picLogo7.BackgroundImage = cResources.Logo();
				return;
			}

			pnlFrameNW.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_NW;
			pnlFrameN.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_N;
			pnlFrameNE.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_NE;
			pnlFile.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_W;
			pnlTrain.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_E;
			pnlFrameSW.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_SW;
			pnlFrameS.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_S;
			pnlFrameSE.BackgroundImage = Vok.GUI.Win.Properties.Resources.V4_Frame_Border_SE;

			picLogo.BackgroundImage = cResources.V4_Frame_Logo();
			if (gV.Confirm(false)) {
				pnlFrameN.BackgroundImageLayout = ImageLayout.Tile;
				pnlFrameS.BackgroundImageLayout = ImageLayout.Tile;
			}
		}

		public int UserLevel2
		{
			set
			{
				// Checks exactly the item whose index equals value and unchecks the other three. A
				// value outside 0–3 leaves all four unchecked, and mmuUserLevelLs needs at least
				// four entries.
				for (int eh = 0; eh < 4; eh++)
					mmuUserLevelLs[eh].Checked = eh == value;
			}
		}

		public void MenuEnable(cForms.nForm veChildForm, uFrame.nMenuStep veMenuStep, cAct vAct)
		{
			// Flags derived from the step: S3_SelectChapter sets bd_OnZerl, bd_Train,
			// be_UserSettings, be_Tasks, be_Online and be_Menu (be_Menu is false for AnOn).
			// S5_Train sets bd_Train, be_Tasks, be_Online and bk_Vx but not be_Menu. S6_Edit sets
			// only be_Online. S0_Login sets only be_NoUser.
			bool be_NoUser = veMenuStep == uFrame.nMenuStep.S0_Login;
			bool be_Vx = veMenuStep == uFrame.nMenuStep.S1_SelectLang || veMenuStep == uFrame.nMenuStep.S2_SelectFile;
			bool bd_OnZerl = veMenuStep == uFrame.nMenuStep.S3_SelectChapter || veMenuStep == uFrame.nMenuStep.S4_ConfigUnit;
			bool bd_Train = bd_OnZerl || veMenuStep == uFrame.nMenuStep.S5_Train;
			bool be_UserSettings = be_Vx || veMenuStep == uFrame.nMenuStep.S3_SelectChapter;
			bool be_Tasks = be_Vx | bd_Train;
			bool be_Online = be_Vx | bd_Train || veMenuStep == uFrame.nMenuStep.S6_Edit;
			bool be_Menu = (be_Vx | bd_OnZerl) && veChildForm != cForms.nForm.AnOn;
			bool bk_Vx = veMenuStep == uFrame.nMenuStep.S5_Train || veChildForm == cForms.nForm.AnOn;

			cShow mShow = mSession.mShow;

			// Under the V7 skin, the title screen is treated as the activity screen before the
			// switches run. As a result, it gets the fully enabled menus and is not treated as a
			// login screen.
			if (gM.Skin.V7 && veChildForm == cForms.nForm.Title) veChildForm = cForms.nForm.Activity;
			// Without a user, SafeAll appears only for the card and book forms, and NewDiry is
			// hidden. With a user, SafeAll always shows and NewDiry follows whether the dictionary
			// is installed.
			if (be_NoUser) {
				switch (veChildForm) {
				case cForms.nForm.Cards:
				case cForms.nForm.Book:
				case cForms.nForm.BookList:
				case cForms.nForm.CardsPrint:
					ShowSymbol(cImageButtonUI.nType.SafeAll);
					break;
				default:
					HideSymbol(cImageButtonUI.nType.SafeAll);
					break;
				}
				HideSymbol(cImageButtonUI.nType.NewDiry);
			} else {
				ShowSymbol(cImageButtonUI.nType.SafeAll);
				SymbolsOf(cImageButtonUI.nType.NewDiry).SetVisible(cImageButtonUI.nType.NewDiry,
					gM.mInstallInfo.mbDictInstalled, false);
			}
	
			// Titles that require a file or blocks
			if (vAct != null) {
				// ~1 and ~2 in the resource text are filled by gV.Tx with the file name, or with
				// the folder and file name. The number selects the resource, and the German text
				// is its fallback.
				mmuFileNewCopy.Text = gV.Tx(
					mUI.Res(8520, "Neu nach &Vorlage '~1'"),
					vAct.FileWithoutSuffix(true));
				mmuEditMedia.Text = gV.Tx(
					mUI.Res(6425, "&Media-Dateien für ~1"),
					vAct.FileWithoutSuffix(true));
				mmuEditStyle.Text = gV.Tx(
					mUI.Res(1889, "&Schriftstile für ~1"),
					vAct.FileWithoutSuffix(true));

				if (gV.Confirm(false)) {
					// The marker is appended when the file's common styles equal the preference
					// styles, first compared with the false flag and then with the true flag for
					// the V2 marker. The temporary cStys is disposed afterwards.
					cStys vwStysPrefs = new cStys();
					vwStysPrefs.SetPrefs();
					if (vAct.mVF.StysCommon.IsEqualTo(vwStysPrefs, false, false))
						mmuEditStyle.Text += " " + cUI.NoRes("(= Voreinstellungen)");
					else if (vAct.mVF.StysCommon.IsEqualTo(vwStysPrefs, true, false))
						mmuEditStyle.Text += " " + cUI.NoRes("(= Voreinstellungen V2)");
					vwStysPrefs.Dispose();
				}
				
				mmuEditFileInfo.Text = gV.Tx(
					mUI.Res(1890, "&Einstellungen für ~1"),
					vAct.FileWithoutSuffix(true));
				mmuToolsCreateDownload.Text = gV.Tx(
					mUI.Res(8142, "Download-Paket erstellen für '~1 - ~2'"),
					vAct.Folder,
					vAct.FileWithoutSuffix(false));
			} else {
				mmuFileNewCopy.Text = mUI.Res(8521, "Neu nach &Vorlage");
				mmuEditMedia.Text = gV.Tx(mUI.Res(6426, "&Media-Dateien"));
				mmuEditStyle.Text = mUI.Res(1891, "&Schriftstile");
				mmuEditFileInfo.Text = mUI.Res(1892, "&Einstellungen");
				mmuToolsCreateDownload.Text = mUI.Res(8143, "Download-Paket erstellen");
			}

			// ee is true only with a file whose tutorial is active. Later it makes mmuTutNew and
			// mmuTutUnit mutually exclusive.
			bool ee = vAct != null && vAct.mOpt.mbTutActive;
			if (ee)
				mmuTutUnit.Text = gV.Tx(mUI.Res(1893, "Tutorium ~1 &fortsetzen"), vAct.FileWithoutSuffix(true));
			else
				mmuTutUnit.Text = mUI.Res(1894, "Tutorium &fortsetzen");

			if (gM.Skin.V7) {
				mmuUserSettings.Text = mUI.Res(10149, "&Anwendereinstellungen");
			} else {
				if (mShow.NewUser_Colors)
					mmuUserSettings.Text = mUI.Res(8364, "Name, &Sprache, Farbschema, Passwort");
				else
					mmuUserSettings.Text = mUI.Res(8365, "Name, &Sprache, Passwort");
			}

			mU.RefreshHelpOnVF();

			// 1.
			gF.SetCtrVisible(mmuFile, be_Menu);
			// File, Unit and User need be_Menu. Edit, Settings and Extra also need available
			// dropdown items, and Online, Symbol and Info follow be_Online. Tools is changed only
			// when access allows it and otherwise keeps its earlier visibility.
			gF.SetCtrVisible(mmuFileNew, be_Menu && mShow.FileNew);
			gF.SetCtrVisible(mmuFileNewCopy, be_Menu && mShow.FileNew);

			gF.SetCtrVisible(mmuEdit, be_Menu && gF.AreDropDownItemsAvailable(mmuEdit) && (mShow.CreateMediaColls || mShow.EditMediaColls || !be_Vx));

			gF.SetCtrVisible(mmuUnit, be_Menu && !be_Vx);
			gF.SetCtrVisible(mmuSettings, be_Menu && gF.AreDropDownItemsAvailable(mmuSettings));
			gF.SetCtrVisible(mmuUser, be_Menu);
			gF.SetCtrVisible(mmuExtra, be_Menu && gF.AreDropDownItemsAvailable(mmuExtra));
			gF.SetCtrVisible(mmuOnline, be_Online);
			gF.SetCtrVisible(mmuSymbol, be_Online);
			gF.SetCtrVisible(mmuInfo, be_Online);
			if (gM.mAccess.Tools) 
				gF.SetCtrVisible(mmuTools, be_Menu);

			// 2.
			switch (veChildForm) {
			// Regular forms enable all top menus. Online forms keep only Extra, Online and Info
			// and hide the correct symbol. Welcome and unknown forms keep only Info, with its
			// software item disabled, and unknown forms are also reported.
			case cForms.nForm.Training:
			case cForms.nForm.Connect:
			case cForms.nForm.Edit:
			case cForms.nForm.Memo:
			case cForms.nForm.Crossword:
			case cForms.nForm.Dict:
			case cForms.nForm.Media:
			case cForms.nForm.Activity:
			case cForms.nForm.TrainType:
			case cForms.nForm.EditType:
			case cForms.nForm.TutUnit:
			case cForms.nForm.Title:
			case cForms.nForm.Filter_Normal:
			case cForms.nForm.FilterV7:
			case cForms.nForm.Language:
			case cForms.nForm.CreateVF:
			case cForms.nForm.ActivityType:
			case cForms.nForm.TutStartSimpleV7:
				mmuFile.Enabled = true;
				mmuEdit.Enabled = true;
				mmuUnit.Enabled = true;
				mmuSettings.Enabled = true;
				mmuUser.Enabled = true;
				mmuExtra.Enabled = true;
				mmuOnline.Enabled = true;
				mmuInfo.Enabled = true;
				break;
			case cForms.nForm.HchOn:
			case cForms.nForm.IpaOn:
			case cForms.nForm.AnOn:
			case cForms.nForm.WikiOn:
			case cForms.nForm.Session_On:
				mmuFile.Enabled = false;
				mmuEdit.Enabled = false;
				mmuUnit.Enabled = false;
				mmuSettings.Enabled = false;
				mmuUser.Enabled = false;
				mmuExtra.Enabled = true;
				mmuOnline.Enabled = true;
				mmuInfo.Enabled = true;
				HideSymbol(cImageButtonUI.nType.FrameCorrect);
				break;
			case cForms.nForm.Welcome:
				mmuFile.Enabled = false;
				mmuEdit.Enabled = false;
				mmuUnit.Enabled = false;
				mmuSettings.Enabled = false;
				mmuUser.Enabled = false;
				mmuExtra.Enabled = false;
				mmuOnline.Enabled = false;
				mmuInfo.Enabled = true;
				mmuInfoSoftware.Enabled = false;
				HideSymbol(cImageButtonUI.nType.FrameCorrect);
				break;
			default:
				gM.UnexpectedCase("");
				mmuFile.Enabled = false;
				mmuEdit.Enabled = false;
				mmuUnit.Enabled = false;
				mmuSettings.Enabled = false;
				mmuUser.Enabled = false;
				mmuExtra.Enabled = false;
				mmuOnline.Enabled = false;
				mmuInfo.Enabled = true;
				mmuInfoSoftware.Enabled = false;
				HideSymbol(cImageButtonUI.nType.FrameCorrect);
				break;
			}

			// 3. Sidebar
			if (gM.Skin.V4To6) {
				// Sidebar tasks exist only on V4To6 skins. The invalidation redraws the picture
				// with the new flags.
				mU.mTasksNewCont.Task(cTaskNewCont.nType.Download).mbEnabled = be_Menu;
				mU.mTasksNewCont.Task(cTaskNewCont.nType.Dict).mbEnabled = be_Tasks;
				mU.mTasksNewCont.Task(cTaskNewCont.nType.PremiumDownload).mbEnabled = be_Tasks;
				mU.mTasksNewCont.Task(cTaskNewCont.nType.TextFile).mbEnabled = bd_OnZerl;
				mU.mTasksNewCont.Task(cTaskNewCont.nType.Edit).mbEnabled = bd_Train;
				picTaskNewCont.Invalidate();
			}

			// 7.
			switch (veChildForm) {
			// Welcome and unknown forms return here after refreshing the left symbols, so the load
			// list, the per-item enabling, the user level and the right symbol bar are left
			// unchanged for them.
			case cForms.nForm.Training:
			case cForms.nForm.Connect:
			case cForms.nForm.Edit:
			case cForms.nForm.Memo:
			case cForms.nForm.Crossword:
			case cForms.nForm.Dict:
			case cForms.nForm.Media:
			case cForms.nForm.Activity:
			case cForms.nForm.TrainType:
			case cForms.nForm.EditType:
			case cForms.nForm.TutUnit:
			case cForms.nForm.Title:
			case cForms.nForm.Filter_Normal:
			case cForms.nForm.FilterV7:
			case cForms.nForm.Language:
			case cForms.nForm.CreateVF:
			case cForms.nForm.ActivityType:
			case cForms.nForm.TutStartSimpleV7:
				break;
			case cForms.nForm.HchOn:
			case cForms.nForm.IpaOn:
			case cForms.nForm.AnOn:
			case cForms.nForm.WikiOn:
			case cForms.nForm.Session_On:
				mSymbolsLeft.Refresh();
				break;
			case cForms.nForm.Welcome:
				mSymbolsLeft.Refresh();
				return;
			default:
				gM.UnexpectedCase("");
				mSymbolsLeft.Refresh();
				return;
			}

			// 8.
			bool bF_LoadEnabled = mU.PicFileAllowsVFileLoad;
			// mmuLoadLast must hold at least ten items. Their state is set even when the per-item
			// block below is skipped.
			for (int ek=0; ek<10; ek++) mmuLoadLast[ek].Enabled = bF_LoadEnabled;

			// bk_Vx is true in the training step or for AnOn. In that case every item below keeps
			// the state from the previous call. Example: in S5_Train, mmuSaveAs is not touched.
			if (!bk_Vx) {
				mmuFileNew.Enabled = be_Menu;
				mmuFileNewCopy.Enabled = bd_OnZerl;
				mmuLoad.Enabled = be_Menu;
				mmuClose.Enabled = bd_OnZerl;
				mmuSaveAs.Enabled = bd_OnZerl;
				mmuImport.Enabled = be_Menu;
				mmuImportVT_2.Enabled = be_Menu;
				mmuImportTextFile.Enabled = bd_OnZerl;
				mmuImportWeb.Enabled = be_Menu;
				mmuImportPremium.Enabled = be_Menu;
				mmuImportExtract.Enabled = be_Menu;
				mmuExport.Enabled = bd_OnZerl;
				mmuExportSwap.Visible = bd_OnZerl && mShow.ExportSwap(vAct);
				mmuPrintCards.Enabled = bd_OnZerl;
				mmuPrintList.Enabled = bd_OnZerl;
				mmuSmartAudio.Enabled = bd_OnZerl;
				mmuSmartMobile.Enabled = bd_OnZerl;
				mmuExit.Enabled = be_Menu;

				mmuEditVoc.Enabled = bd_OnZerl;
				mmuEditMedia.Enabled = bd_OnZerl;
				mSymbolsLeft.SetVisible(cImageButtonUI.nType.FrameCorrect, bd_OnZerl);
				mmuEditStyle.Enabled = bd_OnZerl;
				mmuEditFileInfo.Enabled = bd_OnZerl;
				mmuEditMediaColls.Enabled = be_Menu;
				mmuEditCreateMedColls.Enabled = be_Menu;
				mmuEditGrammarInfo.Enabled = be_Menu;

				mmuUnitStart.Enabled = bd_OnZerl;
				mmuTutNew.Enabled = bd_OnZerl && !ee;
				mmuTutUnit.Enabled = bd_OnZerl & ee;
				mmuTutGiveUp.Visible = bd_OnZerl && veChildForm == cForms.nForm.TutUnit;

				mmuSettingsOptions.Enabled = be_Menu;
				mmuSettingsOutput.Enabled = be_Menu;
				mmuSettingsTemplates.Enabled = be_Menu;
				mmuSettingsSysLearn.Enabled = be_Menu;
				mmuSettingsSysTut.Enabled = be_Menu;
				mmuSettingsColors.Enabled = be_Menu;

				mmuUserSettings.Enabled = be_UserSettings;
				mmuUserInfo.Enabled = be_Menu;
				mmuUserHallOfFame.Enabled = be_Menu;
				mmuUserClearResults.Enabled = veMenuStep == uFrame.nMenuStep.S3_SelectChapter;
				mmuChangeUser.Enabled = be_Menu;

				// The && order runs the null checks before mUser and vAct are dereferenced. The
				// menu item is enabled only when the user's training directory holds a file
				// matching the training file name plus "_*" plus the V6 suffix.
				mmuUnitContinue.Enabled = 
					mSession.mUser != null && 
					vAct != null && 
					gIO.FileExists(mSession.mUser.msDiryTrain, vAct.mVF.msTrainFile + "_*" + gM.msSUFFIX_TU(gM.nVersion.V6));
			}
			// These three are set regardless of bk_Vx.
			mmuExtraDict.Enabled = be_Online;
			mmuOnlineUpdateCheck.Enabled = be_Menu;
			mmuInfoSoftware.Enabled = be_Online;

			if (gM.mAccess.Tools) {
				mmuToolsImportUI.Enabled = be_Vx;
				mmuToolsCreateDownload.Enabled = bd_OnZerl;
			}

			// 9. Ruecknahme der Menupoints, die durch z.B. eine Fehleranzeige aktiviert wird
			gF.ShowToolStripSeps(mnsMain.Items);

			// 10. Display
			if (mSession.mUser != null)
				mU.UserLevel = mSession.mUser.meProgramLevel;
			// Both symbol bars are refreshed last, after every visibility and the user level are
			// settled.
			mSymbolsLeft.Refresh();
			mSymbolsRight.Refresh();
		}

		public bool CmdBookVisible
		{
			get {
				if (gM.Skin.V7)	return picNavBookmark.Visible;
				return cmdBook.Visible;
			}
		}

		public bool HasActiveChildControl
		{
			// The first control in pnlClient is treated as the active child.
			get { return pnlClient.Controls.Count > 0; }
		}

		private Control ActiveChildControl
		{
			get
			{
				// Any exception during the lookup also yields null instead of propagating.
				try {
					if (pnlClient.Controls.Count == 0) return null;
					else return pnlClient.Controls[0];
				}
				catch { return null; }
			}
		}

		/// <summary>
		/// Captions are rewritten only when a file is chosen. Otherwise the old captions stay, but
		/// the items are hidden. Abbreviations are enabled only when a file and a VF with at least
		/// one abbreviation are given.
		/// </summary>
		public void HelpOnFileRefresh2(cAct vAct, cVF vVF)
		{
			// Befehle: Information ueber diese Datei
			bool bv_VChoosen = vAct != null;
			if (bv_VChoosen) {
				mmuInfoVF.Text = gV.Tx("~1 - ~2", vAct.FileWithoutSuffix(true), mUI.Res(1901, "I&nfo"));
				mmuInfoAbbrev.Text = gV.Tx("~1 - ~2", vAct.FileWithoutSuffix(true), mUI.Res(1902, "&Abkürzungen"));
			}
			mmuInfoAbbrev.Enabled = vAct != null && vVF != null && vVF.Abbrevs.Count > 0;
			mmuInfoVF.Visible = bv_VChoosen && mSession.mShow.InfoVF;
			mmuInfoAbbrev.Visible = bv_VChoosen && mSession.mShow.InfoAbbrev;

			// Zeichenangaben
			string[] vs = vAct != null && vVF != null ? mSession.mFontMap.ToStringArray(mUI, vVF) : new string[5];
			// The font map supplies five texts, so ToStringArray must return at least five
			// entries. Without a file or VF, the array holds five nulls, which hides all five
			// items.
			for (int jk = 0; jk < 5; jk++) {
				mmuInfoFontMap[jk].Text = vs[jk];
				mmuInfoFontMap[jk].Visible = gV.StrHasContent(vs[jk]);
			}

			// 9. Ruecknahme der Menupoints, die durch z.B. eine Fehleranzeige aktiviert wird
			gF.ShowToolStripSeps(mmuInfo.DropDownItems);

		}

		public string FrmText
		{
			get { return Text; }
			// The setter goes through cFormsWin.SetFrmTitle instead of assigning Text directly.
			set { cFormsWin.SetFrmTitle(this, cForms.nForm.Frame, value); }
		}

		public bool FrmContainsFocus
		{
			get { return ContainsFocus; }
		}

		public void CmuVDiryEnableAndShow(bool vbEnableDelete, int vjScreenX_px, int vjScreenY_px)
		{
			cmuVDiryDelete.Enabled = vbEnableDelete;

			// ContextMenuStrip.Show with a control expects coordinates relative to that control,
			// so the screen position is converted first.
			Point ootTopLeft = this.PointToClient(new Point(vjScreenX_px, vjScreenY_px));

			cmsVDiry.Show(this, ootTopLeft.X, ootTopLeft.Y);
		}

		public void CmuVFileEnableAndShow(cDirFile vFile, int vjScreenX_px, int vjScreenY_px, cUI vUI)
		{
			// Nach Verfuegbarkeit
			cmuVFileCopy.Enabled = gM.mAccess.AllowsCopyVF(false, vUI);
			cmuVFileCopy.Enabled = gM.mAccess.AllowsCopyVF(false, vUI);

			// Sonderfall interne Datei - und Install-Diretories unterscheiden sich => Umbenennen und loeschen der digitalen Vok. verhindern
			bool be_Internal = vFile.Location == cFile.nLocation.Installed;
			bool bpf = vFile.Location == cFile.nLocation.Common;
			bool bfp = vFile.Location == cFile.nLocation.Personal;

			// When the install and vocabulary directories differ, installed files cannot be
			// renamed, deleted, moved, copied to a folder or copied by name. Only common files can
			// move to private, and only personal files can move to public. Example: a personal
			// file gets MovePrivate false, MovePublic true, CopyPrivate false and CopyPublic true.
			if (gM.mInstallInfo.DirysDiffer(cFile.nFolder.Voc)) {
				cmuVFileRename.Enabled = !be_Internal;
				cmuVFileDelete.Enabled = !be_Internal;
				cmuVFileMoveFolder.Enabled = !be_Internal;
				cmuVFileMovePrivate.Enabled = bpf;
				cmuVFileMovePublic.Enabled = bfp;

				cmuVFileCopyFolder.Enabled = !be_Internal;
				cmuVFileCopyPrivate.Enabled = !bfp;
				cmuVFileCopyPublic.Enabled = !bpf;
				cmuVFileCopyName.Enabled = !be_Internal;

			} else {
				// When the directories are the same, rename, delete, folder moves and copies are
				// always allowed, and the private and public items depend only on whether the file
				// is personal.
				cmuVFileRename.Enabled = true;
				cmuVFileDelete.Enabled = true;
				cmuVFileMoveFolder.Enabled = true;
				cmuVFileMovePrivate.Enabled = !bfp;
				cmuVFileMovePublic.Enabled = bfp;

				cmuVFileCopyFolder.Enabled = true;
				cmuVFileCopyPrivate.Enabled = !bfp;
				cmuVFileCopyPublic.Enabled = bfp;
				cmuVFileCopyName.Enabled = true;
			}

			// Anzeigen
			Point otTopLeft = this.PointToClient(new Point(vjScreenX_px, vjScreenY_px));
			cmsVFile.Show(this, otTopLeft);
		}


		#endregion -----------------

	}
}
