/*
 * A modal dialog lets the user pick one of four modes, numbered 0 to 3. Each mode is a row made of
 * a radio button, an image button and a description label. The constructor builds control arrays
 * indexed by mode number, sets the image buttons, localized texts and colors, and then calls
 * mU.New2. Show asks mU which modes are enabled and visible, stacks the visible rows, preselects
 * the default mode, shows the form modally and returns mU.Result. OK passes the checked mode to
 * mU.OK, while the Cancel button, Escape and a user close all go through Cancel to mU.Cancel2, and
 * both paths end in HideForm.
 */
#pragma warning disable 109

using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Info;
using Vok.Core.UI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Access
{

	internal class wUserLevel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Identifies this form to the shared helpers it is passed to: Res, ResolveColors, the size
		/// setters, the activation and shown handlers, ShowModalForm and FormHide.
		/// </summary>
		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.UserLevel;
        /// <summary>
        /// Design-scale height of an image button, which the designer sets to 38x37. It is the base
        /// for both the in-row offsets and the row step in InitLevelAdd.
        /// </summary>
        const int mkiButtonSize_px = 38;

        /// <summary>
        /// Holds the mode rules and the result. Show reads it before and after the modal call, and
        /// OK and Cancel write into it.
        /// </summary>
        uUserLevel mU = null;
		/// <summary>
		/// Passed to SetAutoScaleModeOfSize and SetAutoScaleModeOfClientSize, so those helpers can
		/// tell designer-time assignments from later ones.
		/// </summary>
		bool mbInitializeDone;
		cSessionWin mSession;
		cUI mUI;
		cControlsV7Win mControlsV7;
		System.Windows.Forms.RadioButton [] optUserLevel;
		System.Windows.Forms.Button [] cmdUserLevel;
		System.Windows.Forms.Label [] lblUserLevel;
		/// <summary>
		/// One image button per mode, indexed by mode number 0..eMax. The control arrays built in
		/// the constructor must have the same length, which the asserts below check.
		/// </summary>
		cImageButtonWin [] mImageButton = new cImageButtonWin [(int) cShow.nLevel.L3 + 1];

        /// <summary>
        /// Running top of the next row during layout. After the last row it is the bottom of the
        /// visible rows, and Show derives the form height from it.
        /// </summary>
        int miTop_px;
		
		internal wUserLevel (cSessionWin vSession)
		{
            mSession = vSession;
            mUI = mSession.mUI;
			mU = new uUserLevel (vSession);
            InitializeComponent();
			cMonoProblemWin.InitializeComponent2 (this);

			// This flag is handed to the Size and ClientSize setters while the designer code runs.
			// It only becomes true after New2 at the end of the constructor.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			// The array index is the mode number, so the designer controls must be listed in mode
			// order 0..3.
			optUserLevel = new RadioButton [] {this.optUserLevel_0, this.optUserLevel_1, this.optUserLevel_2, this.optUserLevel_3};
			cmdUserLevel = new Button [] {this.cmdUserLevel_0, this.cmdUserLevel_1, this.cmdUserLevel_2, this.cmdUserLevel_3};
			lblUserLevel = new Label [] {this.lblUserLevel_0, this.lblUserLevel_1, this.lblUserLevel_2, this.lblUserLevel_3};	
			gM.AssertTrue (optUserLevel.Length == ((int) cShow.nLevel.L3) + 1);
			gM.AssertTrue (cmdUserLevel.Length == ((int) cShow.nLevel.L3) + 1);
			gM.AssertTrue (lblUserLevel.Length == ((int) cShow.nLevel.L3) + 1);
	
			for (int iUserLevel = 0; iUserLevel <= (int) cShow.nLevel.L3; iUserLevel++)
			{
				// The loops below and CurUserLevel index these arrays without null checks, so each
				// entry must be set.
				gM.AssertFalse (cmdUserLevel [iUserLevel] == null);
				gM.AssertFalse (optUserLevel [iUserLevel] == null);
			}		

			// The images follow the same mode order as cmdUserLevel: index 0 gets the "A" image,
			// and indexes 1..3 get images 1..3.
			cResources.nButton [] view_afOptionalButton = new cResources.nButton [] {cResources.nButton.V4_Frame_Button_UserLevelA, cResources.nButton.V4_Frame_Button_UserLevel1, cResources.nButton.V4_Frame_Button_UserLevel2, cResources.nButton.V4_Frame_Button_UserLevel3};
			for (int iUserLevel = 0; iUserLevel <= (int) cShow.nLevel.L3; iUserLevel++)
			{
				// The wrapper for mode i takes the button at index i and the image at index i.
				mImageButton [iUserLevel] = new cImageButtonWin (cmdUserLevel [iUserLevel], null, null, view_afOptionalButton [iUserLevel], false);
			}
	
			// When exactly one mode is allowed, the texts explain that mode choice comes with the
			// full version instead of asking for a choice.
			if (gM.mAccess.UserLevel_AllowCount() == 1)
			{
				lblInfo.Text = mUI.Res(7975, "Anwendermodi in der Vollversion");
				lblInfo1.Text = mUI.Res(7976, "Hinweis: In der Vollversion können Sie zwischen verschiedenen Anwendermodi wählen, um den Funktionsumfang des+V+trainers optimal an Ihre Bedürfnisse anzupassen:");
				lblInfo2.Text = mUI.Res(7977, "In der Vollversion können Sie den Anwendermodus auch nachträglich jederzeit umschalten, indem Sie auf das 3-Stufen-Symbol unten rechts in der Symbolleiste klicken.");
	
			}
			else
			{
				lblInfo.Text = mUI.Res(7480, "Bitte wählen Sie einen Anwendermodus!");
				lblInfo1.Text = mUI.Res(7482, "Mit dem Anwendermodus können Sie den Funktionsumfang des+V+trainers optimal an Ihre Bedürfnisse anpassen:");
				lblInfo2.Text = mUI.Res(7481, "Sie können den Anwendermodus auch nachträglich jederzeit umschalten, indem Sie auf das 3-Stufen-Symbol unten rechts in der Symbolleiste klicken.");
			}
			// Label 3 gets its text here, because its designer text is only "#". Labels 0 to 2
			// keep the texts the designer gave them.
			lblUserLevel_3.Text = mUI.Res(7479, "Fortgeschrittene Funktionen zum Erstellen eigener V+dateien und sämtliche Optionen und Einstellungen, mit denen Sie den+V+trainer genau an Ihre Bedürfnisse anpassen können.");
			mControlsV7 = new cControlsV7Win (this, null, new System.Windows.Forms.Button [0]);
		
	        // Designer texts carry markers such as §07473§. This pass runs over the whole form and
	        // is given the title string and ToolTip1.
	        cUIWin.Res (mSession, this, ToolTip1, meForm, mUI.Res(7483, "Anwendermodus (Funktionsumfang) einstellen"), cUI.nResolveMode.FirstTimeStoreIDs, null);
	        mSession.W.ResolveColors (this, meForm, cColors.nResolveMode.FirstTimeStoreColors);
	
	
			// New2 runs only after all controls, texts and colors are set up.
			mU.New2();
			// From here on, the Size and ClientSize setters pass true instead of the early value.
			mbInitializeDone = true;
		}
		/// <summary>
		/// Lays out the rows for the current arguments, preselects the default mode, shows the
		/// dialog modally and returns the result recorded by OK or Cancel.
		/// </summary>
		internal uUserLevel.nResult Show (uUserLevel.cShowArgs vArgs)
		{
			// PrepareShow must run first, because the enabled, visible and default queries below
			// read the state it sets from vArgs.
			mU.PrepareShow(vArgs);
			InitLevelStart();
			for (int jUserLevel = 0; jUserLevel <= (int) cShow.nLevel.L3; jUserLevel++)
			{
				// Rows are added in mode order, so visible rows stack from top to bottom in that
				// same order.
				InitLevelAdd(jUserLevel, mU.UserLevelEnabled(jUserLevel), mU.UserLevelVisible(jUserLevel));
			}
			// The default is set after the layout pass. A value of -1 leaves every mode unchecked,
			// so OK stays disabled.
			CurUserLevel = mU.DefaultUserLevel;
	
	        // The form height follows the last visible row. Pix(8*16+4) = Pix(132) leaves room for
	        // lblInfo2 and the OK/Cancel buttons.
	        Height = miTop_px + cOS.Pix(8 * 16 + 4);
	        
	        // mU.Result is read after this call, by which time OK or Cancel has recorded it
	        // through mU.OK or mU.Cancel2.
	        mSession.W.ShowModalForm (meForm, this);
	
	        return mU.Result;
			
		}
		private void InitLevelStart()
		{
			// Layout restarts from the designer position of the first radio button, so Show can be
			// called again without rows drifting.
			miTop_px = optUserLevel [0].Top;
		}
		private void InitLevelAdd(int vjUserLevel, bool vbEnabled, bool vbVisible)
		{
			// Worked example at 96 dpi for row 0: the top is 108, the button lands at 108 + 29 =
			// 137 and the label at 108 + 24 = 132, matching the designer positions.
			optUserLevel [vjUserLevel].Top = miTop_px;
			// The image button sits Pix(29) below its radio button, and the description label sits
			// Pix(24) below it.
			cmdUserLevel [vjUserLevel].Top = miTop_px + cOS.Pix(mkiButtonSize_px - 9);
			lblUserLevel [vjUserLevel].Top = miTop_px + cOS.Pix(mkiButtonSize_px - 14);
			
			// A hidden mode hides all three controls of its row, so none of its controls can be
			// clicked.
			optUserLevel [vjUserLevel].Visible = vbVisible;
			cmdUserLevel [vjUserLevel].Visible = vbVisible;
			lblUserLevel [vjUserLevel].Visible = vbVisible;
			
			// Only the radio button and image button are disabled. The label stays clickable, and
			// ActivateUserLevel ignores clicks on disabled modes.
			optUserLevel [vjUserLevel].Enabled = vbEnabled;
			cmdUserLevel [vjUserLevel].Enabled = vbEnabled;
	
			// Hidden modes do not advance miTop_px, so the visible rows close up without gaps.
			if (vbVisible)
			{
				// Each visible row takes Pix(38 + 40 + 4) = Pix(82). At 96 dpi this matches the
				// designer spacing of 108, 190, 272, 354.
				miTop_px += cOS.Pix(mkiButtonSize_px + 5 * 8 + 4);
			}
		}
		/// <summary>
		/// Hides Form.Size so auto-scale handling runs before the base size is set. Only
		/// assignments made through a wUserLevel reference reach this setter.
		/// </summary>
		public new Size Size 
		{
			set 
			{
				// The designer's Size or ClientSize assignments inside InitializeComponent go
				// through these setters, because they are made through this. At that point
				// mbInitializeDone still holds the early value.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
				base.Size = value;
			}
			get 
			{
				return base.Size;
			}
		}
		public new Size ClientSize 
		{
			set 
			{
				// Same pattern as Size. The designer sets ClientSize to 497x540 before
				// mbInitializeDone becomes true.
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
			get 
			{
				return base.ClientSize;
			}
		}
		void Form_Activated(object sender, System.EventArgs e)
		{
			// Activation handling is forwarded to the shared form helper under this form's id.
			cFormsWin.FormActivated(this, meForm);
		}
		void Form_Shown(object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			// Resets the cursor and then registers the help topic once the form is on screen.
			gM.OS.CursorSetDefault();
	        
	        mSession.SetHelpTopic(this, cHelp.nTopic.UserLevel);
		}
		void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
	        // Character 27 is Escape.
	        if (e.KeyChar == 27)
	        { // Esc = Cancel
	        	Cancel();
	            // Marks the key as handled so no further key handling acts on the Escape.
	            e.Handled = true;
	        }
	    }
	    void Form_HelpButtonClicked (object sender, System.ComponentModel.CancelEventArgs e)
	    {
	        mSession.mHelp.ShowHint(mSession, false);
	        // Setting e.Cancel stops Windows Forms from entering its help cursor mode after the
	        // hint is shown.
	        e.Cancel = true;
	    }
		void Form_FormClosing (object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A close by the user is turned into a normal Cancel. The form itself is hidden
			// through HideForm, so the default close is cancelled.
			if (gF.UserIsClosing(e))
			{
		    	Cancel();
		       	e.Cancel = true;
		    }
		}
		void cmdCancel_Click(object sender, System.EventArgs e)
	    {
	    	Cancel();
	    }
	    void Cancel()
	    { // nothing done, hide form
	        // The cancel result is recorded before hiding, so Show finds it once the modal call
	        // returns.
	        mU.Cancel2();
	        HideForm(true);
	    }
	    void ShowControls()
		{
			// OK is enabled only while some mode is checked.
			cmdOK.Enabled = (CurUserLevel != -1);
		}
	    void cmdOK_Click(object sender, System.EventArgs e)
	    {
	        // OK is enabled only while some mode is checked, so CurUserLevel is normally between 0
	        // and 3 here.
	        mU.OK(CurUserLevel);
	        HideForm(false);
	    }
	    void HideForm(bool vbClose)
	    {
	        // Cancel passes true and OK passes false.
	        mSession.W.FormHide(this, meForm, vbClose);
	        
	    }
	    void cmdUserLevel_Click(object sender, System.EventArgs e)
	        {
				// The index of the sender in the array is the mode number. For example,
				// cmdUserLevel_2 gives 2.
				ActivateUserLevel(System.Array.IndexOf (cmdUserLevel, sender));
	        }
	    void lblUserLevel_Click(object sender, System.EventArgs e)
	        {
				// Label clicks take the same path as image-button clicks, so clicking a
				// description selects its mode.
				ActivateUserLevel(System.Array.IndexOf (lblUserLevel, sender));
	        }
		/// <summary>
		/// Clicking a disabled mode changes nothing, but the OK state is still refreshed.
		/// </summary>
		void ActivateUserLevel (int vjUserLevel)
		{
			if (mU.UserLevelEnabled(vjUserLevel))
			{
				// Checking one radio button makes Windows Forms uncheck the others in the same
				// container, so at most one mode stays checked.
				CurUserLevel = vjUserLevel;
			}
			ShowControls();
		}
	    void optUserLevel_CheckedChanged(object sender, System.EventArgs e)
	        {
	        	// This fires both for the button being unchecked and the one being checked, so OK
	        	// is refreshed after either change.
	        	ShowControls();
	        }
	    int CurUserLevel
    	   {
	    		// Returns the first checked mode, or -1 when none is checked.
	    		get 
                {
                    // The scan runs in mode order, so the lowest checked index wins if more than
                    // one were checked.
                    for (int iUserLevel = 0; iUserLevel <= (int)cShow.nLevel.L3; iUserLevel++)
                    {
                        if (optUserLevel[iUserLevel].Checked)
                        {
                            return iUserLevel;
                        }
                    }
                    return -1;
                }
	        	set 
                {
                    // -1 clears every radio button. Show uses this when mU.DefaultUserLevel is -1.
                    if (value == -1)
                    {
                        for (int iUserLevel = 0; iUserLevel <= (int)cShow.nLevel.L3; iUserLevel++)
                        {
                            optUserLevel[iUserLevel].Checked = false;
                        }
                    }
                    else if ((value < 0) || (value > (int)cShow.nLevel.L3))
                    {
                        // Values outside -1 to 3 are reported and leave the radio buttons
                        // unchanged.
                        gM.UnexpectedCase("");
                    }
                    else
                    {
                        optUserLevel[value].Checked = true;
                    }
                    // Runs on every branch, including the reported one, so the OK state always
                    // matches the radio buttons after a set.
                    ShowControls();
                }
	        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The designer components are disposed only when disposing is true, while
				// base.Dispose always runs through finally, even if components.Dispose throws.
				if (disposing)
				{
					if (! (components == null))
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.RadioButton optUserLevel_2;
		private System.Windows.Forms.RadioButton optUserLevel_1;
		private System.Windows.Forms.Label lblUserLevel_2;
		private System.Windows.Forms.Label lblUserLevel_1;
		private System.Windows.Forms.RadioButton optUserLevel_3;
		private System.Windows.Forms.Label lblUserLevel_3;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button cmdUserLevel_1;
		private System.Windows.Forms.Button cmdUserLevel_2;
		private System.Windows.Forms.Button cmdUserLevel_3;
		private System.Windows.Forms.Label lblInfo2;
		private System.Windows.Forms.Label lblInfo1;
		private System.Windows.Forms.Button cmdUserLevel_0;
		private System.Windows.Forms.RadioButton optUserLevel_0;
		private System.Windows.Forms.Label lblUserLevel_0;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdUserLevel_1 = new System.Windows.Forms.Button();
			this.cmdUserLevel_2 = new System.Windows.Forms.Button();
			this.cmdUserLevel_3 = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.optUserLevel_2 = new System.Windows.Forms.RadioButton();
			this.optUserLevel_1 = new System.Windows.Forms.RadioButton();
			this.lblUserLevel_2 = new System.Windows.Forms.Label();
			this.lblUserLevel_1 = new System.Windows.Forms.Label();
			this.optUserLevel_3 = new System.Windows.Forms.RadioButton();
			this.lblUserLevel_3 = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblInfo2 = new System.Windows.Forms.Label();
			this.lblInfo1 = new System.Windows.Forms.Label();
			this.cmdUserLevel_0 = new System.Windows.Forms.Button();
			this.optUserLevel_0 = new System.Windows.Forms.RadioButton();
			this.lblUserLevel_0 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//cmdUserLevel_1
			//
			this.cmdUserLevel_1.Enabled = false;
			this.cmdUserLevel_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdUserLevel_1.Location = new System.Drawing.Point(56, 219);
			this.cmdUserLevel_1.Name = "cmdUserLevel_1";
			this.cmdUserLevel_1.Size = new System.Drawing.Size(38, 37);
			this.cmdUserLevel_1.TabIndex = 7;
			this.cmdUserLevel_1.UseVisualStyleBackColor = true;
			this.cmdUserLevel_1.Click += new System.EventHandler(cmdUserLevel_Click);
			//
			//cmdUserLevel_2
			//
			this.cmdUserLevel_2.Enabled = false;
			this.cmdUserLevel_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdUserLevel_2.Location = new System.Drawing.Point(56, 301);
			this.cmdUserLevel_2.Name = "cmdUserLevel_2";
			this.cmdUserLevel_2.Size = new System.Drawing.Size(38, 37);
			this.cmdUserLevel_2.TabIndex = 10;
			this.cmdUserLevel_2.UseVisualStyleBackColor = true;
			this.cmdUserLevel_2.Click += new System.EventHandler(cmdUserLevel_Click);
			//
			//cmdUserLevel_3
			//
			this.cmdUserLevel_3.Enabled = false;
			this.cmdUserLevel_3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdUserLevel_3.Location = new System.Drawing.Point(56, 383);
			this.cmdUserLevel_3.Name = "cmdUserLevel_3";
			this.cmdUserLevel_3.Size = new System.Drawing.Size(38, 37);
			this.cmdUserLevel_3.TabIndex = 13;
			this.cmdUserLevel_3.UseVisualStyleBackColor = true;
			this.cmdUserLevel_3.Click += new System.EventHandler(cmdUserLevel_Click);
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(272, 507);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(96, 25);
			this.cmdCancel.TabIndex = 15;
			this.cmdCancel.Text = "Abbre&chen§07472§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Visible = false;
			this.cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
			//
			//cmdOK
			//
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(384, 507);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(96, 25);
			this.cmdOK.TabIndex = 16;
			this.cmdOK.Text = "&OK§07473§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(cmdOK_Click);
			//
			//optUserLevel_2
			//
			this.optUserLevel_2.AutoSize = true;
			this.optUserLevel_2.BackColor = System.Drawing.SystemColors.Highlight;
			this.optUserLevel_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.optUserLevel_2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.optUserLevel_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optUserLevel_2.Location = new System.Drawing.Point(40, 272);
			this.optUserLevel_2.Name = "optUserLevel_2";
			this.optUserLevel_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optUserLevel_2.Size = new System.Drawing.Size(163, 20);
			this.optUserLevel_2.TabIndex = 8;
			this.optUserLevel_2.Text = "&Normalmodus§07474§";
			this.optUserLevel_2.UseVisualStyleBackColor = false;
			this.optUserLevel_2.CheckedChanged += new System.EventHandler(optUserLevel_CheckedChanged);
			//
			//optUserLevel_1
			//
			this.optUserLevel_1.AutoSize = true;
			this.optUserLevel_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.optUserLevel_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.optUserLevel_1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.optUserLevel_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optUserLevel_1.Location = new System.Drawing.Point(40, 190);
			this.optUserLevel_1.Name = "optUserLevel_1";
			this.optUserLevel_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optUserLevel_1.Size = new System.Drawing.Size(180, 20);
			this.optUserLevel_1.TabIndex = 5;
			this.optUserLevel_1.Text = "&Einsteigermodus§07475§";
			this.optUserLevel_1.UseVisualStyleBackColor = false;
			this.optUserLevel_1.CheckedChanged += new System.EventHandler(optUserLevel_CheckedChanged);
			//
			//lblUserLevel_2
			//
			this.lblUserLevel_2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblUserLevel_2.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblUserLevel_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUserLevel_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblUserLevel_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblUserLevel_2.Location = new System.Drawing.Point(104, 296);
			this.lblUserLevel_2.Name = "lblUserLevel_2";
			this.lblUserLevel_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUserLevel_2.Size = new System.Drawing.Size(377, 48);
			this.lblUserLevel_2.TabIndex = 9;
			this.lblUserLevel_2.Text = "Alle Trainingstypen, Eingabemöglichkeit für eigene V+n{{vocabulary}}, Druckfunktionen"
+" und Smart Audio.§07476§";
			this.lblUserLevel_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUserLevel_2.Click += new System.EventHandler(lblUserLevel_Click);
			//
			//lblUserLevel_1
			//
			this.lblUserLevel_1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblUserLevel_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblUserLevel_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUserLevel_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblUserLevel_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblUserLevel_1.Location = new System.Drawing.Point(104, 214);
			this.lblUserLevel_1.Name = "lblUserLevel_1";
			this.lblUserLevel_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUserLevel_1.Size = new System.Drawing.Size(377, 48);
			this.lblUserLevel_1.TabIndex = 6;
			this.lblUserLevel_1.Text = "Die wichtigsten Trainingsfunktionen, einfache und übersichtliche Menüs.§07477§";
			this.lblUserLevel_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUserLevel_1.Click += new System.EventHandler(lblUserLevel_Click);
			//
			//optUserLevel_3
			//
			this.optUserLevel_3.AutoSize = true;
			this.optUserLevel_3.BackColor = System.Drawing.SystemColors.Highlight;
			this.optUserLevel_3.Cursor = System.Windows.Forms.Cursors.Default;
			this.optUserLevel_3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.optUserLevel_3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optUserLevel_3.Location = new System.Drawing.Point(40, 354);
			this.optUserLevel_3.Name = "optUserLevel_3";
			this.optUserLevel_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optUserLevel_3.Size = new System.Drawing.Size(174, 20);
			this.optUserLevel_3.TabIndex = 11;
			this.optUserLevel_3.Text = "E&xpertenmodus§07478§";
			this.optUserLevel_3.UseVisualStyleBackColor = false;
			this.optUserLevel_3.CheckedChanged += new System.EventHandler(optUserLevel_CheckedChanged);
			//
			//lblUserLevel_3
			//
			this.lblUserLevel_3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblUserLevel_3.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblUserLevel_3.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUserLevel_3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblUserLevel_3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblUserLevel_3.Location = new System.Drawing.Point(104, 378);
			this.lblUserLevel_3.Name = "lblUserLevel_3";
			this.lblUserLevel_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUserLevel_3.Size = new System.Drawing.Size(377, 48);
			this.lblUserLevel_3.TabIndex = 12;
			this.lblUserLevel_3.Text = "#";
			this.lblUserLevel_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUserLevel_3.Click += new System.EventHandler(lblUserLevel_Click);
			//
			//lblInfo
			//
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblInfo.AutoSize = true;
			this.lblInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfo.Location = new System.Drawing.Point(24, 22);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo.Size = new System.Drawing.Size(15, 16);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "#";
			//
			//lblInfo2
			//
			this.lblInfo2.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.lblInfo2.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfo2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblInfo2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfo2.Location = new System.Drawing.Point(24, 443);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo2.Size = new System.Drawing.Size(441, 64);
			this.lblInfo2.TabIndex = 14;
			this.lblInfo2.Text = "#";
			//
			//lblInfo1
			//
			this.lblInfo1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.lblInfo1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfo1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblInfo1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfo1.Location = new System.Drawing.Point(24, 52);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo1.Size = new System.Drawing.Size(456, 48);
			this.lblInfo1.TabIndex = 1;
			this.lblInfo1.Text = "#";
			//
			//cmdUserLevel_0
			//
			this.cmdUserLevel_0.Enabled = false;
			this.cmdUserLevel_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdUserLevel_0.Location = new System.Drawing.Point(56, 137);
			this.cmdUserLevel_0.Name = "cmdUserLevel_0";
			this.cmdUserLevel_0.Size = new System.Drawing.Size(38, 37);
			this.cmdUserLevel_0.TabIndex = 4;
			this.cmdUserLevel_0.UseVisualStyleBackColor = true;
			this.cmdUserLevel_0.Click += new System.EventHandler(cmdUserLevel_Click);
			//
			//optUserLevel_0
			//
			this.optUserLevel_0.AutoSize = true;
			this.optUserLevel_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.optUserLevel_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.optUserLevel_0.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.optUserLevel_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optUserLevel_0.Location = new System.Drawing.Point(40, 108);
			this.optUserLevel_0.Name = "optUserLevel_0";
			this.optUserLevel_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optUserLevel_0.Size = new System.Drawing.Size(153, 20);
			this.optUserLevel_0.TabIndex = 2;
			this.optUserLevel_0.Text = "&Basis-Modus§08423§";
			this.optUserLevel_0.UseVisualStyleBackColor = false;
			this.optUserLevel_0.CheckedChanged += new System.EventHandler(optUserLevel_CheckedChanged);
			//
			//lblUserLevel_0
			//
			this.lblUserLevel_0.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblUserLevel_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblUserLevel_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUserLevel_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblUserLevel_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblUserLevel_0.Location = new System.Drawing.Point(104, 132);
			this.lblUserLevel_0.Name = "lblUserLevel_0";
			this.lblUserLevel_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUserLevel_0.Size = new System.Drawing.Size(377, 48);
			this.lblUserLevel_0.TabIndex = 3;
			this.lblUserLevel_0.Text = "Nichts einstellen, einfach loslernen!§08424§";
			this.lblUserLevel_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUserLevel_0.Click += new System.EventHandler(lblUserLevel_Click);
			//
			//wUserLevel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(497, 540);
			this.Controls.Add(this.cmdUserLevel_0);
			this.Controls.Add(this.optUserLevel_0);
			this.Controls.Add(this.lblUserLevel_0);
			this.Controls.Add(this.lblInfo1);
			this.Controls.Add(this.lblInfo2);
			this.Controls.Add(this.cmdUserLevel_3);
			this.Controls.Add(this.cmdUserLevel_2);
			this.Controls.Add(this.cmdUserLevel_1);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblUserLevel_3);
			this.Controls.Add(this.optUserLevel_3);
			this.Controls.Add(this.optUserLevel_2);
			this.Controls.Add(this.optUserLevel_1);
			this.Controls.Add(this.lblUserLevel_2);
			this.Controls.Add(this.lblUserLevel_1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wUserLevel";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
			this.Shown += new System.EventHandler(Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

} // namespace
