/*
 * Shows a modal confirmation dialog that summarizes an account transfer as one row per procedure,
 * each row holding a file count, a singular or plural unit and a button that lists the files. The
 * constructor builds the controls, applies texts and colours through session helpers and lets the
 * uAccountConfirm controller finish its setup. Show fills the rows from the procedures in the
 * caller's account diff, then blocks in the session's modal display. OK, Cancel or Escape record
 * the decision in the controller before hiding the form, and Show returns that result. The
 * caller's arguments are kept only while the dialog is open, so the list buttons can fetch the
 * details for one procedure.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.User;

namespace Vok.GUI.Win.User
{
	/// <summary>
	/// Modal dialog that shows, for each transfer procedure, a file count and a list button. The
	/// caller reads the user's decision from Show's return value.
	/// </summary>
	internal class wAccountConfirm : global::System.Windows.Forms.Form
	{

		/// <summary>
		/// Passed to the session and form helpers as this dialog's identity for texts, colours,
		/// scaling, showing and hiding.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.AccountConfirm;

		/// <summary>
		/// Holds the dialog's decision: the form calls PrepareShow, OK2 and Cancel2 on it, and Show
		/// returns its Result.
		/// </summary>
		private uAccountConfirm mU;
		private bool InstanceFieldsInitialized;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		/// <summary>
		/// Set at the start of Show and cleared when Show returns, so it is null whenever the
		/// dialog is not open.
		/// </summary>
		private uAccountConfirm.cShowArgs mShowArgs;

		private IContainer components;
		private ToolTip ToolTip1;
		private Button cmdCancel;
		private Button cmdOK;
		private Label lblAccount_0;
		private Label lblFirstLoginCapt_0;
		private Label lblProcedure_CopyNew;
		private Label lblNFile_CopyNew;
		private Label lblNFileUnit_CopyNew;
		private Button cmdListFiles_CopyNew;
		private Button cmdListFiles_Delete;
		private Label lblNFileUnit_Delete;
		private Label lblNFile_Delete;
		private Label lblProcedure_OWNormal;
		private Button cmdListFiles_OWNormal;
		private Label lblNFileUnit_OWNormal;
		private Label lblNFile_OWNormal;
		private Label lblProcedure_Delete;
		private Button cmdListFiles_OWCritical;
		private Label lblNFileUnit_OWCritical;
		private Label lblNFile_OWCritical;
		private Label lblProcedure_OWCritical;
		private Label Label13;
		private Button cmdListFiles_Identical;
		private Label lblNFileUnit_Identical;
		private Label lblNFile_Identical;
		private Label lblProcedure_Identical;

		/// <summary>
		/// The helper, resource and colour calls come after InitializeComponent because they
		/// receive this form with its controls already created.
		/// </summary>
		internal wAccountConfirm(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;

			if(!InstanceFieldsInitialized)
			{
				mU = new uAccountConfirm(mSession);
				InstanceFieldsInitialized = true;
			}

			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			cMonoProblemWin.InitializeComponent2(this);

			// The designer sets ClientSize inside InitializeComponent while mbInitializeDone is
			// still false. The scaling helper in the Size and ClientSize setters depends on this
			// flag.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;


		mControlsV7 =  new cControlsV7Win(this, null, new global::System.Windows.Forms.Button[0]);
		// The window title is looked up by mUI.Res with resource number 6093 and a German default
		// text.
		cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(6093, "Übertragung bestätigen"));
			mSession.W.ResolveColors(this, meForm);

			mU.New2();
			// From here on, size changes are treated as coming after initialization.
			mbInitializeDone = true;
		}


		/// <summary>
		/// Each call reuses the same form, and only procedures present in vArgs have their rows
		/// rewritten. Rows for absent procedures keep the values from the previous call, or the
		/// designer's 0 on the first call.
		/// </summary>
		internal cOS.DialogResult Show(uAccountConfirm.cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			// The controller must be prepared before the summaries are filled and the form is
			// shown.
			mU.PrepareShow(vArgs);
			foreach(cAccountDiffProcedure lProcedure in vArgs.AccountDiff.Procedures)
			{
				// The lookup returns null after reporting procedure types it does not know. Those
				// types are skipped so ShowSummary never gets a null label.
				if(LblFileCount(lProcedure.Type) != null)
				{
					// For example, CopyNew with 3 files shows 3 with the plural unit and an
					// enabled list button. OverwriteCritical with 0 files shows 0 with the plural
					// unit, a disabled button and normal colours.
					ShowSummary(lProcedure.Type, lProcedure.FileCount);
					if(lProcedure.Type == cAccountDiff.nProcedure.OverwriteCritical)
					{
						// Only OverwriteCritical is highlighted. A zero count gets the normal
						// input colours back, so a warning from an earlier Show on the same
						// instance does not carry over.
						HighlightSummary(lProcedure.Type, lProcedure.FileCount != 0);
					}
				}
			}
			// This blocks until HideForm runs. By then OK2 or Cancel2 has set mU.Result.
			mSession.W.ShowModalForm(meForm, this);
			// ListFiles reads mShowArgs, so it only holds a value while the dialog is open.
			mShowArgs = null;
			return mU.Result;
		}


		/// <summary>
		/// Form.Size is not virtual, so this property hides it. Only assignments made through a
		/// wAccountConfirm reference, such as this.Size, reach the scaling helper.
		/// </summary>
		public global::System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// The helper must run before the base setter so it sees the size being assigned.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}


		/// <summary>
		/// Also hides the base property. InitializeComponent assigns this.ClientSize, so this
		/// setter sees the designer's size while mbInitializeDone is still false.
		/// </summary>
		public global::System.Drawing.Size ClientSize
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


		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		/// <summary>
		/// Shown fires once the form is displayed. It resets the cursor and points help at the
		/// account topic for as long as the dialog is open.
		/// </summary>
		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Account);
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 27 is Escape. KeyPreview is on, so the form gets the key before the focused control.
			// It only cancels while the Cancel button can be clicked.
			if(e.KeyChar == 27)
			{
				if(gF.IsClickable(cmdCancel))
				{
					Cancel();
					e.Handled = true;
				}
			}
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling the event stops the standard help cursor mode. Only the session's hint is
			// shown.
			e.Cancel = true;
		}


		/// <summary>
		/// The four lookups below map a procedure to its row control, and they must stay in step
		/// with one another. Any type they do not know returns null.
		/// </summary>
		private Label LblFileCount(cAccountDiff.nProcedure veProcedure)
		{
			// Show checks only this lookup, so a type that passes it is safe for the other three
			// only while all four list the same cases.
			switch(veProcedure)
			{
				case cAccountDiff.nProcedure.CopyNew:
					return lblNFile_CopyNew;
				case cAccountDiff.nProcedure.Delete:
					return lblNFile_Delete;
				case cAccountDiff.nProcedure.OverwriteNormal:
					return lblNFile_OWNormal;
				case cAccountDiff.nProcedure.OverwriteCritical:
					return lblNFile_OWCritical;
				case cAccountDiff.nProcedure.Identical:
					return lblNFile_Identical;
				default:
					gM.UnexpectedCase("");
					return null;
			}
		}

		private Label LblProcedure(cAccountDiff.nProcedure veProcedure)
		{
			switch(veProcedure)
			{
				case cAccountDiff.nProcedure.CopyNew:
					return lblProcedure_CopyNew;
				case cAccountDiff.nProcedure.Delete:
					return lblProcedure_Delete;
				case cAccountDiff.nProcedure.OverwriteNormal:
					return lblProcedure_OWNormal;
				case cAccountDiff.nProcedure.OverwriteCritical:
					return lblProcedure_OWCritical;
				case cAccountDiff.nProcedure.Identical:
					return lblProcedure_Identical;
				default:
					gM.UnexpectedCase("");
					return null;
			}
		}

		private Label LblFileCountUnit(cAccountDiff.nProcedure veProcedure)
		{
			switch(veProcedure)
			{
				case cAccountDiff.nProcedure.CopyNew:
					return lblNFileUnit_CopyNew;
				case cAccountDiff.nProcedure.Delete:
					return lblNFileUnit_Delete;
				case cAccountDiff.nProcedure.OverwriteNormal:
					return lblNFileUnit_OWNormal;
				case cAccountDiff.nProcedure.OverwriteCritical:
					return lblNFileUnit_OWCritical;
				case cAccountDiff.nProcedure.Identical:
					return lblNFileUnit_Identical;
				default:
					gM.UnexpectedCase("");
					return null;
			}
		}

		private Button CmdListFiles(cAccountDiff.nProcedure veProcedure)
		{
			switch(veProcedure)
			{
				case cAccountDiff.nProcedure.CopyNew:
					return cmdListFiles_CopyNew;
				case cAccountDiff.nProcedure.Delete:
					return cmdListFiles_Delete;
				case cAccountDiff.nProcedure.OverwriteNormal:
					return cmdListFiles_OWNormal;
				case cAccountDiff.nProcedure.OverwriteCritical:
					return cmdListFiles_OWCritical;
				case cAccountDiff.nProcedure.Identical:
					return cmdListFiles_Identical;
				default:
					gM.UnexpectedCase("");
					return null;
			}
		}


		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			OK();
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm, false);
		}

		/// <summary>
		/// Each list button passes its own row's procedure. A click can only happen while Show is
		/// blocked, because the dialog is modal.
		/// </summary>
		private void cmdListFiles_CopyNew_Click(object sender, EventArgs e)
		{
			ListFiles(cAccountDiff.nProcedure.CopyNew);
		}

		private void cmdListFiles_Delete_Click(object sender, EventArgs e)
		{
			ListFiles(cAccountDiff.nProcedure.Delete);
		}

		private void cmdListFiles_OWNormal_Click(object sender, EventArgs e)
		{
			ListFiles(cAccountDiff.nProcedure.OverwriteNormal);
		}

		private void cmdListFiles_OWCritical_Click(object sender, EventArgs e)
		{
			ListFiles(cAccountDiff.nProcedure.OverwriteCritical);
		}

		private void cmdListFiles_Identical_Click(object sender, EventArgs e)
		{
			ListFiles(cAccountDiff.nProcedure.Identical);
		}

		private void ListFiles(cAccountDiff.nProcedure veProcedure)
		{
			// The list window's caption is the localized row label of the procedure.
			string lsCaption = LblProcedure(veProcedure).Text;
			// mShowArgs is set here because Show assigns it before the modal display and clears it
			// only afterwards.
			string lsText = mShowArgs.AccountDiff.Details(veProcedure);
			// The list window is 1024 by 600 units, converted by cOS.Pix.
			mSession.W.WMedShow.Show(new uMedShow.cShowArgsText(lsText, lsCaption, gV.nTriState.UseDefault, true, cOS.Pix(1024), cOS.Pix(600)));
		}


		/// <summary>
		/// With the default texts, 1 file reads "1 Datei" with the button enabled, and 0 files
		/// reads "0 Dateien" with the button disabled.
		/// </summary>
		private void ShowSummary(cAccountDiff.nProcedure veIProcedure, int viNFile)
		{
			LblFileCount(veIProcedure).Text = gV.CultStr(viNFile);
			// Only exactly 1 takes the singular, so 0 files uses the plural.
			LblFileCountUnit(veIProcedure).Text = (viNFile == 1 ? mUI.Res(6530, "Datei") : mUI.Res(6531, "Dateien"));
			// A row with no files cannot be listed, because its button is disabled.
			CmdListFiles(veIProcedure).Enabled = viNFile > 0;
		}

		/// <summary>
		/// Colours come from the session palette, not from SystemColors. Passing false sets the
		/// window colours, which differ from the Highlight colours the designer gives this label.
		/// </summary>
		private void HighlightSummary(cAccountDiff.nProcedure veProcedure, bool vbHighlight)
		{
			Label lLabel = LblProcedure(veProcedure);
			if(vbHighlight)
			{
				lLabel.BackColor = mSession.mColors.Col(cColors.nType.Warning);
				lLabel.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);
			}
			else
			{
				lLabel.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow);
				lLabel.ForeColor = mSession.mColors.Col(cColors.nType.SystemWindowText);
			}
		}


		private void Cancel()
		{
			// The result is recorded before the form hides, so Show returns it.
			mU.Cancel2();
			HideForm();
		}

		private void OK()
		{
			mU.OK2();
			HideForm();
		}


		/// <summary>
		/// The container owns ToolTip1, so disposing it also releases the tooltip. base.Dispose
		/// runs in finally even if that step throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Rows are laid out top to bottom at y 80, 104, 128, 152 and 176 for CopyNew, Delete,
		/// OverwriteNormal, OverwriteCritical and Identical. Each row has a procedure label, a
		/// count starting at 0, a unit label and a list button that stays enabled until ShowSummary
		/// sets it. KeyPreview routes Escape to Form_KeyPress.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.cmdCancel = new Button();
			this.cmdOK = new Button();
			this.lblAccount_0 = new Label();
			this.lblFirstLoginCapt_0 = new Label();
			this.lblProcedure_CopyNew = new Label();
			this.lblNFile_CopyNew = new Label();
			this.lblNFileUnit_CopyNew = new Label();
			this.cmdListFiles_CopyNew = new Button();
			this.cmdListFiles_Delete = new Button();
			this.lblNFileUnit_Delete = new Label();
			this.lblNFile_Delete = new Label();
			this.lblProcedure_OWNormal = new Label();
			this.cmdListFiles_OWNormal = new Button();
			this.lblNFileUnit_OWNormal = new Label();
			this.lblNFile_OWNormal = new Label();
			this.lblProcedure_Delete = new Label();
			this.cmdListFiles_OWCritical = new Button();
			this.lblNFileUnit_OWCritical = new Label();
			this.lblNFile_OWCritical = new Label();
			this.lblProcedure_OWCritical = new Label();
			this.Label13 = new Label();
			this.cmdListFiles_Identical = new Button();
			this.lblNFileUnit_Identical = new Label();
			this.lblNFile_Identical = new Label();
			this.lblProcedure_Identical = new Label();
			this.SuspendLayout();
			//
			// cmdCancel
			//
			this.cmdCancel.BackColor = SystemColors.Highlight;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = SystemColors.HighlightText;
			this.cmdCancel.Location = new Point(208, 256);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = RightToLeft.No;
			this.cmdCancel.Size = new Size(88, 25);
			this.cmdCancel.TabIndex = 19;
			this.cmdCancel.Text = "&Abbrechen§06073§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			//
			// cmdOK
			//
			this.cmdOK.BackColor = SystemColors.Highlight;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdOK.ForeColor = SystemColors.HighlightText;
			this.cmdOK.Location = new Point(304, 256);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(160, 25);
			this.cmdOK.TabIndex = 20;
			this.cmdOK.Text = "Übertragung durchführen§06074§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			//
			// lblAccount_0
			//
			this.lblAccount_0.AutoSize = true;
			this.lblAccount_0.BackColor = SystemColors.Highlight;
			this.lblAccount_0.Cursor = Cursors.Default;
			this.lblAccount_0.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.lblAccount_0.ForeColor = SystemColors.HighlightText;
			this.lblAccount_0.Location = new Point(24, 24);
			this.lblAccount_0.Name = "lblAccount_0";
			this.lblAccount_0.RightToLeft = RightToLeft.No;
			this.lblAccount_0.Size = new Size(177, 16);
			this.lblAccount_0.TabIndex = 0;
			this.lblAccount_0.Text = "Sicherheitsabfrage§06075§";
			//
			// lblFirstLoginCapt_0
			//
			this.lblFirstLoginCapt_0.AutoSize = true;
			this.lblFirstLoginCapt_0.BackColor = SystemColors.Highlight;
			this.lblFirstLoginCapt_0.Cursor = Cursors.Default;
			this.lblFirstLoginCapt_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFirstLoginCapt_0.ForeColor = SystemColors.HighlightText;
			this.lblFirstLoginCapt_0.Location = new Point(24, 56);
			this.lblFirstLoginCapt_0.Name = "lblFirstLoginCapt_0";
			this.lblFirstLoginCapt_0.RightToLeft = RightToLeft.No;
			this.lblFirstLoginCapt_0.Size = new Size(428, 14);
			this.lblFirstLoginCapt_0.TabIndex = 1;
			this.lblFirstLoginCapt_0.Text = "Beim Übertragen des Benutzerkontos werden folgende Aktionen durchgeführt:§06076§";
			//
			// lblProcedure_CopyNew
			//
			this.lblProcedure_CopyNew.AutoSize = true;
			this.lblProcedure_CopyNew.BackColor = SystemColors.Highlight;
			this.lblProcedure_CopyNew.Cursor = Cursors.Default;
			this.lblProcedure_CopyNew.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblProcedure_CopyNew.ForeColor = SystemColors.HighlightText;
			this.lblProcedure_CopyNew.Location = new Point(40, 80);
			this.lblProcedure_CopyNew.Name = "lblProcedure_CopyNew";
			this.lblProcedure_CopyNew.RightToLeft = RightToLeft.No;
			this.lblProcedure_CopyNew.Size = new Size(160, 14);
			this.lblProcedure_CopyNew.TabIndex = 2;
			this.lblProcedure_CopyNew.Text = "Neue Dateien kopieren:§06077§";
			//
			// lblNFile_CopyNew
			//
			this.lblNFile_CopyNew.BackColor = SystemColors.Control;
			this.lblNFile_CopyNew.Cursor = Cursors.Default;
			this.lblNFile_CopyNew.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFile_CopyNew.ForeColor = SystemColors.ControlText;
			this.lblNFile_CopyNew.Location = new Point(232, 80);
			this.lblNFile_CopyNew.Name = "lblNFile_CopyNew";
			this.lblNFile_CopyNew.RightToLeft = RightToLeft.No;
			this.lblNFile_CopyNew.Size = new Size(56, 14);
			this.lblNFile_CopyNew.TabIndex = 3;
			this.lblNFile_CopyNew.Text = "0";
			this.lblNFile_CopyNew.TextAlign = ContentAlignment.TopRight;
			//
			// lblNFileUnit_CopyNew
			//
			this.lblNFileUnit_CopyNew.AutoSize = true;
			this.lblNFileUnit_CopyNew.BackColor = SystemColors.Highlight;
			this.lblNFileUnit_CopyNew.Cursor = Cursors.Default;
			this.lblNFileUnit_CopyNew.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFileUnit_CopyNew.ForeColor = SystemColors.HighlightText;
			this.lblNFileUnit_CopyNew.Location = new Point(304, 80);
			this.lblNFileUnit_CopyNew.Name = "lblNFileUnit_CopyNew";
			this.lblNFileUnit_CopyNew.RightToLeft = RightToLeft.No;
			this.lblNFileUnit_CopyNew.Size = new Size(85, 14);
			this.lblNFileUnit_CopyNew.TabIndex = 4;
			this.lblNFileUnit_CopyNew.Text = "Dateien§06078§";
			//
			// cmdListFiles_CopyNew
			//
			this.cmdListFiles_CopyNew.Font = new Font("Arial", 8.25F);
			this.cmdListFiles_CopyNew.Location = new Point(376, 76);
			this.cmdListFiles_CopyNew.Name = "cmdListFiles_CopyNew";
			this.cmdListFiles_CopyNew.Size = new Size(88, 23);
			this.cmdListFiles_CopyNew.TabIndex = 5;
			this.cmdListFiles_CopyNew.Text = "auflisten§06079§";
			this.cmdListFiles_CopyNew.UseVisualStyleBackColor = false;
			this.cmdListFiles_CopyNew.Click += new EventHandler(this.cmdListFiles_CopyNew_Click);
			//
			// cmdListFiles_Delete
			//
			this.cmdListFiles_Delete.Font = new Font("Arial", 8.25F);
			this.cmdListFiles_Delete.Location = new Point(376, 100);
			this.cmdListFiles_Delete.Name = "cmdListFiles_Delete";
			this.cmdListFiles_Delete.Size = new Size(88, 23);
			this.cmdListFiles_Delete.TabIndex = 9;
			this.cmdListFiles_Delete.Text = "auflisten§06080§";
			this.cmdListFiles_Delete.UseVisualStyleBackColor = false;
			this.cmdListFiles_Delete.Click += new EventHandler(this.cmdListFiles_Delete_Click);
			//
			// lblNFileUnit_Delete
			//
			this.lblNFileUnit_Delete.AutoSize = true;
			this.lblNFileUnit_Delete.BackColor = SystemColors.Highlight;
			this.lblNFileUnit_Delete.Cursor = Cursors.Default;
			this.lblNFileUnit_Delete.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFileUnit_Delete.ForeColor = SystemColors.HighlightText;
			this.lblNFileUnit_Delete.Location = new Point(304, 104);
			this.lblNFileUnit_Delete.Name = "lblNFileUnit_Delete";
			this.lblNFileUnit_Delete.RightToLeft = RightToLeft.No;
			this.lblNFileUnit_Delete.Size = new Size(85, 14);
			this.lblNFileUnit_Delete.TabIndex = 8;
			this.lblNFileUnit_Delete.Text = "Dateien§06081§";
			//
			// lblNFile_Delete
			//
			this.lblNFile_Delete.BackColor = SystemColors.Control;
			this.lblNFile_Delete.Cursor = Cursors.Default;
			this.lblNFile_Delete.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFile_Delete.ForeColor = SystemColors.ControlText;
			this.lblNFile_Delete.Location = new Point(232, 104);
			this.lblNFile_Delete.Name = "lblNFile_Delete";
			this.lblNFile_Delete.RightToLeft = RightToLeft.No;
			this.lblNFile_Delete.Size = new Size(56, 14);
			this.lblNFile_Delete.TabIndex = 7;
			this.lblNFile_Delete.Text = "0";
			this.lblNFile_Delete.TextAlign = ContentAlignment.TopRight;
			//
			// lblProcedure_OWNormal
			//
			this.lblProcedure_OWNormal.AutoSize = true;
			this.lblProcedure_OWNormal.BackColor = SystemColors.Highlight;
			this.lblProcedure_OWNormal.Cursor = Cursors.Default;
			this.lblProcedure_OWNormal.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblProcedure_OWNormal.ForeColor = SystemColors.HighlightText;
			this.lblProcedure_OWNormal.Location = new Point(40, 128);
			this.lblProcedure_OWNormal.Name = "lblProcedure_OWNormal";
			this.lblProcedure_OWNormal.RightToLeft = RightToLeft.No;
			this.lblProcedure_OWNormal.Size = new Size(166, 14);
			this.lblProcedure_OWNormal.TabIndex = 10;
			this.lblProcedure_OWNormal.Text = "Ältere Dateien ersetzen:§06082§";
			//
			// cmdListFiles_OWNormal
			//
			this.cmdListFiles_OWNormal.Font = new Font("Arial", 8.25F);
			this.cmdListFiles_OWNormal.Location = new Point(376, 124);
			this.cmdListFiles_OWNormal.Name = "cmdListFiles_OWNormal";
			this.cmdListFiles_OWNormal.Size = new Size(88, 23);
			this.cmdListFiles_OWNormal.TabIndex = 13;
			this.cmdListFiles_OWNormal.Text = "auflisten§06083§";
			this.cmdListFiles_OWNormal.UseVisualStyleBackColor = false;
			this.cmdListFiles_OWNormal.Click += new EventHandler(this.cmdListFiles_OWNormal_Click);
			//
			// lblNFileUnit_OWNormal
			//
			this.lblNFileUnit_OWNormal.AutoSize = true;
			this.lblNFileUnit_OWNormal.BackColor = SystemColors.Highlight;
			this.lblNFileUnit_OWNormal.Cursor = Cursors.Default;
			this.lblNFileUnit_OWNormal.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFileUnit_OWNormal.ForeColor = SystemColors.HighlightText;
			this.lblNFileUnit_OWNormal.Location = new Point(304, 128);
			this.lblNFileUnit_OWNormal.Name = "lblNFileUnit_OWNormal";
			this.lblNFileUnit_OWNormal.RightToLeft = RightToLeft.No;
			this.lblNFileUnit_OWNormal.Size = new Size(85, 14);
			this.lblNFileUnit_OWNormal.TabIndex = 12;
			this.lblNFileUnit_OWNormal.Text = "Dateien§06084§";
			//
			// lblNFile_OWNormal
			//
			this.lblNFile_OWNormal.BackColor = SystemColors.Control;
			this.lblNFile_OWNormal.Cursor = Cursors.Default;
			this.lblNFile_OWNormal.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFile_OWNormal.ForeColor = SystemColors.ControlText;
			this.lblNFile_OWNormal.Location = new Point(232, 128);
			this.lblNFile_OWNormal.Name = "lblNFile_OWNormal";
			this.lblNFile_OWNormal.RightToLeft = RightToLeft.No;
			this.lblNFile_OWNormal.Size = new Size(56, 14);
			this.lblNFile_OWNormal.TabIndex = 11;
			this.lblNFile_OWNormal.Text = "0";
			this.lblNFile_OWNormal.TextAlign = ContentAlignment.TopRight;
			//
			// lblProcedure_Delete
			//
			this.lblProcedure_Delete.AutoSize = true;
			this.lblProcedure_Delete.BackColor = SystemColors.Highlight;
			this.lblProcedure_Delete.Cursor = Cursors.Default;
			this.lblProcedure_Delete.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblProcedure_Delete.ForeColor = SystemColors.HighlightText;
			this.lblProcedure_Delete.Location = new Point(40, 104);
			this.lblProcedure_Delete.Name = "lblProcedure_Delete";
			this.lblProcedure_Delete.RightToLeft = RightToLeft.No;
			this.lblProcedure_Delete.Size = new Size(148, 14);
			this.lblProcedure_Delete.TabIndex = 6;
			this.lblProcedure_Delete.Text = "Alte Dateien löschen§06085§";
			//
			// cmdListFiles_OWCritical
			//
			this.cmdListFiles_OWCritical.Font = new Font("Arial", 8.25F);
			this.cmdListFiles_OWCritical.Location = new Point(376, 148);
			this.cmdListFiles_OWCritical.Name = "cmdListFiles_OWCritical";
			this.cmdListFiles_OWCritical.Size = new Size(88, 23);
			this.cmdListFiles_OWCritical.TabIndex = 17;
			this.cmdListFiles_OWCritical.Text = "auflisten§06086§";
			this.cmdListFiles_OWCritical.UseVisualStyleBackColor = false;
			this.cmdListFiles_OWCritical.Click += new EventHandler(this.cmdListFiles_OWCritical_Click);
			//
			// lblNFileUnit_OWCritical
			//
			this.lblNFileUnit_OWCritical.AutoSize = true;
			this.lblNFileUnit_OWCritical.BackColor = SystemColors.Highlight;
			this.lblNFileUnit_OWCritical.Cursor = Cursors.Default;
			this.lblNFileUnit_OWCritical.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFileUnit_OWCritical.ForeColor = SystemColors.HighlightText;
			this.lblNFileUnit_OWCritical.Location = new Point(304, 152);
			this.lblNFileUnit_OWCritical.Name = "lblNFileUnit_OWCritical";
			this.lblNFileUnit_OWCritical.RightToLeft = RightToLeft.No;
			this.lblNFileUnit_OWCritical.Size = new Size(85, 14);
			this.lblNFileUnit_OWCritical.TabIndex = 16;
			this.lblNFileUnit_OWCritical.Text = "Dateien§06087§";
			//
			// lblNFile_OWCritical
			//
			this.lblNFile_OWCritical.BackColor = SystemColors.Control;
			this.lblNFile_OWCritical.Cursor = Cursors.Default;
			this.lblNFile_OWCritical.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFile_OWCritical.ForeColor = SystemColors.ControlText;
			this.lblNFile_OWCritical.Location = new Point(232, 152);
			this.lblNFile_OWCritical.Name = "lblNFile_OWCritical";
			this.lblNFile_OWCritical.RightToLeft = RightToLeft.No;
			this.lblNFile_OWCritical.Size = new Size(56, 14);
			this.lblNFile_OWCritical.TabIndex = 15;
			this.lblNFile_OWCritical.Text = "0";
			this.lblNFile_OWCritical.TextAlign = ContentAlignment.TopRight;
			//
			// lblProcedure_OWCritical
			//
			this.lblProcedure_OWCritical.AutoSize = true;
			this.lblProcedure_OWCritical.BackColor = SystemColors.Highlight;
			this.lblProcedure_OWCritical.Cursor = Cursors.Default;
			this.lblProcedure_OWCritical.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblProcedure_OWCritical.ForeColor = SystemColors.HighlightText;
			this.lblProcedure_OWCritical.Location = new Point(40, 152);
			this.lblProcedure_OWCritical.Name = "lblProcedure_OWCritical";
			this.lblProcedure_OWCritical.RightToLeft = RightToLeft.No;
			this.lblProcedure_OWCritical.Size = new Size(199, 14);
			this.lblProcedure_OWCritical.TabIndex = 14;
			this.lblProcedure_OWCritical.Text = "Neuere Dateien überschreiben:§06088§";
			//
			// Label13
			//
			this.Label13.BackColor = SystemColors.Highlight;
			this.Label13.Cursor = Cursors.Default;
			this.Label13.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Label13.ForeColor = SystemColors.HighlightText;
			this.Label13.Location = new Point(24, 208);
			this.Label13.Name = "Label13";
			this.Label13.RightToLeft = RightToLeft.No;
			this.Label13.Size = new Size(440, 40);
			this.Label13.TabIndex = 18;
			this.Label13.Text = "Bitte beachten Sie, dass der Übertragungsvorgang nicht rückgängig gemacht werden kann. Möchten Sie fortfahren?§06089§";
			//
			// cmdListFiles_Identical
			//
			this.cmdListFiles_Identical.Font = new Font("Arial", 8.25F);
			this.cmdListFiles_Identical.Location = new Point(376, 172);
			this.cmdListFiles_Identical.Name = "cmdListFiles_Identical";
			this.cmdListFiles_Identical.Size = new Size(88, 23);
			this.cmdListFiles_Identical.TabIndex = 24;
			this.cmdListFiles_Identical.Text = "auflisten§06090§";
			this.cmdListFiles_Identical.UseVisualStyleBackColor = false;
			this.cmdListFiles_Identical.Click += new EventHandler(this.cmdListFiles_Identical_Click);
			//
			// lblNFileUnit_Identical
			//
			this.lblNFileUnit_Identical.AutoSize = true;
			this.lblNFileUnit_Identical.BackColor = SystemColors.Highlight;
			this.lblNFileUnit_Identical.Cursor = Cursors.Default;
			this.lblNFileUnit_Identical.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFileUnit_Identical.ForeColor = SystemColors.HighlightText;
			this.lblNFileUnit_Identical.Location = new Point(304, 176);
			this.lblNFileUnit_Identical.Name = "lblNFileUnit_Identical";
			this.lblNFileUnit_Identical.RightToLeft = RightToLeft.No;
			this.lblNFileUnit_Identical.Size = new Size(85, 14);
			this.lblNFileUnit_Identical.TabIndex = 23;
			this.lblNFileUnit_Identical.Text = "Dateien§06091§";
			//
			// lblNFile_Identical
			//
			this.lblNFile_Identical.BackColor = SystemColors.Control;
			this.lblNFile_Identical.Cursor = Cursors.Default;
			this.lblNFile_Identical.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNFile_Identical.ForeColor = SystemColors.ControlText;
			this.lblNFile_Identical.Location = new Point(232, 176);
			this.lblNFile_Identical.Name = "lblNFile_Identical";
			this.lblNFile_Identical.RightToLeft = RightToLeft.No;
			this.lblNFile_Identical.Size = new Size(56, 14);
			this.lblNFile_Identical.TabIndex = 22;
			this.lblNFile_Identical.Text = "0";
			this.lblNFile_Identical.TextAlign = ContentAlignment.TopRight;
			//
			// lblProcedure_Identical
			//
			this.lblProcedure_Identical.AutoSize = true;
			this.lblProcedure_Identical.BackColor = SystemColors.Highlight;
			this.lblProcedure_Identical.Cursor = Cursors.Default;
			this.lblProcedure_Identical.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblProcedure_Identical.ForeColor = SystemColors.HighlightText;
			this.lblProcedure_Identical.Location = new Point(40, 176);
			this.lblProcedure_Identical.Name = "lblProcedure_Identical";
			this.lblProcedure_Identical.RightToLeft = RightToLeft.No;
			this.lblProcedure_Identical.Size = new Size(130, 14);
			this.lblProcedure_Identical.TabIndex = 21;
			this.lblProcedure_Identical.Text = "Keine Änderung:§06092§";
			//
			// wAccountConfirm
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(490, 306);
			this.Controls.Add(this.cmdListFiles_Identical);
			this.Controls.Add(this.lblNFileUnit_Identical);
			this.Controls.Add(this.lblNFile_Identical);
			this.Controls.Add(this.lblProcedure_Identical);
			this.Controls.Add(this.Label13);
			this.Controls.Add(this.cmdListFiles_OWCritical);
			this.Controls.Add(this.lblNFileUnit_OWCritical);
			this.Controls.Add(this.lblNFile_OWCritical);
			this.Controls.Add(this.lblProcedure_OWCritical);
			this.Controls.Add(this.cmdListFiles_OWNormal);
			this.Controls.Add(this.lblNFileUnit_OWNormal);
			this.Controls.Add(this.lblNFile_OWNormal);
			this.Controls.Add(this.lblProcedure_Delete);
			this.Controls.Add(this.cmdListFiles_Delete);
			this.Controls.Add(this.lblNFileUnit_Delete);
			this.Controls.Add(this.lblNFile_Delete);
			this.Controls.Add(this.lblProcedure_OWNormal);
			this.Controls.Add(this.cmdListFiles_CopyNew);
			this.Controls.Add(this.lblNFileUnit_CopyNew);
			this.Controls.Add(this.lblNFile_CopyNew);
			this.Controls.Add(this.lblProcedure_CopyNew);
			this.Controls.Add(this.lblFirstLoginCapt_0);
			this.Controls.Add(this.lblAccount_0);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = SystemColors.HighlightText;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wAccountConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new EventHandler(this.Form_Activated);
			this.Shown += new EventHandler(this.Form_Shown);
			this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
