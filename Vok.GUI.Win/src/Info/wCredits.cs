/*
 * A modal credits dialog that lists people and animates a fractal picture, leaving the text,
 * drawing and animation state to uCredits. The constructor builds the controls, resolves texts and
 * colours, fills the people label and sets the timer interval. Show prepares uCredits, sizes the
 * animation to the picture box and opens the form modally. Each timer tick advances uCredits,
 * repaints the picture, and then either re-arms the timer, hides the form or clears the tooltip.
 * Enter, Escape, the button and a user close all go through OK.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.GUI.Win;

namespace Vok.GUI.Win.Info
{

	internal class wCredits : System.Windows.Forms.Form
	{

		/// <summary>
		/// Passes this form's identity to the shared session and form helpers for showing, hiding,
		/// activation and autoscaling.
		/// </summary>
		const cForms.nForm meForm = cForms.nForm.Credits;
		uCredits mU;
		bool mbInitializeDone;

		internal wCredits( Vok.GUI.Win.cSessionWin vSession ) : base()
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uCredits( mSession );

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			cMonoProblemWin.InitializeComponent2( this );
			// The Size and ClientSize setters read this flag. It is false throughout
			// InitializeComponent, takes the early state for the resource and colour passes, and
			// becomes true at the end of the constructor.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			// Created after InitializeComponent because it needs the cmdOK instance, which is null
			// before that call.
			mControlsV7 = new cControlsV7Win( this, cmdOK );

			// Resource 405 supplies the caption, with the German text as its fallback, before the
			// colour pass runs on the same controls.
			cUIWin.Res( mSession, this, ToolTip1, cForms.nForm.Credits, mUI.Res( 405, "Danksagungen" ), /*vbInitializeControls*/cUI.nResolveMode.FirstTimeStoreIDs );
			mSession.W.ResolveColors( this, cForms.nForm.Credits );

			// --------------------

			lblPeople.Text = Vok.Core.gV.SReplace( mU.People, "/", "\r\n" + "      " );

			// The same interval is passed to uCredits as the time step of each tick.
			tmrMenger.Interval = miTIMER_INTERVAL_ms;

			mU.New2 ();

			mbInitializeDone = true;
		}

		// --------------------

		const int miTIMER_INTERVAL_ms = 50;

		internal void Show( uCredits.cShowArgs vArgs )
		{
			// PrepareShow runs before MengerInit, so the animation is set up for this showing
			// before it is fitted to the picture box.
			mU.PrepareShow( vArgs );

			// The tooltip is set again on each Show because a Done tick blanks it.
			ToolTip1.SetToolTip( picMenger, mUI.Res( 408, "Hier entsteht aus 160.000 Bauklötzen ein Fraktal mit 38.577 Löchern." ) );

			// The size comes from the picture box's current client area, for example 409 by 457 at
			// the designed 96 dpi.
			mU.MengerInit( picMenger.ClientRectangle.Width, picMenger.ClientRectangle.Height );

			mSession.W.ShowModalForm( meForm, this );
		}

		// --------------------

		public new System.Drawing.Size Size {
			get {
				return base.Size;
			}
			// Hides the base setter so that assignments made through this type, including the
			// designer's, reach the autoscale helper with the current initialization state first.
			set {
				cFormsWin.SetAutoScaleModeOfSize( this, value, mbInitializeDone, meForm );
				base.Size = value;
			}
		}

		public new System.Drawing.Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				cFormsWin.SetAutoScaleModeOfClientSize( this, value, mbInitializeDone, meForm );
				base.ClientSize = value;
			}
		}

		private void Form_Activated( System.Object sender, System.EventArgs e )
		{
			cFormsWin.FormActivated( this, meForm );
		}

		private void Form_Shown( System.Object sender, System.EventArgs e )
		{
			cFormsWin.FormShown( this, meForm );

			// The designer leaves the timer disabled, so the animation starts only once the form
			// is shown.
			tmrMenger.Enabled = true;
			Vok.Core.gM.OS.CursorSetDefault();
			mSession.SetHelpTopic( this, cHelp.nTopic.Credits );
			gF.SecureSetFocus( cmdOK );
		}

		private void Form_KeyPress( System.Object sender, KeyPressEventArgs e )
		{
			// KeyPreview is on, so Enter and Escape reach the form even while cmdOK has focus.
			if( e.KeyChar == (char)Keys.Enter  ||  e.KeyChar == (char)Keys.Escape ){
				OK();
				e.Handled = true;
			}
		}

		private void Form_FormClosing( System.Object sender, FormClosingEventArgs e )
		{
			// A close by the user is cancelled and routed through OK. The form is then only
			// hidden, and only when CanHide allows it. Other close reasons go ahead.
			if( gF.UserIsClosing( e ) ) {
				OK();
				e.Cancel = true;
			}
		}

		private void cmdOK_Click( System.Object sender, System.EventArgs e )
		{
			OK();
		}

		void HideForm()
		{
			mSession.W.FormHide( this, meForm, true );
		}

		cSessionWin mSession;
		Vok.Core.cUI mUI;

		private void picMenger_Paint( System.Object sender, PaintEventArgs e )
		{
			// Paints whatever state the last tick left in uCredits.
			mU.PicMenger_Paint( e.Graphics );
		}

		private void tmrMenger_Tick( System.Object sender, System.EventArgs e )
		{
			// Ticks that arrive before construction ends are ignored, and the timer is not
			// stopped.
			if( ! mbInitializeDone ) return;

			// Every tick stops the timer, and only Continue restarts it, so ticks never
			// overlap. Done and a hidden form leave it stopped until Form_Shown
			// enables it again.
			tmrMenger.Enabled = false;
			if( ! Visible ) return;

			// The interval of 50 ms is passed as the time step of each animation tick.
			var veResult = mU.TmrMenger_Tick( tmrMenger.Interval );
			picMenger.Invalidate();

			switch( veResult ){
				case uCredits.nTimerResult.Hide:
					HideForm();
					break;
				case uCredits.nTimerResult.Continue:
					tmrMenger.Enabled = true;
					break;
				case uCredits.nTimerResult.Done:
					ToolTip1.SetToolTip( picMenger, "" );
					break;
			}
		}

		private void Form_HelpButtonClicked( System.Object sender, System.ComponentModel.CancelEventArgs e )
		{
			mSession.mHelp.ShowHint (mSession, false);
			// Cancelling keeps the form out of the question-mark help mode.
			e.Cancel = true;
		}

		void OK ()
		{
			// When CanHide refuses, nothing happens and the form stays open, even after a
			// cancelled close.
			if( mU.CanHide() ) {
				HideForm();
			}
		}

		// --------------------

		cControlsV7Win mControlsV7; // Do not remove this, reference is essential

		#region Vom Windows-Formulardesigner generierter Code

		//Die Form überschreibt den Löschvorgang der Basisklasse, um Komponenten zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Owns ToolTip1 and tmrMenger, so Dispose releases both through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//Für den Windows-Formulardesigner ist die folgende Prozedur erforderlich.
		//Sie kann mit dem Windows-Formulardesigner modifiziert werden.
		//Die Verwendung des Code-Editors ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.picMenger = new System.Windows.Forms.PictureBox();
			this.lblPeople = new System.Windows.Forms.Label();
			this.lblThanks = new System.Windows.Forms.Label();
			this.tmrMenger = new System.Windows.Forms.Timer(components);
			this.cmdOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picMenger)).BeginInit();
			this.SuspendLayout();
			//
			//picMenger
			//
			this.picMenger.BackColor = System.Drawing.SystemColors.Control;
			this.picMenger.Cursor = System.Windows.Forms.Cursors.Default;
			this.picMenger.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.picMenger.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picMenger.Location = new System.Drawing.Point(80, 26);
			this.picMenger.Name = "picMenger";
			this.picMenger.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picMenger.Size = new System.Drawing.Size(409, 457);
			this.picMenger.TabIndex = 0;
			this.picMenger.TabStop = false;
			//
			//lblPeople
			//
			this.lblPeople.AutoSize = true;
			this.lblPeople.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPeople.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPeople.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPeople.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPeople.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPeople.Location = new System.Drawing.Point(512, 82);
			this.lblPeople.Name = "lblPeople";
			this.lblPeople.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPeople.Size = new System.Drawing.Size(15, 16);
			this.lblPeople.TabIndex = 2;
			this.lblPeople.Text = "#";
			//
			//lblThanks
			//
			this.lblThanks.AutoSize = true;
			this.lblThanks.BackColor = System.Drawing.SystemColors.Control;
			this.lblThanks.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblThanks.Font = new System.Drawing.Font("Arial", 13.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblThanks.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblThanks.Location = new System.Drawing.Point(504, 50);
			this.lblThanks.Name = "lblThanks";
			this.lblThanks.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblThanks.Size = new System.Drawing.Size(226, 21);
			this.lblThanks.TabIndex = 1;
			this.lblThanks.Text = "Vielen Dank an...§00403§";
			//
			//cmdOK
			//
			this.cmdOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new System.Drawing.Point(674, 504);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(104, 25);
			this.cmdOK.TabIndex = 23;
			this.cmdOK.Text = "&Schließen§00404§";
			this.cmdOK.UseVisualStyleBackColor = false;
			//
			//wCredits
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(794, 540);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.picMenger);
			this.Controls.Add(this.lblPeople);
			this.Controls.Add(this.lblThanks);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(-4, -4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wCredits";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.picMenger)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			this.picMenger.Paint += new System.Windows.Forms.PaintEventHandler(this.picMenger_Paint);
			this.tmrMenger.Tick += new System.EventHandler(this.tmrMenger_Tick);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
		}
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.PictureBox picMenger;
		private System.Windows.Forms.Label lblPeople;
		private System.Windows.Forms.Label lblThanks;
		private System.Windows.Forms.Timer tmrMenger;
		private System.Windows.Forms.Button cmdOK;
		#endregion
	}
}
