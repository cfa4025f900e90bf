using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using static System.Runtime.CompilerServices.RuntimeHelpers;
using System.Runtime.ExceptionServices;

namespace Vok.GUI.Win.User
{
	partial class wAccount : Form
	{
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		private System.ComponentModel.IContainer components;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdChooseRemote = new System.Windows.Forms.Button();
			this.cmdExport = new System.Windows.Forms.Button();
			this.cmdImport = new System.Windows.Forms.Button();
			this.txtDiry_0 = new System.Windows.Forms.TextBox();
			this.chkGroupLocal_ComVoc = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_ComCfgDefSetSty = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_ComMedia = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_ComMid = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_ComPicWav = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_ComPicWav = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_ComMid = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_ComMedia = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_ComCfgDefSetSty = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_ComVoc = new System.Windows.Forms.CheckBox();
			this.txtDiry_1 = new System.Windows.Forms.TextBox();
			this.cmdSelectNone_1 = new System.Windows.Forms.Button();
			this.cmdSelectAll_1 = new System.Windows.Forms.Button();
			this.lblLastLogout_1 = new System.Windows.Forms.Label();
			this.lblFirstLogin_1 = new System.Windows.Forms.Label();
			this.lblTotalSizeRemote = new System.Windows.Forms.Label();
			this.lblSizeRemote_PriPicWav = new System.Windows.Forms.Label();
			this.lblSizeRemote_PriMid = new System.Windows.Forms.Label();
			this.lblSizeRemote_PriMedia = new System.Windows.Forms.Label();
			this.lblSizeRemote_PriCfgDefSetSty = new System.Windows.Forms.Label();
			this.lblSizeRemote_PriTrain = new System.Windows.Forms.Label();
			this.lblSizeRemote_PriVoc = new System.Windows.Forms.Label();
			this.chkGroupRemote_PriPicWav = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_PriMid = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_PriMedia = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_PriCfgDefSetSty = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_PriTrain = new System.Windows.Forms.CheckBox();
			this.chkGroupRemote_PriVoc = new System.Windows.Forms.CheckBox();
			this.lblFirstLoginCapt_1 = new System.Windows.Forms.Label();
			this.lblGroupSum_1 = new System.Windows.Forms.Label();
			this.lblLastLogoutCapt_1 = new System.Windows.Forms.Label();
			this.cmdSelectNone_0 = new System.Windows.Forms.Button();
			this.cmdSelectAll_0 = new System.Windows.Forms.Button();
			this.lblLastLogout_0 = new System.Windows.Forms.Label();
			this.lblFirstLogin_0 = new System.Windows.Forms.Label();
			this.lblSizeLocal_PriVoc = new System.Windows.Forms.Label();
			this.lblSizeLocal_PriTrain = new System.Windows.Forms.Label();
			this.lblSizeLocal_PriCfgDefSetSty = new System.Windows.Forms.Label();
			this.lblSizeLocal_PriMedia = new System.Windows.Forms.Label();
			this.lblSizeLocal_PriMid = new System.Windows.Forms.Label();
			this.lblSizeLocal_PriPicWav = new System.Windows.Forms.Label();
			this.lblTotalSizeLocal = new System.Windows.Forms.Label();
			this.chkGroupLocal_PriVoc = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_PriTrain = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_PriCfgDefSetSty = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_PriMedia = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_PriMid = new System.Windows.Forms.CheckBox();
			this.chkGroupLocal_PriPicWav = new System.Windows.Forms.CheckBox();
			this.lblLastLogoutCapt_0 = new System.Windows.Forms.Label();
			this.lblGroupSum_0 = new System.Windows.Forms.Label();
			this.lblFirstLoginCapt_0 = new System.Windows.Forms.Label();
			this.chkOverwrite = new System.Windows.Forms.CheckBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblName_1 = new System.Windows.Forms.Label();
			this.lblName_0 = new System.Windows.Forms.Label();
			this.lblAccount_1 = new System.Windows.Forms.Label();
			this.lblAccount_0 = new System.Windows.Forms.Label();
			this.lblSelect_0 = new System.Windows.Forms.Label();
			this.lblSelect_1 = new System.Windows.Forms.Label();
			this.pnlAccountLocal = new System.Windows.Forms.Panel();
			this.lblSizeLocal_ComPicWav = new System.Windows.Forms.Label();
			this.lblSizeLocal_ComMid = new System.Windows.Forms.Label();
			this.lblSizeLocal_ComMedia = new System.Windows.Forms.Label();
			this.lblSizeLocal_ComCfgDefSetSty = new System.Windows.Forms.Label();
			this.lblSizeLocal_ComVoc = new System.Windows.Forms.Label();
			this.pnlAccountRemote = new System.Windows.Forms.Panel();
			this.lblSizeRemote_ComPicWav = new System.Windows.Forms.Label();
			this.lblSizeRemote_ComMid = new System.Windows.Forms.Label();
			this.lblSizeRemote_ComMedia = new System.Windows.Forms.Label();
			this.lblSizeRemote_ComCfgDefSetSty = new System.Windows.Forms.Label();
			this.lblSizeRemote_ComVoc = new System.Windows.Forms.Label();
			this.pnlAccountLocal.SuspendLayout();
			this.pnlAccountRemote.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdChooseRemote
			//
			this.cmdChooseRemote.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChooseRemote.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChooseRemote.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdChooseRemote.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChooseRemote.Location = new System.Drawing.Point(704, 63);
			this.cmdChooseRemote.Name = "cmdChooseRemote";
			this.cmdChooseRemote.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChooseRemote.Size = new System.Drawing.Size(32, 21);
			this.cmdChooseRemote.TabIndex = 8;
			this.cmdChooseRemote.Text = "...";
			this.ToolTip1.SetToolTip(this.cmdChooseRemote, "Stellt den Ordner eines externen Benutzerkontos ein§00001§");
			this.cmdChooseRemote.UseVisualStyleBackColor = false;
			this.cmdChooseRemote.Click += new System.EventHandler(this.cmdChooseRemote_Click);
			//
			//cmdExport
			//
			this.cmdExport.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdExport.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdExport.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdExport.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdExport.Location = new System.Drawing.Point(248, 24);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdExport.Size = new System.Drawing.Size(120, 33);
			this.cmdExport.TabIndex = 2;
			this.cmdExport.Text = "{{Benutzerkonto}} &Exportieren -->§00002§";
			this.ToolTip1.SetToolTip(this.cmdExport, "Kopiert die ausgewählten Daten vom lokalen Benutzerkonto in das externe Benutzerk" + "onto§00003§");
			this.cmdExport.UseVisualStyleBackColor = false;
			this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
			//
			//cmdImport
			//
			this.cmdImport.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdImport.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdImport.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdImport.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdImport.Location = new System.Drawing.Point(392, 24);
			this.cmdImport.Name = "cmdImport";
			this.cmdImport.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdImport.Size = new System.Drawing.Size(120, 33);
			this.cmdImport.TabIndex = 3;
			this.cmdImport.Text = "<-- {{Benutzerkonto}} &Importieren§00004§";
			this.ToolTip1.SetToolTip(this.cmdImport, "Kopiert die ausgewählten Daten vom externen Benutzerkonto in das lokale Benutzerk" + "onto§00005§");
			this.cmdImport.UseVisualStyleBackColor = false;
			this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
			//
			//txtDiry_0
			//
			this.txtDiry_0.AcceptsReturn = true;
			this.txtDiry_0.BackColor = System.Drawing.SystemColors.Window;
			this.txtDiry_0.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDiry_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtDiry_0.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDiry_0.Location = new System.Drawing.Point(24, 64);
			this.txtDiry_0.MaxLength = 0;
			this.txtDiry_0.Name = "txtDiry_0";
			this.txtDiry_0.ReadOnly = true;
			this.txtDiry_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDiry_0.Size = new System.Drawing.Size(344, 20);
			this.txtDiry_0.TabIndex = 6;
			this.ToolTip1.SetToolTip(this.txtDiry_0, "Das Verzeichnis, unter dem das aktive Benutzerkonto gespeichert ist (unveränderli" + "ch)§00006§");
			//
			//chkGroupLocal_ComVoc
			//
			this.chkGroupLocal_ComVoc.AutoSize = true;
			this.chkGroupLocal_ComVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_ComVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_ComVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_ComVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_ComVoc.Location = new System.Drawing.Point(16, 236);
			this.chkGroupLocal_ComVoc.Name = "chkGroupLocal_ComVoc";
			this.chkGroupLocal_ComVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_ComVoc.Size = new System.Drawing.Size(173, 18);
			this.chkGroupLocal_ComVoc.TabIndex = 25;
			this.chkGroupLocal_ComVoc.Text = "Öffentliche V+dateien§00007§";
			this.ToolTip1.SetToolTip(this.chkGroupLocal_ComVoc, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) V+dateien§00008§");
			this.chkGroupLocal_ComVoc.UseVisualStyleBackColor = false;
			this.chkGroupLocal_ComVoc.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_ComCfgDefSetSty
			//
			this.chkGroupLocal_ComCfgDefSetSty.AutoSize = true;
			this.chkGroupLocal_ComCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_ComCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_ComCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_ComCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_ComCfgDefSetSty.Location = new System.Drawing.Point(16, 256);
			this.chkGroupLocal_ComCfgDefSetSty.Name = "chkGroupLocal_ComCfgDefSetSty";
			this.chkGroupLocal_ComCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_ComCfgDefSetSty.Size = new System.Drawing.Size(217, 18);
			this.chkGroupLocal_ComCfgDefSetSty.TabIndex = 27;
			this.chkGroupLocal_ComCfgDefSetSty.Text = "Öffentliche Menü-Einstellungen§00009§";
			this.ToolTip1.SetToolTip(this.chkGroupLocal_ComCfgDefSetSty, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Einstellungen§00010§" + "");
			this.chkGroupLocal_ComCfgDefSetSty.UseVisualStyleBackColor = false;
			this.chkGroupLocal_ComCfgDefSetSty.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_ComMedia
			//
			this.chkGroupLocal_ComMedia.AutoSize = true;
			this.chkGroupLocal_ComMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_ComMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_ComMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_ComMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_ComMedia.Location = new System.Drawing.Point(16, 276);
			this.chkGroupLocal_ComMedia.Name = "chkGroupLocal_ComMedia";
			this.chkGroupLocal_ComMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_ComMedia.Size = new System.Drawing.Size(191, 18);
			this.chkGroupLocal_ComMedia.TabIndex = 29;
			this.chkGroupLocal_ComMedia.Text = "Öffentliche Media-Dateien§00011§";
			this.ToolTip1.SetToolTip(this.chkGroupLocal_ComMedia, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Media-Dateien§00012§");
			this.chkGroupLocal_ComMedia.UseVisualStyleBackColor = false;
			this.chkGroupLocal_ComMedia.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_ComMid
			//
			this.chkGroupLocal_ComMid.AutoSize = true;
			this.chkGroupLocal_ComMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_ComMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_ComMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_ComMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_ComMid.Location = new System.Drawing.Point(16, 296);
			this.chkGroupLocal_ComMid.Name = "chkGroupLocal_ComMid";
			this.chkGroupLocal_ComMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_ComMid.Size = new System.Drawing.Size(186, 18);
			this.chkGroupLocal_ComMid.TabIndex = 31;
			this.chkGroupLocal_ComMid.Text = "Öffentliche Musikdateien§00013§";
			this.ToolTip1.SetToolTip(this.chkGroupLocal_ComMid, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Musikdateien§00014§");
			this.chkGroupLocal_ComMid.UseVisualStyleBackColor = false;
			this.chkGroupLocal_ComMid.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_ComPicWav
			//
			this.chkGroupLocal_ComPicWav.AutoSize = true;
			this.chkGroupLocal_ComPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_ComPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_ComPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_ComPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_ComPicWav.Location = new System.Drawing.Point(16, 316);
			this.chkGroupLocal_ComPicWav.Name = "chkGroupLocal_ComPicWav";
			this.chkGroupLocal_ComPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_ComPicWav.Size = new System.Drawing.Size(192, 18);
			this.chkGroupLocal_ComPicWav.TabIndex = 33;
			this.chkGroupLocal_ComPicWav.Text = "Öffentliche Tutoren-Bilder§00015§";
			this.ToolTip1.SetToolTip(this.chkGroupLocal_ComPicWav, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Tutoren-Bilder§00016" + "§");
			this.chkGroupLocal_ComPicWav.UseVisualStyleBackColor = false;
			this.chkGroupLocal_ComPicWav.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_ComPicWav
			//
			this.chkGroupRemote_ComPicWav.AutoSize = true;
			this.chkGroupRemote_ComPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_ComPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_ComPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_ComPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_ComPicWav.Location = new System.Drawing.Point(16, 316);
			this.chkGroupRemote_ComPicWav.Name = "chkGroupRemote_ComPicWav";
			this.chkGroupRemote_ComPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_ComPicWav.Size = new System.Drawing.Size(192, 18);
			this.chkGroupRemote_ComPicWav.TabIndex = 43;
			this.chkGroupRemote_ComPicWav.Text = "Öffentliche Tutoren-Bilder§00017§";
			this.ToolTip1.SetToolTip(this.chkGroupRemote_ComPicWav, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Tutoren-Bilder§00018" + "§");
			this.chkGroupRemote_ComPicWav.UseVisualStyleBackColor = false;
			this.chkGroupRemote_ComPicWav.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_ComMid
			//
			this.chkGroupRemote_ComMid.AutoSize = true;
			this.chkGroupRemote_ComMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_ComMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_ComMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_ComMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_ComMid.Location = new System.Drawing.Point(16, 296);
			this.chkGroupRemote_ComMid.Name = "chkGroupRemote_ComMid";
			this.chkGroupRemote_ComMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_ComMid.Size = new System.Drawing.Size(186, 18);
			this.chkGroupRemote_ComMid.TabIndex = 41;
			this.chkGroupRemote_ComMid.Text = "Öffentliche Musikdateien§00019§";
			this.ToolTip1.SetToolTip(this.chkGroupRemote_ComMid, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Musikdateien§00020§");
			this.chkGroupRemote_ComMid.UseVisualStyleBackColor = false;
			this.chkGroupRemote_ComMid.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_ComMedia
			//
			this.chkGroupRemote_ComMedia.AutoSize = true;
			this.chkGroupRemote_ComMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_ComMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_ComMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_ComMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_ComMedia.Location = new System.Drawing.Point(16, 276);
			this.chkGroupRemote_ComMedia.Name = "chkGroupRemote_ComMedia";
			this.chkGroupRemote_ComMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_ComMedia.Size = new System.Drawing.Size(192, 18);
			this.chkGroupRemote_ComMedia.TabIndex = 39;
			this.chkGroupRemote_ComMedia.Text = "Öffentliche Media-Dateien§00021§";
			this.ToolTip1.SetToolTip(this.chkGroupRemote_ComMedia, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Media-Dateien§00022§" + "");
			this.chkGroupRemote_ComMedia.UseVisualStyleBackColor = false;
			this.chkGroupRemote_ComMedia.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_ComCfgDefSetSty
			//
			this.chkGroupRemote_ComCfgDefSetSty.AutoSize = true;
			this.chkGroupRemote_ComCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_ComCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_ComCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_ComCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_ComCfgDefSetSty.Location = new System.Drawing.Point(16, 256);
			this.chkGroupRemote_ComCfgDefSetSty.Name = "chkGroupRemote_ComCfgDefSetSty";
			this.chkGroupRemote_ComCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_ComCfgDefSetSty.Size = new System.Drawing.Size(217, 18);
			this.chkGroupRemote_ComCfgDefSetSty.TabIndex = 37;
			this.chkGroupRemote_ComCfgDefSetSty.Text = "Öffentliche Menü-Einstellungen§00023§";
			this.ToolTip1.SetToolTip(this.chkGroupRemote_ComCfgDefSetSty, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) Einstellungen§00024§" + "");
			this.chkGroupRemote_ComCfgDefSetSty.UseVisualStyleBackColor = false;
			this.chkGroupRemote_ComCfgDefSetSty.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_ComVoc
			//
			this.chkGroupRemote_ComVoc.AutoSize = true;
			this.chkGroupRemote_ComVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_ComVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_ComVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_ComVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_ComVoc.Location = new System.Drawing.Point(16, 236);
			this.chkGroupRemote_ComVoc.Name = "chkGroupRemote_ComVoc";
			this.chkGroupRemote_ComVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_ComVoc.Size = new System.Drawing.Size(173, 18);
			this.chkGroupRemote_ComVoc.TabIndex = 35;
			this.chkGroupRemote_ComVoc.Text = "Öffentliche V+dateien§00025§";
			this.ToolTip1.SetToolTip(this.chkGroupRemote_ComVoc, "Die allen Anwendern zugänglichen (aber nicht mitgelieferten) V+dateien§00026§");
			this.chkGroupRemote_ComVoc.UseVisualStyleBackColor = false;
			this.chkGroupRemote_ComVoc.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//txtDiry_1
			//
			this.txtDiry_1.AcceptsReturn = true;
			this.txtDiry_1.BackColor = System.Drawing.SystemColors.Window;
			this.txtDiry_1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDiry_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtDiry_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDiry_1.Location = new System.Drawing.Point(392, 64);
			this.txtDiry_1.MaxLength = 0;
			this.txtDiry_1.Name = "txtDiry_1";
			this.txtDiry_1.ReadOnly = true;
			this.txtDiry_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDiry_1.Size = new System.Drawing.Size(304, 20);
			this.txtDiry_1.TabIndex = 7;
			//
			//cmdSelectNone_1
			//
			this.cmdSelectNone_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSelectNone_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectNone_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdSelectNone_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSelectNone_1.Location = new System.Drawing.Point(272, 60);
			this.cmdSelectNone_1.Name = "cmdSelectNone_1";
			this.cmdSelectNone_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectNone_1.Size = new System.Drawing.Size(56, 25);
			this.cmdSelectNone_1.TabIndex = 6;
			this.cmdSelectNone_1.Text = "Keine {{Daten importieren}}§00027§";
			this.cmdSelectNone_1.UseVisualStyleBackColor = false;
			this.cmdSelectNone_1.Click += new System.EventHandler(this.cmdSelectNone_1_Click);
			//
			//cmdSelectAll_1
			//
			this.cmdSelectAll_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSelectAll_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectAll_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdSelectAll_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSelectAll_1.Location = new System.Drawing.Point(224, 60);
			this.cmdSelectAll_1.Name = "cmdSelectAll_1";
			this.cmdSelectAll_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectAll_1.Size = new System.Drawing.Size(48, 25);
			this.cmdSelectAll_1.TabIndex = 5;
			this.cmdSelectAll_1.Text = "Alle {{Daten importieren}}§00028§";
			this.cmdSelectAll_1.UseVisualStyleBackColor = false;
			this.cmdSelectAll_1.Click += new System.EventHandler(this.cmdSelectAll_1_Click);
			//
			//lblLastLogout_1
			//
			this.lblLastLogout_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLastLogout_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLastLogout_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLastLogout_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLastLogout_1.Location = new System.Drawing.Point(112, 32);
			this.lblLastLogout_1.Name = "lblLastLogout_1";
			this.lblLastLogout_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLastLogout_1.Size = new System.Drawing.Size(216, 17);
			this.lblLastLogout_1.TabIndex = 3;
			this.lblLastLogout_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblFirstLogin_1
			//
			this.lblFirstLogin_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFirstLogin_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFirstLogin_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFirstLogin_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFirstLogin_1.Location = new System.Drawing.Point(112, 12);
			this.lblFirstLogin_1.Name = "lblFirstLogin_1";
			this.lblFirstLogin_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFirstLogin_1.Size = new System.Drawing.Size(216, 17);
			this.lblFirstLogin_1.TabIndex = 1;
			this.lblFirstLogin_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblTotalSizeRemote
			//
			this.lblTotalSizeRemote.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblTotalSizeRemote.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTotalSizeRemote.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblTotalSizeRemote.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblTotalSizeRemote.Location = new System.Drawing.Point(152, 348);
			this.lblTotalSizeRemote.Name = "lblTotalSizeRemote";
			this.lblTotalSizeRemote.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTotalSizeRemote.Size = new System.Drawing.Size(176, 17);
			this.lblTotalSizeRemote.TabIndex = 24;
			this.lblTotalSizeRemote.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_PriPicWav
			//
			this.lblSizeRemote_PriPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_PriPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_PriPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_PriPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_PriPicWav.Location = new System.Drawing.Point(256, 200);
			this.lblSizeRemote_PriPicWav.Name = "lblSizeRemote_PriPicWav";
			this.lblSizeRemote_PriPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_PriPicWav.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_PriPicWav.TabIndex = 22;
			this.lblSizeRemote_PriPicWav.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_PriMid
			//
			this.lblSizeRemote_PriMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_PriMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_PriMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_PriMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_PriMid.Location = new System.Drawing.Point(256, 180);
			this.lblSizeRemote_PriMid.Name = "lblSizeRemote_PriMid";
			this.lblSizeRemote_PriMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_PriMid.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_PriMid.TabIndex = 20;
			this.lblSizeRemote_PriMid.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_PriMedia
			//
			this.lblSizeRemote_PriMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_PriMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_PriMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_PriMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_PriMedia.Location = new System.Drawing.Point(256, 160);
			this.lblSizeRemote_PriMedia.Name = "lblSizeRemote_PriMedia";
			this.lblSizeRemote_PriMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_PriMedia.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_PriMedia.TabIndex = 14;
			this.lblSizeRemote_PriMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_PriCfgDefSetSty
			//
			this.lblSizeRemote_PriCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_PriCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_PriCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_PriCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_PriCfgDefSetSty.Location = new System.Drawing.Point(256, 140);
			this.lblSizeRemote_PriCfgDefSetSty.Name = "lblSizeRemote_PriCfgDefSetSty";
			this.lblSizeRemote_PriCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_PriCfgDefSetSty.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_PriCfgDefSetSty.TabIndex = 12;
			this.lblSizeRemote_PriCfgDefSetSty.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_PriTrain
			//
			this.lblSizeRemote_PriTrain.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_PriTrain.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_PriTrain.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_PriTrain.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_PriTrain.Location = new System.Drawing.Point(256, 120);
			this.lblSizeRemote_PriTrain.Name = "lblSizeRemote_PriTrain";
			this.lblSizeRemote_PriTrain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_PriTrain.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_PriTrain.TabIndex = 10;
			this.lblSizeRemote_PriTrain.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_PriVoc
			//
			this.lblSizeRemote_PriVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_PriVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_PriVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_PriVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_PriVoc.Location = new System.Drawing.Point(256, 100);
			this.lblSizeRemote_PriVoc.Name = "lblSizeRemote_PriVoc";
			this.lblSizeRemote_PriVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_PriVoc.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_PriVoc.TabIndex = 8;
			this.lblSizeRemote_PriVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//chkGroupRemote_PriPicWav
			//
			this.chkGroupRemote_PriPicWav.AutoSize = true;
			this.chkGroupRemote_PriPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_PriPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_PriPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_PriPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_PriPicWav.Location = new System.Drawing.Point(16, 200);
			this.chkGroupRemote_PriPicWav.Name = "chkGroupRemote_PriPicWav";
			this.chkGroupRemote_PriPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_PriPicWav.Size = new System.Drawing.Size(136, 18);
			this.chkGroupRemote_PriPicWav.TabIndex = 21;
			this.chkGroupRemote_PriPicWav.Text = "Tutoren-Bilder§00029§";
			this.chkGroupRemote_PriPicWav.UseVisualStyleBackColor = false;
			this.chkGroupRemote_PriPicWav.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_PriMid
			//
			this.chkGroupRemote_PriMid.AutoSize = true;
			this.chkGroupRemote_PriMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_PriMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_PriMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_PriMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_PriMid.Location = new System.Drawing.Point(16, 180);
			this.chkGroupRemote_PriMid.Name = "chkGroupRemote_PriMid";
			this.chkGroupRemote_PriMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_PriMid.Size = new System.Drawing.Size(130, 18);
			this.chkGroupRemote_PriMid.TabIndex = 19;
			this.chkGroupRemote_PriMid.Text = "Musikdateien§00030§";
			this.chkGroupRemote_PriMid.UseVisualStyleBackColor = false;
			this.chkGroupRemote_PriMid.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_PriMedia
			//
			this.chkGroupRemote_PriMedia.AutoSize = true;
			this.chkGroupRemote_PriMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_PriMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_PriMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_PriMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_PriMedia.Location = new System.Drawing.Point(16, 160);
			this.chkGroupRemote_PriMedia.Name = "chkGroupRemote_PriMedia";
			this.chkGroupRemote_PriMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_PriMedia.Size = new System.Drawing.Size(136, 18);
			this.chkGroupRemote_PriMedia.TabIndex = 13;
			this.chkGroupRemote_PriMedia.Text = "Media-Dateien§00033§";
			this.chkGroupRemote_PriMedia.UseVisualStyleBackColor = false;
			this.chkGroupRemote_PriMedia.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_PriCfgDefSetSty
			//
			this.chkGroupRemote_PriCfgDefSetSty.AutoSize = true;
			this.chkGroupRemote_PriCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_PriCfgDefSetSty.Checked = true;
			this.chkGroupRemote_PriCfgDefSetSty.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroupRemote_PriCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_PriCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_PriCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_PriCfgDefSetSty.Location = new System.Drawing.Point(16, 140);
			this.chkGroupRemote_PriCfgDefSetSty.Name = "chkGroupRemote_PriCfgDefSetSty";
			this.chkGroupRemote_PriCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_PriCfgDefSetSty.Size = new System.Drawing.Size(248, 18);
			this.chkGroupRemote_PriCfgDefSetSty.TabIndex = 11;
			this.chkGroupRemote_PriCfgDefSetSty.Text = "Menü-Einstellungen und Lernsysteme§00034§";
			this.chkGroupRemote_PriCfgDefSetSty.UseVisualStyleBackColor = false;
			this.chkGroupRemote_PriCfgDefSetSty.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_PriTrain
			//
			this.chkGroupRemote_PriTrain.AutoSize = true;
			this.chkGroupRemote_PriTrain.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_PriTrain.Checked = true;
			this.chkGroupRemote_PriTrain.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroupRemote_PriTrain.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_PriTrain.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_PriTrain.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_PriTrain.Location = new System.Drawing.Point(16, 120);
			this.chkGroupRemote_PriTrain.Name = "chkGroupRemote_PriTrain";
			this.chkGroupRemote_PriTrain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_PriTrain.Size = new System.Drawing.Size(259, 18);
			this.chkGroupRemote_PriTrain.TabIndex = 9;
			this.chkGroupRemote_PriTrain.Text = "Tutorien, Lernergebnisse und Lektionen§00035§";
			this.chkGroupRemote_PriTrain.UseVisualStyleBackColor = false;
			this.chkGroupRemote_PriTrain.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupRemote_PriVoc
			//
			this.chkGroupRemote_PriVoc.AutoSize = true;
			this.chkGroupRemote_PriVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupRemote_PriVoc.Checked = true;
			this.chkGroupRemote_PriVoc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroupRemote_PriVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupRemote_PriVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupRemote_PriVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupRemote_PriVoc.Location = new System.Drawing.Point(16, 100);
			this.chkGroupRemote_PriVoc.Name = "chkGroupRemote_PriVoc";
			this.chkGroupRemote_PriVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupRemote_PriVoc.Size = new System.Drawing.Size(117, 18);
			this.chkGroupRemote_PriVoc.TabIndex = 7;
			this.chkGroupRemote_PriVoc.Text = "V+dateien§00036§";
			this.chkGroupRemote_PriVoc.UseVisualStyleBackColor = false;
			this.chkGroupRemote_PriVoc.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//lblFirstLoginCapt_1
			//
			this.lblFirstLoginCapt_1.AutoSize = true;
			this.lblFirstLoginCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFirstLoginCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFirstLoginCapt_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFirstLoginCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFirstLoginCapt_1.Location = new System.Drawing.Point(16, 12);
			this.lblFirstLoginCapt_1.Name = "lblFirstLoginCapt_1";
			this.lblFirstLoginCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFirstLoginCapt_1.Size = new System.Drawing.Size(116, 14);
			this.lblFirstLoginCapt_1.TabIndex = 0;
			this.lblFirstLoginCapt_1.Text = "Erste Sitzung:§00037§";
			//
			//lblGroupSum_1
			//
			this.lblGroupSum_1.AutoSize = true;
			this.lblGroupSum_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblGroupSum_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGroupSum_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblGroupSum_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblGroupSum_1.Location = new System.Drawing.Point(16, 348);
			this.lblGroupSum_1.Name = "lblGroupSum_1";
			this.lblGroupSum_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGroupSum_1.Size = new System.Drawing.Size(142, 14);
			this.lblGroupSum_1.TabIndex = 23;
			this.lblGroupSum_1.Text = "Insgesamt markiert:§00038§";
			//
			//lblLastLogoutCapt_1
			//
			this.lblLastLogoutCapt_1.AutoSize = true;
			this.lblLastLogoutCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLastLogoutCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLastLogoutCapt_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLastLogoutCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLastLogoutCapt_1.Location = new System.Drawing.Point(16, 32);
			this.lblLastLogoutCapt_1.Name = "lblLastLogoutCapt_1";
			this.lblLastLogoutCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLastLogoutCapt_1.Size = new System.Drawing.Size(121, 14);
			this.lblLastLogoutCapt_1.TabIndex = 2;
			this.lblLastLogoutCapt_1.Text = "Letzte Sitzung:§00039§";
			//
			//cmdSelectNone_0
			//
			this.cmdSelectNone_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSelectNone_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectNone_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdSelectNone_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSelectNone_0.Location = new System.Drawing.Point(272, 60);
			this.cmdSelectNone_0.Name = "cmdSelectNone_0";
			this.cmdSelectNone_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectNone_0.Size = new System.Drawing.Size(56, 25);
			this.cmdSelectNone_0.TabIndex = 6;
			this.cmdSelectNone_0.Text = "Keine {{Daten exportieren}}§00040§";
			this.cmdSelectNone_0.UseVisualStyleBackColor = false;
			this.cmdSelectNone_0.Click += new System.EventHandler(this.cmdSelectNone_0_Click);
			//
			//cmdSelectAll_0
			//
			this.cmdSelectAll_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSelectAll_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSelectAll_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdSelectAll_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSelectAll_0.Location = new System.Drawing.Point(224, 60);
			this.cmdSelectAll_0.Name = "cmdSelectAll_0";
			this.cmdSelectAll_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSelectAll_0.Size = new System.Drawing.Size(48, 25);
			this.cmdSelectAll_0.TabIndex = 5;
			this.cmdSelectAll_0.Text = "Alle {{Daten exportieren}}§00041§";
			this.cmdSelectAll_0.UseVisualStyleBackColor = false;
			this.cmdSelectAll_0.Click += new System.EventHandler(this.cmdSelectAll_0_Click);
			//
			//lblLastLogout_0
			//
			this.lblLastLogout_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLastLogout_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLastLogout_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLastLogout_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLastLogout_0.Location = new System.Drawing.Point(112, 32);
			this.lblLastLogout_0.Name = "lblLastLogout_0";
			this.lblLastLogout_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLastLogout_0.Size = new System.Drawing.Size(216, 17);
			this.lblLastLogout_0.TabIndex = 3;
			this.lblLastLogout_0.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblFirstLogin_0
			//
			this.lblFirstLogin_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFirstLogin_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFirstLogin_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFirstLogin_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFirstLogin_0.Location = new System.Drawing.Point(112, 12);
			this.lblFirstLogin_0.Name = "lblFirstLogin_0";
			this.lblFirstLogin_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFirstLogin_0.Size = new System.Drawing.Size(216, 17);
			this.lblFirstLogin_0.TabIndex = 1;
			this.lblFirstLogin_0.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_PriVoc
			//
			this.lblSizeLocal_PriVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_PriVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_PriVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_PriVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_PriVoc.Location = new System.Drawing.Point(256, 101);
			this.lblSizeLocal_PriVoc.Name = "lblSizeLocal_PriVoc";
			this.lblSizeLocal_PriVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_PriVoc.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_PriVoc.TabIndex = 8;
			this.lblSizeLocal_PriVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_PriTrain
			//
			this.lblSizeLocal_PriTrain.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_PriTrain.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_PriTrain.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_PriTrain.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_PriTrain.Location = new System.Drawing.Point(256, 121);
			this.lblSizeLocal_PriTrain.Name = "lblSizeLocal_PriTrain";
			this.lblSizeLocal_PriTrain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_PriTrain.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_PriTrain.TabIndex = 10;
			this.lblSizeLocal_PriTrain.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_PriCfgDefSetSty
			//
			this.lblSizeLocal_PriCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_PriCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_PriCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_PriCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_PriCfgDefSetSty.Location = new System.Drawing.Point(256, 141);
			this.lblSizeLocal_PriCfgDefSetSty.Name = "lblSizeLocal_PriCfgDefSetSty";
			this.lblSizeLocal_PriCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_PriCfgDefSetSty.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_PriCfgDefSetSty.TabIndex = 12;
			this.lblSizeLocal_PriCfgDefSetSty.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_PriMedia
			//
			this.lblSizeLocal_PriMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_PriMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_PriMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_PriMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_PriMedia.Location = new System.Drawing.Point(256, 161);
			this.lblSizeLocal_PriMedia.Name = "lblSizeLocal_PriMedia";
			this.lblSizeLocal_PriMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_PriMedia.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_PriMedia.TabIndex = 14;
			this.lblSizeLocal_PriMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_PriMid
			//
			this.lblSizeLocal_PriMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_PriMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_PriMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_PriMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_PriMid.Location = new System.Drawing.Point(256, 181);
			this.lblSizeLocal_PriMid.Name = "lblSizeLocal_PriMid";
			this.lblSizeLocal_PriMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_PriMid.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_PriMid.TabIndex = 20;
			this.lblSizeLocal_PriMid.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_PriPicWav
			//
			this.lblSizeLocal_PriPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_PriPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_PriPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_PriPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_PriPicWav.Location = new System.Drawing.Point(256, 201);
			this.lblSizeLocal_PriPicWav.Name = "lblSizeLocal_PriPicWav";
			this.lblSizeLocal_PriPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_PriPicWav.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_PriPicWav.TabIndex = 22;
			this.lblSizeLocal_PriPicWav.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblTotalSizeLocal
			//
			this.lblTotalSizeLocal.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblTotalSizeLocal.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTotalSizeLocal.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblTotalSizeLocal.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblTotalSizeLocal.Location = new System.Drawing.Point(152, 348);
			this.lblTotalSizeLocal.Name = "lblTotalSizeLocal";
			this.lblTotalSizeLocal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTotalSizeLocal.Size = new System.Drawing.Size(176, 17);
			this.lblTotalSizeLocal.TabIndex = 24;
			this.lblTotalSizeLocal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//chkGroupLocal_PriVoc
			//
			this.chkGroupLocal_PriVoc.AutoSize = true;
			this.chkGroupLocal_PriVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_PriVoc.Checked = true;
			this.chkGroupLocal_PriVoc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroupLocal_PriVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_PriVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_PriVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_PriVoc.Location = new System.Drawing.Point(16, 100);
			this.chkGroupLocal_PriVoc.Name = "chkGroupLocal_PriVoc";
			this.chkGroupLocal_PriVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_PriVoc.Size = new System.Drawing.Size(117, 18);
			this.chkGroupLocal_PriVoc.TabIndex = 7;
			this.chkGroupLocal_PriVoc.Text = "V+dateien§00042§";
			this.chkGroupLocal_PriVoc.UseVisualStyleBackColor = false;
			this.chkGroupLocal_PriVoc.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_PriTrain
			//
			this.chkGroupLocal_PriTrain.AutoSize = true;
			this.chkGroupLocal_PriTrain.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_PriTrain.Checked = true;
			this.chkGroupLocal_PriTrain.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroupLocal_PriTrain.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_PriTrain.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_PriTrain.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_PriTrain.Location = new System.Drawing.Point(16, 120);
			this.chkGroupLocal_PriTrain.Name = "chkGroupLocal_PriTrain";
			this.chkGroupLocal_PriTrain.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_PriTrain.Size = new System.Drawing.Size(259, 18);
			this.chkGroupLocal_PriTrain.TabIndex = 9;
			this.chkGroupLocal_PriTrain.Text = "Tutorien, Lernergebnisse und Lektionen§00043§";
			this.chkGroupLocal_PriTrain.UseVisualStyleBackColor = false;
			this.chkGroupLocal_PriTrain.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_PriCfgDefSetSty
			//
			this.chkGroupLocal_PriCfgDefSetSty.AutoSize = true;
			this.chkGroupLocal_PriCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_PriCfgDefSetSty.Checked = true;
			this.chkGroupLocal_PriCfgDefSetSty.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroupLocal_PriCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_PriCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_PriCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_PriCfgDefSetSty.Location = new System.Drawing.Point(16, 140);
			this.chkGroupLocal_PriCfgDefSetSty.Name = "chkGroupLocal_PriCfgDefSetSty";
			this.chkGroupLocal_PriCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_PriCfgDefSetSty.Size = new System.Drawing.Size(248, 18);
			this.chkGroupLocal_PriCfgDefSetSty.TabIndex = 11;
			this.chkGroupLocal_PriCfgDefSetSty.Text = "Menü-Einstellungen und Lernsysteme§00044§";
			this.chkGroupLocal_PriCfgDefSetSty.UseVisualStyleBackColor = false;
			this.chkGroupLocal_PriCfgDefSetSty.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_PriMedia
			//
			this.chkGroupLocal_PriMedia.AutoSize = true;
			this.chkGroupLocal_PriMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_PriMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_PriMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_PriMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_PriMedia.Location = new System.Drawing.Point(16, 160);
			this.chkGroupLocal_PriMedia.Name = "chkGroupLocal_PriMedia";
			this.chkGroupLocal_PriMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_PriMedia.Size = new System.Drawing.Size(136, 18);
			this.chkGroupLocal_PriMedia.TabIndex = 13;
			this.chkGroupLocal_PriMedia.Text = "Media-Dateien§00045§";
			this.chkGroupLocal_PriMedia.UseVisualStyleBackColor = false;
			this.chkGroupLocal_PriMedia.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_PriMid
			//
			this.chkGroupLocal_PriMid.AutoSize = true;
			this.chkGroupLocal_PriMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_PriMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_PriMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_PriMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_PriMid.Location = new System.Drawing.Point(16, 180);
			this.chkGroupLocal_PriMid.Name = "chkGroupLocal_PriMid";
			this.chkGroupLocal_PriMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_PriMid.Size = new System.Drawing.Size(130, 18);
			this.chkGroupLocal_PriMid.TabIndex = 19;
			this.chkGroupLocal_PriMid.Text = "Musikdateien§00048§";
			this.chkGroupLocal_PriMid.UseVisualStyleBackColor = false;
			this.chkGroupLocal_PriMid.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//chkGroupLocal_PriPicWav
			//
			this.chkGroupLocal_PriPicWav.AutoSize = true;
			this.chkGroupLocal_PriPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkGroupLocal_PriPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkGroupLocal_PriPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkGroupLocal_PriPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkGroupLocal_PriPicWav.Location = new System.Drawing.Point(16, 200);
			this.chkGroupLocal_PriPicWav.Name = "chkGroupLocal_PriPicWav";
			this.chkGroupLocal_PriPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkGroupLocal_PriPicWav.Size = new System.Drawing.Size(136, 18);
			this.chkGroupLocal_PriPicWav.TabIndex = 21;
			this.chkGroupLocal_PriPicWav.Text = "Tutoren-Bilder§00049§";
			this.chkGroupLocal_PriPicWav.UseVisualStyleBackColor = false;
			this.chkGroupLocal_PriPicWav.CheckStateChanged += new System.EventHandler(this.chkGroup_CheckStateChanged);
			//
			//lblLastLogoutCapt_0
			//
			this.lblLastLogoutCapt_0.AutoSize = true;
			this.lblLastLogoutCapt_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLastLogoutCapt_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLastLogoutCapt_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLastLogoutCapt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLastLogoutCapt_0.Location = new System.Drawing.Point(16, 32);
			this.lblLastLogoutCapt_0.Name = "lblLastLogoutCapt_0";
			this.lblLastLogoutCapt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLastLogoutCapt_0.Size = new System.Drawing.Size(121, 14);
			this.lblLastLogoutCapt_0.TabIndex = 2;
			this.lblLastLogoutCapt_0.Text = "Letzte Sitzung:§00050§";
			//
			//lblGroupSum_0
			//
			this.lblGroupSum_0.AutoSize = true;
			this.lblGroupSum_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblGroupSum_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGroupSum_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblGroupSum_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblGroupSum_0.Location = new System.Drawing.Point(16, 348);
			this.lblGroupSum_0.Name = "lblGroupSum_0";
			this.lblGroupSum_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGroupSum_0.Size = new System.Drawing.Size(142, 14);
			this.lblGroupSum_0.TabIndex = 23;
			this.lblGroupSum_0.Text = "Insgesamt markiert:§00051§";
			//
			//lblFirstLoginCapt_0
			//
			this.lblFirstLoginCapt_0.AutoSize = true;
			this.lblFirstLoginCapt_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFirstLoginCapt_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFirstLoginCapt_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFirstLoginCapt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFirstLoginCapt_0.Location = new System.Drawing.Point(16, 12);
			this.lblFirstLoginCapt_0.Name = "lblFirstLoginCapt_0";
			this.lblFirstLoginCapt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFirstLoginCapt_0.Size = new System.Drawing.Size(116, 14);
			this.lblFirstLoginCapt_0.TabIndex = 0;
			this.lblFirstLoginCapt_0.Text = "Erste Sitzung:§00052§";
			//
			//chkOverwrite
			//
			this.chkOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chkOverwrite.AutoSize = true;
			this.chkOverwrite.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkOverwrite.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkOverwrite.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkOverwrite.Location = new System.Drawing.Point(24, 508);
			this.chkOverwrite.Name = "chkOverwrite";
			this.chkOverwrite.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkOverwrite.Size = new System.Drawing.Size(258, 18);
			this.chkOverwrite.TabIndex = 11;
			this.chkOverwrite.Text = "Dateien ohne Nachfrage überschreiben§00053§";
			this.chkOverwrite.UseVisualStyleBackColor = false;
			this.chkOverwrite.Visible = false;
			//
			//cmdOK
			//
			this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(648, 498);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(88, 28);
			this.cmdOK.TabIndex = 13;
			this.cmdOK.Text = "S&chließen§00054§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			//lblStatus
			//
			this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblStatus.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblStatus.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatus.Location = new System.Drawing.Point(24, 484);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatus.Size = new System.Drawing.Size(624, 17);
			this.lblStatus.TabIndex = 12;
			//
			//lblName_1
			//
			this.lblName_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblName_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblName_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblName_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblName_1.Location = new System.Drawing.Point(520, 40);
			this.lblName_1.Name = "lblName_1";
			this.lblName_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblName_1.Size = new System.Drawing.Size(216, 17);
			this.lblName_1.TabIndex = 5;
			this.lblName_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//lblName_0
			//
			this.lblName_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblName_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblName_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblName_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblName_0.Location = new System.Drawing.Point(24, 40);
			this.lblName_0.Name = "lblName_0";
			this.lblName_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblName_0.Size = new System.Drawing.Size(216, 17);
			this.lblName_0.TabIndex = 1;
			this.lblName_0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//lblAccount_1
			//
			this.lblAccount_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblAccount_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAccount_1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblAccount_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAccount_1.Location = new System.Drawing.Point(520, 24);
			this.lblAccount_1.Name = "lblAccount_1";
			this.lblAccount_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAccount_1.Size = new System.Drawing.Size(216, 17);
			this.lblAccount_1.TabIndex = 4;
			this.lblAccount_1.Text = "Kopie§00055§";
			this.lblAccount_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//lblAccount_0
			//
			this.lblAccount_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblAccount_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAccount_0.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblAccount_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAccount_0.Location = new System.Drawing.Point(24, 24);
			this.lblAccount_0.Name = "lblAccount_0";
			this.lblAccount_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAccount_0.Size = new System.Drawing.Size(216, 17);
			this.lblAccount_0.TabIndex = 0;
			this.lblAccount_0.Text = "Aktives Benutzerkonto§00056§";
			this.lblAccount_0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//lblSelect_0
			//
			this.lblSelect_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSelect_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSelect_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSelect_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSelect_0.Location = new System.Drawing.Point(16, 60);
			this.lblSelect_0.Name = "lblSelect_0";
			this.lblSelect_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSelect_0.Size = new System.Drawing.Size(192, 32);
			this.lblSelect_0.TabIndex = 4;
			this.lblSelect_0.Text = "Bitte markieren Sie, welche Daten beim Export kopiert werden sollen:§00057§";
			//
			//lblSelect_1
			//
			this.lblSelect_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSelect_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSelect_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSelect_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSelect_1.Location = new System.Drawing.Point(16, 60);
			this.lblSelect_1.Name = "lblSelect_1";
			this.lblSelect_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSelect_1.Size = new System.Drawing.Size(192, 32);
			this.lblSelect_1.TabIndex = 4;
			this.lblSelect_1.Text = "Bitte markieren Sie, welche Daten beim Import kopiert werden sollen:§00058§";
			//
			//pnlAccountLocal
			//
			this.pnlAccountLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_ComPicWav);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_ComPicWav);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_ComMid);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_ComMid);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_ComMedia);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_ComMedia);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_ComCfgDefSetSty);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_ComCfgDefSetSty);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_ComVoc);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_ComVoc);
			this.pnlAccountLocal.Controls.Add(this.cmdSelectNone_0);
			this.pnlAccountLocal.Controls.Add(this.lblFirstLoginCapt_0);
			this.pnlAccountLocal.Controls.Add(this.lblSelect_0);
			this.pnlAccountLocal.Controls.Add(this.lblGroupSum_0);
			this.pnlAccountLocal.Controls.Add(this.cmdSelectAll_0);
			this.pnlAccountLocal.Controls.Add(this.lblLastLogoutCapt_0);
			this.pnlAccountLocal.Controls.Add(this.lblLastLogout_0);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_PriPicWav);
			this.pnlAccountLocal.Controls.Add(this.lblFirstLogin_0);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_PriMid);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_PriVoc);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_PriTrain);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_PriCfgDefSetSty);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_PriMedia);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_PriMedia);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_PriCfgDefSetSty);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_PriTrain);
			this.pnlAccountLocal.Controls.Add(this.chkGroupLocal_PriVoc);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_PriMid);
			this.pnlAccountLocal.Controls.Add(this.lblTotalSizeLocal);
			this.pnlAccountLocal.Controls.Add(this.lblSizeLocal_PriPicWav);
			this.pnlAccountLocal.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlAccountLocal.Location = new System.Drawing.Point(24, 96);
			this.pnlAccountLocal.Name = "pnlAccountLocal";
			this.pnlAccountLocal.Size = new System.Drawing.Size(344, 376);
			this.pnlAccountLocal.TabIndex = 14;
			//
			//lblSizeLocal_ComPicWav
			//
			this.lblSizeLocal_ComPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_ComPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_ComPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_ComPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_ComPicWav.Location = new System.Drawing.Point(256, 317);
			this.lblSizeLocal_ComPicWav.Name = "lblSizeLocal_ComPicWav";
			this.lblSizeLocal_ComPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_ComPicWav.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_ComPicWav.TabIndex = 34;
			this.lblSizeLocal_ComPicWav.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_ComMid
			//
			this.lblSizeLocal_ComMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_ComMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_ComMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_ComMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_ComMid.Location = new System.Drawing.Point(256, 297);
			this.lblSizeLocal_ComMid.Name = "lblSizeLocal_ComMid";
			this.lblSizeLocal_ComMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_ComMid.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_ComMid.TabIndex = 32;
			this.lblSizeLocal_ComMid.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_ComMedia
			//
			this.lblSizeLocal_ComMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_ComMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_ComMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_ComMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_ComMedia.Location = new System.Drawing.Point(256, 277);
			this.lblSizeLocal_ComMedia.Name = "lblSizeLocal_ComMedia";
			this.lblSizeLocal_ComMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_ComMedia.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_ComMedia.TabIndex = 30;
			this.lblSizeLocal_ComMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_ComCfgDefSetSty
			//
			this.lblSizeLocal_ComCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_ComCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_ComCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_ComCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_ComCfgDefSetSty.Location = new System.Drawing.Point(256, 257);
			this.lblSizeLocal_ComCfgDefSetSty.Name = "lblSizeLocal_ComCfgDefSetSty";
			this.lblSizeLocal_ComCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_ComCfgDefSetSty.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_ComCfgDefSetSty.TabIndex = 28;
			this.lblSizeLocal_ComCfgDefSetSty.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeLocal_ComVoc
			//
			this.lblSizeLocal_ComVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeLocal_ComVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeLocal_ComVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeLocal_ComVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeLocal_ComVoc.Location = new System.Drawing.Point(256, 237);
			this.lblSizeLocal_ComVoc.Name = "lblSizeLocal_ComVoc";
			this.lblSizeLocal_ComVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeLocal_ComVoc.Size = new System.Drawing.Size(72, 17);
			this.lblSizeLocal_ComVoc.TabIndex = 26;
			this.lblSizeLocal_ComVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//pnlAccountRemote
			//
			this.pnlAccountRemote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_ComPicWav);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_ComPicWav);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_ComMid);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_ComMid);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_ComMedia);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_ComMedia);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_ComCfgDefSetSty);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_ComCfgDefSetSty);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_ComVoc);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_ComVoc);
			this.pnlAccountRemote.Controls.Add(this.cmdSelectNone_1);
			this.pnlAccountRemote.Controls.Add(this.lblFirstLoginCapt_1);
			this.pnlAccountRemote.Controls.Add(this.lblSelect_1);
			this.pnlAccountRemote.Controls.Add(this.lblLastLogoutCapt_1);
			this.pnlAccountRemote.Controls.Add(this.cmdSelectAll_1);
			this.pnlAccountRemote.Controls.Add(this.lblGroupSum_1);
			this.pnlAccountRemote.Controls.Add(this.lblLastLogout_1);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_PriVoc);
			this.pnlAccountRemote.Controls.Add(this.lblFirstLogin_1);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_PriTrain);
			this.pnlAccountRemote.Controls.Add(this.lblTotalSizeRemote);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_PriCfgDefSetSty);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_PriPicWav);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_PriMedia);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_PriMid);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_PriMid);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_PriMedia);
			this.pnlAccountRemote.Controls.Add(this.chkGroupRemote_PriPicWav);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_PriCfgDefSetSty);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_PriVoc);
			this.pnlAccountRemote.Controls.Add(this.lblSizeRemote_PriTrain);
			this.pnlAccountRemote.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlAccountRemote.Location = new System.Drawing.Point(392, 96);
			this.pnlAccountRemote.Name = "pnlAccountRemote";
			this.pnlAccountRemote.Size = new System.Drawing.Size(344, 376);
			this.pnlAccountRemote.TabIndex = 15;
			//
			//lblSizeRemote_ComPicWav
			//
			this.lblSizeRemote_ComPicWav.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_ComPicWav.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_ComPicWav.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_ComPicWav.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_ComPicWav.Location = new System.Drawing.Point(256, 317);
			this.lblSizeRemote_ComPicWav.Name = "lblSizeRemote_ComPicWav";
			this.lblSizeRemote_ComPicWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_ComPicWav.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_ComPicWav.TabIndex = 44;
			this.lblSizeRemote_ComPicWav.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_ComMid
			//
			this.lblSizeRemote_ComMid.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_ComMid.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_ComMid.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_ComMid.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_ComMid.Location = new System.Drawing.Point(256, 297);
			this.lblSizeRemote_ComMid.Name = "lblSizeRemote_ComMid";
			this.lblSizeRemote_ComMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_ComMid.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_ComMid.TabIndex = 42;
			this.lblSizeRemote_ComMid.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_ComMedia
			//
			this.lblSizeRemote_ComMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_ComMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_ComMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_ComMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_ComMedia.Location = new System.Drawing.Point(256, 277);
			this.lblSizeRemote_ComMedia.Name = "lblSizeRemote_ComMedia";
			this.lblSizeRemote_ComMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_ComMedia.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_ComMedia.TabIndex = 40;
			this.lblSizeRemote_ComMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_ComCfgDefSetSty
			//
			this.lblSizeRemote_ComCfgDefSetSty.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_ComCfgDefSetSty.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_ComCfgDefSetSty.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_ComCfgDefSetSty.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_ComCfgDefSetSty.Location = new System.Drawing.Point(256, 257);
			this.lblSizeRemote_ComCfgDefSetSty.Name = "lblSizeRemote_ComCfgDefSetSty";
			this.lblSizeRemote_ComCfgDefSetSty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_ComCfgDefSetSty.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_ComCfgDefSetSty.TabIndex = 38;
			this.lblSizeRemote_ComCfgDefSetSty.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblSizeRemote_ComVoc
			//
			this.lblSizeRemote_ComVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSizeRemote_ComVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSizeRemote_ComVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSizeRemote_ComVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSizeRemote_ComVoc.Location = new System.Drawing.Point(256, 237);
			this.lblSizeRemote_ComVoc.Name = "lblSizeRemote_ComVoc";
			this.lblSizeRemote_ComVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSizeRemote_ComVoc.Size = new System.Drawing.Size(72, 17);
			this.lblSizeRemote_ComVoc.TabIndex = 36;
			this.lblSizeRemote_ComVoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//wAccount
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(794, 540);
			this.Controls.Add(this.pnlAccountRemote);
			this.Controls.Add(this.pnlAccountLocal);
			this.Controls.Add(this.txtDiry_0);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.txtDiry_1);
			this.Controls.Add(this.cmdChooseRemote);
			this.Controls.Add(this.cmdExport);
			this.Controls.Add(this.cmdImport);
			this.Controls.Add(this.chkOverwrite);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.lblName_1);
			this.Controls.Add(this.lblName_0);
			this.Controls.Add(this.lblAccount_1);
			this.Controls.Add(this.lblAccount_0);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(3, 29);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wAccount";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.pnlAccountLocal.ResumeLayout(false);
			this.pnlAccountLocal.PerformLayout();
			this.pnlAccountRemote.ResumeLayout(false);
			this.pnlAccountRemote.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal TextBox txtDiry_1;
		internal TextBox txtDiry_0;
		internal Button cmdChooseRemote;
		internal Label lblLastLogout_1;
		internal Label lblFirstLogin_1;
		internal Label lblTotalSizeRemote;
		internal CheckBox chkGroupRemote_PriPicWav;
		internal Label lblSizeRemote_PriPicWav;
		internal CheckBox chkGroupRemote_PriMid;
		internal Label lblSizeRemote_PriMid;
		internal CheckBox chkGroupRemote_PriMedia;
		internal Label lblSizeRemote_PriMedia;
		internal CheckBox chkGroupRemote_PriCfgDefSetSty;
		internal Label lblSizeRemote_PriCfgDefSetSty;
		internal CheckBox chkGroupRemote_PriTrain;
		internal Label lblSizeRemote_PriTrain;
		internal CheckBox chkGroupRemote_PriVoc;
		internal Label lblSizeRemote_PriVoc;
		internal Label lblFirstLoginCapt_1;
		internal Label lblGroupSum_1;
		internal Label lblLastLogoutCapt_1;
		internal Label lblLastLogout_0;
		internal Label lblFirstLogin_0;
		internal Label lblSizeLocal_PriVoc;
		internal Label lblSizeLocal_PriTrain;
		internal Label lblSizeLocal_PriCfgDefSetSty;
		internal Label lblSizeLocal_PriMedia;
		internal Label lblSizeLocal_PriMid;
		internal Label lblSizeLocal_PriPicWav;
		internal Label lblTotalSizeLocal;
		internal CheckBox chkGroupLocal_PriVoc;
		internal CheckBox chkGroupLocal_PriTrain;
		internal CheckBox chkGroupLocal_PriCfgDefSetSty;
		internal CheckBox chkGroupLocal_PriMedia;
		internal CheckBox chkGroupLocal_PriMid;
		internal CheckBox chkGroupLocal_PriPicWav;
		internal Label lblLastLogoutCapt_0;
		internal Label lblGroupSum_0;
		internal Label lblFirstLoginCapt_0;
		internal Button cmdExport;
		internal Button cmdImport;
		internal CheckBox chkOverwrite;
		internal Button cmdOK;
		internal Label lblStatus;
		internal Label lblName_1;
		internal Label lblName_0;
		internal Label lblAccount_1;
		internal Label lblAccount_0;
		internal Button cmdSelectNone_1;
		internal Button cmdSelectAll_1;
		internal Button cmdSelectNone_0;
		internal Button cmdSelectAll_0;
		internal Label lblSelect_1;
		internal Label lblSelect_0;
		internal System.Windows.Forms.Panel pnlAccountLocal;
        internal System.Windows.Forms.Panel pnlAccountRemote;
		internal CheckBox chkGroupLocal_ComPicWav;
		internal Label lblSizeLocal_ComPicWav;
		internal CheckBox chkGroupLocal_ComMid;
		internal Label lblSizeLocal_ComMid;
		internal CheckBox chkGroupLocal_ComMedia;
		internal Label lblSizeLocal_ComMedia;
		internal CheckBox chkGroupLocal_ComCfgDefSetSty;
		internal Label lblSizeLocal_ComCfgDefSetSty;
		internal CheckBox chkGroupLocal_ComVoc;
		internal Label lblSizeLocal_ComVoc;
		internal CheckBox chkGroupRemote_ComPicWav;
		internal Label lblSizeRemote_ComPicWav;
		internal CheckBox chkGroupRemote_ComMid;
		internal Label lblSizeRemote_ComMid;
		internal CheckBox chkGroupRemote_ComMedia;
		internal Label lblSizeRemote_ComMedia;
		internal CheckBox chkGroupRemote_ComCfgDefSetSty;
		internal Label lblSizeRemote_ComCfgDefSetSty;
		internal CheckBox chkGroupRemote_ComVoc;
		internal Label lblSizeRemote_ComVoc;
	}
}
