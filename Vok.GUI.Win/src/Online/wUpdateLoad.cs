/*
 * Shows the installed version, an available update and a version-history web page, and lets the
 * user download and start that update, with the logic kept in a uUpdateLoad instance. The
 * constructor builds the designer controls, adds a WebBrowser in code, wires the events and only
 * then calls mU.New2 with the progress painter. Show hands its arguments to mU.PrepareShow, fills
 * the version fields, runs the form modally and afterwards returns mU.Result. During a download,
 * cmdCancelDownload takes the place of cmdCancel, which sits at the same spot, and the progress
 * box is painted.
 */
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Online;
using Vok.Core.Settings;
using Vok.Core.UI;
using System;
using System.Windows.Forms;

namespace Vok.GUI.Win.Online
{
	internal partial class wUpdateLoad : System.Windows.Forms.Form
	{

#region  "Konstante"

		private const cForms.nForm meForm = cForms.nForm.UpdateLoad;

		/// <summary>
		/// Start size handed to cFormsWin.SetFrmBounds in the constructor.
		/// </summary>
		private const int miSTART_WIDTH_px = 1024;
		private const int miSTART_HEIGHT_px = 728;

#endregion
#region  "Felder"

		private readonly uUpdateLoad mU;

		/// <summary>
		/// Passed to the Size and ClientSize setters; it holds cMonoProblemWin.EarlyInitializeDone
		/// during the later constructor steps and turns true only at the constructor's end.
		/// </summary>
		private bool mbInitializeDone;

		private readonly cSessionWin mSession;
		private readonly cUI mUI;
		private readonly cControlsV7Win mControlsV7;

		private System.Windows.Forms.WebBrowser wbrHistory;
		private cProgressUI mProgress;

#endregion
#region  "Konstruktor"

		internal wUpdateLoad(cSessionWin vSession)
		{
			// Dieser Aufruf ist für den Designer erforderlich.
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uUpdateLoad(mSession);

			InitializeComponent();

			// create WebBrowser control (not available in designer)
			this.wbrHistory = new System.Windows.Forms.WebBrowser();
			// 
			// wbrHistory
			// 
			this.wbrHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.wbrHistory.Location = new System.Drawing.Point(0, 48);
			this.wbrHistory.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbrHistory.Name = "wbrHistory";
			// Fills the band from y 48 to 400 between the version row and the bottom buttons at y
			// 410, across the 752-pixel client width.
			this.wbrHistory.Size = new System.Drawing.Size(752, 352);
			this.wbrHistory.TabIndex = 4;
			// Starts empty; the real page is loaded by Navigate in Form_Shown.
			this.wbrHistory.Url = new System.Uri("", System.UriKind.Relative);
			this.Controls.Add(this.wbrHistory);

			// setup event handling
			this.wbrHistory.Navigated += this.wbrHistory_Navigated;
			this.Activated += this.Form_Activated;
			this.Shown += this.Form_Shown;
			this.cmdLoadUpdate.Click += this.cmdLoadUpdate_Click;
			this.cmdCancel.Click += this.cmdCancel_Click;
			this.HelpButtonClicked += this.Form_HelpButtonClicked;
			this.KeyPress += this.Form_KeyPress;
			this.cmdCancelDownload.Click += this.cmdCancelDownload_Click;

			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mControlsV7 = new cControlsV7Win(this);
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(4035, "Neues Update verfügbar!"));
			mSession.W.ResolveColors(this, meForm);
			mProgress = new cProgressWin(picProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), true);
			cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px, new Control[] { chkShowHistory, picProgress, cmdCancelDownload });

			// all done
			mU.New2(mProgress);
			// Set after mU.New2, so size changes made during setup are passed on with the earlier
			// flag value.
			mbInitializeDone = true;
		}
#region  "Steuerung"
		internal uUpdateLoad.nResult Show(uUpdateLoad.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			// Resets the bottom row on each Show: close button visible, load button enabled,
			// progress box hidden.
			HideDownloadControls();

			// [TITLE]
			cFormsWin.SetFrmTitle(this, meForm, vArgs.Title(mUI));
			// [CUR_VERSION]
			txtCurVersion.Text = vArgs.CurVersion(mUI);
			// [UPDATE_VERSION]
			bool flag = vArgs.HasUpdate;
			// Without an update, the label, text box and load button stay hidden, Enter does
			// nothing and focus goes to cmdCancel.
			lblUpdateVersion.Visible = flag;
			cmdLoadUpdate.Visible = flag;
			txtUpdateVersion.Visible = flag;
			txtUpdateVersion.Text = vArgs.UpdateVersion(mUI);

			// zeigen
			mSession.W.ShowModalForm(meForm, this);

			// Result
			return mU.Result;
		}
#endregion

		public new System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// cFormsWin gets the new size and the init flag before base.Size applies it.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}

		public new System.Drawing.Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
#endregion
#region  "Form"

		// "Activated", "Activate" [ProtokObjDis Form_Activated]
		// "Shown", "Load"
		private void Form_Activated(object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);

			// Versionshistorie laden
			gM.OS.CursorSetHourglass();
			// The hourglass cursor is set only around the Navigate call and reset right after it.
			wbrHistory.Navigate(mU.VersionHistoryUrl);
			gM.OS.CursorSetDefault();

			// Session
			mSession.SetHelpTopic(this, cHelp.nTopic.Welcome_UpdateLoad);

			// Focus setzen
			if (cmdLoadUpdate.Visible)
			{
				gF.SecureSetFocus(cmdLoadUpdate);
			}
			else
			{
				gF.SecureSetFocus(cmdCancel);
			}
		}

		private void cmdLoadUpdate_Click(object sender, System.EventArgs e)
		{
			CmdLoadUpdate();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling stops the standard context-help mode, so only the session hint is shown.
			e.Cancel = true;
		}

		private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter starts the load only while the load button is visible and is marked handled
			// only then; Escape always cancels and hides the form.
			if (e.KeyChar == '\r')
			{
				if (cmdLoadUpdate.Visible)
				{
					CmdLoadUpdate();
					e.Handled = true;
				}
			}
			else if (e.KeyChar == '\u001b')
			{
				Cancel();
				e.Handled = true;
			}
		}
#endregion
#region  "UI"
		private void Cancel()
		{
			mU.Cancel();
			HideForm();
		}

		// .Navigated
		private void wbrHistory_Navigated(object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e)
		{
			// Only a non-null Url is passed on, as its OriginalString.
			if (wbrHistory.Url != null)
				mU.WbrHistory_Navigated(wbrHistory.Url.OriginalString);
		}

		private void CmdLoadUpdate()
		{
			// If mU refuses the load, nothing on the form changes.
			if (!mU.CanLoadUpdate(true))
				return;

			// Download anzeigen, Download durchführen
			ShowDownloadControls();
			// Returns a source string; without content the update is not started and the form
			// stays open with the normal buttons restored.
			string strSourceUrl = mU.LoadUpdate();
			HideDownloadControls();

			// wenn update geladen, Update starten
			if (gV.StrHasContent(strSourceUrl))
			{
				// Stores the history checkbox state in the window options before the update
				// starts.
				ToWinOpt(mSession.mWinOpt.mUpdateLoad);
				mU.StartUpdate(strSourceUrl);
				HideForm();
			}
		}

		private void cmdCancelDownload_Click(object sender, System.EventArgs e)
		{
			mU.CancelDownload();
		}
#endregion

#region  "Optionen"
		private void ToWinOpt(cWinOptUpdateLoad vOpt)
		{
			try
			{
				// Any exception here is ignored, so storing the option cannot stop the update from
				// starting.
				vOpt.mbShowHistory = chkShowHistory.Checked;
			}
			catch (Exception)
			{
			}
		}
#endregion

#region  "Utils"
		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		private void ShowDownloadControls()
		{
			// configure form
			this.cmdCancelDownload.Visible = true;
			this.cmdCancel.Visible = false;
			this.cmdLoadUpdate.Enabled = false;
			// Painting is allowed before the box is shown; HideDownloadControls hides the box
			// first and then stops painting.
			mProgress.AllowPaint = true;

			// show progress
			picProgress.Visible = true;
		}
		private void HideDownloadControls()
		{
			// configure form
			this.cmdCancelDownload.Visible = false;
			this.cmdCancel.Visible = true;
			this.cmdLoadUpdate.Enabled = true;

			// hide progress
			picProgress.Visible = false;
			mProgress.AllowPaint = false;
		}
#endregion

	}
}
