#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace Vok.GUI.Win.Training
{
  internal partial class wOptions : System.Windows.Forms.Form
  {
    #region Windows Form Designer generated code

    /// <summary>
    /// Ends with the ResumeLayout calls, so further control setup belongs before them.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponentPart6()
    {
      lblWindowMaximze.RightToLeft = RightToLeft.No;
      this.lblWindowMaximze.Size = new System.Drawing.Size(175, 14);
      this.lblWindowMaximze.TabIndex = 25;
      this.lblWindowMaximze.Text = "Fenstergröße maximieren:§02579§";
      this.lblAutoSaveUnitMin.AutoSize = true;
      this.lblAutoSaveUnitMin.BackColor = SystemColors.Highlight;
      this.lblAutoSaveUnitMin.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblAutoSaveUnitMin.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      this.lblAutoSaveUnitMin.ForeColor = SystemColors.HighlightText;
      this.lblAutoSaveUnitMin.Location = new System.Drawing.Point(590, 101);
      this.lblAutoSaveUnitMin.Name = "lblAutoSaveUnitMin";
      this.lblAutoSaveUnitMin.RightToLeft = RightToLeft.No;
      this.lblAutoSaveUnitMin.Size = new System.Drawing.Size(86, 14);
      this.lblAutoSaveUnitMin.TabIndex = 24;
      this.lblAutoSaveUnitMin.Text = "Minuten§02580§";
      tpgOpt_5.BackColor = SystemColors.Highlight;
      tpgOpt_5.Controls.Add(this.lblMusicVolumeSessionPerc);
      tpgOpt_5.Controls.Add(this.txtMusicVolumeSession);
      tpgOpt_5.Controls.Add(this.lblMusicVolumeBreakPerc);
      tpgOpt_5.Controls.Add(this.txtMusicVolumeBreak);
      tpgOpt_5.Controls.Add(this.chkMusicHapi);
      tpgOpt_5.Controls.Add(this.lblVolumeHeader);
      tpgOpt_5.Controls.Add(this.lblMusicVolumeHapiPerc);
      tpgOpt_5.Controls.Add(this.txtMusicVolumeHapi);
      tpgOpt_5.Controls.Add(this.lstMusicTrainType);
      tpgOpt_5.Controls.Add(this.lblMusicVolumeTrainPerc);
      tpgOpt_5.Controls.Add(this.txtMusicVolumeTrain);
      tpgOpt_5.Controls.Add(this.cmdMusicSelNone1);
      tpgOpt_5.Controls.Add(this.cmdMusicSelAll1);
      tpgOpt_5.Controls.Add(this.cmdMusicSelNone0);
      tpgOpt_5.Controls.Add(this.cmdMusicSelAll0);
      tpgOpt_5.Controls.Add(this.lblMusicTrainType);
      tpgOpt_5.Controls.Add(this.lblMusicTitle);
      tpgOpt_5.Controls.Add(this.lblMusicPrivate);
      tpgOpt_5.Controls.Add(this.lblMusicPublic);
      tpgOpt_5.Controls.Add(this.chkMusicBreak);
      tpgOpt_5.Controls.Add(this.chkMusicTrain);
      tpgOpt_5.Controls.Add(this.chkMusicSession);
      tpgOpt_5.Controls.Add(this.cmdMusicAdd);
      tpgOpt_5.Controls.Add(this.chkMusicBreakFinish);
      tpgOpt_5.Controls.Add(this.lstMusic_1);
      tpgOpt_5.Controls.Add(this.lstMusic_0);
      tpgOpt_5.ForeColor = SystemColors.HighlightText;
      tpgOpt_5.Location = new System.Drawing.Point(4, 22);
      tpgOpt_5.Name = "tpgOpt_5";
      tpgOpt_5.Size = new Size(696, 470);
      tpgOpt_5.TabIndex = 5;
      tpgOpt_5.Text = "Musik§02581§";
      tpgOpt_5.UseVisualStyleBackColor = true;
      lblMusicVolumeSessionPerc.AutoSize = true;
      lblMusicVolumeSessionPerc.BackColor = SystemColors.Highlight;
      lblMusicVolumeSessionPerc.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicVolumeSessionPerc.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblMusicVolumeSessionPerc.ForeColor = SystemColors.HighlightText;
      lblMusicVolumeSessionPerc.Location = new System.Drawing.Point(343, 133);
      lblMusicVolumeSessionPerc.Name = "lblMusicVolumeSessionPerc";
      lblMusicVolumeSessionPerc.RightToLeft = RightToLeft.No;
      lblMusicVolumeSessionPerc.Size = new System.Drawing.Size(17, 14);
      lblMusicVolumeSessionPerc.TabIndex = 14;
      lblMusicVolumeSessionPerc.Text = "%";
      lblMusicVolumeSessionPerc.Visible = false;
      txtMusicVolumeSession.AcceptsReturn = true;
      txtMusicVolumeSession.BackColor = SystemColors.Window;
      txtMusicVolumeSession.Cursor = System.Windows.Forms.Cursors.IBeam;
      txtMusicVolumeSession.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      txtMusicVolumeSession.ForeColor = SystemColors.WindowText;
      txtMusicVolumeSession.Location = new System.Drawing.Point(297, 130);
      txtMusicVolumeSession.MaxLength = 0;
      txtMusicVolumeSession.Name = "txtMusicVolumeSession";
      txtMusicVolumeSession.RightToLeft = RightToLeft.No;
      txtMusicVolumeSession.Size = new System.Drawing.Size(40, 20);
      txtMusicVolumeSession.TabIndex = 13;
      txtMusicVolumeSession.Text = "100";
      txtMusicVolumeSession.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      txtMusicVolumeSession.Visible = false;
      lblMusicVolumeBreakPerc.AutoSize = true;
      lblMusicVolumeBreakPerc.BackColor = SystemColors.Highlight;
      lblMusicVolumeBreakPerc.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicVolumeBreakPerc.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblMusicVolumeBreakPerc.ForeColor = SystemColors.HighlightText;
      lblMusicVolumeBreakPerc.Location = new System.Drawing.Point(343, 89);
      lblMusicVolumeBreakPerc.Name = "lblMusicVolumeBreakPerc";
      lblMusicVolumeBreakPerc.RightToLeft = RightToLeft.No;
      lblMusicVolumeBreakPerc.Size = new System.Drawing.Size(17, 14);
      lblMusicVolumeBreakPerc.TabIndex = 10;
      lblMusicVolumeBreakPerc.Text = "%";
      lblMusicVolumeBreakPerc.Visible = false;
      txtMusicVolumeBreak.AcceptsReturn = true;
      txtMusicVolumeBreak.BackColor = SystemColors.Window;
      txtMusicVolumeBreak.Cursor = System.Windows.Forms.Cursors.IBeam;
      txtMusicVolumeBreak.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      txtMusicVolumeBreak.ForeColor = SystemColors.WindowText;
      txtMusicVolumeBreak.Location = new System.Drawing.Point(297, 86);
      txtMusicVolumeBreak.MaxLength = 0;
      txtMusicVolumeBreak.Name = "txtMusicVolumeBreak";
      txtMusicVolumeBreak.RightToLeft = RightToLeft.No;
      txtMusicVolumeBreak.Size = new System.Drawing.Size(40, 20);
      txtMusicVolumeBreak.TabIndex = 9;
      txtMusicVolumeBreak.Text = "100";
      txtMusicVolumeBreak.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      txtMusicVolumeBreak.Visible = false;
      chkMusicHapi.AutoSize = true;
      chkMusicHapi.BackColor = SystemColors.Highlight;
      chkMusicHapi.Cursor = System.Windows.Forms.Cursors.Default;
      chkMusicHapi.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      chkMusicHapi.ForeColor = SystemColors.HighlightText;
      chkMusicHapi.Location = new System.Drawing.Point(16, 66);
      chkMusicHapi.Name = "chkMusicHapi";
      chkMusicHapi.RightToLeft = RightToLeft.No;
      chkMusicHapi.Size = new System.Drawing.Size(239, 18);
      chkMusicHapi.TabIndex = 5;
      chkMusicHapi.Text = "Während Spracherkenner aufnimmt§09839§";
      chkMusicHapi.UseVisualStyleBackColor = false;
      chkMusicHapi.CheckStateChanged += new System.EventHandler(this.chkMusicMISC_CheckStateChanged);
      lblVolumeHeader.AutoSize = true;
      lblVolumeHeader.BackColor = SystemColors.Highlight;
      lblVolumeHeader.Cursor = System.Windows.Forms.Cursors.Default;
      lblVolumeHeader.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
        ((byte)(0)));
      lblVolumeHeader.ForeColor = SystemColors.HighlightText;
      lblVolumeHeader.Location = new System.Drawing.Point(294, 18);
      lblVolumeHeader.Name = "lblVolumeHeader";
      lblVolumeHeader.RightToLeft = RightToLeft.No;
      lblVolumeHeader.Size = new System.Drawing.Size(100, 14);
      lblVolumeHeader.TabIndex = 1;
      lblVolumeHeader.Text = "Lautstärke§09840§";
      lblVolumeHeader.Visible = false;
      lblMusicVolumeHapiPerc.AutoSize = true;
      lblMusicVolumeHapiPerc.BackColor = SystemColors.Highlight;
      lblMusicVolumeHapiPerc.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicVolumeHapiPerc.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblMusicVolumeHapiPerc.ForeColor = SystemColors.HighlightText;
      lblMusicVolumeHapiPerc.Location = new System.Drawing.Point(343, 67);
      lblMusicVolumeHapiPerc.Name = "lblMusicVolumeHapiPerc";
      lblMusicVolumeHapiPerc.RightToLeft = RightToLeft.No;
      lblMusicVolumeHapiPerc.Size = new System.Drawing.Size(17, 14);
      lblMusicVolumeHapiPerc.TabIndex = 7;
      lblMusicVolumeHapiPerc.Text = "%";
      lblMusicVolumeHapiPerc.Visible = false;
      txtMusicVolumeHapi.AcceptsReturn = true;
      txtMusicVolumeHapi.BackColor = SystemColors.Window;
      txtMusicVolumeHapi.Cursor = System.Windows.Forms.Cursors.IBeam;
      txtMusicVolumeHapi.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      txtMusicVolumeHapi.ForeColor = SystemColors.WindowText;
      txtMusicVolumeHapi.Location = new System.Drawing.Point(297, 64);
      txtMusicVolumeHapi.MaxLength = 0;
      txtMusicVolumeHapi.Name = "txtMusicVolumeHapi";
      txtMusicVolumeHapi.RightToLeft = RightToLeft.No;
      txtMusicVolumeHapi.Size = new System.Drawing.Size(40, 20);
      txtMusicVolumeHapi.TabIndex = 6;
      txtMusicVolumeHapi.Text = "50";
      txtMusicVolumeHapi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      txtMusicVolumeHapi.Visible = false;
      lstMusicTrainType.BackColor = SystemColors.Window;
      lstMusicTrainType.CheckOnClick = true;
      lstMusicTrainType.Cursor = System.Windows.Forms.Cursors.Default;
      lstMusicTrainType.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lstMusicTrainType.ForeColor = SystemColors.WindowText;
      lstMusicTrainType.FormattingEnabled = true;
      lstMusicTrainType.Items.AddRange(new object[] {
                        "lstMusicTrainType"});
      lstMusicTrainType.Location = new System.Drawing.Point(401, 51);
      lstMusicTrainType.MultiColumn = true;
      lstMusicTrainType.Name = "lstMusicTrainType";
      lstMusicTrainType.RightToLeft = RightToLeft.No;
      lstMusicTrainType.Size = new System.Drawing.Size(271, 109);
      lstMusicTrainType.TabIndex = 16;
      lstMusicTrainType.Visible = false;
      lblMusicVolumeTrainPerc.AutoSize = true;
      lblMusicVolumeTrainPerc.BackColor = SystemColors.Highlight;
      lblMusicVolumeTrainPerc.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicVolumeTrainPerc.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblMusicVolumeTrainPerc.ForeColor = SystemColors.HighlightText;
      lblMusicVolumeTrainPerc.Location = new System.Drawing.Point(343, 45);
      lblMusicVolumeTrainPerc.Name = "lblMusicVolumeTrainPerc";
      lblMusicVolumeTrainPerc.RightToLeft = RightToLeft.No;
      lblMusicVolumeTrainPerc.Size = new System.Drawing.Size(17, 14);
      lblMusicVolumeTrainPerc.TabIndex = 4;
      lblMusicVolumeTrainPerc.Text = "%";
      lblMusicVolumeTrainPerc.Visible = false;
      cmdMusicSelNone1.BackColor = SystemColors.Highlight;
      cmdMusicSelNone1.Cursor = System.Windows.Forms.Cursors.Default;
      cmdMusicSelNone1.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      cmdMusicSelNone1.ForeColor = SystemColors.HighlightText;
      cmdMusicSelNone1.Location = new System.Drawing.Point(512, 440);
      cmdMusicSelNone1.Name = "cmdMusicSelNone1";
      cmdMusicSelNone1.RightToLeft = RightToLeft.No;
      cmdMusicSelNone1.Size = new System.Drawing.Size(160, 21);
      cmdMusicSelNone1.TabIndex = 25;
      cmdMusicSelNone1.Text = "Keinen Titel auswählen§02583§";
      cmdMusicSelNone1.UseVisualStyleBackColor = false;
      cmdMusicSelAll1.BackColor = SystemColors.Highlight;
      cmdMusicSelAll1.Cursor = System.Windows.Forms.Cursors.Default;
      cmdMusicSelAll1.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      cmdMusicSelAll1.ForeColor = SystemColors.HighlightText;
      cmdMusicSelAll1.Location = new System.Drawing.Point(352, 440);
      cmdMusicSelAll1.Name = "cmdMusicSelAll1";
      cmdMusicSelAll1.RightToLeft = RightToLeft.No;
      cmdMusicSelAll1.Size = new System.Drawing.Size(160, 21);
      cmdMusicSelAll1.TabIndex = 24;
      cmdMusicSelAll1.Text = "Alle Titel auswählen§02584§";
      cmdMusicSelAll1.UseVisualStyleBackColor = false;
      cmdMusicSelNone0.BackColor = SystemColors.Highlight;
      cmdMusicSelNone0.Cursor = System.Windows.Forms.Cursors.Default;
      cmdMusicSelNone0.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      cmdMusicSelNone0.ForeColor = SystemColors.HighlightText;
      cmdMusicSelNone0.Location = new System.Drawing.Point(176, 440);
      cmdMusicSelNone0.Name = "cmdMusicSelNone0";
      cmdMusicSelNone0.RightToLeft = RightToLeft.No;
      cmdMusicSelNone0.Size = new System.Drawing.Size(160, 21);
      cmdMusicSelNone0.TabIndex = 20;
      cmdMusicSelNone0.Text = "Keinen Titel auswählen§02585§";
      cmdMusicSelNone0.UseVisualStyleBackColor = false;
      cmdMusicSelAll0.BackColor = SystemColors.Highlight;
      cmdMusicSelAll0.Cursor = System.Windows.Forms.Cursors.Default;
      cmdMusicSelAll0.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      cmdMusicSelAll0.ForeColor = SystemColors.HighlightText;
      cmdMusicSelAll0.Location = new System.Drawing.Point(16, 440);
      cmdMusicSelAll0.Name = "cmdMusicSelAll0";
      cmdMusicSelAll0.RightToLeft = RightToLeft.No;
      cmdMusicSelAll0.Size = new System.Drawing.Size(160, 21);
      cmdMusicSelAll0.TabIndex = 19;
      cmdMusicSelAll0.Text = "Alle Titel auswählen§02586§";
      cmdMusicSelAll0.UseVisualStyleBackColor = false;
      lblMusicTrainType.BackColor = SystemColors.Highlight;
      lblMusicTrainType.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicTrainType.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point,
        ((byte)(0)));
      lblMusicTrainType.ForeColor = SystemColors.HighlightText;
      lblMusicTrainType.Location = new System.Drawing.Point(398, 16);
      lblMusicTrainType.Name = "lblMusicTrainType";
      lblMusicTrainType.RightToLeft = RightToLeft.No;
      lblMusicTrainType.Size = new System.Drawing.Size(274, 32);
      lblMusicTrainType.TabIndex = 15;
      lblMusicTrainType.Text = "Bitte markieren Sie die Trainingstypen, die mit Musik unterlegt werden sollen:§02587§";
      lblMusicTrainType.Visible = false;
      lblMusicTitle.AutoSize = true;
      lblMusicTitle.BackColor = SystemColors.Highlight;
      lblMusicTitle.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicTitle.Font = new Font("Arial",
        9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      lblMusicTitle.ForeColor = SystemColors.HighlightText;
      lblMusicTitle.Location = new System.Drawing.Point(13, 16);
      lblMusicTitle.Name = "lblMusicTitle";
      lblMusicTitle.RightToLeft = RightToLeft.No;
      lblMusicTitle.Size = new System.Drawing.Size(143, 16);
      lblMusicTitle.TabIndex = 0;
      lblMusicTitle.Text = "Musik spielen§02588§";
      lblMusicPrivate.AutoSize = true;
      lblMusicPrivate.BackColor = SystemColors.Highlight;
      lblMusicPrivate.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicPrivate.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblMusicPrivate.ForeColor = SystemColors.HighlightText;
      lblMusicPrivate.Location = new System.Drawing.Point(349, 186);
      lblMusicPrivate.Name = "lblMusicPrivate";
      lblMusicPrivate.RightToLeft = RightToLeft.No;
      lblMusicPrivate.Size = new System.Drawing.Size(130, 14);
      lblMusicPrivate.TabIndex = 21;
      lblMusicPrivate.Text = "Persönliche Titel:§02589§";
      lblMusicPublic.AutoSize = true;
      lblMusicPublic.BackColor = SystemColors.Highlight;
      lblMusicPublic.Cursor = System.Windows.Forms.Cursors.Default;
      lblMusicPublic.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblMusicPublic.ForeColor = SystemColors.HighlightText;
      lblMusicPublic.Location = new System.Drawing.Point(13, 186);
      lblMusicPublic.Name = "lblMusicPublic";
      lblMusicPublic.RightToLeft = RightToLeft.No;
      lblMusicPublic.Size = new System.Drawing.Size(219, 14);
      lblMusicPublic.TabIndex = 17;
      lblMusicPublic.Text = "Allen Anwendern zugängliche Titel:§02590§";
      chkMusicBreak.AutoSize = true;
      chkMusicBreak.BackColor = SystemColors.Highlight;
      chkMusicBreak.Cursor = System.Windows.Forms.Cursors.Default;
      chkMusicBreak.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      chkMusicBreak.ForeColor = SystemColors.HighlightText;
      chkMusicBreak.Location = new System.Drawing.Point(16, 88);
      chkMusicBreak.Name = "chkMusicBreak";
      chkMusicBreak.RightToLeft = RightToLeft.No;
      chkMusicBreak.Size = new System.Drawing.Size(218, 18);
      chkMusicBreak.TabIndex = 8;
      chkMusicBreak.Text = "Während der Trainings-Pausen§02591§";
      chkMusicBreak.UseVisualStyleBackColor = false;
      chkMusicBreak.CheckStateChanged += new System.EventHandler(this.chkMusicMISC_CheckStateChanged);
      chkMusicTrain.AutoSize = true;
      chkMusicTrain.BackColor = SystemColors.Highlight;
      chkMusicTrain.Cursor = System.Windows.Forms.Cursors.Default;
      chkMusicTrain.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      chkMusicTrain.ForeColor = SystemColors.HighlightText;
      chkMusicTrain.Location = new System.Drawing.Point(16, 44);
      chkMusicTrain.Name = "chkMusicTrain";
      chkMusicTrain.RightToLeft = RightToLeft.No;
      chkMusicTrain.Size = new System.Drawing.Size(191, 18);
      chkMusicTrain.TabIndex = 2;
      chkMusicTrain.Text = "Während des V+trainings§02592§";
      chkMusicTrain.UseVisualStyleBackColor = false;
      chkMusicTrain.CheckStateChanged += new System.EventHandler(this.chkMusicMISC_CheckStateChanged);
      chkMusicSession.AutoSize = true;
      chkMusicSession.BackColor = SystemColors.Highlight;
      chkMusicSession.Cursor = System.Windows.Forms.Cursors.Default;
      chkMusicSession.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      chkMusicSession.ForeColor = SystemColors.HighlightText;
      chkMusicSession.Location = new System.Drawing.Point(16, 132);
      chkMusicSession.Name = "chkMusicSession";
      chkMusicSession.RightToLeft = RightToLeft.No;
      chkMusicSession.Size = new System.Drawing.Size(291, 18);
      chkMusicSession.TabIndex = 12;
      chkMusicSession.Text = "Während der übrigen Arbeit mit dem+V+trainer§02593§";
      chkMusicSession.UseVisualStyleBackColor = false;
      chkMusicSession.CheckStateChanged += new System.EventHandler(this.chkMusicMISC_CheckStateChanged);
      cmdMusicAdd.BackColor = SystemColors.Highlight;
      cmdMusicAdd.Cursor = System.Windows.Forms.Cursors.Default;
      cmdMusicAdd.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      cmdMusicAdd.ForeColor = SystemColors.HighlightText;
      cmdMusicAdd.Location = new System.Drawing.Point(528, 183);
      cmdMusicAdd.Name = "cmdMusicAdd";
      cmdMusicAdd.RightToLeft = RightToLeft.No;
      cmdMusicAdd.Size = new System.Drawing.Size(144, 21);
      cmdMusicAdd.TabIndex = 22;
      cmdMusicAdd.Text = "Titel hinzufügen§02594§";
      cmdMusicAdd.UseVisualStyleBackColor = false;
      cmdMusicAdd.Click += new System.EventHandler(this.cmdMusicAdd_Click);
      chkMusicBreakFinish.AutoSize = true;
      chkMusicBreakFinish.BackColor = SystemColors.Highlight;
      chkMusicBreakFinish.Cursor = System.Windows.Forms.Cursors.Default;
      chkMusicBreakFinish.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      chkMusicBreakFinish.ForeColor = SystemColors.HighlightText;
      chkMusicBreakFinish.Location = new System.Drawing.Point(16, 110);
      chkMusicBreakFinish.Name = "chkMusicBreakFinish";
      chkMusicBreakFinish.RightToLeft = RightToLeft.No;
      chkMusicBreakFinish.Size = new System.Drawing.Size(309, 18);
      chkMusicBreakFinish.TabIndex = 11;
      chkMusicBreakFinish.Text = "Pausen verlängern bis zum Ende des Musikstücks§02595§";
      chkMusicBreakFinish.UseVisualStyleBackColor = false;
      lstMusic_1.BackColor = SystemColors.Window;
      lstMusic_1.CheckOnClick = true;
      lstMusic_1.Cursor = System.Windows.Forms.Cursors.Default;
      lstMusic_1.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lstMusic_1.ForeColor = SystemColors.WindowText;
      lstMusic_1.FormattingEnabled = true;
      lstMusic_1.Location = new System.Drawing.Point(352, 208);
      lstMusic_1.Name = "lstMusic_1";
      lstMusic_1.RightToLeft = RightToLeft.No;
      lstMusic_1.Size = new System.Drawing.Size(320, 229);
      lstMusic_1.Sorted = true;
      lstMusic_1.TabIndex = 23;
      lstMusic_0.BackColor = SystemColors.Window;
      lstMusic_0.CheckOnClick = true;
      lstMusic_0.Cursor = System.Windows.Forms.Cursors.Default;
      lstMusic_0.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lstMusic_0.ForeColor = SystemColors.WindowText;
      lstMusic_0.FormattingEnabled = true;
      lstMusic_0.Location = new System.Drawing.Point(16, 208);
      lstMusic_0.Name = "lstMusic_0";
      lstMusic_0.RightToLeft = RightToLeft.No;
      lstMusic_0.Size = new System.Drawing.Size(321, 229);
      lstMusic_0.Sorted = true;
      lstMusic_0.TabIndex = 18;
      cboWavFilePaintStyle.BackColor = SystemColors.Window;
      cboWavFilePaintStyle.Cursor = System.Windows.Forms.Cursors.Default;
      cboWavFilePaintStyle.DropDownStyle = ComboBoxStyle.DropDownList;
      cboWavFilePaintStyle.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      cboWavFilePaintStyle.ForeColor = SystemColors.WindowText;
      cboWavFilePaintStyle.FormattingEnabled = true;
      cboWavFilePaintStyle.Location = new System.Drawing.Point(128, 245);
      cboWavFilePaintStyle.Name = "cboWavFilePaintStyle";
      cboWavFilePaintStyle.RightToLeft = RightToLeft.No;
      cboWavFilePaintStyle.Size = new System.Drawing.Size(216, 22);
      cboWavFilePaintStyle.TabIndex = 14;
      lblWavFilePaintStyle.AutoSize = true;
      lblWavFilePaintStyle.BackColor = SystemColors.Highlight;
      lblWavFilePaintStyle.Cursor = System.Windows.Forms.Cursors.Default;
      lblWavFilePaintStyle.Font = new Font("Arial",
        8.25f, System.Drawing.FontStyle.Regular,
        GraphicsUnit.Point, ((byte)(0)));
      lblWavFilePaintStyle.ForeColor = SystemColors.HighlightText;
      lblWavFilePaintStyle.Location = new System.Drawing.Point(24, 248);
      lblWavFilePaintStyle.Name = "lblWavFilePaintStyle";
      lblWavFilePaintStyle.RightToLeft = RightToLeft.No;
      lblWavFilePaintStyle.Size = new System.Drawing.Size(76, 14);
      lblWavFilePaintStyle.TabIndex = 13;
      lblWavFilePaintStyle.Text = "Darstellung:§10497§";
      this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(746, 540);
      this.Controls.Add(this.chkHighlight);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.cmdPrefs);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.tabOpt);
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.ForeColor = SystemColors.WindowText;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.KeyPreview = true;
      this.Location = new System.Drawing.Point(-1, 18);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "wOptions";
      this.RightToLeft = RightToLeft.No;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
      this.Activated += new EventHandler(this.Form_Activated);
      this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
      this.Shown += new System.EventHandler(this.Form_Shown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
      this.tabOpt.ResumeLayout(false);
      this.tpgOpt_0.ResumeLayout(false);
      this.tpgOpt_0.PerformLayout();
      this.tpgOpt_1.ResumeLayout(false);
      this.tpgOpt_1.PerformLayout();
      this.tpgOpt_2.ResumeLayout(false);
      this.tpgOpt_2.PerformLayout();
      this.tpgOpt_3.ResumeLayout(false);
      this.tpgOpt_3.PerformLayout();
      this.tpgHapi.ResumeLayout(false);
      this.tpgHapi.PerformLayout();
      this.pnlHapi.ResumeLayout(false);
      this.pnlHapi.PerformLayout();
      this.tpgOpt_4.ResumeLayout(false);
      this.tpgOpt_4.PerformLayout();
      this.pnlTraz.ResumeLayout(false);
      this.pnlTraz.PerformLayout();
      this.tpgOpt_5.ResumeLayout(false);
      this.tpgOpt_5.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
