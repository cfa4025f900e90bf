/*
 * Runs a modal dialog that shows an old abbreviation read-only and takes a new one, while a
 * uNewShortcut instance checks the input and holds the result. The constructor builds the
 * controls, applies texts and colours, and only then marks initialisation as done. Show_UNUSED
 * fills both fields and the info text from the show arguments, shows the form modally and returns
 * mU.Result once the form is hidden. Enter in the new field and the OK button both submit through
 * OK. Keys that mU rejects are swallowed before they reach the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.Upgrade;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Upgrade
{
	/// <summary>
	/// Dialog that replaces one short abbreviation with a new one. The caller reads the outcome
	/// from the return value of Show_UNUSED.
	/// </summary>
	internal class wNewShortcut : System.Windows.Forms.Form
	{
		private const nForm meForm = nForm.NewShortcut;
		private uNewShortcut mU;
		/// <summary>
		/// Starts false, so every size change made while InitializeComponent runs reaches cFormsWin
		/// with false. After the constructor it is always true.
		/// </summary>
		private bool mbInitializeDone;
		
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;

		private IContainer components;
		private ToolTip ToolTip1;
		private Button cmdOK;
		private TextBox txtScNew;
		private TextBox txtScOld;
		private Label lblInfo;
		private Label lblScNew;
		private Label lblShortcut;

		internal wNewShortcut(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uNewShortcut(mSession);
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// Takes the early flag from cMonoProblemWin right after the second init step, so size
			// changes between here and the end of the constructor may already count as done.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			mControlsV7 = new cControlsV7Win(this);
			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2405, "Kürzel ändern"));
			mSession.W.ResolveColors(this, meForm);
			mU.New2();
			mbInitializeDone = true;
		}
		internal string Show_UNUSED(uNewShortcut.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			txtScOld.Text = vArgs.OldUserShortcut;
			txtScNew.Text = vArgs.NewUserShortcut;
			lblInfo.Text = vArgs.Info(mUI);
			
			mSession.W.ShowModalForm(meForm, this);
			// Runs only after the modal dialog has been hidden, so mU.Result holds the outcome of
			// OK or of closing.
			return mU.Result;
		}
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// Every size change passes through here together with the init flag, including the
				// designer's own assignments.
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
				// The designer's ClientSize of 415x164 arrives here while mbInitializeDone is
				// still false.
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		private void cmdOK_Click(Object sender, EventArgs e)
		{
			OK();
		}
		private void OK()
		{
			// mU.OK judges the text. Only an accepted value hides the form, which lets Show_UNUSED
			// return.
			if (mU.OK(txtScNew.Text))
			{
				HideForm();
			}
			else if (Visible & Enabled)
			{
				// After a rejected value the cursor goes back to the field, but only while the
				// dialog can take focus.
				gF.SecureSetFocus(txtScNew);
			}
		}
		private void Form_Activated(Object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}
		private void Form_Shown(Object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			// wegen "verstecktem" Fokus bei Folgeaufruf (nach OK)
			if (Visible && Enabled) gF.SecureSetFocus(txtScNew);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.NewShortcut);
			gF.SecureSetFocus(txtScNew);
		}
		private void Form_FormClosing(Object sender, FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e))
			{
				// Only a close started by the user empties the entered value.
				txtScNew.Text = "";
			}
		}
		private void txtScNew_Enter(Object sender, EventArgs e)
		{
			gF.TxtEnter(sender, e);
		}
		private void txtScNew_KeyPress(Object sender, KeyPressEventArgs e)
		{
			// AcceptsReturn lets Enter reach KeyPress. Marking it handled keeps the carriage
			// return out of the text.
			if (e.KeyChar == '\r')
			{
				OK();
				e.Handled = true;
			}
			else if (mU.CharIsInvalid(e.KeyChar))
			{
				// A handled key is dropped, so a character that mU flags as invalid never enters
				// the text box.
				e.Handled = true;
			}
		}
		private void txtScOld_Enter(Object sender, EventArgs e)
		{
			gF.TxtEnter(sender, e);
		}
		private void Form_HelpButtonClicked(Object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling keeps the form out of the question-mark help mode, because the hint is
			// already shown.
			e.Cancel = true;
		}
		private void HideForm()
		{
			// Hiding goes through the session's window manager with this form's id, not through
			// Form.Hide or Close.
			mSession.W.FormHide(this, meForm);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.cmdOK = new Button();
			this.txtScNew = new TextBox();
			this.txtScOld = new TextBox();
			this.lblInfo = new Label();
			this.lblScNew = new Label();
			this.lblShortcut = new Label();
			this.SuspendLayout();
			//
			// cmdOK
			//
			this.cmdOK.BackColor = SystemColors.Highlight;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cmdOK.ForeColor = SystemColors.HighlightText;
			this.cmdOK.Location = new Point(288, 112);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(97, 33);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "&OK§02402§";
			this.cmdOK.UseVisualStyleBackColor = false;
			//
			// txtScNew
			//
			this.txtScNew.AcceptsReturn = true;
			this.txtScNew.BackColor = SystemColors.Window;
			this.txtScNew.Cursor = Cursors.IBeam;
			this.txtScNew.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtScNew.ForeColor = SystemColors.WindowText;
			this.txtScNew.Location = new Point(160, 112);
			this.txtScNew.MaxLength = 8;
			this.txtScNew.Name = "txtScNew";
			this.txtScNew.RightToLeft = RightToLeft.No;
			this.txtScNew.Size = new Size(105, 26);
			this.txtScNew.TabIndex = 4;
			//
			// txtScOld
			//
			this.txtScOld.AcceptsReturn = true;
			this.txtScOld.BackColor = SystemColors.Window;
			this.txtScOld.Cursor = Cursors.IBeam;
			this.txtScOld.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtScOld.ForeColor = SystemColors.WindowText;
			this.txtScOld.Location = new Point(160, 80);
			this.txtScOld.MaxLength = 8;
			this.txtScOld.Name = "txtScOld";
			this.txtScOld.ReadOnly = true;
			this.txtScOld.RightToLeft = RightToLeft.No;
			this.txtScOld.Size = new Size(105, 26);
			this.txtScOld.TabIndex = 2;
			//
			// lblInfo
			//
			this.lblInfo.BackColor = SystemColors.Highlight;
			this.lblInfo.Cursor = Cursors.Default;
			this.lblInfo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.ForeColor = SystemColors.HighlightText;
			this.lblInfo.Location = new Point(16, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = RightToLeft.No;
			this.lblInfo.Size = new Size(369, 57);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "#";
			//
			// lblScNew
			//
			this.lblScNew.AutoSize = true;
			this.lblScNew.BackColor = SystemColors.Highlight;
			this.lblScNew.Cursor = Cursors.Default;
			this.lblScNew.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblScNew.ForeColor = SystemColors.HighlightText;
			this.lblScNew.Location = new Point(32, 114);
			this.lblScNew.Name = "lblScNew";
			this.lblScNew.RightToLeft = RightToLeft.No;
			this.lblScNew.Size = new Size(191, 19);
			this.lblScNew.TabIndex = 3;
			this.lblScNew.Text = "&Neues Kürzel:§02403§";
			//
			// lblShortcut
			//
			this.lblShortcut.AutoSize = true;
			this.lblShortcut.BackColor = SystemColors.Highlight;
			this.lblShortcut.Cursor = Cursors.Default;
			this.lblShortcut.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblShortcut.ForeColor = SystemColors.HighlightText;
			this.lblShortcut.Location = new Point(32, 82);
			this.lblShortcut.Name = "lblShortcut";
			this.lblShortcut.RightToLeft = RightToLeft.No;
			this.lblShortcut.Size = new Size(180, 19);
			this.lblShortcut.TabIndex = 1;
			this.lblShortcut.Text = "&Altes Kürzel:§02404§";
			//
			// wNewShortcut
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(415, 164);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.txtScNew);
			this.Controls.Add(this.txtScOld);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblScNew);
			this.Controls.Add(this.lblShortcut);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Location = new Point(75, 100);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wNewShortcut";
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "";
			this.ResumeLayout(false);
			this.PerformLayout();
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			this.Activated += new EventHandler(this.Form_Activated);
			this.Shown += new EventHandler(this.Form_Shown);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.txtScNew.Enter += new EventHandler(this.txtScNew_Enter);
			this.txtScNew.KeyPress += new KeyPressEventHandler(this.txtScNew_KeyPress);
			this.txtScOld.Enter += new EventHandler(this.txtScOld_Enter);
			this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
		}
	}
}
