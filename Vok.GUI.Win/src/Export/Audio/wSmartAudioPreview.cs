/*
 * A modal dialog that previews an audio lesson as a four-column list. The constructor creates a
 * uSmartAudioPreview helper over the session, builds the controls and sizes the columns. Show
 * calls the helper's PrepareShow, displays the form modally, and calls EndShow once ShowModalForm
 * returns. When the form is shown, the helper creates and starts a preview, and each preview
 * element becomes one list row. The close button, Escape and a user close all go through Cancel,
 * which hides the form instead of closing it.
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
using Vok.GUI.Win.Info;

namespace Vok.GUI.Win.Export.Audio
{
	internal class wSmartAudioPreview : Form
	{
		private const nForm meForm = nForm.SmartAudioPreview;

		/// <summary>
		/// Passed to the Size and ClientSize setters so they can tell designer sizing from later
		/// sizing. It first takes cMonoProblemWin.EarlyInitializeDone and is set to true at the end
		/// of the constructor.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;

		#region New 

        internal wSmartAudioPreview (cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			// The helper gets the session typed as the core cSession.
			mU = new uSmartAudioPreview ((cSession)mSession);
				
			//This call is required by the Windows Form Designer.
			InitializeComponent();
            
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdCancel);

			cUIWin.Res (mSession, this, ToolTip1, nForm.SmartAudioPreview, mUI.Res (3147, "Smart Audio - Vorschau"));	
			mSession.W.ResolveColors(this, nForm.SmartAudioPreview);

            Icon = mSession.W.WFrame.Icon;
			cHelpWin.SetHintImg (this, picHint);

            lvwSmartAudio.Columns.Clear();
            // Widths are fractions of the list's client width after InitializeComponent has sized
            // it: 10%, 30%, 40% and 10%, leaving 10% unused. For a client width of 600 this gives
            // 60, 180, 240 and 60 pixels.
            lvwSmartAudio.Columns.Add(mUI.Res (3148, "Zeitpunkt"), Convert.ToInt32(lvwSmartAudio.ClientRectangle.Width * 0.1), HorizontalAlignment.Right);
            lvwSmartAudio.Columns.Add(mUI.Res (3149, "Inhalt"), Convert.ToInt32(lvwSmartAudio.ClientRectangle.Width * 0.3), HorizontalAlignment.Left);
            lvwSmartAudio.Columns.Add(mUI.Res (3150, "Text"), Convert.ToInt32(lvwSmartAudio.ClientRectangle.Width * 0.4), HorizontalAlignment.Left);
            lvwSmartAudio.Columns.Add(mUI.Res (3151, "Dauer"), Convert.ToInt32(lvwSmartAudio.ClientRectangle.Width * 0.1), HorizontalAlignment.Right);

            // New2 runs only after the controls exist and the columns are in place.
            mU.New2();
			
			mbInitializeDone =  true;
		}
		
		#endregion
		#region Show
		
		internal void Show (uSmartAudioPreview.cShowArgs vArgs)
		{
			
            mU.PrepareShow(vArgs);
			mSession.W.ShowModalForm(nForm.SmartAudioPreview, this);
            mU.EndShow();
		}

        #endregion
		#region Override Wechsel von FormMono
		
		/// <summary>
		/// Hides Form.Size, so only assignments made through this type pass through
		/// SetAutoScaleModeOfSize first.
		/// </summary>
		public new Size Size {
			get{
                return base.Size;
			}
			set{
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.SmartAudioPreview);
				base.Size = value;
			}
		}
		
		/// <summary>
		/// The designer's ClientSize assignment in InitializeComponent goes through this setter
		/// while mbInitializeDone is still false.
		/// </summary>
		public new Size ClientSize {
			get{
				return base.ClientSize;
			}
			set{
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.SmartAudioPreview);
				base.ClientSize= value;
			}
		}
		#endregion Override Wechsel von FormMono

		#region Events
		
		private void Form_Activated (System.Object sender, EventArgs e)
		{
            cFormsWin.FormActivated(this, nForm.SmartAudioPreview);
		}

        private void Form_Shown(System.Object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, nForm.SmartAudioPreview);

            gM.OS.CursorSetDefault();
            
            // The preview is built on Shown, after the form is visible, so the list stays empty
            // until then.
            cSmartAudioPreview lPreview = mU.CreateAndStartPreview();

            // Cleared first so showing the same instance again does not duplicate rows.
            lvwSmartAudio.Items.Clear();

            foreach(cSmartAudioPreviewElem lE in lPreview.mElems)
                lvwSmartAudio.Items.Add(new ListViewItem(lE.ToStringArray(mUI)));

            gF.SecureSetFocus(cmdCancel);
        }

		private void cmdCancel_Click (Object sender, EventArgs e)
		{
			Cancel ();
		}

		private void wPreview_KeyPress (System.Object sender, KeyPressEventArgs e)
		{
			// Escape acts like the close button.
			if (e.KeyChar == (char)Keys.Escape) {
				Cancel ();	
				e.Handled = true;
			}
		} 
		
		private void wPreview_FormClosing (object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user is intercepted. Cancelling it keeps the instance
			// alive and hidden. Other close reasons proceed normally.
			if (gF.UserIsClosing (e)) {
				Cancel ();
				e.Cancel = true;
			}
		}

        private void imgHint_Click(System.Object sender, System.EventArgs e)
		{
            mU.ImgHint_Click();
		}
		
		
		private void wPreview_Load (System.Object sender, System.EventArgs e)
		{
			mSession.W.WFrame.ModalFormCentre (this);
		}

        #endregion
		#region Normal Operation
		
		private void Cancel ()
		{
			HideForm ();
		}
		
		private void HideForm ()
		{
			mSession.W.FormHide (this, nForm.SmartAudioPreview);
		}

		#endregion Normal Operation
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
        private Vok.Core.Export.Audio.uSmartAudioPreview mU;
		
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.PictureBox picHint;
		private System.Windows.Forms.ToolTip ToolTip1;
        
        private System.Windows.Forms.ListView lvwSmartAudio;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button cmdStop;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            cmdCancel = new System.Windows.Forms.Button();
            picHint = new System.Windows.Forms.PictureBox();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            lvwSmartAudio = new System.Windows.Forms.ListView();
            lblTitle = new System.Windows.Forms.Label();
            cmdStop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(picHint)).BeginInit();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            cmdCancel.BackColor = SystemColors.Highlight;
            cmdCancel.Cursor = Cursors.Default;
            cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            cmdCancel.ForeColor = SystemColors.HighlightText;
            cmdCancel.Location = new Point(536, 8);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = RightToLeft.No;
            cmdCancel.Size = new Size(80, 24);
            cmdCancel.TabIndex = 13;
            cmdCancel.Text = "S&chließen§03144§";
            cmdCancel.UseVisualStyleBackColor = false;
            // 
            // picHint
            // 
            picHint.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            picHint.Cursor = Cursors.Default;
            picHint.Location = new Point(629, 8);
            picHint.Name = "picHint";
            picHint.Size = new Size(16, 16);
            picHint.TabIndex = 14;
            picHint.TabStop = false;
            // 
            // lvwSmartAudio
            // 
            lvwSmartAudio.Activation = ItemActivation.OneClick;
            lvwSmartAudio.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            lvwSmartAudio.Font = new Font("Arial", 8.25F);
            lvwSmartAudio.FullRowSelect = true;
            lvwSmartAudio.GridLines = true;
            lvwSmartAudio.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvwSmartAudio.HideSelection = false;
            lvwSmartAudio.Location = new Point(16, 48);
            lvwSmartAudio.MultiSelect = false;
            lvwSmartAudio.Name = "lvwSmartAudio";
            lvwSmartAudio.ShowGroups = false;
            lvwSmartAudio.Size = new Size(616, 320);
            lvwSmartAudio.TabIndex = 15;
            lvwSmartAudio.UseCompatibleStateImageBehavior = false;
            lvwSmartAudio.View = View.Details;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            lblTitle.Location = new Point(16, 16);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(359, 14);
            lblTitle.TabIndex = 16;
            lblTitle.Text = "Ablauf einer Hörlektion mit den gegenwärtigen Einstellungen:§03145§";
            // 
            // cmdStop
            // 
            cmdStop.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            cmdStop.BackColor = SystemColors.Highlight;
            cmdStop.Cursor = Cursors.Default;
            cmdStop.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            cmdStop.ForeColor = SystemColors.HighlightText;
            cmdStop.Location = new Point(456, 8);
            cmdStop.Name = "cmdStop";
            cmdStop.RightToLeft = RightToLeft.No;
            cmdStop.Size = new Size(80, 24);
            cmdStop.TabIndex = 17;
            cmdStop.Text = "&Stopp§03146§";
            cmdStop.UseVisualStyleBackColor = false;
            // 
            // wSmartAudioPreview
            // 
            AutoScaleDimensions = new SizeF(96.0F, 96.0F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Highlight;
            ClientSize = new Size(649, 387);
            Controls.Add(cmdStop);
            Controls.Add(lblTitle);
            Controls.Add(lvwSmartAudio);
            Controls.Add(cmdCancel);
            Controls.Add(picHint);
            ForeColor = SystemColors.HighlightText;
            KeyPreview = true;
            MinimizeBox = false;
            Name = "wSmartAudioPreview";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            ((System.ComponentModel.ISupportInitialize)(picHint)).EndInit();
            ResumeLayout(false);
            PerformLayout();
            Activated += new EventHandler(Form_Activated);
            Shown += new EventHandler(Form_Shown);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            KeyPress += new KeyPressEventHandler(wPreview_KeyPress);
            FormClosing += new FormClosingEventHandler(wPreview_FormClosing);
            picHint.Click += new EventHandler(imgHint_Click);
            Load += new EventHandler(wPreview_Load);
		}
		#endregion
	}
}
