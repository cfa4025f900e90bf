/*
 * Builds a German-labelled tools dialog for media collections, IPA transcriptions, recording lists
 * and a six-step audio table, and holds only layout. The constructor runs InitializeComponent,
 * which creates every control, places it and adds it to the form or to pnlIpa, and wires no event
 * handlers. The components container owns ToolTip1 and tmrNextFile, so Dispose releases those two
 * through it.
 */
namespace Vok.GUI.Win.Tools.Audio
{
	internal class wZMediaColl : System.Windows.Forms.Form
	{

		/// <summary>
		/// The controls are null until InitializeComponent returns, so any code that touches them
		/// must come after this call.
		/// </summary>
		public wZMediaColl()
		{
			InitializeComponent();
		}

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// Only InitializeComponent creates components, so the null check keeps Dispose from
			// throwing when that has not run. When disposing is false the call comes from the
			// finalizer, and managed objects must not be touched.
			if (disposing && components != null) {
				// This disposes only what was created with the container, here ToolTip1 and
				// tmrNextFile.
				components.Dispose();
			}
			// Must always run so the child controls and the window handle are released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Created first in InitializeComponent so that ToolTip1 and tmrNextFile can register with
		/// it. It stays null if InitializeComponent never runs.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//Für den Windows Form-Designer ist die folgende Prozedur erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdCreateMediaColl = new System.Windows.Forms.Button();
			this.txtIpa = new System.Windows.Forms.TextBox();
			this.lblHapi = new System.Windows.Forms.Label();
			this.lblIpaUnknown = new System.Windows.Forms.Label();
			this.cboHapiLang = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.cmdReadIpa = new System.Windows.Forms.Button();
			this.cboLang = new System.Windows.Forms.ComboBox();
			this.lblLang = new System.Windows.Forms.Label();
			this.cmdLoadMediaColl = new System.Windows.Forms.Button();
			this.lstMediaColl = new System.Windows.Forms.ListBox();
			this.chkOnlyTwins = new System.Windows.Forms.CheckBox();
			this.chkPlayNext = new System.Windows.Forms.CheckBox();
			this.tmrNextFile = new System.Windows.Forms.Timer(this.components);
			this.lblPause = new System.Windows.Forms.Label();
			this.txtPause = new System.Windows.Forms.TextBox();
			this.cmdCreateRecordingList = new System.Windows.Forms.Button();
			this.cmdPrintRecordingList = new System.Windows.Forms.Button();
			this.pdocList = new System.Drawing.Printing.PrintDocument();
			this.cmdMissingIpa = new System.Windows.Forms.Button();
			this.lblIpaStatus = new System.Windows.Forms.Label();
			this.cmdReadIpaNew = new System.Windows.Forms.Button();
			this.cmdWavTrim = new System.Windows.Forms.Button();
			this.cmdSumUpWavFiles = new System.Windows.Forms.Button();
			this.lblSumUpStatus = new System.Windows.Forms.Label();
			this.pnlIpa = new System.Windows.Forms.Panel();
			this.cmdCutOldWav = new System.Windows.Forms.Button();
			this.lblStatusCutOldWav = new System.Windows.Forms.Label();
			this.txtDelMed = new System.Windows.Forms.TextBox();
			this.cmdFindTwins = new System.Windows.Forms.Button();
			this.cmdCreateRecordingListAll = new System.Windows.Forms.Button();
			this.cmdAudioTableStep1Add = new System.Windows.Forms.Button();
			this.lblAudioTableStatus = new System.Windows.Forms.Label();
			this.cmdIpaSum = new System.Windows.Forms.Button();
			this.cmdTextSum = new System.Windows.Forms.Button();
			this.lblTextSumStatus = new System.Windows.Forms.Label();
			this.cmdFindMis = new System.Windows.Forms.Button();
			this.lblFindMisStatus = new System.Windows.Forms.Label();
			this.cmdDeleteMissingMP3 = new System.Windows.Forms.Button();
			this.cmdTestLowCompression = new System.Windows.Forms.Button();
			this.cmdAudioTableStep2Norm = new System.Windows.Forms.Button();
			this.cmdAudioTableStep3CodeToMP3 = new System.Windows.Forms.Button();
			this.cmdAudioTableStep4Merge = new System.Windows.Forms.Button();
			this.cmdCreateRecordingListByProduct = new System.Windows.Forms.Button();
			this.cmdAudioTableStep6AddIpa = new System.Windows.Forms.Button();
			this.cmdRtfCollections = new System.Windows.Forms.Button();
			this.pnlIpa.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.Location = new System.Drawing.Point(604, 493);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(168, 25);
			this.cmdCancel.TabIndex = 0;
			this.cmdCancel.Text = "Schließen§§§§";
			this.cmdCancel.UseVisualStyleBackColor = true;
			//
			//cmdCreateMediaColl
			//
			this.cmdCreateMediaColl.Location = new System.Drawing.Point(16, 176);
			this.cmdCreateMediaColl.Name = "cmdCreateMediaColl";
			this.cmdCreateMediaColl.Size = new System.Drawing.Size(168, 34);
			this.cmdCreateMediaColl.TabIndex = 1;
			this.cmdCreateMediaColl.Text = "Media-Collection aus V2-Vertonungen erstellen§§§§";
			this.cmdCreateMediaColl.UseVisualStyleBackColor = true;
			//
			//txtIpa
			//
			this.txtIpa.Location = new System.Drawing.Point(192, 4);
			this.txtIpa.Name = "txtIpa";
			this.txtIpa.Size = new System.Drawing.Size(112, 20);
			this.txtIpa.TabIndex = 2;
			//
			//lblHapi
			//
			this.lblHapi.AutoSize = true;
			this.lblHapi.Location = new System.Drawing.Point(0, 28);
			this.lblHapi.Name = "lblHapi";
			this.lblHapi.Size = new System.Drawing.Size(56, 13);
			this.lblHapi.TabIndex = 3;
			this.lblHapi.Text = "HAPI§§§§";
			//
			//lblIpaUnknown
			//
			this.lblIpaUnknown.AutoSize = true;
			this.lblIpaUnknown.Location = new System.Drawing.Point(136, 28);
			this.lblIpaUnknown.Name = "lblIpaUnknown";
			this.lblIpaUnknown.Size = new System.Drawing.Size(48, 13);
			this.lblIpaUnknown.TabIndex = 4;
			this.lblIpaUnknown.Text = "IPA§§§§";
			//
			//cboHapiLang
			//
			this.cboHapiLang.FormattingEnabled = true;
			this.cboHapiLang.Location = new System.Drawing.Point(136, 4);
			this.cboHapiLang.Name = "cboHapiLang";
			this.cboHapiLang.Size = new System.Drawing.Size(48, 21);
			this.cboHapiLang.TabIndex = 5;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(0, 4);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(147, 13);
			this.Label1.TabIndex = 6;
			this.Label1.Text = "clsHapi.FromIpa testen:§§§§";
			//
			//cmdReadIpa
			//
			this.cmdReadIpa.Location = new System.Drawing.Point(192, 82);
			this.cmdReadIpa.Name = "cmdReadIpa";
			this.cmdReadIpa.Size = new System.Drawing.Size(168, 36);
			this.cmdReadIpa.TabIndex = 7;
			this.cmdReadIpa.Text = "Übersicht der verwendeten Phoneme erstellen (alt)§§§§";
			this.cmdReadIpa.UseVisualStyleBackColor = true;
			//
			//cboLang
			//
			this.cboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLang.FormattingEnabled = true;
			this.cboLang.Items.AddRange(new object[] {
			"Deutsch",
			"Englisch (inkl. Business)",
			"Französisch",
			"Italienisch",
			"Spanisch"
		});
			this.cboLang.Location = new System.Drawing.Point(16, 35);
			this.cboLang.Name = "cboLang";
			this.cboLang.Size = new System.Drawing.Size(168, 21);
			this.cboLang.TabIndex = 8;
			//
			//lblLang
			//
			this.lblLang.AutoSize = true;
			this.lblLang.Location = new System.Drawing.Point(16, 15);
			this.lblLang.Name = "lblLang";
			this.lblLang.Size = new System.Drawing.Size(74, 13);
			this.lblLang.TabIndex = 9;
			this.lblLang.Text = "Sprache:§§§§";
			//
			//cmdLoadMediaColl
			//
			this.cmdLoadMediaColl.Location = new System.Drawing.Point(16, 59);
			this.cmdLoadMediaColl.Name = "cmdLoadMediaColl";
			this.cmdLoadMediaColl.Size = new System.Drawing.Size(168, 26);
			this.cmdLoadMediaColl.TabIndex = 11;
			this.cmdLoadMediaColl.Text = "Media-Collection laden§§§§";
			this.cmdLoadMediaColl.UseVisualStyleBackColor = true;
			//
			//lstMediaColl
			//
			this.lstMediaColl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lstMediaColl.FormattingEnabled = true;
			this.lstMediaColl.IntegralHeight = false;
			this.lstMediaColl.Location = new System.Drawing.Point(376, 103);
			this.lstMediaColl.Name = "lstMediaColl";
			this.lstMediaColl.Size = new System.Drawing.Size(224, 313);
			this.lstMediaColl.TabIndex = 12;
			//
			//chkOnlyTwins
			//
			this.chkOnlyTwins.AutoSize = true;
			this.chkOnlyTwins.Location = new System.Drawing.Point(16, 91);
			this.chkOnlyTwins.Name = "chkOnlyTwins";
			this.chkOnlyTwins.Size = new System.Drawing.Size(160, 17);
			this.chkOnlyTwins.TabIndex = 13;
			this.chkOnlyTwins.Text = "nur Dubletten anzeigen§§§§";
			this.chkOnlyTwins.UseVisualStyleBackColor = true;
			//
			//chkPlayNext
			//
			this.chkPlayNext.AutoSize = true;
			this.chkPlayNext.Location = new System.Drawing.Point(16, 115);
			this.chkPlayNext.Name = "chkPlayNext";
			this.chkPlayNext.Size = new System.Drawing.Size(199, 17);
			this.chkPlayNext.TabIndex = 14;
			this.chkPlayNext.Text = "automatisch zur nächsten Datei§§§§";
			this.chkPlayNext.UseVisualStyleBackColor = true;
			//
			//tmrNextFile
			//
			this.tmrNextFile.Enabled = true;
			//
			//lblPause
			//
			this.lblPause.AutoSize = true;
			this.lblPause.Location = new System.Drawing.Point(16, 139);
			this.lblPause.Name = "lblPause";
			this.lblPause.Size = new System.Drawing.Size(154, 13);
			this.lblPause.TabIndex = 15;
			this.lblPause.Text = "Pause dazwischen (Sek.):§§§§";
			//
			//txtPause
			//
			this.txtPause.Location = new System.Drawing.Point(152, 148);
			this.txtPause.Name = "txtPause";
			this.txtPause.Size = new System.Drawing.Size(32, 20);
			this.txtPause.TabIndex = 16;
			this.txtPause.Text = "0,3";
			//
			//cmdCreateRecordingList
			//
			this.cmdCreateRecordingList.Location = new System.Drawing.Point(16, 288);
			this.cmdCreateRecordingList.Name = "cmdCreateRecordingList";
			this.cmdCreateRecordingList.Size = new System.Drawing.Size(168, 48);
			this.cmdCreateRecordingList.TabIndex = 17;
			this.cmdCreateRecordingList.Text = "Nachvertonungsliste für oben eingestellte Sprache erstellen§§§§";
			this.cmdCreateRecordingList.UseVisualStyleBackColor = true;
			//
			//cmdPrintRecordingList
			//
			this.cmdPrintRecordingList.Location = new System.Drawing.Point(16, 384);
			this.cmdPrintRecordingList.Name = "cmdPrintRecordingList";
			this.cmdPrintRecordingList.Size = new System.Drawing.Size(168, 26);
			this.cmdPrintRecordingList.TabIndex = 18;
			this.cmdPrintRecordingList.Text = "Nachvertonungslisten drucken§§§§";
			this.cmdPrintRecordingList.UseVisualStyleBackColor = true;
			//
			//cmdMissingIpa
			//
			this.cmdMissingIpa.Location = new System.Drawing.Point(192, 166);
			this.cmdMissingIpa.Name = "cmdMissingIpa";
			this.cmdMissingIpa.Size = new System.Drawing.Size(168, 40);
			this.cmdMissingIpa.TabIndex = 19;
			this.cmdMissingIpa.Text = "LSPhonetic-Liste der fehlenden Transkriptionen erstellen§§§§";
			this.cmdMissingIpa.UseVisualStyleBackColor = true;
			//
			//lblIpaStatus
			//
			this.lblIpaStatus.Location = new System.Drawing.Point(192, 209);
			this.lblIpaStatus.Name = "lblIpaStatus";
			this.lblIpaStatus.Size = new System.Drawing.Size(168, 40);
			this.lblIpaStatus.TabIndex = 20;
			//
			//cmdReadIpaNew
			//
			this.cmdReadIpaNew.Location = new System.Drawing.Point(190, 124);
			this.cmdReadIpaNew.Name = "cmdReadIpaNew";
			this.cmdReadIpaNew.Size = new System.Drawing.Size(168, 36);
			this.cmdReadIpaNew.TabIndex = 21;
			this.cmdReadIpaNew.Text = "Übersicht der verwendeten Phoneme erstellen (neu)§§§§";
			this.cmdReadIpaNew.UseVisualStyleBackColor = true;
			//
			//cmdWavTrim
			//
			this.cmdWavTrim.Location = new System.Drawing.Point(192, 398);
			this.cmdWavTrim.Name = "cmdWavTrim";
			this.cmdWavTrim.Size = new System.Drawing.Size(168, 22);
			this.cmdWavTrim.TabIndex = 22;
			this.cmdWavTrim.Text = "clsWavFile.Trim ausprobieren§§§§";
			this.cmdWavTrim.UseVisualStyleBackColor = true;
			//
			//cmdSumUpWavFiles
			//
			this.cmdSumUpWavFiles.Location = new System.Drawing.Point(16, 416);
			this.cmdSumUpWavFiles.Name = "cmdSumUpWavFiles";
			this.cmdSumUpWavFiles.Size = new System.Drawing.Size(168, 48);
			this.cmdSumUpWavFiles.TabIndex = 23;
			this.cmdSumUpWavFiles.Text = "MediaCollections der geschnittenen Vertonungen zusammenführen§§§§";
			this.cmdSumUpWavFiles.UseVisualStyleBackColor = true;
			//
			//lblSumUpStatus
			//
			this.lblSumUpStatus.Location = new System.Drawing.Point(16, 468);
			this.lblSumUpStatus.Name = "lblSumUpStatus";
			this.lblSumUpStatus.Size = new System.Drawing.Size(168, 21);
			this.lblSumUpStatus.TabIndex = 24;
			//
			//pnlIpa
			//
			this.pnlIpa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlIpa.Controls.Add(this.cboHapiLang);
			this.pnlIpa.Controls.Add(this.Label1);
			this.pnlIpa.Controls.Add(this.txtIpa);
			this.pnlIpa.Controls.Add(this.lblHapi);
			this.pnlIpa.Controls.Add(this.lblIpaUnknown);
			this.pnlIpa.Location = new System.Drawing.Point(452, 422);
			this.pnlIpa.Name = "pnlIpa";
			this.pnlIpa.Size = new System.Drawing.Size(320, 56);
			this.pnlIpa.TabIndex = 25;
			//
			//cmdCutOldWav
			//
			this.cmdCutOldWav.Location = new System.Drawing.Point(16, 216);
			this.cmdCutOldWav.Name = "cmdCutOldWav";
			this.cmdCutOldWav.Size = new System.Drawing.Size(168, 34);
			this.cmdCutOldWav.TabIndex = 26;
			this.cmdCutOldWav.Text = "V2-Vertonungen nachschneiden§§§§";
			this.cmdCutOldWav.UseVisualStyleBackColor = true;
			//
			//lblStatusCutOldWav
			//
			this.lblStatusCutOldWav.Location = new System.Drawing.Point(16, 256);
			this.lblStatusCutOldWav.Name = "lblStatusCutOldWav";
			this.lblStatusCutOldWav.Size = new System.Drawing.Size(168, 32);
			this.lblStatusCutOldWav.TabIndex = 27;
			//
			//txtDelMed
			//
			this.txtDelMed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDelMed.Location = new System.Drawing.Point(609, 103);
			this.txtDelMed.Multiline = true;
			this.txtDelMed.Name = "txtDelMed";
			this.txtDelMed.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDelMed.Size = new System.Drawing.Size(163, 313);
			this.txtDelMed.TabIndex = 30;
			//
			//cmdFindTwins
			//
			this.cmdFindTwins.Location = new System.Drawing.Point(16, 492);
			this.cmdFindTwins.Name = "cmdFindTwins";
			this.cmdFindTwins.Size = new System.Drawing.Size(168, 26);
			this.cmdFindTwins.TabIndex = 31;
			this.cmdFindTwins.Text = "Dubletten suchen§§§§";
			this.cmdFindTwins.UseVisualStyleBackColor = true;
			//
			//cmdCreateRecordingListAll
			//
			this.cmdCreateRecordingListAll.Location = new System.Drawing.Point(16, 336);
			this.cmdCreateRecordingListAll.Name = "cmdCreateRecordingListAll";
			this.cmdCreateRecordingListAll.Size = new System.Drawing.Size(168, 40);
			this.cmdCreateRecordingListAll.TabIndex = 32;
			this.cmdCreateRecordingListAll.Text = "Nachvertonungslisten für alle Sprachen erstellen§§§§";
			this.cmdCreateRecordingListAll.UseVisualStyleBackColor = true;
			//
			//cmdAudioTableStep1Add
			//
			this.cmdAudioTableStep1Add.Location = new System.Drawing.Point(376, 15);
			this.cmdAudioTableStep1Add.Name = "cmdAudioTableStep1Add";
			this.cmdAudioTableStep1Add.Size = new System.Drawing.Size(112, 24);
			this.cmdAudioTableStep1Add.TabIndex = 33;
			this.cmdAudioTableStep1Add.Text = "1. Umbenennen§§§§";
			this.cmdAudioTableStep1Add.UseVisualStyleBackColor = true;
			//
			//lblAudioTableStatus
			//
			this.lblAudioTableStatus.Location = new System.Drawing.Point(376, 66);
			this.lblAudioTableStatus.Name = "lblAudioTableStatus";
			this.lblAudioTableStatus.Size = new System.Drawing.Size(352, 32);
			this.lblAudioTableStatus.TabIndex = 34;
			//
			//cmdIpaSum
			//
			this.cmdIpaSum.Location = new System.Drawing.Point(192, 40);
			this.cmdIpaSum.Name = "cmdIpaSum";
			this.cmdIpaSum.Size = new System.Drawing.Size(168, 36);
			this.cmdIpaSum.TabIndex = 35;
			this.cmdIpaSum.Text = "Alle IPA-Transkriptionen zusammenfassen§§§§";
			this.cmdIpaSum.UseVisualStyleBackColor = true;
			//
			//cmdTextSum
			//
			this.cmdTextSum.Location = new System.Drawing.Point(190, 252);
			this.cmdTextSum.Name = "cmdTextSum";
			this.cmdTextSum.Size = new System.Drawing.Size(168, 26);
			this.cmdTextSum.TabIndex = 36;
			this.cmdTextSum.Text = "Textbestand zusammenstellen";
			this.cmdTextSum.UseVisualStyleBackColor = true;
			//
			//lblTextSumStatus
			//
			this.lblTextSumStatus.Location = new System.Drawing.Point(192, 281);
			this.lblTextSumStatus.Name = "lblTextSumStatus";
			this.lblTextSumStatus.Size = new System.Drawing.Size(168, 16);
			this.lblTextSumStatus.TabIndex = 37;
			//
			//cmdFindMis
			//
			this.cmdFindMis.Location = new System.Drawing.Point(190, 300);
			this.cmdFindMis.Name = "cmdFindMis";
			this.cmdFindMis.Size = new System.Drawing.Size(168, 36);
			this.cmdFindMis.TabIndex = 38;
			this.cmdFindMis.Text = "Fehlerliste: Fundorte und Vertonungen§§§§";
			this.cmdFindMis.UseVisualStyleBackColor = true;
			//
			//lblFindMisStatus
			//
			this.lblFindMisStatus.Location = new System.Drawing.Point(192, 339);
			this.lblFindMisStatus.Name = "lblFindMisStatus";
			this.lblFindMisStatus.Size = new System.Drawing.Size(168, 16);
			this.lblFindMisStatus.TabIndex = 39;
			//
			//cmdDeleteMissingMP3
			//
			this.cmdDeleteMissingMP3.Location = new System.Drawing.Point(192, 426);
			this.cmdDeleteMissingMP3.Name = "cmdDeleteMissingMP3";
			this.cmdDeleteMissingMP3.Size = new System.Drawing.Size(168, 35);
			this.cmdDeleteMissingMP3.TabIndex = 40;
			this.cmdDeleteMissingMP3.Text = "fehlgeschlagene Dateien löschen§§§§";
			this.cmdDeleteMissingMP3.UseVisualStyleBackColor = true;
			//
			//cmdTestLowCompression
			//
			this.cmdTestLowCompression.Location = new System.Drawing.Point(192, 358);
			this.cmdTestLowCompression.Name = "cmdTestLowCompression";
			this.cmdTestLowCompression.Size = new System.Drawing.Size(168, 34);
			this.cmdTestLowCompression.TabIndex = 41;
			this.cmdTestLowCompression.Text = "Niedrigere Kompression testen§§§§";
			this.cmdTestLowCompression.UseVisualStyleBackColor = true;
			//
			//cmdAudioTableStep2Norm
			//
			this.cmdAudioTableStep2Norm.Location = new System.Drawing.Point(488, 15);
			this.cmdAudioTableStep2Norm.Name = "cmdAudioTableStep2Norm";
			this.cmdAudioTableStep2Norm.Size = new System.Drawing.Size(112, 24);
			this.cmdAudioTableStep2Norm.TabIndex = 42;
			this.cmdAudioTableStep2Norm.Text = "2. Normalisieren§§§§";
			this.cmdAudioTableStep2Norm.UseVisualStyleBackColor = true;
			//
			//cmdAudioTableStep3CodeToMP3
			//
			this.cmdAudioTableStep3CodeToMP3.Location = new System.Drawing.Point(600, 15);
			this.cmdAudioTableStep3CodeToMP3.Name = "cmdAudioTableStep3CodeToMP3";
			this.cmdAudioTableStep3CodeToMP3.Size = new System.Drawing.Size(112, 24);
			this.cmdAudioTableStep3CodeToMP3.TabIndex = 43;
			this.cmdAudioTableStep3CodeToMP3.Text = "3. MP3-Codieren§§§§";
			this.cmdAudioTableStep3CodeToMP3.UseVisualStyleBackColor = true;
			//
			//cmdAudioTableStep4Merge
			//
			this.cmdAudioTableStep4Merge.Location = new System.Drawing.Point(376, 39);
			this.cmdAudioTableStep4Merge.Name = "cmdAudioTableStep4Merge";
			this.cmdAudioTableStep4Merge.Size = new System.Drawing.Size(112, 24);
			this.cmdAudioTableStep4Merge.TabIndex = 44;
			this.cmdAudioTableStep4Merge.Text = "4. Zusammenfügen§§§§";
			this.cmdAudioTableStep4Merge.UseVisualStyleBackColor = true;
			//
			//cmdCreateRecordingListByProduct
			//
			this.cmdCreateRecordingListByProduct.Location = new System.Drawing.Point(488, 39);
			this.cmdCreateRecordingListByProduct.Name = "cmdCreateRecordingListByProduct";
			this.cmdCreateRecordingListByProduct.Size = new System.Drawing.Size(112, 24);
			this.cmdCreateRecordingListByProduct.TabIndex = 46;
			this.cmdCreateRecordingListByProduct.Text = "5. Fehlende suchen§§§§";
			this.cmdCreateRecordingListByProduct.UseVisualStyleBackColor = true;
			//
			//cmdAudioTableStep6AddIpa
			//
			this.cmdAudioTableStep6AddIpa.Location = new System.Drawing.Point(600, 39);
			this.cmdAudioTableStep6AddIpa.Name = "cmdAudioTableStep6AddIpa";
			this.cmdAudioTableStep6AddIpa.Size = new System.Drawing.Size(112, 24);
			this.cmdAudioTableStep6AddIpa.TabIndex = 47;
			this.cmdAudioTableStep6AddIpa.Text = "6. IPA hinzufügen§§§§";
			this.cmdAudioTableStep6AddIpa.UseVisualStyleBackColor = true;
			//
			//cmdRtfCollections
			//
			this.cmdRtfCollections.Location = new System.Drawing.Point(192, 12);
			this.cmdRtfCollections.Name = "cmdRtfCollections";
			this.cmdRtfCollections.Size = new System.Drawing.Size(168, 22);
			this.cmdRtfCollections.TabIndex = 48;
			this.cmdRtfCollections.Text = "Rich-Text-Dateien zusammenstellen§§§§";
			this.cmdRtfCollections.UseVisualStyleBackColor = true;
			//
			//wZMediaColl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(784, 530);
			this.Controls.Add(this.cmdRtfCollections);
			this.Controls.Add(this.cmdTestLowCompression);
			this.Controls.Add(this.cmdDeleteMissingMP3);
			this.Controls.Add(this.lblFindMisStatus);
			this.Controls.Add(this.cmdFindMis);
			this.Controls.Add(this.lblTextSumStatus);
			this.Controls.Add(this.cmdTextSum);
			this.Controls.Add(this.cmdIpaSum);
			this.Controls.Add(this.cmdWavTrim);
			this.Controls.Add(this.cmdReadIpaNew);
			this.Controls.Add(this.lblIpaStatus);
			this.Controls.Add(this.cmdMissingIpa);
			this.Controls.Add(this.cmdReadIpa);
			this.Controls.Add(this.cmdAudioTableStep6AddIpa);
			this.Controls.Add(this.cmdCreateRecordingListByProduct);
			this.Controls.Add(this.cmdAudioTableStep4Merge);
			this.Controls.Add(this.cmdAudioTableStep3CodeToMP3);
			this.Controls.Add(this.cmdAudioTableStep2Norm);
			this.Controls.Add(this.lblAudioTableStatus);
			this.Controls.Add(this.cmdAudioTableStep1Add);
			this.Controls.Add(this.cmdCreateRecordingListAll);
			this.Controls.Add(this.cmdFindTwins);
			this.Controls.Add(this.txtDelMed);
			this.Controls.Add(this.lblStatusCutOldWav);
			this.Controls.Add(this.cmdCutOldWav);
			this.Controls.Add(this.pnlIpa);
			this.Controls.Add(this.lblSumUpStatus);
			this.Controls.Add(this.cmdSumUpWavFiles);
			this.Controls.Add(this.cmdPrintRecordingList);
			this.Controls.Add(this.cmdCreateRecordingList);
			this.Controls.Add(this.txtPause);
			this.Controls.Add(this.lblPause);
			this.Controls.Add(this.chkPlayNext);
			this.Controls.Add(this.chkOnlyTwins);
			this.Controls.Add(this.lstMediaColl);
			this.Controls.Add(this.cmdLoadMediaColl);
			this.Controls.Add(this.lblLang);
			this.Controls.Add(this.cboLang);
			this.Controls.Add(this.cmdCreateMediaColl);
			this.Controls.Add(this.cmdCancel);
			this.Name = "wZMediaColl";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlIpa.ResumeLayout(false);
			this.pnlIpa.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// Registered with components, but InitializeComponent assigns it no tooltip texts.
		/// </summary>
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCreateMediaColl;
		private System.Windows.Forms.TextBox txtIpa;
		private System.Windows.Forms.Label lblHapi;
		private System.Windows.Forms.Label lblIpaUnknown;
		private System.Windows.Forms.ComboBox cboHapiLang;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Button cmdReadIpa;
		/// <summary>
		/// DropDownList limits the choice to the five listed languages. Nothing is selected until
		/// the user picks one.
		/// </summary>
		private System.Windows.Forms.ComboBox cboLang;
		private System.Windows.Forms.Label lblLang;
		private System.Windows.Forms.Button cmdLoadMediaColl;
		/// <summary>
		/// IntegralHeight off lets it fill its exact anchored height. Top, Bottom and Left
		/// anchoring makes it grow only vertically with the form.
		/// </summary>
		private System.Windows.Forms.ListBox lstMediaColl;
		private System.Windows.Forms.CheckBox chkOnlyTwins;
		private System.Windows.Forms.CheckBox chkPlayNext;
		/// <summary>
		/// Enabled in the designer, so it ticks at the default 100 ms interval from the moment
		/// InitializeComponent runs.
		/// </summary>
		private System.Windows.Forms.Timer tmrNextFile;
		private System.Windows.Forms.Label lblPause;
		/// <summary>
		/// Its default text "0,3" writes the seconds with a comma as decimal separator, in German
		/// number format.
		/// </summary>
		private System.Windows.Forms.TextBox txtPause;
		private System.Windows.Forms.Button cmdCreateRecordingList;
		private System.Windows.Forms.Button cmdPrintRecordingList;
		private System.Drawing.Printing.PrintDocument pdocList;
		private System.Windows.Forms.Button cmdMissingIpa;
		private System.Windows.Forms.Label lblIpaStatus;
		private System.Windows.Forms.Button cmdReadIpaNew;
		private System.Windows.Forms.Button cmdWavTrim;
		private System.Windows.Forms.Button cmdSumUpWavFiles;
		private System.Windows.Forms.Label lblSumUpStatus;
		/// <summary>
		/// Its five child controls are positioned relative to the panel. Bottom-right anchoring
		/// keeps the whole group at that corner of the form.
		/// </summary>
		private System.Windows.Forms.Panel pnlIpa;
		private System.Windows.Forms.Button cmdCutOldWav;
		private System.Windows.Forms.Label lblStatusCutOldWav;
		/// <summary>
		/// Anchored on all four sides, so it stretches in both directions when the form is resized.
		/// </summary>
		private System.Windows.Forms.TextBox txtDelMed;
		private System.Windows.Forms.Button cmdFindTwins;
		private System.Windows.Forms.Button cmdCreateRecordingListAll;
		private System.Windows.Forms.Button cmdAudioTableStep1Add;
		private System.Windows.Forms.Label lblAudioTableStatus;
		private System.Windows.Forms.Button cmdIpaSum;
		private System.Windows.Forms.Button cmdTextSum;
		private System.Windows.Forms.Label lblTextSumStatus;
		private System.Windows.Forms.Button cmdFindMis;
		private System.Windows.Forms.Label lblFindMisStatus;
		private System.Windows.Forms.Button cmdDeleteMissingMP3;
		private System.Windows.Forms.Button cmdTestLowCompression;
		private System.Windows.Forms.Button cmdAudioTableStep2Norm;
		private System.Windows.Forms.Button cmdAudioTableStep3CodeToMP3;
		private System.Windows.Forms.Button cmdAudioTableStep4Merge;
		private System.Windows.Forms.Button cmdCreateRecordingListByProduct;
		private System.Windows.Forms.Button cmdAudioTableStep6AddIpa;
		private System.Windows.Forms.Button cmdRtfCollections;
	}
}
