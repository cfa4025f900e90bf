/*
 * Modal dialog that asks whether to import data from an older installed version, and from which
 * one. The constructor lays out and localizes the form, then fills the combo box with one entry
 * per version from mU's MinVersion to MaxVersion and preselects the default. Show hands its
 * arguments to mU, shows the form modally and returns mU.Result. Each button reports the choice to
 * mU (OK2 with the list index, or Cancel2) before hiding the form, and a user close is also routed
 * to mU. Size and ClientSize hide the base properties so that designer sizing runs the scaling
 * setup.
 */
using System;
using Vok.Core.UI;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Vok.Core;
using Vok.GUI;
using Vok.GUI.Win;

using Vok.Core.Upgrade;
using Vok.Core.Info;

namespace Vok.GUI.Win.Upgrade
{

/// <summary>
/// Asks whether to import data from an older installed version, and from which one.
/// </summary>
internal class wAskConvert : System.Windows.Forms.Form
{
	/// <summary>
	/// Form id passed to the shared helpers for scaling, activation, showing and hiding.
	/// </summary>
	const Vok.Core.cForms.nForm meForm = cForms.nForm.AskConvert;
	uAskConvert mU;
	bool mbInitializeDone = false;
	cSessionWin mSession;
	cUI mUI;
	cControlsV7Win mControlsV7;
	internal wAskConvert(cSessionWin vSession) : base()
	{
		mSession = vSession;
		mUI = mSession.mUI;
		mU = new uAskConvert(mSession);
		InitializeComponent();
        cMonoProblemWin.InitializeComponent2(this);
        // The Size and ClientSize setters pass this flag on. It is false while InitializeComponent
        // runs and becomes true only at the end of the constructor.
        mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

		mControlsV7 = new cControlsV7Win(this, null, new System.Windows.Forms.Button[] {
	});
		cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.AskConvert, "");
		// The designer leaves "#" in lblTitle and lblInfo, so their texts are set only here.
		lblTitle.Text = mUI.Res(8563, "Daten aus alter Version übertragen");
		lblInfo.Text = mUI.Res(8564, "Wenn Sie eine alte Version des+V+trainers auf Ihrem Computer installiert haben, sollten Sie zunächst V+dateien, Einstellungen und Lernergebnisse aus dem alten Programm ins neue übertragen.");
		mSession.W.ResolveColors(this, cForms.nForm.AskConvert);

		// Runs before MinVersion, MaxVersion and DefaultSourceVersion are read below.
		mU.New2();

		int iMMin = mU.MinVersion;
		int iMMax = mU.MaxVersion;
		cboConvertSource.Items.Clear();
		// Item index = version − MinVersion. With versions 5 to 7, index 0 is version 5 and index
		// 2 is version 7.
		for (int iM = iMMin; iM <= iMMax; iM++)
			cboConvertSource.Items.Add(gV.Tx(mUI.Res(8562, "Version ~1"), new string[] { cInstallInfo.MainVersionString((gM.nVersion) iM) }));
		// The default version is shifted by the same offset, so default version 6 selects index 1.
		gF.SetCbo(cboConvertSource, mU.DefaultSourceVersion - iMMin);
		mbInitializeDone = true;
	}
	/// <summary>
	/// mU.Result is read only after ShowModalForm returns, by which time a button handler or the
	/// close handling has passed the user's choice to mU.
	/// </summary>
	internal uAskConvert.nResult Show(uAskConvert.cShowArgs vArgs)
	{
		mU.PrepareShow(vArgs);

		cFormsWin.SetFrmTitle(this, cForms.nForm.AskConvert, gM.mInstallInfo.ProgramTitle(false, true, gM.mAccess, mUI));
		mSession.W.ShowModalForm(cForms.nForm.AskConvert, this);

		return mU.Result;
	}

	/// <summary>
	/// Hides Form.Size so the designer's assignments run the scaling setup. Calls made through a
	/// Form or Control reference skip this setter.
	/// </summary>
	public new System.Drawing.Size Size {
	get {
		return base.Size;
	}
	set {
		cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
		base.Size = value;
	}
	}

	public new System.Drawing.Size ClientSize {
	get {
		return base.ClientSize;
	}
	set {
		cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
		base.ClientSize = value;
	}
	}

	private void Form_Activated(System.Object sender, System.EventArgs e)
	{
		cFormsWin.FormActivated(this, meForm);
	}

	/// <summary>
	/// Once the form is visible, this restores the normal cursor, sets the help topic and puts
	/// focus on the import button.
	/// </summary>
	private void Form_Shown(System.Object sender, System.EventArgs e)
	{
		cFormsWin.FormShown(this, meForm);
		gM.OS.CursorSetDefault();
		mSession.SetHelpTopic(this, cHelp.nTopic.Convert);
		gF.SecureSetFocus(cmdConvert);
	}

	private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// A user close is cancelled and reported to mU instead, so the form survives and the
		// result stays readable.
		if (gF.UserIsClosing(e))
		{
			mU.UserIsClosingForm();
			e.Cancel = true;
		}
	}

	private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{
		mSession.mHelp.ShowHint(mSession, false);
		// Cancelling stops the default Windows Forms help-cursor mode after the hint is shown.
		e.Cancel = true;
	}

	private void cmdConvert_Click(System.Object sender, System.EventArgs e)
	{
		// The list index is passed on, not the version. It is relative to MinVersion, as the list
		// was built.
		mU.OK2(cboConvertSource.SelectedIndex);
		HideForm();
	}

	/// <summary>
	/// Both buttons use this only after they have passed the choice to mU.
	/// </summary>
	void HideForm()
	{
		mSession.W.FormHide(this, cForms.nForm.AskConvert, true);
	}

	/// <summary>
	/// The combo selection is ignored here, since nothing is to be imported.
	/// </summary>
	private void cmdNoOldVersion_Click(System.Object sender, System.EventArgs e)
	{
		mU.Cancel2();
		HideForm();
	}
	#region  Windows Form Designer Lines 	NOTE: The following procedure is required by the Windows Form Designer 	It can be modified using the Windows Form Designer.  	Do not modify it using the code editor. 
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolTip ToolTip1;
	private System.Windows.Forms.Button cmdNoOldVersion;
	private System.Windows.Forms.Button cmdConvert;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblInfo;
	private System.Windows.Forms.ComboBox cboConvertSource;
	private System.Windows.Forms.Label lblConvertSource;
	/// <summary>
	/// The components container owns ToolTip1, so disposing it releases the tool tip as well.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if ((components != null))
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The ClientSize assignment near the end goes through this class's hiding setter, because
	/// "this" is typed as wAskConvert. At that point mbInitializeDone is still false.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdNoOldVersion = new System.Windows.Forms.Button();
			this.cmdConvert = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.cboConvertSource = new System.Windows.Forms.ComboBox();
			this.lblConvertSource = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmdNoOldVersion
			// 
			this.cmdNoOldVersion.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdNoOldVersion.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdNoOldVersion.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNoOldVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.cmdNoOldVersion.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdNoOldVersion.Location = new System.Drawing.Point(256, 152);
			this.cmdNoOldVersion.Name = "cmdNoOldVersion";
			this.cmdNoOldVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNoOldVersion.Size = new System.Drawing.Size(224, 33);
			this.cmdNoOldVersion.TabIndex = 5;
			this.cmdNoOldVersion.Text = "&Keine alte Version installiert§00073§";
			this.cmdNoOldVersion.UseVisualStyleBackColor = false;
			// 
			// cmdConvert
			// 
			this.cmdConvert.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdConvert.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdConvert.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdConvert.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.cmdConvert.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdConvert.Location = new System.Drawing.Point(16, 152);
			this.cmdConvert.Name = "cmdConvert";
			this.cmdConvert.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdConvert.Size = new System.Drawing.Size(232, 33);
			this.cmdConvert.TabIndex = 4;
			this.cmdConvert.Text = "&Daten übertragen§00074§";
			this.cmdConvert.UseVisualStyleBackColor = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTitle.Size = new System.Drawing.Size(15, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "#";
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = (System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lblInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfo.Location = new System.Drawing.Point(16, 48);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo.Size = new System.Drawing.Size(464, 72);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "#";
			// 
			// cboConvertSource
			// 
			this.cboConvertSource.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cboConvertSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboConvertSource.Font = new System.Drawing.Font("Arial", 8.25F);
			this.cboConvertSource.FormattingEnabled = true;
			this.cboConvertSource.Location = new System.Drawing.Point(120, 121);
			this.cboConvertSource.Name = "cboConvertSource";
			this.cboConvertSource.Size = new System.Drawing.Size(128, 22);
			this.cboConvertSource.TabIndex = 3;
			// 
			// lblConvertSource
			// 
			this.lblConvertSource.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblConvertSource.AutoSize = true;
			this.lblConvertSource.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblConvertSource.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvertSource.Font = new System.Drawing.Font("Arial", 8.25F);
			this.lblConvertSource.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblConvertSource.Location = new System.Drawing.Point(16, 124);
			this.lblConvertSource.Name = "lblConvertSource";
			this.lblConvertSource.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvertSource.Size = new System.Drawing.Size(82, 14);
			this.lblConvertSource.TabIndex = 2;
			this.lblConvertSource.Text = "Alte Version:§08561§";
			// 
			// wAskConvert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(497, 201);
			this.Controls.Add(this.cboConvertSource);
			this.Controls.Add(this.lblConvertSource);
			this.Controls.Add(this.cmdNoOldVersion);
			this.Controls.Add(this.cmdConvert);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblInfo);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Location = new System.Drawing.Point(72, 78);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wAskConvert";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.cmdConvert.Click += new System.EventHandler(this.cmdConvert_Click);
			this.cmdNoOldVersion.Click += new System.EventHandler(this.cmdNoOldVersion_Click);
			this.ResumeLayout(false);
			this.PerformLayout();

	}
	#endregion
}
}
