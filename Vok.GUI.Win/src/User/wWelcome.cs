/*
 * Drives the welcome screen by showing one of four panels: first update check, import from an old
 * version, login, or new user. uWelcome decides which screen is current and calls ScreenChanged
 * whenever that screen changes. ScreenChanged sends each screen to a ShowControls method that sets
 * texts and visibility and shows one panel. Buttons, keys and image buttons forward user actions
 * to uWelcome commands. Three timers poll the asynchronous update check and whether login is
 * allowed. A successful login, a newly created user or Cancel ends in HideForm, which stops the
 * timers and hands control back to the frame.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.Lang;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Info;
using Vok.GUI.Win.UI;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.User
{
	internal partial class wWelcome
	{
		private const nForm meForm = nForm.Welcome;

		/// <summary>
		/// Gap in design pixels between the logo's bottom edge and the client area's bottom edge;
		/// FormLayout scales it with cOS.Pix.
		/// </summary>
		private const int miINSET_BOTTOM_px = 30;
		/// <summary>
		/// Gap in design pixels between the program title (or the welcome image, once the title is
		/// hidden) and the top of the panel area.
		/// </summary>
		private const int miCONTENT_MARGIN_TOP_px = 30;
		/// <summary>
		/// Bottom margin of the panel area. Because it is zero, the area reaches down to the logo
		/// top, or to the client bottom once the logo is hidden.
		/// </summary>
		private const int miCONTENT_MARGIN_BOTTOM_px = 0;
		/// <summary>
		/// A first update check must run longer than this many seconds before tmrFirstUpdate_Tick
		/// reveals its panel, so a quick check never shows the panel.
		/// </summary>
		private const double mdDELAY_SHOWING_FIRST_UPDATE_CHECK_s = 1;

		/// <summary>
		/// Owns the screen state and every command. It is created before InitializeComponent and
		/// receives ScreenChanged as its callback.
		/// </summary>
		private uWelcome mUU;

		/// <summary>
		/// Keeps Form_Layout and cboNewUserUILang_SelectedIndexChanged idle until the constructor
		/// has finished. The Size and ClientSize setters pass it on to the session.
		/// </summary>
		private bool mbInitializeDone;

		private cSessionWin mSession;
		/// <summary>
		/// Current interface language used for every resource lookup. It is replaced when a new
		/// user picks another menu language.
		/// </summary>
		private cUI mCurUI;

		private cControlsV7Win mControlsV7;
		/// <summary>
		/// The four content panels in one array. FormLayout centers all of them and ShowPanel makes
		/// at most one visible; FormLayout copes with the array still being null.
		/// </summary>
		private Panel[] pnlPanels;
		/// <summary>
		/// Progress bar painted into picFirstUpdateProgress. Both install commands pass it to
		/// uWelcome, including the one on the login panel.
		/// </summary>
		private cProgressWin mProgressFirstUpdate;
		/// <summary>
		/// Version number of the first entry in cboConvertSource, so offset plus SelectedIndex
		/// gives the chosen version. For example, offset 4 and index 2 give version 6.
		/// </summary>
		private int miConvertSourceOff;
		private cImageButtonWin mImageButtonLogin;
		private cImageButtonWin mImageButtonCreateNewUser;
		private cImageButtonWin mImageButtonLoginCancelPassword;
		private cImageButtonWin mImageButtonNewUserCancel;
		private cLinkControlWin mCmdNewUser;
		private cLinkControlWin mCmdInstallUpdate;
		private cLinkControlWin mCmdVersionHistory;

		/// <summary>
		/// The order of steps matters. UIChanged needs mUU for the program title, and ColorsChanged
		/// needs pnlPanels and the three link controls, so those are all created first.
		/// </summary>
		internal wWelcome(cSessionWin vSession)
		{
			mSession = vSession;
			mCurUI = mSession.mUI;
			mUU = new uWelcome(mSession, ScreenChanged);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mCmdNewUser = cSkinWin.CreateLinkControl(cmdNewUser, cSkinWin.moGRAY_TEXT);
			mCmdInstallUpdate = cSkinWin.CreateLinkControl(cmdInstallUpdate);
			mCmdVersionHistory = cSkinWin.CreateLinkControl(cmdVersionHistory);
			mProgressFirstUpdate = new cProgressWin(picFirstUpdateProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), false, false);
			pnlPanels = new Panel[] {pnlFirstUpdate, pnlConvert, pnlLogin, pnlNewUser};
			mControlsV7 = new cControlsV7Win(this, null, new Button[] {cmdNewUser, cmdInstallUpdate, cmdVersionHistory});
			// First text resolution, run in the mode that stores the resource IDs so later
			// refreshes can resolve again from tags.
			UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);

			// Takes its value from an early-initialization flag. Layout events raised while
			// colors, hint and images are set up therefore run FormLayout only if that flag is
			// already true.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			// Paints the welcome background on the control, the name box and every panel before
			// the session resolves the remaining colors.
			ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);
			cHelpWin.SetHintImg(this, picHint);
			mImageButtonLogin = new cImageButtonWin(picLogin, null, ToolTip1, cResources.nButton.V7_Welcome_ArrowRight, true);
			mImageButtonCreateNewUser = new cImageButtonWin(picCreateNewUser, null, ToolTip1, cResources.nButton.V7_Welcome_ArrowRight, true);
			mImageButtonLoginCancelPassword = new cImageButtonWin(picLoginCancelPassword, null, ToolTip1, cResources.nButton.V7_Welcome_Cancel, false);
			mImageButtonNewUserCancel = new cImageButtonWin(picNewUserCancel, null, ToolTip1, cResources.nButton.V7_Welcome_Cancel, false);

			picWelcome.Image = cResources.WelcomeTitle;
			picLogo.Image = cResources.Logo();
			// Explicit layout pass, because Form_Layout may have skipped the layout events raised
			// during construction.
			FormLayout();
			// One minute between licence checks. The timer itself is enabled only by
			// ShowControlsLogin.
			tmrLicence.Interval = 60000;

			// Runs last, once every control and helper exists. mbInitializeDone becomes true only
			// after it returns.
			mUU.New2();
			mbInitializeDone = true;
		}

		/// <summary>
		/// Lets uWelcome prepare its state from the arguments before the frame shows this control
		/// as its Welcome child.
		/// </summary>
		internal void Show(uWelcome.cShowArgs vArgs)
		{
			mUU.PrepareShow(vArgs);

			mSession.W.ShowFrameChildForm(nForm.Welcome, this, mUU, this);
		}


		/// <summary>
		/// Hides the base Size so that each assignment made through this type first lets the
		/// session adjust the auto-scale mode. An assignment through a plain Control reference
		/// skips that step.
		/// </summary>
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set
			{
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.Welcome);
				base.Size = value;
			}
		}

		/// <summary>
		/// Same as Size, but for ClientSize.
		/// </summary>
		public new System.Drawing.Size ClientSize
		{
			get { return base.ClientSize; }
			set
			{
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.Welcome, false);
				base.ClientSize = value;
			}
		}

		/// <summary>
		/// Resolves all form texts in mCurUI, then overwrites the title with the program title from
		/// uWelcome. The centered label and link-button pairs are re-laid out afterwards because
		/// their auto-sized widths change with the text.
		/// </summary>
		private void UIChanged(cUI.nResolveMode veMode)
		{
			cUIWin.Res(mSession, this, ToolTip1, nForm.Welcome, veMode, mCurUI);
			lblProgramTitle.Text = mUU.ProgramTitle;
			RefreshPanelLayout();
		}

		/// <summary>
		/// The text colors set after ResolveColors override whatever it assigned to those five
		/// controls.
		/// </summary>
		internal void ColorsChanged(cColors.nResolveMode veMode)
		{
			BackColor = cSkinWin.WelcomeBack;
			txtNewUserName.BackColor = cSkinWin.WelcomeBack;
			foreach (var _pnl in pnlPanels)
				_pnl.BackColor = cSkinWin.WelcomeBack;
			mSession.W.ResolveColors(this, nForm.Welcome, veMode);

			lblUpdateAvailable.ForeColor = cSkinWin.moBLACK_TEXT;
			lblUpdateInstalled.ForeColor = cSkinWin.moBLACK_TEXT;
			mCmdNewUser.ForeColor = cSkinWin.moGRAY_TEXT;
			mCmdInstallUpdate.ForeColor = cSkinWin.moLINK_TEXT;
			mCmdVersionHistory.ForeColor = cSkinWin.moLINK_TEXT;
		}



		public void FormShown()
		{
			cFormsWin.FormShown(this, nForm.Welcome);
		}




		/// <summary>
		/// Enter triggers the default action of the current screen and Escape its skip or cancel
		/// action. Each action runs only when the target control passes the check on it.
		/// </summary>
		public void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				switch (mUU.CurScreen)
				{
					case uWelcome.nScreen.FirstUpdateCheck:
					{
						// No Enter action here, since the check screen offers no default button
						// yet.
						break;
					}

					case uWelcome.nScreen.FirstUpdateAvailable:
					{
						if (gF.IsClickable(cmdInstallFirstUpdate))
						{
							e.Handled = true;
							cmdInstallFirstUpdate_Click(null, null);
						}

						break;
					}

					case uWelcome.nScreen.ConvertAvailable:
					{
						if (gF.IsClickable(cmdConvert))
						{
							e.Handled = true;
							cmdConvert_Click(null, null);
						}

						break;
					}

					case uWelcome.nScreen.UserName:
					// The password screen shares the login arrow with the name screen.
					case uWelcome.nScreen.UserPassword:
					{
						if (gF.IsClickable(picLogin))
						{
							e.Handled = true;
							picLogin_MouseDown(null, null);
						}

						break;
					}

					case uWelcome.nScreen.NewUser:
					{
						if (gF.IsClickable(picCreateNewUser))
						{
							e.Handled = true;
							picCreateNewUser_MouseDown(null, null);
						}

						break;
					}

					default:
					{
						break;
					}
				}
			}
			else if (e.KeyChar == (char) 27)
			{
				switch (mUU.CurScreen)
				{
					case uWelcome.nScreen.FirstUpdateCheck:
					case uWelcome.nScreen.FirstUpdateAvailable:
					{
						if (gF.IsClickable(cmdSkipFirstUpdate))
						{
							e.Handled = true;
							cmdSkipFirstUpdate_Click(null, null);
						}

						break;
					}

					case uWelcome.nScreen.UpdateLoad:
					{
						if (gF.IsClickable(cmdCancelUpdateLoad))
						{
							e.Handled = true;
							cmdCancelUpdateLoad_Click(null, null);
						}

						break;
					}

					case uWelcome.nScreen.ConvertAvailable:
					{
						if (gF.IsClickable(cmdSkipConvert))
						{
							e.Handled = true;
							cmdSkipConvert_Click(null, null);
						}

						break;
					}

					case uWelcome.nScreen.UserPassword:
					{
						if (gF.IsClickable(picLoginCancelPassword))
						{
							e.Handled = true;
							picLoginCancelPassword_MouseDown(null, null);
						}

						break;
					}

					case uWelcome.nScreen.NewUser:
					{
						if (gF.IsClickable(picNewUserCancel))
						{
							e.Handled = true;
							picNewUserCancel_MouseDown(null, null);
						}

						break;
					}
				}
			}
			// Replaces any Handled value set above with the result of the frame's own key
			// handling. The screen actions above have already run by this point.
			e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar, false);
		}

		public void Form_KeyDown(object sender, KeyEventArgs e)
		{
		}

		public void Form_KeyUp(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Ignores layout events during construction and those that do not affect this control.
		/// </summary>
		private void Form_Layout(object sender, LayoutEventArgs e)
		{
			if (mbInitializeDone && gF.LayoutAffectsControl(e, this))
				FormLayout();
		}

		/// <summary>
		/// Centers the logo near the bottom and places the panels in the space above it. If the
		/// tallest panel does not fit, it hides the program title, then the logo, then the welcome
		/// image, one at a time.
		/// </summary>
		private void FormLayout()
		{
			int i = 0;
			bool bShowTitle, bShowLogo, bShowProgTitle;
			int iTop, iBottom;
			if (pnlPanels != null)
			{
				foreach (var pnl in pnlPanels)
					i = Math.Max(i, pnl.Height);
			}
			picLogo.Left = (ClientSize.Width - picLogo.Width) / 2;
			picLogo.Top = ClientSize.Height - cOS.Pix(miINSET_BOTTOM_px) - picLogo.Height;
			bShowTitle = true;
			bShowLogo = true;
			bShowProgTitle = true;
			iTop = lblProgramTitle.Bottom + cOS.Pix(miCONTENT_MARGIN_TOP_px);
			iBottom = picLogo.Top - cOS.Pix(miCONTENT_MARGIN_BOTTOM_px);
			// With the designer sizes and Pix leaving values unchanged: title bottom 276 gives a
			// top of 306, and logo top 691-30-60=601 gives a bottom of 601. The 295 pixels between
			// them fit a 240-pixel panel, so nothing is hidden.
			if (iBottom - iTop < i)
			{
				iTop = picWelcome.Bottom + cOS.Pix(miCONTENT_MARGIN_TOP_px);
				bShowProgTitle = false;
			}
			if (iBottom - iTop < i)
			{
				iBottom = ClientSize.Height - cOS.Pix(miCONTENT_MARGIN_BOTTOM_px);
				bShowLogo = false;
			}
			if (iBottom - iTop < i)
			{
				iTop = cOS.Pix(miCONTENT_MARGIN_BOTTOM_px);
				bShowTitle = false;
			}
			int iContent = iBottom - iTop;
			picWelcome.Visible = bShowTitle;
			picLogo.Visible = bShowLogo;
			lblProgramTitle.Visible = bShowProgTitle;
			if (pnlPanels != null)
			{
				foreach (var pnl in pnlPanels)
				{
					pnl.Left = (ClientSize.Width - pnl.Width) / 2;
					// Centers each panel vertically in the content area. In the example above, the
					// top is 306+(295-240)/2=333. If even the last fallback is too small, the
					// difference is negative and the panel starts above iTop.
					pnl.Top = iTop + (iContent - pnl.Height) / 2;
				}
			}
			RefreshPanelLayout();
		}

		/// <summary>
		/// Centers each label and link-button pair on the login panel as one unit, with the button
		/// directly after the label. For example, a 256 label and a 192 button make 448, so the
		/// label starts at 16 and the button at 272.
		/// </summary>
		private void RefreshPanelLayout()
		{
			lblNameUnavailable.Left = (pnlLogin.Width - lblNameUnavailable.Width) / 2;
			var iWidth = lblUpdateAvailable.Width + cmdInstallUpdate.Width;
			lblUpdateAvailable.Left = (pnlLogin.Width - iWidth) / 2;
			cmdInstallUpdate.Left = lblUpdateAvailable.Right;

			iWidth = lblUpdateInstalled.Width + cmdVersionHistory.Width;
			lblUpdateInstalled.Left = (pnlLogin.Width - iWidth) / 2;
			cmdVersionHistory.Left = lblUpdateInstalled.Right;
			cmdNewUser.Left = (pnlLogin.Width - cmdNewUser.Width) / 2;
		}

		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling the event suppresses the standard help behavior once the hint has been
			// shown.
			e.Cancel = true;
		}

		/// <summary>
		/// Stops all three timers before hiding, so no tick runs against the hidden control, then
		/// reports the finished login to the frame.
		/// </summary>
		private void HideForm()
		{
			tmrLoginUpdateCheck.Enabled = false;
			tmrFirstUpdateCheck.Enabled = false;
			tmrLicence.Enabled = false;
			mSession.W.FormHide(this, nForm.Welcome, false);
			mSession.W.WFrame.mU.LoginCompleted();
		}

		public MenuStrip MainMenuStrip
		{
			get { return null; }
		}

		private void wWelcome_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Callback from uWelcome. It updates the help topic first, then builds the controls for
		/// the new screen.
		/// </summary>
		private void ScreenChanged()
		{
			uWelcome.nScreen eScreen;
			eScreen = mUU.CurScreen;
            mSession.SetHelpTopic(this, mUU.CurHelpTopic);
			switch (eScreen)
			{
				case uWelcome.nScreen.FirstUpdateCheck:
				case uWelcome.nScreen.FirstUpdateAvailable:
				case uWelcome.nScreen.UpdateLoad:
				{
					ShowControlsUpdate(eScreen);
					break;
				}

				case uWelcome.nScreen.ConvertAvailable:
				{
					ShowControlsConvert();
					break;
				}

				case uWelcome.nScreen.UserName:
				case uWelcome.nScreen.UserPassword:
				{
					ShowControlsLogin(eScreen);
					break;
				}

				case uWelcome.nScreen.NewUser:
				{
					ShowControlsNewUser();
					break;
				}

				default:
				{
					gM.UnexpectedCase("");
					break;
				}
			}
		}

		/// <summary>
		/// Passing null as the panel hides all four panels. Focus changes only when a control is
		/// given.
		/// </summary>
		private void ShowPanel(Panel vpnlShow, Control vctrFocus)
		{
			foreach (var pnl in pnlPanels)
				gF.SetCtrVisible(pnl, pnl == vpnlShow);
			if (vctrFocus != null)
				gF.SecureSetFocus(vctrFocus);
		}

		/// <summary>
		/// Reuses pnlFirstUpdate for the check, the offer and the download. During the check all
		/// panels stay hidden and tmrFirstUpdateCheck starts, and the tick reveals the panel later.
		/// On the load screen the control repaints at once instead of waiting for the message loop.
		/// </summary>
		private void ShowControlsUpdate(uWelcome.nScreen veScreen)
		{
			string sInfo = "";
			bool bPicProgress = false;
			Button cmdFocus = null;
			switch (veScreen)
			{
				case uWelcome.nScreen.FirstUpdateCheck:
				{
					sInfo = mCurUI.Res(10032, "Suche nach Updates...");
					bPicProgress = true;
					cmdSkipFirstUpdate.Text = mCurUI.Res(10033, "Überspringen");
					break;
				}

				case uWelcome.nScreen.FirstUpdateAvailable:
				{
					mControlsV7.SetFullButton(cmdInstallFirstUpdate);
					sInfo = mCurUI.Res(10034, "Es sind Updates verfügbar.");
					cmdSkipFirstUpdate.Text = mCurUI.Res(10035, "Vielleicht später");
                    cmdFocus = cmdInstallFirstUpdate;
					break;
				}

				case uWelcome.nScreen.UpdateLoad:
				{
					var sUpdVersion = mUU.UpdateCheck.UpdateVersion;
					// Uses the generic loading text when no update version is known.
					sInfo = string.IsNullOrEmpty(sUpdVersion) ? mCurUI.Res(10036, "Update wird geladen...") : gV.Tx(mCurUI.Res(10208, "Update ~1 wird geladen..."), sUpdVersion);
					bPicProgress = true;
					break;
				}
			}
			lblFirstUpdateInfo.Text = sInfo;
			cmdInstallFirstUpdate.Visible = veScreen == uWelcome.nScreen.FirstUpdateAvailable;
			cmdSkipFirstUpdate.Visible = veScreen != uWelcome.nScreen.UpdateLoad;
			cmdCancelUpdateLoad.Visible = veScreen == uWelcome.nScreen.UpdateLoad;
			// The progress value is reset on every screen. The bar is shown and painted only for
			// the check and load screens.
			mProgressFirstUpdate.Value = 0d;
			mProgressFirstUpdate.PicVisible = bPicProgress;
			mProgressFirstUpdate.AllowPaint = bPicProgress;
			if (veScreen == uWelcome.nScreen.FirstUpdateCheck)
			{
				ShowPanel(null, null);
			}
			else
			{
				ShowPanel(pnlFirstUpdate, cmdFocus);
			}
			if (veScreen == uWelcome.nScreen.FirstUpdateCheck)
			{
				tmrFirstUpdateCheck.Enabled = true;
			}
			if (veScreen == uWelcome.nScreen.UpdateLoad)
				Refresh();
		}

		/// <summary>
		/// Lists one entry per version from the minimum to the maximum, both included, and selects
		/// the default by its offset. For example, min 5, max 6 and default 6 give two items with
		/// index 1 selected. Focus always goes to cmdConvert.
		/// </summary>
		private void ShowControlsConvert()
		{
			cboConvertSource.Items.Clear();
			int iMin = mUU.ConvertVersionMin;
			int iMax = mUU.ConvertVersionMax;
			int iDefault = mUU.ConvertVersionDefault;
			for (int i = iMin; i <= iMax; i++)
				cboConvertSource.Items.Add(gV.Tx(mCurUI.Res(10037, "Version ~1"), cInstallInfo.MainVersionString((gM.nVersion) i)));
			miConvertSourceOff = iMin;
			gF.SetCbo(cboConvertSource, iDefault - iMin);
			// The button passed to SetFullButton depends on the case: convert when an old version
			// was found, otherwise skip, whose text then states that none is installed.
			if (mUU.OldVersionFound)
			{
				lblConvertInfo.Text = mCurUI.Res(10045, "Möchten Sie die Daten aus der alten Version übernehmen?");
				cmdConvert.Text = mCurUI.Res(10044, "Jetzt importieren (empfohlen)");
				cmdSkipConvert.Text = mCurUI.Res(10043, "Vielleicht später");
				mControlsV7.SetFullButton(cmdConvert);
			}
			else
			{
				lblConvertInfo.Text = mCurUI.Res(10408, "Möchten Sie Daten aus einer alten Version übernehmen?");
				cmdConvert.Text = mCurUI.Res(10409, "Jetzt importieren");
				cmdSkipConvert.Text = mCurUI.Res(10410, "Keine alte Version installiert");
				mControlsV7.SetFullButton(cmdSkipConvert);
			}
			ShowPanel(pnlConvert, cmdConvert);
		}

		/// <summary>
		/// Sets up the name or password screen of the shared login panel and starts the licence
		/// timer. It starts the update poll only when no update is known yet and the check is still
		/// running.
		/// </summary>
		private void ShowControlsLogin(uWelcome.nScreen veScreen)
		{
			switch (veScreen)
			{
				case uWelcome.nScreen.UserName:
				{
					lblLoginInfo.Text = mCurUI.Res(10038, "Bitte wählen Sie Ihren Anwendernamen");
					// The user list is rebuilt only when uWelcome asks for it. A visible list
					// becomes a fixed drop-down of users; otherwise the box accepts free text
					// pre-filled with a name. picLogin_MouseDown relies on this style to decide
					// how to read the name.
					if (mUU.RefreshUserNames)
					{
						cboUserName.Items.Clear();
						if (mUU.UserListVisible)
						{
							cboUserName.Items.AddRange(mUU.Users);
							cboUserName.SelectedIndex = mUU.IndexOfMostCurrentUser;
							cboUserName.DropDownStyle = ComboBoxStyle.DropDownList;
						}
						else
						{
							cboUserName.DropDownStyle = ComboBoxStyle.DropDown;
							cboUserName.Text = mUU.NameOfMostCurrentUser;
						}
					}
					break;
				}

				case uWelcome.nScreen.UserPassword:
				{
					lblLoginInfo.Text = mCurUI.Res(10039, "Bitte geben Sie Ihr Passwort ein");
					txtPassword.Text = "";
					break;
				}

				default:
				{
					gM.UnexpectedCase("");
					break;
				}
			}
			cboUserName.Visible = veScreen == uWelcome.nScreen.UserName;
			txtPassword.Visible = veScreen == uWelcome.nScreen.UserPassword;
			picLoginCancelPassword.Visible = veScreen == uWelcome.nScreen.UserPassword;
			CmdLoginVisible = veScreen == uWelcome.nScreen.UserName;
			cmdNewUser.Visible = veScreen == uWelcome.nScreen.UserName;
			tmrLicence.Enabled = true;
			bool bUpdateAvailable = mUU.UpdateCheck.IsUpdateAvailable;
			ShowControlsLoginUpdate(bUpdateAvailable);
			if (!bUpdateAvailable)
			{
				if (mUU.UpdateCheck.IsRunningAsync)
				{
					tmrLoginUpdateCheck.Enabled = true;
				}
			}
			if (veScreen == uWelcome.nScreen.UserName)
			{
				ShowPanel(pnlLogin, cboUserName);
			}
			else
			{
				ShowPanel(pnlLogin, txtPassword);
			}
		}

		/// <summary>
		/// The "update available" pair and the "update installed" pair sit at the same position and
		/// never show together. The installed pair is re-centered after its text is set.
		/// </summary>
		private void ShowControlsLoginUpdate(bool vbUpdateAvailable)
		{
			lblUpdateAvailable.Visible = vbUpdateAvailable;
			cmdInstallUpdate.Visible = vbUpdateAvailable;
			bool bInstalled = !vbUpdateAvailable && mUU.ShowUpdateInstalledInfo;
			lblUpdateInstalled.Visible = bInstalled;
			cmdVersionHistory.Visible = bInstalled;
			if (bInstalled)
			{
				lblUpdateInstalled.Text = gV.Tx(mCurUI.Res(10515, "Update ~1 erfolgreich installiert."), cInstallInfo.VersionString(40143, cInstallInfo.nVersionFormat.VersionSubBuild, 1));
				RefreshPanelLayout();
			}
		}

		/// <summary>
		/// Fills the language list only the first time. mbChangingCboUI stops the selection handler
		/// from switching the interface language while the list is filled. The cancel picture
		/// appears only if users already exist.
		/// </summary>
		private void ShowControlsNewUser()
		{
			if (cboNewUserUILang.Items.Count == 0)
			{
				mbChangingCboUI = true;
				cboNewUserUILang.Items.Clear();
				cboNewUserUILang.Items.AddRange(mUU.NewUserUILangs);
				CboNewUserUILangValue = mUU.NewUserUILangDefault;
				mbChangingCboUI = false;
			}
			txtNewUserName.Text = "";
			picNewUserCancel.Visible = mUU.HasUsers;
			ShowPanel(pnlNewUser, txtNewUserName);
		}

		/// <summary>
		/// Once the check is no longer running, the timer stops and uWelcome is told the check is
		/// done. Until then, the panel is revealed after the delay and the bar follows the
		/// progress, disappearing at 100 percent.
		/// </summary>
		private void tmrFirstUpdate_Tick(object sender, System.EventArgs e)
		{
			if (!mUU.UpdateCheck.IsRunningAsync)
			{
				tmrFirstUpdateCheck.Enabled = false;
				mUU.UpdateCheckDone();
				return;
			}
			if (!pnlFirstUpdate.Visible)
			{
				if (mUU.FirstUpdateElapsedTime_s > mdDELAY_SHOWING_FIRST_UPDATE_CHECK_s)
				{
					ShowPanel(pnlFirstUpdate, null);
				}
			}
			var dPercent = mUU.FirstUpdateInfoProgress;
			mProgressFirstUpdate.Value = dPercent;
			if (dPercent >= 100d)
			{
                mProgressFirstUpdate.PicVisible = false;
            }
		}

		/// <summary>
		/// Each update command stops the check timer first, so a pending tick cannot report a
		/// finished check afterwards.
		/// </summary>
		private void cmdInstallFirstUpdate_Click(object sender, System.EventArgs e)
		{
			tmrFirstUpdateCheck.Enabled = false;
			mUU.CmdInstallUpdate(mProgressFirstUpdate);
		}

		private void cmdSkipFirstUpdate_Click(object sender, System.EventArgs e)
		{
			tmrFirstUpdateCheck.Enabled = false;
			mUU.CmdSkipUpdate();
		}

		private void cmdCancelUpdateLoad_Click(object sender, System.EventArgs e)
		{
			// Cancelling a running download goes through the same skip command as declining the
			// update.
			tmrFirstUpdateCheck.Enabled = false;
			mUU.CmdSkipUpdate();
		}

		private void cmdConvert_Click(object sender, System.EventArgs e)
		{
			// Turns the list position back into a version number with the offset stored when the
			// list was filled.
			mUU.CmdConvert(miConvertSourceOff + cboConvertSource.SelectedIndex);
		}

		private void cmdSkipConvert_Click(object sender, System.EventArgs e)
		{
			mUU.CmdSkipConvert();
		}

		private void cmdInstallUpdate_Click(object sender, System.EventArgs e)
		{
			// The login-panel install reuses the first-update progress bar.
			tmrLoginUpdateCheck.Enabled = false;
			mUU.CmdInstallUpdate(mProgressFirstUpdate);
		}

		/// <summary>
		/// Waits for the asynchronous check to finish, then updates the login panel once and stops.
		/// </summary>
		private void tmrLoginUpdateCheck_Tick(object sender, System.EventArgs e)
		{
			if (mUU.UpdateCheck.IsRunningAsync)
				return;
			tmrLoginUpdateCheck.Enabled = false;
			ShowControlsLoginUpdate(mUU.UpdateCheck.IsUpdateAvailable);
		}

		private void cmdNewUser_Click(object sender, System.EventArgs e)
		{
			tmrLoginUpdateCheck.Enabled = false;
			mUU.CmdNewUser();
		}

		/// <summary>
		/// Reads the user name from the selected user's Shortcut in list mode, or from the typed
		/// text otherwise. PasswordRequired hides the arrow until a password is typed, and Success
		/// hides the form. Any other result leaves the screen to uWelcome.
		/// </summary>
		private void picLogin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string sUserName;
			tmrLoginUpdateCheck.Enabled = false;
			if (cboUserName.DropDownStyle == ComboBoxStyle.DropDownList)
			{
				sUserName = ((cWelcomeUser)cboUserName.SelectedItem).Shortcut;
			}
			else
			{
				sUserName = cboUserName.Text;
			}
			switch (mUU.CmdLogin(sUserName, txtPassword.Text))
			{
				case uWelcome.nLoginResult.PasswordRequired:
				{
					CmdLoginVisible = false;
					break;
				}

				case uWelcome.nLoginResult.Success:
				{
					HideForm();
					break;
				}
			}
		}

		private void picCreateNewUser_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			const string sPASSWORD = "";
			// New users are created with an empty password. Only a successful creation hides the
			// form.
			if (mUU.CmdCreateNewUser(txtNewUserName.Text, CboNewUserUILangValue, sPASSWORD))
				HideForm();
		}

		/// <summary>
		/// The arrow appears only for a valid name and the warning only for an existing one. Any
		/// other result shows neither.
		/// </summary>
		private void txtNewUserName_TextChanged(object sender, System.EventArgs e)
		{
			uWelcome.nUserName eName;
			eName = mUU.CheckUserName(txtNewUserName.Text);
			picCreateNewUser.Visible = eName == uWelcome.nUserName.Valid;
			lblNameUnavailable.Visible = eName == uWelcome.nUserName.Exists;
		}

		/// <summary>
		/// Enter creates the user when the arrow can be used. Characters that uWelcome rejects are
		/// marked handled so they never reach the box.
		/// </summary>
		private void txtNewUserName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r' && gF.IsClickable(picCreateNewUser))
			{
				e.Handled = true;
				picCreateNewUser_MouseDown(null, null);
			}
			else if (mUU.IsNewUserNameCharInvalid(e.KeyChar, true))
			{
				e.Handled = true;
			}
		}

		private void picNewUserCancel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mUU.CmdNewUserCancel();
		}

		/// <summary>
		/// Skips a tick while the previous one is still running. It only ever shows the login arrow
		/// and never hides it.
		/// </summary>
		private void tmrLicence_Tick(object sender, System.EventArgs e)
		{
			if (mbTmrLicenceBusy)
				return;
			mbTmrLicenceBusy = true;
			if (mUU.IsLoginAllowed)
				CmdLoginVisible = true;
			mbTmrLicenceBusy = false;
		}

		/// <summary>
		/// Write-only switch for the login arrow's visibility.
		/// </summary>
		private bool CmdLoginVisible
		{
			set { gF.SetCtrVisible(picLogin, value); }
		}

		private bool mbTmrLicenceBusy;
		private bool mbChangingCboUI;

		/// <summary>
		/// Ignored during construction, while the list is filled in code, and when nothing is
		/// selected. Otherwise it switches both mCurUI and uWelcome to the chosen language,
		/// resolves all texts again from their tags and puts focus back into the name box.
		/// </summary>
		private void cboNewUserUILang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cUI _userInterface;
			if (!mbInitializeDone || mbChangingCboUI || cboNewUserUILang.SelectedIndex < 0)
				return;
			_userInterface = gM.UserInterface(CboNewUserUILangValue, false);
			mCurUI = _userInterface;
			mUU.UserInterface = _userInterface;

			UIChanged(cUI.nResolveMode.RefreshFromTag);
			gF.SecureSetFocus(txtNewUserName);
		}

		/// <summary>
		/// Falls back to the current interface language when nothing is selected or the selected
		/// item is not a language item.
		/// </summary>
		private cIsoLang CboNewUserUILangValue
		{
			get
			{
				try
				{
					if (cboNewUserUILang.SelectedItem != null)
						return ((cIsoLangCboItem)cboNewUserUILang.SelectedItem).IsoLang;
					else
						return mCurUI.CurIsoLang;
				}
				catch (Exception)
				{
					return mCurUI.CurIsoLang;
				}
			}
			// Selects the first item equal to the value. An empty list, no match or an error
			// leaves the selection unchanged.
			set
			{
				if (cboNewUserUILang.Items.Count == 0)
					return;
				try
				{
					for (int i = 0; i < cboNewUserUILang.Items.Count; i++)
					{
						if (((cIsoLangCboItem)cboNewUserUILang.Items[i]).IsoLang.IsEqual(value, true))
						{
							cboNewUserUILang.SelectedIndex = i;
							break;
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Resolves the form texts in a given interface. Unlike UIChanged, it leaves the title and
		/// the layout alone.
		/// </summary>
		private void UIChangedResolveUI(cUI vUserInterface, cUI.nResolveMode veMode)
		{
			cUIWin.Res(mSession, this, ToolTip1, nForm.Welcome, veMode, vUserInterface);
		}

		private void picLoginCancelPassword_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mUU.CmdLoginCancelPassword();
		}

		/// <summary>
		/// On the password screen, the arrow is shown only while the password has content.
		/// </summary>
		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			if (mUU.CurScreen == uWelcome.nScreen.UserPassword)
			{
				CmdLoginVisible = gV.StrHasContent(txtPassword.Text);
			}
		}

		/// <summary>
		/// Enter is always consumed here and logs in only when the arrow passes the check. Escape
		/// is marked handled in the box itself.
		/// </summary>
		private void txtPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				if (gF.IsClickable(picLogin))
				{
					picLogin_MouseDown(null, null);
				}
			}
			else if (e.KeyChar == (char) 27)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Picking a user on the name screen shows the login arrow again.
		/// </summary>
		private void cboUserName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (mUU.CurScreen == uWelcome.nScreen.UserName)
				CmdLoginVisible = true;
		}

		private void imgHint_Click(object sender, System.EventArgs e)
		{
			mUU.ImgHint_Click();
		}

		/// <summary>
		/// Lets uWelcome cancel first. HideForm then stops the timers and reports the finished
		/// login to the frame.
		/// </summary>
		public void Cancel(bool vbEndProgram = false)
		{
			mUU.Cancel2();
			HideForm();
		}

		private void cmdVersionHistory_Click(object sender, System.EventArgs e)
		{
			mUU.CmdVersionHistory();
		}
	}
}
