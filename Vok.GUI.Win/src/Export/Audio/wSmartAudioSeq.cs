/*
 * A modal dialog for editing a speaking sequence, shown as a checked list whose pause lengths
 * change with the + and - keys. The constructor creates a uSmartAudioSeq helper and builds the
 * controls. Show composes the hint text from both language captions, hands lstSeq to the sequence
 * collection and fills it, then shows the form modally. Check changes and key presses in the list
 * are forwarded to the helper, and a flag mutes the check handler while keys are processed. The OK
 * button and Escape both commit through the helper's OK before hiding the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Audio;
using Vok.Core.UI;
using nForm = Vok.Core.cForms.nForm;
using Vok.Core.Info;
using Vok.GUI.Win.Export;
using Vok.GUI.Win.Info;
using Vok.GUI.Win.Export.Audio;

namespace Vok.GUI.Win.Export.Audio
{
	internal class wSmartAudioSeq : Form
	{
		private const nForm meForm = nForm.SmartAudioSeq;

		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		/// <summary>
		/// True only while lstSeq_KeyDown runs, so ItemCheck events raised during key handling are
		/// ignored by lstSeq_ItemCheck.
		/// </summary>
		private bool mbChangingLstItemChecked;

		#region New 

        internal wSmartAudioSeq (cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uSmartAudioSeq ((cSession)mSession);

			//This call is required by the Windows Form Designer.
			InitializeComponent();
            
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdOK);

			cUIWin.Res (mSession, this, ToolTip1, nForm.SmartAudioSeq, mUI.Res (3156, "Sprech-Abfolge"));	
			mSession.W.ResolveColors(this, nForm.SmartAudioSeq);

            mU.New2();
			
			mbInitializeDone =  true;
		}
		
		#endregion
		#region Show
		
		internal void Show (uSmartAudioSeq.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
            // The second resource text passes through gV.Tx together with both language captions
            // before it is appended to the first.
            lblInfoLst.Text = mUI.Res (3157, "Verwenden Sie die Tasten + und -, um die Dauer der Pausen zu ändern.") + " " + gV.Tx (mUI.Res (3158, "Sie können auch die Lautstärke, in der ein Element vorgesprochen wird, reduzieren, um z.B. in der Abfolge '~1 - ~1 - ~2', beim zweiten '~1' mitsprechen zu können."), vArgs.Lang1Caption, vArgs.Lang2Caption);

			((cSmartAudioSeqsWin)(object)vArgs.Seqs).mlstSeq = lstSeq;
            vArgs.Seqs.FillLstWithSelectedSeq();

			mSession.W.ShowModalForm(nForm.SmartAudioSeq, this);
		}

        #endregion
		#region Override Wechsel von FormMono
		
		public new Size Size {
			get{
                return base.Size;
			}
			set{
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.SmartAudioSeq);
				base.Size = value;
			}
		}
		
		public new Size ClientSize {
			get{
				return base.ClientSize;
			}
			set{
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.SmartAudioSeq);
				base.ClientSize= value;
			}
		}
		#endregion Override Wechsel von FormMono

		#region Events
		
		private void Form_Activated (object sender, EventArgs e)
		{
            cFormsWin.FormActivated(this, nForm.SmartAudioSeq);
		}

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, nForm.SmartAudioSeq);

            gM.OS.CursorSetDefault();
			
			mSession.SetHelpTopic(this, cHelp.nTopic.SmartAudioSeq);
			gF.SecureSetFocus(lstSeq);
		}

		private void Form_KeyPress (object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Escape) {
				// Escape commits through OK rather than discarding, the same as the close button.
				OK ();
				e.Handled = true;
			}
		}
		
		
		private void Form_HelpButtonClicked (object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint (mSession, false);
			// Cancelling the event stops the default help-cursor mode; the hint is shown instead.
			e.Cancel = true;
		}

		
		private void cmdOK_Click (object sender, EventArgs e)
		{
			OK ();
		}

        #endregion
		#region Normal Operation
		
		
		private void OK ()
		{
			// The helper's OK runs before the form is hidden.
			mU.OK();
			HideForm ();
		}
		
		
		private void HideForm ()
		{
			mSession.W.FormHide (this, nForm.SmartAudioSeq);
		}

		#endregion Normal Operation
		
		private void lstSeq_ItemCheck (object sender, ItemCheckEventArgs e)
		{
			// Skipped during construction and while a key is handled, so only user check changes
			// reach the helper.
			if (!mbInitializeDone || mbChangingLstItemChecked) {
				return;
			}

			CheckedListBox lCLB = (CheckedListBox)sender;

			// Works on the selected item rather than the item at e.Index; with nothing selected,
			// the check change passes through unchanged.
			if(lCLB.SelectedItem == null) {
				return;
			}

			// A true result forces the item to stay checked. For example, unchecking an element
			// the helper refuses leaves it checked.
			if(mU.LstSeq_ItemCheck(((cSmartAudioSeqElem)lCLB.SelectedItem) ,(e.NewValue == CheckState.Checked)))
                e.NewValue = CheckState.Checked;
		}
	
		private void lstSeq_KeyDown (object sender, KeyEventArgs e)
		{
			if (!mbInitializeDone) {
                return;
			}

			mbChangingLstItemChecked = true;

			// The key is converted by ChangeValueOfKey, and the helper's result decides whether
			// the key counts as handled.
			e.Handled = mU.LstSeq_KeyDown(cSmartAudioSeqsWin.ChangeValueOfKey(e));

	        mbChangingLstItemChecked = false;
		}

		private void lstSeq_KeyPress (object sender, KeyPressEventArgs e)
		{

			// Swallows these characters so the list box's own key handling, such as space toggling
			// a check, does not also act after lstSeq_KeyDown.
			switch (e.KeyChar) {
				case ' ':
				case '+':
				case '-':
				e.Handled = true;
				break;
			}

		}

		/// <summary>
		/// Wired to the cmdStandardSeq button.
		/// </summary>
		private void cmdStandardSeqWrd_1_Click (Object sender, EventArgs e)
		{
			mU.CmdStandardSeqWrd_1();
		}

		#region Windows Form Designer generated code
		
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
        private Vok.Core.Export.Audio.uSmartAudioSeq mU;

		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdStandardSeq;
		private System.Windows.Forms.CheckedListBox lstSeq;
		private System.Windows.Forms.Label lblInfoLst;
		private System.Windows.Forms.Label lblTitle;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdStandardSeq = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.lstSeq = new System.Windows.Forms.CheckedListBox();
            this.lblInfoLst = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdStandardSeq
            // 
            this.cmdStandardSeq.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdStandardSeq.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdStandardSeq.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdStandardSeq.Location = new System.Drawing.Point(16, 368);
            this.cmdStandardSeq.Name = "cmdStandardSeq";
            this.cmdStandardSeq.Size = new System.Drawing.Size(184, 24);
            this.cmdStandardSeq.TabIndex = 3;
            this.cmdStandardSeq.Text = "Standardeinstellungen setzen§03152§";
            this.ToolTip1.SetToolTip(this.cmdStandardSeq, "Setzt die ausgewählte Abfolge auf die Voreinstellungen zurück§03153§");
            this.cmdStandardSeq.UseVisualStyleBackColor = false;
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOK.Location = new System.Drawing.Point(224, 368);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(73, 25);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "S&chließen§03154§";
            this.cmdOK.UseVisualStyleBackColor = false;
            // 
            // lstSeq
            // 
            this.lstSeq.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lstSeq.FormattingEnabled = true;
            this.lstSeq.Location = new System.Drawing.Point(16, 48);
            this.lstSeq.Name = "lstSeq";
            this.lstSeq.Size = new System.Drawing.Size(280, 214);
            this.lstSeq.TabIndex = 1;
            // 
            // lblInfoLst
            // 
            this.lblInfoLst.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoLst.Location = new System.Drawing.Point(16, 272);
            this.lblInfoLst.Name = "lblInfoLst";
            this.lblInfoLst.Size = new System.Drawing.Size(288, 88);
            this.lblInfoLst.TabIndex = 2;
            this.lblInfoLst.Text = "#";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(269, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Einstellungen zur Sprech-Abfolge§03155§";
            // 
            // wSmartAudioSeq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(316, 410);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblInfoLst);
            this.Controls.Add(this.cmdStandardSeq);
            this.Controls.Add(this.lstSeq);
            this.Controls.Add(this.cmdOK);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wSmartAudioSeq";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.lstSeq.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstSeq_ItemCheck);
            this.lstSeq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSeq_KeyDown);
            this.lstSeq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstSeq_KeyPress);
            this.cmdStandardSeq.Click += new System.EventHandler(this.cmdStandardSeqWrd_1_Click);

		}
		#endregion
	}
}
