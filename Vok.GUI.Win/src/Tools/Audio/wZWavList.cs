/*
 * A dialog that collects a source path and a destination path and passes them to uZWavList when
 * Start is pressed. uZWavList writes task, status and percentage text back into three labels
 * through callbacks. The constructor sets up the logic object, lays out the controls and then
 * calls New2, and Show calls PrepareShow before the form is displayed. The Size and ClientSize
 * properties are replaced so that every resize first goes through the scaling helpers. The End
 * button hides the form and exits the program.
 */
using Vok.Core;
using Vok.Core.Tools.Audio;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using static Vok.Core.cForms;
using static Vok.Core.Info.cHelp;
using static Vok.Core.Tools.Audio.uZWavList;

namespace Vok.GUI.Win.Tools.Audio
{
	internal class wZWavList : Form
	{
/// <summary>
/// Identifies this form in each cFormsWin and session call below.
/// </summary>
private const nForm meForm = nForm.ZWavList;

/// <summary>
/// Created before InitializeComponent, so the logic object exists before any control is built.
/// </summary>
private uZWavList mU;
private bool mbInitializeDone;
private cSessionWin mSession;
private cUI mUI;

/// <summary>
/// Order matters: mbInitializeDone stays false while InitializeComponent sets ClientSize, then
/// takes the early state after InitializeComponent2, and turns true only after New2. Size changes
/// made during setup therefore reach the scaling helpers as not yet initialized.
/// </summary>
internal wZWavList(cSessionWin vSession)
{
mSession = vSession;
mUI = mSession.mUI;
mU = new uZWavList(mSession);
InitializeComponent();
cMonoProblemWin.InitializeComponent2(this);
mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
cFormsWin.SetFrmTitle(this, meForm, cUI.NoRes("Vertonungsliste erstellen"));
mU.New2();
mbInitializeDone = true;
}

internal void Show(uZWavList.cShowArgs vShowArgs)
{
// PrepareShow runs before the form is shown, so its state is ready when Activated and Shown fire.
mU.PrepareShow(vShowArgs);
mSession.W.ShowIndependentForm(meForm, this);
}

public new Size Size
{
get
{
return base.Size;
}

// The cast reaches the base Form property; assigning Size here would call this setter again
// endlessly.
set
{
cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
(this as Form).Size = value;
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
// This follows the same pattern as Size. InitializeComponent assigns 466x149 here while
// mbInitializeDone is still false.
cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
(this as Form).ClientSize = value;
}
}

private void Form_Activated(object sender, EventArgs e)
{
cFormsWin.FormActivated(this, meForm);
}

private void Form_Shown(object sender, EventArgs e)
{
cFormsWin.FormShown(this, meForm);
// Resets the cursor once the form is visible and sets the help topic to nTopic.Unknown for this
// form.
gM.OS.CursorSetDefault();
mSession.SetHelpTopic(this, nTopic.Unknown);
}

private void cmdEnd_Click(object sender, EventArgs e)
{
// The form is hidden through the session first, and only then does the program exit.
HideForm();
gM.ExitProgram();
}

/// <summary>
/// The three callbacks let uZWavList report task, status and percentage; passing true repaints the
/// label at once instead of waiting for the message loop.
/// </summary>
private void cmdStart_Click(object sender, EventArgs e)
{
mU.CmdStart(txtSrcPth.Text, txtDestPth.Text, LblTaskSetText, LblStatusSetText, LblPercentSetText);
}

private void HideForm()
{
mSession.W.FormHide(this, meForm, false);
}

/// <summary>
/// The three label setters share one signature so each can be passed as a callback to CmdStart.
/// Because vbRefresh defaults to false, a plain call only sets Text.
/// </summary>
private void LblTaskSetText(string vsText, bool vbRefresh = false)
{
lblTask.Text = vsText;
if (vbRefresh)
{
lblTask.Refresh();
}
}

private void LblStatusSetText(string vsText, bool vbRefresh = false)
{
lblStatus.Text = vsText;
if (vbRefresh)
{
lblStatus.Refresh();
}
}

private void LblPercentSetText(string vsText, bool vbRefresh = false)
{
lblPerc.Text = vsText;
if (vbRefresh)
{
lblPerc.Refresh();
}
}

#region " Vom Windows Form Designer generierter Code "

// Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
[DebuggerNonUserCode()]
protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
components.Dispose();
}
base.Dispose(disposing);
}

/// <summary>
/// ToolTip1 is created with this container, so disposing components in Dispose also releases the
/// tooltip.
/// </summary>
private System.ComponentModel.IContainer components;
private ToolTip ToolTip1;
private Button cmdEnd;
private Button cmdStart;
private TextBox txtDestPth;
private TextBox txtSrcPth;
private Label lblPerc;
private Label lblStatus;
private Label lblTask;
private Label lblDestPth;
private Label lblSrcPth;
// Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
// Sie kann mit dem Windows Form-Designer modifiziert werden.  
// Verwenden Sie nicht den Code-Editor zur Bearbeitung.
[DebuggerStepThrough()]
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
this.cmdEnd = new System.Windows.Forms.Button();
this.cmdStart = new System.Windows.Forms.Button();
this.txtDestPth = new System.Windows.Forms.TextBox();
this.txtSrcPth = new System.Windows.Forms.TextBox();
this.lblPerc = new System.Windows.Forms.Label();
this.lblStatus = new System.Windows.Forms.Label();
this.lblTask = new System.Windows.Forms.Label();
this.lblDestPth = new System.Windows.Forms.Label();
this.lblSrcPth = new System.Windows.Forms.Label();
this.SuspendLayout();
// 
// cmdEnd
// 
this.cmdEnd.BackColor = System.Drawing.SystemColors.Control;
this.cmdEnd.Cursor = System.Windows.Forms.Cursors.Default;
this.cmdEnd.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.cmdEnd.ForeColor = System.Drawing.SystemColors.ControlText;
this.cmdEnd.Location = new System.Drawing.Point(280, 80);
this.cmdEnd.Name = "cmdEnd";
this.cmdEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.cmdEnd.Size = new System.Drawing.Size(161, 25);
this.cmdEnd.TabIndex = 5;
this.cmdEnd.Text = "Programm be&enden§§§§";
this.cmdEnd.UseVisualStyleBackColor = false;
// 
// cmdStart
// 
this.cmdStart.BackColor = System.Drawing.SystemColors.Control;
this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.cmdStart.ForeColor = System.Drawing.SystemColors.ControlText;
this.cmdStart.Location = new System.Drawing.Point(88, 80);
this.cmdStart.Name = "cmdStart";
this.cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.cmdStart.Size = new System.Drawing.Size(161, 25);
this.cmdStart.TabIndex = 4;
this.cmdStart.Text = "Umwandlung &starten§§§§";
this.cmdStart.UseVisualStyleBackColor = false;
// 
// txtDestPth
// 
this.txtDestPth.AcceptsReturn = true;
this.txtDestPth.BackColor = System.Drawing.SystemColors.Window;
this.txtDestPth.Cursor = System.Windows.Forms.Cursors.IBeam;
this.txtDestPth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtDestPth.ForeColor = System.Drawing.SystemColors.WindowText;
this.txtDestPth.Location = new System.Drawing.Point(88, 48);
this.txtDestPth.MaxLength = 0;
this.txtDestPth.Name = "txtDestPth";
this.txtDestPth.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.txtDestPth.Size = new System.Drawing.Size(353, 20);
this.txtDestPth.TabIndex = 2;
this.txtDestPth.Text = "d:\\Vokabeltrainer\\Arbeit\\Wortschätze\\Vertonungen\\WavList.dat";
// 
// txtSrcPth
// 
this.txtSrcPth.AcceptsReturn = true;
this.txtSrcPth.BackColor = System.Drawing.SystemColors.Window;
this.txtSrcPth.Cursor = System.Windows.Forms.Cursors.IBeam;
this.txtSrcPth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtSrcPth.ForeColor = System.Drawing.SystemColors.WindowText;
this.txtSrcPth.Location = new System.Drawing.Point(88, 24);
this.txtSrcPth.MaxLength = 0;
this.txtSrcPth.Name = "txtSrcPth";
this.txtSrcPth.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.txtSrcPth.Size = new System.Drawing.Size(353, 20);
this.txtSrcPth.TabIndex = 0;
this.txtSrcPth.Text = "d:\\Vokabeltrainer\\Arbeit\\Wortschätze\\Vertonungen\\Vertonungen.txt";
// 
// lblPerc
// 
this.lblPerc.BackColor = System.Drawing.SystemColors.Control;
this.lblPerc.Cursor = System.Windows.Forms.Cursors.Default;
this.lblPerc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblPerc.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblPerc.Location = new System.Drawing.Point(400, 120);
this.lblPerc.Name = "lblPerc";
this.lblPerc.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.lblPerc.Size = new System.Drawing.Size(41, 17);
this.lblPerc.TabIndex = 8;
this.lblPerc.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// lblStatus
// 
this.lblStatus.BackColor = System.Drawing.SystemColors.Control;
this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblStatus.Location = new System.Drawing.Point(312, 120);
this.lblStatus.Name = "lblStatus";
this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.lblStatus.Size = new System.Drawing.Size(73, 17);
this.lblStatus.TabIndex = 7;
this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// lblTask
// 
this.lblTask.BackColor = System.Drawing.SystemColors.Control;
this.lblTask.Cursor = System.Windows.Forms.Cursors.Default;
this.lblTask.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblTask.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblTask.Location = new System.Drawing.Point(88, 120);
this.lblTask.Name = "lblTask";
this.lblTask.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.lblTask.Size = new System.Drawing.Size(209, 17);
this.lblTask.TabIndex = 6;
this.lblTask.Text = "Bereit.§§§§";
// 
// lblDestPth
// 
this.lblDestPth.AutoSize = true;
this.lblDestPth.BackColor = System.Drawing.SystemColors.Control;
this.lblDestPth.Cursor = System.Windows.Forms.Cursors.Default;
this.lblDestPth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblDestPth.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblDestPth.Location = new System.Drawing.Point(16, 48);
this.lblDestPth.Name = "lblDestPth";
this.lblDestPth.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.lblDestPth.Size = new System.Drawing.Size(74, 14);
this.lblDestPth.TabIndex = 3;
this.lblDestPth.Text = "Zieldatei:§§§§";
// 
// lblSrcPth
// 
this.lblSrcPth.AutoSize = true;
this.lblSrcPth.BackColor = System.Drawing.SystemColors.Control;
this.lblSrcPth.Cursor = System.Windows.Forms.Cursors.Default;
this.lblSrcPth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblSrcPth.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblSrcPth.Location = new System.Drawing.Point(16, 24);
this.lblSrcPth.Name = "lblSrcPth";
this.lblSrcPth.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.lblSrcPth.Size = new System.Drawing.Size(81, 14);
this.lblSrcPth.TabIndex = 1;
this.lblSrcPth.Text = "Quelldatei:§§§§";
// 
// wZWavList
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
this.BackColor = System.Drawing.SystemColors.Control;
this.ClientSize = new System.Drawing.Size(466, 149);
this.Controls.Add(this.txtDestPth);
this.Controls.Add(this.txtSrcPth);
this.Controls.Add(this.cmdEnd);
this.Controls.Add(this.cmdStart);
this.Controls.Add(this.lblPerc);
this.Controls.Add(this.lblStatus);
this.Controls.Add(this.lblTask);
this.Controls.Add(this.lblDestPth);
this.Controls.Add(this.lblSrcPth);
this.Cursor = System.Windows.Forms.Cursors.Default;
this.Location = new System.Drawing.Point(4, 23);
this.Name = "wZWavList";
this.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.ShowIcon = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "";
this.ResumeLayout(false);
this.PerformLayout();
this.Activated += Form_Activated;
this.Shown += Form_Shown;
this.cmdEnd.Click += cmdEnd_Click;
this.cmdStart.Click += cmdStart_Click;

}
#endregion
}
}
