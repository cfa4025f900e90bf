using Vok.Core;
using Vok.Core.Export.Printing;
using Vok.Core.Info;
using Vok.GUI.Win;
using Vok.GUI.Win.Export.Printing;
using Vok.GUI.Win.Info;
using nForm = global::Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.Export.Printing
{
	internal class wPreview : global::System.Windows.Forms.Form
	{
		private const int miPAGE_MAX_VALUE = 99999;

		private const global::Vok.Core.cForms.nForm meForm = global::Vok.Core.cForms.nForm.Preview;

		private readonly global::Vok.Core.Export.Printing.uPreview mU;

		private bool mbInitializeDone;

		private readonly cSessionWin mSession;

		private readonly global::Vok.Core.cUI mUI;

		private readonly cControlsV7Win mControlsV7;

		private cTxtNumWin mNudPage;
		private global::Vok.Core.UI.cTxtNum mCboZoom;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private global::System.Windows.Forms.ToolTip ToolTip1;
		private global::System.Windows.Forms.ComboBox cboZoom;
		private global::System.Windows.Forms.Button cmdShowPage;
		private global::System.Windows.Forms.Button cmdCancel;
		private global::System.Windows.Forms.RadioButton optShowReverse;
		private global::System.Windows.Forms.RadioButton optShowFront;
		private global::System.Windows.Forms.PictureBox picHint;
		private global::System.Windows.Forms.Label lblZoom;
		private global::System.Windows.Forms.Label lblPage;
		private global::System.Windows.Forms.NumericUpDown nudPage;
		private global::System.Windows.Forms.PrintPreviewControl ppvPreview;
		private global::System.Drawing.Printing.PrintDocument pdocPreview;


		internal wPreview(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new global::Vok.Core.Export.Printing.uPreview(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mNudPage = new cTxtNumWin(nudPage, true, false, false, 1, 9999, 1, 10, 1, false, "", "");
			mCboZoom = new cTxtNumWin(cboZoom, true, true, true, 1, 1000, 10, 100, 100, false, "", "%");
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mControlsV7 = new cControlsV7Win(this, cmdCancel);
			cUIWin.Res(mSession, this, ToolTip1, nForm.Preview, mUI.Res(2727, "Vorschau"), cUI.nResolveMode.FirstTimeStoreIDs);
			mSession.W.ResolveColors(this, nForm.Preview);
			ppvPreview.BackColor = mSession.mColors.Col(global::Vok.Core.UI.cColors.nType.PreviewBg);
			base.Icon = mSession.W.WFrame.Icon;
			cHelpWin.SetHintImg(this, picHint);
			mbChanging = true;
			gF.CboFill(cboZoom, "500%#200%#150%#100%#75%#50%#25%#10%", 3);
			mbChanging = false;
			pdocPreview.PrintController = new global::System.Drawing.Printing.PreviewPrintController();
			mU.New2();
			mbInitializeDone = true;
		}


		internal void Show(uPreview.cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			mU.PrepareShow(vArgs);
			mShowArgs.Initialize(mSession);
			SetPageMaximum();
			OptionsSet();
			optShowFront.Visible = vArgs.IsDuplexRequired;
			optShowReverse.Visible = vArgs.IsDuplexRequired;
			mSession.W.ShowModalForm(nForm.Preview, this);
			mShowArgs.Dispose();
			mShowArgs = null;
		}


		public new global::System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.Preview, false);
				base.Size = value;
			}
		}


		public new global::System.Drawing.Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.Preview, false);
				base.ClientSize = value;
			}
		}


		private void Form_Activated(object sender, global::System.EventArgs e)
		{
			cFormsWin.FormActivated(this, nForm.Preview);
		}


		private void Form_Shown(global::System.Object sender, global::System.EventArgs e)
		{
			cFormsWin.FormShown(this, nForm.Preview);
			gM.OS.CursorSetDefault();
			ShowPage();
			mSession.SetHelpTopic(this, cHelp.nTopic.PrintPreview);
			gF.SecureSetFocus(cmdCancel);
		}


		private void cboZoom_SelectedIndexChanged(global::System.Object sender, global::System.EventArgs e)
		{
			if (mbInitializeDone && !mbChanging)
			{
				ShowPage();
			}
		}


		private void cboZoom_KeyPress(global::System.Object sender, global::System.Windows.Forms.KeyPressEventArgs e)
		{
			cmdShowPage.Visible = true;
		}


		private void cmdCancel_Click(global::System.Object sender, global::System.EventArgs e)
		{
			Cancel();
		}


		private void cmdShowPage_Click(global::System.Object sender, global::System.EventArgs e)
		{
			ShowPage();
		}


		private void Form_KeyPress(global::System.Object sender, global::System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\u001b')
			{
				Cancel();
				e.Handled = true;
			}
		}


		private void Form_FormClosing(global::System.Object sender, global::System.Windows.Forms.FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e))
			{
				Cancel();
				e.Cancel = true;
			}
		}


		private void imgHint_Click(global::System.Object sender, global::System.EventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
		}


		private void optShowMISC_CheckedChanged(object sender, global::System.EventArgs e)
		{
			if (mbInitializeDone && ((global::System.Windows.Forms.RadioButton)sender).Checked)
			{
				ShowPage();
			}
		}


		private void nudPage_KeyDown(global::System.Object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			SetPageMaximum();
			mNudPage.KeyDown(sender, e);
		}


		private void nudPage_ValueChanged(global::System.Object sender, global::System.EventArgs e)
		{
			if (mbInitializeDone)
			{
				ShowPage();
			}
		}


		private void nudPage_KeyPress(global::System.Object sender, global::System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				ShowPage();
				e.Handled = true;
			}
		}


		private void nudPage_Validating(global::System.Object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			SetPageMaximum();
			mNudPage.Validating();
		}


		private void pdocPreview_BeginPrint(global::System.Object sender, global::System.Drawing.Printing.PrintEventArgs e)
		{
			if (!(mShowArgs == null))
			{
				pdocPreview.DocumentName = mShowArgs.DocumentName(mUI);
				mShowArgs.BeginPrint(e, mUI);
			}
		}


		private void pdocPreview_QueryPageSettings(object sender, global::System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{
			if (!(mShowArgs == null))
			{
				mShowArgs.QueryPageSettings(e, mUI);
			}
		}


		private void pdocPreview_PrintPage(global::System.Object sender, global::System.Drawing.Printing.PrintPageEventArgs e)
		{
			if (mShowArgs != null)
			{
				mShowArgs.PrintPage(mSession, e, mNudPage.ShoValue, optShowFront.Checked);
				if (mShowArgs.IsPageCountCalculatedDuringPrint && mShowArgs.PageMaximum >= 0)
				{
					mNudPage.Validating();
				}
			}
		}


		private void pdocPreview_EndPrint(global::System.Object sender, global::System.Drawing.Printing.PrintEventArgs e)
		{
			if (!(mShowArgs == null))
			{
				mShowArgs.EndPrint(e, mUI);
			}
		}


		private void Form_Load(object sender, System.EventArgs e)
		{
			mSession.W.WFrame.ModalFormCentre(this);
		}


		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cboZoom = new System.Windows.Forms.ComboBox();
			this.cmdShowPage = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.optShowReverse = new System.Windows.Forms.RadioButton();
			this.optShowFront = new System.Windows.Forms.RadioButton();
			this.picHint = new System.Windows.Forms.PictureBox();
			this.lblZoom = new System.Windows.Forms.Label();
			this.lblPage = new System.Windows.Forms.Label();
			this.nudPage = new System.Windows.Forms.NumericUpDown();
			this.ppvPreview = new System.Windows.Forms.PrintPreviewControl();
			this.pdocPreview = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)(this.picHint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPage)).BeginInit();
			this.SuspendLayout();
			//
			//cboZoom
			//
			this.cboZoom.BackColor = System.Drawing.SystemColors.Window;
			this.cboZoom.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboZoom.DropDownHeight = 240;
			this.cboZoom.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cboZoom.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboZoom.FormattingEnabled = true;
			this.cboZoom.IntegralHeight = false;
			this.cboZoom.Location = new System.Drawing.Point(56, 8);
			this.cboZoom.Name = "cboZoom";
			this.cboZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboZoom.Size = new System.Drawing.Size(81, 22);
			this.cboZoom.TabIndex = 1;
			this.cboZoom.Text = "cboZoom";
			//
			//cmdShowPage
			//
			this.cmdShowPage.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdShowPage.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdShowPage.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdShowPage.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdShowPage.Location = new System.Drawing.Point(272, 8);
			this.cmdShowPage.Name = "cmdShowPage";
			this.cmdShowPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdShowPage.Size = new System.Drawing.Size(64, 21);
			this.cmdShowPage.TabIndex = 4;
			this.cmdShowPage.Text = "&Anzeigen§02721§";
			this.cmdShowPage.UseVisualStyleBackColor = false;
			this.cmdShowPage.Visible = false;
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(680, 8);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(73, 21);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "&Schließen§02722§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			//
			//optShowReverse
			//
			this.optShowReverse.AutoSize = true;
			this.optShowReverse.BackColor = System.Drawing.SystemColors.Highlight;
			this.optShowReverse.Cursor = System.Windows.Forms.Cursors.Default;
			this.optShowReverse.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.optShowReverse.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optShowReverse.Location = new System.Drawing.Point(448, 8);
			this.optShowReverse.Name = "optShowReverse";
			this.optShowReverse.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optShowReverse.Size = new System.Drawing.Size(114, 18);
			this.optShowReverse.TabIndex = 6;
			this.optShowReverse.Text = "&Rückseite§02723§";
			this.optShowReverse.UseVisualStyleBackColor = false;
			//
			//optShowFront
			//
			this.optShowFront.AutoSize = true;
			this.optShowFront.BackColor = System.Drawing.SystemColors.Highlight;
			this.optShowFront.Checked = true;
			this.optShowFront.Cursor = System.Windows.Forms.Cursors.Default;
			this.optShowFront.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.optShowFront.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optShowFront.Location = new System.Drawing.Point(352, 8);
			this.optShowFront.Name = "optShowFront";
			this.optShowFront.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optShowFront.Size = new System.Drawing.Size(123, 18);
			this.optShowFront.TabIndex = 5;
			this.optShowFront.TabStop = true;
			this.optShowFront.Text = "&Vorderseite§02724§";
			this.optShowFront.UseVisualStyleBackColor = false;
			//
			//picHint
			//
			this.picHint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.picHint.Cursor = System.Windows.Forms.Cursors.Default;
			this.picHint.Location = new System.Drawing.Point(765, 3);
			this.picHint.Name = "picHint";
			this.picHint.Size = new System.Drawing.Size(16, 16);
			this.picHint.TabIndex = 12;
			this.picHint.TabStop = false;
			//
			//lblZoom
			//
			this.lblZoom.AutoSize = true;
			this.lblZoom.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblZoom.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblZoom.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblZoom.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblZoom.Location = new System.Drawing.Point(8, 10);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblZoom.Size = new System.Drawing.Size(79, 14);
			this.lblZoom.TabIndex = 0;
			this.lblZoom.Text = "&Zoom:§02725§";
			//
			//lblPage
			//
			this.lblPage.AutoSize = true;
			this.lblPage.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPage.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPage.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblPage.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPage.Location = new System.Drawing.Point(152, 10);
			this.lblPage.Name = "lblPage";
			this.lblPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPage.Size = new System.Drawing.Size(76, 14);
			this.lblPage.TabIndex = 2;
			this.lblPage.Text = "&Seite:§02726§";
			//
			//nudPage
			//
			this.nudPage.Font = new System.Drawing.Font("Arial", 8.25f);
			this.nudPage.InterceptArrowKeys = false;
			this.nudPage.Location = new System.Drawing.Point(200, 8);
			this.nudPage.Maximum = new decimal(new int[] {
	1000000,
	0,
	0,
	0
});
			this.nudPage.Minimum = new decimal(new int[] {
	1,
	0,
	0,
	0
});
			this.nudPage.Name = "nudPage";
			this.nudPage.Size = new System.Drawing.Size(56, 20);
			this.nudPage.TabIndex = 3;
			this.nudPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPage.Value = new decimal(new int[] {
	1,
	0,
	0,
	0
});
			//
			//ppvPreview
			//
			this.ppvPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ppvPreview.AutoZoom = false;
			this.ppvPreview.BackColor = System.Drawing.SystemColors.Highlight;
			this.ppvPreview.Document = this.pdocPreview;
			this.ppvPreview.Font = new System.Drawing.Font("Arial", 8.25f);
			this.ppvPreview.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ppvPreview.Location = new System.Drawing.Point(8, 40);
			this.ppvPreview.Name = "ppvPreview";
			this.ppvPreview.Size = new System.Drawing.Size(768, 484);
			this.ppvPreview.TabIndex = 8;
			this.ppvPreview.Zoom = 0.3678357570573139;
			//
			//wPreview
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(784, 530);
			this.Controls.Add(this.cmdShowPage);
			this.Controls.Add(this.optShowReverse);
			this.Controls.Add(this.optShowFront);
			this.Controls.Add(this.nudPage);
			this.Controls.Add(this.lblPage);
			this.Controls.Add(this.cboZoom);
			this.Controls.Add(this.ppvPreview);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.picHint);
			this.Controls.Add(this.lblZoom);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(4, 38);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "wPreview";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			((System.ComponentModel.ISupportInitialize)(this.picHint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPage)).EndInit();
			ResumeLayout(false);
			PerformLayout();
			Activated += Form_Activated;
			Shown += Form_Shown;
			cboZoom.SelectedIndexChanged += cboZoom_SelectedIndexChanged;
			cboZoom.KeyPress += cboZoom_KeyPress;
			cmdCancel.Click += cmdCancel_Click;
			cmdShowPage.Click += cmdShowPage_Click;
			KeyPress += Form_KeyPress;
			FormClosing += Form_FormClosing;
			picHint.Click += imgHint_Click;
			optShowFront.CheckedChanged += optShowMISC_CheckedChanged;
			optShowReverse.CheckedChanged += optShowMISC_CheckedChanged;
			nudPage.KeyDown += nudPage_KeyDown;
			nudPage.ValueChanged += nudPage_ValueChanged;
			nudPage.KeyPress += nudPage_KeyPress;
			nudPage.Validating += nudPage_Validating;
			pdocPreview.BeginPrint += pdocPreview_BeginPrint;
			pdocPreview.QueryPageSettings += pdocPreview_QueryPageSettings;
			pdocPreview.PrintPage += pdocPreview_PrintPage;
			pdocPreview.EndPrint += pdocPreview_EndPrint;
			Load += Form_Load;
		}


		private bool mbChanging;

		private bool mbShowPageBusy;

		private uPreview.cShowArgs mShowArgs;



		internal void ShowPage()
		{
			if (mbChanging || mbShowPageBusy)
			{
				return;
			}
			mbShowPageBusy = true;
			try
			{
				int intValue = mNudPage.IntValue;
				string text = cboZoom.Text;
				bool @checked = optShowFront.Checked;
				ppvPreview.Zoom = mCboZoom.SngValue / 100f;
				ppvPreview.InvalidatePreview();
				if (nudPage.Visible)
				{
					gF.SecureSetFocus(nudPage);
					nudPage.Select(0, int.MaxValue);
				}
				cmdShowPage.Visible = intValue != mNudPage.IntValue || !(text == cboZoom.Text) || !(@checked == optShowFront.Checked);
			}
			catch (global::System.Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}
			finally
			{
				mbShowPageBusy = false;
			}
		}


		private void OptionsSet()
		{
			if (mShowArgs != null)
			{
				mNudPage.IntValue = mShowArgs.DefaultPage;
				mCboZoom.ShoValue = gV.MinMaxSho(mShowArgs.DefaultZoom, 1, 1000);
				if (mShowArgs.IsDuplexRequired)
				{
					if (mShowArgs.DefaultFront)
					{
						optShowFront.Checked = true;
					}
					else
					{
						optShowReverse.Checked = true;
					}
				}
			}
		}


		private void OptionsGet()
		{
			if (mShowArgs != null)
			{
				mShowArgs.DefaultPage = mNudPage.ShoValue;
				mShowArgs.DefaultZoom = mCboZoom.ShoValue;
				if (mShowArgs.IsDuplexRequired)
				{
					mShowArgs.DefaultFront = optShowFront.Checked;
				}
			}
		}


		private void SetPageMaximum()
		{
			if (mShowArgs == null)
			{
				return;
			}
			nudPage.Maximum = ((mShowArgs.PageMaximum < 0) ? 99999 : mShowArgs.PageMaximum);
			mNudPage.MaxValue = (double)nudPage.Maximum;
		}


		private void Cancel()
		{
			OptionsGet();
			ppvPreview.InvalidatePreview();
			HideForm();
		}


		private void HideForm()
		{
			mSession.W.FormHide(this, nForm.Preview);
		}
	}
}
