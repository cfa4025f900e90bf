/*
 * A modal dialog that shows an info text from uSubmitStat and lets the user either submit usage
 * statistics or cancel. The constructor builds the controls, applies resources and colors, then
 * calls mU.New2. Show calls PrepareShow, re-enables the submit button and opens the form modally.
 * Submit, the cancel button, Escape and a user close all end in Cancel, which calls mU.Cancel and
 * then hides the form. The Size and ClientSize setters forward each change to cFormsWin together
 * with mbInitializeDone.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.GUI.Win;
using static Vok.Core.cForms;

namespace Vok.GUI.Win.User
{
	internal class wSubmitStat : System.Windows.Forms.Form
	{
		const nForm meForm = nForm.SubmitStat;
		uSubmitStat mU;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtSubmitStat;
		private System.Windows.Forms.Button cmdSubmitStat;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ToolTip ToolTip1;

		#region  /              -               winform etc.            -
		internal wSubmitStat( cSessionWin vSession)
		{
			this.mSession = vSession;
			this.mUI = mSession.mUI;
			mU = new uSubmitStat(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// Until the end of the constructor, the flag holds whatever cMonoProblemWin reports,
			// so size changes made by the steps below pass that value.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			this.txtSubmitStat.Text = mU.InfoText;
			// Puts the caret at the start with nothing selected, so the read-only text does not
			// open highlighted.
			this.txtSubmitStat.Select(0, 0);
			mControlsV7 = new cControlsV7Win( this, null);
			cUIWin.Res(mSession, this,ToolTip1, meForm, this.mUI.Res(3264, "Nutzungs-Statistik anonym an Entwickler übertragen"));
			mSession.W.ResolveColors( this, meForm);
			mU.New2();
			// From here on, Size and ClientSize assignments are passed to cFormsWin with the flag
			// set, unlike those made during InitializeComponent.
			mbInitializeDone = true;
		}

		internal void Show(uSubmitStat.cShowArgs vArgs)
		{
			// PrepareShow runs on every display, so one instance can be shown again with new
			// arguments.
			mU.PrepareShow( vArgs);
			this.cmdSubmitStat.Enabled = true;
			mSession.W.ShowModalForm( meForm, this);
		}

		/// <summary>
		/// Hides the base property so every size assignment, including the designer's, passes
		/// through cFormsWin first.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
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
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}

		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.SubmitStat);
			gF.SecureSetFocus(cmdSubmitStat);
		}

		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closes that gF.UserIsClosing does not report as user-initiated are not cancelled
			// here and proceed normally.
			if (gF.UserIsClosing(e))
			{
				Cancel();
				// The form is only hidden, not closed, so this instance stays usable for later
				// Show calls.
				e.Cancel = true;
			}
		}

		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.mSession.mHelp.ShowHint(mSession);
			// Cancelling the event keeps WinForms from switching to its context-help cursor, since
			// the hint is shown instead.
			e.Cancel = true;
		}

		#endregion 

		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview is on, so Escape reaches this handler even while a button has focus.
			if (e.KeyChar == (char)Keys.Escape) {
				Cancel();
			}
		}

		private void cmdSubmitStat_Click(System.Object sender, System.EventArgs e)
		{
			// Disabled before sending so a second click cannot submit twice; Show enables it again
			// for the next display.
			cmdSubmitStat.Enabled = false;
			// Primary screen bounds in pixels, e.g. 1920 by 1080, not the size of the screen
			// showing this form.
			mU.CmdSubmitStat( Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
			// After submitting, the dialog goes through the same Cancel path, so mU.Cancel also
			// runs after a submit.
			Cancel();
		}

		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void Cancel()
		{
			mU.Cancel();
			// Lets pending screen refreshes run before the form is hidden.
			gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
			HideForm();
		}


		private void HideForm()
		{
			mSession.W.FormHide( this, meForm);
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// The container holds ToolTip1, which is created with it in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtSubmitStat = new System.Windows.Forms.TextBox();
			this.cmdSubmitStat = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			//
			// txtSubmitStat
			//
			this.txtSubmitStat.BackColor = System.Drawing.SystemColors.Window;
			this.txtSubmitStat.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtSubmitStat.Location = new System.Drawing.Point(16, 16);
			this.txtSubmitStat.Multiline = true;
			this.txtSubmitStat.Name = "txtSubmitStat";
			this.txtSubmitStat.ReadOnly = true;
			this.txtSubmitStat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSubmitStat.Size = new System.Drawing.Size(632, 240);
			this.txtSubmitStat.TabIndex = 0;
			this.txtSubmitStat.Text = "#";
			//
			// cmdSubmitStat
			//
			this.cmdSubmitStat.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSubmitStat.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSubmitStat.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSubmitStat.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSubmitStat.Location = new System.Drawing.Point(344, 264);
			this.cmdSubmitStat.Name = "cmdSubmitStat";
			this.cmdSubmitStat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSubmitStat.Size = new System.Drawing.Size(176, 25);
			this.cmdSubmitStat.TabIndex = 1;
			this.cmdSubmitStat.Text = "&Statistik übertragen§03262§";
			this.cmdSubmitStat.UseVisualStyleBackColor = false;
			//
			// cmdCancel
			//
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(528, 264);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(120, 25);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Abbrechen§03263§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			//
			// wSubmitStat
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(665, 302);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdSubmitStat);
			this.Controls.Add(this.txtSubmitStat);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wSubmitStat";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.ResumeLayout(false);
			this.PerformLayout();
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.cmdSubmitStat.Click += new System.EventHandler(this.cmdSubmitStat_Click);
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		}
	}
}
