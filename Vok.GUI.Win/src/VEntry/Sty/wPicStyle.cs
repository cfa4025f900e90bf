/*
 * A modal dialog for editing how pictures are shown: whether they are embedded, their zoom,
 * minimum and maximum pixel size, shrinking to the display area, background fill and border. Show
 * loads the fields of a cPicStyle into the controls with FromPicStyle, opens the form through the
 * session, and returns the result kept by the uPicStyle helper mU. OK writes the controls back
 * into that same cPicStyle object with ToPicStyle and then notifies mU. Cancel and the Esc key
 * only notify mU and write nothing to the style. ShowControls shows or hides dependent inputs from
 * the check boxes and combo boxes, and the mbInitializeDone flag decides whether change events may
 * call it.
 */
using Vok.Core;
using Vok.Core.VEntry.Sty;
using Vok.Data;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Vok.Core.Info;
using Vok.Core.UI;
namespace Vok.GUI.Win.VEntry.Sty
{
	/// <summary>
	/// The form keeps no copy of the style of its own. The controls themselves hold the edited
	/// values between FromPicStyle and ToPicStyle, including the two chosen colours, which are kept
	/// as label background colours.
	/// </summary>
	internal class wPicStyle : Form
	{
		/// <summary>
		/// Identifies this dialog to the shared helpers that take a form id: resources, colour
		/// resolution, modal show, hide, activation, shown and auto-scale handling.
		/// </summary>
		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.PicStyle;

		#region Construction

		/// <summary>
		/// Order matters here. The designer controls must exist before the numeric wrappers and
		/// resource handling touch them. Until the last line, change events may only call
		/// ShowControls if cMonoProblemWin.EarlyInitializeDone allowed it.
		/// </summary>
		internal wPicStyle(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			// The non-visual partner of the dialog; Show, OK, Cancel, the colour labels and the
			// reset button all delegate to it.
			mU = new uPicStyle(mSession);

			//InitializeComponent ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			// Runs only after InitializeComponent, because it is handed the fully built form.
			cMonoProblemWin.InitializeComponent2(this);

			//Fügen Sie der InitializeComponent-Methode alle Initialisierungen nach dem InitializeComponent()-Aufruf hinzu.

			mTxtPicZoom = new cTxtNumWin(txtPicZoom, true, true, true, 1, 1000, 1, 10, 100);
			// These wrappers can only be built after InitializeComponent, since each one takes an
			// existing text box. Later reads and writes go through their IntValue or SngValue, not
			// through the text boxes directly. The fields are typed cTxtNum, so cTxtNumWin must be
			// assignable to that type.
			mTxtPicWidthMin = new cTxtNumWin(txtPicWidthMin, true, true, true, 1, 3200, 10, 100, 10);
			mTxtPicHeightMin = new cTxtNumWin(txtPicHeightMin, true, true, true, 1, 3200, 10, 100, 10);
			mTxtPicWidthMax = new cTxtNumWin(txtPicWidthMax, true, true, true, 10, 3200, 10, 100, 640);
			mTxtPicHeightMax = new cTxtNumWin(txtPicHeightMax, true, true, true, 10, 3200, 10, 100, 480);
			mTxtPicBorderWidth = new cTxtNumWin(txtPicBorderWidth, true, true, true, 0, 20, 1, 1, 1);
			// Until now the field held its default false. That matters because InitializeComponent
			// assigns ClientSize through the hiding property below, which passes this flag on
			// while it is still false. Here it takes the early value and keeps it until the end of
			// the constructor.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mControlsV7 = new cControlsV7Win(this);
			// Applies the form's resources and tooltips after all controls exist. The title text
			// is passed with its id as a fallback.
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(6471, "Darstellung von Bildern"));
			// Colour resolution needs the finished control tree, so it runs after resources and
			// before the combo boxes are filled.
			mSession.W.ResolveColors(this, meForm);

			// Each combo box gets two entries, separated by '#' in the resource text. FromPicStyle
			// and ToPicStyle depend on this order: index 0 stands for ClsColors, and any other
			// index for IndividualSetting.
			gF.CboFill(cboPicBackColorSource, mUI.Res(6472, "Standard-Farbe#Eigene Farbe"));
			gF.CboFill(cboPicBorderColorSource, mUI.Res(6473, "Standard-Farbe#Eigene Farbe"));

			// Called after the controls and combo lists are ready, and before change events are
			// allowed to run ShowControls.
			mU.New2();

			// From here on, every CheckedChanged or SelectedIndexChanged on the wired controls
			// calls ShowControls.
			mbInitializeDone = true;
		}

		#endregion  Construction

		/// <summary>
		/// The session passed to the constructor. It supplies the UI resources, the form manager W,
		/// help and the help topic.
		/// </summary>
		private cSessionWin mSession;
		private Vok.Core.cUI mUI;

		#region Show

		/// <summary>
		/// Returns mU.Result once ShowModalForm has returned. The edited values are not returned;
		/// they are written into vArgs.PicStyle itself when OK is pressed.
		/// </summary>
		internal bool Show(uPicStyle.cShowArgs vArgs)
		{
			// Kept so that cmdOK_Click writes into the same cPicStyle instance that was loaded
			// here.
			mShowArgs = vArgs;
			// Runs before the controls are loaded, so mU is prepared before any change event from
			// FromPicStyle reaches ShowControls.
			mU.PrepareShow(vArgs);
			// ShowControls is not called directly here. Visibility follows from the change events
			// raised as FromPicStyle assigns values, and only for controls whose value actually
			// changes.
			FromPicStyle(vArgs.PicStyle);

			// Both OK and Cancel end by hiding the form through HideForm, which is what lets this
			// call return.
			mSession.W.ShowModalForm(meForm, this);
			return mU.Result;
		}


		/// <summary>
		/// Created once in the constructor and reused for every Show of this form instance.
		/// </summary>
		private uPicStyle mU;
		#endregion Show

		#region  Resize & Events

		/// <summary>
		/// Declared with 'new', so only assignments made through a wPicStyle reference pass through
		/// this setter. InitializeComponent's 'this.ClientSize' is one such call. A Form-typed
		/// caller would bypass the auto-scale step.
		/// </summary>
		public new Size Size
		{
			get { return base.Size; }
			// The auto-scale helper runs before the base size changes, so it sees the requested
			// size together with the current initialisation flag.
			set { cFormsWin.SetAutoScaleModeOfSize (this, value, mbInitializeDone, meForm); base.Size = value; }
		}

		/// <summary>
		/// Same hiding as Size. InitializeComponent sets ClientSize to 370 x 448 through this
		/// setter while mbInitializeDone is still false.
		/// </summary>
		public new Size ClientSize
		{
			get { return base.ClientSize; }
			set { cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm); base.ClientSize = value; }
		}

		/// <summary>
		/// Forwards each activation to the shared form handling, identified by meForm.
		/// </summary>
		private void Form_Activated (object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		/// <summary>
		/// Runs once the form is first displayed. It resets the cursor to the default and registers
		/// the picture-style help topic for this window.
		/// </summary>
		private void Form_Shown (object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic (this, cHelp.nTopic.Styles_Pic);
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees Esc even when a text box or
		/// combo box has focus.
		/// </summary>
		private void Form_KeyPress (object sender, KeyPressEventArgs e)
		{
			// Character 27 is Escape. Marking it handled stops the focused control from also
			// acting on it.
			if (e.KeyChar == (char)27) { // Esc
				Cancel();
				e.Handled = true;
			}
		}

		/// <summary>
		/// The title-bar help button shows the session's hint instead of the standard help mode.
		/// </summary>
		private void Form_HelpButtonClicked (object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Setting Cancel stops WinForms from switching to the question-mark help cursor.
			e.Cancel = true;
		}
		#endregion  Resize & Events

		#region  Button Click

		/// <summary>
		/// Same path as Esc: nothing is written to the style object.
		/// </summary>
		private void cmdCancel_Click (object sender, EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// mU is notified before the form hides, so its result is set by the time Show's
		/// ShowModalForm call returns.
		/// </summary>
		private void Cancel()
		{
			mU.Cancel();
			HideForm();
		}

		/// <summary>
		/// The order is required. The style object must hold the edited values before mU.OK runs,
		/// and both must happen before hiding ends the modal call in Show.
		/// </summary>
		private void cmdOK_Click (object sender, EventArgs e)
		{
			ToPicStyle(mShowArgs.PicStyle);
			mU.OK();
			HideForm();
		}

		/// <summary>
		/// The only way this form closes itself; OK and Cancel both end here.
		/// </summary>
		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		/// <summary>
		/// The label's background is the stored border colour. The current colour goes to
		/// mU.ChangeColor, and whatever it returns becomes the new value that ToPicStyle later
		/// reads.
		/// </summary>
		private void lblPicBorderColor_Click (object sender, EventArgs e)
		{
			lblPicBorderColor.BackColor = mU.ChangeColor(lblPicBorderColor.BackColor);
		}

		/// <summary>
		/// Same as the border colour, but for the picture background colour.
		/// </summary>
		private void lblPicBackColor_Click (object sender, EventArgs e)
		{
			lblPicBackColor.BackColor = mU.ChangeColor(lblPicBackColor.BackColor);
		}

		/// <summary>
		/// Shared by every check box that affects visibility. During construction, before
		/// mbInitializeDone is true, this does nothing unless the early flag was set.
		/// </summary>
		private void chkPicVARIOUS_CheckedChanged (object sender, EventArgs e)
		{
			if (mbInitializeDone)  ShowControls();
		}

		/// <summary>
		/// Shared by both colour-source combo boxes, because picking index 1 has to reveal the
		/// matching colour label.
		/// </summary>
		private void cboPicVARIOUS_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone)  ShowControls();
		}

		/// <summary>
		/// A null result leaves the controls as they are. Otherwise the returned style is loaded
		/// and ShowControls runs explicitly, because loading fires no change event for values that
		/// stay the same, so visibility could otherwise be stale.
		/// </summary>
		private void cmdResetPicSettings_Click(object sender, EventArgs e)
		{
			cPicStyle vStyle = mU.CmdResetPicSettings();
			if (vStyle != null)  {
				FromPicStyle(vStyle);
				ShowControls();
			}
		}

		/// <summary>
		/// Recomputes visibility from the current check box and combo states alone, so calling it
		/// more than once is harmless. It changes only Visible, never values: hidden inputs still
		/// hold their numbers and colours, and ToPicStyle still saves them.
		/// </summary>
		private void ShowControls()
		{
			// Embedding off hides the whole panel, including the size, zoom and colour options.
			// chkPicEmbedded itself is on the form, not the panel, so it stays reachable.
			pnlPic.Visible = chkPicEmbedded.Checked;

			// The width box, the 'x', the height box and the unit label show or hide together with
			// the minimum-size check box.
			bool vbEnabled = chkPicSizeMin.Checked;
			txtPicWidthMin.Visible = vbEnabled;
			lblPicSizeMinX.Visible = vbEnabled;
			txtPicHeightMin.Visible = vbEnabled;
			lblPicSizeMinUnit.Visible = vbEnabled;

			vbEnabled = chkPicSizeMax.Checked;
			txtPicWidthMax.Visible = vbEnabled;
			lblPicSizeMaxX.Visible = vbEnabled;
			txtPicHeightMax.Visible = vbEnabled;
			lblPicSizeMaxUnit.Visible = vbEnabled;

			// The extra height option only makes sense when height adaptation is on, so it is
			// hidden otherwise. Its checked state is kept and saved.
			chkPicAvoidVsc.Visible = chkPicAdaptToCanvasHeight.Checked;

			vbEnabled = chkPicBackColor.Checked;
			cboPicBackColorSource.Visible = vbEnabled;
			// '&' on two bools is a plain logical AND, with both sides evaluated. Example: the
			// check box is on and the source index is 0, so true & false is false and the colour
			// label is hidden; with index 1 it is shown.
			lblPicBackColor.Visible = vbEnabled  &  (cboPicBackColorSource.SelectedIndex == 1);

			vbEnabled = chkPicBorder.Checked;
			txtPicBorderWidth.Visible = vbEnabled;
			lblPicBorderWidthUnit.Visible = vbEnabled;
			cboPicBorderColorSource.Visible = vbEnabled;
			// Same rule as the background colour: the border colour label needs the border check
			// box on and the 'own colour' entry, index 1, selected.
			lblPicBorderColor.Visible = vbEnabled  &  (cboPicBorderColorSource.SelectedIndex == 1);
		}

		/// <summary>
		/// Copies every field of vOpt into the matching control. ToPicStyle is its exact mirror, so
		/// a field added to one must be added to the other.
		/// </summary>
		private void FromPicStyle (cPicStyle vOpt)
		{
			chkPicEmbedded.Checked = vOpt.mbPicEmbedded;
			chkPicOwnLine.Checked = vOpt.mbPicOwnLine;
			// The style stores zoom as a factor, and the box shows percent. Example: a factor of
			// 1.25 appears as 125.
			mTxtPicZoom.SngValue = vOpt.mfPicZoom_1 * 100;
			chkPicSizeMin.Checked = vOpt.mbPicSizeMin;
			mTxtPicWidthMin.IntValue = vOpt.miPicWidthMin_px;
			mTxtPicHeightMin.IntValue = vOpt.miPicHeightMin_px;
			chkPicSizeMax.Checked = vOpt.mbPicSizeMax;
			mTxtPicWidthMax.IntValue = vOpt.miPicWidthMax_px;
			mTxtPicHeightMax.IntValue = vOpt.miPicHeightMax_px;
			chkPicAdaptToCanvasWidth.Checked = vOpt.mbPicAdaptToCanvasWidth;
			chkPicAdaptToCanvasHeight.Checked = vOpt.mbPicAdaptToCanvasHeight;
			chkPicAvoidVsc.Checked = vOpt.mbPicAvoidVsc;
			chkPicBackColor.Checked = vOpt.mbPicBackColor;
			// Only ClsColors maps to index 0. Every other source value selects index 1, and on OK
			// it is written back as IndividualSetting.
			gF.SetCbo(cboPicBackColorSource, (vOpt.mePicBackColorSource == cColors.nSource.ClsColors) ?  0 : 1);
			// The colour is loaded even when the standard source is selected and the label is
			// hidden, so switching to index 1 shows the stored colour.
			lblPicBackColor.BackColor = vOpt.moPicBackColor;
			chkPicBorder.Checked = vOpt.mbPicBorder;
			gF.SetCbo(cboPicBorderColorSource, (vOpt.mePicBorderColorSource == cColors.nSource.ClsColors) ?  0 : 1);
			lblPicBorderColor.BackColor = vOpt.moPicBorderColor;
			// Set last, but it does not depend on the border check box having been set first.
			mTxtPicBorderWidth.IntValue = vOpt.miPicBorder_px;
		}

		/// <summary>
		/// Overwrites every field of vOpt in place. The caller passes the shared style object, so
		/// nothing changes until OK is pressed.
		/// </summary>
		private void ToPicStyle (cPicStyle vOpt)
		{
			vOpt.mbPicEmbedded = chkPicEmbedded.Checked;
			vOpt.mbPicOwnLine = chkPicOwnLine.Checked;
			// Converts percent back to a factor. Example: 150 entered becomes 1.5.
			vOpt.mfPicZoom_1 = mTxtPicZoom.SngValue / 100;
			vOpt.mbPicSizeMin = chkPicSizeMin.Checked;
			// Hidden boxes are saved too, so a disabled minimum or maximum size keeps its last
			// numbers for when it is switched back on.
			vOpt.miPicWidthMin_px = mTxtPicWidthMin.IntValue;
			vOpt.miPicHeightMin_px = mTxtPicHeightMin.IntValue;
			vOpt.mbPicSizeMax = chkPicSizeMax.Checked;
			vOpt.miPicWidthMax_px = mTxtPicWidthMax.IntValue;
			vOpt.miPicHeightMax_px = mTxtPicHeightMax.IntValue;
			vOpt.mbPicAdaptToCanvasWidth = chkPicAdaptToCanvasWidth.Checked;
			vOpt.mbPicAdaptToCanvasHeight = chkPicAdaptToCanvasHeight.Checked;
			vOpt.mbPicAvoidVsc = chkPicAvoidVsc.Checked;
			vOpt.mbPicBackColor = chkPicBackColor.Checked;
			// Index 0 means ClsColors. Any other index, including -1 when nothing is selected,
			// means IndividualSetting.
			vOpt.mePicBackColorSource = (cboPicBackColorSource.SelectedIndex == 0)  ?  cColors.nSource.ClsColors : cColors.nSource.IndividualSetting;
			// Reads the colour stored in the label background by FromPicStyle or a colour-label
			// click.
			vOpt.moPicBackColor = lblPicBackColor.BackColor;
			vOpt.mbPicBorder = chkPicBorder.Checked;
			// Same index mapping as the background colour source.
			vOpt.mePicBorderColorSource = (cboPicBorderColorSource.SelectedIndex == 0)  ?  cColors.nSource.ClsColors : cColors.nSource.IndividualSetting;
			vOpt.moPicBorderColor = lblPicBorderColor.BackColor;
			vOpt.miPicBorder_px = mTxtPicBorderWidth.IntValue;
		}
		#endregion  Button Click

		#region  Private Fields

		/// <summary>
		/// Guards ShowControls in the change handlers and is passed to the Size and ClientSize
		/// auto-scale helper. It is false during InitializeComponent, takes the early value after
		/// the wrappers exist, and is true once construction ends.
		/// </summary>
		private bool mbInitializeDone;
		private cControlsV7Win mControlsV7;

		/// <summary>
		/// The numeric wrappers for the six text boxes. All value traffic between the style and
		/// those boxes goes through them.
		/// </summary>
		private cTxtNum mTxtPicZoom;
		private cTxtNum mTxtPicWidthMin;
		private cTxtNum mTxtPicHeightMin;
		private cTxtNum mTxtPicWidthMax;
		private cTxtNum mTxtPicHeightMax;
		private cTxtNum mTxtPicBorderWidth;

		/// <summary>
		/// Set by Show and read by cmdOK_Click. OK before any Show would find it null.
		/// </summary>
		private uPicStyle.cShowArgs mShowArgs;
		#endregion  Private Fields
				#region  Controls & InitializeComponent

		/// <summary>
		/// Owns the components created with it, here the tooltip, and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Passed to cUIWin.Res in the constructor together with the form.
		/// </summary>
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdResetPicSettings;
		private System.Windows.Forms.Panel pnlPic;
		private System.Windows.Forms.CheckBox chkPicOwnLine;
		private System.Windows.Forms.CheckBox chkPicAvoidVsc;
		private System.Windows.Forms.CheckBox chkPicBorder;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label lblPicZoom;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.CheckBox chkPicSizeMin;
		private System.Windows.Forms.ComboBox cboPicBackColorSource;
		private System.Windows.Forms.CheckBox chkPicSizeMax;
		private System.Windows.Forms.ComboBox cboPicBorderColorSource;
		private System.Windows.Forms.TextBox txtPicBorderWidth;
		private System.Windows.Forms.Label lblPicBorderColor;
		private System.Windows.Forms.Label lblPicSizeMaxUnit;
		private System.Windows.Forms.TextBox txtPicZoom;
		private System.Windows.Forms.Label lblPicSizeMinUnit;
		private System.Windows.Forms.Label lblPicZoomPerc;
		private System.Windows.Forms.CheckBox chkPicBackColor;
		private System.Windows.Forms.Label lblPicBackColor;
		private System.Windows.Forms.TextBox txtPicHeightMax;
		private System.Windows.Forms.Label lblPicBorderWidthUnit;
		private System.Windows.Forms.Label lblPicSizeMaxX;
		private System.Windows.Forms.TextBox txtPicWidthMin;
		private System.Windows.Forms.TextBox txtPicWidthMax;
		private System.Windows.Forms.Label lblPicSizeMinX;
		private System.Windows.Forms.TextBox txtPicHeightMin;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.CheckBox chkPicEmbedded;
		private System.Windows.Forms.CheckBox chkPicAdaptToCanvasWidth;
		private System.Windows.Forms.CheckBox chkPicAdaptToCanvasHeight;

		[DebuggerNonUserCode()]
		protected override void Dispose (bool disposing)
		{
			try {
				// Only an explicit Dispose call releases the container. components is checked for
				// null in case disposal happens before InitializeComponent created it.
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				// In finally, so the base form is disposed even if disposing the container throws.
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds all controls, sets their properties and wires their events. It runs once from the
		/// constructor before any wrapper or resource helper touches a control.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent ()
		{
			// The container must exist before the tooltip that registers with it.
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdResetPicSettings = new System.Windows.Forms.Button();
			this.pnlPic = new System.Windows.Forms.Panel();
			this.lblPicBorderWidthUnit = new System.Windows.Forms.Label();
			this.txtPicBorderWidth = new System.Windows.Forms.TextBox();
			this.txtPicHeightMax = new System.Windows.Forms.TextBox();
			this.lblPicSizeMaxX = new System.Windows.Forms.Label();
			this.lblPicSizeMinX = new System.Windows.Forms.Label();
			this.txtPicHeightMin = new System.Windows.Forms.TextBox();
			this.txtPicWidthMin = new System.Windows.Forms.TextBox();
			this.txtPicWidthMax = new System.Windows.Forms.TextBox();
			this.txtPicZoom = new System.Windows.Forms.TextBox();
			this.chkPicAdaptToCanvasHeight = new System.Windows.Forms.CheckBox();
			this.chkPicAdaptToCanvasWidth = new System.Windows.Forms.CheckBox();
			this.chkPicOwnLine = new System.Windows.Forms.CheckBox();
			this.chkPicAvoidVsc = new System.Windows.Forms.CheckBox();
			this.chkPicBorder = new System.Windows.Forms.CheckBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblPicZoom = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.chkPicSizeMin = new System.Windows.Forms.CheckBox();
			this.cboPicBackColorSource = new System.Windows.Forms.ComboBox();
			this.chkPicSizeMax = new System.Windows.Forms.CheckBox();
			this.cboPicBorderColorSource = new System.Windows.Forms.ComboBox();
			this.lblPicBorderColor = new System.Windows.Forms.Label();
			this.lblPicSizeMaxUnit = new System.Windows.Forms.Label();
			this.lblPicSizeMinUnit = new System.Windows.Forms.Label();
			this.lblPicZoomPerc = new System.Windows.Forms.Label();
			this.chkPicBackColor = new System.Windows.Forms.CheckBox();
			this.lblPicBackColor = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.chkPicEmbedded = new System.Windows.Forms.CheckBox();
			// Layout is suspended for the panel and the form while child controls are added, and
			// resumed at the end of this method.
			this.pnlPic.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			// These designer colours are only starting values. ResolveColors in the constructor
			// runs later.
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			// The OK and Cancel buttons share the bottom row with the reset button, and the
			// anchors keep them there when the size changes.
			this.cmdCancel.Location = new System.Drawing.Point(248, 400);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(96, 25);
			this.cmdCancel.TabIndex = 5;
			// The trailing marker in this text and in other captions is left untouched here. The
			// captions are handled later by cUIWin.Res in the constructor.
			this.cmdCancel.Text = "&Abbrechen§06452§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			// Cancel by button uses the same Cancel method as Esc.
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			//cmdOK
			//
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(144, 400);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(96, 25);
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "&OK§06453§";
			this.cmdOK.UseVisualStyleBackColor = false;
			// The only path that writes edited values back into the style object.
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			//cmdResetPicSettings
			//
			this.cmdResetPicSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.cmdResetPicSettings.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdResetPicSettings.Location = new System.Drawing.Point(16, 400);
			this.cmdResetPicSettings.Name = "cmdResetPicSettings";
			this.cmdResetPicSettings.Size = new System.Drawing.Size(120, 23);
			this.cmdResetPicSettings.TabIndex = 3;
			this.cmdResetPicSettings.Text = "Voreinstellungen§06454§";
			this.cmdResetPicSettings.UseVisualStyleBackColor = false;
			// Reset asks mU for a style and reloads the controls only if one is returned.
			this.cmdResetPicSettings.Click += new System.EventHandler(this.cmdResetPicSettings_Click);
			//
			//pnlPic
			//
			this.pnlPic.Controls.Add(this.lblPicBorderWidthUnit);
			// Every size, zoom, colour and border control sits in pnlPic, so hiding the panel
			// hides them all at once.
			this.pnlPic.Controls.Add(this.txtPicBorderWidth);
			this.pnlPic.Controls.Add(this.txtPicHeightMax);
			this.pnlPic.Controls.Add(this.lblPicSizeMaxX);
			this.pnlPic.Controls.Add(this.lblPicSizeMinX);
			this.pnlPic.Controls.Add(this.txtPicHeightMin);
			this.pnlPic.Controls.Add(this.txtPicWidthMin);
			this.pnlPic.Controls.Add(this.txtPicWidthMax);
			this.pnlPic.Controls.Add(this.txtPicZoom);
			this.pnlPic.Controls.Add(this.chkPicAdaptToCanvasHeight);
			this.pnlPic.Controls.Add(this.chkPicAdaptToCanvasWidth);
			this.pnlPic.Controls.Add(this.chkPicOwnLine);
			this.pnlPic.Controls.Add(this.chkPicAvoidVsc);
			this.pnlPic.Controls.Add(this.chkPicBorder);
			this.pnlPic.Controls.Add(this.Label3);
			this.pnlPic.Controls.Add(this.lblPicZoom);
			this.pnlPic.Controls.Add(this.Label2);
			this.pnlPic.Controls.Add(this.chkPicSizeMin);
			this.pnlPic.Controls.Add(this.cboPicBackColorSource);
			this.pnlPic.Controls.Add(this.chkPicSizeMax);
			this.pnlPic.Controls.Add(this.cboPicBorderColorSource);
			this.pnlPic.Controls.Add(this.lblPicBorderColor);
			this.pnlPic.Controls.Add(this.lblPicSizeMaxUnit);
			this.pnlPic.Controls.Add(this.lblPicSizeMinUnit);
			this.pnlPic.Controls.Add(this.lblPicZoomPerc);
			this.pnlPic.Controls.Add(this.chkPicBackColor);
			this.pnlPic.Controls.Add(this.lblPicBackColor);
			this.pnlPic.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlPic.Location = new System.Drawing.Point(16, 64);
			this.pnlPic.Name = "pnlPic";
			this.pnlPic.Size = new System.Drawing.Size(336, 328);
			this.pnlPic.TabIndex = 2;
			// Starts hidden, which matches chkPicEmbedded starting unchecked. The first
			// CheckedChanged that ShowControls handles brings them into line.
			this.pnlPic.Visible = false;
			//
			//lblPicBorderWidthUnit
			//
			this.lblPicBorderWidthUnit.AutoSize = true;
			this.lblPicBorderWidthUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicBorderWidthUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicBorderWidthUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicBorderWidthUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicBorderWidthUnit.Location = new System.Drawing.Point(240, 280);
			this.lblPicBorderWidthUnit.Name = "lblPicBorderWidthUnit";
			this.lblPicBorderWidthUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicBorderWidthUnit.Size = new System.Drawing.Size(98, 14);
			this.lblPicBorderWidthUnit.TabIndex = 24;
			this.lblPicBorderWidthUnit.Text = "Bildpunkte§06467§";
			//
			//txtPicBorderWidth
			//
			this.txtPicBorderWidth.AcceptsReturn = true;
			this.txtPicBorderWidth.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicBorderWidth.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPicBorderWidth.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtPicBorderWidth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPicBorderWidth.Location = new System.Drawing.Point(192, 277);
			// A MaxLength of 0 puts no length limit on the text box itself. The numeric wrapper
			// handles the value.
			this.txtPicBorderWidth.MaxLength = 0;
			this.txtPicBorderWidth.Name = "txtPicBorderWidth";
			this.txtPicBorderWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPicBorderWidth.Size = new System.Drawing.Size(40, 20);
			this.txtPicBorderWidth.TabIndex = 23;
			// Numbers are right-aligned in all the numeric boxes built below.
			this.txtPicBorderWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//txtPicHeightMax
			//
			this.txtPicHeightMax.AcceptsReturn = true;
			this.txtPicHeightMax.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicHeightMax.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPicHeightMax.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtPicHeightMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPicHeightMax.Location = new System.Drawing.Point(192, 101);
			this.txtPicHeightMax.MaxLength = 0;
			this.txtPicHeightMax.Name = "txtPicHeightMax";
			this.txtPicHeightMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPicHeightMax.Size = new System.Drawing.Size(40, 20);
			this.txtPicHeightMax.TabIndex = 13;
			this.txtPicHeightMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblPicSizeMaxX
			//
			this.lblPicSizeMaxX.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicSizeMaxX.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicSizeMaxX.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicSizeMaxX.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicSizeMaxX.Location = new System.Drawing.Point(170, 104);
			this.lblPicSizeMaxX.Name = "lblPicSizeMaxX";
			this.lblPicSizeMaxX.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicSizeMaxX.Size = new System.Drawing.Size(21, 14);
			this.lblPicSizeMaxX.TabIndex = 12;
			this.lblPicSizeMaxX.Text = "x";
			this.lblPicSizeMaxX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//lblPicSizeMinX
			//
			this.lblPicSizeMinX.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicSizeMinX.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicSizeMinX.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicSizeMinX.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicSizeMinX.Location = new System.Drawing.Point(170, 80);
			this.lblPicSizeMinX.Name = "lblPicSizeMinX";
			this.lblPicSizeMinX.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicSizeMinX.Size = new System.Drawing.Size(21, 14);
			this.lblPicSizeMinX.TabIndex = 7;
			this.lblPicSizeMinX.Text = "x";
			this.lblPicSizeMinX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//txtPicHeightMin
			//
			this.txtPicHeightMin.AcceptsReturn = true;
			this.txtPicHeightMin.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicHeightMin.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPicHeightMin.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtPicHeightMin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPicHeightMin.Location = new System.Drawing.Point(192, 77);
			this.txtPicHeightMin.MaxLength = 0;
			this.txtPicHeightMin.Name = "txtPicHeightMin";
			this.txtPicHeightMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPicHeightMin.Size = new System.Drawing.Size(40, 20);
			this.txtPicHeightMin.TabIndex = 8;
			this.txtPicHeightMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//txtPicWidthMin
			//
			this.txtPicWidthMin.AcceptsReturn = true;
			this.txtPicWidthMin.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicWidthMin.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPicWidthMin.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtPicWidthMin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPicWidthMin.Location = new System.Drawing.Point(128, 77);
			this.txtPicWidthMin.MaxLength = 0;
			this.txtPicWidthMin.Name = "txtPicWidthMin";
			this.txtPicWidthMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPicWidthMin.Size = new System.Drawing.Size(40, 20);
			this.txtPicWidthMin.TabIndex = 6;
			this.txtPicWidthMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//txtPicWidthMax
			//
			this.txtPicWidthMax.AcceptsReturn = true;
			this.txtPicWidthMax.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicWidthMax.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPicWidthMax.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtPicWidthMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPicWidthMax.Location = new System.Drawing.Point(128, 101);
			this.txtPicWidthMax.MaxLength = 0;
			this.txtPicWidthMax.Name = "txtPicWidthMax";
			this.txtPicWidthMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPicWidthMax.Size = new System.Drawing.Size(40, 20);
			this.txtPicWidthMax.TabIndex = 11;
			this.txtPicWidthMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//txtPicZoom
			//
			this.txtPicZoom.AcceptsReturn = true;
			this.txtPicZoom.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicZoom.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPicZoom.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtPicZoom.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPicZoom.Location = new System.Drawing.Point(192, 53);
			this.txtPicZoom.MaxLength = 0;
			this.txtPicZoom.Name = "txtPicZoom";
			this.txtPicZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPicZoom.Size = new System.Drawing.Size(40, 20);
			this.txtPicZoom.TabIndex = 3;
			this.txtPicZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//chkPicAdaptToCanvasHeight
			//
			this.chkPicAdaptToCanvasHeight.AutoSize = true;
			this.chkPicAdaptToCanvasHeight.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicAdaptToCanvasHeight.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicAdaptToCanvasHeight.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicAdaptToCanvasHeight.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicAdaptToCanvasHeight.Location = new System.Drawing.Point(8, 152);
			this.chkPicAdaptToCanvasHeight.Name = "chkPicAdaptToCanvasHeight";
			this.chkPicAdaptToCanvasHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicAdaptToCanvasHeight.Size = new System.Drawing.Size(279, 18);
			this.chkPicAdaptToCanvasHeight.TabIndex = 16;
			this.chkPicAdaptToCanvasHeight.Text = "Höhe ggf. auf Anzeigefeld-Höhe verkleinern§06470§";
			this.chkPicAdaptToCanvasHeight.UseVisualStyleBackColor = false;
			// Wired to the shared handler because ShowControls ties chkPicAvoidVsc's visibility to
			// this box.
			this.chkPicAdaptToCanvasHeight.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//chkPicAdaptToCanvasWidth
			//
			this.chkPicAdaptToCanvasWidth.AutoSize = true;
			this.chkPicAdaptToCanvasWidth.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicAdaptToCanvasWidth.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicAdaptToCanvasWidth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicAdaptToCanvasWidth.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicAdaptToCanvasWidth.Location = new System.Drawing.Point(8, 128);
			this.chkPicAdaptToCanvasWidth.Name = "chkPicAdaptToCanvasWidth";
			this.chkPicAdaptToCanvasWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicAdaptToCanvasWidth.Size = new System.Drawing.Size(285, 18);
			this.chkPicAdaptToCanvasWidth.TabIndex = 15;
			this.chkPicAdaptToCanvasWidth.Text = "Breite ggf. auf Anzeigefeld-Breite verkleinern§06455§";
			this.chkPicAdaptToCanvasWidth.UseVisualStyleBackColor = false;
			// Also wired to the shared handler, although ShowControls reads no state of this box;
			// its value only matters in ToPicStyle.
			this.chkPicAdaptToCanvasWidth.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//chkPicOwnLine
			//
			this.chkPicOwnLine.AutoSize = true;
			this.chkPicOwnLine.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicOwnLine.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicOwnLine.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicOwnLine.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicOwnLine.Location = new System.Drawing.Point(8, 0);
			this.chkPicOwnLine.Name = "chkPicOwnLine";
			this.chkPicOwnLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicOwnLine.Size = new System.Drawing.Size(230, 18);
			this.chkPicOwnLine.TabIndex = 0;
			this.chkPicOwnLine.Text = "Jedes Bild auf einer eigenen Zeile§06456§";
			// No change handler: owning a line affects no other control's visibility.
			this.chkPicOwnLine.UseVisualStyleBackColor = false;
			//
			//chkPicAvoidVsc
			//
			this.chkPicAvoidVsc.AutoSize = true;
			this.chkPicAvoidVsc.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicAvoidVsc.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicAvoidVsc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicAvoidVsc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicAvoidVsc.Location = new System.Drawing.Point(8, 176);
			this.chkPicAvoidVsc.Name = "chkPicAvoidVsc";
			this.chkPicAvoidVsc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicAvoidVsc.Size = new System.Drawing.Size(340, 18);
			this.chkPicAvoidVsc.TabIndex = 17;
			this.chkPicAvoidVsc.Text = "Höhe ggf. weiter verkleinern, um Text mit unterzubringen§06457§";
			// No change handler either. This box is shown or hidden by the height check box, not
			// the reverse.
			this.chkPicAvoidVsc.UseVisualStyleBackColor = false;
			//
			//chkPicBorder
			//
			this.chkPicBorder.AutoSize = true;
			this.chkPicBorder.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicBorder.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicBorder.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicBorder.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicBorder.Location = new System.Drawing.Point(8, 280);
			this.chkPicBorder.Name = "chkPicBorder";
			this.chkPicBorder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicBorder.Size = new System.Drawing.Size(266, 18);
			this.chkPicBorder.TabIndex = 22;
			this.chkPicBorder.Text = "Rahmen anzeigen, Breite {{X Bildpunkte}}§06458§";
			this.chkPicBorder.UseVisualStyleBackColor = false;
			// Turning the border on or off shows or hides the width box, its unit label, the
			// colour-source combo and possibly the colour label.
			this.chkPicBorder.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.Label3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label3.Location = new System.Drawing.Point(5, 208);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(274, 16);
			this.Label3.TabIndex = 18;
			this.Label3.Text = "Farben (Hintergrund und Rahmen)§06459§";
			//
			//lblPicZoom
			//
			this.lblPicZoom.AutoSize = true;
			this.lblPicZoom.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicZoom.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicZoom.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblPicZoom.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicZoom.Location = new System.Drawing.Point(8, 56);
			this.lblPicZoom.Name = "lblPicZoom";
			this.lblPicZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicZoom.Size = new System.Drawing.Size(202, 14);
			this.lblPicZoom.TabIndex = 2;
			this.lblPicZoom.Text = "Zoom gegenüber Originalgröße:§06460§";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.Label2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label2.Location = new System.Drawing.Point(5, 35);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(119, 16);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "Bildgröße§06461§";
			//
			//chkPicSizeMin
			//
			this.chkPicSizeMin.AutoSize = true;
			this.chkPicSizeMin.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicSizeMin.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicSizeMin.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicSizeMin.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicSizeMin.Location = new System.Drawing.Point(8, 80);
			this.chkPicSizeMin.Name = "chkPicSizeMin";
			this.chkPicSizeMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicSizeMin.Size = new System.Drawing.Size(143, 18);
			this.chkPicSizeMin.TabIndex = 5;
			this.chkPicSizeMin.Text = "Mindest-Größe:§06462§";
			this.chkPicSizeMin.UseVisualStyleBackColor = false;
			// Shows or hides the minimum width and height boxes.
			this.chkPicSizeMin.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//cboPicBackColorSource
			//
			this.cboPicBackColorSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// DropDownList allows no free text, so SelectedIndex always refers to one of the two
			// filled entries or is -1.
			this.cboPicBackColorSource.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboPicBackColorSource.FormattingEnabled = true;
			this.cboPicBackColorSource.Location = new System.Drawing.Point(24, 253);
			this.cboPicBackColorSource.Name = "cboPicBackColorSource";
			this.cboPicBackColorSource.Size = new System.Drawing.Size(160, 22);
			this.cboPicBackColorSource.TabIndex = 20;
			// A change of source can show or hide lblPicBackColor.
			this.cboPicBackColorSource.SelectedIndexChanged += new System.EventHandler(this.cboPicVARIOUS_SelectedIndexChanged);
			//
			//chkPicSizeMax
			//
			this.chkPicSizeMax.AutoSize = true;
			this.chkPicSizeMax.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicSizeMax.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicSizeMax.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicSizeMax.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicSizeMax.Location = new System.Drawing.Point(8, 104);
			this.chkPicSizeMax.Name = "chkPicSizeMax";
			this.chkPicSizeMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicSizeMax.Size = new System.Drawing.Size(149, 18);
			this.chkPicSizeMax.TabIndex = 10;
			this.chkPicSizeMax.Text = "Maximale Größe:§06463§";
			this.chkPicSizeMax.UseVisualStyleBackColor = false;
			// Shows or hides the maximum width and height boxes.
			this.chkPicSizeMax.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//cboPicBorderColorSource
			//
			this.cboPicBorderColorSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPicBorderColorSource.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboPicBorderColorSource.FormattingEnabled = true;
			this.cboPicBorderColorSource.Location = new System.Drawing.Point(24, 301);
			this.cboPicBorderColorSource.Name = "cboPicBorderColorSource";
			this.cboPicBorderColorSource.Size = new System.Drawing.Size(160, 22);
			this.cboPicBorderColorSource.TabIndex = 25;
			// A change of source can show or hide lblPicBorderColor.
			this.cboPicBorderColorSource.SelectedIndexChanged += new System.EventHandler(this.cboPicVARIOUS_SelectedIndexChanged);
			//
			//lblPicBorderColor
			//
			this.lblPicBorderColor.BackColor = System.Drawing.Color.White;
			// The sunken border makes the colour label look like a clickable swatch. Its White
			// starting colour is replaced by FromPicStyle.
			this.lblPicBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPicBorderColor.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicBorderColor.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicBorderColor.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicBorderColor.Location = new System.Drawing.Point(192, 301);
			this.lblPicBorderColor.Name = "lblPicBorderColor";
			this.lblPicBorderColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicBorderColor.Size = new System.Drawing.Size(40, 20);
			this.lblPicBorderColor.TabIndex = 26;
			// Clicking the swatch opens colour selection through mU.
			this.lblPicBorderColor.Click += new System.EventHandler(this.lblPicBorderColor_Click);
			//
			//lblPicSizeMaxUnit
			//
			this.lblPicSizeMaxUnit.AutoSize = true;
			this.lblPicSizeMaxUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicSizeMaxUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicSizeMaxUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicSizeMaxUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicSizeMaxUnit.Location = new System.Drawing.Point(240, 104);
			this.lblPicSizeMaxUnit.Name = "lblPicSizeMaxUnit";
			this.lblPicSizeMaxUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicSizeMaxUnit.Size = new System.Drawing.Size(98, 14);
			this.lblPicSizeMaxUnit.TabIndex = 14;
			this.lblPicSizeMaxUnit.Text = "Bildpunkte§06464§";
			//
			//lblPicSizeMinUnit
			//
			this.lblPicSizeMinUnit.AutoSize = true;
			this.lblPicSizeMinUnit.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicSizeMinUnit.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicSizeMinUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicSizeMinUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicSizeMinUnit.Location = new System.Drawing.Point(240, 80);
			this.lblPicSizeMinUnit.Name = "lblPicSizeMinUnit";
			this.lblPicSizeMinUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicSizeMinUnit.Size = new System.Drawing.Size(98, 14);
			this.lblPicSizeMinUnit.TabIndex = 9;
			this.lblPicSizeMinUnit.Text = "Bildpunkte§06465§";
			//
			//lblPicZoomPerc
			//
			this.lblPicZoomPerc.AutoSize = true;
			this.lblPicZoomPerc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPicZoomPerc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicZoomPerc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicZoomPerc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicZoomPerc.Location = new System.Drawing.Point(235, 56);
			this.lblPicZoomPerc.Name = "lblPicZoomPerc";
			this.lblPicZoomPerc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicZoomPerc.Size = new System.Drawing.Size(17, 14);
			this.lblPicZoomPerc.TabIndex = 4;
			this.lblPicZoomPerc.Text = "%";
			//
			//chkPicBackColor
			//
			this.chkPicBackColor.AutoSize = true;
			this.chkPicBackColor.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicBackColor.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicBackColor.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicBackColor.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicBackColor.Location = new System.Drawing.Point(8, 232);
			this.chkPicBackColor.Name = "chkPicBackColor";
			this.chkPicBackColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicBackColor.Size = new System.Drawing.Size(349, 18);
			this.chkPicBackColor.TabIndex = 19;
			this.chkPicBackColor.Text = "Bildhintergrund ausfüllen (z.B. für transparente GIF-Bilder)§06466§";
			this.chkPicBackColor.UseVisualStyleBackColor = false;
			// Shows or hides the background colour-source combo and possibly its swatch.
			this.chkPicBackColor.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//lblPicBackColor
			//
			this.lblPicBackColor.BackColor = System.Drawing.Color.White;
			this.lblPicBackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPicBackColor.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPicBackColor.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.lblPicBackColor.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPicBackColor.Location = new System.Drawing.Point(192, 253);
			this.lblPicBackColor.Name = "lblPicBackColor";
			this.lblPicBackColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPicBackColor.Size = new System.Drawing.Size(40, 20);
			this.lblPicBackColor.TabIndex = 21;
			// Clicking the background swatch works the same way as clicking the border swatch.
			this.lblPicBackColor.Click += new System.EventHandler(this.lblPicBackColor_Click);
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.Font = new System.Drawing.Font("Arial", 11f, System.Drawing.FontStyle.Bold);
			this.Label1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label1.Location = new System.Drawing.Point(21, 18);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(233, 18);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Darstellung von Bildern§06468§";
			//
			//chkPicEmbedded
			//
			this.chkPicEmbedded.AutoSize = true;
			this.chkPicEmbedded.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPicEmbedded.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPicEmbedded.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.chkPicEmbedded.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPicEmbedded.Location = new System.Drawing.Point(24, 44);
			this.chkPicEmbedded.Name = "chkPicEmbedded";
			this.chkPicEmbedded.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPicEmbedded.Size = new System.Drawing.Size(350, 18);
			this.chkPicEmbedded.TabIndex = 1;
			this.chkPicEmbedded.Text = "Bilder direkt in V+{{vocabulary}}-Anzeigefeldern darstellen§06469§";
			this.chkPicEmbedded.UseVisualStyleBackColor = false;
			// The master switch: ShowControls ties pnlPic's visibility to it.
			this.chkPicEmbedded.CheckedChanged += new System.EventHandler(this.chkPicVARIOUS_CheckedChanged);
			//
			//wPicStyle
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			// Scaling by DPI against the 96-DPI design base. The Size and ClientSize overrides
			// report to the auto-scale helper when these are set.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			// This goes through the hiding ClientSize property of this class while
			// mbInitializeDone is still false.
			this.ClientSize = new System.Drawing.Size(370, 448);
			this.Controls.Add(this.cmdResetPicSettings);
			this.Controls.Add(this.pnlPic);
			this.Controls.Add(this.Label1);
			// chkPicEmbedded is added to the form, not to pnlPic, so it stays visible while the
			// panel is hidden.
			this.Controls.Add(this.chkPicEmbedded);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			// Needed for Form_KeyPress to see Esc before the focused control does.
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wPicStyle";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			// A fixed dialog centred on its parent, with no taskbar entry, icon, or minimise and
			// maximise buttons.
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			// The form-level events are wired last, after every control has been added.
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			// The panel resumes first, then the form, so the form's layout pass sees the panel's
			// final layout.
			this.pnlPic.ResumeLayout(false);
			this.pnlPic.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion  Controls & InitializeComponent
	}
}
