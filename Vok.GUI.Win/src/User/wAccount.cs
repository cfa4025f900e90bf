/*
 * Lets the user copy chosen groups of account data between the active local account and an
 * external account folder, in either direction. The constructor builds the controls and the index
 * arrays. Show resets the status line, restores the saved checkbox choices and opens the form
 * modally. Form_Shown then fills both panels through AccountShow. Each panel has 11 checkboxes,
 * one per nPart, and the choices are saved in the window options as 11-character strings of '0'
 * and '1' by ToOpt and read back by FromOpt. Closing by X, Escape or the close button goes through
 * OK, which saves the choices and hides the form rather than letting it close.
 */
using static Vok.Core.cForms.nForm;
using System;
using System.Text;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.User;
using Vok.Core.Info;

namespace Vok.GUI.Win.User
{
	internal partial class wAccount: Form
	{
		private const nForm meForm = Account;

		/// <summary>
		/// Holds the account logic the form delegates to: account lookup, size calculation,
		/// transfer and folder choice. It is created before InitializeComponent, so it already
		/// exists when designer code raises checkbox events.
		/// </summary>
		private uAccount mU;
		/// <summary>
		/// Gates chkGroup_CheckStateChanged and is passed to the Size and ClientSize setters. It
		/// becomes true at the end of the constructor, so the designer's Checked = true assignments
		/// neither recalculate totals nor overwrite the saved options.
		/// </summary>
		private bool mbInitializeDone;

		private cSessionWin mSession;
		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;
		/// <summary>
		/// FromOpt sets this while it rewrites all 22 boxes, so a single load does not trigger up
		/// to 22 refresh and save passes or save a half-loaded selection.
		/// </summary>
		private bool mbChangingChkGroup = false; // umgehen von Rekursion (chkGroup_CheckStateChanged)
		/// <summary>
		/// LblSize indexes this array with (int)nPart, so its order must follow nPart's numeric
		/// order. mlblSizeRemote below follows the same rule.
		/// </summary>
		private Label[] mlblSizeLocal;
		private Label[] mlblSizeRemote;
		/// <summary>
		/// These two-element arrays are indexed by (int)nAccount, so element 0 must be the local
		/// account's control and element 1 the remote one's.
		/// </summary>
		private Label[] mlblFirstLogin;
		private Label[] mlblLastLogout;
		private Label[] mlblName;
		private TextBox[] mtxtDiry;
		private Panel[] mpnlAccount;

		internal wAccount(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uAccount(mSession);

			this.InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mlblSizeLocal = new Label[]{lblSizeLocal_PriVoc, lblSizeLocal_PriTrain, lblSizeLocal_PriCfgDefSetSty, lblSizeLocal_PriMedia, lblSizeLocal_PriMid, lblSizeLocal_PriPicWav, lblSizeLocal_ComVoc, lblSizeLocal_ComCfgDefSetSty, lblSizeLocal_ComMedia, lblSizeLocal_ComMid, lblSizeLocal_ComPicWav};
			mlblSizeRemote = new Label[]{lblSizeRemote_PriVoc, lblSizeRemote_PriTrain, lblSizeRemote_PriCfgDefSetSty, lblSizeRemote_PriMedia, lblSizeRemote_PriMid, lblSizeRemote_PriPicWav, lblSizeRemote_ComVoc, lblSizeRemote_ComCfgDefSetSty, lblSizeRemote_ComMedia, lblSizeRemote_ComMid, lblSizeRemote_ComPicWav};

mlblFirstLogin = new Label[]{lblFirstLogin_0, lblFirstLogin_1};
            mlblLastLogout = new Label[]{lblLastLogout_0, lblLastLogout_1};
            mpnlAccount = new Panel[]{pnlAccountLocal, pnlAccountRemote};
            mlblName = new Label[]{lblName_0, lblName_1};
            mtxtDiry = new TextBox[]{txtDiry_0, txtDiry_1};
			mbChangingChkGroup = false;

            mControlsV7 = new cControlsV7Win(this, null);
			cUIWin.Res(mSession, this, ToolTip1, Account, mUI.Res(59, "Benutzerkonto exportieren und importieren"));
			mSession.W.ResolveColors(this, Account, Vok.Core.UI.cColors.nResolveMode.FirstTimeStoreColors);

			// Runs only after the controls and arrays exist. Setting the flag afterwards means
			// later checkbox changes recalculate totals and save options.
			mU.New2();
			mbInitializeDone = true;
		}

		// alte Daten nicht sichtbar machen, bis alles neu ermittelt ist

		internal void Show(uAccount.cShowArgs vArgs)
		{
			// The account object is prepared with the caller's arguments before any control is
			// reset or filled.
			mU.PrepareShow( vArgs);
			lblStatus.Text = ""; // ansonsten bleibt Anzeige aus alter Sitzung
			chkOverwrite.Checked = false;

			// Restores the saved selections while events are suppressed, so the totals are not
			// recalculated before any sizes are known.
			FromOpt(mSession.mWinOpt.mAccount);
			
			// die Einträge VOR dem erneuten Aufruf löschen, das Laden des externen Benutzerkontos
			// kann abgebrochen werden durch die Auswahl eines anderen Benutzerkontos
			mtxtDiry[0].Text = "";
			mtxtDiry[1].Text = "";

            // The panels are not filled here; Form_Shown does that once the window is visible.
            mSession.W.ShowModalForm(Account, this);
		}

		#region === Form-Eigenschaften setzen ===

		/// <summary>
		/// Because this is declared with new, only calls made through a wAccount-typed reference
		/// pass through the scaling helper before reaching Form.Size. ClientSize below works the
		/// same way.
		/// </summary>
		public new System.Drawing.Size Size {
			set {
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, Account, false);
				base.Size = value;
			}
			get { return base.Size; }
		}

		public new System.Drawing.Size ClientSize {
			set {
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, Account, false);
				base.ClientSize = value; 
			}
			get { return base.ClientSize; }
		}

		#endregion

		#region === allg. Form-Behandlung ===

		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, Account);
		}

		private void Form_Shown(object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, Account);
			this.Refresh();

			// Local is loaded before Remote. Each call re-applies the saved selections and starts
			// a size calculation for that account.
			AccountShow(uAccount.nAccount.Local);
			AccountShow(uAccount.nAccount.Remote);
			
			// Die Dialoge haben ggf. einen Cursor selbst gesetzt.
			// Cursor noch vor Anzeige des Hauptfensters wieder rücksetzen,
			// da sonst das Haupfenster nur noch eine Sanduhr anzeigt.

			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Account);
		}

		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A user close is cancelled and turned into OK, which hides the form, so the same
			// instance can be shown again later. Other close reasons pass through unchanged.
			if (gF.UserIsClosing(e))
			{
				// Nach OK oder X (wg. Backup ggf. unnötig)
				OK();
				e.Cancel = true;
			}
		}

		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling stops WinForms from entering its question-mark help mode after the hint
			// is shown.
			e.Cancel = true;
		}

		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape reaches this handler even when a child control has focus, because the
			// designer sets KeyPreview.
			if (e.KeyChar == (char)Keys.Escape)
			{
				OK();
				e.Handled = true;
			}
		}
		#endregion

		#region === Datei-Gruppen, Gesamtgrößen ===

		/// <summary>
		/// Maps an account and part to its checkbox. An unknown part reports UnexpectedCase and
		/// returns null; an unknown account returns null without a report.
		/// </summary>
		private CheckBox ChkGroup(uAccount.nAccount veAccount, uAccount.nPart vePart)
		{
			switch (veAccount) {
				case uAccount.nAccount.Local:
					switch (vePart) {
						case uAccount.nPart.Private_Voc:
							return chkGroupLocal_PriVoc;
						case uAccount.nPart.Private_Train:
							return chkGroupLocal_PriTrain;
						case uAccount.nPart.Private_CfgDefSetSty:
							return chkGroupLocal_PriCfgDefSetSty;
						case uAccount.nPart.Private_Media:
							return chkGroupLocal_PriMedia;
						case uAccount.nPart.Private_Mid:
							return chkGroupLocal_PriMid;
						case uAccount.nPart.Private_PicWav:
							return chkGroupLocal_PriPicWav;
						case uAccount.nPart.Common_Voc:
							return chkGroupLocal_ComVoc;
						case uAccount.nPart.Common_CfgDefSetSty:
							return chkGroupLocal_ComCfgDefSetSty;
						case uAccount.nPart.Common_Media:
							return chkGroupLocal_ComMedia;
						case uAccount.nPart.Common_Mid:
							return chkGroupLocal_ComMid;
						case uAccount.nPart.Common_PicWav:
							return chkGroupLocal_ComPicWav;
						default:
							gM.UnexpectedCase();
							return null;
					}
				case uAccount.nAccount.Remote:
					switch (vePart) {
						case uAccount.nPart.Private_Voc:
							return chkGroupRemote_PriVoc;
						case uAccount.nPart.Private_Train:
							return chkGroupRemote_PriTrain;
						case uAccount.nPart.Private_CfgDefSetSty:
							return chkGroupRemote_PriCfgDefSetSty;
						case uAccount.nPart.Private_Media:
							return chkGroupRemote_PriMedia;
						case uAccount.nPart.Private_Mid:
							return chkGroupRemote_PriMid;
						case uAccount.nPart.Private_PicWav:
							return chkGroupRemote_PriPicWav;
						case uAccount.nPart.Common_Voc:
							return chkGroupRemote_ComVoc;
						case uAccount.nPart.Common_CfgDefSetSty:
							return chkGroupRemote_ComCfgDefSetSty;
						case uAccount.nPart.Common_Media:
							return chkGroupRemote_ComMedia;
						case uAccount.nPart.Common_Mid:
							return chkGroupRemote_ComMid;
						case uAccount.nPart.Common_PicWav:
							return chkGroupRemote_ComPicWav;
						default:
							gM.UnexpectedCase();
							return null;
					}
				default:
					return null;
			}
		}

		private Label LblSize(uAccount.nAccount veAccount, uAccount.nPart vePart)
		{
			switch (veAccount) {
				case uAccount.nAccount.Local:
					return mlblSizeLocal[(int)vePart];
				case uAccount.nAccount.Remote:
					return mlblSizeRemote[(int)vePart];
				default:
					return null;
			}
		}

		private void chkGroup_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
            // Ignores events raised during construction and during FromOpt. Otherwise every change
            // refreshes both totals and saves both selection strings.
            if (mbInitializeDone && !mbChangingChkGroup) {
				RefreshTotalSize();
				ToOpt(mSession.mWinOpt.mAccount);
			}
		}

		private void RefreshTotalSize()
		{
			// Totals come from mU using the current checked flags of each account.
			lblTotalSizeLocal.Text = mU.RefreshTotalSize(uAccount.nAccount.Local, GroupSelectedArray(uAccount.nAccount.Local));
			lblTotalSizeRemote.Text = mU.RefreshTotalSize(uAccount.nAccount.Remote, GroupSelectedArray(uAccount.nAccount.Remote));
		}

		private void cmdChooseRemote_Click(System.Object sender, System.EventArgs e)
		{
			// The remote panel is reloaded only when ChooseRemote reports true.
			if (mU.ChooseRemote())
			{
				AccountShow(uAccount.nAccount.Remote);
			}
		}

		private void cmdExport_Click(System.Object sender, System.EventArgs e)
		{
			if (!mU.CanExport())
			{
				return;
			}
			// Disables the buttons during the synchronous transfer and saves the current selection
			// before copying. The remote panel is reloaded afterwards because it is the target.
			CmdsEnabled = false;

			ToOpt(mSession.mWinOpt.mAccount);
			mU.AccountTransfer(uAccount.nAccount.Local, GroupSelectedArray(uAccount.nAccount.Local), mSession.mWinOpt.mAccount.msRemoteDiry, LblStatusSetText);
			AccountShow(uAccount.nAccount.Remote);
			CmdsEnabled = true;
		}

		private void cmdImport_Click(System.Object sender, System.EventArgs e)
		{
			// The remote panel's visibility serves as the "external account loaded" test, because
			// ShowAccount hides it when no account info is found.
			if (!pnlAccountRemote.Visible)
			{
				mUI.MsgBoxWithProgramTitle(mU.RemoteDiryNeededMsg, Vok.Core.cOS.MessageBoxButtons.OK);
				return;
			}
			bool[] grp;
			// The same flags array is checked by CanImport and then passed to the transfer, so
			// both see one snapshot.
			grp = GroupSelectedArray(uAccount.nAccount.Remote);
			if (!mU.CanImport(grp))
			{
				return;
			}
			CmdsEnabled = false;

			ToOpt(mSession.mWinOpt.mAccount);
			mU.AccountTransfer(uAccount.nAccount.Remote, grp, mSession.mWinOpt.mAccount.msRemoteDiry, LblStatusSetText);
			AccountShow(uAccount.nAccount.Local);

			CmdsEnabled = true;
		}

		private bool[] GroupSelectedArray(uAccount.nAccount veAccount)
		{
			bool[] b;

			// 11 is the number of parts ChkGroup maps. Element i is the Checked state of part i.
			b = new bool[11];
			for (int i = 0; i < 11; i++)
			{
				b[i] = ChkGroup(veAccount, (uAccount.nPart)i).Checked;
			}
			return b;
		}

		// Alle Dateigruppen (de)selektieren 0) Lokal 1) Extern

        private void cmdSelectAll_0_Click(System.Object sender, System.EventArgs e)
		{
			SetChkGroup(uAccount.nAccount.Local, true);
		}

        private void cmdSelectNone_0_Click(System.Object sender, System.EventArgs e)
		{
			SetChkGroup(uAccount.nAccount.Local, false);
		}

        private void cmdSelectAll_1_Click(System.Object sender, System.EventArgs e)
		{
			SetChkGroup(uAccount.nAccount.Remote, true);
		}

        private void cmdSelectNone_1_Click(System.Object sender, System.EventArgs e)
		{
			SetChkGroup(uAccount.nAccount.Remote, false);
		}

		private void SetChkGroup(uAccount.nAccount veAccount, bool vbValue)
		{
			for (int i = 0; i < 11; i++)
			{
				// Each real change raises CheckStateChanged, so a select-all or select-none can
				// recalculate totals and save options up to 11 times.
				ChkGroup(veAccount, (uAccount.nPart)i).Checked = vbValue;
			}
		}
		#endregion

		// === Buttons ===

		// setzt alle Buttons außer "Cancel" auf den gewünschten Zustand

		private bool CmdsEnabled {
			// This property has no getter. All four buttons, including close, are toggled
			// together.
			set {
				cmdExport.Enabled = value;
				cmdImport.Enabled = value;
				cmdChooseRemote.Enabled = value;
				cmdOK.Enabled = value;
			}
		}

        private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			OK();
		}

		// === Allgemein ==============

		private void HideForm()
		{
			mSession.W.FormHide(this, Account, false);
		}

		// Optionenobjekt --> Form; für neue Felder immer Rückwärtskompatibilität prüfen, z.B. Länge

		private void FromOpt(Vok.Core.Settings.cWinOptAccount vOpt)
		{
			string sGrp_0;
			string sGrp_1;

			sGrp_0 = vOpt.msLocalGroup;
			sGrp_1 = vOpt.msRemoteGroup;

			mbChangingChkGroup = true; // ChkGroup_CheckStateChanged verboten
			for (int i = 0; i < 11; i++)
			{
				uAccount.nPart p = (uAccount.nPart)i;
				// A box is checked only if its position exists in the string and holds '1'. For
				// example, "101" checks parts 0 and 2 and clears parts 3 to 10.
				ChkGroup(uAccount.nAccount.Local, p).Checked = ((i < sGrp_0.Length) && (sGrp_0[i] == '1'));
				ChkGroup(uAccount.nAccount.Remote, p).Checked = ((i < sGrp_1.Length) && (sGrp_1[i] == '1'));
			}
			mbChangingChkGroup = false;
		}

		// Form --> Optionenobjekt

		private void ToOpt(Vok.Core.Settings.cWinOptAccount vOpt)
		{
			// Builds one character per part, in part order. For example, with only parts 0 and 6
			// checked, the string is "10000010000".
			System.Text.StringBuilder sGrp_0 = new System.Text.StringBuilder(11);
			System.Text.StringBuilder sGrp_1 = new System.Text.StringBuilder(11);

			for (int i = 0; i < 11; i++)
			{
                uAccount.nPart p = (uAccount.nPart)i;
				sGrp_0.Append(ChkGroup(uAccount.nAccount.Local, p).Checked ? '1' : '0');
				sGrp_1.Append(ChkGroup(uAccount.nAccount.Remote, p).Checked ? '1' : '0');
			}

			vOpt.msLocalGroup = sGrp_0.ToString();
			vOpt.msRemoteGroup = sGrp_1.ToString();
		}

        // === Fortschrittsanzeigen ===========

		private void LblStatusSetText(string vsText, bool vbRefresh)
		{
			lblStatus.Text = vsText;
			// The transfer runs on the UI thread inside the click handler, so without Refresh the
			// label would not repaint until the handler returns.
			if (vbRefresh) {
				lblStatus.Refresh();
			}
		}

		// Infos des aktiven, externen Benutzerkonto anzeigen, Panels dieses Kontos ggf. ausblenden

		private void ShowAccount(uAccount.nAccount veAccount, uAccount.cAccountInfo vInfo)
		{
			bool bFirstLoginFound;

			// A null info means no account was found. The name label and the whole panel are
			// hidden, and their date and size labels keep their old text.
			bFirstLoginFound =  (vInfo != null);

			mlblName[(int)veAccount].Visible = bFirstLoginFound;
			mpnlAccount[(int)veAccount].Visible = bFirstLoginFound;

			if (!bFirstLoginFound) {
				return;
			}

			mlblName[(int)veAccount].Text = vInfo.UserName;

			mlblFirstLogin[(int)veAccount].Text = Vok.Core.gV.CultStr(vInfo.FirstLogin, true);
			mlblLastLogout[(int)veAccount].Text = Vok.Core.gV.CultStr(vInfo.LastLogout, true);

			for (int i = 0; i < 11; i++)
			{
                uAccount.nPart p = (uAccount.nPart)i;
				// Clears and repaints each size label at once, so values from an earlier load are
				// not shown while the new sizes are calculated.
				LblSize(veAccount, p).Text = "";
				LblSize(veAccount, p).Refresh();
			}
			LblTotalSize(veAccount).Text = "";
			LblTotalSize(veAccount).Refresh();
		}

		private Label LblTotalSize(uAccount.nAccount veAccount)
		{
            // Any value other than Local yields the remote total label.
            if (veAccount != uAccount.nAccount.Local) {
                return lblTotalSizeRemote;
            }
            return lblTotalSizeLocal;
		}
		private cAccountStatusUI CreateStatus(uAccount.nAccount veAccount, uAccount.nPart vePart)
		{
			// Passed to CalcAccountSize as a factory. Each part gets a status object that writes
			// to its own size label and to the account's total label.
			return new cAccountStatusWin(LblSize(veAccount, vePart), LblTotalSize(veAccount));
		}

		// === Schließen ==============

		private void OK()
		{
			// Saves the selections before mU finishes and the form is hidden.
			ToOpt(mSession.mWinOpt.mAccount);
			mU.OK2();
			HideForm();
		}

        private void AccountShow(uAccount.nAccount veAccount)
		{
			string diry;

			diry = mU.AccountMainDiry(veAccount);
			mtxtDiry[(int)veAccount].Text = diry;
			mtxtDiry[(int)veAccount].SelectionStart = diry.Length;

			// Re-applies the saved selections so the totals computed below match the stored
			// options.
			FromOpt(mSession.mWinOpt.mAccount);

			uAccount.cAccountInfo info;
			info = mU.GetAccountInfo(veAccount);
			ShowAccount(veAccount, info);
			// Without account info there is nothing to measure, so the size calculation is
			// skipped.
			if (info == null) {
				return;
			}

			mU.CalcAccountSize(veAccount, CreateStatus);
			// Recomputes both totals after the per-part sizes have been determined.
			RefreshTotalSize();
		}
	}
}
