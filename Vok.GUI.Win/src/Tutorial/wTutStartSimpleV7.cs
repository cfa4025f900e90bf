/*
 * A Windows Forms control lets the learner pick one of three plan models and shows a live estimate
 * for the selected one. Each model has a row with a radio button, a description, inputs and a
 * summary label. Box values flow through ToTutorial into mU's tutorial. mU.Estimate2 turns them
 * into a result whose Summary fills the selected row's label. The constructor must run first, then
 * Show, and HideUserControl ends the cycle with mU.EndShow. The three bool fields decide which
 * handlers may act at each stage.
 */
using System;
using System.Windows.Forms;
using Vok.GUI.Win.Properties;
using Vok.GUI.Win.UI;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.UI;
using System.Drawing;
using System.ComponentModel;
using Vok.Core.Tutorial;
using Vok.Core.Info;

namespace Vok.GUI.Win.Tutorial
{
	/// <summary>
	/// Screen where the learner picks a plan model (end date, entries per day, or card boxes) and
	/// sees a live estimate. Two flags gate events: mbAllowEvents for end-date edits,
	/// mbAllowEstimate for any estimate.
	/// </summary>
	internal class wTutStartSimpleV7 : UserControl, Frame.IwFrameChildHideable
	{
		/// <summary>
		/// Form identity passed to every session call for scaling, resources, colours, showing and
		/// hiding.
		/// </summary>
		private const Vok.Core.cForms.nForm meForm = cForms.nForm.TutStart;
		/// <summary>
		/// Logic side of the screen; its Tutorial is the object the boxes are copied into and
		/// estimated against.
		/// </summary>
		private Vok.Core.Tutorial.uTutStartSimpleV7 mU;

		/// <summary>
		/// Read by Form_Layout, the text-change handlers, Estimate and the Size and ClientSize
		/// setters.
		/// </summary>
		private bool mbInitializeDone = false;

		private cSessionWin mSession;
		private cUI mUI;

		private cControlsV7Win mControlsV7;
		/// <summary>
		/// Kept from Show so cmdOK_Click can reach the surrounding frame through muFrame.
		/// </summary>
		private uTutStartSimpleV7.cShowArgs mShowArgs;

		private cButtonV7Win mCmdSettings;


		private cTxtDate mTxtEndDate;
		private cTxtNum mTxtVocsPerDay;
		private cTxtNum mTxtNewVocsPerDayMin;
		private cTxtNum mTxtNewVocsPerDayMax;

		/// <summary>
		/// Turned on only at the end of RefreshPlan; Show and HideUserControl turn it off.
		/// </summary>
		private bool mbAllowEstimate = false;
		/// <summary>
		/// Set in Show and cleared in HideUserControl; only txtEndDate_TextChanged reads it.
		/// </summary>
		private bool mbAllowEvents = false;

		private IContainer components;
		private ToolTip ToolTip1;
		private Panel pnlContent;
		private Label lblLinAction;
		private Label lblAction;
		private Label lblInfoEndDate;
		private Label lblVocsPerDayUnit;
		private TextBox txtVocsPerDay;
		private TextBox txtEndDate;
		private Panel pnlNewVocsPerDay;
		private Label lblNewVocsPerDayTo;
		private TextBox txtNewVocsPerDayMin;
		private TextBox txtNewVocsPerDayMax;
		private Button cmdOK;
		private Label lblEndDate;
		private RadioButton optEndDate;
		private RadioButton optLeitner;
		private RadioButton optVocsPerDay;
		private Label lblLeitner;
		private Label lblVocsPerDay;
		private Label lblSettings;
		private Button cmdSettings;
		private Label lblInfoLeitner;
		private Label lblInfoVocsPerDay;
		private Label lblBackEndDate;
		private Label lblBackVocsPerDay;
		private Label lblBackLeitner;
		private Panel pnlInnerContent1;
		private Label lblLinOK;
		private Panel pnlInnerContent2;
		private Label lblLeitner2;

		internal wTutStartSimpleV7(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;

			mU = new uTutStartSimpleV7(mSession);

			InitializeComponent();

			cMonoProblemWin.InitializeComponent2(this);

			// The date limits and default given here are overwritten by RefreshPlan on each Show.
			mTxtEndDate = new cTxtDateWin(txtEndDate, true, true, false, gV.CultDtm("1.1.2000"), gV.CultDtm("1.1.2000"), 1, 1, gV.CultDtm("1.1.2000"), true);
			// Each wrapper is bound to its text box; the rest of the class reads and writes values
			// through IntValue.
			mTxtVocsPerDay = new cTxtNumWin(txtVocsPerDay, true, true, true, 5, 250, 1, 10, 25);
			mTxtNewVocsPerDayMin = new cTxtNumWin(txtNewVocsPerDayMin, true, true, true, 0, 250, 1, 10, 5);
			mTxtNewVocsPerDayMax = new cTxtNumWin(txtNewVocsPerDayMax, true, true, true, 0, 250, 1, 10, 25);


			optEndDate.Text = cTutStartSimple.ModelName(cTutorial.nModel.EndDate, mUI);
			optVocsPerDay.Text = cTutStartSimple.ModelName(cTutorial.nModel.VocsPerDay, mUI);
			optLeitner.Text = cTutStartSimple.ModelName(cTutorial.nModel.Leitner, mUI);

			lblEndDate.Text = cTutStartSimple.ModelDescription(cTutorial.nModel.EndDate, mUI);
			lblVocsPerDay.Text = cTutStartSimple.ModelDescription(cTutorial.nModel.VocsPerDay, mUI);
			lblLeitner.Text = cTutStartSimple.ModelDescription(cTutorial.nModel.Leitner, mUI);

			ToolTip1.SetToolTip(txtEndDate, cTutStartSimple.TxtToolTip(cTutorial.nModel.EndDate, mUI));
			ToolTip1.SetToolTip(txtVocsPerDay, cTutStartSimple.TxtToolTip(cTutorial.nModel.VocsPerDay, mUI));
			// Only the lower box of the Leitner pair gets a tooltip.
			ToolTip1.SetToolTip(txtNewVocsPerDayMin, cTutStartSimple.TxtToolTip(cTutorial.nModel.Leitner, mUI));

			mControlsV7 = new cControlsV7Win(this, cmdOK, new[] { cmdSettings });

			mCmdSettings = new cButtonV7Win(cmdSettings, cButtonV7Win.nStyle.Settings, Resources.V7_Frame_Button_Settings_N, null, lblSettings);

			// Resources and colours are resolved once in their first-time modes, before New2 runs.
			UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
			ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);


			// mbInitializeDone stays false while New2 runs, unless the early init is already done,
			// so text-change handlers and Layout do nothing during setup. It is only set true
			// afterwards.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mU.New2();
			mbInitializeDone = true;
		}

		internal void Show(uTutStartSimpleV7.cShowArgs vArgs)
		{
			mShowArgs = vArgs;

			mU.PrepareShow(vArgs);
			// Each Show starts on the EndDate model. If optEndDate is already checked, no
			// CheckedChanged fires, which is one reason RefreshPlan calls ShowControls itself.
			CurModel = cTutorial.nModel.EndDate;

			mbAllowEvents = true;
			// Estimate stays off while the values move between boxes and tutorial below. Otherwise
			// the TextChanged handlers would estimate against a plan that is not yet refreshed.
			// RefreshPlan turns it back on.
			mbAllowEstimate = false;
			// The branch picks the direction of the copy: one pushes the per-day box into the
			// tutorial, the other loads the box from it.
			if (gV.Confirm())
			{
				ToTutorial(mU.Tutorial);
			}
			else
			{
				FromTutorial(mU.Tutorial);
			}

			RefreshPlan();

			// The settings button and its label are shown only when the session's complex-start
			// flag is set.
			var b = mSession.mShow.TutStartComplex;
			cmdSettings.Visible = b;
			lblSettings.Visible = b;

			// Hands this control and its logic side to the session for display inside the frame.
			mSession.W.ShowFrameChildForm(meForm, this, mU, this);
		}

		private void RefreshPlan()
		{
			// The plan must be refreshed first, because the end-date limits and value read below
			// come from it.
			mU.RefreshPlan2(CurModel);
			ShowControls();

			var tut = mU.Tutorial;
			// Limits are set before the value, so the value is held against the new range, not the
			// previous one.
			mTxtEndDate.MinValue = tut.EndDateMin;
			mTxtEndDate.MaxValue = tut.EndDateMax;
			mTxtEndDate.DefaultValue = tut.EndDate;
			mTxtEndDate.IntValueUnguarded = tut.EndDateInt;

			mbAllowEstimate = true;
			Estimate();
		}

		/// <summary>
		/// The "new" setters run only when called through this type. A call through a Control or
		/// UserControl reference goes straight to the base and skips the session's scale handling.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// mbInitializeDone is passed so the session can tell whether the constructor has
				// finished.
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}

		public new Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
		}

		internal void UIChanged(cUI.nResolveMode veMode)
		{
			// Re-read from the session so later summaries use the session's current UI object.
			mUI = mSession.mUI;

			mU.UIChanged2();
			cUIWin.Res(mSession, this, ToolTip1, meForm, veMode, null);
		}

		internal void ColorsChanged(cColors.nResolveMode veMode)
		{
			// Colours for the fixed elements are set here. The session resolves the rest in the
			// last step.
			BackColor = cSkinWin.moCONTENT_BACK;
			pnlContent.BackColor = cSkinWin.moCONTENT_BACK;

			lblAction.ForeColor = cSkinWin.moGRAY_TEXT;

			lblLinAction.BackColor = cSkinWin.moACTION_LINE;
			lblLinOK.BackColor = cSkinWin.moACTION_LINE;

			pnlNewVocsPerDay.BackColor = cSkinWin.moCONTENT_BACK;

			mSession.W.ResolveColors(this, meForm, veMode);
		}

		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);
			mSession.SetHelpTopic(this, cHelp.nTopic.TutStartSimpleV7);
		}

		public void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Key presses go to the frame's general handler. Handled takes its result, so a
			// consumed key goes no further.
			e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar, false);
		}

		public void Form_KeyDown(object sender, KeyEventArgs e)
		{
		}
		public void Form_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void Form_Layout(object sender, LayoutEventArgs e)
		{
			// Skips layouts during setup and those that gF reports as not affecting this control.
			if (!mbInitializeDone || !gF.LayoutAffectsControl(e, this))
			{
				return;
			}
			cSkinWin.MovePnlContent(this, pnlContent);
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelled so the standard help-cursor mode does not start after the hint is shown.
			e.Cancel = true;
		}

		private void FromTutorial(cTutorial vOpt)
		{
			// Only the per-day count is loaded from the tutorial; the other boxes keep their
			// values.
			mTxtVocsPerDay.IntValue = vOpt.VocsPerDayStart;
		}

		private void ToTutorial(cTutorial vOpt)
		{
			// Writes only the per-day count; the end date reaches the tutorial through
			// UpdateEndDate and ValidateEndDate.
			vOpt.InitSimple(mTxtVocsPerDay.IntValue);
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm, false);
		}

		public MenuStrip MainMenuStrip
		{
			get
			{
				// This control brings no menu of its own.
				return null;
			}
		}

		/// <summary>
		/// Fires for the button being cleared as well as the one being checked. Both calls read the
		/// current state, so the second one wins.
		/// </summary>
		private void optMODEL_CheckedChanged(object sender, EventArgs e)
		{
			ShowControls();
			Estimate();
		}

		private void ShowControls()
		{
			// The model is read once so the three flags below always agree.
			var e_model = CurModel;
			bool b_endDate = e_model == cTutorial.nModel.EndDate;
			bool b_vocsPerDay = e_model == cTutorial.nModel.VocsPerDay;
			bool b_leitner = e_model == cTutorial.nModel.Leitner;

			// The selected row gets the light gray background and the other two the content
			// colour. Only the selected row's inputs and summary are made visible.
			var col_endDate = b_endDate ? cSkinWin.moLIGHT_GRAY_BACKGROUND : cSkinWin.moCONTENT_BACK;
			var col_vocsPerDay = b_vocsPerDay ? cSkinWin.moLIGHT_GRAY_BACKGROUND : cSkinWin.moCONTENT_BACK;
			var col_leitner = b_leitner ? cSkinWin.moLIGHT_GRAY_BACKGROUND : cSkinWin.moCONTENT_BACK;


			lblBackEndDate.BackColor = col_endDate;
			optEndDate.BackColor = col_endDate;
			lblEndDate.BackColor = col_endDate;

			lblInfoEndDate.BackColor = col_endDate;

			txtEndDate.Visible = b_endDate;

			lblInfoEndDate.Visible = b_endDate;

			lblBackVocsPerDay.BackColor = col_vocsPerDay;
			optVocsPerDay.BackColor = col_vocsPerDay;
			lblVocsPerDay.BackColor = col_vocsPerDay;
			lblVocsPerDayUnit.BackColor = col_vocsPerDay;

			lblInfoVocsPerDay.BackColor = col_vocsPerDay;

			txtVocsPerDay.Visible = b_vocsPerDay;
			lblVocsPerDayUnit.Visible = b_vocsPerDay;

			lblInfoVocsPerDay.Visible = b_vocsPerDay;

			lblBackLeitner.BackColor = col_leitner;
			optLeitner.BackColor = col_leitner;
			lblLeitner.BackColor = col_leitner;

			lblLeitner2.BackColor = col_leitner;
			pnlNewVocsPerDay.BackColor = col_leitner;
			lblNewVocsPerDayTo.BackColor = col_leitner;

			lblInfoLeitner.BackColor = col_leitner;

			lblLeitner2.Visible = b_leitner;
			pnlNewVocsPerDay.Visible = b_leitner;

			lblInfoLeitner.Visible = b_leitner;

			// Focus goes to the first input of the selected row.
			switch (e_model)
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
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// On success the surrounding frame is sent the OK action. On failure the screen stays
			// open with its values.
			if (mU.OK2(CurModel, new cTutStartSimple.SettingsToTutorial(ToTutorial)))
			{
				// Tells the frame to continue past this screen.
				mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
			}
		}

		private void txtVocsPerDay_TextChanged(object sender, EventArgs e)
		{
			// Only setup is checked here; before RefreshPlan has run, Estimate itself returns
			// early on mbAllowEstimate.
			if (mbInitializeDone)
			{
				Estimate();
			}
		}

		private void txtNewVocsPerDayMINMAX_TextChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone)
			{
				Estimate();
			}
		}

		private void txtEndDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter arrives as a carriage return.
			if (e.KeyChar == '\r')
			{
				ValidateEndDate();
				// Handled so Enter only validates and goes no further.
				e.Handled = true;
			}
		}

		private void txtEndDate_TextChanged(object sender, EventArgs e)
		{
			// Both operands are plain fields, so the non-short-circuit & gives the same result as
			// &&.
			if (mbInitializeDone & mbAllowEvents)
			{
				// Re-estimates only when the tutorial reports the typed date as accepted.
				if (mU.UpdateEndDate(mTxtEndDate.DateValue))
				{
					Estimate();
				}
			}
		}

		private void txtEndDate_Validating(object sender, CancelEventArgs e)
		{
			ValidateEndDate();
		}

		private void ValidateEndDate()
		{
			// Validation can be triggered by focus loss before the logic side is initialized.
			if (!mU.IsInitialized)
			{
				return;
			}
			// Writing the corrected date raises TextChanged again, which may also estimate.
			mTxtEndDate.DateValue = mU.ValidateEndDate(mTxtEndDate.DateValue);
			Estimate();
		}

		private void Estimate()
		{
			if (!mbInitializeDone || !mbAllowEstimate)
			{
				return;
			}

			// The tutorial must hold the current per-day value before the estimate reads it.
			ToTutorial(mU.Tutorial);

			// All three box values are passed whatever the current model.
			var res = mU.Estimate2(CurModel, mTxtVocsPerDay.IntValue, mTxtNewVocsPerDayMin.IntValue, mTxtNewVocsPerDayMax.IntValue);
			// A null result leaves the previous summary text in place.
			if (res == null)
			{
				return;
			}

			var s = res.Summary(mUI);
			// The summary goes only to the selected row's label. Hidden labels keep whatever text
			// they had before.
			switch (CurModel)
			{
				case cTutorial.nModel.EndDate:
					lblInfoEndDate.Text = s;
					break;
				case cTutorial.nModel.VocsPerDay:
					lblInfoVocsPerDay.Text = s;
					break;
				case cTutorial.nModel.Leitner:
					lblInfoLeitner.Text = s;
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
		}

		/// <summary>
		/// Falls back to EndDate when no option is checked.
		/// </summary>
		private cTutorial.nModel CurModel
		{
			get
			{
				if (optEndDate.Checked)
				{
					return cTutorial.nModel.EndDate;
				}
				else if (optVocsPerDay.Checked)
				{
					return cTutorial.nModel.VocsPerDay;
				}
				else if (optLeitner.Checked)
				{
					return cTutorial.nModel.Leitner;
				}
				return cTutorial.nModel.EndDate;
			}
			set
			{
				// Checking an option raises CheckedChanged, which updates the rows and estimates,
				// if estimating is allowed.
				switch (value)
				{
					case cTutorial.nModel.EndDate:
						optEndDate.Checked = true;
						break;
					case cTutorial.nModel.VocsPerDay:
						optVocsPerDay.Checked = true;
						break;
					case cTutorial.nModel.Leitner:
						optLeitner.Checked = true;
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}
		}

		private void cmdSettings_Click(object sender, EventArgs e)
		{
			// Hands the current model and every box value to the logic side's settings action.
			mU.CmdSettings(CurModel, mTxtEndDate.DateValue, mTxtVocsPerDay.IntValue, mTxtNewVocsPerDayMin.IntValue, mTxtNewVocsPerDayMax.IntValue);
		}

		private void ctrEndDate_Click(object sender, EventArgs e)
		{
			// Clicking anywhere in a row selects its model. The resulting CheckedChanged updates
			// the rows and estimates.
			optEndDate.Checked = true;
		}

		private void ctrVocsPerDay_Click(object sender, EventArgs e)
		{
			optVocsPerDay.Checked = true;
		}

		private void ctrLeitner_Click(object sender, EventArgs e)
		{
			optLeitner.Checked = true;
		}

		/// <summary>
		/// Centres both inner panels and clamps at 0 so they never start left of the panel.
		/// Example: (832 − 699) / 2 = 66. At width 600, (600 − 699) / 2 = −49, which becomes 0.
		/// </summary>
		private void pnlContent_Layout(object sender, LayoutEventArgs e)
		{
			pnlInnerContent1.Left = Math.Max((pnlContent.Width - pnlInnerContent1.Width) / 2, 0);
			pnlInnerContent2.Left = Math.Max((pnlContent.Width - pnlInnerContent2.Width) / 2, 0);
			// Horizontal centring is done first. The vertical arrangement of the lines and panels
			// is left to LayoutContent2.
			cSkinWin.LayoutContent2(pnlContent, lblLinAction, 44, pnlInnerContent1, 16, lblLinOK, 12, pnlInnerContent2);

		}

		public void HideUserControl()
		{
			// Both flags are cleared before hiding so events raised while hiding start no
			// estimate.
			mbAllowEvents = false;
			mbAllowEstimate = false;

			HideForm();
			mU.EndShow();
		}

		public void Cancel(bool vbEndProgram = false)
		{
			// Cancelling takes the same path as hiding: flags cleared, form hidden, show ended.
			HideUserControl();
		}

		protected override void Dispose(bool disposing)
		{
			// The component container owns the tooltip, so disposing it releases that too.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The "#" texts of the radio buttons and description labels are replaced in the
		/// constructor. Those of the summary labels are replaced by Estimate. Each row's background
		/// label and texts share the row's click handler, so a click anywhere in the row selects
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ToolTip1 = new ToolTip(components);
			pnlContent = new Panel();
			lblLinOK = new Label();
			pnlInnerContent2 = new Panel();
			cmdSettings = new Button();
			cmdOK = new Button();
			lblSettings = new Label();
			pnlInnerContent1 = new Panel();
			lblLeitner2 = new Label();
			lblInfoLeitner = new Label();
			lblInfoVocsPerDay = new Label();
			lblLeitner = new Label();
			lblInfoEndDate = new Label();
			pnlNewVocsPerDay = new Panel();
			txtNewVocsPerDayMin = new TextBox();
			txtNewVocsPerDayMax = new TextBox();
			lblNewVocsPerDayTo = new Label();
			lblVocsPerDayUnit = new Label();
			optLeitner = new RadioButton();
			lblVocsPerDay = new Label();
			txtEndDate = new TextBox();
			txtVocsPerDay = new TextBox();
			optVocsPerDay = new RadioButton();
			lblEndDate = new Label();
			optEndDate = new RadioButton();
			lblBackEndDate = new Label();
			lblBackVocsPerDay = new Label();
			lblBackLeitner = new Label();
			lblLinAction = new Label();
			lblAction = new Label();
			pnlContent.SuspendLayout();
			pnlInnerContent2.SuspendLayout();
			pnlInnerContent1.SuspendLayout();
			pnlNewVocsPerDay.SuspendLayout();
			SuspendLayout();
			//
			// pnlContent
			//
			pnlContent.Controls.Add(pnlInnerContent2);
			pnlContent.Controls.Add(lblLinOK);
			pnlContent.Controls.Add(pnlInnerContent1);
			pnlContent.Controls.Add(lblLinAction);
			pnlContent.Controls.Add(lblAction);
			pnlContent.Font = new Font("Arial", 8.25F);
			pnlContent.Location = new Point(4, 0);
			pnlContent.Name = "pnlContent";
			pnlContent.Size = new Size(832, 691);
			pnlContent.TabIndex = 0;
			pnlContent.Layout += new LayoutEventHandler(pnlContent_Layout);
			//
			// lblLinOK
			//
			lblLinOK.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblLinOK.BackColor = SystemColors.WindowText;
			lblLinOK.Location = new Point(20, 476);
			lblLinOK.Name = "lblLinOK";
			lblLinOK.Size = new Size(790, 1);
			lblLinOK.TabIndex = 3;
			//
			// pnlInnerContent2
			//
			pnlInnerContent2.Controls.Add(cmdSettings);
			pnlInnerContent2.Controls.Add(cmdOK);
			pnlInnerContent2.Controls.Add(lblSettings);
			pnlInnerContent2.Location = new Point(66, 488);
			pnlInnerContent2.Name = "pnlInnerContent2";
			pnlInnerContent2.Size = new Size(698, 48);
			pnlInnerContent2.TabIndex = 4;
			//
			// cmdSettings
			//
			cmdSettings.Font = new Font("Arial", 10F, FontStyle.Bold);
			cmdSettings.Location = new Point(32, 8);
			cmdSettings.Name = "cmdSettings";
			cmdSettings.Size = new Size(31, 31);
			cmdSettings.TabIndex = 0;
			cmdSettings.UseMnemonic = false;
			cmdSettings.UseVisualStyleBackColor = true;
			cmdSettings.Click += new EventHandler(cmdSettings_Click);
			//
			// cmdOK
			//
			cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdOK.Font = new Font("Arial", 10F, FontStyle.Bold);
			cmdOK.Location = new Point(530, 8);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new Size(100, 31);
			cmdOK.TabIndex = 2;
			cmdOK.Text = "&Starten§10168§";
			cmdOK.UseVisualStyleBackColor = true;
			cmdOK.Click += new EventHandler(cmdOK_Click);
			//
			// lblSettings
			//
			lblSettings.AutoSize = true;
			lblSettings.Font = new Font("Arial", 11F, FontStyle.Bold);
			lblSettings.Location = new Point(69, 14);
			lblSettings.Name = "lblSettings";
			lblSettings.Size = new Size(208, 18);
			lblSettings.TabIndex = 1;
			lblSettings.Text = "Detail-Einstellungen§10169§";
			lblSettings.Click += new EventHandler(cmdSettings_Click);
			//
			// pnlInnerContent1
			//
			pnlInnerContent1.Controls.Add(lblLeitner2);
			pnlInnerContent1.Controls.Add(lblInfoLeitner);
			pnlInnerContent1.Controls.Add(lblInfoVocsPerDay);
			pnlInnerContent1.Controls.Add(lblLeitner);
			pnlInnerContent1.Controls.Add(lblInfoEndDate);
			pnlInnerContent1.Controls.Add(pnlNewVocsPerDay);
			pnlInnerContent1.Controls.Add(lblVocsPerDayUnit);
			pnlInnerContent1.Controls.Add(optLeitner);
			pnlInnerContent1.Controls.Add(lblVocsPerDay);
			pnlInnerContent1.Controls.Add(txtEndDate);
			pnlInnerContent1.Controls.Add(txtVocsPerDay);
			pnlInnerContent1.Controls.Add(optVocsPerDay);
			pnlInnerContent1.Controls.Add(lblEndDate);
			pnlInnerContent1.Controls.Add(optEndDate);
			pnlInnerContent1.Controls.Add(lblBackEndDate);
			pnlInnerContent1.Controls.Add(lblBackVocsPerDay);
			pnlInnerContent1.Controls.Add(lblBackLeitner);
			pnlInnerContent1.Location = new Point(66, 105);
			pnlInnerContent1.Name = "pnlInnerContent1";
			pnlInnerContent1.Size = new Size(699, 355);
			pnlInnerContent1.TabIndex = 2;
			//
			// lblLeitner2
			//
			lblLeitner2.AutoSize = true;
			lblLeitner2.Font = new Font("Arial", 9.75F);
			lblLeitner2.Location = new Point(49, 283);
			lblLeitner2.Name = "lblLeitner2";
			lblLeitner2.Size = new Size(393, 16);
			lblLeitner2.TabIndex = 14;
			lblLeitner2.Text = "Anzahl der V+einträge, die pro Lektion neu hinzukommen:§10170§";
			lblLeitner2.Visible = false;
			//
			// lblInfoLeitner
			//
			lblInfoLeitner.Font = new Font("Arial", 9.75F);
			lblInfoLeitner.Location = new Point(49, 305);
			lblInfoLeitner.Name = "lblInfoLeitner";
			lblInfoLeitner.Size = new Size(613, 32);
			lblInfoLeitner.TabIndex = 16;
			lblInfoLeitner.Text = "#";
			lblInfoLeitner.Visible = false;
			lblInfoLeitner.Click += new EventHandler(ctrLeitner_Click);
			//
			// lblInfoVocsPerDay
			//
			lblInfoVocsPerDay.Font = new Font("Arial", 9.75F);
			lblInfoVocsPerDay.Location = new Point(49, 177);
			lblInfoVocsPerDay.Name = "lblInfoVocsPerDay";
			lblInfoVocsPerDay.Size = new Size(613, 32);
			lblInfoVocsPerDay.TabIndex = 10;
			lblInfoVocsPerDay.Text = "#";
			lblInfoVocsPerDay.Visible = false;
			lblInfoVocsPerDay.Click += new EventHandler(ctrVocsPerDay_Click);
			//
			// lblLeitner
			//
			lblLeitner.AutoSize = true;
			lblLeitner.Font = new Font("Arial", 9.75F);
			lblLeitner.Location = new Point(49, 261);
			lblLeitner.Name = "lblLeitner";
			lblLeitner.Size = new Size(15, 16);
			lblLeitner.TabIndex = 13;
			lblLeitner.Text = "#";
			lblLeitner.Click += new EventHandler(ctrLeitner_Click);
			//
			// lblInfoEndDate
			//
			lblInfoEndDate.Font = new Font("Arial", 9.75F);
			lblInfoEndDate.Location = new Point(49, 71);
			lblInfoEndDate.Name = "lblInfoEndDate";
			lblInfoEndDate.Size = new Size(613, 32);
			lblInfoEndDate.TabIndex = 4;
			lblInfoEndDate.Text = "#";
			lblInfoEndDate.Visible = false;
			lblInfoEndDate.Click += new EventHandler(ctrEndDate_Click);
			//
			// pnlNewVocsPerDay
			//
			pnlNewVocsPerDay.Controls.Add(txtNewVocsPerDayMin);
			pnlNewVocsPerDay.Controls.Add(txtNewVocsPerDayMax);
			pnlNewVocsPerDay.Controls.Add(lblNewVocsPerDayTo);
			pnlNewVocsPerDay.Font = new Font("Arial", 8.25F);
			pnlNewVocsPerDay.Location = new Point(530, 279);
			pnlNewVocsPerDay.Name = "pnlNewVocsPerDay";
			pnlNewVocsPerDay.Size = new Size(132, 24);
			pnlNewVocsPerDay.TabIndex = 15;
			pnlNewVocsPerDay.Visible = false;
			//
			// txtNewVocsPerDayMin
			//
			txtNewVocsPerDayMin.AcceptsReturn = true;
			txtNewVocsPerDayMin.BackColor = SystemColors.Window;
			txtNewVocsPerDayMin.Cursor = Cursors.IBeam;
			txtNewVocsPerDayMin.Font = new Font("Arial", 9.75F);
			txtNewVocsPerDayMin.ForeColor = SystemColors.WindowText;
			txtNewVocsPerDayMin.Location = new Point(0, 1);
			txtNewVocsPerDayMin.MaxLength = 0;
			txtNewVocsPerDayMin.Name = "txtNewVocsPerDayMin";
			txtNewVocsPerDayMin.RightToLeft = RightToLeft.No;
			txtNewVocsPerDayMin.Size = new Size(41, 22);
			txtNewVocsPerDayMin.TabIndex = 0;
			txtNewVocsPerDayMin.Text = "5";
			txtNewVocsPerDayMin.TextAlign = HorizontalAlignment.Right;
			txtNewVocsPerDayMin.TextChanged += new EventHandler(txtNewVocsPerDayMINMAX_TextChanged);
			//
			// txtNewVocsPerDayMax
			//
			txtNewVocsPerDayMax.AcceptsReturn = true;
			txtNewVocsPerDayMax.BackColor = SystemColors.Window;
			txtNewVocsPerDayMax.Cursor = Cursors.IBeam;
			txtNewVocsPerDayMax.Font = new Font("Arial", 9.75F);
			txtNewVocsPerDayMax.ForeColor = SystemColors.WindowText;
			txtNewVocsPerDayMax.Location = new Point(75, 1);
			txtNewVocsPerDayMax.MaxLength = 0;
			txtNewVocsPerDayMax.Name = "txtNewVocsPerDayMax";
			txtNewVocsPerDayMax.RightToLeft = RightToLeft.No;
			txtNewVocsPerDayMax.Size = new Size(41, 22);
			txtNewVocsPerDayMax.TabIndex = 2;
			txtNewVocsPerDayMax.Text = "25";
			txtNewVocsPerDayMax.TextAlign = HorizontalAlignment.Right;
			txtNewVocsPerDayMax.TextChanged += new EventHandler(txtNewVocsPerDayMINMAX_TextChanged);
			//
			// lblNewVocsPerDayTo
			//
			lblNewVocsPerDayTo.BackColor = Color.Transparent;
			lblNewVocsPerDayTo.Cursor = Cursors.Default;
			lblNewVocsPerDayTo.Font = new Font("Arial", 9.75F);
			lblNewVocsPerDayTo.ForeColor = SystemColors.ControlText;
			lblNewVocsPerDayTo.Location = new Point(43, 4);
			lblNewVocsPerDayTo.Name = "lblNewVocsPerDayTo";
			lblNewVocsPerDayTo.RightToLeft = RightToLeft.No;
			lblNewVocsPerDayTo.Size = new Size(31, 17);
			lblNewVocsPerDayTo.TabIndex = 1;
			lblNewVocsPerDayTo.Text = "{{X}} bis {{Y V+einträge}}§10171§";
			lblNewVocsPerDayTo.TextAlign = ContentAlignment.TopCenter;
			//
			// lblVocsPerDayUnit
			//
			lblVocsPerDayUnit.AutoSize = true;
			lblVocsPerDayUnit.BackColor = Color.Transparent;
			lblVocsPerDayUnit.Cursor = Cursors.Default;
			lblVocsPerDayUnit.Font = new Font("Arial", 9.75F);
			lblVocsPerDayUnit.ForeColor = SystemColors.ControlText;
			lblVocsPerDayUnit.Location = new Point(577, 155);
			lblVocsPerDayUnit.Name = "lblVocsPerDayUnit";
			lblVocsPerDayUnit.RightToLeft = RightToLeft.No;
			lblVocsPerDayUnit.Size = new Size(120, 16);
			lblVocsPerDayUnit.TabIndex = 9;
			lblVocsPerDayUnit.Text = "&V+einträge§10172§";
			lblVocsPerDayUnit.Visible = false;
			//
			// optLeitner
			//
			optLeitner.AutoSize = true;
			optLeitner.Font = new Font("Arial", 11F, FontStyle.Bold);
			optLeitner.Location = new Point(32, 232);
			optLeitner.Name = "optLeitner";
			optLeitner.Size = new Size(34, 22);
			optLeitner.TabIndex = 12;
			optLeitner.TabStop = true;
			optLeitner.Text = "#";
			optLeitner.UseVisualStyleBackColor = true;
			optLeitner.CheckedChanged += new EventHandler(optMODEL_CheckedChanged);
			//
			// lblVocsPerDay
			//
			lblVocsPerDay.AutoSize = true;
			lblVocsPerDay.Font = new Font("Arial", 9.75F);
			lblVocsPerDay.Location = new Point(49, 155);
			lblVocsPerDay.Name = "lblVocsPerDay";
			lblVocsPerDay.Size = new Size(15, 16);
			lblVocsPerDay.TabIndex = 7;
			lblVocsPerDay.Text = "#";
			lblVocsPerDay.Click += new EventHandler(ctrVocsPerDay_Click);
			//
			// txtEndDate
			//
			txtEndDate.AcceptsReturn = true;
			txtEndDate.BackColor = SystemColors.Window;
			txtEndDate.Cursor = Cursors.IBeam;
			txtEndDate.Font = new Font("Arial", 9.75F);
			txtEndDate.ForeColor = SystemColors.WindowText;
			txtEndDate.Location = new Point(530, 46);
			txtEndDate.MaxLength = 0;
			txtEndDate.Name = "txtEndDate";
			txtEndDate.RightToLeft = RightToLeft.No;
			txtEndDate.Size = new Size(100, 22);
			txtEndDate.TabIndex = 3;
			txtEndDate.TextAlign = HorizontalAlignment.Center;
			txtEndDate.Visible = false;
			txtEndDate.TextChanged += new EventHandler(txtEndDate_TextChanged);
			txtEndDate.KeyPress += new KeyPressEventHandler(txtEndDate_KeyPress);
			txtEndDate.Validating += new CancelEventHandler(txtEndDate_Validating);
			//
			// txtVocsPerDay
			//
			txtVocsPerDay.AcceptsReturn = true;
			txtVocsPerDay.BackColor = SystemColors.Window;
			txtVocsPerDay.Cursor = Cursors.IBeam;
			txtVocsPerDay.Font = new Font("Arial", 9.75F);
			txtVocsPerDay.ForeColor = SystemColors.WindowText;
			txtVocsPerDay.Location = new Point(530, 152);
			txtVocsPerDay.MaxLength = 0;
			txtVocsPerDay.Name = "txtVocsPerDay";
			txtVocsPerDay.RightToLeft = RightToLeft.No;
			txtVocsPerDay.Size = new Size(41, 22);
			txtVocsPerDay.TabIndex = 8;
			txtVocsPerDay.TextAlign = HorizontalAlignment.Right;
			txtVocsPerDay.Visible = false;
			txtVocsPerDay.TextChanged += new EventHandler(txtVocsPerDay_TextChanged);
			//
			// optVocsPerDay
			//
			optVocsPerDay.AutoSize = true;
			optVocsPerDay.Font = new Font("Arial", 11F, FontStyle.Bold);
			optVocsPerDay.Location = new Point(32, 126);
			optVocsPerDay.Name = "optVocsPerDay";
			optVocsPerDay.Size = new Size(34, 22);
			optVocsPerDay.TabIndex = 6;
			optVocsPerDay.TabStop = true;
			optVocsPerDay.Text = "#";
			optVocsPerDay.UseVisualStyleBackColor = true;
			optVocsPerDay.CheckedChanged += new EventHandler(optMODEL_CheckedChanged);
			//
			// lblEndDate
			//
			lblEndDate.AutoSize = true;
			lblEndDate.Font = new Font("Arial", 9.75F);
			lblEndDate.Location = new Point(49, 49);
			lblEndDate.Name = "lblEndDate";
			lblEndDate.Size = new Size(15, 16);
			lblEndDate.TabIndex = 2;
			lblEndDate.Text = "#";
			lblEndDate.Click += new EventHandler(ctrEndDate_Click);
			//
			// optEndDate
			//
			optEndDate.AutoSize = true;
			optEndDate.Checked = true;
			optEndDate.Font = new Font("Arial", 11F, FontStyle.Bold);
			optEndDate.Location = new Point(32, 20);
			optEndDate.Name = "optEndDate";
			optEndDate.Size = new Size(34, 22);
			optEndDate.TabIndex = 1;
			optEndDate.TabStop = true;
			optEndDate.Text = "#";
			optEndDate.UseVisualStyleBackColor = false;
			optEndDate.CheckedChanged += new EventHandler(optMODEL_CheckedChanged);
			//
			// lblBackEndDate
			//
			lblBackEndDate.BackColor = SystemColors.Window;
			lblBackEndDate.Location = new Point(8, 8);
			lblBackEndDate.Name = "lblBackEndDate";
			lblBackEndDate.Size = new Size(683, 104);
			lblBackEndDate.TabIndex = 0;
			lblBackEndDate.Click += new EventHandler(ctrEndDate_Click);
			//
			// lblBackVocsPerDay
			//
			lblBackVocsPerDay.BackColor = SystemColors.Window;
			lblBackVocsPerDay.Location = new Point(8, 114);
			lblBackVocsPerDay.Name = "lblBackVocsPerDay";
			lblBackVocsPerDay.Size = new Size(683, 104);
			lblBackVocsPerDay.TabIndex = 5;
			lblBackVocsPerDay.Click += new EventHandler(ctrVocsPerDay_Click);
			//
			// lblBackLeitner
			//
			lblBackLeitner.BackColor = SystemColors.Window;
			lblBackLeitner.Location = new Point(8, 220);
			lblBackLeitner.Name = "lblBackLeitner";
			lblBackLeitner.Size = new Size(683, 126);
			lblBackLeitner.TabIndex = 11;
			lblBackLeitner.Click += new EventHandler(ctrLeitner_Click);
			//
			// lblLinAction
			//
			lblLinAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblLinAction.BackColor = SystemColors.WindowText;
			lblLinAction.Location = new Point(20, 60);
			lblLinAction.Name = "lblLinAction";
			lblLinAction.Size = new Size(790, 1);
			lblLinAction.TabIndex = 1;
			//
			// lblAction
			//
			lblAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblAction.BackColor = Color.Transparent;
			lblAction.Font = new Font("Arial", 14F, FontStyle.Bold);
			lblAction.Location = new Point(20, 28);
			lblAction.Name = "lblAction";
			lblAction.Size = new Size(790, 24);
			lblAction.TabIndex = 0;
			lblAction.Text = "Wählen Sie ein Modell für Ihr Training mit Plan§10173§";
			lblAction.TextAlign = ContentAlignment.TopCenter;
			//
			// wTutStartSimpleV7
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(pnlContent);
			Name = "wTutStartSimpleV7";
			Size = new Size(840, 691);
			KeyDown += new KeyEventHandler(Form_KeyDown);
			KeyPress += new KeyPressEventHandler(Form_KeyPress);
			KeyUp += new KeyEventHandler(Form_KeyUp);
			Layout += new LayoutEventHandler(Form_Layout);
			pnlContent.ResumeLayout(false);
			pnlInnerContent2.ResumeLayout(false);
			pnlInnerContent2.PerformLayout();
			pnlInnerContent1.ResumeLayout(false);
			pnlInnerContent1.PerformLayout();
			pnlNewVocsPerDay.ResumeLayout(false);
			pnlNewVocsPerDay.PerformLayout();
			ResumeLayout(false);
		}
	}

}
