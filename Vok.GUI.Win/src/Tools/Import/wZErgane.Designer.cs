using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Vok.GUI.Win.Tools.Import
{
	internal class wZErgane : System.Windows.Forms.Form
	{
		public wZErgane()
		{
			InitializeComponent();
		}
		
		// Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if ((disposing && components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Wird vom Windows Form-Designer benötigt.
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Label lblDistCat60;
		private System.Windows.Forms.Label lblFileSizeMax;
		private System.Windows.Forms.Label Label9;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label lblDistCat70;
		private System.Windows.Forms.Label lblTranscript;
		private System.Windows.Forms.Label lblL1e;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.Label lblL1d;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.Label lblL1c;
		private System.Windows.Forms.Label Label6;
		private System.Windows.Forms.Label lblL1b;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.Label lblL1a;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label lblPerc;
		private System.Windows.Forms.Label lblDatabases;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.Label lblDest;
		private System.Windows.Forms.Label lblSource;
		private System.Windows.Forms.CheckBox chkUseInterResult;
		private System.Windows.Forms.CheckBox chkUseDat;
		private System.Windows.Forms.TextBox txtFileSizeMax;
		private System.Windows.Forms.CheckBox chkBig5GB;
		private System.Windows.Forms.CheckBox chkPinyinFirst;
		private System.Windows.Forms.TextBox txtRndFac;
		private System.Windows.Forms.TextBox txtChapSize;
		private System.Windows.Forms.CheckBox chkTransferCat;
		private System.Windows.Forms.TextBox txtDistCat60;
		private System.Windows.Forms.ComboBox cboTranscript;
		private System.Windows.Forms.CheckBox chkReadCat;
		private System.Windows.Forms.Button cmdSumUpLetters;
		private System.Windows.Forms.CheckBox chkShowEspProb;
		private System.Windows.Forms.CheckBox chkReplace;
		private System.Windows.Forms.ComboBox cboGrouping;
		private System.Windows.Forms.ComboBox cboGroupCat;
		private System.Windows.Forms.Label lblDatData;
		private System.Windows.Forms.CheckBox chkContinue;
		private System.Windows.Forms.TextBox txtDistCat70;
		private System.Windows.Forms.Button cmdReadPrio;
		private System.Windows.Forms.Button cmdStart;
		private System.Windows.Forms.TabPage tpgErgane_0;
		private System.Windows.Forms.Label lblGermanTask;
		private System.Windows.Forms.Label lblGermanStatus;
		private System.Windows.Forms.Label lblGermanPerc;
		private System.Windows.Forms.Label lblGermanInfo;
		private System.Windows.Forms.Label lblTransferFreqInfo;
		private System.Windows.Forms.Label lblTableToGermanInfo;
		private System.Windows.Forms.Label lblLin1;
		private System.Windows.Forms.Label lblLin2;
		private System.Windows.Forms.Button cmdGerman;
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Button cmdTransferFreq;
		private System.Windows.Forms.Button cmdTableToGerman;
		private System.Windows.Forms.TabPage tpgErgane_1;
		private System.Windows.Forms.TextBox txtXmlCount;
		private System.Windows.Forms.Button cmdXmlCountEntries;
		private System.Windows.Forms.CheckBox chkContinueXml;
		private System.Windows.Forms.Button cmdReadEsp;
		private System.Windows.Forms.TextBox txtXmlChars;
		private System.Windows.Forms.CheckBox chkNoLetters;
		private System.Windows.Forms.Button cmdStartXml;
		private System.Windows.Forms.ComboBox cboCodepage;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblFiles;
		private System.Windows.Forms.Label Label10;
		private System.Windows.Forms.Label lblCodepage;
		private System.Windows.Forms.TabPage tpgErgane_2;
		private System.Windows.Forms.TabControl tabErgane;
		private System.Windows.Forms.ListBox lstSource;
		private System.Windows.Forms.ListBox lstDest;
		private System.Windows.Forms.ListBox lstGerman;
		private System.Windows.Forms.ListBox lstTxt;
		private System.Windows.Forms.Panel pnlShape;
		//NOTE: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Die Verwendung des Code-Editors ist nicht zulässig.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wZErgane));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txtRndFac = new System.Windows.Forms.TextBox();
			this.txtDistCat60 = new System.Windows.Forms.TextBox();
			this.txtDistCat70 = new System.Windows.Forms.TextBox();
			this.tabErgane = new System.Windows.Forms.TabControl();
			this.tpgErgane_0 = new System.Windows.Forms.TabPage();
			this.lstDest = new System.Windows.Forms.ListBox();
			this.lstSource = new System.Windows.Forms.ListBox();
			this.cboTranscript = new System.Windows.Forms.ComboBox();
			this.cboGrouping = new System.Windows.Forms.ComboBox();
			this.cboGroupCat = new System.Windows.Forms.ComboBox();
			this.txtFileSizeMax = new System.Windows.Forms.TextBox();
			this.txtChapSize = new System.Windows.Forms.TextBox();
			this.lblDest = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.lblPerc = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.cmdSumUpLetters = new System.Windows.Forms.Button();
			this.lblDatData = new System.Windows.Forms.Label();
			this.cmdReadPrio = new System.Windows.Forms.Button();
			this.cmdStart = new System.Windows.Forms.Button();
			this.lblDatabases = new System.Windows.Forms.Label();
			this.lblSource = new System.Windows.Forms.Label();
			this.chkContinue = new System.Windows.Forms.CheckBox();
			this.lblDistCat60 = new System.Windows.Forms.Label();
			this.lblFileSizeMax = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblDistCat70 = new System.Windows.Forms.Label();
			this.lblTranscript = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.chkUseInterResult = new System.Windows.Forms.CheckBox();
			this.chkUseDat = new System.Windows.Forms.CheckBox();
			this.chkBig5GB = new System.Windows.Forms.CheckBox();
			this.chkPinyinFirst = new System.Windows.Forms.CheckBox();
			this.chkTransferCat = new System.Windows.Forms.CheckBox();
			this.chkReadCat = new System.Windows.Forms.CheckBox();
			this.chkShowEspProb = new System.Windows.Forms.CheckBox();
			this.chkReplace = new System.Windows.Forms.CheckBox();
			this.pnlShape = new System.Windows.Forms.Panel();
			this.lblL1e = new System.Windows.Forms.Label();
			this.lblL1d = new System.Windows.Forms.Label();
			this.lblL1c = new System.Windows.Forms.Label();
			this.lblL1b = new System.Windows.Forms.Label();
			this.lblL1a = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.tpgErgane_1 = new System.Windows.Forms.TabPage();
			this.lstGerman = new System.Windows.Forms.ListBox();
			this.lblGermanTask = new System.Windows.Forms.Label();
			this.lblGermanStatus = new System.Windows.Forms.Label();
			this.lblGermanPerc = new System.Windows.Forms.Label();
			this.lblGermanInfo = new System.Windows.Forms.Label();
			this.lblTransferFreqInfo = new System.Windows.Forms.Label();
			this.lblTableToGermanInfo = new System.Windows.Forms.Label();
			this.lblLin1 = new System.Windows.Forms.Label();
			this.lblLin2 = new System.Windows.Forms.Label();
			this.cmdGerman = new System.Windows.Forms.Button();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.cmdTransferFreq = new System.Windows.Forms.Button();
			this.cmdTableToGerman = new System.Windows.Forms.Button();
			this.tpgErgane_2 = new System.Windows.Forms.TabPage();
			this.lstTxt = new System.Windows.Forms.ListBox();
			this.cboCodepage = new System.Windows.Forms.ComboBox();
			this.lblCodepage = new System.Windows.Forms.Label();
			this.txtXmlCount = new System.Windows.Forms.TextBox();
			this.cmdXmlCountEntries = new System.Windows.Forms.Button();
			this.chkContinueXml = new System.Windows.Forms.CheckBox();
			this.cmdReadEsp = new System.Windows.Forms.Button();
			this.txtXmlChars = new System.Windows.Forms.TextBox();
			this.chkNoLetters = new System.Windows.Forms.CheckBox();
			this.cmdStartXml = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblFiles = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.tabErgane.SuspendLayout();
			this.tpgErgane_0.SuspendLayout();
			this.pnlShape.SuspendLayout();
			this.tpgErgane_1.SuspendLayout();
			this.tpgErgane_2.SuspendLayout();
			this.SuspendLayout();
			//
			//txtRndFac
			//
			this.txtRndFac.AcceptsReturn = true;
			this.txtRndFac.BackColor = System.Drawing.SystemColors.Window;
			this.txtRndFac.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtRndFac.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtRndFac.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtRndFac.Location = new System.Drawing.Point(600, 62);
			this.txtRndFac.MaxLength = 0;
			this.txtRndFac.Name = "txtRndFac";
			this.txtRndFac.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtRndFac.Size = new System.Drawing.Size(41, 20);
			this.txtRndFac.TabIndex = 11;
			this.txtRndFac.Text = "10";
			this.txtRndFac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ToolTip1.SetToolTip(this.txtRndFac, "Bei Faktor 10 bleiben Grund- und Aufbauwortschatz bzw. Aufbau- und Spezialwortsc" + "hatz gerade noch voneinander getrennt (ihr Abstand beträgt 20 Einheiten).");
			//
			//txtDistCat60
			//
			this.txtDistCat60.AcceptsReturn = true;
			this.txtDistCat60.BackColor = System.Drawing.SystemColors.Window;
			this.txtDistCat60.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDistCat60.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtDistCat60.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDistCat60.Location = new System.Drawing.Point(704, 174);
			this.txtDistCat60.MaxLength = 0;
			this.txtDistCat60.Name = "txtDistCat60";
			this.txtDistCat60.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDistCat60.Size = new System.Drawing.Size(33, 20);
			this.txtDistCat60.TabIndex = 18;
			this.txtDistCat60.Text = "0.7";
			this.txtDistCat60.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ToolTip1.SetToolTip(this.txtDistCat60, "2 = keine Überschneidung mit GWS; 1 = Hälfte vom einen überschneidet sich mit Hä" + "lfte vom anderen; 0 = völlig gemischt.");
			this.txtDistCat60.Visible = false;
			//
			//txtDistCat70
			//
			this.txtDistCat70.AcceptsReturn = true;
			this.txtDistCat70.BackColor = System.Drawing.SystemColors.Window;
			this.txtDistCat70.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDistCat70.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtDistCat70.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDistCat70.Location = new System.Drawing.Point(704, 150);
			this.txtDistCat70.MaxLength = 0;
			this.txtDistCat70.Name = "txtDistCat70";
			this.txtDistCat70.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDistCat70.Size = new System.Drawing.Size(33, 20);
			this.txtDistCat70.TabIndex = 16;
			this.txtDistCat70.Text = "1.6";
			this.txtDistCat70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ToolTip1.SetToolTip(this.txtDistCat70, "2 = keine Überschneidung mit GWS; 1 = Hälfte vom einen überschneidet sich mit Hä" + "lfte vom anderen; 0 = völlig gemischt.");
			this.txtDistCat70.Visible = false;
			//
			//tabErgane
			//
			this.tabErgane.Controls.Add(this.tpgErgane_0);
			this.tabErgane.Controls.Add(this.tpgErgane_1);
			this.tabErgane.Controls.Add(this.tpgErgane_2);
			this.tabErgane.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.tabErgane.ItemSize = new System.Drawing.Size(42, 18);
			this.tabErgane.Location = new System.Drawing.Point(8, 5);
			this.tabErgane.Name = "tabErgane";
			this.tabErgane.SelectedIndex = 0;
			this.tabErgane.Size = new System.Drawing.Size(767, 519);
			this.tabErgane.TabIndex = 0;
			//
			//tpgErgane_0
			//
			this.tpgErgane_0.Controls.Add(this.lstDest);
			this.tpgErgane_0.Controls.Add(this.lstSource);
			this.tpgErgane_0.Controls.Add(this.txtDistCat60);
			this.tpgErgane_0.Controls.Add(this.cboTranscript);
			this.tpgErgane_0.Controls.Add(this.cboGrouping);
			this.tpgErgane_0.Controls.Add(this.cboGroupCat);
			this.tpgErgane_0.Controls.Add(this.txtDistCat70);
			this.tpgErgane_0.Controls.Add(this.txtFileSizeMax);
			this.tpgErgane_0.Controls.Add(this.txtRndFac);
			this.tpgErgane_0.Controls.Add(this.txtChapSize);
			this.tpgErgane_0.Controls.Add(this.lblDest);
			this.tpgErgane_0.Controls.Add(this.Label9);
			this.tpgErgane_0.Controls.Add(this.lblPerc);
			this.tpgErgane_0.Controls.Add(this.lblStatus);
			this.tpgErgane_0.Controls.Add(this.lblAction);
			this.tpgErgane_0.Controls.Add(this.cmdSumUpLetters);
			this.tpgErgane_0.Controls.Add(this.lblDatData);
			this.tpgErgane_0.Controls.Add(this.cmdReadPrio);
			this.tpgErgane_0.Controls.Add(this.cmdStart);
			this.tpgErgane_0.Controls.Add(this.lblDatabases);
			this.tpgErgane_0.Controls.Add(this.lblSource);
			this.tpgErgane_0.Controls.Add(this.chkContinue);
			this.tpgErgane_0.Controls.Add(this.lblDistCat60);
			this.tpgErgane_0.Controls.Add(this.lblFileSizeMax);
			this.tpgErgane_0.Controls.Add(this.Label1);
			this.tpgErgane_0.Controls.Add(this.lblDistCat70);
			this.tpgErgane_0.Controls.Add(this.lblTranscript);
			this.tpgErgane_0.Controls.Add(this.Label2);
			this.tpgErgane_0.Controls.Add(this.chkUseInterResult);
			this.tpgErgane_0.Controls.Add(this.chkUseDat);
			this.tpgErgane_0.Controls.Add(this.chkBig5GB);
			this.tpgErgane_0.Controls.Add(this.chkPinyinFirst);
			this.tpgErgane_0.Controls.Add(this.chkTransferCat);
			this.tpgErgane_0.Controls.Add(this.chkReadCat);
			this.tpgErgane_0.Controls.Add(this.chkShowEspProb);
			this.tpgErgane_0.Controls.Add(this.chkReplace);
			this.tpgErgane_0.Controls.Add(this.pnlShape);
			this.tpgErgane_0.Location = new System.Drawing.Point(4, 22);
			this.tpgErgane_0.Name = "tpgErgane_0";
			this.tpgErgane_0.Size = new System.Drawing.Size(759, 493);
			this.tpgErgane_0.TabIndex = 0;
			this.tpgErgane_0.Text = "Vokabeldateien erstellen§§§§";
			//
			//lstDest
			//
			this.lstDest.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstDest.FormattingEnabled = true;
			this.lstDest.IntegralHeight = false;
			this.lstDest.ItemHeight = 14;
			this.lstDest.Location = new System.Drawing.Point(181, 64);
			this.lstDest.Name = "lstDest";
			this.lstDest.Size = new System.Drawing.Size(160, 196);
			this.lstDest.TabIndex = 4;
			//
			//lstSource
			//
			this.lstSource.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstSource.FormattingEnabled = true;
			this.lstSource.IntegralHeight = false;
			this.lstSource.ItemHeight = 14;
			this.lstSource.Location = new System.Drawing.Point(8, 64);
			this.lstSource.Name = "lstSource";
			this.lstSource.Size = new System.Drawing.Size(160, 196);
			this.lstSource.TabIndex = 2;
			//
			//cboTranscript
			//
			this.cboTranscript.BackColor = System.Drawing.SystemColors.Window;
			this.cboTranscript.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTranscript.DropDownHeight = 240;
			this.cboTranscript.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTranscript.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cboTranscript.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTranscript.IntegralHeight = false;
			this.cboTranscript.Items.AddRange(new object[] {
				"c^ g^ h^ j^ s^ u~",
				"ch gh hh jh sh uh",
				"cx gx hx jx sx ux"
			});
			this.cboTranscript.Location = new System.Drawing.Point(600, 294);
			this.cboTranscript.Name = "cboTranscript";
			this.cboTranscript.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTranscript.Size = new System.Drawing.Size(121, 22);
			this.cboTranscript.TabIndex = 25;
			//
			//cboGrouping
			//
			this.cboGrouping.BackColor = System.Drawing.SystemColors.Window;
			this.cboGrouping.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboGrouping.DropDownHeight = 240;
			this.cboGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGrouping.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cboGrouping.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboGrouping.IntegralHeight = false;
			this.cboGrouping.Items.AddRange(new object[] {
				"Nur gleiche Bedeutungsfelder (Esp-Keys) gruppieren",
				"Alle mit gleichen Übersetzungen (Trans) gruppieren"
			});
			this.cboGrouping.Location = new System.Drawing.Point(376, 228);
			this.cboGrouping.Name = "cboGrouping";
			this.cboGrouping.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboGrouping.Size = new System.Drawing.Size(353, 22);
			this.cboGrouping.TabIndex = 21;
			//
			//cboGroupCat
			//
			this.cboGroupCat.BackColor = System.Drawing.SystemColors.Window;
			this.cboGroupCat.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboGroupCat.DropDownHeight = 240;
			this.cboGroupCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGroupCat.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cboGroupCat.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboGroupCat.IntegralHeight = false;
			this.cboGroupCat.Items.AddRange(new object[] {
				"schlechteste Kategorie",
				"Mittelwert der Kategorien",
				"beste Kategorie"
			});
			this.cboGroupCat.Location = new System.Drawing.Point(464, 201);
			this.cboGroupCat.Name = "cboGroupCat";
			this.cboGroupCat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboGroupCat.Size = new System.Drawing.Size(265, 22);
			this.cboGroupCat.TabIndex = 20;
			//
			//txtFileSizeMax
			//
			this.txtFileSizeMax.AcceptsReturn = true;
			this.txtFileSizeMax.BackColor = System.Drawing.SystemColors.Window;
			this.txtFileSizeMax.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFileSizeMax.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtFileSizeMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtFileSizeMax.Location = new System.Drawing.Point(440, 40);
			this.txtFileSizeMax.MaxLength = 0;
			this.txtFileSizeMax.Name = "txtFileSizeMax";
			this.txtFileSizeMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFileSizeMax.Size = new System.Drawing.Size(41, 20);
			this.txtFileSizeMax.TabIndex = 7;
			this.txtFileSizeMax.Text = "20000";
			this.txtFileSizeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//txtChapSize
			//
			this.txtChapSize.AcceptsReturn = true;
			this.txtChapSize.BackColor = System.Drawing.SystemColors.Window;
			this.txtChapSize.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtChapSize.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtChapSize.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtChapSize.Location = new System.Drawing.Point(440, 62);
			this.txtChapSize.MaxLength = 0;
			this.txtChapSize.Name = "txtChapSize";
			this.txtChapSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtChapSize.Size = new System.Drawing.Size(41, 20);
			this.txtChapSize.TabIndex = 9;
			this.txtChapSize.Text = "25";
			this.txtChapSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblDest
			//
			this.lblDest.AutoSize = true;
			this.lblDest.BackColor = System.Drawing.SystemColors.Control;
			this.lblDest.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDest.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblDest.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDest.Location = new System.Drawing.Point(176, 40);
			this.lblDest.Name = "lblDest";
			this.lblDest.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDest.Size = new System.Drawing.Size(149, 14);
			this.lblDest.TabIndex = 3;
			this.lblDest.Text = "Zielsprache (Sprache 2)§§§§";
			//
			//Label9
			//
			this.Label9.AutoSize = true;
			this.Label9.BackColor = System.Drawing.SystemColors.Control;
			this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label9.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label9.Location = new System.Drawing.Point(520, 64);
			this.Label9.Name = "Label9";
			this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label9.Size = new System.Drawing.Size(90, 14);
			this.Label9.TabIndex = 10;
			this.Label9.Text = "Mischfaktor:§§§§";
			//
			//lblPerc
			//
			this.lblPerc.BackColor = System.Drawing.SystemColors.Window;
			this.lblPerc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPerc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPerc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblPerc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPerc.Location = new System.Drawing.Point(677, 424);
			this.lblPerc.Name = "lblPerc";
			this.lblPerc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPerc.Size = new System.Drawing.Size(41, 19);
			this.lblPerc.TabIndex = 43;
			this.lblPerc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblStatus
			//
			this.lblStatus.BackColor = System.Drawing.SystemColors.Window;
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStatus.Location = new System.Drawing.Point(613, 424);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatus.Size = new System.Drawing.Size(57, 19);
			this.lblStatus.TabIndex = 42;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblAction
			//
			this.lblAction.BackColor = System.Drawing.SystemColors.Control;
			this.lblAction.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAction.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblAction.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAction.Location = new System.Drawing.Point(357, 424);
			this.lblAction.Name = "lblAction";
			this.lblAction.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAction.Size = new System.Drawing.Size(249, 19);
			this.lblAction.TabIndex = 41;
			this.lblAction.Text = "Fertig§§§§";
			//
			//cmdSumUpLetters
			//
			this.cmdSumUpLetters.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSumUpLetters.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSumUpLetters.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdSumUpLetters.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSumUpLetters.Location = new System.Drawing.Point(8, 449);
			this.cmdSumUpLetters.Name = "cmdSumUpLetters";
			this.cmdSumUpLetters.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSumUpLetters.Size = new System.Drawing.Size(233, 37);
			this.cmdSumUpLetters.TabIndex = 44;
			this.cmdSumUpLetters.Text = "Buchstabenbestand der Quellsprache(n) ermitteln (Letters.txt)§§§§";
			this.cmdSumUpLetters.UseVisualStyleBackColor = false;
			//
			//lblDatData
			//
			this.lblDatData.BackColor = System.Drawing.Color.Red;
			this.lblDatData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDatData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblDatData.ForeColor = System.Drawing.Color.Black;
			this.lblDatData.Location = new System.Drawing.Point(568, 0);
			this.lblDatData.Name = "lblDatData";
			this.lblDatData.Size = new System.Drawing.Size(105, 25);
			this.lblDatData.TabIndex = 47;
			this.lblDatData.Text = "datData";
			this.lblDatData.Visible = false;
			//
			//cmdReadPrio
			//
			this.cmdReadPrio.BackColor = System.Drawing.SystemColors.Control;
			this.cmdReadPrio.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdReadPrio.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdReadPrio.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdReadPrio.Location = new System.Drawing.Point(240, 449);
			this.cmdReadPrio.Name = "cmdReadPrio";
			this.cmdReadPrio.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReadPrio.Size = new System.Drawing.Size(233, 37);
			this.cmdReadPrio.TabIndex = 45;
			this.cmdReadPrio.Text = "Prioritätenliste xy_prio.txt in die Datenbank, Spalte \"Freq\" übertragen§§§§";
			this.cmdReadPrio.UseVisualStyleBackColor = false;
			//
			//cmdStart
			//
			this.cmdStart.BackColor = System.Drawing.SystemColors.Control;
			this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdStart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdStart.Location = new System.Drawing.Point(472, 449);
			this.cmdStart.Name = "cmdStart";
			this.cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdStart.Size = new System.Drawing.Size(233, 37);
			this.cmdStart.TabIndex = 46;
			this.cmdStart.Text = "Umwandlung der Datenbanken in Vokabeldateien beginnen§§§§";
			this.cmdStart.UseVisualStyleBackColor = false;
			//
			//lblDatabases
			//
			this.lblDatabases.AutoSize = true;
			this.lblDatabases.BackColor = System.Drawing.SystemColors.Control;
			this.lblDatabases.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDatabases.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblDatabases.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDatabases.Location = new System.Drawing.Point(8, 8);
			this.lblDatabases.Name = "lblDatabases";
			this.lblDatabases.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDatabases.Size = new System.Drawing.Size(360, 16);
			this.lblDatabases.TabIndex = 0;
			this.lblDatabases.Text = "Ergane-Datenbanken (im aktuellen Access-Format):§§§§";
			//
			//lblSource
			//
			this.lblSource.AutoSize = true;
			this.lblSource.BackColor = System.Drawing.SystemColors.Control;
			this.lblSource.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSource.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSource.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSource.Location = new System.Drawing.Point(8, 40);
			this.lblSource.Name = "lblSource";
			this.lblSource.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSource.Size = new System.Drawing.Size(156, 14);
			this.lblSource.TabIndex = 1;
			this.lblSource.Text = "Quellsprache (Sprache 1)§§§§";
			//
			//chkContinue
			//
			this.chkContinue.AutoSize = true;
			this.chkContinue.BackColor = System.Drawing.SystemColors.Control;
			this.chkContinue.Checked = true;
			this.chkContinue.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContinue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkContinue.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkContinue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkContinue.Location = new System.Drawing.Point(8, 266);
			this.chkContinue.Name = "chkContinue";
			this.chkContinue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkContinue.Size = new System.Drawing.Size(249, 18);
			this.chkContinue.TabIndex = 5;
			this.chkContinue.Text = "Automatisch zur nächsten Datei springen§§§§";
			this.chkContinue.UseVisualStyleBackColor = false;
			//
			//lblDistCat60
			//
			this.lblDistCat60.AutoSize = true;
			this.lblDistCat60.BackColor = System.Drawing.SystemColors.Control;
			this.lblDistCat60.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDistCat60.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblDistCat60.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDistCat60.Location = new System.Drawing.Point(376, 176);
			this.lblDistCat60.Name = "lblDistCat60";
			this.lblDistCat60.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDistCat60.Size = new System.Drawing.Size(335, 14);
			this.lblDistCat60.TabIndex = 17;
			this.lblDistCat60.Text = "'Abstand' der Konjunktionen und Präpositionen vom GWS (0-2):§§§§";
			this.lblDistCat60.Visible = false;
			//
			//lblFileSizeMax
			//
			this.lblFileSizeMax.AutoSize = true;
			this.lblFileSizeMax.BackColor = System.Drawing.SystemColors.Control;
			this.lblFileSizeMax.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFileSizeMax.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFileSizeMax.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFileSizeMax.Location = new System.Drawing.Point(360, 42);
			this.lblFileSizeMax.Name = "lblFileSizeMax";
			this.lblFileSizeMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFileSizeMax.Size = new System.Drawing.Size(87, 14);
			this.lblFileSizeMax.TabIndex = 6;
			this.lblFileSizeMax.Text = "Dateigröße:§§§§";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(360, 64);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(95, 14);
			this.Label1.TabIndex = 8;
			this.Label1.Text = "Kapitelgröße:§§§§";
			//
			//lblDistCat70
			//
			this.lblDistCat70.AutoSize = true;
			this.lblDistCat70.BackColor = System.Drawing.SystemColors.Control;
			this.lblDistCat70.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDistCat70.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblDistCat70.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDistCat70.Location = new System.Drawing.Point(376, 152);
			this.lblDistCat70.Name = "lblDistCat70";
			this.lblDistCat70.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDistCat70.Size = new System.Drawing.Size(353, 14);
			this.lblDistCat70.TabIndex = 15;
			this.lblDistCat70.Text = "'Abstand' der Pronomen, Zahlen und Grundwörter vom GWS (0-4):§§§§";
			this.lblDistCat70.Visible = false;
			//
			//lblTranscript
			//
			this.lblTranscript.AutoSize = true;
			this.lblTranscript.BackColor = System.Drawing.SystemColors.Control;
			this.lblTranscript.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTranscript.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblTranscript.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTranscript.Location = new System.Drawing.Point(376, 297);
			this.lblTranscript.Name = "lblTranscript";
			this.lblTranscript.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTranscript.Size = new System.Drawing.Size(236, 14);
			this.lblTranscript.TabIndex = 24;
			this.lblTranscript.Text = "Umschrift für Sonderzeichen in Esperanto:§§§§";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(376, 204);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(97, 14);
			this.Label2.TabIndex = 19;
			this.Label2.Text = "Wortgruppen:§§§§";
			//
			//chkUseInterResult
			//
			this.chkUseInterResult.AutoSize = true;
			this.chkUseInterResult.BackColor = System.Drawing.SystemColors.Control;
			this.chkUseInterResult.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkUseInterResult.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkUseInterResult.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkUseInterResult.Location = new System.Drawing.Point(360, 88);
			this.chkUseInterResult.Name = "chkUseInterResult";
			this.chkUseInterResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkUseInterResult.Size = new System.Drawing.Size(394, 18);
			this.chkUseInterResult.TabIndex = 12;
			this.chkUseInterResult.Text = "Zwischenergebnis verwenden, falls vorhanden (\"quellspr - zielspr.txt\")§§§§";
			this.chkUseInterResult.UseVisualStyleBackColor = false;
			//
			//chkUseDat
			//
			this.chkUseDat.AutoSize = true;
			this.chkUseDat.BackColor = System.Drawing.SystemColors.Control;
			this.chkUseDat.Checked = true;
			this.chkUseDat.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseDat.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkUseDat.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkUseDat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkUseDat.Location = new System.Drawing.Point(360, 108);
			this.chkUseDat.Name = "chkUseDat";
			this.chkUseDat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkUseDat.Size = new System.Drawing.Size(307, 18);
			this.chkUseDat.TabIndex = 13;
			this.chkUseDat.Text = "Fertigen Zielsprachen-Datensatz (xy.dat) verwenden§§§§";
			this.chkUseDat.UseVisualStyleBackColor = false;
			this.chkUseDat.Visible = false;
			//
			//chkBig5GB
			//
			this.chkBig5GB.AutoSize = true;
			this.chkBig5GB.BackColor = System.Drawing.SystemColors.Control;
			this.chkBig5GB.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkBig5GB.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkBig5GB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkBig5GB.Location = new System.Drawing.Point(360, 356);
			this.chkBig5GB.Name = "chkBig5GB";
			this.chkBig5GB.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkBig5GB.Size = new System.Drawing.Size(312, 18);
			this.chkBig5GB.TabIndex = 28;
			this.chkBig5GB.Text = "CEDICT: \"(gb)\" bzw. \"(Big5)\" in Dateinamen aufnehmen§§§§";
			this.chkBig5GB.UseVisualStyleBackColor = false;
			//
			//chkPinyinFirst
			//
			this.chkPinyinFirst.AutoSize = true;
			this.chkPinyinFirst.BackColor = System.Drawing.SystemColors.Control;
			this.chkPinyinFirst.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPinyinFirst.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkPinyinFirst.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkPinyinFirst.Location = new System.Drawing.Point(360, 336);
			this.chkPinyinFirst.Name = "chkPinyinFirst";
			this.chkPinyinFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPinyinFirst.Size = new System.Drawing.Size(343, 18);
			this.chkPinyinFirst.TabIndex = 27;
			this.chkPinyinFirst.Text = "CEDICT: Pinyin zuerst anzeigen, Schriftzeichen als Lernhilfen§§§§";
			this.chkPinyinFirst.UseVisualStyleBackColor = false;
			//
			//chkTransferCat
			//
			this.chkTransferCat.AutoSize = true;
			this.chkTransferCat.BackColor = System.Drawing.SystemColors.Control;
			this.chkTransferCat.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkTransferCat.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkTransferCat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTransferCat.Location = new System.Drawing.Point(360, 256);
			this.chkTransferCat.Name = "chkTransferCat";
			this.chkTransferCat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkTransferCat.Size = new System.Drawing.Size(397, 18);
			this.chkTransferCat.TabIndex = 22;
			this.chkTransferCat.Text = "Kategorien der Zielsprache auf Quellsprache (Spalte \"Freq\") übertragen§§§§";
			this.chkTransferCat.UseVisualStyleBackColor = false;
			//
			//chkReadCat
			//
			this.chkReadCat.AutoSize = true;
			this.chkReadCat.BackColor = System.Drawing.SystemColors.Control;
			this.chkReadCat.Checked = true;
			this.chkReadCat.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReadCat.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkReadCat.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkReadCat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkReadCat.Location = new System.Drawing.Point(360, 128);
			this.chkReadCat.Name = "chkReadCat";
			this.chkReadCat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkReadCat.Size = new System.Drawing.Size(299, 18);
			this.chkReadCat.TabIndex = 14;
			this.chkReadCat.Text = "Kategorien aus Zielsprachen-Spalte \"Freq\" einlesen§§§§";
			this.chkReadCat.UseVisualStyleBackColor = false;
			this.chkReadCat.Visible = false;
			//
			//chkShowEspProb
			//
			this.chkShowEspProb.AutoSize = true;
			this.chkShowEspProb.BackColor = System.Drawing.SystemColors.Control;
			this.chkShowEspProb.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkShowEspProb.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkShowEspProb.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkShowEspProb.Location = new System.Drawing.Point(360, 316);
			this.chkShowEspProb.Name = "chkShowEspProb";
			this.chkShowEspProb.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkShowEspProb.Size = new System.Drawing.Size(387, 18);
			this.chkShowEspProb.TabIndex = 26;
			this.chkShowEspProb.Text = "Esperanto-Begriffe zeigen, die durch h-Ersetzung zweideutig werden§§§§";
			this.chkShowEspProb.UseVisualStyleBackColor = false;
			this.chkShowEspProb.Visible = false;
			//
			//chkReplace
			//
			this.chkReplace.AutoSize = true;
			this.chkReplace.BackColor = System.Drawing.SystemColors.Control;
			this.chkReplace.Checked = true;
			this.chkReplace.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkReplace.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkReplace.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkReplace.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkReplace.Location = new System.Drawing.Point(360, 276);
			this.chkReplace.Name = "chkReplace";
			this.chkReplace.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkReplace.Size = new System.Drawing.Size(353, 18);
			this.chkReplace.TabIndex = 23;
			this.chkReplace.Text = "Buchstabenersetzungen durchführen (Esperanto, Holländisch)§§§§";
			this.chkReplace.UseVisualStyleBackColor = false;
			//
			//pnlShape
			//
			this.pnlShape.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlShape.Controls.Add(this.lblL1e);
			this.pnlShape.Controls.Add(this.lblL1d);
			this.pnlShape.Controls.Add(this.lblL1c);
			this.pnlShape.Controls.Add(this.lblL1b);
			this.pnlShape.Controls.Add(this.lblL1a);
			this.pnlShape.Controls.Add(this.Label4);
			this.pnlShape.Controls.Add(this.Label7);
			this.pnlShape.Controls.Add(this.Label8);
			this.pnlShape.Controls.Add(this.Label6);
			this.pnlShape.Controls.Add(this.Label5);
			this.pnlShape.Controls.Add(this.Label3);
			this.pnlShape.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlShape.Location = new System.Drawing.Point(8, 290);
			this.pnlShape.Name = "pnlShape";
			this.pnlShape.Size = new System.Drawing.Size(342, 151);
			this.pnlShape.TabIndex = 48;
			//
			//lblL1e
			//
			this.lblL1e.BackColor = System.Drawing.SystemColors.Window;
			this.lblL1e.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblL1e.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblL1e.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblL1e.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblL1e.Location = new System.Drawing.Point(276, 122);
			this.lblL1e.Name = "lblL1e";
			this.lblL1e.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblL1e.Size = new System.Drawing.Size(57, 19);
			this.lblL1e.TabIndex = 40;
			this.lblL1e.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblL1d
			//
			this.lblL1d.BackColor = System.Drawing.SystemColors.Window;
			this.lblL1d.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblL1d.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblL1d.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblL1d.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblL1d.Location = new System.Drawing.Point(276, 100);
			this.lblL1d.Name = "lblL1d";
			this.lblL1d.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblL1d.Size = new System.Drawing.Size(57, 19);
			this.lblL1d.TabIndex = 38;
			this.lblL1d.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblL1c
			//
			this.lblL1c.BackColor = System.Drawing.SystemColors.Window;
			this.lblL1c.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblL1c.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblL1c.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblL1c.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblL1c.Location = new System.Drawing.Point(276, 78);
			this.lblL1c.Name = "lblL1c";
			this.lblL1c.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblL1c.Size = new System.Drawing.Size(57, 19);
			this.lblL1c.TabIndex = 36;
			this.lblL1c.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblL1b
			//
			this.lblL1b.BackColor = System.Drawing.SystemColors.Window;
			this.lblL1b.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblL1b.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblL1b.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblL1b.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblL1b.Location = new System.Drawing.Point(276, 56);
			this.lblL1b.Name = "lblL1b";
			this.lblL1b.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblL1b.Size = new System.Drawing.Size(57, 19);
			this.lblL1b.TabIndex = 34;
			this.lblL1b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblL1a
			//
			this.lblL1a.BackColor = System.Drawing.SystemColors.Window;
			this.lblL1a.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblL1a.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblL1a.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblL1a.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblL1a.Location = new System.Drawing.Point(276, 34);
			this.lblL1a.Name = "lblL1a";
			this.lblL1a.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblL1a.Size = new System.Drawing.Size(57, 19);
			this.lblL1a.TabIndex = 32;
			this.lblL1a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label4.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label4.Location = new System.Drawing.Point(0, 124);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(239, 14);
			this.Label4.TabIndex = 39;
			this.Label4.Text = "Anzahl der verschiedenen Übersetzungen:§§§§";
			//
			//Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label7.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label7.Location = new System.Drawing.Point(0, 102);
			this.Label7.Name = "Label7";
			this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label7.Size = new System.Drawing.Size(225, 14);
			this.Label7.TabIndex = 37;
			this.Label7.Text = "Anzahl der gefundenen Übersetzungen:§§§§";
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label8.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label8.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label8.Location = new System.Drawing.Point(0, 80);
			this.Label8.Name = "Label8";
			this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label8.Size = new System.Drawing.Size(251, 14);
			this.Label8.TabIndex = 35;
			this.Label8.Text = "Anzahl der verschiedenen Bedeutungsfelder:§§§§";
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label6.Location = new System.Drawing.Point(0, 58);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(272, 14);
			this.Label6.TabIndex = 33;
			this.Label6.Text = "Anzahl der versch. fremdsprachigen Stichwörter:§§§§";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label5.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label5.Location = new System.Drawing.Point(0, 36);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(287, 14);
			this.Label5.TabIndex = 31;
			this.Label5.Text = "Anzahl der Quellsprachen-Einträge in der Datenbank:§§§§";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label3.Location = new System.Drawing.Point(0, 8);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(166, 16);
			this.Label3.TabIndex = 30;
			this.Label3.Text = "Statistischer Verlauf:§§§§";
			//
			//tpgErgane_1
			//
			this.tpgErgane_1.Controls.Add(this.lstGerman);
			this.tpgErgane_1.Controls.Add(this.lblGermanTask);
			this.tpgErgane_1.Controls.Add(this.lblGermanStatus);
			this.tpgErgane_1.Controls.Add(this.lblGermanPerc);
			this.tpgErgane_1.Controls.Add(this.lblGermanInfo);
			this.tpgErgane_1.Controls.Add(this.lblTransferFreqInfo);
			this.tpgErgane_1.Controls.Add(this.lblTableToGermanInfo);
			this.tpgErgane_1.Controls.Add(this.lblLin1);
			this.tpgErgane_1.Controls.Add(this.lblLin2);
			this.tpgErgane_1.Controls.Add(this.cmdGerman);
			this.tpgErgane_1.Controls.Add(this.txtInfo);
			this.tpgErgane_1.Controls.Add(this.cmdTransferFreq);
			this.tpgErgane_1.Controls.Add(this.cmdTableToGerman);
			this.tpgErgane_1.Location = new System.Drawing.Point(4, 22);
			this.tpgErgane_1.Name = "tpgErgane_1";
			this.tpgErgane_1.Size = new System.Drawing.Size(759, 493);
			this.tpgErgane_1.TabIndex = 1;
			this.tpgErgane_1.Text = "Deutsche Datenbank erweitern§§§§";
			//
			//lstGerman
			//
			this.lstGerman.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstGerman.FormattingEnabled = true;
			this.lstGerman.ItemHeight = 14;
			this.lstGerman.Location = new System.Drawing.Point(16, 80);
			this.lstGerman.Name = "lstGerman";
			this.lstGerman.Size = new System.Drawing.Size(152, 88);
			this.lstGerman.TabIndex = 3;
			//
			//lblGermanTask
			//
			this.lblGermanTask.BackColor = System.Drawing.SystemColors.Control;
			this.lblGermanTask.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGermanTask.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblGermanTask.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblGermanTask.Location = new System.Drawing.Point(16, 360);
			this.lblGermanTask.Name = "lblGermanTask";
			this.lblGermanTask.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGermanTask.Size = new System.Drawing.Size(249, 19);
			this.lblGermanTask.TabIndex = 9;
			this.lblGermanTask.Text = "Fertig§§§§";
			//
			//lblGermanStatus
			//
			this.lblGermanStatus.BackColor = System.Drawing.SystemColors.Window;
			this.lblGermanStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblGermanStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGermanStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblGermanStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblGermanStatus.Location = new System.Drawing.Point(272, 360);
			this.lblGermanStatus.Name = "lblGermanStatus";
			this.lblGermanStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGermanStatus.Size = new System.Drawing.Size(57, 19);
			this.lblGermanStatus.TabIndex = 10;
			this.lblGermanStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblGermanPerc
			//
			this.lblGermanPerc.BackColor = System.Drawing.SystemColors.Window;
			this.lblGermanPerc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblGermanPerc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGermanPerc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblGermanPerc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblGermanPerc.Location = new System.Drawing.Point(336, 360);
			this.lblGermanPerc.Name = "lblGermanPerc";
			this.lblGermanPerc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGermanPerc.Size = new System.Drawing.Size(41, 19);
			this.lblGermanPerc.TabIndex = 11;
			this.lblGermanPerc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblGermanInfo
			//
			this.lblGermanInfo.BackColor = System.Drawing.SystemColors.Control;
			this.lblGermanInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblGermanInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblGermanInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblGermanInfo.Location = new System.Drawing.Point(184, 80);
			this.lblGermanInfo.Name = "lblGermanInfo";
			this.lblGermanInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGermanInfo.Size = new System.Drawing.Size(537, 97);
			this.lblGermanInfo.TabIndex = 4;
			this.lblGermanInfo.Text = "#";
			//
			//lblTransferFreqInfo
			//
			this.lblTransferFreqInfo.BackColor = System.Drawing.SystemColors.Control;
			this.lblTransferFreqInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTransferFreqInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblTransferFreqInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTransferFreqInfo.Location = new System.Drawing.Point(424, 16);
			this.lblTransferFreqInfo.Name = "lblTransferFreqInfo";
			this.lblTransferFreqInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTransferFreqInfo.Size = new System.Drawing.Size(321, 49);
			this.lblTransferFreqInfo.TabIndex = 1;
			this.lblTransferFreqInfo.Text = "Überträgt die Häufigkeits-Informationen der alten German-Old.xls-Datenbank in di" + "e neue, aus dem Internet geladene, von Ergane erweiterte deutsche Datenbank Ger" + "man-New.xls§§§§";
			//
			//lblTableToGermanInfo
			//
			this.lblTableToGermanInfo.BackColor = System.Drawing.SystemColors.Control;
			this.lblTableToGermanInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTableToGermanInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblTableToGermanInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTableToGermanInfo.Location = new System.Drawing.Point(344, 248);
			this.lblTableToGermanInfo.Name = "lblTableToGermanInfo";
			this.lblTableToGermanInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTableToGermanInfo.Size = new System.Drawing.Size(401, 73);
			this.lblTableToGermanInfo.TabIndex = 8;
			this.lblTableToGermanInfo.Text = "#";
			//
			//lblLin1
			//
			this.lblLin1.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblLin1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLin1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLin1.ForeColor = System.Drawing.SystemColors.Window;
			this.lblLin1.Location = new System.Drawing.Point(16, 64);
			this.lblLin1.Name = "lblLin1";
			this.lblLin1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLin1.Size = new System.Drawing.Size(720, 1);
			this.lblLin1.TabIndex = 2;
			//
			//lblLin2
			//
			this.lblLin2.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblLin2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLin2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblLin2.ForeColor = System.Drawing.SystemColors.Window;
			this.lblLin2.Location = new System.Drawing.Point(16, 232);
			this.lblLin2.Name = "lblLin2";
			this.lblLin2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLin2.Size = new System.Drawing.Size(720, 1);
			this.lblLin2.TabIndex = 6;
			//
			//cmdGerman
			//
			this.cmdGerman.BackColor = System.Drawing.SystemColors.Control;
			this.cmdGerman.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdGerman.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdGerman.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdGerman.Location = new System.Drawing.Point(16, 184);
			this.cmdGerman.Name = "cmdGerman";
			this.cmdGerman.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdGerman.Size = new System.Drawing.Size(401, 33);
			this.cmdGerman.TabIndex = 5;
			this.cmdGerman.Text = "Datei Table-New.txt zum Ergänzen weiterer deutscher Übersetzungen erstellen§§§§";
			this.cmdGerman.UseVisualStyleBackColor = false;
			//
			//txtInfo
			//
			this.txtInfo.AcceptsReturn = true;
			this.txtInfo.BackColor = System.Drawing.SystemColors.Window;
			this.txtInfo.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtInfo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtInfo.Location = new System.Drawing.Point(16, 392);
			this.txtInfo.MaxLength = 0;
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInfo.Size = new System.Drawing.Size(361, 57);
			this.txtInfo.TabIndex = 12;
			//
			//cmdTransferFreq
			//
			this.cmdTransferFreq.BackColor = System.Drawing.SystemColors.Control;
			this.cmdTransferFreq.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTransferFreq.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdTransferFreq.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdTransferFreq.Location = new System.Drawing.Point(16, 16);
			this.cmdTransferFreq.Name = "cmdTransferFreq";
			this.cmdTransferFreq.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTransferFreq.Size = new System.Drawing.Size(401, 39);
			this.cmdTransferFreq.TabIndex = 0;
			this.cmdTransferFreq.Text = "German-Old.xls:German.[Type] nach German-New.xls:German.[Freq] transferieren§§§§" + "";
			this.cmdTransferFreq.UseVisualStyleBackColor = false;
			//
			//cmdTableToGerman
			//
			this.cmdTableToGerman.BackColor = System.Drawing.SystemColors.Control;
			this.cmdTableToGerman.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdTableToGerman.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdTableToGerman.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdTableToGerman.Location = new System.Drawing.Point(16, 248);
			this.cmdTableToGerman.Name = "cmdTableToGerman";
			this.cmdTableToGerman.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdTableToGerman.Size = new System.Drawing.Size(313, 33);
			this.cmdTableToGerman.TabIndex = 7;
			this.cmdTableToGerman.Text = "Table-New 4.txt einlesen und in German-Full.xls umwandeln§§§§";
			this.cmdTableToGerman.UseVisualStyleBackColor = false;
			//
			//tpgErgane_2
			//
			this.tpgErgane_2.Controls.Add(this.lstTxt);
			this.tpgErgane_2.Controls.Add(this.cboCodepage);
			this.tpgErgane_2.Controls.Add(this.lblCodepage);
			this.tpgErgane_2.Controls.Add(this.txtXmlCount);
			this.tpgErgane_2.Controls.Add(this.cmdXmlCountEntries);
			this.tpgErgane_2.Controls.Add(this.chkContinueXml);
			this.tpgErgane_2.Controls.Add(this.cmdReadEsp);
			this.tpgErgane_2.Controls.Add(this.txtXmlChars);
			this.tpgErgane_2.Controls.Add(this.chkNoLetters);
			this.tpgErgane_2.Controls.Add(this.cmdStartXml);
			this.tpgErgane_2.Controls.Add(this.lblInfo);
			this.tpgErgane_2.Controls.Add(this.lblFiles);
			this.tpgErgane_2.Controls.Add(this.Label10);
			this.tpgErgane_2.Location = new System.Drawing.Point(4, 22);
			this.tpgErgane_2.Name = "tpgErgane_2";
			this.tpgErgane_2.Size = new System.Drawing.Size(759, 493);
			this.tpgErgane_2.TabIndex = 2;
			this.tpgErgane_2.Text = "Text- und XML-Dateien in Datenbanken umwandeln§§§§";
			//
			//lstTxt
			//
			this.lstTxt.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstTxt.FormattingEnabled = true;
			this.lstTxt.IntegralHeight = false;
			this.lstTxt.ItemHeight = 14;
			this.lstTxt.Location = new System.Drawing.Point(16, 40);
			this.lstTxt.Name = "lstTxt";
			this.lstTxt.Size = new System.Drawing.Size(112, 377);
			this.lstTxt.TabIndex = 1;
			//
			//cboCodepage
			//
			this.cboCodepage.BackColor = System.Drawing.SystemColors.Window;
			this.cboCodepage.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboCodepage.DropDownHeight = 240;
			this.cboCodepage.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cboCodepage.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCodepage.IntegralHeight = false;
			this.cboCodepage.Items.AddRange(new object[] {
				"0 Western",
				"2 Symbol",
				"77 unbekannt",
				"136 unbekannt",
				"161 Griechisch",
				"162 Türkisch",
				"177 Hebräisch",
				"178 Arabisch",
				"186 Baltisch",
				"204 Kyrillisch",
				"238 Mitteleuropäisch",
				"255 unbekannt"
			});
			this.cboCodepage.Location = new System.Drawing.Point(576, 16);
			this.cboCodepage.Name = "cboCodepage";
			this.cboCodepage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboCodepage.Size = new System.Drawing.Size(169, 22);
			this.cboCodepage.TabIndex = 5;
			//
			//lblCodepage
			//
			this.lblCodepage.AutoSize = true;
			this.lblCodepage.BackColor = System.Drawing.SystemColors.Control;
			this.lblCodepage.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCodepage.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCodepage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCodepage.Location = new System.Drawing.Point(472, 16);
			this.lblCodepage.Name = "lblCodepage";
			this.lblCodepage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCodepage.Size = new System.Drawing.Size(107, 14);
			this.lblCodepage.TabIndex = 4;
			this.lblCodepage.Text = "Codepage-Test:§§§§";
			//
			//txtXmlCount
			//
			this.txtXmlCount.AcceptsReturn = true;
			this.txtXmlCount.BackColor = System.Drawing.SystemColors.Window;
			this.txtXmlCount.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtXmlCount.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtXmlCount.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtXmlCount.Location = new System.Drawing.Point(339, 448);
			this.txtXmlCount.MaxLength = 0;
			this.txtXmlCount.Name = "txtXmlCount";
			this.txtXmlCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtXmlCount.Size = new System.Drawing.Size(408, 20);
			this.txtXmlCount.TabIndex = 12;
			this.txtXmlCount.Text = "d:\\Vokabeltrainer\\Arbeit\\Ergane\\XML oder TXT\\Result\\*.mdb";
			//
			//cmdXmlCountEntries
			//
			this.cmdXmlCountEntries.BackColor = System.Drawing.SystemColors.Control;
			this.cmdXmlCountEntries.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdXmlCountEntries.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdXmlCountEntries.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdXmlCountEntries.Location = new System.Drawing.Point(22, 448);
			this.cmdXmlCountEntries.Name = "cmdXmlCountEntries";
			this.cmdXmlCountEntries.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdXmlCountEntries.Size = new System.Drawing.Size(294, 25);
			this.cmdXmlCountEntries.TabIndex = 11;
			this.cmdXmlCountEntries.Text = "Anzahl der Datenbank-Einträge zählen§§§§";
			this.cmdXmlCountEntries.UseVisualStyleBackColor = false;
			//
			//chkContinueXml
			//
			this.chkContinueXml.AutoSize = true;
			this.chkContinueXml.BackColor = System.Drawing.SystemColors.Control;
			this.chkContinueXml.Checked = true;
			this.chkContinueXml.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContinueXml.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkContinueXml.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkContinueXml.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkContinueXml.Location = new System.Drawing.Point(19, 424);
			this.chkContinueXml.Name = "chkContinueXml";
			this.chkContinueXml.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkContinueXml.Size = new System.Drawing.Size(247, 18);
			this.chkContinueXml.TabIndex = 9;
			this.chkContinueXml.Text = "automatisch zur nächsten Datei springen§§§§";
			this.chkContinueXml.UseVisualStyleBackColor = false;
			//
			//cmdReadEsp
			//
			this.cmdReadEsp.BackColor = System.Drawing.SystemColors.Control;
			this.cmdReadEsp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdReadEsp.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdReadEsp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdReadEsp.Location = new System.Drawing.Point(147, 341);
			this.cmdReadEsp.Name = "cmdReadEsp";
			this.cmdReadEsp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReadEsp.Size = new System.Drawing.Size(169, 36);
			this.cmdReadEsp.TabIndex = 7;
			this.cmdReadEsp.Text = "Datei Esperanto.srt herstellen§§§§";
			this.cmdReadEsp.UseVisualStyleBackColor = false;
			//
			//txtXmlChars
			//
			this.txtXmlChars.AcceptsReturn = true;
			this.txtXmlChars.BackColor = System.Drawing.SystemColors.Window;
			this.txtXmlChars.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtXmlChars.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtXmlChars.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtXmlChars.Location = new System.Drawing.Point(336, 40);
			this.txtXmlChars.MaxLength = 0;
			this.txtXmlChars.Multiline = true;
			this.txtXmlChars.Name = "txtXmlChars";
			this.txtXmlChars.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtXmlChars.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtXmlChars.Size = new System.Drawing.Size(409, 377);
			this.txtXmlChars.TabIndex = 6;
			//
			//chkNoLetters
			//
			this.chkNoLetters.AutoSize = true;
			this.chkNoLetters.BackColor = System.Drawing.SystemColors.Control;
			this.chkNoLetters.Checked = true;
			this.chkNoLetters.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNoLetters.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkNoLetters.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.chkNoLetters.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkNoLetters.Location = new System.Drawing.Point(339, 424);
			this.chkNoLetters.Name = "chkNoLetters";
			this.chkNoLetters.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkNoLetters.Size = new System.Drawing.Size(457, 18);
			this.chkNoLetters.TabIndex = 10;
			this.chkNoLetters.Text = "Buchstabenbestand in Result.txt: mit Tastatur erzeugbare Zeichen nicht verzeichne" + "n§§§§";
			this.chkNoLetters.UseVisualStyleBackColor = false;
			//
			//cmdStartXml
			//
			this.cmdStartXml.BackColor = System.Drawing.SystemColors.Control;
			this.cmdStartXml.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdStartXml.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdStartXml.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdStartXml.Location = new System.Drawing.Point(147, 384);
			this.cmdStartXml.Name = "cmdStartXml";
			this.cmdStartXml.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdStartXml.Size = new System.Drawing.Size(169, 33);
			this.cmdStartXml.TabIndex = 8;
			this.cmdStartXml.Text = "Umwandlung beginnen§§§§";
			this.cmdStartXml.UseVisualStyleBackColor = false;
			//
			//lblInfo
			//
			this.lblInfo.BackColor = System.Drawing.SystemColors.Control;
			this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblInfo.Location = new System.Drawing.Point(144, 40);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfo.Size = new System.Drawing.Size(177, 161);
			this.lblInfo.TabIndex = 2;
			this.lblInfo.Text = "#";
			//
			//lblFiles
			//
			this.lblFiles.AutoSize = true;
			this.lblFiles.BackColor = System.Drawing.SystemColors.Control;
			this.lblFiles.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFiles.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblFiles.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFiles.Location = new System.Drawing.Point(16, 16);
			this.lblFiles.Name = "lblFiles";
			this.lblFiles.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFiles.Size = new System.Drawing.Size(89, 14);
			this.lblFiles.TabIndex = 0;
			this.lblFiles.Text = "Textdateien:§§§§";
			//
			//Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.BackColor = System.Drawing.SystemColors.Control;
			this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label10.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label10.Location = new System.Drawing.Point(336, 16);
			this.Label10.Name = "Label10";
			this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label10.Size = new System.Drawing.Size(131, 14);
			this.Label10.TabIndex = 3;
			this.Label10.Text = "Buchstabenbestand:§§§§";
			//
			//wZErgane
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(784, 530);
			this.Controls.Add(this.tabErgane);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Location = new System.Drawing.Point(11, 30);
			this.Name = "wZErgane";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.tabErgane.ResumeLayout(false);
			this.tpgErgane_0.ResumeLayout(false);
			this.tpgErgane_0.PerformLayout();
			this.pnlShape.ResumeLayout(false);
			this.pnlShape.PerformLayout();
			this.tpgErgane_1.ResumeLayout(false);
			this.tpgErgane_1.PerformLayout();
			this.tpgErgane_2.ResumeLayout(false);
			this.tpgErgane_2.PerformLayout();
			this.ResumeLayout(false);
			
		}
	}
	
}
