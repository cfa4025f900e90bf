/*
 * Shows a modal dialog that explains updates and lets the user start an update check, with all
 * logic and options held in mU. The constructor builds and localizes the controls, then calls
 * mU.New2. Show has mU prepare the call, fills in the texts, runs the dialog modally and returns
 * mU.Result afterwards. Clicking the check button or pressing Enter runs mU.CheckForUpdate2, and
 * on success saves the options and hides the form. Close, Escape or a user-initiated window close
 * saves the options, cancels through mU and hides the form rather than closing it.
 */
using Vok.Core;
using Vok.GUI.Win;
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.UI;
using Vok.Core.Info;
namespace Vok.GUI.Win.Online
{
	internal partial class wUpdateCheck : System.Windows.Forms.Form
	{
		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.UpdateCheck;
		/// <summary>
		/// Each decision (check, cancel, saving options, result) is delegated to this object; the
		/// form only drives the controls.
		/// </summary>
		private Vok.Core.Online.uUpdateCheck mU;
		
		/// <summary>
		/// Passed to the Size and ClientSize setters. It holds cMonoProblemWin.EarlyInitializeDone
		/// while the designer code runs and becomes true at the end of the constructor.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;

		internal  wUpdateCheck(cSessionWin vSession) 
		{
			this.mSession = vSession;
			this.mUI = mSession.mUI;
			this.mU = new Vok.Core.Online.uUpdateCheck(mSession);
			this.InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			this.mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			this.mControlsV7 = new cControlsV7Win(this);
			cUIWin.Res(mSession, this, ToolTip1, meForm, "");

			this.mSession.W.ResolveColors(this, meForm);

			 //................................................
			 //  Texte
			 //................................................
			string TT = "+" + new string(' ', 4);
			 //  Info
			this.lblInfoFree.Text = TT + this.mUI.Res(4000, "{{Updates}} stehen allen Anwendern kostenlos zur Verfügung");
			this.lblInfoContent.Text = TT + this.mUI.Res(4001, "{{Updates}} enthalten neue Funktionen und Fehlerkorrekturen");
			this.lblInfoFrequency.Text = TT + this.mUI.Res(4002, "{{Updates}} erscheinen in unregelmäßigen Abständen");
			this.lblInfoSource.Text = TT + this.mUI.Res(4003, "{{Updates}} werden direkt von der Internetseite des Entwicklers geladen;");
			this.lblInfoNoSubmission.Text = TT + this.mUI.Res(4004, "dabei werden keine Daten von Ihrem Computer übertragen");
			// The ~1 placeholder in the hint is replaced by the version string from
			// cInstallInfo.VersionString.
			this.lblInfoCheckAtLogin.Text = gV.Tx(this.mUI.Res(10492, "Hinweis: Seit Version ~1 prüft der+V+trainer beim Programmstart automatisch, ob neue Updates verfügbar sind, und zeigt bei der Anmeldung ggf. die Schaltfläche 'Update laden' an."), new string[] {cInstallInfo.VersionString(40139, Vok.Core.cInstallInfo.nVersionFormat.VersionSub)});

			this.mU.New2();
			this.mbInitializeDone = true;
		}


		internal Vok.Core.Online.cUpdateInfo Show(Vok.Core.Online.uUpdateCheck.cShowArgs vArgs)
		{
			// Returns the localized last-checked text; when it has no content, both last-checked
			// labels are hidden below.
			string LastCheckedLoc = this.mU.PrepareShow(vArgs);


			this.FromOpt(mU.Opt);


			 //................................................
			 //  Texte
			 //................................................
			cFormsWin.SetFrmTitle(this, meForm, mUI.Res(4021, "V+trainer-Update suchen"));
			this.lblTitle.Text = mUI.Res(4022, "Info: V+trainer-Updates");
			 //  Info
			if (gM.Skin.V4To6)
			{
				this.lblSuggestSearch.Text = mUI.Res(4017, "Der+V+trainer empfiehlt Ihnen, zu prüfen, ob ein neues V+trainer-Update im Internet verfügbar ist. Bitte klicken Sie auf 'Neues Update suchen'.");

				// The suggestion and the check-at-login hint share the same place and size
				// (24,158, 440x44). Under this skin exactly one is visible: the suggestion when
				// the program opened the dialog, the hint otherwise.
				bool ShowSuggestion = vArgs.WasCalledByProgram;

				this.lblSuggestSearch.Visible = ShowSuggestion;
				this.tmrBlink.Enabled = ShowSuggestion;

				this.lblInfoCheckAtLogin.Visible = !vArgs.WasCalledByProgram;
			}


			bool LastCheckedFound = gV.StrHasContent(LastCheckedLoc);
			if (LastCheckedFound)
			{
				this.lblLastChecked.Text = LastCheckedLoc;
			}
			this.lblLastChecked.Visible = LastCheckedFound;
			this.lblLastCheckedCapt.Visible = LastCheckedFound;

			this.mSession.W.ShowModalForm(meForm, this);
			// Returns whatever mU holds once ShowModalForm has finished.
			return mU.Result;
		}
		#region "Von [005451]"

		public System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// Lets cFormsWin adjust scaling before the base size is applied; mbInitializeDone
				// tells it whether the size is still coming from initialization.
				cFormsWin.SetAutoScaleModeOfSize(this, value, this.mbInitializeDone, meForm, false);

				base.Size = value;
			}
		}

		public System.Drawing.Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, this.mbInitializeDone, meForm, false);

				base.ClientSize = value;
			}
		}
		#endregion



		private void Form_Activated(System.Object sender, System.EventArgs e)
		{

			cFormsWin.FormActivated(this, meForm);

		}

		private void Form_Shown(object sender, System.EventArgs e)
		{

			cFormsWin.FormShown(this, meForm);


			gM.OS.CursorSetDefault();
			this.mSession.SetHelpTopic(this, cHelp.nTopic.UpdateCheck);


			gF.SecureSetFocus(this.cmdUpdateCheck);

		}
		private void cmdUpdateCheck_Click(System.Object sender, System.EventArgs e)
		{
			this.CheckForUpdate();
		}
		private void CheckForUpdate()
		{
			this.HideSuggestion();


			// A false result leaves the form open so the user can try again.
			if (mU.CheckForUpdate2())
			{
				this.ToOpt(mU.Opt);
				mU.SaveOpt();

				this.HideForm();
				return;
			}

		}
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{

			this.Cancel();

		}
		private void HideForm()
		{
			this.tmrBlink.Enabled = false;
			this.mSession.W.FormHide(this, meForm, false);
			return;


		}

		private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only closes started by the user are cancelled and turned into a hide, so the window
			// is hidden rather than closed.
			if (gF.UserIsClosing(e))
			{

				this.HideForm();
				e.Cancel = true;
			}


		}


		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{

			this.mSession.mHelp.ShowHint(mSession, false);
			// Cancelling keeps WinForms from entering its context-help mode after the help hint is
			// shown.
			e.Cancel = true;

		}
		private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{

				this.CheckForUpdate();
				e.Handled = true;
				return;

			}
			// Escape cast to char is 27, the character KeyPress reports for that key; KeyPreview
			// lets the form see it first.
			if (e.KeyChar == ((char) System.Windows.Forms.Keys.Escape))
			{

				this.Cancel();
				e.Handled = true;
				return;

			}

		}
		/// <summary>
		/// Saves the options just as a successful check does, then lets mU record the cancellation
		/// before the form is hidden.
		/// </summary>
		private void Cancel()
		{
			ToOpt(mU.Opt);
			mU.SaveOpt();
			mU.Cancel();

			this.HideForm();
		}
		private bool mbBlinkInvert = false;
		/// <summary>
		/// Each 800 ms tick swaps the suggestion between warning colors and normal control colors;
		/// mbBlinkInvert tracks which pair is showing.
		/// </summary>
		private void tmrBlink_Tick(object sender, System.EventArgs e)
		{


			this.mbBlinkInvert = !this.mbBlinkInvert;

			if (this.mbBlinkInvert)
			{

				this.lblSuggestSearch.BackColor = mSession.mColors.Col(cColors.nType.Warning);
				this.lblSuggestSearch.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);
			}
			else
			{

				this.lblSuggestSearch.BackColor = mSession.mColors.Col(cColors.nType.SystemControl);
				this.lblSuggestSearch.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlText);
			}


		}
		private void lblSuggestSearch_Click(System.Object sender, System.EventArgs e)
		{

			this.HideSuggestion();

		}
		private void FromOpt(Vok.Core.Online.cUpdateCheckOpt vOpt)
		{
		}
		private void ToOpt(Vok.Core.Online.cUpdateCheckOpt vOpt)
		{
		}
		/// <summary>
		/// Called both when the label is clicked and when a check starts, so the blinking always
		/// stops with the label hidden.
		/// </summary>
		private void HideSuggestion()
		{
			this.tmrBlink.Enabled = false;
			this.lblSuggestSearch.Visible = false;
		}
	}
}
