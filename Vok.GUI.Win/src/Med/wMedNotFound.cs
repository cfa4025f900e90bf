/*
 * A reusable modal dialog that reports a missing media file, shows its directory and file name,
 * and lets the user edit the media-source lists of two languages before choosing OK or
 * Ignore/Cancel. The constructor builds the controls, creates one cMediaSourcesWin per language
 * and hands both to uMedNotFound. Each Show call passes the arguments to uMedNotFound.PrepareShow,
 * refills the fields and opens the form modally. OK and Cancel both report the checkbox state to
 * uMedNotFound and then hide the form instead of closing it, so the same instance serves the next
 * Show.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Med;
using Vok.Core.UI;

namespace Vok.GUI.Win.Med
{
	internal class wMedNotFound : Form
	{
		/// <summary>
		/// Form key passed to the session and cFormsWin helpers for showing, hiding, activation and
		/// scaling.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.MedNotFound;
		/// <summary>
		/// Created before InitializeComponent because CurIsoLang1 and CurIsoLang2 are read when the
		/// two media-source lists are built below.
		/// </summary>
		private uMedNotFound mU;

		/// <summary>
		/// Passed to both scale-mode hooks on every Size or ClientSize assignment.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;

		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		private TextBox txtFile;
		private TextBox txtDiry;
		private CheckBox chkMedNotFoundDisabled;
		private Button cmdOK;
		private Button cmdCancel;
		private Label lblFound;
		private Label lblFileCapt;
		private Label lblDiryCapt;
		private Label lblMsg;
		private Label lblCheckDiry;
		private Label lblCheckCD;
		private Button cmdMediaSourceDown_2;
		private Button cmdMediaSourceDown_1;
		private Button cmdMediaSourceUp_2;
		private Button cmdMediaSourceUp_1;
		private Label lblMediaSourceLang_2;
		private ListBox lstMediaSource_2;
		private Label lblMediaSourceLang_1;
		private ListBox lstMediaSource_1;
		private Button cmdMediaSourceDestForNew_2;
		private Button cmdMediaSourceDestForNew_1;
		private Button cmdMediaSourceDelete_2;
		private Button cmdMediaSourceDelete_1;
		private Button cmdMediaSourceEdit_2;
		private Button cmdMediaSourceEdit_1;
		private Button cmdMediaSourceAddColl_2;
		private Button cmdMediaSourceAddFolder_2;
		private Button cmdMediaSourceAddColl_1;
		private Button cmdMediaSourceAddFolder_1;
		private Panel pnlMediaSources;

		internal wMedNotFound(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uMedNotFound(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// From here to the end of the constructor, the hooks see the value cMonoProblemWin
			// reports rather than the field's default of false.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			// Slot 0 stays unused so that indexes 1 and 2 match language 1 and language 2.
			cMediaSourcesUI[] arMediaSources = new cMediaSourcesUI[3];
			// Both lists share the session, the ShowWMediaSelect callback, the same two flags and
			// ToolTip1. Only the language and the set of controls differ.
			arMediaSources[1] = new cMediaSourcesWin(mSession, mU.CurIsoLang1, mSession.W.ShowWMediaSelect, true, false, lstMediaSource_1, cmdMediaSourceUp_1, cmdMediaSourceDown_1, cmdMediaSourceAddFolder_1, cmdMediaSourceAddColl_1, cmdMediaSourceEdit_1, cmdMediaSourceDelete_1, cmdMediaSourceDestForNew_1, ToolTip1);
			arMediaSources[2] = new cMediaSourcesWin(mSession, mU.CurIsoLang2, mSession.W.ShowWMediaSelect, true, false, lstMediaSource_2, cmdMediaSourceUp_2, cmdMediaSourceDown_2, cmdMediaSourceAddFolder_2, cmdMediaSourceAddColl_2, cmdMediaSourceEdit_2, cmdMediaSourceDelete_2, cmdMediaSourceDestForNew_2, ToolTip1);
			mControlsV7 = new cControlsV7Win(this);
			// lblMsg and the checklist labels are filled after this call; their design-time text
			// is only "#".
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.MedNotFound, mUI.Res(2156, "Media-Datei nicht gefunden"));
			lblMsg.Text = mUI.Res(2157, "Die Media-Datei konnte nicht gefunden werden.") + " " + mUI.Res(2158, "Wenn es sich hierbei um einen Einzelfall handelt, klicken Sie bitte auf 'Ignorieren'; wenn auch andere Media-Dateien nicht gefunden werden, prüfen Sie bitte:");
			lblCheckDiry.Text = "*  " + mUI.Res(2140, "Ob die Verweise auf Sammlungen und Ordner mit den Media-Dateien der V+datei richtig eingestellt sind:");
			lblCheckCD.Text = "*  " + mUI.Res(2141, "Ob die richtige CD eingelegt ist");
			lblCheckCD.Visible = false;
			// lblFound is coloured after ResolveColors, so the highlight colours set next are the
			// ones that stay.
			mSession.W.ResolveColors(this, cForms.nForm.MedNotFound);
			// Foreground and background colors are swapped so the label shows inverted.
			lblFound.BackColor = mSession.mColors.Col(cColors.nType.SystemHighlight);
			lblFound.ForeColor = mSession.mColors.Col(cColors.nType.SystemHighlightText);
			mU.New2(arMediaSources[1], arMediaSources[2]);
			// Set only after every control and both media-source lists exist; until then the Size
			// and ClientSize setters see false, including while InitializeComponent assigns
			// ClientSize.
			mbInitializeDone = true;
		}

		/// <summary>
		/// PrepareShow runs first with the new arguments, then every visible field is refilled, so
		/// nothing from the previous missing file remains when the modal form opens.
		/// </summary>
		internal void Show(uMedNotFound.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			// Reset on every Show, so an earlier tick does not carry over to the next missing
			// file.
			chkMedNotFoundDisabled.Checked = false;
			txtDiry.Text = vArgs.AbsoluteDiry(mSession);
			txtFile.Text = vArgs.File;
			lblFound.Visible = false;
			lblMediaSourceLang_1.Text = gV.Tx("~1:", vArgs.Lang1Caption);
			lblMediaSourceLang_2.Text = gV.Tx("~1:", vArgs.Lang2Caption);
			mSession.W.ShowModalForm(meForm, this);
		}

		/// <summary>
		/// Hides rather than overrides, so only calls through a wMedNotFound reference run the
		/// scale-mode hook below.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			// The hook runs before base.Size is assigned, so it receives the new value while the
			// form still has its old size.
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
			// The ClientSize assignment in InitializeComponent passes through here while
			// mbInitializeDone is still false.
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

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.MedNotFound);
			// Focus starts on Cancel (Ignore) rather than OK.
			gF.SecureSetFocus(cmdCancel);
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// OK2 receives the checkbox state before the form is hidden.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e)
		{
			mU.OK2(chkMedNotFoundDisabled.Checked);
			HideForm();
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape; KeyPreview lets the form see it before the focused control.
			if (e.KeyChar == '\u001b')
			{
				Cancel();
				e.Handled = true;
			}
		}

		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user close is turned into Cancel and the close is cancelled, so the form is only
			// hidden and Show can reuse it.
			if (gF.UserIsClosing(e))
			{
				Cancel();
				e.Cancel = true;
			}
		}

		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling stops the help-button cursor mode after the hint is shown.
			e.Cancel = true;
		}

		private void lblCheckCD_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hides through the session rather than closing, which keeps the instance alive for reuse.
		/// OK and Cancel both call this.
		/// </summary>
		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		private void Cancel()
		{
			// The checkbox state is passed on Cancel as well as OK, so "don't show again" holds
			// whichever way the dialog ends.
			mU.Cancel2(chkMedNotFoundDisabled.Checked);
			HideForm();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the two language blocks sit at y 72 and y 208 inside pnlMediaSources.
		/// Every media-source button starts disabled. Event handlers are attached only after layout
		/// resumes.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			cmdMediaSourceDelete_2 = new Button();
			cmdMediaSourceDelete_1 = new Button();
			txtFile = new TextBox();
			txtDiry = new TextBox();
			chkMedNotFoundDisabled = new CheckBox();
			cmdOK = new Button();
			cmdCancel = new Button();
			lblFound = new Label();
			lblFileCapt = new Label();
			lblDiryCapt = new Label();
			lblMsg = new Label();
			lblCheckDiry = new Label();
			lblCheckCD = new Label();
			cmdMediaSourceDown_2 = new Button();
			cmdMediaSourceDown_1 = new Button();
			cmdMediaSourceUp_2 = new Button();
			cmdMediaSourceUp_1 = new Button();
			lblMediaSourceLang_2 = new Label();
			lstMediaSource_2 = new ListBox();
			lblMediaSourceLang_1 = new Label();
			lstMediaSource_1 = new ListBox();
			cmdMediaSourceDestForNew_2 = new Button();
			cmdMediaSourceDestForNew_1 = new Button();
			cmdMediaSourceEdit_2 = new Button();
			cmdMediaSourceEdit_1 = new Button();
			cmdMediaSourceAddColl_2 = new Button();
			cmdMediaSourceAddFolder_2 = new Button();
			cmdMediaSourceAddColl_1 = new Button();
			cmdMediaSourceAddFolder_1 = new Button();
			pnlMediaSources = new Panel();
			pnlMediaSources.SuspendLayout();
			SuspendLayout();

			// cmdMediaSourceDelete_2
			cmdMediaSourceDelete_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceDelete_2.Cursor = Cursors.Default;
			cmdMediaSourceDelete_2.Enabled = false;
			cmdMediaSourceDelete_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceDelete_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceDelete_2.Location = new Point(464, 304);
			cmdMediaSourceDelete_2.Name = "cmdMediaSourceDelete_2";
			cmdMediaSourceDelete_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceDelete_2.Size = new Size(80, 25);
			cmdMediaSourceDelete_2.TabIndex = 24;
			cmdMediaSourceDelete_2.Text = "{{Media-Sammlung}} Entfernen§02130§";
			ToolTip1.SetToolTip(cmdMediaSourceDelete_2, "Entfernt den Verweis auf einen Ordner oder eine Sammlung. Der Ordner bzw. die Sammlung selbst wird nicht gelöscht.§02131§");
			cmdMediaSourceDelete_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceDelete_1
			cmdMediaSourceDelete_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceDelete_1.Cursor = Cursors.Default;
			cmdMediaSourceDelete_1.Enabled = false;
			cmdMediaSourceDelete_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceDelete_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceDelete_1.Location = new Point(464, 168);
			cmdMediaSourceDelete_1.Name = "cmdMediaSourceDelete_1";
			cmdMediaSourceDelete_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceDelete_1.Size = new Size(80, 25);
			cmdMediaSourceDelete_1.TabIndex = 15;
			cmdMediaSourceDelete_1.Text = "{{Media-Sammlung}} Entfernen§02132§";
			ToolTip1.SetToolTip(cmdMediaSourceDelete_1, "Entfernt den Verweis auf einen Ordner oder eine Sammlung. Der Ordner bzw. die Sammlung selbst wird nicht gelöscht.§02133§");
			cmdMediaSourceDelete_1.UseVisualStyleBackColor = false;

			// txtFile
			txtFile.AcceptsReturn = true;
			txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFile.BackColor = SystemColors.Control;
			txtFile.BorderStyle = BorderStyle.None;
			txtFile.Cursor = Cursors.IBeam;
			txtFile.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtFile.ForeColor = SystemColors.ControlText;
			txtFile.Location = new Point(128, 32);
			txtFile.MaxLength = 0;
			txtFile.Name = "txtFile";
			txtFile.ReadOnly = true;
			txtFile.RightToLeft = RightToLeft.No;
			txtFile.Size = new Size(648, 15);
			txtFile.TabIndex = 3;

			// txtDiry
			txtDiry.AcceptsReturn = true;
			txtDiry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDiry.BackColor = SystemColors.Control;
			txtDiry.BorderStyle = BorderStyle.None;
			txtDiry.Cursor = Cursors.IBeam;
			txtDiry.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtDiry.ForeColor = SystemColors.ControlText;
			txtDiry.Location = new Point(128, 16);
			txtDiry.MaxLength = 0;
			txtDiry.Name = "txtDiry";
			txtDiry.ReadOnly = true;
			txtDiry.RightToLeft = RightToLeft.No;
			txtDiry.Size = new Size(648, 15);
			txtDiry.TabIndex = 1;

			// chkMedNotFoundDisabled
			chkMedNotFoundDisabled.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkMedNotFoundDisabled.AutoSize = true;
			chkMedNotFoundDisabled.BackColor = SystemColors.Control;
			chkMedNotFoundDisabled.Cursor = Cursors.Default;
			chkMedNotFoundDisabled.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chkMedNotFoundDisabled.ForeColor = SystemColors.ControlText;
			chkMedNotFoundDisabled.Location = new Point(24, 507);
			chkMedNotFoundDisabled.Name = "chkMedNotFoundDisabled";
			chkMedNotFoundDisabled.RightToLeft = RightToLeft.No;
			chkMedNotFoundDisabled.Size = new Size(313, 18);
			chkMedNotFoundDisabled.TabIndex = 7;
			chkMedNotFoundDisabled.Text = "Dieses Menü in dieser Sitzung &nicht mehr anzeigen§02134§";
			chkMedNotFoundDisabled.UseVisualStyleBackColor = false;

			// cmdOK
			cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cmdOK.BackColor = SystemColors.Control;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdOK.ForeColor = SystemColors.ControlText;
			cmdOK.Location = new Point(512, 500);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(88, 25);
			cmdOK.TabIndex = 9;
			cmdOK.Text = "&OK§02135§";
			cmdOK.UseVisualStyleBackColor = false;

			// cmdCancel
			cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(608, 500);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(168, 25);
			cmdCancel.TabIndex = 8;
			cmdCancel.Text = "Ignorieren / &Abbrechen§02136§";
			cmdCancel.UseVisualStyleBackColor = false;

			// lblFound
			lblFound.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblFound.BackColor = Color.FromArgb(192, 0, 0);
			lblFound.Cursor = Cursors.Default;
			lblFound.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblFound.ForeColor = Color.White;
			lblFound.Location = new Point(24, 468);
			lblFound.Name = "lblFound";
			lblFound.RightToLeft = RightToLeft.No;
			lblFound.Size = new Size(752, 21);
			lblFound.TabIndex = 6;
			lblFound.Text = "Datei gefunden! Bitte klicken Sie auf OK, um diesen Media-Pfad zu übernehmen.§02137§";
			lblFound.TextAlign = ContentAlignment.MiddleCenter;
			lblFound.Visible = false;

			// lblFileCapt
			lblFileCapt.AutoSize = true;
			lblFileCapt.BackColor = SystemColors.Control;
			lblFileCapt.Cursor = Cursors.Default;
			lblFileCapt.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblFileCapt.ForeColor = SystemColors.ControlText;
			lblFileCapt.Location = new Point(24, 32);
			lblFileCapt.Name = "lblFileCapt";
			lblFileCapt.RightToLeft = RightToLeft.No;
			lblFileCapt.Size = new Size(130, 16);
			lblFileCapt.TabIndex = 2;
			lblFileCapt.Text = "Media-Datei:§02138§";

			// lblDiryCapt
			lblDiryCapt.AutoSize = true;
			lblDiryCapt.BackColor = SystemColors.Control;
			lblDiryCapt.Cursor = Cursors.Default;
			lblDiryCapt.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblDiryCapt.ForeColor = SystemColors.ControlText;
			lblDiryCapt.Location = new Point(24, 16);
			lblDiryCapt.Name = "lblDiryCapt";
			lblDiryCapt.RightToLeft = RightToLeft.No;
			lblDiryCapt.Size = new Size(128, 16);
			lblDiryCapt.TabIndex = 0;
			lblDiryCapt.Text = "Verzeichnis:§02139§";

			// lblMsg
			lblMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblMsg.BackColor = SystemColors.Control;
			lblMsg.Cursor = Cursors.Default;
			lblMsg.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblMsg.ForeColor = SystemColors.ControlText;
			lblMsg.Location = new Point(24, 56);
			lblMsg.Name = "lblMsg";
			lblMsg.RightToLeft = RightToLeft.No;
			lblMsg.Size = new Size(752, 48);
			lblMsg.TabIndex = 4;
			lblMsg.Text = "#";

			// lblCheckDiry
			lblCheckDiry.AutoSize = true;
			lblCheckDiry.BackColor = SystemColors.Highlight;
			lblCheckDiry.Cursor = Cursors.Default;
			lblCheckDiry.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblCheckDiry.ForeColor = SystemColors.HighlightText;
			lblCheckDiry.Location = new Point(8, 32);
			lblCheckDiry.Name = "lblCheckDiry";
			lblCheckDiry.RightToLeft = RightToLeft.No;
			lblCheckDiry.Size = new Size(13, 14);
			lblCheckDiry.TabIndex = 7;
			lblCheckDiry.Text = "#";

			// lblCheckCD
			lblCheckCD.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblCheckCD.AutoSize = true;
			lblCheckCD.BackColor = SystemColors.Highlight;
			lblCheckCD.Cursor = Cursors.Default;
			lblCheckCD.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblCheckCD.ForeColor = SystemColors.HighlightText;
			lblCheckCD.Location = new Point(8, 8);
			lblCheckCD.Name = "lblCheckCD";
			lblCheckCD.RightToLeft = RightToLeft.No;
			lblCheckCD.Size = new Size(13, 14);
			lblCheckCD.TabIndex = 6;
			lblCheckCD.Text = "#";
			lblCheckCD.Visible = false;

			// cmdMediaSourceDown_2
			cmdMediaSourceDown_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceDown_2.Cursor = Cursors.Default;
			cmdMediaSourceDown_2.Enabled = false;
			cmdMediaSourceDown_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceDown_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceDown_2.Location = new Point(32, 264);
			cmdMediaSourceDown_2.Name = "cmdMediaSourceDown_2";
			cmdMediaSourceDown_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceDown_2.Size = new Size(72, 25);
			cmdMediaSourceDown_2.TabIndex = 20;
			cmdMediaSourceDown_2.Text = "Abwärts {{bewegen}}§02142§";
			cmdMediaSourceDown_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceDown_1
			cmdMediaSourceDown_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceDown_1.Cursor = Cursors.Default;
			cmdMediaSourceDown_1.Enabled = false;
			cmdMediaSourceDown_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceDown_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceDown_1.Location = new Point(32, 128);
			cmdMediaSourceDown_1.Name = "cmdMediaSourceDown_1";
			cmdMediaSourceDown_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceDown_1.Size = new Size(72, 25);
			cmdMediaSourceDown_1.TabIndex = 11;
			cmdMediaSourceDown_1.Text = "Abwärts {{bewegen}}§02143§";
			cmdMediaSourceDown_1.UseVisualStyleBackColor = false;

			// cmdMediaSourceUp_2
			cmdMediaSourceUp_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceUp_2.Cursor = Cursors.Default;
			cmdMediaSourceUp_2.Enabled = false;
			cmdMediaSourceUp_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceUp_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceUp_2.Location = new Point(32, 232);
			cmdMediaSourceUp_2.Name = "cmdMediaSourceUp_2";
			cmdMediaSourceUp_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceUp_2.Size = new Size(72, 25);
			cmdMediaSourceUp_2.TabIndex = 19;
			cmdMediaSourceUp_2.Text = "Aufwärts {{bewegen}}§02144§";
			cmdMediaSourceUp_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceUp_1
			cmdMediaSourceUp_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceUp_1.Cursor = Cursors.Default;
			cmdMediaSourceUp_1.Enabled = false;
			cmdMediaSourceUp_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceUp_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceUp_1.Location = new Point(32, 96);
			cmdMediaSourceUp_1.Name = "cmdMediaSourceUp_1";
			cmdMediaSourceUp_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceUp_1.Size = new Size(72, 25);
			cmdMediaSourceUp_1.TabIndex = 10;
			cmdMediaSourceUp_1.Text = "Aufwärts {{bewegen}}§02145§";
			cmdMediaSourceUp_1.UseVisualStyleBackColor = false;

			// lblMediaSourceLang_2
			lblMediaSourceLang_2.AutoSize = true;
			lblMediaSourceLang_2.BackColor = SystemColors.Highlight;
			lblMediaSourceLang_2.Cursor = Cursors.Default;
			lblMediaSourceLang_2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblMediaSourceLang_2.ForeColor = SystemColors.HighlightText;
			lblMediaSourceLang_2.Location = new Point(16, 208);
			lblMediaSourceLang_2.Name = "lblMediaSourceLang_2";
			lblMediaSourceLang_2.RightToLeft = RightToLeft.No;
			lblMediaSourceLang_2.Size = new Size(106, 14);
			lblMediaSourceLang_2.TabIndex = 17;
			lblMediaSourceLang_2.Text = "Sprache 2:§02146§";

			// lstMediaSource_2
			lstMediaSource_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstMediaSource_2.Font = new Font("Arial", 8.25f);
			lstMediaSource_2.FormattingEnabled = true;
			lstMediaSource_2.IntegralHeight = false;
			lstMediaSource_2.ItemHeight = 14;
			lstMediaSource_2.Location = new Point(112, 208);
			lstMediaSource_2.Name = "lstMediaSource_2";
			lstMediaSource_2.Size = new Size(605, 94);
			lstMediaSource_2.TabIndex = 18;

			// lblMediaSourceLang_1
			lblMediaSourceLang_1.AutoSize = true;
			lblMediaSourceLang_1.BackColor = SystemColors.Highlight;
			lblMediaSourceLang_1.Cursor = Cursors.Default;
			lblMediaSourceLang_1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblMediaSourceLang_1.ForeColor = SystemColors.HighlightText;
			lblMediaSourceLang_1.Location = new Point(16, 72);
			lblMediaSourceLang_1.Name = "lblMediaSourceLang_1";
			lblMediaSourceLang_1.RightToLeft = RightToLeft.No;
			lblMediaSourceLang_1.Size = new Size(106, 14);
			lblMediaSourceLang_1.TabIndex = 8;
			lblMediaSourceLang_1.Text = "Sprache 1:§02147§";

			// lstMediaSource_1
			lstMediaSource_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstMediaSource_1.Font = new Font("Arial", 8.25f);
			lstMediaSource_1.FormattingEnabled = true;
			lstMediaSource_1.IntegralHeight = false;
			lstMediaSource_1.ItemHeight = 14;
			lstMediaSource_1.Location = new Point(112, 72);
			lstMediaSource_1.Name = "lstMediaSource_1";
			lstMediaSource_1.Size = new Size(605, 94);
			lstMediaSource_1.TabIndex = 9;

			// cmdMediaSourceDestForNew_2
			cmdMediaSourceDestForNew_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceDestForNew_2.Cursor = Cursors.Default;
			cmdMediaSourceDestForNew_2.Enabled = false;
			cmdMediaSourceDestForNew_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceDestForNew_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceDestForNew_2.Location = new Point(560, 304);
			cmdMediaSourceDestForNew_2.Name = "cmdMediaSourceDestForNew_2";
			cmdMediaSourceDestForNew_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceDestForNew_2.Size = new Size(160, 25);
			cmdMediaSourceDestForNew_2.TabIndex = 25;
			cmdMediaSourceDestForNew_2.Text = "Standard für neue Dateien§02148§";
			cmdMediaSourceDestForNew_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceDestForNew_1
			cmdMediaSourceDestForNew_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceDestForNew_1.Cursor = Cursors.Default;
			cmdMediaSourceDestForNew_1.Enabled = false;
			cmdMediaSourceDestForNew_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceDestForNew_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceDestForNew_1.Location = new Point(560, 168);
			cmdMediaSourceDestForNew_1.Name = "cmdMediaSourceDestForNew_1";
			cmdMediaSourceDestForNew_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceDestForNew_1.Size = new Size(160, 25);
			cmdMediaSourceDestForNew_1.TabIndex = 16;
			cmdMediaSourceDestForNew_1.Text = "Standard für neue Dateien§02149§";
			cmdMediaSourceDestForNew_1.UseVisualStyleBackColor = false;

			// cmdMediaSourceEdit_2
			cmdMediaSourceEdit_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceEdit_2.Cursor = Cursors.Default;
			cmdMediaSourceEdit_2.Enabled = false;
			cmdMediaSourceEdit_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceEdit_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceEdit_2.Location = new Point(384, 304);
			cmdMediaSourceEdit_2.Name = "cmdMediaSourceEdit_2";
			cmdMediaSourceEdit_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceEdit_2.Size = new Size(80, 25);
			cmdMediaSourceEdit_2.TabIndex = 23;
			cmdMediaSourceEdit_2.Text = "{{Verweis}} Ändern§02150§";
			cmdMediaSourceEdit_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceEdit_1
			cmdMediaSourceEdit_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceEdit_1.Cursor = Cursors.Default;
			cmdMediaSourceEdit_1.Enabled = false;
			cmdMediaSourceEdit_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceEdit_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceEdit_1.Location = new Point(384, 168);
			cmdMediaSourceEdit_1.Name = "cmdMediaSourceEdit_1";
			cmdMediaSourceEdit_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceEdit_1.Size = new Size(80, 25);
			cmdMediaSourceEdit_1.TabIndex = 14;
			cmdMediaSourceEdit_1.Text = "{{Verweis}} Ändern§02151§";
			cmdMediaSourceEdit_1.UseVisualStyleBackColor = false;

			// cmdMediaSourceAddColl_2
			cmdMediaSourceAddColl_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceAddColl_2.Cursor = Cursors.Default;
			cmdMediaSourceAddColl_2.Enabled = false;
			cmdMediaSourceAddColl_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceAddColl_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceAddColl_2.Location = new Point(112, 304);
			cmdMediaSourceAddColl_2.Name = "cmdMediaSourceAddColl_2";
			cmdMediaSourceAddColl_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceAddColl_2.Size = new Size(128, 25);
			cmdMediaSourceAddColl_2.TabIndex = 21;
			cmdMediaSourceAddColl_2.Text = "Sammlung hinzufügen§02152§";
			cmdMediaSourceAddColl_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceAddFolder_2
			cmdMediaSourceAddFolder_2.BackColor = SystemColors.Highlight;
			cmdMediaSourceAddFolder_2.Cursor = Cursors.Default;
			cmdMediaSourceAddFolder_2.Enabled = false;
			cmdMediaSourceAddFolder_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceAddFolder_2.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceAddFolder_2.Location = new Point(240, 304);
			cmdMediaSourceAddFolder_2.Name = "cmdMediaSourceAddFolder_2";
			cmdMediaSourceAddFolder_2.RightToLeft = RightToLeft.No;
			cmdMediaSourceAddFolder_2.Size = new Size(128, 25);
			cmdMediaSourceAddFolder_2.TabIndex = 22;
			cmdMediaSourceAddFolder_2.Text = "Ordner hinzufügen§02153§";
			cmdMediaSourceAddFolder_2.UseVisualStyleBackColor = false;

			// cmdMediaSourceAddColl_1
			cmdMediaSourceAddColl_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceAddColl_1.Cursor = Cursors.Default;
			cmdMediaSourceAddColl_1.Enabled = false;
			cmdMediaSourceAddColl_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceAddColl_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceAddColl_1.Location = new Point(112, 168);
			cmdMediaSourceAddColl_1.Name = "cmdMediaSourceAddColl_1";
			cmdMediaSourceAddColl_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceAddColl_1.Size = new Size(128, 25);
			cmdMediaSourceAddColl_1.TabIndex = 12;
			cmdMediaSourceAddColl_1.Text = "Sammlung hinzufügen§02154§";
			cmdMediaSourceAddColl_1.UseVisualStyleBackColor = false;

			// cmdMediaSourceAddFolder_1
			cmdMediaSourceAddFolder_1.BackColor = SystemColors.Highlight;
			cmdMediaSourceAddFolder_1.Cursor = Cursors.Default;
			cmdMediaSourceAddFolder_1.Enabled = false;
			cmdMediaSourceAddFolder_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cmdMediaSourceAddFolder_1.ForeColor = SystemColors.HighlightText;
			cmdMediaSourceAddFolder_1.Location = new Point(240, 168);
			cmdMediaSourceAddFolder_1.Name = "cmdMediaSourceAddFolder_1";
			cmdMediaSourceAddFolder_1.RightToLeft = RightToLeft.No;
			cmdMediaSourceAddFolder_1.Size = new Size(128, 25);
			cmdMediaSourceAddFolder_1.TabIndex = 13;
			cmdMediaSourceAddFolder_1.Text = "Ordner hinzufügen§02155§";
			cmdMediaSourceAddFolder_1.UseVisualStyleBackColor = false;

			// pnlMediaSources
			pnlMediaSources.BackColor = SystemColors.Highlight;
			pnlMediaSources.Controls.Add(lstMediaSource_2);
			pnlMediaSources.Controls.Add(lstMediaSource_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceDestForNew_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceDestForNew_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceDelete_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceDelete_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceEdit_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceEdit_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceAddColl_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceAddFolder_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceAddColl_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceAddFolder_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceDown_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceDown_1);
			pnlMediaSources.Controls.Add(cmdMediaSourceUp_2);
			pnlMediaSources.Controls.Add(cmdMediaSourceUp_1);
			pnlMediaSources.Controls.Add(lblMediaSourceLang_2);
			pnlMediaSources.Controls.Add(lblMediaSourceLang_1);
			pnlMediaSources.Controls.Add(lblCheckDiry);
			pnlMediaSources.Controls.Add(lblCheckCD);
			pnlMediaSources.Font = new Font("Arial", 8.25f);
			pnlMediaSources.ForeColor = SystemColors.HighlightText;
			pnlMediaSources.Location = new Point(24, 120);
			pnlMediaSources.Name = "pnlMediaSources";
			pnlMediaSources.Size = new Size(752, 348);
			pnlMediaSources.TabIndex = 5;

			// wMedNotFound
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = SystemColors.Control;
			ClientSize = new Size(794, 540);
			Controls.Add(pnlMediaSources);
			Controls.Add(txtFile);
			Controls.Add(txtDiry);
			Controls.Add(chkMedNotFoundDisabled);
			Controls.Add(cmdOK);
			Controls.Add(cmdCancel);
			Controls.Add(lblFound);
			Controls.Add(lblFileCapt);
			Controls.Add(lblDiryCapt);
			Controls.Add(lblMsg);
			Cursor = Cursors.Default;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			HelpButton = true;
			KeyPreview = true;
			Location = new Point(3, 22);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "wMedNotFound";
			RightToLeft = RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			pnlMediaSources.ResumeLayout(false);
			pnlMediaSources.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

			Activated += Form_Activated;
			Shown += Form_Shown;
			cmdCancel.Click += cmdCancel_Click;
			cmdOK.Click += cmdOK_Click;
			KeyPress += Form_KeyPress;
			FormClosing += Form_FormClosing;
			HelpButtonClicked += Form_HelpButtonClicked;
			lblCheckCD.Click += lblCheckCD_Click;
		}
	}
}
