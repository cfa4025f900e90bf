/*
 * A WinForms user control that takes a name and two languages for a new file and hands them to a
 * core object, mU, which does the checks and the creation. The constructor builds the designer
 * controls, wraps each language combo in a selector, resolves texts and colours, and only then
 * lets mU fill the selectors. Show takes the default name from mU and places the control in the
 * session's frame. OK sends the name and both caption texts to mU and moves focus according to the
 * result. Each flag box paints whatever language mU reports for its slot.
 */
using System.Windows.Forms;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.VF
{

	/// <summary>
	/// Implementing the frame child interfaces lets the session frame show, hide and cancel this
	/// control; it supplies no menu strip of its own.
	/// </summary>
	internal class wCreateVF : System.Windows.Forms.UserControl, Vok.GUI.Win.Frame.IwFrameChildHideable, Vok.GUI.Win.Frame.IwFrameChild
	{

		/// <summary>
		/// Passed as the form key to the session, skin and resource calls below, so they can tell
		/// this control apart from other frame children.
		/// </summary>
		const Core.cForms.nForm meForm = Core.cForms.nForm.CreateVF;

		private Vok.Core.VF.uCreateVF  mU;

		private bool mbInitializeDone;

		private cSessionWin mSession;
		private Vok.Core.cUI mUI;
		private cControlsV7Win mControlsV7;
		private cButtonV7Win mCmdSettings;

		private Lang.cIsoLangSelWin mLangSelWin1;
		private Lang.cIsoLangSelWin mLangSelWin2;

		private bool mbChanging;


		internal wCreateVF(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new Vok.Core.VF.uCreateVF(mSession);

			// mSession is already set here, which matters: the designer's this.Size assignment
			// reaches the hiding Size setter below, and that setter uses mSession while
			// mbInitializeDone is still false.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);

			// Sich selbst im Zustand "AutoComplete-Suchen" in der Datenliste suchen lassen:
			cMonoProblemWin.CBO_AutoCompleteMode_set(cboLang_1, AutoCompleteMode.Suggest);
			cMonoProblemWin.CBO_AutoCompleteSource_set( cboLang_1, AutoCompleteSource.ListItems);
			cMonoProblemWin.CBO_AutoCompleteMode_set(cboLang_2, AutoCompleteMode.Suggest);
			cMonoProblemWin.CBO_AutoCompleteSource_set(cboLang_2, AutoCompleteSource.ListItems);

			// Each selector wraps one combo box. Both are handed to mU.New2 only after texts and
			// colours have been resolved.
			mLangSelWin1 = new Lang.cIsoLangSelWin(cboLang_1);
			mLangSelWin2 = new Lang.cIsoLangSelWin(cboLang_2);

			// Layout work stays suppressed until this flag is true. Form_Layout returns early, and
			// the size setters pass it on, so early resizes during construction are handled
			// separately.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mControlsV7 = new cControlsV7Win(this, cmdOK, new System.Windows.Forms.Button[] { cmdSettings });
			// Besides the button, lblSettings is passed in, and the designer also routes its Click
			// to cmdSettings_Click, so the label and the button do the same thing.
			mCmdSettings=new cButtonV7Win(cmdSettings, cButtonV7Win.nStyle.Settings, Properties.Resources.V7_Frame_Button_Settings_N,null, lblSettings);

			// Resources and colours are resolved before the language lists are filled and before
			// layout is enabled.
			UIChanged(Core.cUI.nResolveMode.FirstTimeStoreIDs);
			ColorsChanged(Core.UI.cColors.nResolveMode.FirstTimeStoreColors);

			mU.New2(mLangSelWin1, mLangSelWin2);

			// Layout handling starts only from here, after mU has filled the language lists.
			mbInitializeDone = true;

		}






		internal void Show(Core.VF.uCreateVF.cShowArgs vArgs)
		{
			// The default name is set while mbChanging is true, so it is marked as a programmatic
			// change.
			mbChanging = true;

			// DefaultName and, through ShowControls, LangCaptionVisible are read only after
			// PrepareShow has received vArgs.
			mU.PrepareShow(vArgs);
			txtName.Text = mU.DefaultName;

			mbChanging = false;

			ShowControls();

			mSession.W.ShowFrameChildForm(Vok.Core.cForms.nForm.CreateVF, this, mU, this);

			// Focus is set last, once the control is shown in the frame.
			FocusTxtName();
		}







		/// <summary>
		/// Every size change first goes through the session's auto-scale handling and only then
		/// reaches the base control. Keep that order.
		/// </summary>
		public System.Drawing.Size Size
		{
			set
			{
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
			get
			{
				return base.Size;
			}
		}

		/// <summary>
		/// Same order as Size, with an extra false argument to the session's client-size handling.
		/// Both properties hide the base members instead of overriding them, so only calls made
		/// through a wCreateVF reference reach these setters.
		/// </summary>
		public System.Drawing.Size ClientSize
		{
			set
			{
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
			get
			{
				return base.ClientSize;
			}
		}







		internal void UIChanged(Core.cUI.nResolveMode veMode)
		{
			// Re-read the session's UI object before resolving texts.
			mUI = mSession.mUI;
			// The core object is notified before cUIWin.Res resolves the control's texts and
			// tooltips.
			mU.UIChanged2();
			cUIWin.Res(mSession, this, ToolTip1, meForm, veMode, null);
		}

		/// <summary>
		/// A few controls get their skin colours directly, and then the whole control is passed to
		/// the session's colour resolution with the given mode.
		/// </summary>
		internal void ColorsChanged(Core.UI.cColors.nResolveMode veMode)
		{
			BackColor = cSkinWin.moCONTENT_BACK;
			pnlContent.BackColor = cSkinWin.moCONTENT_BACK;
			lblAction.ForeColor = cSkinWin.moGRAY_TEXT;
			lblLinAction.BackColor = cSkinWin.moACTION_LINE;
			lblLinOK.BackColor = cSkinWin.moACTION_LINE;

			mSession.W.ResolveColors(this, meForm, veMode);
		}

		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);
			// Registers the help topic for this control each time it is shown.
			mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.CreateVF);
		}

		public void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The key goes to the frame's generic handler, and it counts as handled only when that
			// handler returns true.
			e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar, false);
		}

		public void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		public void Form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void Form_Layout(object sender, LayoutEventArgs e)
		{
			// Before initialisation is done, and for layout events that are not judged to affect
			// this control, the content panel stays where it is.
			if (!mbInitializeDone || !gF.LayoutAffectsControl(e, this))
			{
				return;
			}

			cSkinWin.MovePnlContent(this, pnlContent);
		}

		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling keeps the control from entering its own help mode after the hint is
			// shown.
			e.Cancel = true;
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm, false);
		}

		public MenuStrip MainMenuStrip
		{
			get { return null; }
		}






		private void pnlContent_Layout(object sender, LayoutEventArgs e)
		{
			// Centre each inner panel horizontally, never left of 0. With widths 832 and 587 that
			// gives (832-587)/2 = 122. A 500-wide panel would give -43, which is clamped to 0 so
			// the left edge stays visible.
			pnlInnerContent1.Left = System.Math.Max((pnlContent.Width - pnlInnerContent1.Width) / 2, 0);
			pnlInnerContent2.Left = System.Math.Max((pnlContent.Width - pnlInnerContent2.Width) / 2, 0);

			// The content panel, the two separator lines and the two inner panels are passed in
			// their designer order from top to bottom: lblLinAction at y 60, pnlInnerContent1 at
			// 105, lblLinOK at 315, pnlInnerContent2 at 328.
			cSkinWin.LayoutContent2(
				pnlContent, lblLinAction, 44, pnlInnerContent1, 40, lblLinOK, 12, pnlInnerContent2);
		}

		private void txtName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Return in the name box confirms like the OK button.
			if (e.KeyChar == '\r')
			{
				// e.Handled is not set, so the key press goes on to the text box after OK runs.
				OK();
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			OK();
		}

		private void OK()
		{
			// On a rejected entry, focus moves to the field at fault. MaxFileCountExceeded and
			// Continue leave focus where it is. Any result not listed is reported as unexpected.
			switch (mU.OK(txtName.Text, txtLangCaption_1.Text, txtLangCaption_2.Text))
			{
				// Both results call FocusTxtName, which also selects the whole name so the user
				// can retype it.
				case Core.VF.uCreateVF.nOkResult.NameMissing:
				case Core.VF.uCreateVF.nOkResult.FileExists:
					FocusTxtName();
					break;
				case Core.VF.uCreateVF.nOkResult.Lang1Unknown:
					gF.SecureSetFocus(cboLang_1);
					break;
				case Core.VF.uCreateVF.nOkResult.Lang2Unknown:
					gF.SecureSetFocus(cboLang_2);
					break;
				case Core.VF.uCreateVF.nOkResult.MaxFileCountExceeded:
				case Core.VF.uCreateVF.nOkResult.Continue:
					break;
				default:
					Core.gM.UnexpectedCase("");
					break;
			}
		}

		private void cmdSettings_Click(object sender, System.EventArgs e)
		{
			// Only the current name text is passed along. The language selections are not read
			// from this control here.
			mU.CmdSettings(txtName.Text);
		}

		private void cboLang_1_TextChanged(object sender, System.EventArgs e)
		{
			// The displayed caption follows the combo text, so a caption typed by hand is
			// overwritten whenever the language text changes. Invalidate repaints the flag for the
			// new language.
			txtLangCaption_1.Text = cboLang_1.Text;
			picLang_1.Invalidate();
		}

		private void cboLang_2_TextChanged(object sender, System.EventArgs e)
		{
			// Mirrors slot 1: the caption follows the combo text, and the flag is repainted.
			txtLangCaption_2.Text = cboLang_2.Text;
			picLang_2.Invalidate();
		}

		private void cboLang_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This only refreshes caption visibility. It never sets e.Cancel, so focus can always
			// leave the combo box.
			ShowControls();
		}

		private void ShowControls()
		{
			// The designer starts pnlLangCaption hidden, so it stays hidden until Show or a combo
			// box's Validating calls this method.
			pnlLangCaption.Visible = mU.LangCaptionVisible;
		}

		private void cboLang_Enter(object sender, System.EventArgs e)
		{
			gF.TxtEnter(sender, e);
		}

		private void cboLang_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// keine Anführungszeichen in Sprachbezeichnungen:
			if (e.KeyChar == '"')
			{
				// Marking the key handled drops the quote character before it reaches the combo
				// text. Every other character passes through.
				e.Handled = true;
			}
		}

		private void FocusTxtName()
		{
			gF.SecureSetFocus(txtName);
			// Selecting all lets typing replace the default name at once.
			txtName.SelectAll();
		}

		private void picLang_1_Paint(object sender, PaintEventArgs e)
		{
			// The slot number, 1 or 2, is what selects the language from mU.
			PicLangPaint(e.Graphics, 1);
		}

		private void picLang_2_Paint(object sender, PaintEventArgs e)
		{
			PicLangPaint(e.Graphics, 2);
		}

		private void PicLangPaint(System.Drawing.Graphics g, int viIndex)
		{
			// Clear first so that a flag drawn earlier is erased even when no language is selected
			// now.
			g.Clear(cSkinWin.moCONTENT_BACK);

			// A null result means there is no language for this slot, and the cleared background
			// is left as it is.
			Core.Lang.cIsoLang oLang = mU.SelectedIsoLang(viIndex);

			if (oLang == null)
			{
				return;
			}

			// An unknown language code falls back to the undetermined flag. If that is missing
			// too, only the cleared background remains.
			System.Drawing.Image oImage = cResources.SmallFlag(oLang.CodeUCase(true)) ?? cResources.SmallFlag(Core.Lang.cIsoLang.Undetermined.CodeUCase(true));

			// irgendein Flaggenfehler?
			if (oImage != null)
			{
				// The image is drawn unscaled at the top left of the 18 by 18 picture box.
				g.DrawImage(oImage, 0, 0);
			}
		}




		#region IwFrameChildHideable


		public void HideUserControl()
		{
			// Hiding goes through the session with this control's form key, which is the same path
			// that Cancel uses.
			HideForm();
		}


		/// <summary>
		/// Cancel hides the control exactly like HideUserControl.
		/// </summary>
		public void Cancel(bool vbEndProgram = false)
		{
			HideForm();
		}

		#endregion IwFrameChildHideable




		#region Vom UCD-Designer - Durch Korrigieren kann das Gui verunstaltet werden!




		//UserControl overrides dispose to clean up the component list.


		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes ToolTip1, since it was created with that
			// container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer.
		//Do not modify it using the code editor.
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Label lblLinOK;
		private System.Windows.Forms.Panel pnlInnerContent2;
		private System.Windows.Forms.Label lblSettings;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdSettings;
		private System.Windows.Forms.Panel pnlInnerContent1;
		private System.Windows.Forms.PictureBox picLang_2;

		private System.Windows.Forms.PictureBox picLang_1;
		/// <summary>
		/// Starts invisible. ShowControls alone changes its visibility afterwards.
		/// </summary>
		private System.Windows.Forms.Panel pnlLangCaption;
		private System.Windows.Forms.TextBox txtLangCaption_2;
		private System.Windows.Forms.TextBox txtLangCaption_1;
		private System.Windows.Forms.Label lblLangCaptionTitle;
		/// <summary>
		/// Its text is read by OK and by the settings click. Return in it is handled by
		/// txtName_KeyPress.
		/// </summary>
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblLang;
		private System.Windows.Forms.ComboBox cboLang_1;
		private System.Windows.Forms.ComboBox cboLang_2;
		private System.Windows.Forms.Label lblLinAction;
		private System.Windows.Forms.Label lblAction;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Runs while mbInitializeDone is still false. The Layout handlers attached here therefore
		/// do nothing until the constructor sets that flag.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlContent = new System.Windows.Forms.Panel();
			this.lblLinOK = new System.Windows.Forms.Label();
			this.pnlInnerContent2 = new System.Windows.Forms.Panel();
			this.lblSettings = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdSettings = new System.Windows.Forms.Button();
			this.pnlInnerContent1 = new System.Windows.Forms.Panel();
			this.picLang_2 = new System.Windows.Forms.PictureBox();
			this.picLang_1 = new System.Windows.Forms.PictureBox();
			this.pnlLangCaption = new System.Windows.Forms.Panel();
			this.txtLangCaption_2 = new System.Windows.Forms.TextBox();
			this.txtLangCaption_1 = new System.Windows.Forms.TextBox();
			this.lblLangCaptionTitle = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblLang = new System.Windows.Forms.Label();
			this.cboLang_1 = new System.Windows.Forms.ComboBox();
			this.cboLang_2 = new System.Windows.Forms.ComboBox();
			this.lblLinAction = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.pnlContent.SuspendLayout();
			this.pnlInnerContent2.SuspendLayout();
			this.pnlInnerContent1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.picLang_2).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.picLang_1).BeginInit();
			this.pnlLangCaption.SuspendLayout();
			this.SuspendLayout();
			//pnlContent
			this.pnlContent.Controls.Add(this.lblLinOK);
			this.pnlContent.Controls.Add(this.pnlInnerContent2);
			this.pnlContent.Controls.Add(this.pnlInnerContent1);
			this.pnlContent.Controls.Add(this.lblLinAction);
			this.pnlContent.Controls.Add(this.lblAction);
			this.pnlContent.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlContent.Location = new System.Drawing.Point(4, 0);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(832, 691);
			this.pnlContent.TabIndex = 0;
			this.pnlContent.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlContent_Layout);
			//lblLinOK
			this.lblLinOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.lblLinOK.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblLinOK.Location = new System.Drawing.Point(20, 315);
			this.lblLinOK.Name = "lblLinOK";
			this.lblLinOK.Size = new System.Drawing.Size(790, 1);
			this.lblLinOK.TabIndex = 3;
			//pnlInnerContent2
			this.pnlInnerContent2.Controls.Add(this.lblSettings);
			this.pnlInnerContent2.Controls.Add(this.cmdOK);
			this.pnlInnerContent2.Controls.Add(this.cmdSettings);
			this.pnlInnerContent2.Location = new System.Drawing.Point(102, 328);
			this.pnlInnerContent2.Name = "pnlInnerContent2";
			this.pnlInnerContent2.Size = new System.Drawing.Size(587, 48);
			this.pnlInnerContent2.TabIndex = 4;
			//lblSettings
			this.lblSettings.AutoSize = true;
			this.lblSettings.Font = new System.Drawing.Font("Arial", 11f, System.Drawing.FontStyle.Bold);
			this.lblSettings.Location = new System.Drawing.Point(61, 13);
			this.lblSettings.Name = "lblSettings";
			this.lblSettings.Size = new System.Drawing.Size(208, 18);
			this.lblSettings.TabIndex = 1;
			this.lblSettings.Text = "Detail-Einstellungen§10216§";
			this.lblSettings.Click += new System.EventHandler(this.cmdSettings_Click);
			//cmdOK
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmdOK.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
			this.cmdOK.Location = new System.Drawing.Point(439, 7);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(100, 31);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&OK§10217§";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//cmdSettings
			this.cmdSettings.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
			this.cmdSettings.Location = new System.Drawing.Point(24, 7);
			this.cmdSettings.Name = "cmdSettings";
			this.cmdSettings.Size = new System.Drawing.Size(31, 31);
			this.cmdSettings.TabIndex = 0;
			this.cmdSettings.UseMnemonic = false;
			this.cmdSettings.UseVisualStyleBackColor = true;
			this.cmdSettings.Click += new System.EventHandler(this.cmdSettings_Click);
			//pnlInnerContent1
			this.pnlInnerContent1.Controls.Add(this.picLang_2);
			this.pnlInnerContent1.Controls.Add(this.picLang_1);
			this.pnlInnerContent1.Controls.Add(this.pnlLangCaption);
			this.pnlInnerContent1.Controls.Add(this.txtName);
			this.pnlInnerContent1.Controls.Add(this.lblName);
			this.pnlInnerContent1.Controls.Add(this.lblLang);
			this.pnlInnerContent1.Controls.Add(this.cboLang_1);
			this.pnlInnerContent1.Controls.Add(this.cboLang_2);
			this.pnlInnerContent1.Location = new System.Drawing.Point(102, 105);
			this.pnlInnerContent1.Name = "pnlInnerContent1";
			this.pnlInnerContent1.Size = new System.Drawing.Size(587, 170);
			this.pnlInnerContent1.TabIndex = 2;
			//picLang_2
			this.picLang_2.Location = new System.Drawing.Point(545, 76);
			this.picLang_2.Name = "picLang_2";
			this.picLang_2.Size = new System.Drawing.Size(18, 18);
			this.picLang_2.TabIndex = 11;
			this.picLang_2.TabStop = false;
			this.picLang_2.Paint += new System.Windows.Forms.PaintEventHandler(this.picLang_2_Paint);
			//picLang_1
			this.picLang_1.Location = new System.Drawing.Point(129, 76);
			this.picLang_1.Name = "picLang_1";
			this.picLang_1.Size = new System.Drawing.Size(18, 18);
			this.picLang_1.TabIndex = 10;
			this.picLang_1.TabStop = false;
			this.picLang_1.Paint += new System.Windows.Forms.PaintEventHandler(this.picLang_1_Paint);
			//pnlLangCaption
			this.pnlLangCaption.Controls.Add(this.txtLangCaption_2);
			this.pnlLangCaption.Controls.Add(this.txtLangCaption_1);
			this.pnlLangCaption.Controls.Add(this.lblLangCaptionTitle);
			this.pnlLangCaption.Location = new System.Drawing.Point(8, 111);
			this.pnlLangCaption.Name = "pnlLangCaption";
			this.pnlLangCaption.Size = new System.Drawing.Size(571, 50);
			this.pnlLangCaption.TabIndex = 5;
			this.pnlLangCaption.Visible = false;
			//txtLangCaption_2
			this.txtLangCaption_2.AcceptsReturn = true;
			this.txtLangCaption_2.BackColor = System.Drawing.SystemColors.Window;
			this.txtLangCaption_2.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLangCaption_2.Font = new System.Drawing.Font("Arial", 10f);
			this.txtLangCaption_2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLangCaption_2.Location = new System.Drawing.Point(341, 11);
			this.txtLangCaption_2.MaxLength = 0;
			this.txtLangCaption_2.Name = "txtLangCaption_2";
			this.txtLangCaption_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLangCaption_2.Size = new System.Drawing.Size(190, 23);
			this.txtLangCaption_2.TabIndex = 2;
			//txtLangCaption_1
			this.txtLangCaption_1.AcceptsReturn = true;
			this.txtLangCaption_1.BackColor = System.Drawing.SystemColors.Window;
			this.txtLangCaption_1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLangCaption_1.Font = new System.Drawing.Font("Arial", 10f);
			this.txtLangCaption_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLangCaption_1.Location = new System.Drawing.Point(145, 11);
			this.txtLangCaption_1.MaxLength = 0;
			this.txtLangCaption_1.Name = "txtLangCaption_1";
			this.txtLangCaption_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLangCaption_1.Size = new System.Drawing.Size(190, 23);
			this.txtLangCaption_1.TabIndex = 1;
			//lblLangCaptionTitle
			this.lblLangCaptionTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLangCaptionTitle.Font = new System.Drawing.Font("Arial", 9f);
			this.lblLangCaptionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLangCaptionTitle.Location = new System.Drawing.Point(13, 0);
			this.lblLangCaptionTitle.Name = "lblLangCaptionTitle";
			this.lblLangCaptionTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLangCaptionTitle.Size = new System.Drawing.Size(123, 34);
			this.lblLangCaptionTitle.TabIndex = 0;
			this.lblLangCaptionTitle.Text = "Angezeigter (Sprach)name:§10218§";
			//txtName
			this.txtName.AcceptsReturn = true;
			this.txtName.BackColor = System.Drawing.SystemColors.Window;
			this.txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtName.Font = new System.Drawing.Font("Arial", 12f);
			this.txtName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtName.Location = new System.Drawing.Point(153, 24);
			this.txtName.MaxLength = 0;
			this.txtName.Name = "txtName";
			this.txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtName.Size = new System.Drawing.Size(386, 26);
			this.txtName.TabIndex = 1;
			this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			//lblName
			this.lblName.AutoSize = true;
			this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblName.Font = new System.Drawing.Font("Arial", 12f);
			this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblName.Location = new System.Drawing.Point(21, 27);
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblName.Size = new System.Drawing.Size(117, 18);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:§10219§";
			//lblLang
			this.lblLang.AutoSize = true;
			this.lblLang.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLang.Font = new System.Drawing.Font("Arial", 12f);
			this.lblLang.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLang.Location = new System.Drawing.Point(21, 76);
			this.lblLang.Name = "lblLang";
			this.lblLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLang.Size = new System.Drawing.Size(134, 18);
			this.lblLang.TabIndex = 2;
			this.lblLang.Text = "Sprache:§10220§";
			//cboLang_1
			this.cboLang_1.BackColor = System.Drawing.SystemColors.Window;
			this.cboLang_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboLang_1.DropDownHeight = 400;
			this.cboLang_1.Font = new System.Drawing.Font("Arial", 12f);
			this.cboLang_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboLang_1.FormattingEnabled = true;
			this.cboLang_1.IntegralHeight = false;
			this.cboLang_1.Location = new System.Drawing.Point(153, 73);
			this.cboLang_1.Name = "cboLang_1";
			this.cboLang_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboLang_1.Size = new System.Drawing.Size(190, 26);
			this.cboLang_1.TabIndex = 3;
			this.cboLang_1.TextChanged += new System.EventHandler(this.cboLang_1_TextChanged);
			this.cboLang_1.Validating += new System.ComponentModel.CancelEventHandler(this.cboLang_Validating);
			this.cboLang_1.Enter += new System.EventHandler(this.cboLang_Enter);
			this.cboLang_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLang_KeyPress);
			//cboLang_2
			this.cboLang_2.BackColor = System.Drawing.SystemColors.Window;
			this.cboLang_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboLang_2.DropDownHeight = 400;
			this.cboLang_2.Font = new System.Drawing.Font("Arial", 12f);
			this.cboLang_2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboLang_2.FormattingEnabled = true;
			this.cboLang_2.IntegralHeight = false;
			this.cboLang_2.Location = new System.Drawing.Point(349, 73);
			this.cboLang_2.Name = "cboLang_2";
			this.cboLang_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboLang_2.Size = new System.Drawing.Size(190, 26);
			this.cboLang_2.TabIndex = 4;
			this.cboLang_2.TextChanged += new System.EventHandler(this.cboLang_2_TextChanged);
			this.cboLang_2.Validating += new System.ComponentModel.CancelEventHandler(this.cboLang_Validating);
			this.cboLang_2.Enter += new System.EventHandler(this.cboLang_Enter);
			this.cboLang_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLang_KeyPress);
			//lblLinAction
			this.lblLinAction.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.lblLinAction.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblLinAction.Location = new System.Drawing.Point(20, 60);
			this.lblLinAction.Name = "lblLinAction";
			this.lblLinAction.Size = new System.Drawing.Size(790, 1);
			this.lblLinAction.TabIndex = 1;
			//lblAction
			this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.lblAction.BackColor = System.Drawing.Color.Transparent;
			this.lblAction.Font = new System.Drawing.Font("Arial", 14f, System.Drawing.FontStyle.Bold);
			this.lblAction.Location = new System.Drawing.Point(20, 28);
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size(790, 24);
			this.lblAction.TabIndex = 0;
			this.lblAction.Text = "Neue V+datei erstellen§10221§";
			this.lblAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//wCreateVF
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.pnlContent);
			this.Name = "wCreateVF";
			this.Size = new System.Drawing.Size(840, 691);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
			this.pnlContent.ResumeLayout(false);
			this.pnlInnerContent2.ResumeLayout(false);
			this.pnlInnerContent2.PerformLayout();
			this.pnlInnerContent1.ResumeLayout(false);
			this.pnlInnerContent1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.picLang_2).EndInit();
			((System.ComponentModel.ISupportInitialize) this.picLang_1).EndInit();
			this.pnlLangCaption.ResumeLayout(false);
			this.pnlLangCaption.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion Vom UCD-Designer - Durch Korrigieren kann das Gui verunstaltet werden!

	}

}
