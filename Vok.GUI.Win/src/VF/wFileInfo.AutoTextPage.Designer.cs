using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Vok.GUI.Win.VF
{
	partial class wFileInfo : System.Windows.Forms.Form
	{

		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.  
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[DebuggerStepThrough]
		private void InitializeComponentPart4()
		{
			this.cboPosQA.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboPosQA.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboPosQA.FormattingEnabled = true;
			this.cboPosQA.Location = new System.Drawing.Point(226, 309);
			this.cboPosQA.Name = "cboPosQA";
			this.cboPosQA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboPosQA.Size = new System.Drawing.Size(209, 22);
			this.cboPosQA.TabIndex = 23;
			this.cboPosQA.Visible = false;
			//
			//cboStyleQA
			//
			this.cboStyleQA.BackColor = System.Drawing.SystemColors.Window;
			this.cboStyleQA.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStyleQA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStyleQA.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboStyleQA.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStyleQA.FormattingEnabled = true;
			this.cboStyleQA.Location = new System.Drawing.Point(226, 335);
			this.cboStyleQA.Name = "cboStyleQA";
			this.cboStyleQA.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStyleQA.Size = new System.Drawing.Size(176, 22);
			this.cboStyleQA.TabIndex = 25;
			this.cboStyleQA.Visible = false;
			//
			//txtExpMax
			//
			this.txtExpMax.AcceptsReturn = true;
			this.txtExpMax.BackColor = System.Drawing.SystemColors.Window;
			this.txtExpMax.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtExpMax.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.txtExpMax.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExpMax.Location = new System.Drawing.Point(282, 361);
			this.txtExpMax.MaxLength = 0;
			this.txtExpMax.Name = "txtExpMax";
			this.txtExpMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtExpMax.Size = new System.Drawing.Size(33, 20);
			this.txtExpMax.TabIndex = 29;
			this.txtExpMax.Text = "18 ";
			this.txtExpMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExpMax.Visible = false;
			//
			//lblExpMax
			//
			this.lblExpMax.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblExpMax.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblExpMax.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblExpMax.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblExpMax.Location = new System.Drawing.Point(260, 364);
			this.lblExpMax.Name = "lblExpMax";
			this.lblExpMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblExpMax.Size = new System.Drawing.Size(21, 17);
			this.lblExpMax.TabIndex = 28;
			this.lblExpMax.Text = "{{Schriftgröße X}} bis {{Y}}§10599§";
			this.lblExpMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblExpMax.Visible = false;
			//
			//lblDeskSizePx
			//
			this.lblDeskSizePx.AutoSize = true;
			this.lblDeskSizePx.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDeskSizePx.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeskSizePx.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDeskSizePx.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDeskSizePx.Location = new System.Drawing.Point(322, 388);
			this.lblDeskSizePx.Name = "lblDeskSizePx";
			this.lblDeskSizePx.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDeskSizePx.Size = new System.Drawing.Size(95, 14);
			this.lblDeskSizePx.TabIndex = 34;
			this.lblDeskSizePx.Text = "Punkte{{pixels}}§10600§";
			this.lblDeskSizePx.Visible = false;
			//
			//txtDeskSizeY
			//
			this.txtDeskSizeY.AcceptsReturn = true;
			this.txtDeskSizeY.BackColor = System.Drawing.SystemColors.Window;
			this.txtDeskSizeY.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDeskSizeY.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.txtDeskSizeY.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDeskSizeY.Location = new System.Drawing.Point(282, 385);
			this.txtDeskSizeY.MaxLength = 0;
			this.txtDeskSizeY.Name = "txtDeskSizeY";
			this.txtDeskSizeY.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDeskSizeY.Size = new System.Drawing.Size(33, 20);
			this.txtDeskSizeY.TabIndex = 33;
			this.txtDeskSizeY.Text = "1024";
			this.txtDeskSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDeskSizeY.Visible = false;
			//
			//lblDeskSize
			//
			this.lblDeskSize.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDeskSize.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDeskSize.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblDeskSize.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDeskSize.Location = new System.Drawing.Point(260, 388);
			this.lblDeskSize.Name = "lblDeskSize";
			this.lblDeskSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDeskSize.Size = new System.Drawing.Size(21, 17);
			this.lblDeskSize.TabIndex = 32;
			this.lblDeskSize.Text = "{{640}} x {{480 Pixel}}§10601§";
			this.lblDeskSize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblDeskSize.Visible = false;
			//
			//cmdSetUnitOptSpeakForms
			//
			this.cmdSetUnitOptSpeakForms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmdSetUnitOptSpeakForms.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSetUnitOptSpeakForms.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSetUnitOptSpeakForms.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdSetUnitOptSpeakForms.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSetUnitOptSpeakForms.Location = new System.Drawing.Point(560, 194);
			this.cmdSetUnitOptSpeakForms.Name = "cmdSetUnitOptSpeakForms";
			this.cmdSetUnitOptSpeakForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSetUnitOptSpeakForms.Size = new System.Drawing.Size(168, 40);
			this.cmdSetUnitOptSpeakForms.TabIndex = 20;
			this.cmdSetUnitOptSpeakForms.Text = "Hören & Sprechen: Formen einzeln abfragen§§§§";
			this.cmdSetUnitOptSpeakForms.UseMnemonic = false;
			this.cmdSetUnitOptSpeakForms.UseVisualStyleBackColor = false;
			this.cmdSetUnitOptSpeakForms.Visible = false;
			this.cmdSetUnitOptSpeakForms.Click += this.cmdSetUnitOptSpeakForms_Click;
			//
			//pnlTrainCont
			//
			this.pnlTrainCont.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_7);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_6);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_5);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_4);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_3);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_2);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_1);
			this.pnlTrainCont.Controls.Add(this.cboTrainCont_0);
			this.pnlTrainCont.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlTrainCont.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.pnlTrainCont.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlTrainCont.Location = new System.Drawing.Point(368, 36);
			this.pnlTrainCont.Name = "pnlTrainCont";
			this.pnlTrainCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlTrainCont.Size = new System.Drawing.Size(185, 201);
			this.pnlTrainCont.TabIndex = 4;
			//
			//cboTrainCont_7
			//
			this.cboTrainCont_7.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_7.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_7.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_7.FormattingEnabled = true;
			this.cboTrainCont_7.Location = new System.Drawing.Point(0, 176);
			this.cboTrainCont_7.Name = "cboTrainCont_7";
			this.cboTrainCont_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_7.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_7.TabIndex = 7;
			//
			//cboTrainCont_6
			//
			this.cboTrainCont_6.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_6.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_6.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_6.FormattingEnabled = true;
			this.cboTrainCont_6.Location = new System.Drawing.Point(0, 152);
			this.cboTrainCont_6.Name = "cboTrainCont_6";
			this.cboTrainCont_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_6.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_6.TabIndex = 6;
			//
			//cboTrainCont_5
			//
			this.cboTrainCont_5.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_5.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_5.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_5.FormattingEnabled = true;
			this.cboTrainCont_5.Location = new System.Drawing.Point(0, 128);
			this.cboTrainCont_5.Name = "cboTrainCont_5";
			this.cboTrainCont_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_5.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_5.TabIndex = 5;
			//
			//cboTrainCont_4
			//
			this.cboTrainCont_4.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_4.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_4.FormattingEnabled = true;
			this.cboTrainCont_4.Location = new System.Drawing.Point(0, 104);
			this.cboTrainCont_4.Name = "cboTrainCont_4";
			this.cboTrainCont_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_4.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_4.TabIndex = 4;
			//
			//cboTrainCont_3
			//
			this.cboTrainCont_3.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_3.FormattingEnabled = true;
			this.cboTrainCont_3.Location = new System.Drawing.Point(0, 80);
			this.cboTrainCont_3.Name = "cboTrainCont_3";
			this.cboTrainCont_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_3.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_3.TabIndex = 3;
			//
			//cboTrainCont_2
			//
			this.cboTrainCont_2.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_2.FormattingEnabled = true;
			this.cboTrainCont_2.Location = new System.Drawing.Point(0, 56);
			this.cboTrainCont_2.Name = "cboTrainCont_2";
			this.cboTrainCont_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_2.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_2.TabIndex = 2;
			//
			//cboTrainCont_1
			//
			this.cboTrainCont_1.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_1.FormattingEnabled = true;
			this.cboTrainCont_1.Location = new System.Drawing.Point(0, 32);
			this.cboTrainCont_1.Name = "cboTrainCont_1";
			this.cboTrainCont_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_1.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_1.TabIndex = 1;
			//
			//cboTrainCont_0
			//
			this.cboTrainCont_0.BackColor = System.Drawing.SystemColors.Window;
			this.cboTrainCont_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTrainCont_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTrainCont_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboTrainCont_0.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTrainCont_0.FormattingEnabled = true;
			this.cboTrainCont_0.Location = new System.Drawing.Point(0, 8);
			this.cboTrainCont_0.Name = "cboTrainCont_0";
			this.cboTrainCont_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTrainCont_0.Size = new System.Drawing.Size(177, 22);
			this.cboTrainCont_0.TabIndex = 0;
			//
			//lblFurtherSettings
			//
			this.lblFurtherSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblFurtherSettings.AutoSize = true;
			this.lblFurtherSettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFurtherSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFurtherSettings.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblFurtherSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFurtherSettings.Location = new System.Drawing.Point(493, 286);
			this.lblFurtherSettings.Name = "lblFurtherSettings";
			this.lblFurtherSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFurtherSettings.Size = new System.Drawing.Size(201, 16);
			this.lblFurtherSettings.TabIndex = 35;
			this.lblFurtherSettings.Text = "Weitere Einstellungen:§07425§";
			//
			//chkTableOrientationVertical
			//
			this.chkTableOrientationVertical.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chkTableOrientationVertical.Location = new System.Drawing.Point(493, 309);
			this.chkTableOrientationVertical.Name = "chkTableOrientationVertical";
			this.chkTableOrientationVertical.Size = new System.Drawing.Size(231, 34);
			this.chkTableOrientationVertical.TabIndex = 36;
			this.chkTableOrientationVertical.Text = "Formentabellen spaltenweise ausfüllen (Trainingstyp 'Trainieren')§07426§";
			this.chkTableOrientationVertical.UseVisualStyleBackColor = true;
			//
			//cmdSetUnitOptForms
			//
			this.cmdSetUnitOptForms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmdSetUnitOptForms.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSetUnitOptForms.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSetUnitOptForms.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdSetUnitOptForms.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSetUnitOptForms.Location = new System.Drawing.Point(559, 150);
			this.cmdSetUnitOptForms.Name = "cmdSetUnitOptForms";
			this.cmdSetUnitOptForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSetUnitOptForms.Size = new System.Drawing.Size(168, 32);
			this.cmdSetUnitOptForms.TabIndex = 19;
			this.cmdSetUnitOptForms.Text = "für Formen-Dateien§10602§";
			this.cmdSetUnitOptForms.UseVisualStyleBackColor = false;
			this.cmdSetUnitOptForms.Visible = false;
			this.cmdSetUnitOptForms.Click += this.cmdSetUnitOptForms_Click;
			//
			//cmdSetUnitOptTranslation
			//
			this.cmdSetUnitOptTranslation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmdSetUnitOptTranslation.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSetUnitOptTranslation.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSetUnitOptTranslation.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdSetUnitOptTranslation.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSetUnitOptTranslation.Location = new System.Drawing.Point(559, 116);
			this.cmdSetUnitOptTranslation.Name = "cmdSetUnitOptTranslation";
			this.cmdSetUnitOptTranslation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSetUnitOptTranslation.Size = new System.Drawing.Size(168, 32);
			this.cmdSetUnitOptTranslation.TabIndex = 18;
			this.cmdSetUnitOptTranslation.Text = "für Übersetzungs-Dateien§10603§";
			this.cmdSetUnitOptTranslation.UseVisualStyleBackColor = false;
			this.cmdSetUnitOptTranslation.Visible = false;
			this.cmdSetUnitOptTranslation.Click += this.cmdSetUnitOptTranslation_Click;
			//
			//cmdSetUnitOptAncient
			//
			this.cmdSetUnitOptAncient.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmdSetUnitOptAncient.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSetUnitOptAncient.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSetUnitOptAncient.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdSetUnitOptAncient.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSetUnitOptAncient.Location = new System.Drawing.Point(560, 74);
			this.cmdSetUnitOptAncient.Name = "cmdSetUnitOptAncient";
			this.cmdSetUnitOptAncient.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSetUnitOptAncient.Size = new System.Drawing.Size(168, 32);
			this.cmdSetUnitOptAncient.TabIndex = 17;
			this.cmdSetUnitOptAncient.Text = "für alte Sprachen§10604§";
			this.cmdSetUnitOptAncient.UseVisualStyleBackColor = false;
			this.cmdSetUnitOptAncient.Visible = false;
			this.cmdSetUnitOptAncient.Click += this.cmdSetUnitOptAncient_Click;
			//
			//cmdSetUnitOptModern
			//
			this.cmdSetUnitOptModern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmdSetUnitOptModern.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSetUnitOptModern.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSetUnitOptModern.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdSetUnitOptModern.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSetUnitOptModern.Location = new System.Drawing.Point(560, 40);
			this.cmdSetUnitOptModern.Name = "cmdSetUnitOptModern";
			this.cmdSetUnitOptModern.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSetUnitOptModern.Size = new System.Drawing.Size(168, 32);
			this.cmdSetUnitOptModern.TabIndex = 16;
			this.cmdSetUnitOptModern.Text = "für moderne Sprachen§10605§";
			this.cmdSetUnitOptModern.UseVisualStyleBackColor = false;
			this.cmdSetUnitOptModern.Visible = false;
			this.cmdSetUnitOptModern.Click += this.cmdSetUnitOptModern_Click;
			//
			//lblTrainCont
			//
			this.lblTrainCont.AutoSize = true;
			this.lblTrainCont.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblTrainCont.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTrainCont.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblTrainCont.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblTrainCont.Location = new System.Drawing.Point(192, 16);
			this.lblTrainCont.Name = "lblTrainCont";
			this.lblTrainCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTrainCont.Size = new System.Drawing.Size(336, 16);
			this.lblTrainCont.TabIndex = 2;
			this.lblTrainCont.Text = "Lernstoff, den die Datei zur Verfügung stellt:§01323§";
			//
			//lblPhrCont1
			//
			this.lblPhrCont1.AutoSize = true;
			this.lblPhrCont1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPhrCont1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPhrCont1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblPhrCont1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPhrCont1.Location = new System.Drawing.Point(200, 120);
			this.lblPhrCont1.Name = "lblPhrCont1";
			this.lblPhrCont1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPhrCont1.Size = new System.Drawing.Size(13, 14);
			this.lblPhrCont1.TabIndex = 7;
			this.lblPhrCont1.Text = "#";
			//
			//lblPhrCont0
			//
			this.lblPhrCont0.AutoSize = true;
			this.lblPhrCont0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPhrCont0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPhrCont0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblPhrCont0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPhrCont0.Location = new System.Drawing.Point(200, 96);
			this.lblPhrCont0.Name = "lblPhrCont0";
			this.lblPhrCont0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPhrCont0.Size = new System.Drawing.Size(138, 14);
			this.lblPhrCont0.TabIndex = 6;
			this.lblPhrCont0.Text = "Sätze übersetzen:§01320§";
			//
			//lblWrdCont1
			//
			this.lblWrdCont1.AutoSize = true;
			this.lblWrdCont1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblWrdCont1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblWrdCont1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblWrdCont1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblWrdCont1.Location = new System.Drawing.Point(200, 72);
			this.lblWrdCont1.Name = "lblWrdCont1";
			this.lblWrdCont1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblWrdCont1.Size = new System.Drawing.Size(13, 14);
			this.lblWrdCont1.TabIndex = 5;
			this.lblWrdCont1.Text = "#";
			//
			//lblWrdCont0
			//
			this.lblWrdCont0.AutoSize = true;
			this.lblWrdCont0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblWrdCont0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblWrdCont0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblWrdCont0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblWrdCont0.Location = new System.Drawing.Point(200, 48);
			this.lblWrdCont0.Name = "lblWrdCont0";
			this.lblWrdCont0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblWrdCont0.Size = new System.Drawing.Size(195, 14);
			this.lblWrdCont0.TabIndex = 3;
			this.lblWrdCont0.Text = "V+n{{keywords}} übersetzen:§01322§";
			//
			//lblTrainType
			//
			this.lblTrainType.AutoSize = true;
			this.lblTrainType.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblTrainType.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTrainType.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblTrainType.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblTrainType.Location = new System.Drawing.Point(16, 16);
			this.lblTrainType.Name = "lblTrainType";
			this.lblTrainType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTrainType.Size = new System.Drawing.Size(154, 16);
			this.lblTrainType.TabIndex = 0;
			this.lblTrainType.Text = "Trainingstypen:§01324§";
			//
			//lblWrdDictCont0
			//
			this.lblWrdDictCont0.AutoSize = true;
			this.lblWrdDictCont0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblWrdDictCont0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblWrdDictCont0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblWrdDictCont0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblWrdDictCont0.Location = new System.Drawing.Point(200, 144);
			this.lblWrdDictCont0.Name = "lblWrdDictCont0";
			this.lblWrdDictCont0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblWrdDictCont0.Size = new System.Drawing.Size(180, 14);
			this.lblWrdDictCont0.TabIndex = 8;
			this.lblWrdDictCont0.Text = "V+n{{keywords}} diktieren:§01325§";
			//
			//lblWrdDictCont1
			//
			this.lblWrdDictCont1.AutoSize = true;
			this.lblWrdDictCont1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblWrdDictCont1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblWrdDictCont1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblWrdDictCont1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblWrdDictCont1.Location = new System.Drawing.Point(200, 168);
			this.lblWrdDictCont1.Name = "lblWrdDictCont1";
			this.lblWrdDictCont1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblWrdDictCont1.Size = new System.Drawing.Size(13, 14);
			this.lblWrdDictCont1.TabIndex = 9;
			this.lblWrdDictCont1.Text = "#";
			//
			//lblPhrDictCont0
			//
			this.lblPhrDictCont0.AutoSize = true;
			this.lblPhrDictCont0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPhrDictCont0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPhrDictCont0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblPhrDictCont0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPhrDictCont0.Location = new System.Drawing.Point(200, 192);
			this.lblPhrDictCont0.Name = "lblPhrDictCont0";
			this.lblPhrDictCont0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPhrDictCont0.Size = new System.Drawing.Size(123, 14);
			this.lblPhrDictCont0.TabIndex = 10;
			this.lblPhrDictCont0.Text = "Sätze diktieren:§01327§";
			//
			//lblPhrDictCont1
			//
			this.lblPhrDictCont1.AutoSize = true;
			this.lblPhrDictCont1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPhrDictCont1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPhrDictCont1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblPhrDictCont1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPhrDictCont1.Location = new System.Drawing.Point(200, 216);
			this.lblPhrDictCont1.Name = "lblPhrDictCont1";
			this.lblPhrDictCont1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPhrDictCont1.Size = new System.Drawing.Size(13, 14);
			this.lblPhrDictCont1.TabIndex = 11;
			this.lblPhrDictCont1.Text = "#";
			//
			//cmdStopSuggestion
			//
			this.cmdStopSuggestion.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdStopSuggestion.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdStopSuggestion.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdStopSuggestion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdStopSuggestion.Location = new System.Drawing.Point(496, 244);
			this.cmdStopSuggestion.Name = "cmdStopSuggestion";
			this.cmdStopSuggestion.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdStopSuggestion.Size = new System.Drawing.Size(57, 25);
			this.cmdStopSuggestion.TabIndex = 15;
			this.cmdStopSuggestion.Text = "Stopp§01329§";
			this.cmdStopSuggestion.UseVisualStyleBackColor = false;
			this.cmdStopSuggestion.Visible = false;
			this.cmdStopSuggestion.Click += this.cmdStopSuggestion_Click;
			//
			//lstTrainType
			//
			this.lstTrainType.BackColor = System.Drawing.SystemColors.Window;
			this.lstTrainType.CheckOnClick = true;
			this.lstTrainType.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstTrainType.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lstTrainType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstTrainType.FormattingEnabled = true;
			this.lstTrainType.Location = new System.Drawing.Point(16, 48);
			this.lstTrainType.Name = "lstTrainType";
			this.lstTrainType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstTrainType.Size = new System.Drawing.Size(153, 199);
			this.lstTrainType.TabIndex = 1;
			//
			//picStatus
			//
			this.picStatus.BackColor = System.Drawing.SystemColors.Control;
			this.picStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.picStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.picStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picStatus.Location = new System.Drawing.Point(368, 244);
			this.picStatus.Name = "picStatus";
			this.picStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picStatus.Size = new System.Drawing.Size(121, 25);
			this.picStatus.TabIndex = 122;
			this.picStatus.TabStop = false;
			//
			//cmdSuggestion
			//
			this.cmdSuggestion.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSuggestion.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSuggestion.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cmdSuggestion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSuggestion.Location = new System.Drawing.Point(368, 244);
			this.cmdSuggestion.Name = "cmdSuggestion";
			this.cmdSuggestion.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSuggestion.Size = new System.Drawing.Size(185, 25);
			this.cmdSuggestion.TabIndex = 14;
			this.cmdSuggestion.Text = "Einstellungen vorschlagen§01330§";
			this.cmdSuggestion.UseVisualStyleBackColor = false;
			this.cmdSuggestion.Click += this.cmdSuggestion_Click;
			//
			//lblLayoutOverridesTitle
			//
			this.lblLayoutOverridesTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblLayoutOverridesTitle.AutoSize = true;
			this.lblLayoutOverridesTitle.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLayoutOverridesTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLayoutOverridesTitle.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblLayoutOverridesTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLayoutOverridesTitle.Location = new System.Drawing.Point(13, 286);
			this.lblLayoutOverridesTitle.Name = "lblLayoutOverridesTitle";
			this.lblLayoutOverridesTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLayoutOverridesTitle.Size = new System.Drawing.Size(417, 16);
			this.lblLayoutOverridesTitle.TabIndex = 21;
			this.lblLayoutOverridesTitle.Text = "Layout-Vorgaben (setzen Anwendereinstellungen außer Kraft):§10606§";
			//
			//tpgAuto
			//
			this.tpgAuto.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoReplace_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoReplacePhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoReplaceWrd_2);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoReplace_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoReplacePhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoReplaceWrd_1);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoReplace);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzReplace_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzReplacePhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzReplaceWrd_2);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzReplace_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzReplacePhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzReplaceWrd_1);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzReplace);
			this.tpgAuto.Controls.Add(this.cboAutoRigUseInf_2);
			this.tpgAuto.Controls.Add(this.cboAutoRigUseInf_1);
			this.tpgAuto.Controls.Add(this.lblAutoRigUseInf);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelStyles_2);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelBracks_2);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelSuffix_2);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelPrefix_2);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelStyles_2);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelBracks_2);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelSuffix_2);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelPrefix_2);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoLang2);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzLang2);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoPhr2);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzPhr2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelStylesPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelBracksPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelSuffixPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelPrefixPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelStylesPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelBracksPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelSuffixPhr_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelPrefixPhr_2);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoWrd2);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzWrd2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelStylesWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelBracksWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelSuffixWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelPrefixWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelStylesWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelBracksWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelSuffixWrd_2);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelPrefixWrd_2);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelStyles_1);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelBracks_1);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelSuffix_1);
			this.tpgAuto.Controls.Add(this.txtAutoAudAndPhoDelPrefix_1);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelStyles_1);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelBracks_1);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelSuffix_1);
			this.tpgAuto.Controls.Add(this.txtAutoRigAndPuzDelPrefix_1);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoLang1);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzLang1);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoPhr1);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzPhr1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelStylesPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelBracksPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelSuffixPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelPrefixPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelStylesPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelBracksPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelSuffixPhr_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelPrefixPhr_1);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoWrd1);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzWrd1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelStylesWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelBracksWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelSuffixWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoAudAndPhoDelPrefixWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelStylesWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelBracksWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelSuffixWrd_1);
			this.tpgAuto.Controls.Add(this.chkAutoRigAndPuzDelPrefixWrd_1);
			this.tpgAuto.Controls.Add(this.lblAutoTextInfo);
			this.tpgAuto.Controls.Add(this.lblAuto);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoDelStyles);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoDelBracks);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoDelSuffix);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPhoDelPrefix);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzDelStyles);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzDelBracks);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzDelSuffix);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuzDelPrefix);
			this.tpgAuto.Controls.Add(this.lblAutoAudAndPho);
			this.tpgAuto.Controls.Add(this.lblAutoRigAndPuz);
			this.tpgAuto.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgAuto.Location = new System.Drawing.Point(4, 22);
			this.tpgAuto.Name = "tpgAuto";
			this.tpgAuto.Size = new System.Drawing.Size(736, 414);
			this.tpgAuto.TabIndex = 7;
			this.tpgAuto.Text = "Auto-Text§01331§";
			this.tpgAuto.UseVisualStyleBackColor = true;
			//
			//txtAutoAudAndPhoReplace_2
			//
			this.txtAutoAudAndPhoReplace_2.Location = new System.Drawing.Point(544, 285);
			this.txtAutoAudAndPhoReplace_2.Name = "txtAutoAudAndPhoReplace_2";
			this.txtAutoAudAndPhoReplace_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoAudAndPhoReplace_2.TabIndex = 73;
			//
			//chkAutoAudAndPhoReplacePhr_2
			//
			this.chkAutoAudAndPhoReplacePhr_2.Location = new System.Drawing.Point(528, 287);
			this.chkAutoAudAndPhoReplacePhr_2.Name = "chkAutoAudAndPhoReplacePhr_2";
			this.chkAutoAudAndPhoReplacePhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoReplacePhr_2.TabIndex = 72;
			this.chkAutoAudAndPhoReplacePhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoAudAndPhoReplaceWrd_2
			//
			this.chkAutoAudAndPhoReplaceWrd_2.Location = new System.Drawing.Point(512, 287);
			this.chkAutoAudAndPhoReplaceWrd_2.Name = "chkAutoAudAndPhoReplaceWrd_2";
			this.chkAutoAudAndPhoReplaceWrd_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoReplaceWrd_2.TabIndex = 71;
			this.chkAutoAudAndPhoReplaceWrd_2.UseVisualStyleBackColor = true;
			//
			//txtAutoAudAndPhoReplace_1
			//
			this.txtAutoAudAndPhoReplace_1.Location = new System.Drawing.Point(328, 285);
			this.txtAutoAudAndPhoReplace_1.Name = "txtAutoAudAndPhoReplace_1";
			this.txtAutoAudAndPhoReplace_1.Size = new System.Drawing.Size(168, 20);
			this.txtAutoAudAndPhoReplace_1.TabIndex = 70;
			//
			//chkAutoAudAndPhoReplacePhr_1
			//
			this.chkAutoAudAndPhoReplacePhr_1.Location = new System.Drawing.Point(312, 287);
			this.chkAutoAudAndPhoReplacePhr_1.Name = "chkAutoAudAndPhoReplacePhr_1";
			this.chkAutoAudAndPhoReplacePhr_1.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoReplacePhr_1.TabIndex = 69;
			this.chkAutoAudAndPhoReplacePhr_1.UseVisualStyleBackColor = true;
			//
			//chkAutoAudAndPhoReplaceWrd_1
			//
			this.chkAutoAudAndPhoReplaceWrd_1.Location = new System.Drawing.Point(296, 287);
			this.chkAutoAudAndPhoReplaceWrd_1.Name = "chkAutoAudAndPhoReplaceWrd_1";
			this.chkAutoAudAndPhoReplaceWrd_1.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoReplaceWrd_1.TabIndex = 68;
			this.chkAutoAudAndPhoReplaceWrd_1.UseVisualStyleBackColor = true;
			//
			//lblAutoAudAndPhoReplace
			//
			this.lblAutoAudAndPhoReplace.AutoSize = true;
			this.lblAutoAudAndPhoReplace.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblAutoAudAndPhoReplace.Location = new System.Drawing.Point(24, 288);
			this.lblAutoAudAndPhoReplace.Name = "lblAutoAudAndPhoReplace";
			this.lblAutoAudAndPhoReplace.Size = new System.Drawing.Size(227, 14);
			this.lblAutoAudAndPhoReplace.TabIndex = 67;
			this.lblAutoAudAndPhoReplace.Text = "* durch Ersetzen von Sonderzeichen§08503§";
			//
			//txtAutoRigAndPuzReplace_2
			//
			this.txtAutoRigAndPuzReplace_2.Location = new System.Drawing.Point(544, 113);
			this.txtAutoRigAndPuzReplace_2.Name = "txtAutoRigAndPuzReplace_2";
			this.txtAutoRigAndPuzReplace_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoRigAndPuzReplace_2.TabIndex = 28;
			//
			//chkAutoRigAndPuzReplacePhr_2
			//
			this.chkAutoRigAndPuzReplacePhr_2.Location = new System.Drawing.Point(528, 115);
			this.chkAutoRigAndPuzReplacePhr_2.Name = "chkAutoRigAndPuzReplacePhr_2";
			this.chkAutoRigAndPuzReplacePhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzReplacePhr_2.TabIndex = 27;
			this.chkAutoRigAndPuzReplacePhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoRigAndPuzReplaceWrd_2
			//
			this.chkAutoRigAndPuzReplaceWrd_2.Location = new System.Drawing.Point(512, 115);
			this.chkAutoRigAndPuzReplaceWrd_2.Name = "chkAutoRigAndPuzReplaceWrd_2";
			this.chkAutoRigAndPuzReplaceWrd_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzReplaceWrd_2.TabIndex = 26;
			this.chkAutoRigAndPuzReplaceWrd_2.UseVisualStyleBackColor = true;
			//
			//txtAutoRigAndPuzReplace_1
			//
			this.txtAutoRigAndPuzReplace_1.Location = new System.Drawing.Point(328, 113);
			this.txtAutoRigAndPuzReplace_1.Name = "txtAutoRigAndPuzReplace_1";
			this.txtAutoRigAndPuzReplace_1.Size = new System.Drawing.Size(168, 20);
			this.txtAutoRigAndPuzReplace_1.TabIndex = 25;
			//
			//chkAutoRigAndPuzReplacePhr_1
			//
			this.chkAutoRigAndPuzReplacePhr_1.Location = new System.Drawing.Point(312, 115);
			this.chkAutoRigAndPuzReplacePhr_1.Name = "chkAutoRigAndPuzReplacePhr_1";
			this.chkAutoRigAndPuzReplacePhr_1.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzReplacePhr_1.TabIndex = 24;
			this.chkAutoRigAndPuzReplacePhr_1.UseVisualStyleBackColor = true;
			//
			//chkAutoRigAndPuzReplaceWrd_1
			//
			this.chkAutoRigAndPuzReplaceWrd_1.Location = new System.Drawing.Point(296, 115);
			this.chkAutoRigAndPuzReplaceWrd_1.Name = "chkAutoRigAndPuzReplaceWrd_1";
			this.chkAutoRigAndPuzReplaceWrd_1.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzReplaceWrd_1.TabIndex = 23;
			this.chkAutoRigAndPuzReplaceWrd_1.UseVisualStyleBackColor = true;
			//
			//lblAutoRigAndPuzReplace
			//
			this.lblAutoRigAndPuzReplace.AutoSize = true;
			this.lblAutoRigAndPuzReplace.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblAutoRigAndPuzReplace.Location = new System.Drawing.Point(24, 116);
			this.lblAutoRigAndPuzReplace.Name = "lblAutoRigAndPuzReplace";
			this.lblAutoRigAndPuzReplace.Size = new System.Drawing.Size(227, 14);
			this.lblAutoRigAndPuzReplace.TabIndex = 22;
			this.lblAutoRigAndPuzReplace.Text = "* durch Ersetzen von Sonderzeichen§08502§";
			//
			//cboAutoRigUseInf_2
			//
			this.cboAutoRigUseInf_2.BackColor = System.Drawing.SystemColors.Window;
			this.cboAutoRigUseInf_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboAutoRigUseInf_2.DropDownHeight = 400;
			this.cboAutoRigUseInf_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAutoRigUseInf_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboAutoRigUseInf_2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboAutoRigUseInf_2.FormattingEnabled = true;
			this.cboAutoRigUseInf_2.IntegralHeight = false;
			this.cboAutoRigUseInf_2.Location = new System.Drawing.Point(544, 179);
			this.cboAutoRigUseInf_2.Name = "cboAutoRigUseInf_2";
			this.cboAutoRigUseInf_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboAutoRigUseInf_2.Size = new System.Drawing.Size(168, 22);
			this.cboAutoRigUseInf_2.TabIndex = 45;
			//
			//cboAutoRigUseInf_1
			//
			this.cboAutoRigUseInf_1.BackColor = System.Drawing.SystemColors.Window;
			this.cboAutoRigUseInf_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboAutoRigUseInf_1.DropDownHeight = 400;
			this.cboAutoRigUseInf_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAutoRigUseInf_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cboAutoRigUseInf_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboAutoRigUseInf_1.FormattingEnabled = true;
			this.cboAutoRigUseInf_1.IntegralHeight = false;
			this.cboAutoRigUseInf_1.Location = new System.Drawing.Point(328, 179);
			this.cboAutoRigUseInf_1.Name = "cboAutoRigUseInf_1";
			this.cboAutoRigUseInf_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboAutoRigUseInf_1.Size = new System.Drawing.Size(168, 22);
			this.cboAutoRigUseInf_1.TabIndex = 44;
			//
			//lblAutoRigUseInf
			//
			this.lblAutoRigUseInf.AutoSize = true;
			this.lblAutoRigUseInf.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblAutoRigUseInf.Location = new System.Drawing.Point(24, 182);
			this.lblAutoRigUseInf.Name = "lblAutoRigUseInf";
			this.lblAutoRigUseInf.Size = new System.Drawing.Size(311, 14);
			this.lblAutoRigUseInf.TabIndex = 43;
			this.lblAutoRigUseInf.Text = "* Lernhilfen auch als Richtige Alternativen verwenden:§08281§";
			//
			//txtAutoAudAndPhoDelStyles_2
			//
			this.txtAutoAudAndPhoDelStyles_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtAutoAudAndPhoDelStyles_2.Location = new System.Drawing.Point(544, 329);
			this.txtAutoAudAndPhoDelStyles_2.Name = "txtAutoAudAndPhoDelStyles_2";
			this.txtAutoAudAndPhoDelStyles_2.ReadOnly = true;
			this.txtAutoAudAndPhoDelStyles_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoAudAndPhoDelStyles_2.TabIndex = 87;
			//
			//txtAutoAudAndPhoDelBracks_2
			//
			this.txtAutoAudAndPhoDelBracks_2.Location = new System.Drawing.Point(544, 307);
			this.txtAutoAudAndPhoDelBracks_2.Name = "txtAutoAudAndPhoDelBracks_2";
			this.txtAutoAudAndPhoDelBracks_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoAudAndPhoDelBracks_2.TabIndex = 80;
			this.txtAutoAudAndPhoDelBracks_2.Enter += this.txtAutoAudAndPhoMISC_Enter;
			//
			//txtAutoAudAndPhoDelSuffix_2
			//
			this.txtAutoAudAndPhoDelSuffix_2.Location = new System.Drawing.Point(544, 263);
			this.txtAutoAudAndPhoDelSuffix_2.Name = "txtAutoAudAndPhoDelSuffix_2";
			this.txtAutoAudAndPhoDelSuffix_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoAudAndPhoDelSuffix_2.TabIndex = 66;
			this.txtAutoAudAndPhoDelSuffix_2.Enter += this.txtAutoAudAndPhoMISC_Enter;
			//
			//txtAutoAudAndPhoDelPrefix_2
			//
			this.txtAutoAudAndPhoDelPrefix_2.Location = new System.Drawing.Point(544, 241);
			this.txtAutoAudAndPhoDelPrefix_2.Name = "txtAutoAudAndPhoDelPrefix_2";
			this.txtAutoAudAndPhoDelPrefix_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoAudAndPhoDelPrefix_2.TabIndex = 59;
			this.txtAutoAudAndPhoDelPrefix_2.Enter += this.txtAutoAudAndPhoMISC_Enter;
			//
			//txtAutoRigAndPuzDelStyles_2
			//
			this.txtAutoRigAndPuzDelStyles_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtAutoRigAndPuzDelStyles_2.Location = new System.Drawing.Point(544, 157);
			this.txtAutoRigAndPuzDelStyles_2.Name = "txtAutoRigAndPuzDelStyles_2";
			this.txtAutoRigAndPuzDelStyles_2.ReadOnly = true;
			this.txtAutoRigAndPuzDelStyles_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoRigAndPuzDelStyles_2.TabIndex = 42;
			//
			//txtAutoRigAndPuzDelBracks_2
			//
			this.txtAutoRigAndPuzDelBracks_2.Location = new System.Drawing.Point(544, 135);
			this.txtAutoRigAndPuzDelBracks_2.Name = "txtAutoRigAndPuzDelBracks_2";
			this.txtAutoRigAndPuzDelBracks_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoRigAndPuzDelBracks_2.TabIndex = 35;
			this.txtAutoRigAndPuzDelBracks_2.Enter += this.txtAutoRigAndPuzMISC_Enter;
			//
			//txtAutoRigAndPuzDelSuffix_2
			//
			this.txtAutoRigAndPuzDelSuffix_2.Location = new System.Drawing.Point(544, 91);
			this.txtAutoRigAndPuzDelSuffix_2.Name = "txtAutoRigAndPuzDelSuffix_2";
			this.txtAutoRigAndPuzDelSuffix_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoRigAndPuzDelSuffix_2.TabIndex = 21;
			this.txtAutoRigAndPuzDelSuffix_2.Enter += this.txtAutoRigAndPuzMISC_Enter;
			//
			//txtAutoRigAndPuzDelPrefix_2
			//
			this.txtAutoRigAndPuzDelPrefix_2.Location = new System.Drawing.Point(544, 69);
			this.txtAutoRigAndPuzDelPrefix_2.Name = "txtAutoRigAndPuzDelPrefix_2";
			this.txtAutoRigAndPuzDelPrefix_2.Size = new System.Drawing.Size(168, 20);
			this.txtAutoRigAndPuzDelPrefix_2.TabIndex = 14;
			this.txtAutoRigAndPuzDelPrefix_2.Enter += this.txtAutoRigAndPuzMISC_Enter;
			//
			//lblAutoAudAndPhoLang2
			//
			this.lblAutoAudAndPhoLang2.AutoSize = true;
			this.lblAutoAudAndPhoLang2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblAutoAudAndPhoLang2.Location = new System.Drawing.Point(544, 220);
			this.lblAutoAudAndPhoLang2.Name = "lblAutoAudAndPhoLang2";
			this.lblAutoAudAndPhoLang2.Size = new System.Drawing.Size(103, 14);
			this.lblAutoAudAndPhoLang2.TabIndex = 52;
			this.lblAutoAudAndPhoLang2.Text = "Sprache 2§01332§";
			//
			//lblAutoRigAndPuzLang2
			//
			this.lblAutoRigAndPuzLang2.AutoSize = true;
			this.lblAutoRigAndPuzLang2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblAutoRigAndPuzLang2.Location = new System.Drawing.Point(544, 48);
			this.lblAutoRigAndPuzLang2.Name = "lblAutoRigAndPuzLang2";
			this.lblAutoRigAndPuzLang2.Size = new System.Drawing.Size(103, 14);
			this.lblAutoRigAndPuzLang2.TabIndex = 7;
			this.lblAutoRigAndPuzLang2.Text = "Sprache 2§01334§";
			//
			//chkAutoAudAndPhoDelStylesPhr_2
			//
			this.chkAutoAudAndPhoDelStylesPhr_2.Location = new System.Drawing.Point(528, 331);
			this.chkAutoAudAndPhoDelStylesPhr_2.Name = "chkAutoAudAndPhoDelStylesPhr_2";
			this.chkAutoAudAndPhoDelStylesPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoDelStylesPhr_2.TabIndex = 86;
			this.chkAutoAudAndPhoDelStylesPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoAudAndPhoDelBracksPhr_2
			//
			this.chkAutoAudAndPhoDelBracksPhr_2.Location = new System.Drawing.Point(528, 309);
			this.chkAutoAudAndPhoDelBracksPhr_2.Name = "chkAutoAudAndPhoDelBracksPhr_2";
			this.chkAutoAudAndPhoDelBracksPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoDelBracksPhr_2.TabIndex = 79;
			this.chkAutoAudAndPhoDelBracksPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoAudAndPhoDelSuffixPhr_2
			//
			this.chkAutoAudAndPhoDelSuffixPhr_2.Location = new System.Drawing.Point(528, 265);
			this.chkAutoAudAndPhoDelSuffixPhr_2.Name = "chkAutoAudAndPhoDelSuffixPhr_2";
			this.chkAutoAudAndPhoDelSuffixPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoDelSuffixPhr_2.TabIndex = 65;
			this.chkAutoAudAndPhoDelSuffixPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoAudAndPhoDelPrefixPhr_2
			//
			this.chkAutoAudAndPhoDelPrefixPhr_2.Location = new System.Drawing.Point(528, 243);
			this.chkAutoAudAndPhoDelPrefixPhr_2.Name = "chkAutoAudAndPhoDelPrefixPhr_2";
			this.chkAutoAudAndPhoDelPrefixPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoDelPrefixPhr_2.TabIndex = 58;
			this.chkAutoAudAndPhoDelPrefixPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoRigAndPuzDelStylesPhr_2
			//
			this.chkAutoRigAndPuzDelStylesPhr_2.Location = new System.Drawing.Point(528, 159);
			this.chkAutoRigAndPuzDelStylesPhr_2.Name = "chkAutoRigAndPuzDelStylesPhr_2";
			this.chkAutoRigAndPuzDelStylesPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzDelStylesPhr_2.TabIndex = 41;
			this.chkAutoRigAndPuzDelStylesPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoRigAndPuzDelBracksPhr_2
			//
			this.chkAutoRigAndPuzDelBracksPhr_2.Location = new System.Drawing.Point(528, 137);
			this.chkAutoRigAndPuzDelBracksPhr_2.Name = "chkAutoRigAndPuzDelBracksPhr_2";
			this.chkAutoRigAndPuzDelBracksPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzDelBracksPhr_2.TabIndex = 34;
			this.chkAutoRigAndPuzDelBracksPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoRigAndPuzDelSuffixPhr_2
			//
			this.chkAutoRigAndPuzDelSuffixPhr_2.Location = new System.Drawing.Point(528, 93);
			this.chkAutoRigAndPuzDelSuffixPhr_2.Name = "chkAutoRigAndPuzDelSuffixPhr_2";
			this.chkAutoRigAndPuzDelSuffixPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzDelSuffixPhr_2.TabIndex = 20;
			this.chkAutoRigAndPuzDelSuffixPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoRigAndPuzDelPrefixPhr_2
			//
			this.chkAutoRigAndPuzDelPrefixPhr_2.Location = new System.Drawing.Point(528, 71);
			this.chkAutoRigAndPuzDelPrefixPhr_2.Name = "chkAutoRigAndPuzDelPrefixPhr_2";
			this.chkAutoRigAndPuzDelPrefixPhr_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoRigAndPuzDelPrefixPhr_2.TabIndex = 13;
			this.chkAutoRigAndPuzDelPrefixPhr_2.UseVisualStyleBackColor = true;
			//
			//chkAutoAudAndPhoDelStylesWrd_2
			//
			this.chkAutoAudAndPhoDelStylesWrd_2.Location = new System.Drawing.Point(512, 331);
			this.chkAutoAudAndPhoDelStylesWrd_2.Name = "chkAutoAudAndPhoDelStylesWrd_2";
			this.chkAutoAudAndPhoDelStylesWrd_2.Size = new System.Drawing.Size(16, 16);
			this.chkAutoAudAndPhoDelStylesWrd_2.TabIndex = 85;
		}
	}
}
