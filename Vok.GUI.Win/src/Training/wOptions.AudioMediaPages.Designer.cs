using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Training
{
    partial class wOptions : System.Windows.Forms.Form
    {
        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Die Prozedur nicht mit dem Code-Editor modifizieren.
        [DebuggerStepThrough()]
        private void InitializeComponentPart4()
        {
            this.chkUseDirectXForWav.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseDirectXForWav.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkUseDirectXForWav.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseDirectXForWav.Location = new System.Drawing.Point(376, 354);
            this.chkUseDirectXForWav.Name = "chkUseDirectXForWav";
            this.chkUseDirectXForWav.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseDirectXForWav.Size = new Size(259, 18);
            this.chkUseDirectXForWav.TabIndex = 48;
            this.chkUseDirectXForWav.Text = "Alle Audio-Dateien mit DirectX abspielen§09854§";
            this.chkUseDirectXForWav.UseVisualStyleBackColor = false;

            // 
            // chkViewPlayAll
            // 
            this.chkViewPlayAll.AutoSize = true;
            this.chkViewPlayAll.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkViewPlayAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkViewPlayAll.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkViewPlayAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkViewPlayAll.Location = new System.Drawing.Point(16, 392);
            this.chkViewPlayAll.Name = "chkViewPlayAll";
            this.chkViewPlayAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkViewPlayAll.Size = new Size(382, 18);
            this.chkViewPlayAll.TabIndex = 27;
            this.chkViewPlayAll.Text = "Ansehen: Alles vorsprechen, wenn beide Seiten aufgedeckt sind§09646§";
            this.chkViewPlayAll.UseVisualStyleBackColor = false;
            // 
            // chkPlayMx2Too
            // 
            this.chkPlayMx2Too.AutoSize = true;
            this.chkPlayMx2Too.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPlayMx2Too.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPlayMx2Too.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkPlayMx2Too.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPlayMx2Too.Location = new System.Drawing.Point(376, 72);
            this.chkPlayMx2Too.Name = "chkPlayMx2Too";
            this.chkPlayMx2Too.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPlayMx2Too.Size = new Size(311, 18);
            this.chkPlayMx2Too.TabIndex = 32;
            this.chkPlayMx2Too.Text = "Auch Formen und Sätze automatisch vorsprechen§09967§";
            this.chkPlayMx2Too.UseVisualStyleBackColor = false;
            // 
            // cboAudioPlayMode_12
            // 
            this.cboAudioPlayMode_12.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_12.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_12.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_12.FormattingEnabled = true;
            this.cboAudioPlayMode_12.Location = new System.Drawing.Point(168, 230);
            this.cboAudioPlayMode_12.Name = "cboAudioPlayMode_12";
            this.cboAudioPlayMode_12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_12.Size = new Size(184, 22);
            this.cboAudioPlayMode_12.TabIndex = 16;
            // 
            // lblAudioPlayMode_12
            // 
            this.lblAudioPlayMode_12.AutoSize = true;
            this.lblAudioPlayMode_12.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_12.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_12.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_12.Location = new System.Drawing.Point(16, 234);
            this.lblAudioPlayMode_12.Name = "lblAudioPlayMode_12";
            this.lblAudioPlayMode_12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_12.Size = new Size(141, 14);
            this.lblAudioPlayMode_12.TabIndex = 15;
            this.lblAudioPlayMode_12.Text = "Hören && Sprechen:§09101§";
            // 
            // chkSuperDelayWhilePlaying
            // 
            this.chkSuperDelayWhilePlaying.AutoSize = true;
            this.chkSuperDelayWhilePlaying.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkSuperDelayWhilePlaying.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSuperDelayWhilePlaying.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSuperDelayWhilePlaying.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkSuperDelayWhilePlaying.Location = new System.Drawing.Point(16, 416);
            this.chkSuperDelayWhilePlaying.Name = "chkSuperDelayWhilePlaying";
            this.chkSuperDelayWhilePlaying.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSuperDelayWhilePlaying.Size = new Size(327, 18);
            this.chkSuperDelayWhilePlaying.TabIndex = 28;
            this.chkSuperDelayWhilePlaying.Text = "Superlearning: Audio-Dateien immer zuende abspielen§08828§";
            this.chkSuperDelayWhilePlaying.UseVisualStyleBackColor = false;
            // 
            // txtPlayAudioDelayBetween
            // 
            this.txtPlayAudioDelayBetween.AcceptsReturn = true;
            this.txtPlayAudioDelayBetween.BackColor = System.Drawing.SystemColors.Window;
            this.txtPlayAudioDelayBetween.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPlayAudioDelayBetween.Font = new Font("Arial", (float)(8.25), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPlayAudioDelayBetween.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPlayAudioDelayBetween.Location = new System.Drawing.Point(600, 259);
            this.txtPlayAudioDelayBetween.MaxLength = 0;
            this.txtPlayAudioDelayBetween.Name = "txtPlayAudioDelayBetween";
            this.txtPlayAudioDelayBetween.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPlayAudioDelayBetween.Size = new Size(33, 20);
            this.txtPlayAudioDelayBetween.TabIndex = 44;
            // 
            // lblPlayAudioDelayBetween
            // 
            this.lblPlayAudioDelayBetween.AutoSize = true;
            this.lblPlayAudioDelayBetween.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayAudioDelayBetween.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayAudioDelayBetween.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayAudioDelayBetween.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayAudioDelayBetween.Location = new System.Drawing.Point(635, 262);
            this.lblPlayAudioDelayBetween.Name = "lblPlayAudioDelayBetween";
            this.lblPlayAudioDelayBetween.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayAudioDelayBetween.Size = new Size(17, 14);
            this.lblPlayAudioDelayBetween.TabIndex = 45;
            this.lblPlayAudioDelayBetween.Text = "%";
            this.lblPlayAudioDelayBetween.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPlayAudioDelayBetweenCapt
            // 
            this.lblPlayAudioDelayBetweenCapt.AutoSize = true;
            this.lblPlayAudioDelayBetweenCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayAudioDelayBetweenCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayAudioDelayBetweenCapt.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayAudioDelayBetweenCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayAudioDelayBetweenCapt.Location = new System.Drawing.Point(376, 262);
            this.lblPlayAudioDelayBetweenCapt.Name = "lblPlayAudioDelayBetweenCapt";
            this.lblPlayAudioDelayBetweenCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayAudioDelayBetweenCapt.Size = new Size(249, 14);
            this.lblPlayAudioDelayBetweenCapt.TabIndex = 43;
            this.lblPlayAudioDelayBetweenCapt.Text = "Zwischen aufeinanderfolgenden Dateien:§02523§";
            // 
            // lblPlayAudioDelayClick
            // 
            this.lblPlayAudioDelayClick.AutoSize = true;
            this.lblPlayAudioDelayClick.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayAudioDelayClick.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayAudioDelayClick.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayAudioDelayClick.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayAudioDelayClick.Location = new System.Drawing.Point(635, 238);
            this.lblPlayAudioDelayClick.Name = "lblPlayAudioDelayClick";
            this.lblPlayAudioDelayClick.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayAudioDelayClick.Size = new Size(70, 14);
            this.lblPlayAudioDelayClick.TabIndex = 42;
            this.lblPlayAudioDelayClick.Text = "Sek.§02524§";
            this.lblPlayAudioDelayClick.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPlayAudioDelay
            // 
            this.lblPlayAudioDelay.AutoSize = true;
            this.lblPlayAudioDelay.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayAudioDelay.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayAudioDelay.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayAudioDelay.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayAudioDelay.Location = new System.Drawing.Point(635, 214);
            this.lblPlayAudioDelay.Name = "lblPlayAudioDelay";
            this.lblPlayAudioDelay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayAudioDelay.Size = new Size(70, 14);
            this.lblPlayAudioDelay.TabIndex = 39;
            this.lblPlayAudioDelay.Text = "Sek.§02525§";
            this.lblPlayAudioDelay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtPlayAudioDelayClick
            // 
            this.txtPlayAudioDelayClick.AcceptsReturn = true;
            this.txtPlayAudioDelayClick.BackColor = System.Drawing.SystemColors.Window;
            this.txtPlayAudioDelayClick.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPlayAudioDelayClick.Font = new Font("Arial", (float)(8.25), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPlayAudioDelayClick.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPlayAudioDelayClick.Location = new System.Drawing.Point(600, 235);
            this.txtPlayAudioDelayClick.MaxLength = 0;
            this.txtPlayAudioDelayClick.Name = "txtPlayAudioDelayClick";
            this.txtPlayAudioDelayClick.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPlayAudioDelayClick.Size = new Size(33, 20);
            this.txtPlayAudioDelayClick.TabIndex = 41;
            // 
            // txtPlayAudioDelay
            // 
            this.txtPlayAudioDelay.AcceptsReturn = true;
            this.txtPlayAudioDelay.BackColor = System.Drawing.SystemColors.Window;
            this.txtPlayAudioDelay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPlayAudioDelay.Font = new Font("Arial", (float)(8.25), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPlayAudioDelay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPlayAudioDelay.Location = new System.Drawing.Point(600, 211);
            this.txtPlayAudioDelay.MaxLength = 0;
            this.txtPlayAudioDelay.Name = "txtPlayAudioDelay";
            this.txtPlayAudioDelay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPlayAudioDelay.Size = new Size(33, 20);
            this.txtPlayAudioDelay.TabIndex = 38;
            // 
            // lblPlayAudioDelayClickCapt
            // 
            this.lblPlayAudioDelayClickCapt.AutoSize = true;
            this.lblPlayAudioDelayClickCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayAudioDelayClickCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayAudioDelayClickCapt.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayAudioDelayClickCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayAudioDelayClickCapt.Location = new System.Drawing.Point(376, 238);
            this.lblPlayAudioDelayClickCapt.Name = "lblPlayAudioDelayClickCapt";
            this.lblPlayAudioDelayClickCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayAudioDelayClickCapt.Size = new Size(221, 14);
            this.lblPlayAudioDelayClickCapt.TabIndex = 40;
            this.lblPlayAudioDelayClickCapt.Text = "Zwischen Mausklick und Abspielen:§02529§";
            // 
            // lblMedia
            // 
            this.lblMedia.AutoSize = true;
            this.lblMedia.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMedia.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMedia.Font = new Font("Arial", (float)(9.75), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMedia.Location = new System.Drawing.Point(16, 16);
            this.lblMedia.Name = "lblMedia";
            this.lblMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMedia.Size = new Size(213, 16);
            this.lblMedia.TabIndex = 0;
            this.lblMedia.Text = "Audio-Dateien abspielen§02533§";
            // 
            // lblAudioPlayMode_0
            // 
            this.lblAudioPlayMode_0.AutoSize = true;
            this.lblAudioPlayMode_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_0.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_0.Location = new System.Drawing.Point(16, 52);
            this.lblAudioPlayMode_0.Name = "lblAudioPlayMode_0";
            this.lblAudioPlayMode_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_0.Size = new Size(96, 14);
            this.lblAudioPlayMode_0.TabIndex = 1;
            this.lblAudioPlayMode_0.Text = "Ansehen:§02534§";
            // 
            // lblPlayAudioDelayCapt
            // 
            this.lblPlayAudioDelayCapt.AutoSize = true;
            this.lblPlayAudioDelayCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayAudioDelayCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayAudioDelayCapt.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayAudioDelayCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayAudioDelayCapt.Location = new System.Drawing.Point(376, 214);
            this.lblPlayAudioDelayCapt.Name = "lblPlayAudioDelayCapt";
            this.lblPlayAudioDelayCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayAudioDelayCapt.Size = new Size(214, 14);
            this.lblPlayAudioDelayCapt.TabIndex = 37;
            this.lblPlayAudioDelayCapt.Text = "Zwischen Anzeige und Abspielen:§02536§";
            // 
            // lblAudioPlayMode_1
            // 
            this.lblAudioPlayMode_1.AutoSize = true;
            this.lblAudioPlayMode_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_1.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_1.Location = new System.Drawing.Point(16, 78);
            this.lblAudioPlayMode_1.Name = "lblAudioPlayMode_1";
            this.lblAudioPlayMode_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_1.Size = new Size(119, 14);
            this.lblAudioPlayMode_1.TabIndex = 3;
            this.lblAudioPlayMode_1.Text = "Superlearning:§02537§";
            // 
            // lblAudioPlayMode_2
            // 
            this.lblAudioPlayMode_2.AutoSize = true;
            this.lblAudioPlayMode_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_2.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_2.Location = new System.Drawing.Point(16, 104);
            this.lblAudioPlayMode_2.Name = "lblAudioPlayMode_2";
            this.lblAudioPlayMode_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_2.Size = new Size(100, 14);
            this.lblAudioPlayMode_2.TabIndex = 5;
            this.lblAudioPlayMode_2.Text = "Trainieren:§02538§";
            // 
            // lblAudioPlayMode_3
            // 
            this.lblAudioPlayMode_3.AutoSize = true;
            this.lblAudioPlayMode_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_3.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_3.Location = new System.Drawing.Point(16, 130);
            this.lblAudioPlayMode_3.Name = "lblAudioPlayMode_3";
            this.lblAudioPlayMode_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_3.Size = new Size(99, 14);
            this.lblAudioPlayMode_3.TabIndex = 7;
            this.lblAudioPlayMode_3.Text = "Zuordnen:§02539§";
            // 
            // lblAudioPlayMode_4
            // 
            this.lblAudioPlayMode_4.AutoSize = true;
            this.lblAudioPlayMode_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_4.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_4.Location = new System.Drawing.Point(16, 156);
            this.lblAudioPlayMode_4.Name = "lblAudioPlayMode_4";
            this.lblAudioPlayMode_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_4.Size = new Size(78, 14);
            this.lblAudioPlayMode_4.TabIndex = 9;
            this.lblAudioPlayMode_4.Text = "Diktat:§02540§";
            // 
            // lblAudioPlayMode_5
            // 
            this.lblAudioPlayMode_5.AutoSize = true;
            this.lblAudioPlayMode_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_5.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_5.Location = new System.Drawing.Point(16, 182);
            this.lblAudioPlayMode_5.Name = "lblAudioPlayMode_5";
            this.lblAudioPlayMode_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_5.Size = new Size(155, 14);
            this.lblAudioPlayMode_5.TabIndex = 11;
            this.lblAudioPlayMode_5.Text = "Multiple Choice-Frage:§02541§";
            // 
            // lblAudioPlayMode_6
            // 
            this.lblAudioPlayMode_6.AutoSize = true;
            this.lblAudioPlayMode_6.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_6.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_6.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_6.Location = new System.Drawing.Point(16, 208);
            this.lblAudioPlayMode_6.Name = "lblAudioPlayMode_6";
            this.lblAudioPlayMode_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_6.Size = new Size(167, 14);
            this.lblAudioPlayMode_6.TabIndex = 13;
            this.lblAudioPlayMode_6.Text = "Multiple Choice-Antwort:§02542§";
            // 
            // lblAudioPlayMode_7
            // 
            this.lblAudioPlayMode_7.AutoSize = true;
            this.lblAudioPlayMode_7.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_7.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_7.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_7.Location = new System.Drawing.Point(16, 260);
            this.lblAudioPlayMode_7.Name = "lblAudioPlayMode_7";
            this.lblAudioPlayMode_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_7.Size = new Size(80, 14);
            this.lblAudioPlayMode_7.TabIndex = 17;
            this.lblAudioPlayMode_7.Text = "Memo:§02543§";
            // 
            // lblAudioPlayMode_9
            // 
            this.lblAudioPlayMode_9.AutoSize = true;
            this.lblAudioPlayMode_9.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_9.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_9.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_9.Location = new System.Drawing.Point(16, 312);
            this.lblAudioPlayMode_9.Name = "lblAudioPlayMode_9";
            this.lblAudioPlayMode_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_9.Size = new Size(161, 14);
            this.lblAudioPlayMode_9.TabIndex = 21;
            this.lblAudioPlayMode_9.Text = "Suchrätsel-Markierung:§02544§";
            // 
            // lblAudioPlayMode_10
            // 
            this.lblAudioPlayMode_10.AutoSize = true;
            this.lblAudioPlayMode_10.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_10.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_10.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_10.Location = new System.Drawing.Point(16, 338);
            this.lblAudioPlayMode_10.Name = "lblAudioPlayMode_10";
            this.lblAudioPlayMode_10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_10.Size = new Size(163, 14);
            this.lblAudioPlayMode_10.TabIndex = 23;
            this.lblAudioPlayMode_10.Text = "Kreuzworträtsel-Frage:§02545§";
            // 
            // lblAudioPlayMode_11
            // 
            this.lblAudioPlayMode_11.AutoSize = true;
            this.lblAudioPlayMode_11.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_11.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_11.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_11.Location = new System.Drawing.Point(16, 364);
            this.lblAudioPlayMode_11.Name = "lblAudioPlayMode_11";
            this.lblAudioPlayMode_11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_11.Size = new Size(168, 14);
            this.lblAudioPlayMode_11.TabIndex = 25;
            this.lblAudioPlayMode_11.Text = "Kreuzworträtsel-Eintrag:§02546§";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDelay.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDelay.Font = new Font("Arial", (float)(9.75), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDelay.Location = new System.Drawing.Point(376, 186);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDelay.Size = new Size(241, 16);
            this.lblDelay.TabIndex = 36;
            this.lblDelay.Text = "Verzögerung beim Abspielen§02547§";
            // 
            // lblAudioPlayMode_8
            // 
            this.lblAudioPlayMode_8.AutoSize = true;
            this.lblAudioPlayMode_8.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioPlayMode_8.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioPlayMode_8.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPlayMode_8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioPlayMode_8.Location = new System.Drawing.Point(16, 286);
            this.lblAudioPlayMode_8.Name = "lblAudioPlayMode_8";
            this.lblAudioPlayMode_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioPlayMode_8.Size = new Size(156, 14);
            this.lblAudioPlayMode_8.TabIndex = 19;
            this.lblAudioPlayMode_8.Text = "Suchrätsel-Suchwort:§02548§";
            // 
            // cboAudioPlayMode_0
            // 
            this.cboAudioPlayMode_0.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_0.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_0.FormattingEnabled = true;
            this.cboAudioPlayMode_0.Location = new System.Drawing.Point(168, 48);
            this.cboAudioPlayMode_0.Name = "cboAudioPlayMode_0";
            this.cboAudioPlayMode_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_0.Size = new Size(184, 22);
            this.cboAudioPlayMode_0.TabIndex = 2;
            // 
            // cboAudioPlayMode_1
            // 
            this.cboAudioPlayMode_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_1.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_1.FormattingEnabled = true;
            this.cboAudioPlayMode_1.Location = new System.Drawing.Point(168, 74);
            this.cboAudioPlayMode_1.Name = "cboAudioPlayMode_1";
            this.cboAudioPlayMode_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_1.Size = new Size(184, 22);
            this.cboAudioPlayMode_1.TabIndex = 4;
            // 
            // cboAudioPlayMode_2
            // 
            this.cboAudioPlayMode_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_2.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_2.FormattingEnabled = true;
            this.cboAudioPlayMode_2.Location = new System.Drawing.Point(168, 100);
            this.cboAudioPlayMode_2.Name = "cboAudioPlayMode_2";
            this.cboAudioPlayMode_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_2.Size = new Size(184, 22);
            this.cboAudioPlayMode_2.TabIndex = 6;
            // 
            // cboAudioPlayMode_3
            // 
            this.cboAudioPlayMode_3.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_3.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_3.FormattingEnabled = true;
            this.cboAudioPlayMode_3.Location = new System.Drawing.Point(168, 126);
            this.cboAudioPlayMode_3.Name = "cboAudioPlayMode_3";
            this.cboAudioPlayMode_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_3.Size = new Size(184, 22);
            this.cboAudioPlayMode_3.TabIndex = 8;
            // 
            // cboAudioPlayMode_4
            // 
            this.cboAudioPlayMode_4.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_4.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_4.FormattingEnabled = true;
            this.cboAudioPlayMode_4.Location = new System.Drawing.Point(168, 152);
            this.cboAudioPlayMode_4.Name = "cboAudioPlayMode_4";
            this.cboAudioPlayMode_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_4.Size = new Size(184, 22);
            this.cboAudioPlayMode_4.TabIndex = 10;
            // 
            // cboAudioPlayMode_5
            // 
            this.cboAudioPlayMode_5.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_5.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_5.FormattingEnabled = true;
            this.cboAudioPlayMode_5.Location = new System.Drawing.Point(168, 178);
            this.cboAudioPlayMode_5.Name = "cboAudioPlayMode_5";
            this.cboAudioPlayMode_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_5.Size = new Size(184, 22);
            this.cboAudioPlayMode_5.TabIndex = 12;
            // 
            // cboAudioPlayMode_6
            // 
            this.cboAudioPlayMode_6.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_6.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_6.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_6.FormattingEnabled = true;
            this.cboAudioPlayMode_6.Location = new System.Drawing.Point(168, 204);
            this.cboAudioPlayMode_6.Name = "cboAudioPlayMode_6";
            this.cboAudioPlayMode_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_6.Size = new Size(184, 22);
            this.cboAudioPlayMode_6.TabIndex = 14;
            // 
            // cboAudioPlayMode_7
            // 
            this.cboAudioPlayMode_7.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_7.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_7.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_7.FormattingEnabled = true;
            this.cboAudioPlayMode_7.Location = new System.Drawing.Point(168, 256);
            this.cboAudioPlayMode_7.Name = "cboAudioPlayMode_7";
            this.cboAudioPlayMode_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_7.Size = new Size(184, 22);
            this.cboAudioPlayMode_7.TabIndex = 18;
            // 
            // cboAudioPlayMode_9
            // 
            this.cboAudioPlayMode_9.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_9.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_9.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_9.FormattingEnabled = true;
            this.cboAudioPlayMode_9.Location = new System.Drawing.Point(168, 308);
            this.cboAudioPlayMode_9.Name = "cboAudioPlayMode_9";
            this.cboAudioPlayMode_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_9.Size = new Size(184, 22);
            this.cboAudioPlayMode_9.TabIndex = 22;
            // 
            // cboAudioPlayMode_10
            // 
            this.cboAudioPlayMode_10.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_10.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_10.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_10.FormattingEnabled = true;
            this.cboAudioPlayMode_10.Location = new System.Drawing.Point(168, 334);
            this.cboAudioPlayMode_10.Name = "cboAudioPlayMode_10";
            this.cboAudioPlayMode_10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_10.Size = new Size(184, 22);
            this.cboAudioPlayMode_10.TabIndex = 24;
            // 
            // cboAudioPlayMode_11
            // 
            this.cboAudioPlayMode_11.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_11.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_11.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_11.FormattingEnabled = true;
            this.cboAudioPlayMode_11.Location = new System.Drawing.Point(168, 360);
            this.cboAudioPlayMode_11.Name = "cboAudioPlayMode_11";
            this.cboAudioPlayMode_11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_11.Size = new Size(184, 22);
            this.cboAudioPlayMode_11.TabIndex = 26;
            // 
            // cboAudioPlayMode_8
            // 
            this.cboAudioPlayMode_8.BackColor = System.Drawing.SystemColors.Window;
            this.cboAudioPlayMode_8.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboAudioPlayMode_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioPlayMode_8.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAudioPlayMode_8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAudioPlayMode_8.FormattingEnabled = true;
            this.cboAudioPlayMode_8.Location = new System.Drawing.Point(168, 282);
            this.cboAudioPlayMode_8.Name = "cboAudioPlayMode_8";
            this.cboAudioPlayMode_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboAudioPlayMode_8.Size = new Size(184, 22);
            this.cboAudioPlayMode_8.TabIndex = 20;
            // 
            // chkAlwaysDecodeMP3
            // 
            this.chkAlwaysDecodeMP3.AutoSize = true;
            this.chkAlwaysDecodeMP3.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkAlwaysDecodeMP3.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAlwaysDecodeMP3.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkAlwaysDecodeMP3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkAlwaysDecodeMP3.Location = new System.Drawing.Point(376, 334);
            this.chkAlwaysDecodeMP3.Name = "chkAlwaysDecodeMP3";
            this.chkAlwaysDecodeMP3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAlwaysDecodeMP3.Size = new Size(277, 18);
            this.chkAlwaysDecodeMP3.TabIndex = 47;
            this.chkAlwaysDecodeMP3.Text = "MP3-Dateien vor dem Abspielen decodieren§02526§";
            this.chkAlwaysDecodeMP3.UseVisualStyleBackColor = false;
            // 
            // lblDecodeMP3
            // 
            this.lblDecodeMP3.AutoSize = true;
            this.lblDecodeMP3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDecodeMP3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDecodeMP3.Font = new Font("Arial", (float)(9.75), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDecodeMP3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDecodeMP3.Location = new System.Drawing.Point(376, 306);
            this.lblDecodeMP3.Name = "lblDecodeMP3";
            this.lblDecodeMP3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDecodeMP3.Size = new Size(160, 16);
            this.lblDecodeMP3.TabIndex = 46;
            this.lblDecodeMP3.Text = "Abspielmethode§09853§";
            // 
            // lblSuppressAudioLang
            // 
            this.lblSuppressAudioLang.AutoSize = true;
            this.lblSuppressAudioLang.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuppressAudioLang.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuppressAudioLang.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSuppressAudioLang.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuppressAudioLang.Location = new System.Drawing.Point(376, 124);
            this.lblSuppressAudioLang.Name = "lblSuppressAudioLang";
            this.lblSuppressAudioLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuppressAudioLang.Size = new Size(353, 14);
            this.lblSuppressAudioLang.TabIndex = 34;
            this.lblSuppressAudioLang.Text = "Automatisches Abspielen unterdrücken für folgende Sprachen:§02528§";
            // 
            // tpgHapi
            // 
            this.tpgHapi.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgHapi.Controls.Add(this.cboWavFilePaintStyle);
            this.tpgHapi.Controls.Add(this.lblWavFilePaintStyle);
            this.tpgHapi.Controls.Add(this.cboPlayMode_2);
            this.tpgHapi.Controls.Add(this.cboPlayMode_3);
            this.tpgHapi.Controls.Add(this.cboPlayMode_1);
            this.tpgHapi.Controls.Add(this.cboMicrophone);
            this.tpgHapi.Controls.Add(this.lblMicrophone);
            this.tpgHapi.Controls.Add(this.lblWavRecInfo2);
            this.tpgHapi.Controls.Add(this.txtGateWidth);
            this.tpgHapi.Controls.Add(this.lblGateWidth);
            this.tpgHapi.Controls.Add(this.lblMedia2);
            this.tpgHapi.Controls.Add(this.cboFrmMedShowPos);
            this.tpgHapi.Controls.Add(this.cmdRecordNoise);
            this.tpgHapi.Controls.Add(this.txtFrmMedShowSize);
            this.tpgHapi.Controls.Add(this.txtNoise);
            this.tpgHapi.Controls.Add(this.chkFrmMedShowMove);
            this.tpgHapi.Controls.Add(this.lblWavRec);
            this.tpgHapi.Controls.Add(this.chkPlayPicStretch);
            this.tpgHapi.Controls.Add(this.lblNoise);
            this.tpgHapi.Controls.Add(this.lblFrmMedShowSize);
            this.tpgHapi.Controls.Add(this.lblGateWidthUnit);
            this.tpgHapi.Controls.Add(this.lblPlayModePic);
            this.tpgHapi.Controls.Add(this.lblWavRecInfo1);
            this.tpgHapi.Controls.Add(this.lblPlayModeVideo);
            this.tpgHapi.Controls.Add(this.pnlHapi);
            this.tpgHapi.Controls.Add(this.lblPlayModeRtf);
            this.tpgHapi.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgHapi.Location = new System.Drawing.Point(4, 22);
            this.tpgHapi.Name = "tpgHapi";
            this.tpgHapi.Size = new System.Drawing.Size(696, 470);
            this.tpgHapi.TabIndex = 6;
            this.tpgHapi.Text = "Media und Sprachaufnahme§09968§";
            this.tpgHapi.UseVisualStyleBackColor = true;
            // 
            // cboPlayMode_2
            // 
            this.cboPlayMode_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboPlayMode_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboPlayMode_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlayMode_2.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboPlayMode_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPlayMode_2.FormattingEnabled = true;
            this.cboPlayMode_2.Location = new System.Drawing.Point(96, 72);
            this.cboPlayMode_2.Name = "cboPlayMode_2";
            this.cboPlayMode_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPlayMode_2.Size = new Size(200, 22);
            this.cboPlayMode_2.TabIndex = 4;
            this.cboPlayMode_2.SelectedIndexChanged += new System.EventHandler(cboPlayMode_SelectedIndexChanged);
            // 
            // cboPlayMode_3
            // 
            this.cboPlayMode_3.BackColor = System.Drawing.SystemColors.Window;
            this.cboPlayMode_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboPlayMode_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlayMode_3.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboPlayMode_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPlayMode_3.FormattingEnabled = true;
            this.cboPlayMode_3.Location = new System.Drawing.Point(96, 96);
            this.cboPlayMode_3.Name = "cboPlayMode_3";
            this.cboPlayMode_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPlayMode_3.Size = new Size(200, 22);
            this.cboPlayMode_3.TabIndex = 6;
            this.cboPlayMode_3.SelectedIndexChanged += new System.EventHandler(cboPlayMode_SelectedIndexChanged);
            // 
            // cboPlayMode_1
            // 
            this.cboPlayMode_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboPlayMode_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboPlayMode_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlayMode_1.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboPlayMode_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPlayMode_1.FormattingEnabled = true;
            this.cboPlayMode_1.Location = new System.Drawing.Point(96, 48);
            this.cboPlayMode_1.Name = "cboPlayMode_1";
            this.cboPlayMode_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboPlayMode_1.Size = new Size(200, 22);
            this.cboPlayMode_1.TabIndex = 2;
            this.cboPlayMode_1.SelectedIndexChanged += new System.EventHandler(cboPlayMode_SelectedIndexChanged);
            // 
            // cboMicrophone
            // 
            this.cboMicrophone.BackColor = System.Drawing.SystemColors.Window;
            this.cboMicrophone.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboMicrophone.DropDownHeight = 240;
            this.cboMicrophone.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboMicrophone.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMicrophone.FormattingEnabled = true;
            this.cboMicrophone.IntegralHeight = false;
            this.cboMicrophone.Location = new System.Drawing.Point(160, 328);
            this.cboMicrophone.Name = "cboMicrophone";
            this.cboMicrophone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboMicrophone.Size = new Size(184, 22);
            this.cboMicrophone.TabIndex = 17;
            // 
            // lblMicrophone
            // 
            this.lblMicrophone.AutoSize = true;
            this.lblMicrophone.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMicrophone.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMicrophone.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMicrophone.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMicrophone.Location = new System.Drawing.Point(24, 332);
            this.lblMicrophone.Name = "lblMicrophone";
            this.lblMicrophone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMicrophone.Size = new Size(158, 14);
            this.lblMicrophone.TabIndex = 16;
            this.lblMicrophone.Text = "Bevorzugtes Mikrofon:§07982§";
            // 
            // lblWavRecInfo2
            // 
            this.lblWavRecInfo2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblWavRecInfo2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWavRecInfo2.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWavRecInfo2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblWavRecInfo2.Location = new System.Drawing.Point(24, 400);
            this.lblWavRecInfo2.Name = "lblWavRecInfo2";
            this.lblWavRecInfo2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWavRecInfo2.Size = new Size(656, 58);
            this.lblWavRecInfo2.TabIndex = 24;
            this.lblWavRecInfo2.Text = "#";
            // 
            // txtGateWidth
            // 
            this.txtGateWidth.AcceptsReturn = true;
            this.txtGateWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtGateWidth.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGateWidth.Font = new Font("Arial", (float)(8.25), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtGateWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGateWidth.Location = new System.Drawing.Point(184, 378);
            this.txtGateWidth.MaxLength = 3;
            this.txtGateWidth.Name = "txtGateWidth";
            this.txtGateWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGateWidth.Size = new Size(40, 20);
            this.txtGateWidth.TabIndex = 22;
            this.txtGateWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGateWidth
            // 
            this.lblGateWidth.AutoSize = true;
            this.lblGateWidth.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGateWidth.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGateWidth.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGateWidth.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGateWidth.Location = new System.Drawing.Point(24, 380);
            this.lblGateWidth.Name = "lblGateWidth";
            this.lblGateWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGateWidth.Size = new Size(276, 14);
            this.lblGateWidth.TabIndex = 21;
            this.lblGateWidth.Text = "Aufnahme beenden nach: {{X Sekunden Stille}}§07983§";
            // 
            // lblMedia2
            // 
            this.lblMedia2.AutoSize = true;
            this.lblMedia2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMedia2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMedia2.Font = new Font("Arial", (float)(9.75), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMedia2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMedia2.Location = new System.Drawing.Point(24, 16);
            this.lblMedia2.Name = "lblMedia2";
            this.lblMedia2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMedia2.Size = new Size(249, 16);
            this.lblMedia2.TabIndex = 0;
            this.lblMedia2.Text = "Bild, Video und Text anzeigen§02535§";
            // 
            // cboFrmMedShowPos
            // 
            this.cboFrmMedShowPos.BackColor = System.Drawing.SystemColors.Window;
            this.cboFrmMedShowPos.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboFrmMedShowPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrmMedShowPos.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboFrmMedShowPos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFrmMedShowPos.FormattingEnabled = true;
            this.cboFrmMedShowPos.Location = new System.Drawing.Point(40, 170);
            this.cboFrmMedShowPos.Name = "cboFrmMedShowPos";
            this.cboFrmMedShowPos.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboFrmMedShowPos.Size = new Size(81, 22);
            this.cboFrmMedShowPos.TabIndex = 9;
            // 
            // cmdRecordNoise
            // 
            this.cmdRecordNoise.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdRecordNoise.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRecordNoise.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdRecordNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdRecordNoise.Location = new System.Drawing.Point(232, 353);
            this.cmdRecordNoise.Name = "cmdRecordNoise";
            this.cmdRecordNoise.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRecordNoise.Size = new Size(112, 23);
            this.cmdRecordNoise.TabIndex = 20;
            this.cmdRecordNoise.Text = "Neue Messung§07984§";
            this.cmdRecordNoise.UseVisualStyleBackColor = false;
            // 
            // txtFrmMedShowSize
            // 
            this.txtFrmMedShowSize.AcceptsReturn = true;
            this.txtFrmMedShowSize.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrmMedShowSize.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFrmMedShowSize.Font = new Font("Arial", (float)(8.25), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFrmMedShowSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFrmMedShowSize.Location = new System.Drawing.Point(128, 171);
            this.txtFrmMedShowSize.MaxLength = 0;
            this.txtFrmMedShowSize.Name = "txtFrmMedShowSize";
            this.txtFrmMedShowSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFrmMedShowSize.Size = new Size(33, 20);
            this.txtFrmMedShowSize.TabIndex = 10;
            this.txtFrmMedShowSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNoise
            // 
            this.txtNoise.AcceptsReturn = true;
            this.txtNoise.BackColor = System.Drawing.SystemColors.Window;
            this.txtNoise.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNoise.Font = new Font("Arial", (float)(8.25), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtNoise.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNoise.Location = new System.Drawing.Point(184, 354);
            this.txtNoise.MaxLength = 6;
            this.txtNoise.Name = "txtNoise";
            this.txtNoise.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNoise.Size = new Size(40, 20);
            this.txtNoise.TabIndex = 19;
            this.txtNoise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkFrmMedShowMove
            // 
            this.chkFrmMedShowMove.AutoSize = true;
            this.chkFrmMedShowMove.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkFrmMedShowMove.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkFrmMedShowMove.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkFrmMedShowMove.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkFrmMedShowMove.Location = new System.Drawing.Point(24, 150);
            this.chkFrmMedShowMove.Name = "chkFrmMedShowMove";
            this.chkFrmMedShowMove.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkFrmMedShowMove.Size = new Size(288, 18);
            this.chkFrmMedShowMove.TabIndex = 8;
            this.chkFrmMedShowMove.Text = "Media-Anzeigefenster automatisch anordnen:§02551§";
            this.chkFrmMedShowMove.UseVisualStyleBackColor = false;
            // 
            // lblWavRec
            // 
            this.lblWavRec.AutoSize = true;
            this.lblWavRec.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblWavRec.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWavRec.Font = new Font("Arial", (float)(9.75), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblWavRec.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblWavRec.Location = new System.Drawing.Point(24, 212);
            this.lblWavRec.Name = "lblWavRec";
            this.lblWavRec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWavRec.Size = new Size(166, 16);
            this.lblWavRec.TabIndex = 12;
            this.lblWavRec.Text = "Sprachaufnahme§07985§";
            // 
            // chkPlayPicStretch
            // 
            this.chkPlayPicStretch.AutoSize = true;
            this.chkPlayPicStretch.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPlayPicStretch.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPlayPicStretch.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkPlayPicStretch.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPlayPicStretch.Location = new System.Drawing.Point(24, 126);
            this.chkPlayPicStretch.Name = "chkPlayPicStretch";
            this.chkPlayPicStretch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPlayPicStretch.Size = new Size(200, 18);
            this.chkPlayPicStretch.TabIndex = 7;
            this.chkPlayPicStretch.Text = "Bilder vergrö&ßert darstellen§02550§";
            this.chkPlayPicStretch.UseVisualStyleBackColor = false;
            // 
            // lblNoise
            // 
            this.lblNoise.AutoSize = true;
            this.lblNoise.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblNoise.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNoise.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblNoise.Location = new System.Drawing.Point(24, 356);
            this.lblNoise.Name = "lblNoise";
            this.lblNoise.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNoise.Size = new Size(186, 14);
            this.lblNoise.TabIndex = 18;
            this.lblNoise.Text = "Rauschpegel des Mikrofons:§07986§";
            // 
            // lblFrmMedShowSize
            // 
            this.lblFrmMedShowSize.AutoSize = true;
            this.lblFrmMedShowSize.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFrmMedShowSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFrmMedShowSize.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFrmMedShowSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFrmMedShowSize.Location = new System.Drawing.Point(168, 173);
            this.lblFrmMedShowSize.Name = "lblFrmMedShowSize";
            this.lblFrmMedShowSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFrmMedShowSize.Size = new Size(138, 14);
            this.lblFrmMedShowSize.TabIndex = 11;
            this.lblFrmMedShowSize.Text = "% des Bildschirms§02549§";
            // 
            // lblGateWidthUnit
            // 
            this.lblGateWidthUnit.AutoSize = true;
            this.lblGateWidthUnit.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGateWidthUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGateWidthUnit.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblGateWidthUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGateWidthUnit.Location = new System.Drawing.Point(232, 380);
            this.lblGateWidthUnit.Name = "lblGateWidthUnit";
            this.lblGateWidthUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGateWidthUnit.Size = new Size(266, 14);
            this.lblGateWidthUnit.TabIndex = 23;
            this.lblGateWidthUnit.Text = "{{Aufnahme beenden nach:}} Sekunden Stille§07987§";
            // 
            // lblPlayModePic
            // 
            this.lblPlayModePic.AutoSize = true;
            this.lblPlayModePic.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPlayModePic.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPlayModePic.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPlayModePic.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPlayModePic.Location = new System.Drawing.Point(24, 52);
            this.lblPlayModePic.Name = "lblPlayModePic";
            this.lblPlayModePic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPlayModePic.Size = new Size(66, 14);
            this.lblPlayModePic.TabIndex = 1;
            this.lblPlayModePic.Text = "Bil&d§02532§";
            // 
            // lblWavRecInfo1
            // 
            this.lblWavRecInfo1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblWavRecInfo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWavRecInfo1.Font = new Font("Arial", (float)(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblWavRecInfo1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblWavRecInfo1.Location = new System.Drawing.Point(24, 272);
            this.lblWavRecInfo1.Name = "lblWavRecInfo1";
            this.lblWavRecInfo1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWavRecInfo1.Size = new Size(320, 56);
            this.lblWavRecInfo1.TabIndex = 15;
            this.lblWavRecInfo1.Text = "Das Ende einer Audio-Aufnahme kann automatisch bestimmt werden. Dazu muss das Pro" + 
    "gramm die Lautstärke der Hintergrundgeräusche (Rauschpegel) messen.";
        }
    }
}
