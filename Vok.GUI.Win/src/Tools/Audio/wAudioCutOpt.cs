/*
 * Shows a modal dialog where the user edits the noise gate settings used for cutting audio
 * recordings: an amplitude, a width and a begin/end interval for opening the gate, and the same
 * four for closing it. The constructor builds the designer controls and wraps each of the eight
 * text boxes in a numeric helper. It then applies resources and colors. Show loads a cWavCutOpt
 * into the boxes and runs the modal loop. OK copies the boxes back into that same object before
 * hiding the form, while Cancel and Escape hide it without copying.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Med.Wav;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Tools.Audio
{
	internal class wAudioCutOpt : Form
	{
		const cForms.nForm meForm = cForms.nForm.AudioCutOpt;
		private Vok.Core.Tools.Audio.uAudioCutOpt mU;
		private bool mbInitializeDone;
		cSessionWin mSession;
		Vok.Core.cUI mUI;
		cControlsV7Win mControlsV7;
		/// <summary>
		/// Set on entry to Show and cleared when Show returns, so it is non-null only while the
		/// modal loop runs; cmdOK_Click reads it and needs that.
		/// </summary>
		uAudioCutOpt.cShowArgs mShowArgs;

		private cTxtNum mTxtGateOpenHeight;
		private cTxtNum mTxtGateOpenWidth;
		private cTxtNum mTxtGateOpenBegin;
		private cTxtNum mTxtGateOpenEnd;

		private cTxtNum mTxtGateCloseHeight;
		private cTxtNum mTxtGateCloseWidth;
		private cTxtNum mTxtGateCloseBegin;
		private cTxtNum mTxtGateCloseEnd;

		private IContainer components;
		private ToolTip ToolTip1;
		private TextBox txtGateOpenHeight;
		private TextBox txtGateOpenBegin;
		private TextBox txtGateCloseHeight;
		private TextBox txtGateCloseBegin;
		private TextBox txtGateOpenEnd;
		private TextBox txtGateCloseEnd;
		private TextBox txtGateCloseWidth;
		private TextBox txtGateOpenWidth;
		private Label lblGateHeight_0;
		private Label lblGateSub_0;
		private Label lblGateAdd_0;
		private Label lblGateMs_0;
		private Label lblGateHeight_1;
		private Label lblGateSub_1;
		private Label lblGateAdd_1;
		private Label lblGateMs_1;
		private Label lblGateWidthMs_1;
		private Label lblGateWidth_1;
		private Label lblGateWidthMs_0;
		private Label lblGateWidth_0;
		private Label lblNoiseGate;
		private Button cmdCancel;
		private Button cmdOK;
		private Button cmdSetPrefsNoiseGate;
		private Label lblInfoNoiseGate;

		internal wAudioCutOpt(cSessionWin vSession)
		{ mSession = vSession;
			mUI = mSession.mUI;
			mU = new uAudioCutOpt(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);

			// The last argument of each of these eight calls equals the initial Text the designer
			// gives the matching box.
			mTxtGateOpenHeight = new cTxtNumWin(txtGateOpenHeight, true, true, true, 0, 1, 0.001, 0.010, 0.025);
			mTxtGateOpenWidth = new cTxtNumWin(txtGateOpenWidth, true, true, true, 0, 5000, 10, 100, 150);
			mTxtGateOpenBegin = new cTxtNumWin(txtGateOpenBegin, true, true, true, -500, 500, 1, 10, -75);
			mTxtGateOpenEnd = new cTxtNumWin(txtGateOpenEnd, true, true, true, -500, 500, 1, 10, -50);

			mTxtGateCloseHeight = new cTxtNumWin(txtGateCloseHeight, true, true, true, 0, 1, 0.001, 0.010, 0.025);
			mTxtGateCloseWidth = new cTxtNumWin(txtGateCloseWidth, true, true, true, 0, 5000, 10, 100, 200);
			mTxtGateCloseBegin = new cTxtNumWin(txtGateCloseBegin, true, true, true, -500, 500, 1, 10, 100);
			mTxtGateCloseEnd = new cTxtNumWin(txtGateCloseEnd, true, true, true, -500, 500, 1, 10, 150);

			// Starts from the early-init flag so the Size and ClientSize setters know whether
			// construction is still under way. It is set true only after resources, colors and
			// New2 have run.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mControlsV7 = new cControlsV7Win(this, cmdOK);
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(6131, "Einstellungen zum Schneiden der Vertonungen"));
			mSession.W.ResolveColors(this, meForm);
			// Runs after the resources and colors are applied and before mbInitializeDone turns
			// true, so size changes made inside it still count as initialization.
			mU.New2();
			mbInitializeDone = true;
		}
		internal void Show(uAudioCutOpt.cShowArgs vArgs)
		{ mShowArgs = vArgs;
			// The session-side controller is prepared before the boxes are filled and the form is
			// shown; EndShow below runs whether the dialog closed through OK or Cancel.
			mU.PrepareShow(vArgs);
			// Loads the caller's values into the boxes before the form becomes visible.
			FromOpt(vArgs.Opt);
			mSession.W.ShowModalForm(meForm, this);
			mU.EndShow();
			// Cleared after the modal loop returns, so the options object is referenced only
			// during Show.
			mShowArgs = null;
		}

		/// <summary>
		/// Lets cFormsWin adjust auto-scaling before the base size changes, and tells it whether
		/// initialization has finished.
		/// </summary>
		public new Size Size { get { return base.Size; } set { cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm); base.Size = value; } }
		/// <summary>
		/// InitializeComponent assigns this.ClientSize, which binds to this hiding property, so the
		/// designer's size also passes through cFormsWin while mbInitializeDone is still false.
		/// </summary>
		public new Size ClientSize { get { return base.ClientSize; } set { cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm); base.ClientSize = value; } }

		private void Form_Activated(object sender, EventArgs e)
		{ cFormsWin.FormActivated(this, meForm); }
		/// <summary>
		/// Restores the default cursor and selects the audio-cut help topic each time the form is
		/// first displayed.
		/// </summary>
		private void Form_Shown(object sender, EventArgs e)
		{ cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.AudioCut);
		}

		/// <summary>
		/// Writes the box values into the caller's own options object in place; this is the only
		/// path that changes it.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e)
		{ ToOpt(mShowArgs.Opt);
			HideForm();
		}
		private void cmdCancel_Click(object sender, EventArgs e)
		{ Cancel(); }

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so Escape arrives here before the focused text box sees it.
			// Handled stops it from being processed further.
			if (e.KeyChar == (char)(int)Keys.Escape)
			{ Cancel();
				e.Handled = true;
			}
		}
		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{ mSession.mHelp.ShowHint(mSession);
			// Cancelling suppresses the standard Windows Forms help-cursor mode and shows the
			// session hint instead.
			e.Cancel = true;
		}

		private void cmdSetPrefsAll_Click_UNUSED(object sender, EventArgs e)
		{ cWavCutOpt Opt = new cWavCutOpt();
			ToOpt(Opt);
			Opt.SetPrefs();
			FromOpt(Opt);
		}
		/// <summary>
		/// Copies the current boxes into a fresh cWavCutOpt, applies the noise gate preferences to
		/// it and shows the result. The caller's object stays unchanged until OK is pressed.
		/// </summary>
		private void cmdSetPrefsNoiseGate_Click(object sender, EventArgs e)
		{ cWavCutOpt Opt = new cWavCutOpt();
			ToOpt(Opt);
			Opt.SetPrefsNoiseGate(0.005F, 200);
			FromOpt(Opt);
		}

		/// <summary>
		/// Fills the four open-gate and four close-gate boxes. Heights go through SngValue, while
		/// widths and begin/end offsets go through IntValue. ToOpt uses the same pairing, so a
		/// round trip keeps every field.
		/// </summary>
		private void FromOpt(cWavCutOpt vOpt)
		{
			mTxtGateOpenHeight.SngValue = vOpt.mfGateOpenHeight;
			mTxtGateOpenWidth.IntValue = vOpt.miGateOpenWidth_ms;
			mTxtGateOpenBegin.IntValue = vOpt.miGateOpenBegin_ms;
			mTxtGateOpenEnd.IntValue = vOpt.miGateOpenEnd_ms;

			mTxtGateCloseHeight.SngValue = vOpt.mfGateCloseHeight;
			mTxtGateCloseWidth.IntValue = vOpt.miGateCloseWidth_ms;
			mTxtGateCloseBegin.IntValue = vOpt.miGateCloseBegin_ms;
			mTxtGateCloseEnd.IntValue = vOpt.miGateCloseEnd_ms;
		}
		/// <summary>
		/// Reverses FromOpt field by field, reading each box's current numeric value into vOpt.
		/// </summary>
		private void ToOpt(cWavCutOpt vOpt)
		{
			vOpt.mfGateOpenHeight = mTxtGateOpenHeight.SngValue;
			vOpt.miGateOpenWidth_ms = mTxtGateOpenWidth.IntValue;
			vOpt.miGateOpenBegin_ms = mTxtGateOpenBegin.IntValue;
			vOpt.miGateOpenEnd_ms = mTxtGateOpenEnd.IntValue;

			vOpt.mfGateCloseHeight = mTxtGateCloseHeight.SngValue;
			vOpt.miGateCloseWidth_ms = mTxtGateCloseWidth.IntValue;
			vOpt.miGateCloseBegin_ms = mTxtGateCloseBegin.IntValue;
			vOpt.miGateCloseEnd_ms = mTxtGateCloseEnd.IntValue;
		}

		private void HideForm()
		{ mSession.W.FormHide(this, cForms.nForm.AudioCutOpt); }
		/// <summary>
		/// Only hides the form, so the options object keeps the values it had when Show began.
		/// </summary>
		private void Cancel()
		{ HideForm(); }

		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// Frees the container that owns ToolTip1; the controls added to Controls are released
			// by base.Dispose.
			if (disposing && components != null)
			{ components.Dispose(); }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out every control before attaching the event handlers, so setting initial Text and
		/// sizes here fires none of this form's handlers.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.txtGateOpenHeight = new TextBox();
			this.txtGateOpenBegin = new TextBox();
			this.txtGateCloseHeight = new TextBox();
			this.txtGateCloseBegin = new TextBox();
			this.txtGateOpenEnd = new TextBox();
			this.txtGateCloseEnd = new TextBox();
			this.txtGateCloseWidth = new TextBox();
			this.txtGateOpenWidth = new TextBox();
			this.lblGateHeight_0 = new Label();
			this.lblGateSub_0 = new Label();
			this.lblGateAdd_0 = new Label();
			this.lblGateMs_0 = new Label();
			this.lblGateHeight_1 = new Label();
			this.lblGateSub_1 = new Label();
			this.lblGateAdd_1 = new Label();
			this.lblGateMs_1 = new Label();
			this.lblGateWidthMs_1 = new Label();
			this.lblGateWidth_1 = new Label();
			this.lblGateWidthMs_0 = new Label();
			this.lblGateWidth_0 = new Label();
			this.lblNoiseGate = new Label();
			this.cmdCancel = new Button();
			this.cmdOK = new Button();
			this.cmdSetPrefsNoiseGate = new Button();
			this.lblInfoNoiseGate = new Label();
			this.SuspendLayout();
			//
			// txtGateOpenHeight
			//
			this.txtGateOpenHeight.AcceptsReturn = true;
			this.txtGateOpenHeight.BackColor = SystemColors.Window;
			this.txtGateOpenHeight.Cursor = Cursors.IBeam;
			this.txtGateOpenHeight.Font = new Font("Arial", 8.25F);
			this.txtGateOpenHeight.ForeColor = SystemColors.WindowText;
			this.txtGateOpenHeight.Location = new Point(344, 86);
			this.txtGateOpenHeight.MaxLength = 0;
			this.txtGateOpenHeight.Name = "txtGateOpenHeight";
			this.txtGateOpenHeight.RightToLeft = RightToLeft.No;
			this.txtGateOpenHeight.Size = new Size(41, 20);
			this.txtGateOpenHeight.TabIndex = 4;
			this.txtGateOpenHeight.Text = "0,025";
			this.txtGateOpenHeight.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateOpenBegin
			//
			this.txtGateOpenBegin.AcceptsReturn = true;
			this.txtGateOpenBegin.BackColor = SystemColors.Window;
			this.txtGateOpenBegin.Cursor = Cursors.IBeam;
			this.txtGateOpenBegin.Font = new Font("Arial", 8.25F);
			this.txtGateOpenBegin.ForeColor = SystemColors.WindowText;
			this.txtGateOpenBegin.Location = new Point(344, 112);
			this.txtGateOpenBegin.MaxLength = 0;
			this.txtGateOpenBegin.Name = "txtGateOpenBegin";
			this.txtGateOpenBegin.RightToLeft = RightToLeft.No;
			this.txtGateOpenBegin.Size = new Size(41, 20);
			this.txtGateOpenBegin.TabIndex = 9;
			this.txtGateOpenBegin.Text = "-75";
			this.txtGateOpenBegin.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateCloseHeight
			//
			this.txtGateCloseHeight.AcceptsReturn = true;
			this.txtGateCloseHeight.BackColor = SystemColors.Window;
			this.txtGateCloseHeight.Cursor = Cursors.IBeam;
			this.txtGateCloseHeight.Font = new Font("Arial", 8.25F);
			this.txtGateCloseHeight.ForeColor = SystemColors.WindowText;
			this.txtGateCloseHeight.Location = new Point(344, 138);
			this.txtGateCloseHeight.MaxLength = 0;
			this.txtGateCloseHeight.Name = "txtGateCloseHeight";
			this.txtGateCloseHeight.RightToLeft = RightToLeft.No;
			this.txtGateCloseHeight.Size = new Size(41, 20);
			this.txtGateCloseHeight.TabIndex = 14;
			this.txtGateCloseHeight.Text = "0,025";
			this.txtGateCloseHeight.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateCloseBegin
			//
			this.txtGateCloseBegin.AcceptsReturn = true;
			this.txtGateCloseBegin.BackColor = SystemColors.Window;
			this.txtGateCloseBegin.Cursor = Cursors.IBeam;
			this.txtGateCloseBegin.Font = new Font("Arial", 8.25F);
			this.txtGateCloseBegin.ForeColor = SystemColors.WindowText;
			this.txtGateCloseBegin.Location = new Point(344, 163);
			this.txtGateCloseBegin.MaxLength = 0;
			this.txtGateCloseBegin.Name = "txtGateCloseBegin";
			this.txtGateCloseBegin.RightToLeft = RightToLeft.No;
			this.txtGateCloseBegin.Size = new Size(41, 20);
			this.txtGateCloseBegin.TabIndex = 19;
			this.txtGateCloseBegin.Text = "100";
			this.txtGateCloseBegin.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateOpenEnd
			//
			this.txtGateOpenEnd.AcceptsReturn = true;
			this.txtGateOpenEnd.BackColor = SystemColors.Window;
			this.txtGateOpenEnd.Cursor = Cursors.IBeam;
			this.txtGateOpenEnd.Font = new Font("Arial", 8.25F);
			this.txtGateOpenEnd.ForeColor = SystemColors.WindowText;
			this.txtGateOpenEnd.Location = new Point(424, 112);
			this.txtGateOpenEnd.MaxLength = 0;
			this.txtGateOpenEnd.Name = "txtGateOpenEnd";
			this.txtGateOpenEnd.RightToLeft = RightToLeft.No;
			this.txtGateOpenEnd.Size = new Size(41, 20);
			this.txtGateOpenEnd.TabIndex = 11;
			this.txtGateOpenEnd.Text = "-50";
			this.txtGateOpenEnd.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateCloseEnd
			//
			this.txtGateCloseEnd.AcceptsReturn = true;
			this.txtGateCloseEnd.BackColor = SystemColors.Window;
			this.txtGateCloseEnd.Cursor = Cursors.IBeam;
			this.txtGateCloseEnd.Font = new Font("Arial", 8.25F);
			this.txtGateCloseEnd.ForeColor = SystemColors.WindowText;
			this.txtGateCloseEnd.Location = new Point(424, 163);
			this.txtGateCloseEnd.MaxLength = 0;
			this.txtGateCloseEnd.Name = "txtGateCloseEnd";
			this.txtGateCloseEnd.RightToLeft = RightToLeft.No;
			this.txtGateCloseEnd.Size = new Size(41, 20);
			this.txtGateCloseEnd.TabIndex = 21;
			this.txtGateCloseEnd.Text = "150";
			this.txtGateCloseEnd.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateCloseWidth
			//
			this.txtGateCloseWidth.AcceptsReturn = true;
			this.txtGateCloseWidth.BackColor = SystemColors.Window;
			this.txtGateCloseWidth.Cursor = Cursors.IBeam;
			this.txtGateCloseWidth.Font = new Font("Arial", 8.25F);
			this.txtGateCloseWidth.ForeColor = SystemColors.WindowText;
			this.txtGateCloseWidth.Location = new Point(424, 138);
			this.txtGateCloseWidth.MaxLength = 0;
			this.txtGateCloseWidth.Name = "txtGateCloseWidth";
			this.txtGateCloseWidth.RightToLeft = RightToLeft.No;
			this.txtGateCloseWidth.Size = new Size(41, 20);
			this.txtGateCloseWidth.TabIndex = 16;
			this.txtGateCloseWidth.Text = "200";
			this.txtGateCloseWidth.TextAlign = HorizontalAlignment.Right;
			//
			// txtGateOpenWidth
			//
			this.txtGateOpenWidth.AcceptsReturn = true;
			this.txtGateOpenWidth.BackColor = SystemColors.Window;
			this.txtGateOpenWidth.Cursor = Cursors.IBeam;
			this.txtGateOpenWidth.Font = new Font("Arial", 8.25F);
			this.txtGateOpenWidth.ForeColor = SystemColors.WindowText;
			this.txtGateOpenWidth.Location = new Point(424, 86);
			this.txtGateOpenWidth.MaxLength = 0;
			this.txtGateOpenWidth.Name = "txtGateOpenWidth";
			this.txtGateOpenWidth.RightToLeft = RightToLeft.No;
			this.txtGateOpenWidth.Size = new Size(41, 20);
			this.txtGateOpenWidth.TabIndex = 6;
			this.txtGateOpenWidth.Text = "150";
			this.txtGateOpenWidth.TextAlign = HorizontalAlignment.Right;
			//
			// lblGateHeight_0
			//
			this.lblGateHeight_0.AutoSize = true;
			this.lblGateHeight_0.BackColor = SystemColors.Highlight;
			this.lblGateHeight_0.Cursor = Cursors.Default;
			this.lblGateHeight_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateHeight_0.ForeColor = SystemColors.HighlightText;
			this.lblGateHeight_0.Location = new Point(40, 89);
			this.lblGateHeight_0.Name = "lblGateHeight_0";
			this.lblGateHeight_0.RightToLeft = RightToLeft.No;
			this.lblGateHeight_0.Size = new Size(249, 14);
			this.lblGateHeight_0.TabIndex = 3;
			this.lblGateHeight_0.Text = "Öffnen bei Überschreitung der Amplitude:§04045§";
			//
			// lblGateSub_0
			//
			this.lblGateSub_0.AutoSize = true;
			this.lblGateSub_0.BackColor = SystemColors.Highlight;
			this.lblGateSub_0.Cursor = Cursors.Default;
			this.lblGateSub_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateSub_0.ForeColor = SystemColors.HighlightText;
			this.lblGateSub_0.Location = new Point(40, 115);
			this.lblGateSub_0.Name = "lblGateSub_0";
			this.lblGateSub_0.RightToLeft = RightToLeft.No;
			this.lblGateSub_0.Size = new Size(309, 14);
			this.lblGateSub_0.TabIndex = 8;
			this.lblGateSub_0.Text = "Relativ zum Überschreitungspunkt: Öffnen im Intervall:§04046§";
			//
			// lblGateAdd_0
			//
			this.lblGateAdd_0.BackColor = SystemColors.Highlight;
			this.lblGateAdd_0.Cursor = Cursors.Default;
			this.lblGateAdd_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateAdd_0.ForeColor = SystemColors.HighlightText;
			this.lblGateAdd_0.Location = new Point(384, 115);
			this.lblGateAdd_0.Name = "lblGateAdd_0";
			this.lblGateAdd_0.RightToLeft = RightToLeft.No;
			this.lblGateAdd_0.Size = new Size(39, 18);
			this.lblGateAdd_0.TabIndex = 10;
			this.lblGateAdd_0.Text = "{{X ms}} bis {{Y ms}}§04047§";
			this.lblGateAdd_0.TextAlign = ContentAlignment.TopCenter;
			//
			// lblGateMs_0
			//
			this.lblGateMs_0.AutoSize = true;
			this.lblGateMs_0.BackColor = SystemColors.Highlight;
			this.lblGateMs_0.Cursor = Cursors.Default;
			this.lblGateMs_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateMs_0.ForeColor = SystemColors.HighlightText;
			this.lblGateMs_0.Location = new Point(472, 115);
			this.lblGateMs_0.Name = "lblGateMs_0";
			this.lblGateMs_0.RightToLeft = RightToLeft.No;
			this.lblGateMs_0.Size = new Size(63, 14);
			this.lblGateMs_0.TabIndex = 12;
			this.lblGateMs_0.Text = "{{X}} ms§04048§";
			//
			// lblGateHeight_1
			//
			this.lblGateHeight_1.AutoSize = true;
			this.lblGateHeight_1.BackColor = SystemColors.Highlight;
			this.lblGateHeight_1.Cursor = Cursors.Default;
			this.lblGateHeight_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateHeight_1.ForeColor = SystemColors.HighlightText;
			this.lblGateHeight_1.Location = new Point(40, 141);
			this.lblGateHeight_1.Name = "lblGateHeight_1";
			this.lblGateHeight_1.RightToLeft = RightToLeft.No;
			this.lblGateHeight_1.Size = new Size(266, 14);
			this.lblGateHeight_1.TabIndex = 13;
			this.lblGateHeight_1.Text = "Schließen bei Unterschreitung der Amplitude:§04049§";
			//
			// lblGateSub_1
			//
			this.lblGateSub_1.AutoSize = true;
			this.lblGateSub_1.BackColor = SystemColors.Highlight;
			this.lblGateSub_1.Cursor = Cursors.Default;
			this.lblGateSub_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateSub_1.ForeColor = SystemColors.HighlightText;
			this.lblGateSub_1.Location = new Point(40, 167);
			this.lblGateSub_1.Name = "lblGateSub_1";
			this.lblGateSub_1.RightToLeft = RightToLeft.No;
			this.lblGateSub_1.Size = new Size(326, 14);
			this.lblGateSub_1.TabIndex = 18;
			this.lblGateSub_1.Text = "Relativ zum Unterschreitungspunkt: Schließen im Intervall:§04050§";
			//
			// lblGateAdd_1
			//
			this.lblGateAdd_1.BackColor = SystemColors.Highlight;
			this.lblGateAdd_1.Cursor = Cursors.Default;
			this.lblGateAdd_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateAdd_1.ForeColor = SystemColors.HighlightText;
			this.lblGateAdd_1.Location = new Point(384, 167);
			this.lblGateAdd_1.Name = "lblGateAdd_1";
			this.lblGateAdd_1.RightToLeft = RightToLeft.No;
			this.lblGateAdd_1.Size = new Size(39, 18);
			this.lblGateAdd_1.TabIndex = 20;
			this.lblGateAdd_1.Text = "{{X ms}} bis {{Y ms}}§04051§";
			this.lblGateAdd_1.TextAlign = ContentAlignment.TopCenter;
			//
			// lblGateMs_1
			//
			this.lblGateMs_1.AutoSize = true;
			this.lblGateMs_1.BackColor = SystemColors.Highlight;
			this.lblGateMs_1.Cursor = Cursors.Default;
			this.lblGateMs_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateMs_1.ForeColor = SystemColors.HighlightText;
			this.lblGateMs_1.Location = new Point(472, 167);
			this.lblGateMs_1.Name = "lblGateMs_1";
			this.lblGateMs_1.RightToLeft = RightToLeft.No;
			this.lblGateMs_1.Size = new Size(63, 14);
			this.lblGateMs_1.TabIndex = 22;
			this.lblGateMs_1.Text = "{{X}} ms§04052§";
			//
			// lblGateWidthMs_1
			//
			this.lblGateWidthMs_1.AutoSize = true;
			this.lblGateWidthMs_1.BackColor = SystemColors.Highlight;
			this.lblGateWidthMs_1.Cursor = Cursors.Default;
			this.lblGateWidthMs_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateWidthMs_1.ForeColor = SystemColors.HighlightText;
			this.lblGateWidthMs_1.Location = new Point(472, 141);
			this.lblGateWidthMs_1.Name = "lblGateWidthMs_1";
			this.lblGateWidthMs_1.RightToLeft = RightToLeft.No;
			this.lblGateWidthMs_1.Size = new Size(63, 14);
			this.lblGateWidthMs_1.TabIndex = 17;
			this.lblGateWidthMs_1.Text = "{{X}} ms§04053§";
			//
			// lblGateWidth_1
			//
			this.lblGateWidth_1.BackColor = SystemColors.Highlight;
			this.lblGateWidth_1.Cursor = Cursors.Default;
			this.lblGateWidth_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateWidth_1.ForeColor = SystemColors.HighlightText;
			this.lblGateWidth_1.Location = new Point(384, 141);
			this.lblGateWidth_1.Name = "lblGateWidth_1";
			this.lblGateWidth_1.RightToLeft = RightToLeft.No;
			this.lblGateWidth_1.Size = new Size(39, 18);
			this.lblGateWidth_1.TabIndex = 15;
			this.lblGateWidth_1.Text = "für {{X ms}}§04054§";
			this.lblGateWidth_1.TextAlign = ContentAlignment.TopCenter;
			//
			// lblGateWidthMs_0
			//
			this.lblGateWidthMs_0.AutoSize = true;
			this.lblGateWidthMs_0.BackColor = SystemColors.Highlight;
			this.lblGateWidthMs_0.Cursor = Cursors.Default;
			this.lblGateWidthMs_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateWidthMs_0.ForeColor = SystemColors.HighlightText;
			this.lblGateWidthMs_0.Location = new Point(472, 89);
			this.lblGateWidthMs_0.Name = "lblGateWidthMs_0";
			this.lblGateWidthMs_0.RightToLeft = RightToLeft.No;
			this.lblGateWidthMs_0.Size = new Size(63, 14);
			this.lblGateWidthMs_0.TabIndex = 7;
			this.lblGateWidthMs_0.Text = "{{X}} ms§04055§";
			//
			// lblGateWidth_0
			//
			this.lblGateWidth_0.BackColor = SystemColors.Highlight;
			this.lblGateWidth_0.Cursor = Cursors.Default;
			this.lblGateWidth_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblGateWidth_0.ForeColor = SystemColors.HighlightText;
			this.lblGateWidth_0.Location = new Point(384, 89);
			this.lblGateWidth_0.Name = "lblGateWidth_0";
			this.lblGateWidth_0.RightToLeft = RightToLeft.No;
			this.lblGateWidth_0.Size = new Size(39, 18);
			this.lblGateWidth_0.TabIndex = 5;
			this.lblGateWidth_0.Text = "für {{X ms}}§04056§";
			this.lblGateWidth_0.TextAlign = ContentAlignment.TopCenter;
			//
			// lblNoiseGate
			//
			this.lblNoiseGate.AutoSize = true;
			this.lblNoiseGate.BackColor = SystemColors.Highlight;
			this.lblNoiseGate.Cursor = Cursors.Default;
			this.lblNoiseGate.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblNoiseGate.ForeColor = SystemColors.HighlightText;
			this.lblNoiseGate.Location = new Point(24, 24);
			this.lblNoiseGate.Name = "lblNoiseGate";
			this.lblNoiseGate.RightToLeft = RightToLeft.No;
			this.lblNoiseGate.Size = new Size(130, 16);
			this.lblNoiseGate.TabIndex = 0;
			this.lblNoiseGate.Text = "Noise Gate:§04057§";
			//
			// cmdCancel
			//
			this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCancel.BackColor = SystemColors.Highlight;
			this.cmdCancel.Font = new Font("Arial", 8.25F);
			this.cmdCancel.ForeColor = SystemColors.HighlightText;
			this.cmdCancel.Location = new Point(400, 208);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(96, 26);
			this.cmdCancel.TabIndex = 46;
			this.cmdCancel.Text = "&Abbrechen§04066§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			//
			// cmdOK
			//
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.BackColor = SystemColors.Highlight;
			this.cmdOK.Font = new Font("Arial", 8.25F);
			this.cmdOK.ForeColor = SystemColors.HighlightText;
			this.cmdOK.Location = new Point(296, 208);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(96, 26);
			this.cmdOK.TabIndex = 45;
			this.cmdOK.Text = "&OK§04067§";
			this.cmdOK.UseVisualStyleBackColor = false;
			//
			// cmdSetPrefsNoiseGate
			//
			this.cmdSetPrefsNoiseGate.BackColor = SystemColors.Highlight;
			this.cmdSetPrefsNoiseGate.Font = new Font("Arial", 8.25F);
			this.cmdSetPrefsNoiseGate.ForeColor = SystemColors.HighlightText;
			this.cmdSetPrefsNoiseGate.Location = new Point(24, 208);
			this.cmdSetPrefsNoiseGate.Name = "cmdSetPrefsNoiseGate";
			this.cmdSetPrefsNoiseGate.Size = new Size(200, 24);
			this.cmdSetPrefsNoiseGate.TabIndex = 1;
			this.cmdSetPrefsNoiseGate.Text = "Einstellungen zurücksetzen§04068§";
			this.cmdSetPrefsNoiseGate.UseVisualStyleBackColor = false;
			//
			// lblInfoNoiseGate
			//
			this.lblInfoNoiseGate.BackColor = SystemColors.Highlight;
			this.lblInfoNoiseGate.Cursor = Cursors.Default;
			this.lblInfoNoiseGate.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfoNoiseGate.ForeColor = SystemColors.HighlightText;
			this.lblInfoNoiseGate.Location = new Point(24, 49);
			this.lblInfoNoiseGate.Name = "lblInfoNoiseGate";
			this.lblInfoNoiseGate.RightToLeft = RightToLeft.No;
			this.lblInfoNoiseGate.Size = new Size(472, 32);
			this.lblInfoNoiseGate.TabIndex = 2;
			this.lblInfoNoiseGate.Text = "Hinweis: Das Noise Gate ermöglicht es dem Computer, aus einer längeren Aufnahme einzelne Vertonungseinheiten zu isolieren und die Lautstärke jeweils ein- und auszublenden.§04072§";
			//
			// wAudioCutOpt
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(521, 256);
			this.Controls.Add(this.lblGateMs_0);
			this.Controls.Add(this.lblGateMs_1);
			this.Controls.Add(this.lblGateWidthMs_1);
			this.Controls.Add(this.lblGateWidthMs_0);
			this.Controls.Add(this.lblInfoNoiseGate);
			this.Controls.Add(this.cmdSetPrefsNoiseGate);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.txtGateOpenEnd);
			this.Controls.Add(this.txtGateCloseEnd);
			this.Controls.Add(this.txtGateCloseWidth);
			this.Controls.Add(this.txtGateOpenWidth);
			this.Controls.Add(this.txtGateOpenHeight);
			this.Controls.Add(this.txtGateOpenBegin);
			this.Controls.Add(this.txtGateCloseHeight);
			this.Controls.Add(this.txtGateCloseBegin);
			this.Controls.Add(this.lblGateAdd_0);
			this.Controls.Add(this.lblGateAdd_1);
			this.Controls.Add(this.lblGateWidth_1);
			this.Controls.Add(this.lblGateWidth_0);
			this.Controls.Add(this.lblGateHeight_0);
			this.Controls.Add(this.lblGateSub_0);
			this.Controls.Add(this.lblGateHeight_1);
			this.Controls.Add(this.lblGateSub_1);
			this.Controls.Add(this.lblNoiseGate);
			this.ForeColor = SystemColors.HighlightText;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wAudioCutOpt";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "";
			this.ResumeLayout(false);
			this.PerformLayout();

			this.Activated += new EventHandler(this.Form_Activated);
			this.Shown += new EventHandler(this.Form_Shown);
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
			this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
			this.cmdSetPrefsNoiseGate.Click += new EventHandler(this.cmdSetPrefsNoiseGate_Click);
		}
	} // wAudioCutOpt
} // Vok.GUI.Win.Tools.Audio
