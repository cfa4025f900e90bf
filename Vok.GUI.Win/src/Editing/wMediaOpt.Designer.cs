using System.Windows.Forms;

namespace Vok.GUI.Win.Editing;

partial class wMediaOpt: Form
{
	// Das Formular überschreibt den Löschvorgang der Auflistung, um die Komponentenliste zu bereinigen
	[System.Diagnostics.DebuggerNonUserCode]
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

	// HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
	// Sie kann mit dem Windows Form-Designer modifiziert werden. Verwenden Sie nicht den Code-Editor zur Bearbeitung.
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ToolTip1 = new System.Windows.Forms.ToolTip(components);
		cmdCancel = new Button();
		cmdOK = new Button();
		pnlAudioMisc = new Panel();
		chkShowManual = new CheckBox();
		chkSoundFromFil = new CheckBox();
		pnlAudioOscStyle = new Panel();
		chkShowDuration = new CheckBox();
		chkShowXAxis = new CheckBox();
		cboRecordingFormat = new ComboBox();
		cboAudioOptQuick = new ComboBox();
		cboRecordNormalize = new ComboBox();
		cboRecordCut = new ComboBox();
		cboRecordEnd = new ComboBox();
		lblRecordingFormat = new Label();
		chkAutoStartRecording = new CheckBox();
		lblRecordNormalize = new Label();
		lblRecordCut = new Label();
		chkMoveMarkAfterRecord = new CheckBox();
		cmdRecordNoise = new Button();
		lblRecordNoise = new Label();
		lblRecordEnd = new Label();
		lblSettingsAud = new Label();
		chkPlayBackRecording = new CheckBox();
		lblOscStyle = new Label();
		cboMicrophone = new ComboBox();
		lblMicrophone = new Label();
		txtGateWidth = new TextBox();
		lblGateWidth = new Label();
		txtNoise = new TextBox();
		lblNoise = new Label();
		lblGateWidthUnit = new Label();
		lblWavRecInfo2 = new Label();
		lblWavRecInfo1 = new Label();
		lblRecordingTitle = new Label();
		tabMediaOpt = new TabControl();
		tpgRecording = new TabPage();
		chkPlayBackOld = new CheckBox();
		tpgMicrophone = new TabPage();
		txtStreetNoiseFreq = new TextBox();
		lblStreetNoiseFreqUnit = new Label();
		lblStreetNoiseFreq = new Label();
		chkDeclineStreetNoise = new CheckBox();
		cboWavFilePaintStyle = new ComboBox();
		lblWavFilePaintStyle = new Label();
		pnlAudioMisc.SuspendLayout();
		pnlAudioOscStyle.SuspendLayout();
		this.tabMediaOpt.SuspendLayout();
		this.tpgRecording.SuspendLayout();
		this.tpgMicrophone.SuspendLayout();
		this.SuspendLayout();
		//
		//cmdCancel
		//
		this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
		this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
		this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.cmdCancel.Location = new System.Drawing.Point(384, 482);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.RightToLeft = RightToLeft.No;
		this.cmdCancel.Size = new System.Drawing.Size(96, 25);
		this.cmdCancel.TabIndex = 2;
		this.cmdCancel.Text = "&Abbrechen§09633§";
		this.cmdCancel.UseVisualStyleBackColor = false;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		//
		//cmdOK
		//
		this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
		this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
		this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
		this.cmdOK.Location = new System.Drawing.Point(280, 482);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.RightToLeft = RightToLeft.No;
		this.cmdOK.Size = new System.Drawing.Size(96, 25);
		this.cmdOK.TabIndex = 1;
		this.cmdOK.Text = "&OK§09634§";
		this.cmdOK.UseVisualStyleBackColor = false;
		this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
		//
		//pnlAudioMisc
		//
		this.pnlAudioMisc.Controls.Add(this.chkShowManual);
		this.pnlAudioMisc.Controls.Add(this.chkSoundFromFil);
		this.pnlAudioMisc.Font = new System.Drawing.Font("Arial", 8.25f);
		this.pnlAudioMisc.Location = new System.Drawing.Point(8, 364);
		this.pnlAudioMisc.Name = "pnlAudioMisc";
		this.pnlAudioMisc.Size = new System.Drawing.Size(432, 44);
		this.pnlAudioMisc.TabIndex = 17;
		//
		//chkShowManual
		//
		this.chkShowManual.AutoSize = true;
		this.chkShowManual.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkShowManual.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkShowManual.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkShowManual.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkShowManual.Location = new System.Drawing.Point(8, 4);
		this.chkShowManual.Name = "chkShowManual";
		this.chkShowManual.RightToLeft = RightToLeft.No;
		this.chkShowManual.Size = new System.Drawing.Size(286, 18);
		this.chkShowManual.TabIndex = 0;
		this.chkShowManual.Text = "Elemente zum manuellen Schneiden anzeigen§02192§";
		this.chkShowManual.UseVisualStyleBackColor = false;
		this.chkShowManual.CheckedChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//chkSoundFromFil
		//
		this.chkSoundFromFil.AutoSize = true;
		this.chkSoundFromFil.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkSoundFromFil.Checked = true;
		this.chkSoundFromFil.CheckState = CheckState.Checked;
		this.chkSoundFromFil.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkSoundFromFil.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkSoundFromFil.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkSoundFromFil.Location = new System.Drawing.Point(8, 24);
		this.chkSoundFromFil.Name = "chkSoundFromFil";
		this.chkSoundFromFil.RightToLeft = RightToLeft.No;
		this.chkSoundFromFil.Size = new System.Drawing.Size(278, 18);
		this.chkSoundFromFil.TabIndex = 1;
		this.chkSoundFromFil.Text = "Vorhandene Audio-Dateien sofort abspielen§02204§";
		this.chkSoundFromFil.UseVisualStyleBackColor = false;
		//
		//pnlAudioOscStyle
		//
		this.pnlAudioOscStyle.Controls.Add(this.cboWavFilePaintStyle);
		this.pnlAudioOscStyle.Controls.Add(this.chkShowDuration);
		this.pnlAudioOscStyle.Controls.Add(this.lblWavFilePaintStyle);
		this.pnlAudioOscStyle.Controls.Add(this.chkShowXAxis);
		this.pnlAudioOscStyle.Font = new System.Drawing.Font("Arial", 8.25f);
		this.pnlAudioOscStyle.Location = new System.Drawing.Point(8, 291);
		this.pnlAudioOscStyle.Name = "pnlAudioOscStyle";
		this.pnlAudioOscStyle.Size = new System.Drawing.Size(432, 73);
		this.pnlAudioOscStyle.TabIndex = 16;
		//
		//chkShowDuration
		//
		this.chkShowDuration.AutoSize = true;
		this.chkShowDuration.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkShowDuration.Checked = true;
		this.chkShowDuration.CheckState = CheckState.Checked;
		this.chkShowDuration.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkShowDuration.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkShowDuration.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkShowDuration.Location = new System.Drawing.Point(8, 53);
		this.chkShowDuration.Name = "chkShowDuration";
		this.chkShowDuration.RightToLeft = RightToLeft.No;
		this.chkShowDuration.Size = new System.Drawing.Size(132, 18);
		this.chkShowDuration.TabIndex = 3;
		this.chkShowDuration.Text = "Abspieldauer§02188§";
		this.chkShowDuration.UseVisualStyleBackColor = false;
		//
		//chkShowXAxis
		//
		this.chkShowXAxis.AutoSize = true;
		this.chkShowXAxis.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkShowXAxis.Checked = true;
		this.chkShowXAxis.CheckState = CheckState.Checked;
		this.chkShowXAxis.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkShowXAxis.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkShowXAxis.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkShowXAxis.Location = new System.Drawing.Point(8, 33);
		this.chkShowXAxis.Name = "chkShowXAxis";
		this.chkShowXAxis.RightToLeft = RightToLeft.No;
		this.chkShowXAxis.Size = new System.Drawing.Size(111, 18);
		this.chkShowXAxis.TabIndex = 2;
		this.chkShowXAxis.Text = "&X-Achse§02189§";
		this.chkShowXAxis.UseVisualStyleBackColor = false;
		//
		//cboRecordingFormat
		//
		this.cboRecordingFormat.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cboRecordingFormat.Font = new System.Drawing.Font("Arial", 8.25f);
		this.cboRecordingFormat.FormattingEnabled = true;
		this.cboRecordingFormat.Location = new System.Drawing.Point(160, 145);
		this.cboRecordingFormat.Name = "cboRecordingFormat";
		this.cboRecordingFormat.Size = new System.Drawing.Size(280, 22);
		this.cboRecordingFormat.TabIndex = 10;
		//
		//cboAudioOptQuick
		//
		this.cboAudioOptQuick.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cboAudioOptQuick.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.cboAudioOptQuick.FormattingEnabled = true;
		this.cboAudioOptQuick.Location = new System.Drawing.Point(160, 45);
		this.cboAudioOptQuick.Name = "cboAudioOptQuick";
		this.cboAudioOptQuick.Size = new System.Drawing.Size(280, 22);
		this.cboAudioOptQuick.TabIndex = 2;
		this.cboAudioOptQuick.SelectedIndexChanged += new System.EventHandler(this.cboAudioOptQuick_SelectedIndexChanged);
		//
		//cboRecordNormalize
		//
		this.cboRecordNormalize.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cboRecordNormalize.Font = new System.Drawing.Font("Arial", 8.25f);
		this.cboRecordNormalize.FormattingEnabled = true;
		this.cboRecordNormalize.Location = new System.Drawing.Point(160, 121);
		this.cboRecordNormalize.Name = "cboRecordNormalize";
		this.cboRecordNormalize.Size = new System.Drawing.Size(280, 22);
		this.cboRecordNormalize.TabIndex = 8;
		this.cboRecordNormalize.SelectedIndexChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//cboRecordCut
		//
		this.cboRecordCut.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cboRecordCut.Font = new System.Drawing.Font("Arial", 8.25f);
		this.cboRecordCut.FormattingEnabled = true;
		this.cboRecordCut.Location = new System.Drawing.Point(160, 97);
		this.cboRecordCut.Name = "cboRecordCut";
		this.cboRecordCut.Size = new System.Drawing.Size(280, 22);
		this.cboRecordCut.TabIndex = 6;
		this.cboRecordCut.SelectedIndexChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//cboRecordEnd
		//
		this.cboRecordEnd.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cboRecordEnd.Font = new System.Drawing.Font("Arial", 8.25f);
		this.cboRecordEnd.FormattingEnabled = true;
		this.cboRecordEnd.Location = new System.Drawing.Point(160, 73);
		this.cboRecordEnd.Name = "cboRecordEnd";
		this.cboRecordEnd.Size = new System.Drawing.Size(280, 22);
		this.cboRecordEnd.TabIndex = 4;
		this.cboRecordEnd.SelectedIndexChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//lblRecordingFormat
		//
		this.lblRecordingFormat.AutoSize = true;
		this.lblRecordingFormat.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblRecordingFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblRecordingFormat.Location = new System.Drawing.Point(16, 148);
		this.lblRecordingFormat.Name = "lblRecordingFormat";
		this.lblRecordingFormat.Size = new System.Drawing.Size(170, 14);
		this.lblRecordingFormat.TabIndex = 9;
		this.lblRecordingFormat.Text = "Aufnahme speichern als:§02191§";
		//
		//chkAutoStartRecording
		//
		this.chkAutoStartRecording.AutoSize = true;
		this.chkAutoStartRecording.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkAutoStartRecording.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkAutoStartRecording.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkAutoStartRecording.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkAutoStartRecording.Location = new System.Drawing.Point(16, 212);
		this.chkAutoStartRecording.Name = "chkAutoStartRecording";
		this.chkAutoStartRecording.RightToLeft = RightToLeft.No;
		this.chkAutoStartRecording.Size = new System.Drawing.Size(372, 18);
		this.chkAutoStartRecording.TabIndex = 13;
		this.chkAutoStartRecording.Text = "... und sofort die nächste Aufnahme starten ('Aufnahme-Serie')§02193§";
		this.chkAutoStartRecording.UseVisualStyleBackColor = false;
		this.chkAutoStartRecording.CheckedChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//lblRecordNormalize
		//
		this.lblRecordNormalize.AutoSize = true;
		this.lblRecordNormalize.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblRecordNormalize.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblRecordNormalize.Location = new System.Drawing.Point(16, 124);
		this.lblRecordNormalize.Name = "lblRecordNormalize";
		this.lblRecordNormalize.Size = new System.Drawing.Size(170, 14);
		this.lblRecordNormalize.TabIndex = 7;
		this.lblRecordNormalize.Text = "Lautstärke normalisieren:§02194§";
		//
		//lblRecordCut
		//
		this.lblRecordCut.AutoSize = true;
		this.lblRecordCut.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblRecordCut.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblRecordCut.Location = new System.Drawing.Point(16, 100);
		this.lblRecordCut.Name = "lblRecordCut";
		this.lblRecordCut.Size = new System.Drawing.Size(155, 14);
		this.lblRecordCut.TabIndex = 5;
		this.lblRecordCut.Text = "Aufnahme schneiden:§02195§";
		//
		//chkMoveMarkAfterRecord
		//
		this.chkMoveMarkAfterRecord.AutoSize = true;
		this.chkMoveMarkAfterRecord.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkMoveMarkAfterRecord.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkMoveMarkAfterRecord.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkMoveMarkAfterRecord.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkMoveMarkAfterRecord.Location = new System.Drawing.Point(16, 192);
		this.chkMoveMarkAfterRecord.Name = "chkMoveMarkAfterRecord";
		this.chkMoveMarkAfterRecord.RightToLeft = RightToLeft.No;
		this.chkMoveMarkAfterRecord.Size = new System.Drawing.Size(348, 18);
		this.chkMoveMarkAfterRecord.TabIndex = 12;
		this.chkMoveMarkAfterRecord.Text = "Nach der Aufnahme sofort zum nächsten Textteil springen§02196§";
		this.chkMoveMarkAfterRecord.UseVisualStyleBackColor = false;
		this.chkMoveMarkAfterRecord.CheckedChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//cmdRecordNoise
		//
		this.cmdRecordNoise.BackColor = System.Drawing.SystemColors.Highlight;
		this.cmdRecordNoise.Font = new System.Drawing.Font("Arial", 8.25f);
		this.cmdRecordNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.cmdRecordNoise.Location = new System.Drawing.Point(226, 133);
		this.cmdRecordNoise.Name = "cmdRecordNoise";
		this.cmdRecordNoise.Size = new System.Drawing.Size(130, 22);
		this.cmdRecordNoise.TabIndex = 6;
		this.cmdRecordNoise.Text = "Neue Messung§09635§";
		this.cmdRecordNoise.UseVisualStyleBackColor = false;
		this.cmdRecordNoise.Click += new System.EventHandler(this.cmdRecordNoise_Click);
		//
		//lblRecordNoise
		//
		this.lblRecordNoise.AutoSize = true;
		this.lblRecordNoise.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
		this.lblRecordNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblRecordNoise.Location = new System.Drawing.Point(16, 16);
		this.lblRecordNoise.Name = "lblRecordNoise";
		this.lblRecordNoise.Size = new System.Drawing.Size(112, 16);
		this.lblRecordNoise.TabIndex = 0;
		this.lblRecordNoise.Text = "Mikrofon§09636§";
		//
		//lblRecordEnd
		//
		this.lblRecordEnd.AutoSize = true;
		this.lblRecordEnd.Font = new System.Drawing.Font("Arial", 8.25f);
		this.lblRecordEnd.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblRecordEnd.Location = new System.Drawing.Point(16, 76);
		this.lblRecordEnd.Name = "lblRecordEnd";
		this.lblRecordEnd.Size = new System.Drawing.Size(147, 14);
		this.lblRecordEnd.TabIndex = 3;
		this.lblRecordEnd.Text = "Ende der Aufnahme:§02199§";
		//
		//lblSettingsAud
		//
		this.lblSettingsAud.AutoSize = true;
		this.lblSettingsAud.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblSettingsAud.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblSettingsAud.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.lblSettingsAud.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblSettingsAud.Location = new System.Drawing.Point(16, 48);
		this.lblSettingsAud.Name = "lblSettingsAud";
		this.lblSettingsAud.RightToLeft = RightToLeft.No;
		this.lblSettingsAud.Size = new System.Drawing.Size(139, 14);
		this.lblSettingsAud.TabIndex = 1;
		this.lblSettingsAud.Text = "Kurzeinstellung:§02200§";
		//
		//chkPlayBackRecording
		//
		this.chkPlayBackRecording.AutoSize = true;
		this.chkPlayBackRecording.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkPlayBackRecording.Checked = true;
		this.chkPlayBackRecording.CheckState = CheckState.Checked;
		this.chkPlayBackRecording.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkPlayBackRecording.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkPlayBackRecording.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkPlayBackRecording.Location = new System.Drawing.Point(16, 172);
		this.chkPlayBackRecording.Name = "chkPlayBackRecording";
		this.chkPlayBackRecording.RightToLeft = RightToLeft.No;
		this.chkPlayBackRecording.Size = new System.Drawing.Size(372, 18);
		this.chkPlayBackRecording.TabIndex = 11;
		this.chkPlayBackRecording.Text = "&Neue Aufnahme automatisch nach einer Sekunde wiedergeben§02203§";
		this.chkPlayBackRecording.UseVisualStyleBackColor = false;
		this.chkPlayBackRecording.CheckedChanged += new System.EventHandler(this.ctrMISCELLANEOUS_CHANGED);
		//
		//lblOscStyle
		//
		this.lblOscStyle.AutoSize = true;
		this.lblOscStyle.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblOscStyle.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblOscStyle.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
		this.lblOscStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblOscStyle.Location = new System.Drawing.Point(13, 264);
		this.lblOscStyle.Name = "lblOscStyle";
		this.lblOscStyle.RightToLeft = RightToLeft.No;
		this.lblOscStyle.Size = new System.Drawing.Size(316, 16);
		this.lblOscStyle.TabIndex = 15;
		this.lblOscStyle.Text = "Darstellung der Aufnahme und Sonstiges§02205§";
		//
		//cboMicrophone
		//
		this.cboMicrophone.BackColor = System.Drawing.SystemColors.Window;
		this.cboMicrophone.Cursor = System.Windows.Forms.Cursors.Default;
		this.cboMicrophone.DropDownHeight = 240;
		this.cboMicrophone.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.cboMicrophone.ForeColor = System.Drawing.SystemColors.WindowText;
		this.cboMicrophone.FormattingEnabled = true;
		this.cboMicrophone.IntegralHeight = false;
		this.cboMicrophone.Location = new System.Drawing.Point(180, 108);
		this.cboMicrophone.Name = "cboMicrophone";
		this.cboMicrophone.RightToLeft = RightToLeft.No;
		this.cboMicrophone.Size = new System.Drawing.Size(240, 22);
		this.cboMicrophone.TabIndex = 3;
		//
		//lblMicrophone
		//
		this.lblMicrophone.AutoSize = true;
		this.lblMicrophone.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblMicrophone.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblMicrophone.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblMicrophone.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblMicrophone.Location = new System.Drawing.Point(16, 112);
		this.lblMicrophone.Name = "lblMicrophone";
		this.lblMicrophone.RightToLeft = RightToLeft.No;
		this.lblMicrophone.Size = new System.Drawing.Size(158, 14);
		this.lblMicrophone.TabIndex = 2;
		this.lblMicrophone.Text = "Bevorzugtes Mikrofon:§09637§";
		//
		//txtGateWidth
		//
		this.txtGateWidth.AcceptsReturn = true;
		this.txtGateWidth.BackColor = System.Drawing.SystemColors.Window;
		this.txtGateWidth.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.txtGateWidth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.txtGateWidth.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtGateWidth.Location = new System.Drawing.Point(180, 158);
		this.txtGateWidth.MaxLength = 3;
		this.txtGateWidth.Name = "txtGateWidth";
		this.txtGateWidth.RightToLeft = RightToLeft.No;
		this.txtGateWidth.Size = new System.Drawing.Size(40, 20);
		this.txtGateWidth.TabIndex = 8;
		this.txtGateWidth.TextAlign = HorizontalAlignment.Right;
		//
		//lblGateWidth
		//
		this.lblGateWidth.AutoSize = true;
		this.lblGateWidth.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblGateWidth.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblGateWidth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblGateWidth.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblGateWidth.Location = new System.Drawing.Point(16, 160);
		this.lblGateWidth.Name = "lblGateWidth";
		this.lblGateWidth.RightToLeft = RightToLeft.No;
		this.lblGateWidth.Size = new System.Drawing.Size(276, 14);
		this.lblGateWidth.TabIndex = 7;
		this.lblGateWidth.Text = "Aufnahme beenden nach: {{X Sekunden Stille}}§09638§";
		//
		//txtNoise
		//
		this.txtNoise.AcceptsReturn = true;
		this.txtNoise.BackColor = System.Drawing.SystemColors.Window;
		this.txtNoise.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.txtNoise.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.txtNoise.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtNoise.Location = new System.Drawing.Point(180, 134);
		this.txtNoise.MaxLength = 6;
		this.txtNoise.Name = "txtNoise";
		this.txtNoise.RightToLeft = RightToLeft.No;
		this.txtNoise.Size = new System.Drawing.Size(40, 20);
		this.txtNoise.TabIndex = 5;
		this.txtNoise.TextAlign = HorizontalAlignment.Right;
		//
		//lblNoise
		//
		this.lblNoise.AutoSize = true;
		this.lblNoise.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblNoise.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblNoise.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblNoise.Location = new System.Drawing.Point(16, 136);
		this.lblNoise.Name = "lblNoise";
		this.lblNoise.RightToLeft = RightToLeft.No;
		this.lblNoise.Size = new System.Drawing.Size(186, 14);
		this.lblNoise.TabIndex = 4;
		this.lblNoise.Text = "Rauschpegel des Mikrofons:§09639§";
		//
		//lblGateWidthUnit
		//
		this.lblGateWidthUnit.AutoSize = true;
		this.lblGateWidthUnit.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblGateWidthUnit.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblGateWidthUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblGateWidthUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblGateWidthUnit.Location = new System.Drawing.Point(224, 160);
		this.lblGateWidthUnit.Name = "lblGateWidthUnit";
		this.lblGateWidthUnit.RightToLeft = RightToLeft.No;
		this.lblGateWidthUnit.Size = new System.Drawing.Size(266, 14);
		this.lblGateWidthUnit.TabIndex = 9;
		this.lblGateWidthUnit.Text = "{{Aufnahme beenden nach:}} Sekunden Stille§09640§";
		//
		//lblWavRecInfo2
		//
		this.lblWavRecInfo2.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblWavRecInfo2.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblWavRecInfo2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblWavRecInfo2.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblWavRecInfo2.Location = new System.Drawing.Point(16, 250);
		this.lblWavRecInfo2.Name = "lblWavRecInfo2";
		this.lblWavRecInfo2.RightToLeft = RightToLeft.No;
		this.lblWavRecInfo2.Size = new System.Drawing.Size(424, 70);
		this.lblWavRecInfo2.TabIndex = 14;
		this.lblWavRecInfo2.Text = "#";
		//
		//lblWavRecInfo1
		//
		this.lblWavRecInfo1.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblWavRecInfo1.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblWavRecInfo1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblWavRecInfo1.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblWavRecInfo1.Location = new System.Drawing.Point(16, 48);
		this.lblWavRecInfo1.Name = "lblWavRecInfo1";
		this.lblWavRecInfo1.RightToLeft = RightToLeft.No;
		this.lblWavRecInfo1.Size = new System.Drawing.Size(424, 56);
		this.lblWavRecInfo1.TabIndex = 1;
		this.lblWavRecInfo1.Text = "#";
		//
		//lblRecordingTitle
		//
		this.lblRecordingTitle.AutoSize = true;
		this.lblRecordingTitle.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
		this.lblRecordingTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblRecordingTitle.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
		this.lblRecordingTitle.Location = new System.Drawing.Point(16, 16);
		this.lblRecordingTitle.Name = "lblRecordingTitle";
		this.lblRecordingTitle.Size = new System.Drawing.Size(158, 16);
		this.lblRecordingTitle.TabIndex = 0;
		this.lblRecordingTitle.Text = "Audioaufnahme§09641§";
		//
		//tabMediaOpt
		//
		this.tabMediaOpt.Controls.Add(this.tpgRecording);
		this.tabMediaOpt.Controls.Add(this.tpgMicrophone);
		this.tabMediaOpt.Font = new System.Drawing.Font("Arial", 8.25f);
		this.tabMediaOpt.Location = new System.Drawing.Point(16, 16);
		this.tabMediaOpt.Name = "tabMediaOpt";
		this.tabMediaOpt.SelectedIndex = 0;
		this.tabMediaOpt.Size = new System.Drawing.Size(468, 449);
		this.tabMediaOpt.TabIndex = 0;
		//
		//tpgRecording
		//
		this.tpgRecording.BackColor = System.Drawing.SystemColors.Highlight;
		this.tpgRecording.Controls.Add(this.chkPlayBackOld);
		this.tpgRecording.Controls.Add(this.cboRecordEnd);
		this.tpgRecording.Controls.Add(this.cboRecordCut);
		this.tpgRecording.Controls.Add(this.cboRecordNormalize);
		this.tpgRecording.Controls.Add(this.cboRecordingFormat);
		this.tpgRecording.Controls.Add(this.cboAudioOptQuick);
		this.tpgRecording.Controls.Add(this.lblRecordingTitle);
		this.tpgRecording.Controls.Add(this.lblOscStyle);
		this.tpgRecording.Controls.Add(this.chkPlayBackRecording);
		this.tpgRecording.Controls.Add(this.lblSettingsAud);
		this.tpgRecording.Controls.Add(this.lblRecordEnd);
		this.tpgRecording.Controls.Add(this.chkMoveMarkAfterRecord);
		this.tpgRecording.Controls.Add(this.lblRecordCut);
		this.tpgRecording.Controls.Add(this.lblRecordNormalize);
		this.tpgRecording.Controls.Add(this.chkAutoStartRecording);
		this.tpgRecording.Controls.Add(this.lblRecordingFormat);
		this.tpgRecording.Controls.Add(this.pnlAudioMisc);
		this.tpgRecording.Controls.Add(this.pnlAudioOscStyle);
		this.tpgRecording.Location = new System.Drawing.Point(4, 23);
		this.tpgRecording.Name = "tpgRecording";
		this.tpgRecording.Padding = new Padding(3);
		this.tpgRecording.Size = new System.Drawing.Size(460, 422);
		this.tpgRecording.TabIndex = 0;
		this.tpgRecording.Text = "Audioaufnahme§09712§";
		//
		//chkPlayBackOld
		//
		this.chkPlayBackOld.AutoSize = true;
		this.chkPlayBackOld.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkPlayBackOld.Checked = true;
		this.chkPlayBackOld.CheckState = CheckState.Checked;
		this.chkPlayBackOld.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkPlayBackOld.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkPlayBackOld.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkPlayBackOld.Location = new System.Drawing.Point(16, 232);
		this.chkPlayBackOld.Name = "chkPlayBackOld";
		this.chkPlayBackOld.RightToLeft = RightToLeft.No;
		this.chkPlayBackOld.Size = new System.Drawing.Size(326, 18);
		this.chkPlayBackOld.TabIndex = 14;
		this.chkPlayBackOld.Text = "&Alte Vertonung direkt vor der Aufnahme wiedergeben§09960§";
		this.chkPlayBackOld.UseVisualStyleBackColor = false;
		this.chkPlayBackOld.Visible = false;
		//
		//tpgMicrophone
		//
		this.tpgMicrophone.BackColor = System.Drawing.SystemColors.Highlight;
		this.tpgMicrophone.Controls.Add(this.txtStreetNoiseFreq);
		this.tpgMicrophone.Controls.Add(this.lblStreetNoiseFreqUnit);
		this.tpgMicrophone.Controls.Add(this.lblStreetNoiseFreq);
		this.tpgMicrophone.Controls.Add(this.cmdRecordNoise);
		this.tpgMicrophone.Controls.Add(this.txtNoise);
		this.tpgMicrophone.Controls.Add(this.cboMicrophone);
		this.tpgMicrophone.Controls.Add(this.txtGateWidth);
		this.tpgMicrophone.Controls.Add(this.lblRecordNoise);
		this.tpgMicrophone.Controls.Add(this.lblGateWidthUnit);
		this.tpgMicrophone.Controls.Add(this.lblWavRecInfo2);
		this.tpgMicrophone.Controls.Add(this.lblNoise);
		this.tpgMicrophone.Controls.Add(this.lblWavRecInfo1);
		this.tpgMicrophone.Controls.Add(this.lblGateWidth);
		this.tpgMicrophone.Controls.Add(this.lblMicrophone);
		this.tpgMicrophone.Controls.Add(this.chkDeclineStreetNoise);
		this.tpgMicrophone.Location = new System.Drawing.Point(4, 23);
		this.tpgMicrophone.Name = "tpgMicrophone";
		this.tpgMicrophone.Padding = new Padding(3);
		this.tpgMicrophone.Size = new System.Drawing.Size(460, 422);
		this.tpgMicrophone.TabIndex = 1;
		this.tpgMicrophone.Text = "Mikrofon§09713§";
		//
		//txtStreetNoiseFreq
		//
		this.txtStreetNoiseFreq.AcceptsReturn = true;
		this.txtStreetNoiseFreq.BackColor = System.Drawing.SystemColors.Window;
		this.txtStreetNoiseFreq.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.txtStreetNoiseFreq.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.txtStreetNoiseFreq.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtStreetNoiseFreq.Location = new System.Drawing.Point(180, 203);
		this.txtStreetNoiseFreq.MaxLength = 3;
		this.txtStreetNoiseFreq.Name = "txtStreetNoiseFreq";
		this.txtStreetNoiseFreq.RightToLeft = RightToLeft.No;
		this.txtStreetNoiseFreq.Size = new System.Drawing.Size(40, 20);
		this.txtStreetNoiseFreq.TabIndex = 12;
		this.txtStreetNoiseFreq.TextAlign = HorizontalAlignment.Right;
		this.txtStreetNoiseFreq.Visible = false;
		//
		//lblStreetNoiseFreqUnit
		//
		this.lblStreetNoiseFreqUnit.AutoSize = true;
		this.lblStreetNoiseFreqUnit.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblStreetNoiseFreqUnit.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblStreetNoiseFreqUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblStreetNoiseFreqUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblStreetNoiseFreqUnit.Location = new System.Drawing.Point(224, 205);
		this.lblStreetNoiseFreqUnit.Name = "lblStreetNoiseFreqUnit";
		this.lblStreetNoiseFreqUnit.RightToLeft = RightToLeft.No;
		this.lblStreetNoiseFreqUnit.Size = new System.Drawing.Size(62, 14);
		this.lblStreetNoiseFreqUnit.TabIndex = 13;
		this.lblStreetNoiseFreqUnit.Text = "Hz§09961§";
		this.lblStreetNoiseFreqUnit.Visible = false;
		//
		//lblStreetNoiseFreq
		//
		this.lblStreetNoiseFreq.AutoSize = true;
		this.lblStreetNoiseFreq.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblStreetNoiseFreq.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblStreetNoiseFreq.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblStreetNoiseFreq.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblStreetNoiseFreq.Location = new System.Drawing.Point(38, 205);
		this.lblStreetNoiseFreq.Name = "lblStreetNoiseFreq";
		this.lblStreetNoiseFreq.RightToLeft = RightToLeft.No;
		this.lblStreetNoiseFreq.Size = new System.Drawing.Size(84, 14);
		this.lblStreetNoiseFreq.TabIndex = 11;
		this.lblStreetNoiseFreq.Text = "Grenzfrequenz:";
		this.lblStreetNoiseFreq.Visible = false;
		//
		//chkDeclineStreetNoise
		//
		this.chkDeclineStreetNoise.AutoSize = true;
		this.chkDeclineStreetNoise.BackColor = System.Drawing.SystemColors.Highlight;
		this.chkDeclineStreetNoise.Checked = true;
		this.chkDeclineStreetNoise.CheckState = CheckState.Checked;
		this.chkDeclineStreetNoise.Cursor = System.Windows.Forms.Cursors.Default;
		this.chkDeclineStreetNoise.Font = new System.Drawing.Font("Arial", 8.25f);
		this.chkDeclineStreetNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.chkDeclineStreetNoise.Location = new System.Drawing.Point(19, 184);
		this.chkDeclineStreetNoise.Name = "chkDeclineStreetNoise";
		this.chkDeclineStreetNoise.RightToLeft = RightToLeft.No;
		this.chkDeclineStreetNoise.Size = new System.Drawing.Size(437, 18);
		this.chkDeclineStreetNoise.TabIndex = 10;
		this.chkDeclineStreetNoise.Text = "Dumpfe Aufnahmen (Straßenlärm, Trittschall etc.) ablehnen und wiederholen§09962§";
		this.chkDeclineStreetNoise.UseVisualStyleBackColor = false;
		this.chkDeclineStreetNoise.CheckedChanged += new System.EventHandler(this.chkDeclineStreetNoise_CheckedChanged);
		//
		//cboWavFilePaintStyle
		//
		this.cboWavFilePaintStyle.BackColor = System.Drawing.SystemColors.Window;
		this.cboWavFilePaintStyle.Cursor = System.Windows.Forms.Cursors.Default;
		this.cboWavFilePaintStyle.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cboWavFilePaintStyle.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.cboWavFilePaintStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		this.cboWavFilePaintStyle.FormattingEnabled = true;
		this.cboWavFilePaintStyle.Location = new System.Drawing.Point(152, 6);
		this.cboWavFilePaintStyle.Name = "cboWavFilePaintStyle";
		this.cboWavFilePaintStyle.RightToLeft = RightToLeft.No;
		this.cboWavFilePaintStyle.Size = new System.Drawing.Size(280, 22);
		this.cboWavFilePaintStyle.TabIndex = 1;
		//
		//lblWavFilePaintStyle
		//
		this.lblWavFilePaintStyle.AutoSize = true;
		this.lblWavFilePaintStyle.BackColor = System.Drawing.SystemColors.Highlight;
		this.lblWavFilePaintStyle.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblWavFilePaintStyle.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.lblWavFilePaintStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
		this.lblWavFilePaintStyle.Location = new System.Drawing.Point(5, 9);
		this.lblWavFilePaintStyle.Name = "lblWavFilePaintStyle";
		this.lblWavFilePaintStyle.RightToLeft = RightToLeft.No;
		this.lblWavFilePaintStyle.Size = new System.Drawing.Size(147, 14);
		this.lblWavFilePaintStyle.TabIndex = 0;
		this.lblWavFilePaintStyle.Text = "Darstellung der Aufnahme:§10485§";
		//
		//wMediaOpt
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(504, 528);
		this.Controls.Add(this.tabMediaOpt);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdOK);
		this.ForeColor = System.Drawing.SystemColors.WindowText;
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.HelpButton = true;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "wMediaOpt";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
		this.Activated += new System.EventHandler(this.Form_Activated);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
		this.Shown += new System.EventHandler(this.Form_Shown);
		this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
		pnlAudioMisc.ResumeLayout(false);
		pnlAudioMisc.PerformLayout();
		pnlAudioOscStyle.ResumeLayout(false);
		pnlAudioOscStyle.PerformLayout();
		this.tabMediaOpt.ResumeLayout(false);
		this.tpgRecording.ResumeLayout(false);
		this.tpgRecording.PerformLayout();
		this.tpgMicrophone.ResumeLayout(false);
		this.tpgMicrophone.PerformLayout();
		this.ResumeLayout(false);
	}

	internal System.Windows.Forms.ToolTip ToolTip1;
	internal System.Windows.Forms.Button cmdCancel;
	internal System.Windows.Forms.Button cmdOK;
	internal System.Windows.Forms.Panel pnlAudioMisc;
	internal System.Windows.Forms.CheckBox chkShowManual;
	internal System.Windows.Forms.CheckBox chkSoundFromFil;
	internal System.Windows.Forms.Panel pnlAudioOscStyle;
	internal System.Windows.Forms.CheckBox chkShowDuration;
	internal System.Windows.Forms.CheckBox chkShowXAxis;
	internal System.Windows.Forms.ComboBox cboRecordingFormat;
	internal System.Windows.Forms.ComboBox cboAudioOptQuick;
	internal System.Windows.Forms.ComboBox cboRecordNormalize;
	internal System.Windows.Forms.ComboBox cboRecordCut;
	internal System.Windows.Forms.ComboBox cboRecordEnd;
	internal System.Windows.Forms.Label lblRecordingFormat;
	internal System.Windows.Forms.CheckBox chkAutoStartRecording;
	internal System.Windows.Forms.Label lblRecordNormalize;
	internal System.Windows.Forms.Label lblRecordCut;
	internal System.Windows.Forms.CheckBox chkMoveMarkAfterRecord;
	internal System.Windows.Forms.Button cmdRecordNoise;
	internal System.Windows.Forms.Label lblRecordNoise;
	internal System.Windows.Forms.Label lblRecordEnd;
	internal System.Windows.Forms.Label lblSettingsAud;
	internal System.Windows.Forms.CheckBox chkPlayBackRecording;
	internal System.Windows.Forms.Label lblOscStyle;
	internal System.Windows.Forms.ComboBox cboMicrophone;
	internal System.Windows.Forms.Label lblMicrophone;
	internal System.Windows.Forms.TextBox txtGateWidth;
	internal System.Windows.Forms.Label lblGateWidth;
	internal System.Windows.Forms.TextBox txtNoise;
	internal System.Windows.Forms.Label lblNoise;
	internal System.Windows.Forms.Label lblGateWidthUnit;
	internal System.Windows.Forms.Label lblWavRecInfo2;
	internal System.Windows.Forms.Label lblWavRecInfo1;
	internal System.Windows.Forms.Label lblRecordingTitle;
	internal System.Windows.Forms.TabControl tabMediaOpt;
	internal System.Windows.Forms.TabPage tpgRecording;
	internal System.Windows.Forms.TabPage tpgMicrophone;
	internal System.Windows.Forms.CheckBox chkPlayBackOld;
    internal CheckBox chkDeclineStreetNoise;
    internal TextBox txtStreetNoiseFreq;
    internal Label lblStreetNoiseFreqUnit;
    internal Label lblStreetNoiseFreq;
    internal ComboBox cboWavFilePaintStyle;
    internal Label lblWavFilePaintStyle;
}
