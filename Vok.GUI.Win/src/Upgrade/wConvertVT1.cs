/*
 * Runs a modal dialog that imports version 1 data: vocabulary files on the first tab, and user
 * data, learning systems, printer settings and media and text folders on the second. The form
 * never converts anything itself. ToWinOpt copies the on-screen choices into a cWinOptConvertVT1,
 * and uConvertVT1 (mU) does the scanning and converting. mU reports back through delegates that
 * set labels, uncheck list items and drive a progress bar. Choosing the main folder asks mU what
 * it holds, which decides tab visibility and the vocabulary folder; a change of that folder
 * refills the checked list. Show loads the saved options before showing the form, and Cancel
 * writes them back to mSession.mWinOpt before hiding it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Info;
using Vok.Core.Upgrade;
using Vok.Core.Settings;
using Vok.Core.User;
using Vok.GUI.Win;
using Vok.Data.Win;

namespace Vok.GUI.Win.Upgrade
{
	internal class wConvertVT1 : Form
	{
	
	#region "Windows Form Designer generated code "
	
		/// <summary>
		/// Field order matters: mU needs the session, and the designer call below raises events
		/// whose handlers check mbInitializeDone and mbChangingTab.
		/// </summary>
		internal wConvertVT1(cSessionWin vSession) : base()
		{
			
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uConvertVT1(mSession);
			
			//This call is required by the Windows Form Designer.
			if (gV.Confirm()) {
				gM.UnexpectedCase("");
			}
			InitializeComponent();
			// This runs after the designer code, so it works on controls that already exist.
			cMonoProblemWin.InitializeComponent2(this);
			// Copies the early-init flag so handlers that run before the end of this constructor
			// can tell whether they may act. It is set to true for good at the end.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			//Add any initialization after the InitializeComponent() call
			chkFolderConvert = new CheckBox[]{chkFolderConvert_0, chkFolderConvert_1};
			// In all three arrays, index 0 is the media folder row and index 1 is the text folder
			// row, matching the _0 and _1 control names. FromWinOpt, ToWinOpt and
			// chkFolderConvert_CheckStateChanged all rely on that shared index.
			optFolderMove = new RadioButton[]{optFolderMove_0, optFolderMove_1};
			optFolderCopy = new RadioButton[]{optFolderCopy_0, optFolderCopy_1};
			// Each file list object pairs a read-only path box with its "..." button. The
			// TextChanged handlers read the folder back through Diry, not from the text box.
			mFilMain = new cFileListBoxWin(txtMainDiry, cmdMainDiry, (ListBox) null, "");
			mFilVoc = new cFileListBoxWin(txtVocDiry, cmdVocDiry, (ListBox) null, "", true);
			// The progress display draws on picStatus. Only cmdConvertVoc_Click hands it to mU;
			// the data conversion reports through labels instead.
			mProgress = new cProgressWin(picStatus, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), true);
			mControlsV7 = new cControlsV7Win(this);
			
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.ConvertVT1, mUI.Res(294, "Datenimport aus Version 1"));
			lblDataInfo.Text = mUI.Res(295, "Hinweis: Diese Daten werden als persönliche Einstellungen und Dateien gespeichert, die nur wirksam bzw. zugänglich werden, wenn Sie sich beim Start des Programms mit Ihrem Kürzel identifizieren.");
			// The ~1 in the resource text is filled by gV.Tx with its second argument, here the
			// folder name of the standard version 1 install folder.
			lblEnterDiry.Text = gV.Tx(mUI.Res(5981, "Bitte stellen Sie den Ordner '~1' ein, in dem sich die alte Version des+V+trainers (Version 1) befindet:"), gIO.FolderOfDiry(cInstallInfo.StandardInstallDiry(gM.nVersion.V1)));
			chkFolderConvert[0].Text = gV.Tx(mUI.Res(5982, "Media-Dateien (= Inhalt des Unterordners '~1')"), cInstallInfo.FolderNameMedia(gM.nVersion.V1));
			
			mSession.W.ResolveColors(this, cForms.nForm.ConvertVT1);
			// mbChangingTab makes both folder TextChanged handlers return early while the tab is
			// switched, so no folder scan runs at this point.
			mbChangingTab = true;
			gF.SetTab(tabConvert, 0);
			mbChangingTab = false;
			
			// The last argument of CboFill is 2. The three '#'-separated entries give ToWinOpt an
			// index from 0 to 2.
			gF.CboFill(cboLearnHelp, mUI.Res(296, "Immer in Beispielsätze#Immer in Lernhilfen#Teils in Sätze, teils in Lernhilfen"), 2);
			// This is the starting folder. Show then applies the saved folders over it through
			// FromWinOpt.
			mFilMain.Diry = "C:" + gIO.DirSep;
			mU.New2();
			
			mbInitializeDone = true;
			
		}

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					
					components.Dispose();
				}
			}
            base.Dispose(Disposing);
        }


        //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal System.Windows.Forms.RadioButton optPrivate_0;
		internal System.Windows.Forms.RadioButton optPrivate_1;
		internal System.Windows.Forms.Button cmdMainDiry;
		internal System.Windows.Forms.CheckBox chkRemoveOldAudPho;
		internal System.Windows.Forms.TabControl tabConvert;
		internal System.Windows.Forms.TabPage tpgConvert_0;
		internal System.Windows.Forms.CheckedListBox lstVoc;
        internal System.Windows.Forms.Button cmdNoVFs;
        internal System.Windows.Forms.Button cmdAllVFs;
        internal System.Windows.Forms.Label lblSelectVoc;
		internal System.Windows.Forms.Label lblStatusVoc;
		internal System.Windows.Forms.Button cmdConvertVoc;
		internal System.Windows.Forms.PictureBox picStatus;
		internal System.Windows.Forms.CheckBox chkShowOptions;
		internal System.Windows.Forms.CheckBox chkResults;
		internal System.Windows.Forms.Label lblPrivate_1;
		internal System.Windows.Forms.Label lblPrivate_0;
		internal System.Windows.Forms.Panel pnlOptions;
		internal System.Windows.Forms.CheckBox chkNoSepInBrack;
		internal System.Windows.Forms.CheckBox chkSepAt_2;
		internal System.Windows.Forms.CheckBox chkSepAt_1;
		internal System.Windows.Forms.CheckBox chkSepAt_0;
		internal System.Windows.Forms.ComboBox cboLearnHelp;
		internal System.Windows.Forms.Label lblSepAt;
		internal System.Windows.Forms.Label lblLearnHelp;
		internal System.Windows.Forms.Panel pnlOptions2;
		internal System.Windows.Forms.Button cmdCancelConvertVoc;
		internal System.Windows.Forms.TabPage tpgConvert_1;
		internal System.Windows.Forms.Label lblSelectData;
		internal System.Windows.Forms.Label lblStatusData;
		internal System.Windows.Forms.Label lblStatusFile;
		internal System.Windows.Forms.Label lblDataInfo;
		internal System.Windows.Forms.CheckBox chkUser;
		internal System.Windows.Forms.CheckBox chkLearnOwn;
		internal System.Windows.Forms.CheckBox chkLearnGiven;
		internal System.Windows.Forms.CheckBox chkFolderConvert_0;
		internal System.Windows.Forms.CheckBox chkFolderConvert_1;
		internal System.Windows.Forms.Button cmdConvertData;
		internal System.Windows.Forms.Button cmdCancelConvertData;
		internal System.Windows.Forms.CheckBox chkPrinter;
		/// <summary>
		/// This box is read-only and borderless. Show writes the user's media target path into it
		/// on every call.
		/// </summary>
		internal System.Windows.Forms.TextBox txtFolderDest_0;
		internal System.Windows.Forms.RadioButton optFolderCopy_0;
		internal System.Windows.Forms.RadioButton optFolderMove_0;
		internal System.Windows.Forms.Panel pnlFolderOpt_0;
		internal System.Windows.Forms.TextBox txtFolderDest_1;
		internal System.Windows.Forms.RadioButton optFolderMove_1;
		internal System.Windows.Forms.RadioButton optFolderCopy_1;
		internal System.Windows.Forms.Panel pnlFolderOpt_1;
		internal System.Windows.Forms.Label lblEnterDiry;
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.TextBox txtMainDiry;
		internal System.Windows.Forms.Button cmdVocDiry;
		internal System.Windows.Forms.TextBox txtVocDiry;
		/// <summary>
		/// ToolTip1 is created with this container, so the Dispose override releases it together
		/// with the other components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Builds page 0 for vocabulary files (checked list, option panels, progress) and page 1
		/// for data choices with the move/copy panels, then wires the handlers. Its this.ClientSize
		/// assignment uses the hiding ClientSize property below, because the static type here is
		/// wConvertVT1.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
			this.optPrivate_0 = new System.Windows.Forms.RadioButton();
			this.optPrivate_1 = new System.Windows.Forms.RadioButton();
			this.cmdMainDiry = new System.Windows.Forms.Button();
			this.chkRemoveOldAudPho = new System.Windows.Forms.CheckBox();
			this.tabConvert = new System.Windows.Forms.TabControl();
			this.tpgConvert_0 = new System.Windows.Forms.TabPage();
			this.lstVoc = new System.Windows.Forms.CheckedListBox();
			this.cmdNoVFs = new System.Windows.Forms.Button();
			this.cmdAllVFs = new System.Windows.Forms.Button();
			this.cmdVocDiry = new System.Windows.Forms.Button();
			this.txtVocDiry = new System.Windows.Forms.TextBox();
			this.lblSelectVoc = new System.Windows.Forms.Label();
			this.lblStatusVoc = new System.Windows.Forms.Label();
			this.cmdConvertVoc = new System.Windows.Forms.Button();
			this.picStatus = new System.Windows.Forms.PictureBox();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.chkShowOptions = new System.Windows.Forms.CheckBox();
			this.chkResults = new System.Windows.Forms.CheckBox();
			this.lblPrivate_1 = new System.Windows.Forms.Label();
			this.lblPrivate_0 = new System.Windows.Forms.Label();
			this.pnlOptions2 = new System.Windows.Forms.Panel();
			this.lblLearnHelp = new System.Windows.Forms.Label();
			this.chkNoSepInBrack = new System.Windows.Forms.CheckBox();
			this.chkSepAt_2 = new System.Windows.Forms.CheckBox();
			this.chkSepAt_1 = new System.Windows.Forms.CheckBox();
			this.chkSepAt_0 = new System.Windows.Forms.CheckBox();
			this.cboLearnHelp = new System.Windows.Forms.ComboBox();
			this.lblSepAt = new System.Windows.Forms.Label();
			this.cmdCancelConvertVoc = new System.Windows.Forms.Button();
			this.tpgConvert_1 = new System.Windows.Forms.TabPage();
			this.lblDataInfo = new System.Windows.Forms.Label();
			this.lblSelectData = new System.Windows.Forms.Label();
			this.lblStatusData = new System.Windows.Forms.Label();
			this.lblStatusFile = new System.Windows.Forms.Label();
			this.chkUser = new System.Windows.Forms.CheckBox();
			this.chkLearnOwn = new System.Windows.Forms.CheckBox();
			this.chkLearnGiven = new System.Windows.Forms.CheckBox();
			this.chkFolderConvert_0 = new System.Windows.Forms.CheckBox();
			this.chkFolderConvert_1 = new System.Windows.Forms.CheckBox();
			this.cmdConvertData = new System.Windows.Forms.Button();
			this.cmdCancelConvertData = new System.Windows.Forms.Button();
			this.chkPrinter = new System.Windows.Forms.CheckBox();
			this.pnlFolderOpt_0 = new System.Windows.Forms.Panel();
			this.txtFolderDest_0 = new System.Windows.Forms.TextBox();
			this.optFolderCopy_0 = new System.Windows.Forms.RadioButton();
			this.optFolderMove_0 = new System.Windows.Forms.RadioButton();
			this.pnlFolderOpt_1 = new System.Windows.Forms.Panel();
			this.txtFolderDest_1 = new System.Windows.Forms.TextBox();
			this.optFolderMove_1 = new System.Windows.Forms.RadioButton();
			this.optFolderCopy_1 = new System.Windows.Forms.RadioButton();
			this.lblEnterDiry = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.txtMainDiry = new System.Windows.Forms.TextBox();
			this.tabConvert.SuspendLayout();
			this.tpgConvert_0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.picStatus).BeginInit();
			this.pnlOptions.SuspendLayout();
			this.pnlOptions2.SuspendLayout();
			this.tpgConvert_1.SuspendLayout();
			this.pnlFolderOpt_0.SuspendLayout();
			this.pnlFolderOpt_1.SuspendLayout();
			this.SuspendLayout();
			//
			//optPrivate_0
			//
			this.optPrivate_0.AutoSize = true;
			this.optPrivate_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.optPrivate_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPrivate_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.optPrivate_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optPrivate_0.Location = new System.Drawing.Point(0, 0);
			this.optPrivate_0.Name = "optPrivate_0";
			this.optPrivate_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPrivate_0.Size = new System.Drawing.Size(189, 18);
			this.optPrivate_0.TabIndex = 0;
			this.optPrivate_0.Text = "Als &öffentliche V+dateien§00257§";
			this.ToolTip1.SetToolTip(this.optPrivate_0, "Öffentliche V+dateien sind allen Anwendern auf diesem System zugänglich§00258§");
			this.optPrivate_0.UseVisualStyleBackColor = false;
			//
			//optPrivate_1
			//
			this.optPrivate_1.AutoSize = true;
			this.optPrivate_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.optPrivate_1.Checked = true;
			this.optPrivate_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPrivate_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.optPrivate_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optPrivate_1.Location = new System.Drawing.Point(0, 36);
			this.optPrivate_1.Name = "optPrivate_1";
			this.optPrivate_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPrivate_1.Size = new System.Drawing.Size(194, 18);
			this.optPrivate_1.TabIndex = 2;
			this.optPrivate_1.TabStop = true;
			this.optPrivate_1.Text = "Als &persönliche V+dateien§00259§";
			this.ToolTip1.SetToolTip(this.optPrivate_1, "Persönliche V+dateien werden unter Ihrem Kürzel gespeichert und sind daher nur Ihnen zugänglich§00260§");
			this.optPrivate_1.UseVisualStyleBackColor = false;
			//
			//cmdMainDiry
			//
			this.cmdMainDiry.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdMainDiry.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMainDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdMainDiry.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdMainDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMainDiry.Location = new System.Drawing.Point(736, 31);
			this.cmdMainDiry.Name = "cmdMainDiry";
			this.cmdMainDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdMainDiry.Size = new System.Drawing.Size(32, 22);
			this.cmdMainDiry.TabIndex = 2;
			this.cmdMainDiry.Text = "...";
			this.ToolTip1.SetToolTip(this.cmdMainDiry, "Dateiordner einstellen§06979§");
			this.cmdMainDiry.UseVisualStyleBackColor = false;
			//
			//chkRemoveOldAudPho
			//
            this.chkRemoveOldAudPho.AutoSize = true;
			this.chkRemoveOldAudPho.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkRemoveOldAudPho.Checked = true;
			this.chkRemoveOldAudPho.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRemoveOldAudPho.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkRemoveOldAudPho.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkRemoveOldAudPho.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkRemoveOldAudPho.Location = new System.Drawing.Point(0, 96);
			this.chkRemoveOldAudPho.Name = "chkRemoveOldAudPho";
			this.chkRemoveOldAudPho.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkRemoveOldAudPho.Size = new System.Drawing.Size(263, 18);
			this.chkRemoveOldAudPho.TabIndex = 5;
			this.chkRemoveOldAudPho.Text = "Auf neue Media-Dateien umstellen (empfohlen)§10505§";
			this.ToolTip1.SetToolTip(this.chkRemoveOldAudPho, "Entfernt beim Umwandeln von V+dateien alle Verweise auf alte Vertonungs-Dateien, zu denen eine neue (in dieser Version mitgelieferte) Vertonung vorliegt§00336§");
			this.chkRemoveOldAudPho.UseVisualStyleBackColor = false;
			//
			//tabConvert
			//
			this.tabConvert.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.tabConvert.Controls.Add(this.tpgConvert_0);
			this.tabConvert.Controls.Add(this.tpgConvert_1);
			this.tabConvert.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.tabConvert.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabConvert.ItemSize = new System.Drawing.Size(42, 18);
			this.tabConvert.Location = new System.Drawing.Point(24, 64);
			this.tabConvert.Name = "tabConvert";
			this.tabConvert.SelectedIndex = 0;
			this.tabConvert.Size = new System.Drawing.Size(752, 428);
			this.tabConvert.TabIndex = 3;
			this.tabConvert.Visible = false;
			//
			//tpgConvert_0
			//
			this.tpgConvert_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgConvert_0.Controls.Add(this.lstVoc);
			this.tpgConvert_0.Controls.Add(this.cmdNoVFs);
			this.tpgConvert_0.Controls.Add(this.cmdAllVFs);
			this.tpgConvert_0.Controls.Add(this.cmdVocDiry);
			this.tpgConvert_0.Controls.Add(this.txtVocDiry);
			this.tpgConvert_0.Controls.Add(this.lblSelectVoc);
			this.tpgConvert_0.Controls.Add(this.lblStatusVoc);
			this.tpgConvert_0.Controls.Add(this.cmdConvertVoc);
			this.tpgConvert_0.Controls.Add(this.picStatus);
			this.tpgConvert_0.Controls.Add(this.pnlOptions);
			this.tpgConvert_0.Controls.Add(this.pnlOptions2);
            this.tpgConvert_0.Controls.Add(this.cmdCancelConvertVoc);            
			this.tpgConvert_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgConvert_0.Location = new System.Drawing.Point(4, 22);
			this.tpgConvert_0.Name = "tpgConvert_0";
			this.tpgConvert_0.Size = new System.Drawing.Size(744, 402);
			this.tpgConvert_0.TabIndex = 0;
			this.tpgConvert_0.Text = "&V+dateien übertragen§00261§";
			//
			//lstVoc
			//
			this.lstVoc.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
			this.lstVoc.CheckOnClick = true;
			this.lstVoc.FormattingEnabled = true;
			this.lstVoc.IntegralHeight = false;
			this.lstVoc.Location = new System.Drawing.Point(24, 72);
			this.lstVoc.Name = "lstVoc";
			this.lstVoc.Size = new System.Drawing.Size(240, 284);
			this.lstVoc.Sorted = true;
			this.lstVoc.TabIndex = 3;
			//
			//cmdNoVFs
			//
			this.cmdNoVFs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdNoVFs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdNoVFs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNoVFs.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdNoVFs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdNoVFs.Location = new System.Drawing.Point(144, 364);
			this.cmdNoVFs.Name = "cmdNoVFs";
			this.cmdNoVFs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNoVFs.Size = new System.Drawing.Size(120, 25);
			this.cmdNoVFs.TabIndex = 5;
			this.cmdNoVFs.Text = "nichts markieren§00360§";
			this.cmdNoVFs.UseVisualStyleBackColor = false;
			this.cmdNoVFs.Click += new System.EventHandler(this.cmdNoVFs_Click);
			//
			//cmdAllVFs
			//
			this.cmdAllVFs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdAllVFs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdAllVFs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAllVFs.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdAllVFs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdAllVFs.Location = new System.Drawing.Point(24, 364);
			this.cmdAllVFs.Name = "cmdAllVFs";
			this.cmdAllVFs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAllVFs.Size = new System.Drawing.Size(120, 25);
			this.cmdAllVFs.TabIndex = 4;
			this.cmdAllVFs.Text = "alles markieren§00361§";
			this.cmdAllVFs.UseVisualStyleBackColor = false;
			this.cmdAllVFs.Click += new System.EventHandler(this.cmdAllVFs_Click);
			//
			//cmdVocDiry
			//
			this.cmdVocDiry.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdVocDiry.BackColor = System.Drawing.SystemColors.Control;
			this.cmdVocDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdVocDiry.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdVocDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdVocDiry.Location = new System.Drawing.Point(688, 39);
			this.cmdVocDiry.Name = "cmdVocDiry";
			this.cmdVocDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdVocDiry.Size = new System.Drawing.Size(32, 22);
			this.cmdVocDiry.TabIndex = 2;
			this.cmdVocDiry.Text = "...";
			this.cmdVocDiry.UseVisualStyleBackColor = false;
			//
			//txtVocDiry
			//
			this.txtVocDiry.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.txtVocDiry.Font = new System.Drawing.Font("Arial", (float) (8.25f));
			this.txtVocDiry.Location = new System.Drawing.Point(24, 40);
			this.txtVocDiry.Name = "txtVocDiry";
			this.txtVocDiry.ReadOnly = true;
			this.txtVocDiry.Size = new System.Drawing.Size(656, 20);
			this.txtVocDiry.TabIndex = 1;
			this.txtVocDiry.TextChanged += new System.EventHandler(this.txtVocDiry_TextChanged);
			//
			//lblSelectVoc
			//
			this.lblSelectVoc.AutoSize = true;
			this.lblSelectVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSelectVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSelectVoc.Font = new System.Drawing.Font("Arial", (float) (9.75f), System.Drawing.FontStyle.Bold);
			this.lblSelectVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSelectVoc.Location = new System.Drawing.Point(21, 16);
			this.lblSelectVoc.Name = "lblSelectVoc";
			this.lblSelectVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSelectVoc.Size = new System.Drawing.Size(443, 16);
			this.lblSelectVoc.TabIndex = 0;
			this.lblSelectVoc.Text = "Markierte V+dateien werden in die neue Version übertragen:§00262§";
			this.lblSelectVoc.Visible = false;
			//
			//lblStatusVoc
			//
			this.lblStatusVoc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lblStatusVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatusVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatusVoc.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblStatusVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatusVoc.Location = new System.Drawing.Point(408, 292);
			this.lblStatusVoc.Name = "lblStatusVoc";
			this.lblStatusVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatusVoc.Size = new System.Drawing.Size(312, 32);
			this.lblStatusVoc.TabIndex = 8;
			this.lblStatusVoc.Text = "Status§00263§";
			this.lblStatusVoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblStatusVoc.Visible = false;
			//
			//cmdConvertVoc
			//
			this.cmdConvertVoc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdConvertVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdConvertVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdConvertVoc.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdConvertVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdConvertVoc.Location = new System.Drawing.Point(528, 364);
			this.cmdConvertVoc.Name = "cmdConvertVoc";
			this.cmdConvertVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdConvertVoc.Size = new System.Drawing.Size(192, 25);
			this.cmdConvertVoc.TabIndex = 10;
			this.cmdConvertVoc.Text = "&Übertragung beginnen§00264§";
			this.cmdConvertVoc.UseVisualStyleBackColor = false;
			this.cmdConvertVoc.Click += new System.EventHandler(this.cmdConvertVoc_Click);
			//
			//picStatus
			//
			this.picStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.picStatus.BackColor = System.Drawing.SystemColors.Control;
			this.picStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.picStatus.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.picStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picStatus.Location = new System.Drawing.Point(408, 332);
			this.picStatus.Name = "picStatus";
			this.picStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picStatus.Size = new System.Drawing.Size(312, 19);
			this.picStatus.TabIndex = 21;
			this.picStatus.TabStop = false;
			this.picStatus.Visible = false;
			//
			//pnlOptions
			//
			this.pnlOptions.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlOptions.Controls.Add(this.chkShowOptions);
			this.pnlOptions.Controls.Add(this.chkRemoveOldAudPho);
			this.pnlOptions.Controls.Add(this.optPrivate_0);
			this.pnlOptions.Controls.Add(this.optPrivate_1);
			this.pnlOptions.Controls.Add(this.chkResults);
			this.pnlOptions.Controls.Add(this.lblPrivate_1);
			this.pnlOptions.Controls.Add(this.lblPrivate_0);
			this.pnlOptions.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlOptions.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.pnlOptions.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlOptions.Location = new System.Drawing.Point(280, 72);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlOptions.Size = new System.Drawing.Size(448, 133);
			this.pnlOptions.TabIndex = 6;
			this.pnlOptions.Visible = false;
			//
			//chkShowOptions
			//
			this.chkShowOptions.AutoSize = true;
			this.chkShowOptions.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkShowOptions.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkShowOptions.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkShowOptions.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkShowOptions.Location = new System.Drawing.Point(0, 112);
			this.chkShowOptions.Name = "chkShowOptions";
			this.chkShowOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkShowOptions.Size = new System.Drawing.Size(198, 18);
			this.chkShowOptions.TabIndex = 6;
			this.chkShowOptions.Text = "&Weitere Optionen anzeigen§00265§";
			this.chkShowOptions.UseVisualStyleBackColor = false;
			this.chkShowOptions.CheckStateChanged += new System.EventHandler(this.chkShowOptions_CheckStateChanged);
			//
			//chkResults
			//
            this.chkResults.AutoSize = true;
			this.chkResults.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResults.Checked = true;
			this.chkResults.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkResults.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResults.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkResults.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResults.Location = new System.Drawing.Point(0, 80);
			this.chkResults.Name = "chkResults";
			this.chkResults.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResults.Size = new System.Drawing.Size(271, 18);
			this.chkResults.TabIndex = 4;
			this.chkResults.Text = "&Lernergebnisse (Smileys) mit übernehmen§00266§";
			this.chkResults.UseVisualStyleBackColor = false;
			//
			//lblPrivate_1
			//
			this.lblPrivate_1.AutoSize = true;
			this.lblPrivate_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPrivate_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPrivate_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblPrivate_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPrivate_1.Location = new System.Drawing.Point(16, 53);
			this.lblPrivate_1.Name = "lblPrivate_1";
			this.lblPrivate_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPrivate_1.Size = new System.Drawing.Size(219, 14);
			this.lblPrivate_1.TabIndex = 3;
			this.lblPrivate_1.Text = "(nur unter Ihrem Kürzel zugänglich)§00267§";
			//
			//lblPrivate_0
			//
			this.lblPrivate_0.AutoSize = true;
			this.lblPrivate_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPrivate_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPrivate_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblPrivate_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPrivate_0.Location = new System.Drawing.Point(16, 17);
			this.lblPrivate_0.Name = "lblPrivate_0";
			this.lblPrivate_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPrivate_0.Size = new System.Drawing.Size(289, 14);
			this.lblPrivate_0.TabIndex = 1;
			this.lblPrivate_0.Text = "(allen Anwendern auf diesem System zugänglich)§00268§";
			//
			//pnlOptions2
			//
			this.pnlOptions2.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlOptions2.Controls.Add(this.lblLearnHelp);
			this.pnlOptions2.Controls.Add(this.chkNoSepInBrack);
			this.pnlOptions2.Controls.Add(this.chkSepAt_2);
			this.pnlOptions2.Controls.Add(this.chkSepAt_1);
			this.pnlOptions2.Controls.Add(this.chkSepAt_0);
			this.pnlOptions2.Controls.Add(this.cboLearnHelp);
			this.pnlOptions2.Controls.Add(this.lblSepAt);
			this.pnlOptions2.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlOptions2.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.pnlOptions2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlOptions2.Location = new System.Drawing.Point(280, 208);
			this.pnlOptions2.Name = "pnlOptions2";
			this.pnlOptions2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlOptions2.Size = new System.Drawing.Size(448, 84);
			this.pnlOptions2.TabIndex = 7;
			//
			//lblLearnHelp
			//
			this.lblLearnHelp.AutoSize = true;
			this.lblLearnHelp.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLearnHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLearnHelp.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblLearnHelp.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLearnHelp.Location = new System.Drawing.Point(192, 0);
			this.lblLearnHelp.Name = "lblLearnHelp";
			this.lblLearnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLearnHelp.Size = new System.Drawing.Size(187, 14);
			this.lblLearnHelp.TabIndex = 5;
			this.lblLearnHelp.Text = "Umwandlung von Lernhilfen:§00274§";
			//
			//chkNoSepInBrack
			//
            this.chkNoSepInBrack.AutoSize = true;
			this.chkNoSepInBrack.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkNoSepInBrack.Checked = true;
			this.chkNoSepInBrack.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNoSepInBrack.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkNoSepInBrack.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkNoSepInBrack.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkNoSepInBrack.Location = new System.Drawing.Point(0, 64);
			this.chkNoSepInBrack.Name = "chkNoSepInBrack";
			this.chkNoSepInBrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkNoSepInBrack.Size = new System.Drawing.Size(229, 18);
			this.chkNoSepInBrack.TabIndex = 4;
			this.chkNoSepInBrack.Text = "In runden Klammern nicht trennen§00269§";
			this.chkNoSepInBrack.UseVisualStyleBackColor = false;
			this.chkNoSepInBrack.Visible = false;
			//
			//chkSepAt_2
			//
            this.chkSepAt_2.AutoSize = true;
			this.chkSepAt_2.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkSepAt_2.Checked = true;
			this.chkSepAt_2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSepAt_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSepAt_2.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkSepAt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkSepAt_2.Location = new System.Drawing.Point(0, 48);
			this.chkSepAt_2.Name = "chkSepAt_2";
			this.chkSepAt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSepAt_2.Size = new System.Drawing.Size(143, 18);
			this.chkSepAt_2.TabIndex = 3;
			this.chkSepAt_2.Text = "&Zeilenvorschub§00270§";
			this.chkSepAt_2.UseVisualStyleBackColor = false;
			//
			//chkSepAt_1
			//
            this.chkSepAt_1.AutoSize = true;
			this.chkSepAt_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkSepAt_1.Checked = true;
			this.chkSepAt_1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSepAt_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSepAt_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkSepAt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkSepAt_1.Location = new System.Drawing.Point(0, 32);
			this.chkSepAt_1.Name = "chkSepAt_1";
			this.chkSepAt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSepAt_1.Size = new System.Drawing.Size(116, 18);
			this.chkSepAt_1.TabIndex = 2;
			this.chkSepAt_1.Text = "&Semikolon§00271§";
			this.chkSepAt_1.UseVisualStyleBackColor = false;
			//
			//chkSepAt_0
			//
            this.chkSepAt_0.AutoSize = true;
			this.chkSepAt_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkSepAt_0.Checked = true;
			this.chkSepAt_0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSepAt_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSepAt_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkSepAt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkSepAt_0.Location = new System.Drawing.Point(0, 16);
			this.chkSepAt_0.Name = "chkSepAt_0";
			this.chkSepAt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSepAt_0.Size = new System.Drawing.Size(103, 18);
			this.chkSepAt_0.TabIndex = 1;
			this.chkSepAt_0.Text = "&Komma§00272§";
			this.chkSepAt_0.UseVisualStyleBackColor = false;
			//
			//cboLearnHelp
			//
			this.cboLearnHelp.BackColor = System.Drawing.SystemColors.Window;
			this.cboLearnHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboLearnHelp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLearnHelp.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cboLearnHelp.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboLearnHelp.FormattingEnabled = true;
			this.cboLearnHelp.Location = new System.Drawing.Point(192, 24);
			this.cboLearnHelp.Name = "cboLearnHelp";
			this.cboLearnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboLearnHelp.Size = new System.Drawing.Size(249, 22);
			this.cboLearnHelp.TabIndex = 6;
			//
			//lblSepAt
			//
			this.lblSepAt.AutoSize = true;
			this.lblSepAt.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSepAt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSepAt.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblSepAt.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSepAt.Location = new System.Drawing.Point(0, 0);
			this.lblSepAt.Name = "lblSepAt";
			this.lblSepAt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSepAt.Size = new System.Drawing.Size(206, 14);
			this.lblSepAt.TabIndex = 0;
			this.lblSepAt.Text = "Stichwörter sind getrennt durch:§00273§";
			//
			//cmdCancelConvertVoc
			//
			this.cmdCancelConvertVoc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancelConvertVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancelConvertVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancelConvertVoc.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdCancelConvertVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancelConvertVoc.Location = new System.Drawing.Point(408, 364);
			this.cmdCancelConvertVoc.Name = "cmdCancelConvertVoc";
			this.cmdCancelConvertVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancelConvertVoc.Size = new System.Drawing.Size(120, 25);
			this.cmdCancelConvertVoc.TabIndex = 9;
			this.cmdCancelConvertVoc.Text = "&Abbrechen§00275§";
			this.cmdCancelConvertVoc.UseVisualStyleBackColor = false;
			this.cmdCancelConvertVoc.Visible = false;
			this.cmdCancelConvertVoc.Click += new System.EventHandler(this.cmdCancelConvertVoc_Click);
			//
			//tpgConvert_1
			//
			this.tpgConvert_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgConvert_1.Controls.Add(this.lblDataInfo);
			this.tpgConvert_1.Controls.Add(this.lblSelectData);
			this.tpgConvert_1.Controls.Add(this.lblStatusData);
			this.tpgConvert_1.Controls.Add(this.lblStatusFile);
			this.tpgConvert_1.Controls.Add(this.chkUser);
			this.tpgConvert_1.Controls.Add(this.chkLearnOwn);
			this.tpgConvert_1.Controls.Add(this.chkLearnGiven);
			this.tpgConvert_1.Controls.Add(this.chkFolderConvert_0);
			this.tpgConvert_1.Controls.Add(this.chkFolderConvert_1);
			this.tpgConvert_1.Controls.Add(this.cmdConvertData);
			this.tpgConvert_1.Controls.Add(this.cmdCancelConvertData);
			this.tpgConvert_1.Controls.Add(this.chkPrinter);
			this.tpgConvert_1.Controls.Add(this.pnlFolderOpt_0);
			this.tpgConvert_1.Controls.Add(this.pnlFolderOpt_1);
			this.tpgConvert_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgConvert_1.Location = new System.Drawing.Point(4, 22);
			this.tpgConvert_1.Name = "tpgConvert_1";
			this.tpgConvert_1.Size = new System.Drawing.Size(744, 402);
			this.tpgConvert_1.TabIndex = 1;
			this.tpgConvert_1.Text = "&Daten übertragen§00276§";
			//
			//lblDataInfo
			//
			this.lblDataInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDataInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDataInfo.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblDataInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDataInfo.Location = new System.Drawing.Point(360, 48);
			this.lblDataInfo.Name = "lblDataInfo";
			this.lblDataInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDataInfo.Size = new System.Drawing.Size(368, 104);
			this.lblDataInfo.TabIndex = 12;
			this.lblDataInfo.Text = "#";
			//
			//lblSelectData
			//
			this.lblSelectData.AutoSize = true;
			this.lblSelectData.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSelectData.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSelectData.Font = new System.Drawing.Font("Arial", (float) (9.75f), System.Drawing.FontStyle.Bold);
			this.lblSelectData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSelectData.Location = new System.Drawing.Point(29, 16);
			this.lblSelectData.Name = "lblSelectData";
			this.lblSelectData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSelectData.Size = new System.Drawing.Size(415, 16);
			this.lblSelectData.TabIndex = 0;
			this.lblSelectData.Text = "Markierte Daten werden in die neue Version übertragen:§00277§";
			//
			//lblStatusData
			//
			this.lblStatusData.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.lblStatusData.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatusData.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatusData.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblStatusData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatusData.Location = new System.Drawing.Point(32, 340);
			this.lblStatusData.Name = "lblStatusData";
			this.lblStatusData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatusData.Size = new System.Drawing.Size(704, 17);
			this.lblStatusData.TabIndex = 11;
			this.lblStatusData.Text = "Status§00278§";
			this.lblStatusData.Visible = false;
			//
			//lblStatusFile
			//
			this.lblStatusFile.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.lblStatusFile.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatusFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatusFile.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblStatusFile.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatusFile.Location = new System.Drawing.Point(32, 316);
			this.lblStatusFile.Name = "lblStatusFile";
			this.lblStatusFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatusFile.Size = new System.Drawing.Size(704, 17);
			this.lblStatusFile.TabIndex = 10;
			this.lblStatusFile.Text = "Dateiname§00279§";
			this.lblStatusFile.Visible = false;
			//
			//chkUser
			//
            this.chkUser.AutoSize = true;
			this.chkUser.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkUser.Checked = true;
			this.chkUser.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUser.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkUser.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkUser.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkUser.Location = new System.Drawing.Point(32, 48);
			this.chkUser.Name = "chkUser";
			this.chkUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkUser.Size = new System.Drawing.Size(147, 18);
			this.chkUser.TabIndex = 1;
			this.chkUser.Text = "Anwenderdaten§00280§";
			this.chkUser.UseVisualStyleBackColor = false;
			//
			//chkLearnOwn
			//
            this.chkLearnOwn.AutoSize = true;
			this.chkLearnOwn.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkLearnOwn.Checked = true;
			this.chkLearnOwn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLearnOwn.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkLearnOwn.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkLearnOwn.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkLearnOwn.Location = new System.Drawing.Point(32, 92);
			this.chkLearnOwn.Name = "chkLearnOwn";
			this.chkLearnOwn.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkLearnOwn.Size = new System.Drawing.Size(267, 18);
			this.chkLearnOwn.TabIndex = 3;
			this.chkLearnOwn.Text = "Lernsysteme Nr. 11 - ...  (eigene Eingabe)§00281§";
			this.chkLearnOwn.UseVisualStyleBackColor = false;
			//
			//chkLearnGiven
			//
            this.chkLearnGiven.AutoSize = true;
			this.chkLearnGiven.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkLearnGiven.Checked = true;
			this.chkLearnGiven.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLearnGiven.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkLearnGiven.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkLearnGiven.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkLearnGiven.Location = new System.Drawing.Point(32, 70);
			this.chkLearnGiven.Name = "chkLearnGiven";
			this.chkLearnGiven.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkLearnGiven.Size = new System.Drawing.Size(259, 18);
			this.chkLearnGiven.TabIndex = 2;
			this.chkLearnGiven.Text = "Lernsysteme Nr. 1 - 10   (vorgegebene)§00282§";
			this.chkLearnGiven.UseVisualStyleBackColor = false;
			//
			//chkFolderConvert_0
			//
            this.chkFolderConvert_0.AutoSize = true;
			this.chkFolderConvert_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkFolderConvert_0.Checked = true;
			this.chkFolderConvert_0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFolderConvert_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFolderConvert_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkFolderConvert_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkFolderConvert_0.Location = new System.Drawing.Point(32, 136);
			this.chkFolderConvert_0.Name = "chkFolderConvert_0";
			this.chkFolderConvert_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFolderConvert_0.Size = new System.Drawing.Size(136, 18);
			this.chkFolderConvert_0.TabIndex = 5;
			this.chkFolderConvert_0.Text = "Media-Dateien§00283§";
			this.chkFolderConvert_0.UseVisualStyleBackColor = false;
			this.chkFolderConvert_0.CheckStateChanged += new System.EventHandler(this.chkFolderConvert_CheckStateChanged);
			//
			//chkFolderConvert_1
			//
            this.chkFolderConvert_1.AutoSize = true;
			this.chkFolderConvert_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkFolderConvert_1.Checked = true;
			this.chkFolderConvert_1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFolderConvert_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFolderConvert_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkFolderConvert_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkFolderConvert_1.Location = new System.Drawing.Point(32, 216);
			this.chkFolderConvert_1.Name = "chkFolderConvert_1";
			this.chkFolderConvert_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFolderConvert_1.Size = new System.Drawing.Size(123, 18);
			this.chkFolderConvert_1.TabIndex = 8;
			this.chkFolderConvert_1.Text = "Textdateien§00284§";
			this.chkFolderConvert_1.UseVisualStyleBackColor = false;
			this.chkFolderConvert_1.Visible = false;
			this.chkFolderConvert_1.CheckStateChanged += new System.EventHandler(this.chkFolderConvert_CheckStateChanged);
			//
			//cmdConvertData
			//
			this.cmdConvertData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdConvertData.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdConvertData.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdConvertData.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdConvertData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdConvertData.Location = new System.Drawing.Point(528, 364);
			this.cmdConvertData.Name = "cmdConvertData";
			this.cmdConvertData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdConvertData.Size = new System.Drawing.Size(192, 25);
			this.cmdConvertData.TabIndex = 14;
			this.cmdConvertData.Text = "&Übertragung beginnen§00285§";
			this.cmdConvertData.UseVisualStyleBackColor = false;
			this.cmdConvertData.Click += new System.EventHandler(this.cmdConvertData_Click);
			//
			//cmdCancelConvertData
			//
			this.cmdCancelConvertData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancelConvertData.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancelConvertData.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancelConvertData.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdCancelConvertData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancelConvertData.Location = new System.Drawing.Point(408, 364);
			this.cmdCancelConvertData.Name = "cmdCancelConvertData";
			this.cmdCancelConvertData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancelConvertData.Size = new System.Drawing.Size(120, 25);
			this.cmdCancelConvertData.TabIndex = 13;
			this.cmdCancelConvertData.Text = "&Abbrechen§00286§";
			this.cmdCancelConvertData.UseVisualStyleBackColor = false;
			this.cmdCancelConvertData.Visible = false;
			this.cmdCancelConvertData.Click += new System.EventHandler(this.cmdCancelConvertData_Click);
			//
			//chkPrinter
			//
            this.chkPrinter.AutoSize = true;
			this.chkPrinter.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPrinter.Checked = true;
			this.chkPrinter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrinter.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPrinter.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.chkPrinter.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPrinter.Location = new System.Drawing.Point(32, 114);
			this.chkPrinter.Name = "chkPrinter";
			this.chkPrinter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPrinter.Size = new System.Drawing.Size(169, 18);
			this.chkPrinter.TabIndex = 4;
			this.chkPrinter.Text = "Druckereinstellungen§00287§";
			this.chkPrinter.UseVisualStyleBackColor = false;
			//
			//pnlFolderOpt_0
			//
			this.pnlFolderOpt_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlFolderOpt_0.Controls.Add(this.txtFolderDest_0);
			this.pnlFolderOpt_0.Controls.Add(this.optFolderCopy_0);
			this.pnlFolderOpt_0.Controls.Add(this.optFolderMove_0);
			this.pnlFolderOpt_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlFolderOpt_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.pnlFolderOpt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlFolderOpt_0.Location = new System.Drawing.Point(48, 158);
			this.pnlFolderOpt_0.Name = "pnlFolderOpt_0";
			this.pnlFolderOpt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlFolderOpt_0.Size = new System.Drawing.Size(668, 53);
			this.pnlFolderOpt_0.TabIndex = 7;
			//
			//txtFolderDest_0
			//
			this.txtFolderDest_0.AcceptsReturn = true;
			this.txtFolderDest_0.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.txtFolderDest_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.txtFolderDest_0.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFolderDest_0.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFolderDest_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.txtFolderDest_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.txtFolderDest_0.Location = new System.Drawing.Point(0, 36);
			this.txtFolderDest_0.MaxLength = 0;
			this.txtFolderDest_0.Name = "txtFolderDest_0";
			this.txtFolderDest_0.ReadOnly = true;
			this.txtFolderDest_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFolderDest_0.Size = new System.Drawing.Size(665, 13);
			this.txtFolderDest_0.TabIndex = 2;
			//
			//optFolderCopy_0
			//
            this.optFolderCopy_0.AutoSize = true;
			this.optFolderCopy_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.optFolderCopy_0.Checked = true;
			this.optFolderCopy_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.optFolderCopy_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.optFolderCopy_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optFolderCopy_0.Location = new System.Drawing.Point(0, 16);
			this.optFolderCopy_0.Name = "optFolderCopy_0";
			this.optFolderCopy_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optFolderCopy_0.Size = new System.Drawing.Size(236, 18);
			this.optFolderCopy_0.TabIndex = 1;
			this.optFolderCopy_0.TabStop = true;
			this.optFolderCopy_0.Text = "Kopie der Media-Dateien anfertigen§00288§";
			this.optFolderCopy_0.UseVisualStyleBackColor = false;
			//
			//optFolderMove_0
			//
            this.optFolderMove_0.AutoSize = true;
			this.optFolderMove_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.optFolderMove_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.optFolderMove_0.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.optFolderMove_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optFolderMove_0.Location = new System.Drawing.Point(0, 0);
			this.optFolderMove_0.Name = "optFolderMove_0";
			this.optFolderMove_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optFolderMove_0.Size = new System.Drawing.Size(338, 18);
			this.optFolderMove_0.TabIndex = 0;
			this.optFolderMove_0.Text = "Media-Dateien verschieben (und aus Version 1 löschen)§00289§";
			this.optFolderMove_0.UseVisualStyleBackColor = false;
			//
			//pnlFolderOpt_1
			//
			this.pnlFolderOpt_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlFolderOpt_1.Controls.Add(this.txtFolderDest_1);
			this.pnlFolderOpt_1.Controls.Add(this.optFolderMove_1);
			this.pnlFolderOpt_1.Controls.Add(this.optFolderCopy_1);
			this.pnlFolderOpt_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlFolderOpt_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.pnlFolderOpt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlFolderOpt_1.Location = new System.Drawing.Point(48, 238);
			this.pnlFolderOpt_1.Name = "pnlFolderOpt_1";
			this.pnlFolderOpt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlFolderOpt_1.Size = new System.Drawing.Size(668, 53);
			this.pnlFolderOpt_1.TabIndex = 9;
			this.pnlFolderOpt_1.Visible = false;
			//
			//txtFolderDest_1
			//
			this.txtFolderDest_1.AcceptsReturn = true;
			this.txtFolderDest_1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.txtFolderDest_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.txtFolderDest_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFolderDest_1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFolderDest_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.txtFolderDest_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.txtFolderDest_1.Location = new System.Drawing.Point(0, 36);
			this.txtFolderDest_1.MaxLength = 0;
			this.txtFolderDest_1.Name = "txtFolderDest_1";
			this.txtFolderDest_1.ReadOnly = true;
			this.txtFolderDest_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFolderDest_1.Size = new System.Drawing.Size(665, 13);
			this.txtFolderDest_1.TabIndex = 2;
			//
			//optFolderMove_1
			//
            this.optFolderMove_1.AutoSize = true;
			this.optFolderMove_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.optFolderMove_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.optFolderMove_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.optFolderMove_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optFolderMove_1.Location = new System.Drawing.Point(0, 0);
			this.optFolderMove_1.Name = "optFolderMove_1";
			this.optFolderMove_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optFolderMove_1.Size = new System.Drawing.Size(325, 18);
			this.optFolderMove_1.TabIndex = 0;
			this.optFolderMove_1.Text = "Textdateien verschieben (und aus Version 1 löschen)§00290§";
			this.optFolderMove_1.UseVisualStyleBackColor = false;
			//
			//optFolderCopy_1
			//
            this.optFolderCopy_1.AutoSize = true;
			this.optFolderCopy_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.optFolderCopy_1.Checked = true;
			this.optFolderCopy_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.optFolderCopy_1.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.optFolderCopy_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optFolderCopy_1.Location = new System.Drawing.Point(0, 16);
			this.optFolderCopy_1.Name = "optFolderCopy_1";
			this.optFolderCopy_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optFolderCopy_1.Size = new System.Drawing.Size(223, 18);
			this.optFolderCopy_1.TabIndex = 1;
			this.optFolderCopy_1.TabStop = true;
			this.optFolderCopy_1.Text = "Kopie der Textdateien anfertigen§00291§";
			this.optFolderCopy_1.UseVisualStyleBackColor = false;
			//
			//lblEnterDiry
			//
			this.lblEnterDiry.AutoSize = true;
			this.lblEnterDiry.BackColor = System.Drawing.SystemColors.Control;
			this.lblEnterDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblEnterDiry.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.lblEnterDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEnterDiry.Location = new System.Drawing.Point(24, 16);
			this.lblEnterDiry.Name = "lblEnterDiry";
			this.lblEnterDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblEnterDiry.Size = new System.Drawing.Size(13, 14);
			this.lblEnterDiry.TabIndex = 0;
			this.lblEnterDiry.Text = "#";
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", (float) (8.25f), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) (0));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Location = new System.Drawing.Point(640, 500);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(104, 25);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Schließen§00293§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			//txtMainDiry
			//
			this.txtMainDiry.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.txtMainDiry.Font = new System.Drawing.Font("Arial", (float) (8.25f));
			this.txtMainDiry.Location = new System.Drawing.Point(24, 32);
			this.txtMainDiry.Name = "txtMainDiry";
			this.txtMainDiry.ReadOnly = true;
			this.txtMainDiry.Size = new System.Drawing.Size(704, 20);
			this.txtMainDiry.TabIndex = 1;
			this.txtMainDiry.TextChanged += new System.EventHandler(this.txtMainDiry_TextChanged);
			//
			//wConvertVT1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF((float) (96.0f), (float) (96.0f));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(794, 540);
			this.Controls.Add(this.cmdMainDiry);
			this.Controls.Add(this.txtMainDiry);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.tabConvert);
			this.Controls.Add(this.lblEnterDiry);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wConvertVT1";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.tabConvert.ResumeLayout(false);
			this.tpgConvert_0.ResumeLayout(false);
			this.tpgConvert_0.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.picStatus).EndInit();
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			this.pnlOptions2.ResumeLayout(false);
			this.pnlOptions2.PerformLayout();
			this.tpgConvert_1.ResumeLayout(false);
			this.tpgConvert_1.PerformLayout();
			this.pnlFolderOpt_0.ResumeLayout(false);
			this.pnlFolderOpt_0.PerformLayout();
			this.pnlFolderOpt_1.ResumeLayout(false);
			this.pnlFolderOpt_1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	#endregion 
		/// <summary>
		/// Passed to every cFormsWin and mSession.W call so those calls all refer to the same form.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.ConvertVT1;
		private const gM.nVersion meVSource = gM.nVersion.V1;

        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// This is declared with the UI-level type, while the constructor assigns the Windows
        /// implementation. The same holds for mProgress.
        /// </summary>
        private cFileListBoxUI mFilMain;
        private cFileListBoxUI mFilVoc;
        private cProgressUI mProgress;

        private CheckBox[] chkFolderConvert;
        private RadioButton[] optFolderMove;
        private RadioButton[] optFolderCopy;

        /// <summary>
        /// mU holds the scan and conversion logic and the cancel state. This form only gathers
        /// options and displays what mU returns.
        /// </summary>
        private uConvertVT1 mU;
        private bool mbInitializeDone;
        /// <summary>
        /// Only true around gF.SetTab in the constructor.
        /// </summary>
        private bool mbChangingTab;

        /// <summary>
        /// The Close button, Escape and the window's close box all end in Cancel, so the options
        /// are saved on every way out.
        /// </summary>
        private void cmdCancel_Click(Object eventSender, EventArgs eventArgs)
        {
            Cancel();
        }

        private void cmdCancelConvertVoc_Click(Object eventSender, EventArgs eventArgs)
        {
            // This only asks mU to stop. The new caption shows that the stop is pending, and
            // ConvertVocShowControls(true) restores the normal caption before the next run.
            mU.CancelConvertVoc2();
            cmdCancelConvertVoc.Text = mUI.Res(297, "wird abgebrochen...");
        }

        private void cmdConvertData_Click(Object eventSender, EventArgs eventArgs)
        {
            // A fresh options object is filled from the current controls, so the run uses what is
            // on screen rather than the saved session options.
            cWinOptConvertVT1 wOpt = new cWinOptConvertVT1();
            string sMsg = "";
            ToWinOpt(wOpt);
            ConvertDataShowControls(true);
            // The conversion finishes before this handler returns. The callbacks are the only way
            // mU updates the labels meanwhile. An empty result means there is nothing to report.
            sMsg = mU.CmdConvertData(wOpt, ShowStatusData, LblStatusFileSetText, LblStatusFileSetVisible);
            ConvertDataShowControls(false);
            if (gV.StrHasContent(sMsg))
            {
                // Data results appear under the program title, while vocabulary results in
                // cmdConvertVoc_Click get their own caption.
                mUI.MsgBoxWithProgramTitle(sMsg);
            }
        }

        /// <summary>
        /// While a run is in progress, both convert buttons and Close are disabled, so a second run
        /// cannot start and the form cannot close. Refresh repaints the controls before the long
        /// call begins.
        /// </summary>
        private void ConvertDataShowControls(bool vbInProgress)
        {
            // This runs only when a run starts. It resets the cancel caption that an earlier
            // cancel may have changed and clears the previous status text.
            if (vbInProgress)
            {
                cmdCancelConvertData.Text = mUI.Res(299, "&Abbrechen");
                lblStatusData.Text = "";
            }
            cmdCancelConvertData.Visible = vbInProgress;
            cmdConvertVoc.Enabled = !vbInProgress;
            cmdConvertData.Enabled = !vbInProgress;
            cmdCancel.Enabled = !vbInProgress;
            lblStatusData.Visible = vbInProgress;
            Refresh();
        }

        private void cmdConvertVoc_Click(Object eventSender, EventArgs eventArgs)
        {
            // This mirrors cmdConvertData_Click, but mU also receives the list contents and the
            // progress display.
            cWinOptConvertVT1 wOpt = new cWinOptConvertVT1();
            string sMsg = "";
            ToWinOpt(wOpt);
            ConvertVocShowControls(true);
            // Passes the checked names and the total item count. LstVocUncheckItem and
            // ShowStatusVoc let mU change the list and the status text while it works.
            sMsg = mU.CmdConvertVoc(gF.LstCheckedArray(lstVoc), lstVoc.Items.Count, wOpt, LstVocUncheckItem, ShowStatusVoc, mProgress);
            ConvertVocShowControls(false);
            if (gV.StrHasContent(sMsg))
            {
                gM.OS.MsgBox(sMsg, mUI.Res(312, "V+dateien aus Version 1 importieren"));
            }
        }

        /// <summary>
        /// This locks the form the same way as ConvertDataShowControls but switches the vocabulary
        /// page's cancel button and status label. Both convert buttons are disabled during either
        /// kind of run.
        /// </summary>
        private void ConvertVocShowControls(bool vbInProgress)
        {
            if (vbInProgress)
            {
                cmdCancelConvertVoc.Text = mUI.Res(309, "&Abbrechen");
                lblStatusVoc.Text = "";
            }
            cmdCancelConvertVoc.Visible = vbInProgress;
            cmdConvertVoc.Enabled = !vbInProgress;
            cmdConvertData.Enabled = !vbInProgress;
            cmdCancel.Enabled = !vbInProgress;
            lblStatusVoc.Visible = vbInProgress;
            Refresh();
        }

        private void Form_Activated(Object eventSender, EventArgs eventArgs)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            // The help topic is set on each Shown, so help for this dialog applies while it is
            // open.
            mSession.SetHelpTopic(this, cHelp.nTopic.ConvertVT1);
        }

        private void Form_KeyPress(Object eventSender, KeyPressEventArgs eventArgs)
        {
            // 27 is Escape. KeyPreview lets the form see it first. It is ignored while Close is
            // disabled, that is, during a conversion.
            if (eventArgs.KeyChar == 27 && cmdCancel.Enabled)
            {
                Cancel();
                eventArgs.Handled = true;
            }
        }

        private void Form_FormClosing(Object eventSender, FormClosingEventArgs eventArgs)
        {
            // When the user closes the window while Close is enabled, it goes the same way as the
            // Close button: the close is cancelled and Cancel hides the form and saves the settings.
            if (gF.UserIsClosing(eventArgs))
            {
                if (cmdCancel.Enabled)
                    Cancel();
                // Cancel is set even when Close is disabled, so the window cannot be closed at all
                // while a conversion runs.
                eventArgs.Cancel = true;
            }
        }

        private void Form_HelpButtonClicked(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Shows the program's own hint and blocks the standard help-cursor mode.
            eventArgs.Cancel = true;
        }

        private void txtMainDiry_TextChanged(Object eventSender, EventArgs eventArgs)
        {
            if (mbChangingTab)
            {
                return;
            }
            uConvertVT1.cMainDiryChangedResult result = null;
            // mU decides from the folder what was found; the form only maps the three flags onto
            // visibility. The result is used without a null check.
            result = mU.TxtMainDiry_TextChanged(mFilMain.Diry);
            // The tabs stay hidden until the folder holds data or vocabulary files. The data tab
            // is shown only when data is found.
            tabConvert.Visible = result.HasFoundDataOrVFiles;
            if (result.HasFoundDataOrVFiles)
            {
                tpgConvert_1.Visible = result.HasFoundData;
            }
            if (result.HasFoundVFiles)
            {
                // If this changes the text in txtVocDiry, txtVocDiry_TextChanged rescans and
                // refills the list. When no vocabulary files are found, mFilVoc keeps its earlier
                // folder and lstVoc keeps its earlier items, even if the new folder holds data.
                mFilVoc.Diry = result.VFDiry;
            }
        }

        private void cmdAllVFs_Click(Object eventSender, EventArgs eventArgs)
        {
            gF.LstCheck(lstVoc, true);
        }

        private void cmdNoVFs_Click(Object eventSender, EventArgs eventArgs)
        {
            gF.LstCheck(lstVoc, false);
        }

        private void txtVocDiry_TextChanged(Object eventSender, EventArgs eventArgs)
        {
            string[] files = null;
            if (mbChangingTab)
            {
                return;
            }
            // mU returns the file names to list, or null to keep the list unchanged.
            files = mU.TxtVocDiry_TextChanged(mFilVoc.Diry);
            // A null result leaves the list as it was. A new list starts with every file checked.
            if (files != null)
            {
                lstVoc.Items.Clear();
                lstVoc.Items.AddRange(files);
                gF.LstCheck(lstVoc, true);
            }
            // This also runs for a null result, so visibility always follows the current item
            // count.
            ShowVocControls();
        }

        private void cmdCancelConvertData_Click(Object eventSender, EventArgs eventArgs)
        {
            // This only asks mU to stop. ConvertDataShowControls(true) puts the normal caption
            // back before the next run.
            mU.CancelConvertData2();
            cmdCancelConvertData.Text = mUI.Res(8808, "wird abgebrochen...");
        }

        private void FromWinOpt(cWinOptConvertVT1 vOpt, cUser vUser)
        {
            if (!gM.AssertTrue(true))
            {
                return;
            }
            // These assignments replace the "C:" start folder from the constructor. mbChangingTab
            // is false by now, so a resulting text change runs the folder handlers with the saved
            // folders.
            mFilMain.Diry = vOpt.msDirMain;
            mFilVoc.Diry = vOpt.msDirVoc;
            // One stored flag sets both radio buttons explicitly: true means optPrivate_1
            // (private), and false means optPrivate_0.
            optPrivate_1.Checked = vOpt.mbPrivate;
            optPrivate_0.Checked = !vOpt.mbPrivate;
            chkResults.Checked = vOpt.mbResults;
            // mbInitializeDone is already true when Show calls this, so a change here raises
            // chkShowOptions_CheckStateChanged, and pnlOptions2 follows at once.
            chkShowOptions.Checked = vOpt.mbShowOptions;
            // Index 0 is comma, 1 is semicolon and 2 is line feed, matching the SepAt checkboxes.
            chkSepAt_0.Checked = vOpt.mbSepAt[0];
            chkSepAt_1.Checked = vOpt.mbSepAt[1];
            chkSepAt_2.Checked = vOpt.mbSepAt[2];
            chkNoSepInBrack.Checked = vOpt.mbNoSepInBrack;
            // The stored value is the SelectedIndex that ToWinOpt read: 0 to 2 for the three
            // entries, or -1 when nothing was selected.
            gF.SetCbo(cboLearnHelp, vOpt.mhLearnHelp);
            chkUser.Checked = vOpt.mbUser;
            // Once this user's data has been converted from version 1, user data is not
            // preselected again, whatever the saved option says.
            if (vUser.mbConvertedV1)
            {
                chkUser.Checked = false;
            }
            chkLearnGiven.Checked = vOpt.mbLearnGiven;
            chkLearnOwn.Checked = vOpt.mbLearnOwn;
            chkPrinter.Checked = vOpt.mbPrinter;
            // j covers only 0 and 1, the media and text rows. Changing a checkbox here raises
            // chkFolderConvert_CheckStateChanged, which enables or disables that row's move and
            // copy buttons. For example, saved true over the designer's true raises no event, so
            // the buttons keep their current Enabled state.
            for (int j = 0; j < 2; j++)
            {
                chkFolderConvert[j].Checked = vOpt.mbFolder[j];
                optFolderMove[j].Checked = vOpt.mbFolderMove[j];
                // Only the move flag is stored. Copy is always its opposite.
                optFolderCopy[j].Checked = !vOpt.mbFolderMove[j];
            }
            chkRemoveOldAudPho.Checked = vOpt.mbRemoveOldAudPho;
        }

        private void ToWinOpt(cWinOptConvertVT1 vOpt)
        {
            if (!gM.AssertTrue(true))
            {
                return;
            }
            vOpt.msDirMain = mFilMain.Diry;
            vOpt.msDirVoc = mFilVoc.Diry;
            // Only the private button is read. FromWinOpt sets optPrivate_0 as its opposite.
            vOpt.mbPrivate = optPrivate_1.Checked;
            vOpt.mbResults = chkResults.Checked;
            vOpt.mbShowOptions = chkShowOptions.Checked;
            vOpt.mbSepAt[0] = chkSepAt_0.Checked;
            vOpt.mbSepAt[1] = chkSepAt_1.Checked;
            vOpt.mbSepAt[2] = chkSepAt_2.Checked;
            vOpt.mbNoSepInBrack = chkNoSepInBrack.Checked;
            // This is -1 if no entry is selected.
            vOpt.mhLearnHelp = (short)cboLearnHelp.SelectedIndex;
            vOpt.mbUser = chkUser.Checked;
            vOpt.mbLearnGiven = chkLearnGiven.Checked;
            vOpt.mbLearnOwn = chkLearnOwn.Checked;
            vOpt.mbPrinter = chkPrinter.Checked;
            for (int j = 0; j < 2; j++)
            {
                vOpt.mbFolder[j] = chkFolderConvert[j].Checked;
                // Only the move buttons are read; FromWinOpt derives the copy buttons from this
                // flag.
                vOpt.mbFolderMove[j] = optFolderMove[j].Checked;
            }
            vOpt.mbRemoveOldAudPho = chkRemoveOldAudPho.Checked;
        }

        private void HideAndCloseForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void ShowStatusData(string vsText)
        {
            lblStatusData.Text = vsText;
            // Refreshed at once so the text appears while the conversion is still running.
            lblStatusData.Refresh();
        }

        private void ShowStatusVoc(string vsText)
        {
            // Unlike ShowStatusData, this does not refresh the label, so the text appears at the
            // next repaint.
            lblStatusVoc.Text = vsText;
        }

        private void LstVocUncheckItem(string vsItemText)
        {
            // Items are found by their text. lstVoc is sorted, so positions need not match the
            // order of the files passed to mU.
            gF.LstCheckedSetItemChecked(lstVoc, vsItemText, false);
        }

        private void ShowVocControls()
        {
            bool bHasItems = false;
            // An empty list hides the heading, the list, the options and the convert button, and
            // pnlOptions2 is hidden with them.
            bHasItems = lstVoc.Items.Count > 0;
            lblSelectVoc.Visible = bHasItems;
            lstVoc.Visible = bHasItems;
            pnlOptions.Visible = bHasItems;
            // The extra options appear only when the main options panel is visible and
            // chkShowOptions is checked. chkShowOptions_CheckStateChanged keeps the same rule.
            pnlOptions2.Visible = pnlOptions.Visible && chkShowOptions.Checked;
            cmdConvertVoc.Visible = bHasItems;
        }

        private void LblStatusFileSetText(string vsText, bool vbRefresh = false)
        {
            lblStatusFile.Text = vsText;
            // vbRefresh defaults to false, so mU decides which updates must be painted at once
            // during the run.
            if (vbRefresh)
            {
                lblStatusFile.Refresh();
            }
        }

        private void LblStatusFileSetVisible(bool vbVisible)
        {
            lblStatusFile.Visible = vbVisible;
        }

        /// <summary>
        /// Order matters. Pending edits are validated first, mU is cancelled, and the current
        /// choices are written to the session options before the form is hidden. That is how they
        /// come back on the next Show.
        /// </summary>
        private void Cancel()
        {
            gF.ValidateControls(this);
            mU.Cancel2();
            ToWinOpt(mSession.mWinOpt.mConvertVT1);
            HideAndCloseForm();
        }

        internal void Show(uConvertVT1.cShowArgs vArgs)
        {
            // mU is prepared before the saved options are loaded into the controls.
            mU.PrepareShow(vArgs);
            FromWinOpt(mSession.mWinOpt.mConvertVT1, mSession.mUser);
            // The checkbox text names the current user's shortcut, because user data is stored
            // under that shortcut.
            chkUser.Text = gV.Tx(mUI.Res(313, "Anwenderdaten für ~1"), mSession.mUser.Shortcut);
            txtFolderDest_0.Text = mUI.Res(314, "Zielpfad:") + " " + mSession.mUser.msDiryMedia;
            // The dialog is shown modally only after mU is prepared and every control holds the
            // saved values.
            mSession.W.ShowModalForm(meForm, this);
        }
        /// <summary>
        /// Because this hides Form.Size with new, only code that uses a wConvertVT1 reference
        /// reaches this setter. Calls through a Form or Control reference go straight to the base
        /// property.
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The designer sets ClientSize through these hiding setters, while
                // mbInitializeDone is still false. The flag tells cFormsWin whether initialisation
                // has finished.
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
                // This follows the same rule as the Size setter: cFormsWin sees the new value and
                // mbInitializeDone before the base property changes.
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }

        private void chkFolderConvert_CheckStateChanged(Object eventSender, EventArgs eventArgs)
        {
            // Also guards against events raised before the chkFolderConvert array is assigned,
            // when IndexOf would have nothing to search.
            if (!mbInitializeDone)
            {
                return;
            }
            // The handler is attached only to chkFolderConvert_0 and chkFolderConvert_1, so Index
            // is 0 or 1 and points into the move and copy arrays as well.
            int Index = Array.IndexOf(chkFolderConvert, eventSender);
            // The move/copy choice can be changed only while its folder is selected for
            // conversion.
            optFolderMove[Index].Enabled = chkFolderConvert[Index].Checked;
            optFolderCopy[Index].Enabled = chkFolderConvert[Index].Checked;
        }

        private void chkShowOptions_CheckStateChanged(Object eventSender, EventArgs eventArgs)
        {
            // Before initialisation ends, pnlOptions2 keeps its designer visibility. Afterwards it
            // follows the same rule as ShowVocControls.
            if (mbInitializeDone)
            {
                pnlOptions2.Visible = pnlOptions.Visible && chkShowOptions.Checked;
            }
        }
    }
}
