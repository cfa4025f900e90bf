/*
 * A modal dialog where the user picks entries from a table of contents drawn into a picture box
 * and chooses one of three learning models (end date, entries per day, Leitner), with a live
 * estimate shown below. The form only holds controls and forwards their events to the mU object,
 * which keeps the dialog's state and logic. Show restores the model, builds the ToC, moves the
 * per-day value between the field and the temporary tutorial, refreshes the plan and then displays
 * the form modally. Confirming or cancelling ends in HideForm rather than a real close, and Show
 * returns mU.Result. The flags mbInitializeDone, mbAllowEvents, mbAllowEstimate and the boxed
 * mChangingVscToc keep handlers quiet during setup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.Tutorial
{
	internal class wTutStartSimple : Form
	{
		
		#region Standard
			/// <summary>
			/// Identifies this dialog to the shared helpers for resources, colors, title, size
			/// scaling and showing or hiding.
			/// </summary>
			private const cForms.nForm meForm = cForms.nForm.TutStartSimple;
			/// <summary>
			/// Created before InitializeComponent, so it already exists when any designer-triggered
			/// code runs.
			/// </summary>
			private uTutStartSimple mU;
			/// <summary>
			/// False until the end of the constructor. It guards the event handlers and tells the
			/// Size and ClientSize setters whether a size comes from designer code.
			/// </summary>
			private bool mbInitializeDone;
			private cSessionWin mSession;
			private cUI mUI;
			private cControlsV7Win mControlsV7;
		
		/// <summary>
		/// This is boxed so the ToC control passed this same object in the constructor and this
		/// form both see one flag. While it is true, scroll bar value changes are ignored.
		/// </summary>
		private cBoxedBoolean mChangingVscToc = new cBoxedBoolean(false);
		
			internal wTutStartSimple(cSessionWin vSession)
			{
				mSession = vSession;
				mUI = mSession.mUI;
				mU = new uTutStartSimple(mSession);
				InitializeComponent();
				cMonoProblemWin.InitializeComponent2(this);
				// The date range given here is replaced in RefreshPlan by the tutorial's
				// EndDateMin, EndDateMax and EndDate.
				mTxtEndDate = new cTxtDateWin(txtEndDate, true, true, false, gV.CultDtm("1.1.2000"), gV.CultDtm("1.1.2000"), 1, 1, gV.CultDtm("1.1.2000"), true, "", "");
				mTxtVocsPerDay = new cTxtNumWin(txtVocsPerDay, true, true, true, 5, 250, 1, 10, 25, false, "", "");
				mTxtNewVocsPerDayMin = new cTxtNumWin(txtNewVocsPerDayMin, true, true, true, 0, 250, 1, 10, 5, false, "", "");
				mTxtNewVocsPerDayMax = new cTxtNumWin(txtNewVocsPerDayMax, true, true, true, 0, 250, 1, 10, 25, false, "", "");
				
				// The ToC object draws into picToc and scrolls with vscToc. It reads and writes
				// the picture box tooltip through the two delegates and shares mChangingVscToc
				// with this form. It is handed to mU in New2 below.
				cTocUI vTocUI = new cTocChaptersWin(cTocUI.nClient.TutUnit, true, picToc, vscToc, PicTocGetToolTip, PicTocSetToolTip, mChangingVscToc);
				// The order of these three items fixes the index mapping that CurModel relies on
				// in both directions.
				cboModel.Items.Clear();
				cboModel.Items.Add(cTutStartSimple.ModelName(cTutorial.nModel.EndDate, mUI, false) + ": " + cTutStartSimple.ModelDescription(cTutorial.nModel.EndDate, mUI));
				cboModel.Items.Add(cTutStartSimple.ModelName(cTutorial.nModel.VocsPerDay, mUI, false) + ": " + cTutStartSimple.ModelDescription(cTutorial.nModel.VocsPerDay, mUI));
				cboModel.Items.Add(cTutStartSimple.ModelName(cTutorial.nModel.Leitner, mUI, false) + ": " + cTutStartSimple.ModelDescription(cTutorial.nModel.Leitner, mUI));
				
				ToolTip1.SetToolTip(txtEndDate, cTutStartSimple.TxtToolTip(cTutorial.nModel.EndDate, mUI));
				ToolTip1.SetToolTip(txtVocsPerDay, cTutStartSimple.TxtToolTip(cTutorial.nModel.VocsPerDay, mUI));
				ToolTip1.SetToolTip(txtNewVocsPerDayMin, cTutStartSimple.TxtToolTip(cTutorial.nModel.Leitner, mUI));
				
				mControlsV7 = new cControlsV7Win(this, cmdOK);
				cUIWin.Res(mSession, this, ToolTip1, meForm, "");
				mSession.W.ResolveColors(this, meForm);
				// While New2 runs, this flag keeps the TextChanged and Layout handlers quiet. It
				// is set to true only after the ToC is attached.
				mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
				mU.New2(vTocUI);
				mbInitializeDone = true;
			}
		
			/// <summary>
			/// Returns only after the modal display has ended and mU.EndShow has run, with the
			/// result that OK or Cancel left in mU.
			/// </summary>
			internal uTutStartSimple.nResult Show(uTutStartSimple.cShowArgs vArgs)
			{
				// Events and estimates stay off while the model is restored, so the combo and date
				// text changes set up here do not start an estimate early. Only RefreshPlan turns
				// estimating back on.
				mbAllowEvents = false;
				mbAllowEstimate = false;
				mU.PrepareShow(vArgs);
				// If selecting the combo item raises SelectedIndexChanged, Estimate returns
				// without work because mbAllowEstimate is still false.
				CurModel = vArgs.OldModel;
				mbAllowEvents = true;
				// Starts with the plural text for zero entries. ShowTocCount replaces it once the
				// ToC reports a real count.
				ShowCount(0);
				TocPrepare();
				// For a new tutorial, the field's default per-day value is written into the
				// temporary tutorial. For an existing one, the field is filled from the tutorial's
				// starting value.
				if (vArgs.IsNewTut)
				{ // neues Tutorial
					ToTutorial(mU.TutorialTemp);
				}
				else
				{ // altes Tutorial
					FromTutorial(mU.TutorialTemp);
				}
				RefreshPlan();
				cFormsWin.SetFrmTitle(this, meForm, mU.Title);
				gF.SecureSetFocus(picToc);
				mSession.W.ShowModalForm(meForm, this);
				mU.EndShow();
				return mU.Result;
			}
		
			/// <summary>
			/// Shows an hourglass while the ToC is built. Refresh repaints the form first so it is
			/// not left half drawn during the build.
			/// </summary>
			private void TocPrepare()
			{
				gM.OS.CursorSetHourglass();
				// This blocks vscToc_ValueChanged while CreateToc resets the scroll bar. Otherwise
				// the ToC would get a scroll request it did not ask for while half built.
				mChangingVscToc.mbValue = true;
				this.Refresh();
				mU.CreateToc();
				mChangingVscToc.mbValue = false;
				mU.ShowToc();
				gM.OS.CursorSetDefault();
			}
		
			/// <summary>
			/// This hides the base property. InitializeComponent's size assignment, made through
			/// this type, goes through the scaling helper while mbInitializeDone is still false.
			/// </summary>
			public new System.Drawing.Size Size
			{
				get
				{ return base.Size; }
				set
				{
					// The flag tells the helper whether this size comes from the designer code or
					// from a later change.
					cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
					base.Size = value;
				}
			}
			public new System.Drawing.Size ClientSize
			{
				get
				{ return base.ClientSize; }
				set
				{
					cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
					base.ClientSize = value;
				}
			}
		
		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}
		/// <summary>
		/// New tutorials put focus on the select-all button and existing ones on the model combo.
		/// </summary>
		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.TutStartSimple);
			if (mU.IsNewTutorial)
			{ // neuer Lernplan
				gF.SecureSetFocus(cmdSelAll);
			}
			else
			{ // alter Lernplan
				gF.SecureSetFocus(cboModel);
			}
		}
		
		private cTxtDate mTxtEndDate;
		
		
		private cTxtNum mTxtVocsPerDay;
		
		
		private cTxtNum mTxtNewVocsPerDayMin;
		
		
		private cTxtNum mTxtNewVocsPerDayMax;
		/// <summary>
		/// Changing the model swaps the visible input field and re-estimates with the new model.
		/// </summary>
		private void cboModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowControls();
			Estimate();
		}
		
		/// <summary>
		/// The date box, the per-day box and the Leitner panel sit at the same spot in the
		/// designer, so exactly one is made visible for a known model. For any other value, all are
		/// hidden and the unexpected case is reported.
		/// </summary>
		private void ShowControls()
		{
			cTutorial.nModel vModelAuswahl = CurModel;
			txtEndDate.Visible = vModelAuswahl == cTutorial.nModel.EndDate;
			txtVocsPerDay.Visible = vModelAuswahl == cTutorial.nModel.VocsPerDay;
			lblVocsPerDayUnit.Visible = vModelAuswahl == cTutorial.nModel.VocsPerDay;
			pnlNewVocsPerDay.Visible = vModelAuswahl == cTutorial.nModel.Leitner;
			lblNewVocsPerDayUnit.Visible = vModelAuswahl == cTutorial.nModel.Leitner;
			switch (vModelAuswahl)
			{
				case cTutorial.nModel.EndDate:
					gF.SecureSetFocus(txtEndDate);
					break;
				case cTutorial.nModel.VocsPerDay:
					gF.SecureSetFocus(txtVocsPerDay);
					break;
				case cTutorial.nModel.Leitner:
					gF.SecureSetFocus(txtNewVocsPerDayMin);
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			// The model panel and OK appear only when at least one ToC entry is selected.
			bool vbEmpty = !mU.IsSelectionEmpty;
			pnlModel.Visible = vbEmpty;
			cmdOK.Enabled = vbEmpty;
		}
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}
		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The form has KeyPreview set, so Esc and CR reach this handler even when a child
			// control has focus.
			if (e.KeyChar == 0x1B)
			{ // Esc
				Cancel();
				e.Handled = true;
			}
			else if (e.KeyChar == 0xD)
			{ // CR
				// Enter is always swallowed, but it confirms only when OK is enabled, so an empty
				// selection cannot be confirmed by key.
				if (cmdOK.Enabled)
				{
					OK();
				}
				e.Handled = true;
			}
		}
		private void Form_FormClosing(System.Object sender, FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e))
			{
				Cancel();
				// The close is cancelled because Cancel hides the form through HideForm instead of
				// letting it close. Show later reads the result from mU.
				e.Cancel = true;
			}
		}
		
		private void cmdOK_Click(object sender, EventArgs e)
		{
			OK();
		}
		/// <summary>
		/// Ignored until the constructor has finished. After that, each edit re-runs the estimate,
		/// which still needs mbAllowEstimate.
		/// </summary>
		private void txtVocsPerDay_TextChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone)
			{
				Estimate();
			}
		}
		/// <summary>
		/// Shared by the Leitner minimum and maximum fields. Both values go to Estimate2 together.
		/// </summary>
		private void txtNewVocsPerDayMINMAX_TextChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone)
			{
				Estimate();
			}
		}
		/// <summary>
		/// When Enter reaches this handler, the date is validated at once and the key is swallowed.
		/// </summary>
		private void txtEndDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys.Enter converts to character 13, the same CR code the form-level handler checks.
			if (e.KeyChar == Convert.ToChar(Keys.Enter))
			{
				ValidateEndDate();
				e.Handled = true;
			}
		}
		/// <summary>
		/// Also requires mbAllowEvents, so date text set while Show restores the model does not
		/// reach mU.
		/// </summary>
		private void txtEndDate_TextChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone && mbAllowEvents)
			{
				// The range is passed along so the date is checked against the limits set by
				// RefreshPlan. An invalid date clears the old estimate so no stale summary stays
				// on screen.
				if (mU.TxtEndDate_TextChanged(txtEndDate.Text, mTxtEndDate.MinValue, mTxtEndDate.MaxValue))
				{ // gültig
					Estimate();
				}
				else
				{ // ungültig
					lblInfo.Text = "";
				}
			}
		}
		private void txtEndDate_Validating(object sender, CancelEventArgs e)
		{
			ValidateEndDate();
		}
		/// <summary>
		/// Called both from Validating and from Enter in the date field. While mU is still
		/// initializing, nothing is checked.
		/// </summary>
		private void ValidateEndDate()
		{
			if (!mU.IsInitialized)
			{ // es wird noch initialisiert
				return;
			}
			if (mU.TxtEndDate_Validating(txtEndDate.Text))
			{
				// The text is written back from the tutorial's end date, so the shown date is the
				// one that was accepted.
				mTxtEndDate.DateValue = mU.TutorialTemp.EndDate;
				Estimate();
			}
			else
			{
				// If the end date is not accepted, the whole dialog is cancelled, not just the
				// field.
				Cancel();
			}
		}
		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling the event keeps Windows from switching to the help cursor mode; the hint
			// is shown instead.
			e.Cancel = true;
		}
		
		/// <summary>
		/// Relays out the ToC only when the form is visible and the layout change concerns picToc
		/// itself.
		/// </summary>
		private void picToc_Layout(object sender, LayoutEventArgs e)
		{
			if (mbInitializeDone && this.Visible && gF.LayoutAffectsControl(e, picToc))
			{
				mU.PicToc_Layout();
			}
		}
		/// <summary>
		/// When the click pages the ToC and the scroll bar is shown, focus moves to the scroll bar
		/// so the wheel and keys keep scrolling.
		/// </summary>
		private void picToc_MouseDown(object sender, MouseEventArgs e)
		{
			if (mU.PicToc_MouseDown(e.X, e.Y))
			{ // ToC umblättern
				if (vscToc.Visible)
				{
					gF.SecureSetFocus(vscToc);
				}
			}
		}
		/// <summary>
		/// A true result from painting makes the entry count and plan get recomputed from the
		/// current ToC.
		/// </summary>
		private void picToc_Paint(object sender, PaintEventArgs e)
		{
			if (mU.PicToc_Paint(e.Graphics))
			{ // 2X-Click
				ShowTocCount();
			}
		}
		/// <summary>
		/// Focus moves only while this form already holds focus, so merely hovering does not take
		/// focus from another window.
		/// </summary>
		private void picToc_MouseEnter(object sender, EventArgs e)
		{
			if (this.ContainsFocus)
			{
				gF.SecureSetFocus(vscToc);
			}
		}
		/// <summary>
		/// Scroll changes are forwarded only after construction and outside TocPrepare's rebuild.
		/// </summary>
		private void vscToc_ValueChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone && !mChangingVscToc.mbValue)
			{
				mU.VscToc_ValueChanged();
			}
		}
		private void cmdSelNothing_Click(object sender, EventArgs e)
		{
			mU.CmdSelNothing();
		}
		private void cmdSelAll_Click(object sender, EventArgs e)
		{
			mU.CmdSelAll();
		}
		/// <summary>
		/// Only the per-day starting value moves from the tutorial into the field. The end date is
		/// set in RefreshPlan.
		/// </summary>
		private void FromTutorial(cTutorial vOpt)
		{
			mTxtVocsPerDay.IntValue = vOpt.VocsPerDayStart;
		}
		/// <summary>
		/// Also passed as a delegate to OK2, so mU can write the field value into a tutorial during
		/// confirmation.
		/// </summary>
		private void ToTutorial(cTutorial vOpt)
		{
			vOpt.InitSimple(mTxtVocsPerDay.IntValue);
		}
		/// <summary>
		/// mU is notified before the session hides the form. The form is hidden rather than closed.
		/// </summary>
		private void HideForm()
		{
			mU.HideForm2();
			mSession.W.FormHide(this, meForm, true);
			gM.OS.CursorSetDefault();
		}
		/// <summary>
		/// A count of 1 uses the singular text. Every other count, including 0, is put in place of
		/// ~1 in the plural text, so 12 yields "diese 12 V+einträge".
		/// </summary>
		private void ShowCount(int viEntryCount)
		{
			if (viEntryCount == 1)
			{
				lblModel.Text = mUI.Res(8404, "Wie möchten Sie diese V+n{{vocabulary}} lernen?");
			}
			else
			{
				lblModel.Text = gV.Tx(mUI.Res(8405, "Wie möchten Sie diese ~1 V+einträge lernen?"), gV.CultStr(viEntryCount, true));
			}
			lblModel.Invalidate();
		}
		private bool ExitLayout_UNUSED()
		{
			return !mbInitializeDone || WindowState == FormWindowState.Minimized;
		}
		
		/// <summary>
		/// Stays false from the start of Show until RefreshPlan succeeds.
		/// </summary>
		private bool mbAllowEstimate;
		/// <summary>
		/// Stays false while Show sets the combo. It gates only the end-date TextChanged handler.
		/// </summary>
		private bool mbAllowEvents;
		
		/// <summary>
		/// Runs only when construction is finished, a plan has been refreshed and mU is
		/// initialized. Otherwise the summary label keeps its old text.
		/// </summary>
		private void Estimate()
		{
			if (mbInitializeDone && mbAllowEstimate && mU.IsInitialized)
			{
				// The per-day value goes into the temporary tutorial first so the estimate uses
				// the current input.
				ToTutorial(mU.TutorialTemp);
				cEstimateResult vER = mU.Estimate2(CurModel, mTxtVocsPerDay.IntValue, mTxtNewVocsPerDayMin.IntValue, mTxtNewVocsPerDayMax.IntValue);
				lblInfo.Text = vER.Summary(mUI);
			}
		}
		
		/// <summary>
		/// The index order must match the order the items are added in the constructor: 0 is
		/// EndDate, 1 is VocsPerDay, 2 is Leitner. No selection (-1) counts as EndDate.
		/// </summary>
		private cTutorial.nModel CurModel
		{
			get
			{
				switch (cboModel.SelectedIndex)
				{
					case 0:
						return cTutorial.nModel.EndDate;
					case 1:
						return cTutorial.nModel.VocsPerDay;
					case 2:
						return cTutorial.nModel.Leitner;
					default:
						return cTutorial.nModel.EndDate;
				}
			}
			// An unknown model reports an unexpected case and leaves the combo selection
			// unchanged.
			set
			{
				switch (value)
				{
					case cTutorial.nModel.EndDate:
						gF.SetCbo(cboModel, 0);
						break;
					case cTutorial.nModel.VocsPerDay:
						gF.SetCbo(cboModel, 1);
						break;
					case cTutorial.nModel.Leitner:
						gF.SetCbo(cboModel, 2);
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}
		}
		
		/// <summary>
		/// The getter and setter below are the delegates the ToC object uses to manage the picture
		/// box tooltip.
		/// </summary>
		private string PicTocGetToolTip()
		{
			return ToolTip1.GetToolTip(picToc);
		}
		private void PicTocSetToolTip(string vsToolTip)
		{
			ToolTip1.SetToolTip(picToc, vsToolTip);
		}
		
		/// <summary>
		/// If RefreshPlan2 fails, the controls, the date range and mbAllowEstimate stay as they
		/// were.
		/// </summary>
		private void RefreshPlan()
		{
			if (!mU.RefreshPlan2(CurModel))
			{
				return;
			}
			ShowControls();
			cTutorial vTutTemp = mU.TutorialTemp;
			mTxtEndDate.MinValue = vTutTemp.EndDateMin;
			mTxtEndDate.MaxValue = vTutTemp.EndDateMax;
			// The default value is taken from the tutorial's end date, so it lies in the range set
			// just above.
			mTxtEndDate.DefaultValue = vTutTemp.EndDate;
			// This is set after MinValue and MaxValue so the range is already in place. The
			// unguarded setter writes the value without going through the range check.
			mTxtEndDate.IntValueUnguarded = vTutTemp.EndDateInt;
			// Estimates are allowed only once the plan has been refreshed and the end date range
			// has been set. A failed RefreshPlan2 leaves them off.
			mbAllowEstimate = true;
			Estimate();
		}
		private void ShowTocCount()
		{ // 2X-Click -> Anzahl aktualisieren
			int viEntryCount = mU.TocShowCount2(false);
			// A negative count means nothing changed, so the label and plan are left as they are.
			if (viEntryCount >= 0)
			{
				ShowCount(viEntryCount);
				RefreshPlan();
			}
		}
		/// <summary>
		/// OK2 receives the chosen model and ToTutorial. An OK result hides the form, and an Error
		/// result goes through the cancel path.
		/// </summary>
		private void OK()
		{
			// On Ignore the dialog stays open so the user can correct the entry.
			switch (mU.OK2(CurModel, ToTutorial))
			{
				case uTutStartSimple.nOkResult.Ignore:
					break;
				case uTutStartSimple.nOkResult.OK:
					HideForm();
					break;
				case uTutStartSimple.nOkResult.Error:
					Cancel();
					break;
			}
		}
		/// <summary>
		/// mU records the cancellation before the form is hidden, so the result Show returns
		/// reflects it.
		/// </summary>
		private void Cancel()
		{
			mU.Cancel2();
			HideForm();
		}
		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// ToolTip1 is created in components, so disposing the container also disposes the tooltip.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		/// <summary>
		/// Event handlers are attached only at the end, after all properties are set, so the
		/// designer's Text and size assignments raise none of them.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdSelNothing = new System.Windows.Forms.Button();
			this.cmdSelAll = new System.Windows.Forms.Button();
			this.lblModel = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.txtEndDate = new System.Windows.Forms.TextBox();
			this.txtVocsPerDay = new System.Windows.Forms.TextBox();
			this.lblVocsPerDayUnit = new System.Windows.Forms.Label();
			this.lblNewVocsPerDayUnit = new System.Windows.Forms.Label();
			this.cboModel = new System.Windows.Forms.ComboBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.pnlNewVocsPerDay = new System.Windows.Forms.Panel();
			this.lblNewVocsPerDayTo = new System.Windows.Forms.Label();
			this.txtNewVocsPerDayMin = new System.Windows.Forms.TextBox();
			this.txtNewVocsPerDayMax = new System.Windows.Forms.TextBox();
			this.lblTocTitle = new System.Windows.Forms.Label();
			this.vscToc = new System.Windows.Forms.VScrollBar();
			this.picToc = new System.Windows.Forms.PictureBox();
			this.pnlModel = new System.Windows.Forms.Panel();
			this.pnlNewVocsPerDay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picToc)).BeginInit();
			this.pnlModel.SuspendLayout();
			this.SuspendLayout();
			this.cmdSelNothing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSelNothing.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSelNothing.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelNothing.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSelNothing.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSelNothing.Location = new System.Drawing.Point(568, 18);
			this.cmdSelNothing.Name = "cmdSelNothing";
			this.cmdSelNothing.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelNothing.Size = new System.Drawing.Size(72, 23);
			this.cmdSelNothing.TabIndex = 2;
			this.cmdSelNothing.Text = "ni&chts {{auswählen}}§08783§";
			this.ToolTip1.SetToolTip(this.cmdSelNothing, "Auswahl löschen§08784§");
			this.cmdSelNothing.UseVisualStyleBackColor = false;
			this.cmdSelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdSelAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSelAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelAll.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Bold);
			this.cmdSelAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSelAll.Location = new System.Drawing.Point(496, 18);
			this.cmdSelAll.Name = "cmdSelAll";
			this.cmdSelAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelAll.Size = new System.Drawing.Size(72, 23);
			this.cmdSelAll.TabIndex = 1;
			this.cmdSelAll.Text = "&alles {{auswählen}}§08785§";
			this.ToolTip1.SetToolTip(this.cmdSelAll, "Alles auswählen§08786§");
			this.cmdSelAll.UseVisualStyleBackColor = false;
			this.lblModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblModel.AutoSize = true;
			this.lblModel.Font = new System.Drawing.Font("Arial", (float)9.75f, System.Drawing.FontStyle.Bold);
			this.lblModel.Location = new System.Drawing.Point(8, 4);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(376, 16);
			this.lblModel.TabIndex = 0;
			this.lblModel.Text = "Wie möchten Sie diese V+n{{vocabulary}} lernen?§08394§";
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(553, 472);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(88, 25);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Abbrechen§08395§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Bold);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(457, 472);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(88, 25);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "&OK§08396§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.txtEndDate.AcceptsReturn = true;
			this.txtEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtEndDate.BackColor = System.Drawing.SystemColors.Window;
			this.txtEndDate.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtEndDate.Font = new System.Drawing.Font("Arial", (float)8.25f);
			this.txtEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtEndDate.Location = new System.Drawing.Point(520, 31);
			this.txtEndDate.MaxLength = 0;
			this.txtEndDate.Name = "txtEndDate";
			this.txtEndDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtEndDate.Size = new System.Drawing.Size(96, 20);
			this.txtEndDate.TabIndex = 2;
			this.txtEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtEndDate.Visible = false;
			this.txtVocsPerDay.AcceptsReturn = true;
			this.txtVocsPerDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtVocsPerDay.BackColor = System.Drawing.SystemColors.Window;
			this.txtVocsPerDay.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtVocsPerDay.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVocsPerDay.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtVocsPerDay.Location = new System.Drawing.Point(520, 32);
			this.txtVocsPerDay.MaxLength = 0;
			this.txtVocsPerDay.Name = "txtVocsPerDay";
			this.txtVocsPerDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtVocsPerDay.Size = new System.Drawing.Size(41, 20);
			this.txtVocsPerDay.TabIndex = 4;
			this.txtVocsPerDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVocsPerDay.Visible = false;
			this.lblVocsPerDayUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVocsPerDayUnit.AutoSize = true;
			this.lblVocsPerDayUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblVocsPerDayUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblVocsPerDayUnit.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVocsPerDayUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblVocsPerDayUnit.Location = new System.Drawing.Point(568, 35);
			this.lblVocsPerDayUnit.Name = "lblVocsPerDayUnit";
			this.lblVocsPerDayUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblVocsPerDayUnit.Size = new System.Drawing.Size(102, 14);
			this.lblVocsPerDayUnit.TabIndex = 5;
			this.lblVocsPerDayUnit.Text = "&V+einträge§08397§";
			this.lblNewVocsPerDayUnit.AutoSize = true;
			this.lblNewVocsPerDayUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblNewVocsPerDayUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblNewVocsPerDayUnit.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNewVocsPerDayUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblNewVocsPerDayUnit.Location = new System.Drawing.Point(119, 4);
			this.lblNewVocsPerDayUnit.Name = "lblNewVocsPerDayUnit";
			this.lblNewVocsPerDayUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblNewVocsPerDayUnit.Size = new System.Drawing.Size(129, 14);
			this.lblNewVocsPerDayUnit.TabIndex = 3;
			this.lblNewVocsPerDayUnit.Text = "neue V+einträge§08398§";
			this.cboModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModel.Font = new System.Drawing.Font("Arial", (float)8.25f);
			this.cboModel.FormattingEnabled = true;
			this.cboModel.Location = new System.Drawing.Point(8, 32);
			this.cboModel.Name = "cboModel";
			this.cboModel.Size = new System.Drawing.Size(504, 22);
			this.cboModel.TabIndex = 1;
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Font = new System.Drawing.Font("Arial", (float)8.25f);
			this.lblInfo.Location = new System.Drawing.Point(8, 64);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(633, 32);
			this.lblInfo.TabIndex = 4;
			this.pnlNewVocsPerDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlNewVocsPerDay.Controls.Add(this.lblNewVocsPerDayTo);
			this.pnlNewVocsPerDay.Controls.Add(this.txtNewVocsPerDayMin);
			this.pnlNewVocsPerDay.Controls.Add(this.txtNewVocsPerDayMax);
			this.pnlNewVocsPerDay.Controls.Add(this.lblNewVocsPerDayUnit);
			this.pnlNewVocsPerDay.Font = new System.Drawing.Font("Arial", (float)8.25f);
			this.pnlNewVocsPerDay.Location = new System.Drawing.Point(520, 31);
			this.pnlNewVocsPerDay.Name = "pnlNewVocsPerDay";
			this.pnlNewVocsPerDay.Size = new System.Drawing.Size(134, 22);
			this.pnlNewVocsPerDay.TabIndex = 2;
			this.pnlNewVocsPerDay.Visible = false;
			this.lblNewVocsPerDayTo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblNewVocsPerDayTo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblNewVocsPerDayTo.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNewVocsPerDayTo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblNewVocsPerDayTo.Location = new System.Drawing.Point(42, 4);
			this.lblNewVocsPerDayTo.Name = "lblNewVocsPerDayTo";
			this.lblNewVocsPerDayTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblNewVocsPerDayTo.Size = new System.Drawing.Size(29, 17);
			this.lblNewVocsPerDayTo.TabIndex = 1;
			this.lblNewVocsPerDayTo.Text = "{{X}} bis {{Y V+einträge}}§08399§";
			this.lblNewVocsPerDayTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.txtNewVocsPerDayMin.AcceptsReturn = true;
			this.txtNewVocsPerDayMin.BackColor = System.Drawing.SystemColors.Window;
			this.txtNewVocsPerDayMin.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtNewVocsPerDayMin.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNewVocsPerDayMin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNewVocsPerDayMin.Location = new System.Drawing.Point(0, 1);
			this.txtNewVocsPerDayMin.MaxLength = 0;
			this.txtNewVocsPerDayMin.Name = "txtNewVocsPerDayMin";
			this.txtNewVocsPerDayMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtNewVocsPerDayMin.Size = new System.Drawing.Size(41, 20);
			this.txtNewVocsPerDayMin.TabIndex = 0;
			this.txtNewVocsPerDayMin.Text = "5";
			this.txtNewVocsPerDayMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNewVocsPerDayMax.AcceptsReturn = true;
			this.txtNewVocsPerDayMax.BackColor = System.Drawing.SystemColors.Window;
			this.txtNewVocsPerDayMax.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtNewVocsPerDayMax.Font = new System.Drawing.Font("Arial", (float)8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNewVocsPerDayMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNewVocsPerDayMax.Location = new System.Drawing.Point(72, 1);
			this.txtNewVocsPerDayMax.MaxLength = 0;
			this.txtNewVocsPerDayMax.Name = "txtNewVocsPerDayMax";
			this.txtNewVocsPerDayMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtNewVocsPerDayMax.Size = new System.Drawing.Size(41, 20);
			this.txtNewVocsPerDayMax.TabIndex = 2;
			this.txtNewVocsPerDayMax.Text = "25";
			this.txtNewVocsPerDayMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.lblTocTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTocTitle.AutoSize = true;
			this.lblTocTitle.Font = new System.Drawing.Font("Arial", (float)9.75f, System.Drawing.FontStyle.Bold);
			this.lblTocTitle.Location = new System.Drawing.Point(16, 20);
			this.lblTocTitle.Name = "lblTocTitle";
			this.lblTocTitle.Size = new System.Drawing.Size(482, 16);
			this.lblTocTitle.TabIndex = 0;
			this.lblTocTitle.Text = "Was möchten Sie im Laufe der nächsten Wochen / Monate lernen?§08787§";
			this.vscToc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.vscToc.Cursor = System.Windows.Forms.Cursors.Default;
			this.vscToc.LargeChange = 1;
			this.vscToc.Location = new System.Drawing.Point(624, 48);
			this.vscToc.Maximum = 32767;
			this.vscToc.Minimum = 1;
			this.vscToc.Name = "vscToc";
			this.vscToc.Size = new System.Drawing.Size(14, 312);
			this.vscToc.TabIndex = 3;
			this.vscToc.TabStop = true;
			this.vscToc.Value = 1;
			this.vscToc.Visible = false;
			this.picToc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picToc.BackColor = System.Drawing.SystemColors.Window;
			this.picToc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picToc.Cursor = System.Windows.Forms.Cursors.Default;
			this.picToc.Font = new System.Drawing.Font("Arial", (float)9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.picToc.ForeColor = System.Drawing.SystemColors.WindowText;
			this.picToc.Location = new System.Drawing.Point(16, 48);
			this.picToc.Name = "picToc";
			this.picToc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picToc.Size = new System.Drawing.Size(608, 312);
			this.picToc.TabIndex = 87;
			this.picToc.TabStop = false;
			this.pnlModel.Controls.Add(this.lblInfo);
			this.pnlModel.Controls.Add(this.cboModel);
			this.pnlModel.Controls.Add(this.lblModel);
			this.pnlModel.Controls.Add(this.pnlNewVocsPerDay);
			this.pnlModel.Controls.Add(this.lblVocsPerDayUnit);
			this.pnlModel.Controls.Add(this.txtVocsPerDay);
			this.pnlModel.Controls.Add(this.txtEndDate);
			this.pnlModel.Font = new System.Drawing.Font("Arial", (float)8.25f);
			this.pnlModel.Location = new System.Drawing.Point(8, 368);
			this.pnlModel.Name = "pnlModel";
			this.pnlModel.Size = new System.Drawing.Size(648, 104);
			this.pnlModel.TabIndex = 4;
			this.pnlModel.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(658, 513);
			this.Controls.Add(this.pnlModel);
			this.Controls.Add(this.cmdSelNothing);
			this.Controls.Add(this.cmdSelAll);
			this.Controls.Add(this.vscToc);
			this.Controls.Add(this.picToc);
			this.Controls.Add(this.lblTocTitle);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wTutStartSimple";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.pnlNewVocsPerDay.ResumeLayout(false);
			this.pnlNewVocsPerDay.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picToc)).EndInit();
			this.pnlModel.ResumeLayout(false);
			this.pnlModel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.cboModel.SelectedIndexChanged += new System.EventHandler(this.cboModel_SelectedIndexChanged);
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			this.txtVocsPerDay.TextChanged += new System.EventHandler(this.txtVocsPerDay_TextChanged);
			this.txtNewVocsPerDayMin.TextChanged += new System.EventHandler(this.txtNewVocsPerDayMINMAX_TextChanged);
			this.txtNewVocsPerDayMax.TextChanged += new System.EventHandler(this.txtNewVocsPerDayMINMAX_TextChanged);
			this.txtEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndDate_KeyPress);
			this.txtEndDate.TextChanged += new System.EventHandler(this.txtEndDate_TextChanged);
			this.txtEndDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndDate_Validating);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.picToc.Layout += new System.Windows.Forms.LayoutEventHandler(this.picToc_Layout);
			this.picToc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picToc_MouseDown);
			this.picToc.Paint += new System.Windows.Forms.PaintEventHandler(this.picToc_Paint);
			this.picToc.MouseEnter += new System.EventHandler(this.picToc_MouseEnter);
			this.vscToc.ValueChanged += new System.EventHandler(this.vscToc_ValueChanged);
			this.cmdSelNothing.Click += new System.EventHandler(this.cmdSelNothing_Click);
			this.cmdSelAll.Click += new System.EventHandler(this.cmdSelAll_Click);
		}
		private PictureBox picToc;
		private VScrollBar vscToc;
		private Button cmdSelNothing;
		private Button cmdSelAll;
		private Panel pnlModel;
		private Label lblModel;
		private Button cmdCancel;
		private Button cmdOK;
		private TextBox txtEndDate;
		private TextBox txtVocsPerDay;
		private Label lblVocsPerDayUnit;
		private Label lblNewVocsPerDayUnit;
		private ComboBox cboModel;
		private Label lblInfo;
		private Panel pnlNewVocsPerDay;
		private Label lblNewVocsPerDayTo;
		private TextBox txtNewVocsPerDayMin;
		private TextBox txtNewVocsPerDayMax;
		private Label lblTocTitle;
		#endregion
		#endregion
	}
}
