/*
 * Builds a fixed dialog that shows the publisher's and developer's web addresses plus hint texts,
 * and shows it modally. The constructor creates the controls, applies the resource texts, colors
 * and skin-specific hints, and then calls mU.New2(). Show then asks mU for the two addresses and
 * decides which labels are visible. Closing by the user, Escape or the button all go through
 * Cancel, which hands the form to the session's FormHide. The Size and ClientSize setters route
 * through cFormsWin, using mbInitializeDone.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Online;
using Vok.Core.UI;



namespace Vok.GUI.Win.Online
{
	internal partial class wInternet
	{
		private const cForms.nForm meForm = cForms.nForm.Internet;

		private uInternet mU;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;

		private bool InstanceFieldsInitialized = false;

		private void InitializeInstanceFields()
		{
			mU = new uInternet(mSession);
		}
		
		internal wInternet(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			
			// InitializeInstanceFields passes mSession to uInternet, so mSession must already be
			// assigned above this block.
			if (!InstanceFieldsInitialized) {
				InitializeInstanceFields();
				InstanceFieldsInitialized = true;
			}
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// Starts as cMonoProblemWin's early flag and is set true only after all setup below.
			// The Size and ClientSize setters pass it to cFormsWin while InitializeComponent
			// resizes the form.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			mControlsV7 = new cControlsV7Win(this, cmdCancel);
			
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2116, "V+trainer im Internet"));
			mSession.W.ResolveColors(this, meForm);
			lblUrlPublisher.ForeColor = mSession.mColors.Col(cColors.nType.Url);
			lblUrlDeveloper.ForeColor = mSession.mColors.Col(cColors.nType.Url);
			
			lblInfo.Text = mUI.Res(2118, "Neuigkeiten, Hilfe, Updates und Downloads zum+V+trainer finden Sie im Internet unter...");
			
			// If the skin is neither V4To6 nor V7, both hint labels keep their designer text "#".
			if (gM.Skin.V4To6) {
				lblImportWeb.Text = mUI.Res(2119, "Um weitere V+dateien aus dem Internet zu importieren, können Sie auch die Funktion 'V+datei / Importieren / V+dateien aus dem Internet' verwenden.");
				lblUpdate.Text = mUI.Res(2120, "Verwenden Sie die Funktion 'Online / Update suchen und installieren', um kostenlose V+trainer-Updates aus dem Internet zu laden.");
			} else if (gM.Skin.V7) {
				//Skin: Menü wird auf top-level verschoben
				lblImportWeb.Text = mUI.Res(10361, "Um weitere V+dateien aus dem Internet zu importieren, können Sie auch das Menü 'Wortschatz / Download' aufrufen.");
				
				//Skin: Hinweis
				lblUpdate.Text = mUI.Res(10362, "Der V+trainer informiert Sie automatisch beim Programmstart, wenn neue Updates verfügbar sind.");
			}
			
			// Runs after all controls and texts are set.
			mU.New2();
			
			mbInitializeDone = true;

		}

		internal void Show(uInternet.cShowArgs vArgs)
		{
			
			// PrepareShow must run first, because the addresses read below come from mU.
			mU.PrepareShow(vArgs);
			
			string sPublisher = mU.PublisherMain;
			string sDeveloper = mU.DeveloperMain;
			// If both addresses are equal, only lblUrlPublisher is shown, without its caption, and
			// both developer labels stay hidden, so one address is not listed twice.
			bool bBoth = sPublisher != sDeveloper;
			
			lblUrlPublisher.Text = sPublisher;
			bool ok = gM.mAccess.Internet_UrlPublisher && gV.StrHasContent(sPublisher);
			lblUrlPublisher.Visible = ok;
			lblPublisher.Visible = ok && bBoth;
			
			lblUrlDeveloper.Text = sDeveloper;
			ok = gM.mAccess.Internet_UrlDeveloper && gV.StrHasContent(sDeveloper);
			lblUrlDeveloper.Visible = ok && bBoth;
			lblDeveloper.Visible = ok && bBoth;
			
			// Each hint appears only if at least one of its two session flags is set.
			lblImportWeb.Visible = mSession.mShow.ImportWebMenu || mSession.mShow.ImportWebTask;
			lblUpdate.Visible = mSession.mShow.UpdateCheck || mSession.mShow.UpdateAtLogin;
			
			mSession.W.ShowModalForm(meForm, this);
		}

		/// <summary>
		/// Declared with new rather than override, so only code that sees the form as wInternet
		/// reaches this hook; a plain Form reference sets base.Size directly.
		/// </summary>
		public new System.Drawing.Size Size {
			get {
				return base.Size;
			}
			set {
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}

		public new System.Drawing.Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		
		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Internet);
			gF.SecureSetFocus(cmdCancel);
		}
		
		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The close is cancelled and turned into the same Cancel path as the button, so the
			// session hides the form rather than letting it close.
			if (gF.UserIsClosing(e)) {
				Cancel();
				e.Cancel = true;
			}
		}
		
		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 27 is Escape; marking it handled keeps it from being processed further.
			if (e.KeyChar == ((char) 27/*Escape*/)) {
				Cancel();
				e.Handled = true;
			}
		}
		
		private void Form_HelpButtonClicked(System.Object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Setting Cancel stops the default WinForms context-help handling after the session's
			// own hint is shown.
			e.Cancel = true;
		}

		private void cmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Cancel();
		}

		private void lblUrlPublisher_Click(object sender, System.EventArgs e)
		{
			// Opens the label's own text, so the visible address is what gets opened.
			cUrl.Show(lblUrlPublisher.Text);
		}

		private void lblUrlPublisher_MouseEnter(object sender, System.EventArgs e)
		{
			// Swaps between hover and normal URL colors; MouseLeave restores the same color the
			// constructor set.
			lblUrlPublisher.ForeColor = mSession.mColors.Col(cColors.nType.UrlMouseOver);
		}

		private void lblUrlPublisher_MouseLeave(object sender, System.EventArgs e)
		{
			lblUrlPublisher.ForeColor = mSession.mColors.Col(cColors.nType.Url);
		}

		private void lblUrlDeveloper_Click(object sender, System.EventArgs e)
		{
			cUrl.Show(lblUrlDeveloper.Text);
		}

		private void lblUrlDeveloper_MouseEnter(object sender, System.EventArgs e)
		{
			lblUrlDeveloper.ForeColor = mSession.mColors.Col(cColors.nType.UrlMouseOver);
		}

		private void lblUrlDeveloper_MouseLeave(object sender, System.EventArgs e)
		{
			lblUrlDeveloper.ForeColor = mSession.mColors.Col(cColors.nType.Url);
		}

		private void Cancel()
		{
			HideForm();
		}
		
		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}
	}
	
}
