/*
 * Runs an audio file export on a BackgroundWorker and shows its progress in a modal dialog. Show
 * resets the display and opens the form, and Form_Shown then starts the worker and the
 * elapsed-time timer. Each progress report carries a cSmartAudioStatus, which ShowStatus writes
 * into the controls before mU receives it. On completion the close button replaces Cancel, and the
 * task line says whether the run was cancelled. The mbStarted flag is set in Form_Shown and
 * cleared in Show and on completion; Cancel and the timer act only while it is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Audio;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Export.Audio {
	internal partial class wSmartAudioInfo : Form {

		private const cForms.nForm meForm = cForms.nForm.SmartAudioInfo;
		private readonly uSmartAudioInfo mU;
		
		/// <summary>
		/// Passed to the Size and ClientSize setters so they can tell layout during construction
		/// from later resizing.
		/// </summary>
		private bool mbInitializeDone = false;
		private cSessionWin mSession;
		private cUI mUI;
		
		private cControlsV7Win mControlsV7;

		private cProgressUI mProgress;

		private bool mbStarted = false;
		
		
		internal wSmartAudioInfo(cSessionWin vSession) {
			this.mSession = vSession;
			mUI = mSession.mUI;
			mU = new uSmartAudioInfo(mSession);

			InitializeComponent();

			cMonoProblemWin.InitializeComponent2(this);
			// Takes the early-initialization state from cMonoProblemWin; the end of the
			// constructor sets it to true in any case.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;


			mProgress = new cProgressWin(picProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), false, false);
			
			lblInfo.Text = mUI.Res(3139,
			"Hinweis: Die Audiodateien werden vom+V+trainer jeweils zunächst im WAV-Format zusammengestellt und anschließend ins MP3-Format umgewandelt.") + " " + mUI.Res(3140,
			"Diese Konvertierung ist sehr rechenintensiv und kann je nach Dateilänge einige Zeit in Anspruch nehmen.") + " " + mUI.Res(3141,
			"Es ist daher normal, wenn die Fortschrittsanzeige zwischendurch 'stehenzubleiben' scheint!");

			if (cMonoProblem.IsMac) {
				cmdOpenFolders.Text = mUI.Res(9681,
				"Zielordner im {{Apple-Macintosh-}}Finder öffnen");
			}


			mControlsV7 = new cControlsV7Win(this);
			
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.SmartAudioInfo, mUI.Res(3138,
			"Smart Audio - Dateien erstellen"));
			this.mSession.W.ResolveColors(this, cForms.nForm.SmartAudioInfo);

			cGraphWinBase graph = cSkinWin.CreateGraph(picSys, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);
			// Gives mU the graph that lives in picSys; picSys_Paint later draws it through
			// mU.PicSys_Paint.
			mU.New2(graph);
			
			
			mbInitializeDone = true;
		}

		/// <summary>
		/// Prepares mU, loads the checkbox option and clears every status field, then opens the
		/// form modally. Both buttons stay hidden here, so nothing can be cancelled before
		/// Form_Shown starts the worker.
		/// </summary>
		internal void Show(uSmartAudioInfo.cShowArgs vArgs) {
			
			mbStarted = false;
			mU.PrepareShow(vArgs);

			FromWinOpt(mSession.mWinOpt.mSmartAudioInfo);
			
			this.Cursor = Cursors.Default;
			mProgress.Value = 0;
			mProgress.AllowPaint = true;
			txtDiry.Text = "";
			txtFile.Text = "";
			txtEntry.Text = "";

			lblFileSizeWav.Text = "";
			lblFileSizeMP3.Text = "";
			lblTotalSizeWav.Text = "";
			lblTotalSizeMP3.Text = "";
			
			lblTask.Text = "";
			lblSkip.Visible = false;

			cmdOK.Visible = false;
			cmdCancel.Visible = false;
			cmdCancel.Enabled = true;

			mSession.W.ShowModalForm(cForms.nForm.SmartAudioInfo, this);
		}

		/// <summary>
		/// Hides the base property so each assignment first passes the new size and
		/// mbInitializeDone to cFormsWin.
		/// </summary>
		public new Size Size {
			get {
				return base.Size;
			}
			set {
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.SmartAudioInfo);
				base.Size = value;
			}
		}



		public new Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.SmartAudioInfo);
				base.ClientSize = value;
			}
		}
		
		private void Form_Activated(object sender, EventArgs e) {
			cFormsWin.FormActivated(this, cForms.nForm.SmartAudioInfo);
		}

		private void Form_Shown(object sender, EventArgs e) {
			cFormsWin.FormShown(this, cForms.nForm.SmartAudioInfo);
			
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.SmartAudioInfo);
			mbStarted = true;
			
			cmdCancel.Visible = true;
			cmdOK.Visible = false;
			tmrDuration.Enabled = true;

			gF.SecureSetFocus(cmdOpenFolders);
			bgwSmartAudio.RunWorkerAsync();
		}

		/// <summary>
		/// A close by the user requests cancellation, which does nothing if the worker is not
		/// running. It then stores the option and hides the form. The close itself is cancelled, so
		/// the instance is hidden rather than disposed.
		/// </summary>
		private void Form_FormClosing(object sender, FormClosingEventArgs e) {
			if(gF.UserIsClosing(e)) {
				Cancel();
				OK();
				e.Cancel = true;
			}
		}

		private void cmdOK_Click(System.Object sender, System.EventArgs e) {
			OK();
		}
		private void OK() {
			ToWinOpt(mSession.mWinOpt.mSmartAudioInfo);
			HideForm();
		}


		private void cmdCancel_Click(System.Object sender, System.EventArgs e) {
			Cancel();
		}
		/// <summary>
		/// The button is disabled after the first request, so cancellation is asked for once. The
		/// worker's end is seen later in bgwSmartAudio_RunWorkerCompleted through mU.WasCancelled.
		/// </summary>
		private void Cancel() {
			if(!mbStarted) {
				return;
			}
			
			gF.SecureSetFocus(cmdOpenFolders);
			cmdCancel.Enabled = false;
			lblTask.Text = mUI.Res(6478, "Vorgang wird abgebrochen...");
			this.Cursor = Cursors.WaitCursor;

			mU.Cancel();
		}


		private void Form_HelpButtonClicked(Object sender, System.ComponentModel.CancelEventArgs e) {
			mSession.mHelp.ShowHint(mSession, false);
			e.Cancel = true;

		}

		private void picSys_Paint(object sender, PaintEventArgs e) {
			mU.PicSys_Paint(e.Graphics);
		}







		private void cmdOpenFolders_Click(object sender, EventArgs e) {
			mU.CmdOpenFolders();
		}





		private void bgwSmartAudio_DoWork(object sender, DoWorkEventArgs e) {
			// mU gets the worker, for progress reports and the cancellation flag, and a callback
			// that reads the checkbox on each call instead of a fixed value.
			mU.BgwSmartAudio_DoWork(bgwSmartAudio, ChkShowMP3CompressionGetChecked);
		}
		private bool ChkShowMP3CompressionGetChecked() {
			return chkShowMP3Compression.Checked;
		}





		private void bgwSmartAudio_ProgressChanged(Object sender, ProgressChangedEventArgs e) {
			// Reports made without a status object are ignored.
			if(e.UserState == null) {
				return;
			}
			cSmartAudioStatus status = (cSmartAudioStatus)e.UserState;
			if(!object.ReferenceEquals(status, null)) {
				ShowStatus(status);
				mU.BgwSmartAudio_ProgressChanged(status);
			}
		}


		private void bgwSmartAudio_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e) {
			// Clearing mbStarted stops Cancel and the timer from acting on a finished run; the
			// totals stay visible and only per-file fields are cleared.
			mbStarted = false;
			tmrDuration.Enabled = false;
			
			this.Cursor = Cursors.Default;
			mProgress.Value = 100;
			txtFile.Text = "";
			txtEntry.Text = "";
			lblFileDuration.Text = "";
			lblFileSizeWav.Text = "";
			lblFileSizeMP3.Text = "";

			cmdOK.Visible = true;
			cmdCancel.Visible = false;
			cmdCancel.Enabled = true;
			gF.SecureSetFocus(cmdOK);
			
			if(mU.WasCancelled) {
				lblTask.Text = mUI.Res(3142, "Vorgang abgebrochen.");
			} else {
				lblTask.Text = mUI.Res(3143, "Die Dateien wurden erstellt. Bitte klicken Sie auf 'Schließen'!");
			}
		}

		private void tmrDuration_Tick(object sender, EventArgs e) {
			if(mbStarted) {
				LblDurationText = mU.ElapsedTimeInfo;
			}
		}









		/// <summary>
		/// The checkbox is the only option stored; OK writes it back through ToWinOpt.
		/// </summary>
		private void FromWinOpt(cWinOptSmartAudioInfo vOpt) {
			chkShowMP3Compression.Checked = vOpt.mbShowMP3Compression;
		}
		private void ToWinOpt(cWinOptSmartAudioInfo vOpt) {
			vOpt.mbShowMP3Compression = chkShowMP3Compression.Checked;
		}


		private void HideForm() {
			mSession.W.FormHide(this, cForms.nForm.SmartAudioInfo);
		}


		private void ShowStatus(cSmartAudioStatus vStatus) {
			mProgress.Value = vStatus.mdProgress;
			txtDiry.Text = vStatus.msDiry;
			txtFile.Text = vStatus.msFile;
			txtEntry.Text = vStatus.msEntry;

			lblFileDuration.Text = gV.CultDuration(vStatus.mdOutputWavFileDuration_sec, mUI);
			lblTotalDuration.Text = gV.CultDuration(vStatus.mdTotalDuration_sec, mUI);

			lblFileSizeWav.Text = gV.CultFileLength(vStatus.mlOutputWavFileLength, mUI);
			lblFileSizeMP3.Text = gV.CultFileLength(vStatus.mlOutputMP3FileLength, mUI);
			// The WAV total adds the current file to the finished ones, e.g. 3000 + 500 bytes is
			// shown as the size of 3500 bytes.
			lblTotalSizeWav.Text = gV.CultFileLength(vStatus.mlTotalWavFileLength + vStatus.mlOutputWavFileLength, mUI);
			lblTotalSizeMP3.Text = gV.CultFileLength(vStatus.mlTotalMP3FileLength, mUI);

			string sSkip = vStatus.SkipInfo(mUI);
			// The skip notice is only ever made visible here; Show hides it again for the next
			// run.
			if(gV.StrHasContent(sSkip)) {
				lblSkip.Text = sSkip;
				lblSkip.Visible = true;
			}
			lblTask.Text = vStatus.msTask;
		}

		private string LblDurationText {
			set {
				// The label is repainted only when its text changes, so repeated timer ticks with
				// the same value cost nothing. Refresh redraws it at once.
				if(lblDuration.Text != value) {
					lblDuration.Text = value;
					lblDuration.Refresh();
				}
			}
		}
	}
}
