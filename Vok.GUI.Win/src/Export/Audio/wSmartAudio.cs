/*
 * Builds the options panel for spoken audio lessons. It has two layouts: one simple page, or five
 * detailed tabs, chosen by mSession.mShow.SmartAudioComplex each time Show runs. Show loads the
 * controls in layers: first the per-window folders and file number, then the stored options in
 * mOpt, then defaults for anything still empty. Most control events funnel into ShowControls,
 * which recomputes visibility, enabled states and the output frame's buttons; mbInitializeDone and
 * mbChangingControls suppress it while controls are half-loaded. Start and ShowPreview copy the
 * controls back out through ToOpt and ToWinOpt, build a fresh executor through ToExec, validate it
 * with FocusTab and ShowErrorNoContentActivated as callbacks, and dispose it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Vok.Core;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.Export.Audio
{
	/// <summary>
	/// Options panel for spoken audio lessons. It copies control state to and from cSmartAudioOpt
	/// and per-window settings, and hands validated options to an executor.
	/// </summary>
	internal class wSmartAudio : UserControl, IwExport
	{
		const nForm meForm = nForm.SmartAudio;
		/// <summary>
		/// Created in the constructor from the session and used by nearly every method here, so it
		/// must exist before any handler does real work.
		/// </summary>
		Vok.Core.Export.Audio.uSmartAudio mU;
		/// <summary>
		/// Read by ShowControls, RefreshFileNameExample and the Size and ClientSize setters, so all
		/// of them behave differently while the constructor is still running.
		/// </summary>
		bool mbInitializeDone;
		cSessionWin mSession;
		Vok.Core.cUI mUI;
		/// <summary>
		/// mwOutputFrame stays null until Show assigns it, which is why every use below checks it
		/// for null first.
		/// </summary>
		cControlsV7Win mControlsV7; IwOutputFrame mwOutputFrame;
		/// <summary>
		/// mShowArgs is assigned in Show. mOpt holds the options loaded by LoadSettings and written
		/// by ToOpt in Start, ShowPreview and SaveSettings.
		/// </summary>
		Vok.Core.Export.Audio.uSmartAudio.cShowArgs mShowArgs; internal Vok.Core.Export.Audio.cSmartAudioOpt mOpt;
		/// <summary>
		/// Numeric wrappers around text boxes, built in the constructor with their allowed ranges;
		/// the code reads and writes the boxes' numbers through them.
		/// </summary>
		Vok.Core.UI.cTxtNum mTxtFileDuration;
		Vok.Core.UI.cTxtNum mTxtFileNum;
		Vok.Core.UI.cTxtNum mTxtBackgroundMusicVolume;
		Vok.Core.UI.cTxtNum mTxtBackgroundTalkVolume;
		Vok.Core.UI.cTxtNum mTxtBackgroundTalkCount;
		/// <summary>
		/// Set to true only inside FromOpt and FromWinOpt, and cleared before their closing
		/// ShowControls call.
		/// </summary>
		bool mbChangingControls;

		System.ComponentModel.IContainer components;
		ToolTip ToolTip1;
		TabControl tabSmartAudio;
		TabPage tpgContent;
		TabPage tpgSys;
		TabPage tpgFormat;
		TabPage tpgFile;
		Label lblMP3;
		Label lblMP3BitRate;
		ComboBox cboMP3BitRate;
		Label lblMP3EncodingType;
		ComboBox cboMP3EncodingType;
		Label lblMP3VBRQualityHigh;
		Label lblMP3VBRQualityLow;
		HScrollBar hscMP3VBRQuality;
		Label lblMP3VBRQuality;
		Label lblMP3AlgorithmQuality;
		Label lblMP3AlgorithmQualityHigh;
		Label lblMP3AlgorithmQualityLow;
		HScrollBar hscMP3AlgorithmQuality;
		Label lblFileNameExample;
		Label lblFileNumInfo;
		TextBox txtFileNum;
		Label lblFileNum;
		Label lblTempBufferSize;
		Label lblFileName;
		Label lblFileDuration;
		TextBox txtFileName;
		TextBox txtFileDuration;
		ComboBox cboFileElement;
		RadioButton optFileDuration;
		RadioButton optOneFile;
		TextBox txtDiryTXT;
		TextBox txtDiryWAV;
		TextBox txtDiryMP3;
		Button cmdDiryTXT;
		Button cmdDiryWAV;
		Button cmdDiryMP3;
		CheckBox chkFormatTXT;
		CheckBox chkFormatWAV;
		CheckBox chkFormatMP3;
		Label lblFormat;
		Label lblRepetition;
		RadioButton optUseSort;
		RadioButton optUseSys;
		Panel pnlSys;
		Label lblLearnSysInfo;
		ComboBox cboLearnSys;
		CheckBox chkRepeatIfNew;
		CheckBox chkRepeatIfLowValue;
		PictureBox picLearnSys;
		Label lblLearnSys;
		ComboBox cboWrdMax;
		CheckBox chkWrd;
		ComboBox cboPhrMax;
		CheckBox chkPhr;
		Panel pnlWrd;
		CheckBox chkSeqWrd_1;
		ComboBox cboSeqWrd_1;
		ComboBox cboSeqWrd_2;
		CheckBox chkSeqWrd_2;
		Panel pnlPhr;
		ComboBox cboSeqPhr_2;
		ComboBox cboSeqPhr_1;
		CheckBox chkSeqPhr_2;
		CheckBox chkSeqPhr_1;
		Label lblTitle;
		CheckBox chkPhrFirst;
		CheckBox chkWrdForm;
		CheckBox chkPhrAfterWrd;
		Label lblSeqInfo;
		Button cmdEditSeqWrd_1;
		Button cmdEditSeqPhr_2;
		Button cmdEditSeqPhr_1;
		Button cmdEditSeqWrd_2;
		Panel pnlSort;
		Label lblSortInfo;
		Panel pnlMP3;
		Label lblFileElementInfo;
		Label lblSplitToFiles;
		CheckBox chkWavStereo;
		CheckBox chkAddGenus;
		TabPage tpgSimple;
		Label Label1;
		ComboBox cboSimpleDirec;
		Label lblContentInfo;
		Label lblDirecTitle;
		CheckBox chkSimpleUseSys;
		ComboBox cboSimpleContBlock;
		CheckBox chkSimpleFormatTXT;
		CheckBox chkSimpleFormatWAV;
		CheckBox chkSimpleFormatMP3;
		Label lblSimpleFormat;
		Button cmdSimpleOpenFolder;
		Label lblInfo;
		Label lblSimpleRepeat;
		CheckBox chkComment;
		CheckBox chkIncludeIfHalfMissing;
		TabPage tpgSettings;
		Label lblTextPartTitle;
		Panel pnlBackgroundSound;
		Label lblBackgroundTalkVolumeUnit;
		TextBox txtBackgroundTalkVolume;
		CheckBox chkBackgroundTalk;
		Label lblBackgroundMusicVolumeUnit;
		TextBox txtBackgroundMusicVolume;
		CheckBox chkBackgroundMusic;
		Label lblBackgroundTitle;
		ComboBox cboBackgroundTalkLangs;
		Label lblBackgroundTalkLangs;
		TextBox txtBackgroundTalkCount;
		Label lblBackgroundTalkCount;
		Label lblBackgroundInfo;
		CheckBox chkMixAbf;
		CheckBox chkSpell;
		ComboBox cboSpell;
		CheckBox chkFormatLRC;
		TextBox txtDiryLRC;
		Button cmdDiryLRC;
		CheckBox chkSimpleFormatLRC;
		CheckBox chkPlayGrammarInfos;

		internal wSmartAudio(cSessionWin vSession)
		{
			double mrFileDuration_Minimum;
			// mSession must be set before InitializeComponent. The designer code assigns Size
			// through the Size property hidden below, and that setter uses mSession.
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new Vok.Core.Export.Audio.uSmartAudio(mSession);

			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);

			// Internal tools levels may set much shorter file lengths (0.01 instead of 0.5
			// minutes), which allows quick test runs.
			mrFileDuration_Minimum = (gM.mAccess.ToolsLevel >= Vok.Core.Access.cAccessConstructor.nToolsLevel.LowLevel ? 0.01 : 0.5);

			// The allowed file length runs from the minimum chosen above up to 1000.
			mTxtFileDuration = new cTxtNumWin(txtFileDuration, true, true, true, mrFileDuration_Minimum, 1000d, 0.1, 1d, 5d, false, "", "", false, -1, false);
			// The starting file number may range from 0 to 1,000,000,000.
			mTxtFileNum = new cTxtNumWin(txtFileNum, true, true, true, 0, 1000000000, 1, 10, 1, false, "", "");
			// Background music volume is limited to 0 to 50, matching the percentage label shown
			// next to the box.
			mTxtBackgroundMusicVolume = new cTxtNumWin(txtBackgroundMusicVolume, true, true, true, 0, 50, 1, 10, 20, false, "", "");
			// Background talk volume has the same 0 to 50 range as the music volume.
			mTxtBackgroundTalkVolume = new cTxtNumWin(txtBackgroundTalkVolume, true, true, true, 0, 50, 1, 10, 20, false, "", "");
			// Between 1 and 10 simultaneous background talks are allowed.
			mTxtBackgroundTalkCount = new cTxtNumWin(txtBackgroundTalkCount, true, true, true, 1, 10, 1, 2, 3, false, "", "");

			// The three items follow the order that ToOpt and FromOpt expect: words only,
			// sentences only, then both.
			gF.CboFill(cboSimpleContBlock, mUI.Res(8391, "V+n{{keywords}}#Sätze#V+n{{keywords}} + Sätze"), 0);
			// Eleven entries. Index 0 means no limit, and index n from 1 to 10 means at most n
			// keywords per entry. The index itself is saved as miWrdMax, so this item order is
			// part of stored settings.
			gF.CboFill(cboWrdMax, mUI.Res(3087, "Alle Stichwörter eines Eintrags vorsprechen#Pro Eintrag maximal 1 Stichwort vorsprechen#Pro Eintrag maximal 2 Stichwörter vorsprechen#Pro Eintrag maximal 3 Stichwörter vorsprechen#Pro Eintrag maximal 4 Stichwörter vorsprechen#Pro Eintrag maximal 5 Stichwörter vorsprechen#Pro Eintrag maximal 6 Stichwörter vorsprechen#Pro Eintrag maximal 7 Stichwörter vorsprechen#Pro Eintrag maximal 8 Stichwörter vorsprechen#Pro Eintrag maximal 9 Stichwörter vorsprechen#Pro Eintrag maximal 10 Stichwörter vorsprechen"), 0);
			// Same layout as the keyword combo. The index is saved as miPhrMax, and ShowControls
			// uses index 0 to hide chkPhrFirst.
			gF.CboFill(cboPhrMax, mUI.Res(3088, "Alle Sätze eines Eintrags vorsprechen#Pro Eintrag maximal 1 Satz vorsprechen#Pro Eintrag maximal 2 Sätze vorsprechen#Pro Eintrag maximal 3 Sätze vorsprechen#Pro Eintrag maximal 4 Sätze vorsprechen#Pro Eintrag maximal 5 Sätze vorsprechen#Pro Eintrag maximal 6 Sätze vorsprechen#Pro Eintrag maximal 7 Sätze vorsprechen#Pro Eintrag maximal 8 Sätze vorsprechen#Pro Eintrag maximal 9 Sätze vorsprechen#Pro Eintrag maximal 10 Sätze vorsprechen"), 0);
			// Two choices. The selected index is saved directly as miSpell.
			gF.CboFill(cboSpell, mUI.Res(9927, "Nur verwechselbare Buchstaben#Alle Buchstaben"), 0);
			// This flag stays false until mU.New2 has run, apart from what cMonoProblemWin
			// reports. ShowControls and RefreshFileNameExample check it, so events raised while
			// combos are filled below do not reach mU before it is set up.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mControlsV7 = new cControlsV7Win(this, null);

			cUIWin.Res(mSession, this, this.ToolTip1, nForm.SmartAudio);
			mSession.W.ResolveColors(this, nForm.SmartAudio);
			if (gM.Skin.V7)
			{
				BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;
			}
			// Item order matters. ShowControls treats index 0 as the variable-bit-rate case, and
			// the index is saved as miMP3EncodingType.
			gF.CboFill(cboMP3EncodingType, mUI.Res(3089, "Variable Bit Rate (empfohlen)#Average Bit Rate#Constant Bit Rate"), 0);
			// Index 2 is the preselected bit rate.
			gF.CboFill(cboMP3BitRate, mUI.Res(3090, "32 kBit / Sekunde#64 kBit / Sekunde#96 kBit / Sekunde (empfohlen)#112 kBit / Sekunde#128 kBit / Sekunde#144 kBit / Sekunde#160 kBit / Sekunde#192 kBit / Sekunde#224 kBit / Sekunde#256 kBit / Sekunde#320 kBit / Sekunde"), 2);

			// Three resource texts joined by single spaces into one hint.
			lblFileNumInfo.Text = (mUI.Res(3091, "Hinweis: Einige MP3-Player sortieren Dateien nur anhand der ersten 8 Zeichen des Dateinamens.") + (" " + (mUI.Res(3092, "Beginnen Sie den Dateinamen ggf. mit dem Platzhalter <fortlaufende Nummer>, damit die Dateien später in der richtigen Reihenfolge abgespielt werden!") + (" " + mUI.Res(3093, "Die fortlaufende Nummer wird automatisch erhöht.")))));
			lblSortInfo.Text = mUI.Res(3094, "Klicken Sie am rechten Bildrand auf 'Sortierung ändern', um die Reihenfolge festzulegen, in der die ausgewählten V+einträge vorgesprochen werden.");
			lblFileElementInfo.Text = (mUI.Res(3095, "Damit Sie nicht jede Ausgabedatei einzeln benennen müssen, können Sie ein Schema eingeben, nach dem die Dateinamen erstellt werden, d.h. eine beliebige Kombination aus Text und Platzhaltern.") + (" " + mUI.Res(3096, "Der+V+trainer löst die Platzhalter automatisch auf:")));
			lblLearnSysInfo.Text = mUI.Res(3097, "Hinweis: Das Lernsystem sorgt dafür, dass die V+einträge - ähnlich wie beim Trainingstyp Superlearning - innerhalb einer Lektion mehrfach vorgesprochen und dadurch besser behalten werden.");
			lblBackgroundInfo.Text = mUI.Res(9324, "Hinweis: Das Aktivieren von Hintergrundgesprächen ermöglicht Ihnen, Hörverstehen unter erschwerten Bedingungen zu trainieren. Konzentrieren Sie sich dabei auf eine(n) Sprecher(in), während im Hintergrund das Gespräch weiterer Personen simuliert wird.");
			cboFileElement.Items.Clear();
			// The placeholder list comes from mU. cboFileElement_SelectedIndexChanged compares
			// each chosen item against mU's separator and header entries.
			cboFileElement.Items.AddRange(mU.FileElementList);
			gF.SetCbo(cboFileElement, 0);
			// When the learning system selection changes, SelectionChanged is called back so mU
			// can update the graph for the current selection size.
			Vok.Core.Training.Sys.cSystemsSelUI SelectSystem = new Vok.GUI.Win.Training.Sys.cSystemsSelWin(cboLearnSys, true, new Vok.Core.Training.Sys.cSystemsSelUI.SelectedIndexChanged(SelectionChanged));
			Vok.GUI.Win.Training.Sys.cGraphWinBase FormatGraph = Vok.GUI.Win.UI.cSkinWin.CreateGraph(picLearnSys, ToolTip1, mSession.mColors.Col(Vok.Core.UI.cColors.nType.TrainPicSys), veContentAlignX: Vok.GUI.Win.Training.Sys.cGraphWinBase.nContentAlignX.Center);
			// The same EditSeqSystem object goes to mOpt here and to mU.New2 below, so both work
			// with one set of sequence combos. ToExec, by contrast, builds its options with no
			// sequence system.
			Vok.Core.Export.Audio.cSmartAudioSeqSystemUI EditSeqSystem = new cSmartAudioSeqSystemWin(cboSeqWrd_1, null, cboSeqWrd_2, null, cboSeqPhr_1, null, cboSeqPhr_2, null);
			mOpt = new Vok.Core.Export.Audio.cSmartAudioOpt(EditSeqSystem);

			mU.New2(SelectSystem, FormatGraph, EditSeqSystem);

			// Set only after mU.New2, so ShowControls and the file name example can run from here
			// on.
			mbInitializeDone = true;
		}

		/// <summary>
		/// Runs on every Show, because the language captions come from the show arguments and can
		/// differ between calls. Clearing the combos drops their previous selections.
		/// </summary>
		private void InitCbos(string vsLang1Capt, string vsLang2Capt)

		{
			lblSeqInfo.Text = gV.Tx(mUI.Res(3106, "Hinweis: Aktivieren Sie Abfolge 1, wenn die V+einträge in der Trainingsrichtung '~1 -> ~2' vorgesprochen werden sollen (oder nur in ~1) - bzw. Abfolge 2 für die Trainingsrichtung '~2 -> ~1' (oder nur ~2). Wenn Sie Abfolge 1 und 2 aktivieren, werden beide Trainingsrichtungen gemischt."), vsLang1Capt, vsLang2Capt);
			cboSimpleDirec.Items.Clear();
			// Index 0 is the first-to-second direction. ToOpt maps it to sequence 1 for both words
			// and sentences.
			cboSimpleDirec.Items.Add(gV.Tx(cUI.NoRes("~1 --> ~2"), vsLang1Capt, vsLang2Capt));
			cboSimpleDirec.Items.Add(gV.Tx(cUI.NoRes("~2 --> ~1"), vsLang1Capt, vsLang2Capt));
			gF.SetCbo(cboSimpleDirec, 0);


			// Item order must match nBackgroundTalkLangs, because the selected index is cast
			// straight to that enum in ToOpt and back in FromOpt.
			cboBackgroundTalkLangs.Items.Clear();
			// The first two items share one text pattern but insert different captions, giving one
			// entry for each language.
			cboBackgroundTalkLangs.Items.Add(gV.Tx(mUI.Res(9325, "Nur ~1"), vsLang1Capt));
			cboBackgroundTalkLangs.Items.Add(gV.Tx(mUI.Res(9326, "Nur ~1"), vsLang2Capt));
			cboBackgroundTalkLangs.Items.Add(gV.Tx(mUI.Res(9327, "~1 und ~2"), vsLang1Capt, vsLang2Capt));
			cboBackgroundTalkLangs.Items.Add(mUI.Res(9328, "International (alle verfügbaren Sprachen)"));
			// Index 2 selects both languages by default.
			gF.SetCbo(cboBackgroundTalkLangs, 2);
		}

		internal void Show(IwOutputFrame vwOutputFrame, Vok.Core.Export.Audio.uSmartAudio.cShowArgs vArgs)

		{
			// Stored before anything else, because ShowControls and SelectionChanged read the
			// frame during the rest of Show.
			mwOutputFrame = vwOutputFrame;
			mShowArgs = vArgs;
			// The file list calls back into LoadSettings and SaveSettings to read and write named
			// option sets.
			vArgs.mFileList.Initialize(mSession, Vok.Core.Settings.cFileList.nType.ExportAudio, LoadSettings, SaveSettings);
			mU.PrepareShow(vArgs);
			mU.InitOptions(mOpt);
			// Both tab sets exist in the designer. Only the pages of the current mode are kept in
			// the tab control.
			if (mSession.mShow.SmartAudioComplex)
			{
				tabSmartAudio.TabPages.Clear();
				tabSmartAudio.TabPages.Add(tpgContent);
				tabSmartAudio.TabPages.Add(tpgSettings);
				tabSmartAudio.TabPages.Add(tpgSys);
				tabSmartAudio.TabPages.Add(tpgFormat);
				tabSmartAudio.TabPages.Add(tpgFile);
			}
			else
			{
				tabSmartAudio.TabPages.Clear();
				tabSmartAudio.TabPages.Add(tpgSimple);
			}
			// InitCbos must run before FromOpt, because FromOpt selects indices in cboSimpleDirec
			// and cboBackgroundTalkLangs, which are empty until InitCbos fills them.
			InitCbos(vArgs.Lang1Caption, vArgs.Lang2Caption);
			// Folder boxes are filled in three layers. Per-window folders come first, FromOpt then
			// overwrites them with any non-empty folders from the options, and the defaults below
			// fill whatever is still empty.
			FromWinOpt(mSession.mWinOpt.mSmartAudio);
			FromOpt(mOpt);
			
			// The default folder is fetched once and used for each of the four format folders left
			// empty.
			string sDiry_DefaultValue = mU.DefaultDiry;
			// Setting the text raises txtFileName_TextChanged, which rebuilds the file name
			// example.
			if (string.IsNullOrEmpty(txtFileName.Text))
			{
				txtFileName.Text = mU.DefaultFileName;
			}
			if (string.IsNullOrEmpty(txtDiryMP3.Text))
			{
				txtDiryMP3.Text = sDiry_DefaultValue;
			}
			if (string.IsNullOrEmpty(txtDiryWAV.Text))
			{
				txtDiryWAV.Text = sDiry_DefaultValue;
			}
			if (string.IsNullOrEmpty(txtDiryTXT.Text))
			{
				txtDiryTXT.Text = sDiry_DefaultValue;
			}
			if (string.IsNullOrEmpty(txtDiryLRC.Text))
			{
				txtDiryLRC.Text = sDiry_DefaultValue;
			}
			// Called again after the defaults are filled. The example and the temporary size text
			// then reflect the final folder, name and duration values.
			ShowControls();
			if (mSession.mShow.SmartAudioComplex)
			{
				// Complex mode opens on the content page on every Show, whatever page was last
				// selected.
				gF.SetTab(tabSmartAudio, tpgContent);
			}

			// Brings the sequence combos in front of overlapping controls on the content page.
			cMonoProblemWin.CTR_ExtraBringToFront(cboSeqWrd_1);
			cMonoProblemWin.CTR_ExtraBringToFront(cboSeqWrd_2);
			cMonoProblemWin.CTR_ExtraBringToFront(cboSeqPhr_1);
			cMonoProblemWin.CTR_ExtraBringToFront(cboSeqPhr_2);

			// This comes last, after every control holds its final value.
			mSession.W.ShowExportForm(nForm.SmartAudio, this, mU, this);
		}
		public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// The auto-scale mode is adjusted before the size is applied. This member hides
				// Control.Size, so it runs only when called through this type.
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.SmartAudio);
				// Runs only after the auto-scale adjustment above has seen the new size.
				base.Size = value;
			}
		}
		public Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				// Same rule as Size, applied to the client area.
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.SmartAudio);
				base.ClientSize = value;
			}
		}
		public void FormShown()
		{
			
			// The shared form-shown handling runs before the cursor is reset and mU gets its own
			// FormShown2 call.
			cFormsWin.FormShown(this, nForm.SmartAudio);

			gM.OS.CursorSetDefault();
			mU.FormShown2();
			mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.SmartAudio);
		}
		/// <summary>
		/// Wired to this control's KeyPress in InitializeComponent. The output frame receives the
		/// event with false as its second argument.
		/// </summary>
		internal void Form_KeyPress(object sender, KeyPressEventArgs e)

		{
			// Key presses are forwarded only while the control sits in an output frame.
			if (mwOutputFrame != null)
			{
				mwOutputFrame.GenKeyPress(e, false);
			}
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, nForm.SmartAudio);
		}

		/// <summary>
		/// This is the one place that derives visibility, enabled states, the bit rate label, the
		/// temporary size text and the output buttons from the current control values. Handlers can
		/// therefore call it after any change without keeping state of their own.
		/// </summary>
		private void ShowControls()
		
		{
			bool bx;
			// mbChangingControls is set while FromOpt and FromWinOpt write many controls at once.
			// Each CheckedChanged would otherwise rebuild the layout from a half-loaded state, so
			// the layout is rebuilt once at their end instead.
			if (! mbInitializeDone || mbChangingControls)
			{
				return;
			}
			if (mU == null || ! mU.HasAct)
			{
				return;
			}
			pnlWrd.Visible = chkWrd.Checked;
			pnlPhr.Visible = chkPhr.Checked;
			cboWrdMax.Visible = chkWrd.Checked;
			cboPhrMax.Visible = chkPhr.Checked;
			// Index 0 means all sentences. Only a limit (index 1 to 10 = at most that many) makes
			// "first sentences" meaningful.
			chkPhrFirst.Visible = (cboPhrMax.SelectedIndex > 0);
			cboSeqWrd_1.Visible = chkSeqWrd_1.Checked;
			cboSeqWrd_2.Visible = chkSeqWrd_2.Checked;
			cboSeqPhr_1.Visible = chkSeqPhr_1.Checked;
			cboSeqPhr_2.Visible = chkSeqPhr_2.Checked;
			cmdEditSeqWrd_1.Visible = chkSeqWrd_1.Checked;
			cmdEditSeqWrd_2.Visible = chkSeqWrd_2.Checked;
			cmdEditSeqPhr_1.Visible = chkSeqPhr_1.Checked;
			cmdEditSeqPhr_2.Visible = chkSeqPhr_2.Checked;
			chkPhrAfterWrd.Visible = chkWrd.Checked && chkPhr.Checked;
			chkWrdForm.Visible = chkWrd.Checked;
			// Exactly one of the grammar checkbox and the genus checkbox can show. When grammar
			// infos are available, the genus option is hidden whatever mU reports.
			if (Vok.Core.gM.mAccess.GrammarInfos)
			{
				chkPlayGrammarInfos.Visible = true;
				chkAddGenus.Visible = false;
			}
			else
			{
				chkAddGenus.Visible = mU.IsAddGenusVisible;
				chkPlayGrammarInfos.Visible = false;
			}
			// The spell checkbox and its combo are shown or hidden together.
			bx = mU.IsSpellVisible;
			chkSpell.Visible = bx;
			cboSpell.Visible = bx;

			// The three background flags decide whether the panel and its two checkboxes exist for
			// this user at all, before any checkbox state is looked at.
			Vok.Core.Access.cShow oShow = mSession.mShow;
			pnlBackgroundSound.Visible = oShow.SmartAudio_Background;
			chkBackgroundMusic.Visible = oShow.SmartAudio_BackgroundMusic;
			chkBackgroundTalk.Visible = oShow.SmartAudio_BackgroundTalk;

			// The volume box and its unit label need both the feature flag and the checkbox. A
			// checked box alone is not enough when the feature is hidden.
			bx = mSession.mShow.SmartAudio_BackgroundMusic && chkBackgroundMusic.Checked;
			txtBackgroundMusicVolume.Visible = bx;
			lblBackgroundMusicVolumeUnit.Visible = bx;

			// All talk detail controls, including the count, languages and hint, share this one
			// condition.
			bx = mSession.mShow.SmartAudio_BackgroundTalk && chkBackgroundTalk.Checked;
			txtBackgroundTalkVolume.Visible = bx;
			lblBackgroundTalkVolumeUnit.Visible = bx;
			lblBackgroundTalkCount.Visible = bx;
			txtBackgroundTalkCount.Visible = bx;
			lblBackgroundTalkLangs.Visible = bx;
			cboBackgroundTalkLangs.Visible = bx;
			lblBackgroundInfo.Visible = bx;


			// The sort hint is hidden when entries are drawn in random order, since the sort order
			// then has no effect.
			pnlSort.Visible = optUseSort.Checked && ! chkMixAbf.Checked;
			pnlSys.Visible = optUseSys.Checked;
			// Each format's folder box and change button are enabled only while that format is
			// checked. The stereo option follows the WAV checkbox.
			pnlMP3.Visible = chkFormatMP3.Checked;
			txtDiryMP3.Enabled = chkFormatMP3.Checked;
			cmdDiryMP3.Enabled = chkFormatMP3.Checked;
			txtDiryWAV.Enabled = chkFormatWAV.Checked;
			cmdDiryWAV.Enabled = chkFormatWAV.Checked;
			chkWavStereo.Enabled = chkFormatWAV.Checked;
			txtDiryTXT.Enabled = chkFormatTXT.Checked;
			cmdDiryTXT.Enabled = chkFormatTXT.Checked;
			txtDiryLRC.Enabled = chkFormatLRC.Checked;
			cmdDiryLRC.Enabled = chkFormatLRC.Checked;
			// The duration box is editable only when files are split by length.
			txtFileDuration.Enabled = optFileDuration.Checked;
			// The temporary disk space shown depends on stereo, on splitting, and on the maximum
			// length of each file.
			lblTempBufferSize.Text = mU.TempBufferSizeInfo(chkWavStereo.Checked, optFileDuration.Checked, mTxtFileDuration.SngValue);
			// Index 0 is variable bit rate. Only then do the VBR quality controls apply, and the
			// bit rate becomes a minimum.
			bx = cboMP3EncodingType.SelectedIndex == 0;
			lblMP3VBRQuality.Visible = bx;
			hscMP3VBRQuality.Visible = bx;
			lblMP3VBRQualityLow.Visible = bx;
			lblMP3VBRQualityHigh.Visible = bx;
			lblMP3BitRate.Text = bx ? mUI.Res(3109, "Minimale Bitrate:") : mUI.Res(3110, "Bitrate:");

			// The output frame's buttons are enabled only if at least one of MP3, WAV or TXT is
			// checked on the tab set in use.
			bool by;
			if (oShow.SmartAudioComplex)
			{
				by = chkFormatMP3.Checked || chkFormatWAV.Checked || chkFormatTXT.Checked;
			}
			else
			{
				by = chkSimpleFormatMP3.Checked || chkSimpleFormatWAV.Checked || chkSimpleFormatTXT.Checked;
			}
			if (mwOutputFrame != null)
			{
				mwOutputFrame.ShowButtons(nForm.SmartAudio, by);
			}
			// The example depends on which formats are checked, so it is rebuilt on every layout
			// pass.
			RefreshFileNameExample();
		}
		/// <summary>
		/// Shared handler for optUseSort, optUseSys, optOneFile and optFileDuration, as wired in
		/// InitializeComponent.
		/// </summary>
		private void optMISC_CheckedChanged(object sender, System.EventArgs e)

		{
			ShowControls();
		}
		/// <summary>
		/// Shared handler for most checkboxes. chkMixAbf reaches it through CheckStateChanged
		/// rather than CheckedChanged.
		/// </summary>
		private void chkMISC_CheckedChanged(object sender, System.EventArgs e)

		{
			ShowControls();
		}
		private void cboMP3EncodingType_SelectedIndexChanged(object sender, System.EventArgs e)

		{
			ShowControls();
		}
		
		/// <summary>
		/// All drawing of the learning system graph is handed to mU with the paint event's
		/// Graphics.
		/// </summary>
		private void picLearnSys_Paint(object sender, System.Windows.Forms.PaintEventArgs e)

		{
			mU.PicLearnSys_Paint(e.Graphics);
		}
		private void cboFileElement_SelectedIndexChanged(object sender, System.EventArgs e)

		{
			int liStart;
			string sFileElement;
			// Inserts the chosen placeholder at the caret, replacing any selected text. Separator
			// and header entries insert nothing.
			if (cboFileElement.SelectedIndex < 0)
			{
				return;
			}
			// The selected item is read as a string, so comparisons with mU's separator and header
			// entries are plain string equality.
			sFileElement = gV.ObjStr(cboFileElement.SelectedItem);
			if (sFileElement !=mU.msFILE_NAME_TAG_SEP && sFileElement != mU.msFILE_NAME_TAG_HEADER)
			{
				// New caret position after the insert. Example: the caret is at 4 and a
				// 3-character placeholder is inserted, so the caret ends at 7.
				liStart = txtFileName.SelectionStart + sFileElement.Length;
				// Keeps the text left of the caret, inserts the element, then keeps the text after
				// the selection. Example: "abcdef" with the caret at 2, 2 characters selected and
				// element "XY" gives "ab" + "XY" + "ef" = "abXYef", with the caret ending at 4.
				txtFileName.Text = gV.SecureLeft(txtFileName.Text, txtFileName.SelectionStart) +sFileElement +
				txtFileName.Text.Substring(txtFileName.SelectionStart + txtFileName.SelectionLength);
				// Assigning Text moves the caret, so the position computed before the edit is
				// restored afterwards.
				txtFileName.SelectionStart = liStart;
				txtFileName.SelectionLength = 0;
				gF.SecureSetFocus(txtFileName);
			}
			// Resets the combo so the same placeholder can be chosen again. If the index actually
			// changes, this raises the handler once more for item 0.
			cboFileElement.SelectedIndex = 0;
		}
		/// <summary>
		/// The folder boxes are ReadOnly in the designer, so these buttons are the only way to
		/// change a folder. Whatever mU.ChangeDiry returns for the current folder replaces the box
		/// text.
		/// </summary>
		private void cmdDiryMP3_Click(object sender, System.EventArgs e)

		{
			txtDiryMP3.Text = mU.ChangeDiry(txtDiryMP3.Text);
		}
		private void cmdDiryWAV_Click(object sender, System.EventArgs e)

		{
			txtDiryWAV.Text = mU.ChangeDiry(txtDiryWAV.Text);

		}
		private void cmdDiryTXT_Click(object sender, System.EventArgs e)

		{
			txtDiryTXT.Text = mU.ChangeDiry(txtDiryTXT.Text);
		}

		private void cmdDiryLRC_Click(object sender, System.EventArgs e)

		{
			txtDiryLRC.Text = mU.ChangeDiry(txtDiryLRC.Text);
		}
		private void hscMP3VBRQuality_ValueChanged(object sender, System.EventArgs e)

		{
		}
		/// <summary>
		/// The example uses the name pattern and the starting number, so both text boxes refresh
		/// it.
		/// </summary>
		private void txtFileName_TextChanged(object sender, System.EventArgs e)

		{
			RefreshFileNameExample();
		}
		private void txtFileNum_TextChanged(object sender, System.EventArgs e)

		{
			RefreshFileNameExample();
		}
		/// <summary>
		/// Returns without changing the label until mbInitializeDone is set. Text changes during
		/// construction therefore do not call into mU.
		/// </summary>
		private void RefreshFileNameExample()

		{
			if (mbInitializeDone)
			{
				// Passes the pattern as typed, the start number and all four format flags, so the
				// example reflects every input that shapes a file name.
				lblFileNameExample.Text = mU.FileNameExample(txtFileName.Text, mTxtFileNum.IntValue, chkFormatMP3.Checked, chkFormatWAV.Checked, chkFormatTXT.Checked, chkFormatLRC.Checked);
			}
		}
		/// <summary>
		/// Each of the four edit buttons maps to one nType value: word or sentence, sequence 1 or
		/// 2.
		/// </summary>
		private void cmdEditSeqWrd_1_Click(object sender, System.EventArgs e)
		{
			CmdEditSeq(Vok.Core.Export.Audio.cSmartAudioSeqs.nType.Wrd1);
		}
		
		private void cmdEditSeqWrd_2_Click(object sender, System.EventArgs e)
		{
			CmdEditSeq(Vok.Core.Export.Audio.cSmartAudioSeqs.nType.Wrd2);
		}

		private void cmdEditSeqPhr_1_Click(object sender, System.EventArgs e)
		{
			CmdEditSeq(Vok.Core.Export.Audio.cSmartAudioSeqs.nType.Phr1);
		}

		private void cmdEditSeqPhr_2_Click(object sender, System.EventArgs e)
		{
			CmdEditSeq(Vok.Core.Export.Audio.cSmartAudioSeqs.nType.Phr2);
		}
		/// <summary>
		/// Opens the sequence editor window with the arguments mU builds for the chosen sequence
		/// type.
		/// </summary>
		private void CmdEditSeq(Vok.Core.Export.Audio.cSmartAudioSeqs.nType veType)

		{
			mSession.W.WSmartAudioSeq.Show(mU.WSmartAudioSeqShowArgs(veType));
		}
		/// <summary>
		/// The temporary size text depends on the duration, so a full layout pass runs on each
		/// keystroke.
		/// </summary>
		private void txtFileDuration_TextChanged(object sender, System.EventArgs e)
		{
			ShowControls();
		}
		private void chkPhrAfterWrd_CheckedChanged(object sender, System.EventArgs e)

		{
		}
		private void cmdSimpleOpenFolder_Click(object sender, System.EventArgs e)

		{
			// A short-lived executor is built only to open the output folders, and it is disposed
			// right after.
			Vok.Core.Export.Audio.cSmartAudio exec = ToExec();
			exec.OpenFolders();
			exec.Dispose();
		}
		private void FromOpt(Vok.Core.Export.Audio.cSmartAudioOpt vOpt)

		{
			// Every checkbox assignment below would otherwise raise ShowControls.
			mbChangingControls = true;
			// This is the reverse of the simple-mode mapping in ToOpt. Words and sentences map to
			// 2, words only to 0, and anything else to 1, including neither.
			if (vOpt.mbWrd && vOpt.mbPhr)
			{
				gF.SetCbo(cboSimpleContBlock, 2);
			}
			else if (vOpt.mbWrd)
			{
				gF.SetCbo(cboSimpleContBlock, 0);
			}
			else
			{
				gF.SetCbo(cboSimpleContBlock, 1);
			}
			// Direction is read from mbSeqWrd_1 alone. In simple mode ToOpt always keeps the word
			// and sentence flags equal.
			gF.SetCbo(cboSimpleDirec, (vOpt.mbSeqWrd_1 ? 0 : 1));
			chkSimpleFormatMP3.Checked = vOpt.mbFormatMP3;
			chkSimpleFormatWAV.Checked = vOpt.mbFormatWAV;
			chkSimpleFormatTXT.Checked = vOpt.mbFormatTXT;
			chkSimpleFormatLRC.Checked = vOpt.mbFormatLRC;
			// The reverse of ToOpt's simple-mode rule. A checked repeat box means mbUseSort is
			// false.
			chkSimpleUseSys.Checked = ! vOpt.mbUseSort;
			chkWrd.Checked = vOpt.mbWrd;
			chkPhr.Checked = vOpt.mbPhr;
			// Both the simple combos above and these complex checkboxes are loaded from the same
			// flags, so switching modes later shows consistent values.
			chkSeqWrd_1.Checked = vOpt.mbSeqWrd_1;
			chkSeqWrd_2.Checked = vOpt.mbSeqWrd_2;
			chkSeqPhr_1.Checked = vOpt.mbSeqPhr_1;
			chkSeqPhr_2.Checked = vOpt.mbSeqPhr_2;
			chkPhrFirst.Checked = vOpt.mbPhrFirst;
			chkPhrAfterWrd.Checked = vOpt.mbPhrAfterWrd;
			chkWrdForm.Checked = vOpt.mbWrdForm;
			chkComment.Checked = vOpt.mbComment;
			chkAddGenus.Checked = vOpt.mbAddGenus;
			chkPlayGrammarInfos.Checked = vOpt.mbPlayGrammarInfos;
			chkIncludeIfHalfMissing.Checked = vOpt.mbIncludeIfHalfMissing;
			gF.SetCbo(cboWrdMax, vOpt.miWrdMax);
			gF.SetCbo(cboPhrMax, vOpt.miPhrMax);
			// A negative index means no sequence was stored, so the combo keeps its current
			// selection.
			if (vOpt.miSeqWrd_1 >= 0)
			{
				gF.SetCbo(cboSeqWrd_1, vOpt.miSeqWrd_1);
			}
			if (vOpt.miSeqWrd_2 >= 0)
			{
				gF.SetCbo(cboSeqWrd_2, vOpt.miSeqWrd_2);
			}
			if (vOpt.miSeqPhr_1 >= 0)
			{
				gF.SetCbo(cboSeqPhr_1, vOpt.miSeqPhr_1);
			}
			if (vOpt.miSeqPhr_2 >= 0)
			{
				gF.SetCbo(cboSeqPhr_2, vOpt.miSeqPhr_2);
			}
			// The simple and the complex format checkboxes both get the same flags, so each mode
			// shows the stored formats.
			chkFormatMP3.Checked = vOpt.mbFormatMP3;
			chkFormatWAV.Checked = vOpt.mbFormatWAV;
			chkFormatTXT.Checked = vOpt.mbFormatTXT;
			chkFormatLRC.Checked = vOpt.mbFormatLRC;
			// An empty stored folder leaves the folder already in the box, which is the per-window
			// value loaded by FromWinOpt in Show.
			if (gV.StrHasContent(vOpt.msDiryMP3))
			{
				txtDiryMP3.Text = vOpt.msDiryMP3;
			}
			if (gV.StrHasContent(vOpt.msDiryWAV))
			{
				txtDiryWAV.Text = vOpt.msDiryWAV;
			}
			if (gV.StrHasContent(vOpt.msDiryTXT))
			{
				txtDiryTXT.Text = vOpt.msDiryTXT;
			}
			if (gV.StrHasContent(vOpt.msDiryLRC))
			{
				txtDiryLRC.Text = vOpt.msDiryLRC;
			}
			chkWavStereo.Checked = vOpt.mbWavStereo;
			// Both radio buttons of each pair are set explicitly, so the pair stays consistent
			// whatever its earlier state was.
			optUseSort.Checked = vOpt.mbUseSort;
			optUseSys.Checked = ! vOpt.mbUseSort;
			chkMixAbf.Checked = vOpt.mbMixAbf;
			chkRepeatIfNew.Checked = vOpt.mbRepeatIfNew;
			chkRepeatIfLowValue.Checked = vOpt.mbRepeatIfLowValue;
			optOneFile.Checked = vOpt.mbOneFile;
			optFileDuration.Checked = ! vOpt.mbOneFile;
			gF.SetCbo(cboLearnSys, vOpt.miLearnSys);
			gF.SetCbo(cboMP3EncodingType, vOpt.miMP3EncodingType);
			gF.SetCbo(cboMP3BitRate, vOpt.miMP3BitRate);
			gF.SetHsc(hscMP3AlgorithmQuality, vOpt.miMP3AlgorithmQuality);
			gF.SetHsc(hscMP3VBRQuality, vOpt.miMP3VBRQuality);
			// The duration goes through the numeric wrapper, so the wrapper's range from the
			// constructor applies.
			mTxtFileDuration.SngValue = vOpt.mfFileDuration;
			// Goes through the property so the stored pattern is converted before it reaches the
			// text box.
			FileNameTranslatable = vOpt.msFileName;
			chkSpell.Checked = vOpt.mbSpell;
			gF.SetCbo(cboSpell, vOpt.miSpell);
			chkBackgroundMusic.Checked = vOpt.mbBackgroundMusic;
			mTxtBackgroundMusicVolume.IntValue = vOpt.miBackgroundMusicVolume;
			chkBackgroundTalk.Checked = vOpt.mbBackgroundTalk;
			mTxtBackgroundTalkVolume.IntValue = vOpt.miBackgroundTalkVolume;
			mTxtBackgroundTalkCount.IntValue = vOpt.miBackgroundTalkCount;
			// The reverse of the cast in ToOpt. The enum value is used as the combo index.
			gF.SetCbo(cboBackgroundTalkLangs, (int)vOpt.meBackgroundTalkLangs);
			mbChangingControls = false;
			ShowControls();
		}
		private void ToOpt(Vok.Core.Export.Audio.cSmartAudioOpt vOpt)

		{
			// In simple mode, content and direction come from two combos instead of the
			// checkboxes. Content index 0 gives words only, 1 sentences only, and 2 both. Example:
			// index 2 gives mbWrd = true (2 != 1) and mbPhr = true (2 != 0).
			if (mSession.mShow.SmartAudioComplex)
			{
				// Complex mode copies the checkboxes as they stand. It allows any mix, including
				// both content types off, which validation later reports.
				vOpt.mbWrd = chkWrd.Checked;
				vOpt.mbPhr = chkPhr.Checked;
				vOpt.mbSeqWrd_1 = chkSeqWrd_1.Checked;
				vOpt.mbSeqWrd_2 = chkSeqWrd_2.Checked;
				vOpt.mbSeqPhr_1 = chkSeqPhr_1.Checked;
				vOpt.mbSeqPhr_2 = chkSeqPhr_2.Checked;
			}
			else
			{
				vOpt.mbWrd = (cboSimpleContBlock.SelectedIndex != 1);
				vOpt.mbPhr = (cboSimpleContBlock.SelectedIndex != 0);
				// One direction drives words and sentences alike. Index 0 turns on sequence 1 for
				// both, and index 1 turns on sequence 2 for both.
				bool b = (cboSimpleDirec.SelectedIndex == 0);
				vOpt.mbSeqWrd_1 = b;
				vOpt.mbSeqWrd_2 = ! b;
				vOpt.mbSeqPhr_1 = b;
				vOpt.mbSeqPhr_2 = ! b;
			}
			vOpt.mbPhrFirst = chkPhrFirst.Checked;
			vOpt.mbPhrAfterWrd = chkPhrAfterWrd.Checked;
			vOpt.mbWrdForm = chkWrdForm.Checked;
			vOpt.mbComment = chkComment.Checked;
			vOpt.mbAddGenus = chkAddGenus.Checked;
			vOpt.mbPlayGrammarInfos = chkPlayGrammarInfos.Checked;
			vOpt.mbIncludeIfHalfMissing = chkIncludeIfHalfMissing.Checked;
			// Combo positions are stored as raw indices, so reordering combo items changes what
			// saved settings mean.
			vOpt.miWrdMax = cboWrdMax.SelectedIndex;
			vOpt.miPhrMax = cboPhrMax.SelectedIndex;
			vOpt.miSeqWrd_1 = cboSeqWrd_1.SelectedIndex;
			vOpt.miSeqWrd_2 = cboSeqWrd_2.SelectedIndex;
			vOpt.miSeqPhr_1 = cboSeqPhr_1.SelectedIndex;
			// Formats and the repeat mode are read from whichever tab set is shown. Each mode has
			// its own checkboxes for these.
			vOpt.miSeqPhr_2 = cboSeqPhr_2.SelectedIndex; if (mSession.mShow.SmartAudioComplex)
			{
				vOpt.mbFormatMP3 = chkFormatMP3.Checked;
				vOpt.mbFormatWAV = chkFormatWAV.Checked;
				vOpt.mbFormatTXT = chkFormatTXT.Checked;
				vOpt.mbFormatLRC = chkFormatLRC.Checked;
				vOpt.mbUseSort = optUseSort.Checked;
			}
			else
			{
				vOpt.mbFormatMP3 = chkSimpleFormatMP3.Checked;
				vOpt.mbFormatWAV = chkSimpleFormatWAV.Checked;
				vOpt.mbFormatTXT = chkSimpleFormatTXT.Checked;
				vOpt.mbFormatLRC = chkSimpleFormatLRC.Checked;
				vOpt.mbUseSort = ! chkSimpleUseSys.Checked;
			}
			// The folder boxes exist only on the complex format page, but their text is copied in
			// both modes.
			vOpt.msDiryMP3 = txtDiryMP3.Text;
			vOpt.msDiryWAV = txtDiryWAV.Text;
			vOpt.msDiryTXT = txtDiryTXT.Text;
			vOpt.msDiryLRC = txtDiryLRC.Text;
			vOpt.mbWavStereo = chkWavStereo.Checked;
			vOpt.mbMixAbf = chkMixAbf.Checked;
			vOpt.mbRepeatIfNew = chkRepeatIfNew.Checked;
			vOpt.mbRepeatIfLowValue = chkRepeatIfLowValue.Checked;
			vOpt.mbOneFile = optOneFile.Checked;
			vOpt.miLearnSys = cboLearnSys.SelectedIndex;
			vOpt.miMP3EncodingType = cboMP3EncodingType.SelectedIndex;
			vOpt.miMP3BitRate = cboMP3BitRate.SelectedIndex;
			vOpt.miMP3AlgorithmQuality = hscMP3AlgorithmQuality.Value;
			vOpt.miMP3VBRQuality = hscMP3VBRQuality.Value;
			vOpt.mfFileDuration = mTxtFileDuration.SngValue;
			vOpt.msFileName = FileNameTranslatable;
			// mShowArgs is assigned in Show, so ToOpt must not run before Show.
			vOpt.msFileDescription = mShowArgs.FileDescription;
			vOpt.mbSpell = chkSpell.Checked;
			vOpt.miSpell = cboSpell.SelectedIndex;
			vOpt.mbBackgroundMusic = chkBackgroundMusic.Checked;
			vOpt.miBackgroundMusicVolume = mTxtBackgroundMusicVolume.IntValue;
			vOpt.mbBackgroundTalk = chkBackgroundTalk.Checked;
			vOpt.miBackgroundTalkVolume = mTxtBackgroundTalkVolume.IntValue;
			vOpt.miBackgroundTalkCount = mTxtBackgroundTalkCount.IntValue;
			try
			{
				vOpt.meBackgroundTalkLangs = (Vok.Core.Export.Audio.cSmartAudio.nBackgroundTalkLangs)cboBackgroundTalkLangs.SelectedIndex;
			}
			catch
			{
				vOpt.meBackgroundTalkLangs = Vok.Core.Export.Audio.cSmartAudio.nBackgroundTalkLangs.Lang1;
			}
			// Marks the object as filled from the controls.
			vOpt.mbInitialized = true;
		}
		/// <summary>
		/// Assigns all four folder boxes even when the stored values are empty. Show fills any
		/// empty box with the default folder afterwards.
		/// </summary>
		private void FromWinOpt(Vok.Core.Settings.cWinOptSmartAudio vOpt)

		{
			mbChangingControls = true;
			// The starting file number lives in the per-window settings, not in the option sets
			// saved to files.
			mTxtFileNum.IntValue = vOpt.miFileNum;
			txtDiryMP3.Text = vOpt.msDiryMP3;
			txtDiryWAV.Text = vOpt.msDiryWAV;
			txtDiryTXT.Text = vOpt.msDiryTXT;
			txtDiryLRC.Text = vOpt.msDiryLRC;
			mbChangingControls = false;
			ShowControls();
		}
		/// <summary>
		/// Writes only the file number and the four folders. Everything else goes through ToOpt.
		/// </summary>
		private void ToWinOpt(Vok.Core.Settings.cWinOptSmartAudio vOpt)

		{
			vOpt.miFileNum = mTxtFileNum.IntValue;
			vOpt.msDiryMP3 = txtDiryMP3.Text;
			vOpt.msDiryWAV = txtDiryWAV.Text;
			vOpt.msDiryTXT = txtDiryTXT.Text;
			vOpt.msDiryLRC = txtDiryLRC.Text;
		}
		/// <summary>
		/// Passed to exec.IsValid as a callback, so validation can bring forward the page holding
		/// the offending setting.
		/// </summary>
		private void FocusTab(Vok.Core.Export.Audio.cSmartAudio.nFocusTab veTab)

		{
			// In simple mode the target pages are not in the tab control, so there is nothing to
			// focus.
			if (! mSession.mShow.SmartAudioComplex)
			{
				return;
			}
			switch (veTab)
			{
				case Vok.Core.Export.Audio.cSmartAudio.nFocusTab.Content:
					tabSmartAudio.SelectedTab = tpgContent;
					break;
				case Vok.Core.Export.Audio.cSmartAudio.nFocusTab.Format:
					tabSmartAudio.SelectedTab = tpgFormat;
					break;
				case Vok.Core.Export.Audio.cSmartAudio.nFocusTab.File:
					tabSmartAudio.SelectedTab = tpgFile;
					break;
				// Only the content, format and file pages are valid targets. Any other value is
				// reported as unexpected.
				default:
					gM.UnexpectedCase("");
					break;
			}
		}
		/// <summary>
		/// The text box and the stored options hold the file name in different forms. mU converts
		/// in both directions, so reading and writing go through this property.
		/// </summary>
		private string FileNameTranslatable
		{
			get
			{
				return mU.FileNameWithPlaceholders(txtFileName.Text);
			}
			set
			{
				txtFileName.Text = mU.FileNameWithoutPlaceholders(value);
			}
		}
		public void Start(Vok.Core.VF.cSelection vSelection, Vok.Core.Export.cOutputFrame.nCmd veCmd)

		{
			// Settings are stored before validation, so the user's choices are kept even when the
			// run is rejected.
			ToOpt(mOpt);
			ToWinOpt(mSession.mWinOpt.mSmartAudio);
			Vok.Core.Export.Audio.cSmartAudio exec = ToExec();
			// The arguments are the preview flag, the UI, FocusTab for page switching, and
			// ShowErrorNoContentActivated for the missing-content message.
			if (exec.IsValid(false, mUI, FocusTab, ShowErrorNoContentActivated))
			{
				// The info window receives arguments built from the current selection and this
				// executor, before the executor is disposed below.
				mSession.W.WSmartAudioInfo.Show(mU.WSmartAudioInfoShowArgs(vSelection, exec));
				// After a run is accepted, the running number moves on to the executor's next
				// value. It is stored again so the next lesson continues the numbering.
				mTxtFileNum.IntValue = exec.NewFileNum;
				ToWinOpt(mSession.mWinOpt.mSmartAudio);
			}
			// Disposed on both paths, whether or not validation passed.
			exec.Dispose();
		}
		/// <summary>
		/// Passed to exec.IsValid as a callback, so validation decides when the message shows and
		/// this method decides which message it is.
		/// </summary>
		private void ShowErrorNoContentActivated()

		{
			// Which hint is shown depends on the mode. Only the complex tabs let the user switch
			// off both words and sentences, so in every other case the missing part is a sequence.
			if (mSession.mShow.SmartAudioComplex && ! chkWrd.Checked && ! chkPhr.Checked)
			{
				mUI.MsgBoxWithProgramTitle(mUI.Res(5466, "Bitte aktivieren Sie mindestens eine der Optionen 'V+n{{keywords}}' und 'Sätze'!"));
			}
			else
			{
				mUI.MsgBoxWithProgramTitle(mUI.Res(5467, "Bitte aktivieren Sie mindestens eine Abfolge!"));
			}
		}
		/// <summary>
		/// Follows the same steps as Start, but a preview leaves the file number untouched.
		/// </summary>
		public void ShowPreview(Vok.Core.VF.cSelection vSelection)

		{
			ToOpt(mOpt);
			
			ToWinOpt(mSession.mWinOpt.mSmartAudio);
			Vok.Core.Export.Audio.cSmartAudio exec = ToExec();
			
			// true asks for validation in preview mode, unlike Start, which passes false.
			if (exec.IsValid(true, mUI, FocusTab, ShowErrorNoContentActivated))
			{
				
				// The executor is switched to preview before it is handed to the preview window.
				exec.SetPreview();
				
				mSession.W.WSmartAudioPreview.Show(mU.WSmartAudioPreviewShowArgs(vSelection, exec));
			}
			
			
			exec.Dispose();
		}
		/// <summary>
		/// Registered as the learning system combo's change callback in the constructor. It also
		/// runs when the surrounding frame's selection changes.
		/// </summary>
		public void SelectionChanged()

		{
			int iSelectionCount;
			// Without an output frame the count is 0.
			iSelectionCount = (mwOutputFrame == null ? 0 : mwOutputFrame.CurSelectionCount);
			mU.CboLearnSys_SelectedIndexChanged(iSelectionCount);
		}
		public void SortChanged()

		{
		}
		/// <summary>
		/// mU ends its show before the control is hidden.
		/// </summary>
		public void HideUserControl()

		{
			mU.EndShow();
			HideForm();
		}
		/// <summary>
		/// Passed to the file list in Show, so loading a named set replaces the controls through
		/// FromOpt.
		/// </summary>
		private Vok.Core.Settings.cFileList.cLoadSettingsResult LoadSettings(string vsPth)

		{
			int iErr;
			string sDesc;
			// The loaded options are pushed into the controls even when Load reports an error
			// code. The code and the file description go back to the file list.
			iErr = mOpt.Load(vsPth, mUI);
			FromOpt(mOpt);
			sDesc = mOpt.msFileDescription;
			return new Vok.Core.Settings.cFileList.cLoadSettingsResult(iErr, sDesc);
		}
		/// <summary>
		/// Passed to the file list in Show. The integer result comes from mOpt.Save and is returned
		/// unchanged.
		/// </summary>
		private int SaveSettings(string vsPth)
		
		{
			// The controls are written into mOpt first, so the file holds what is on screen.
			ToOpt(mOpt);
			return mOpt.Save(vsPth, mUI);
		}
		private Vok.Core.Export.Audio.cSmartAudio ToExec()

		{
			Vok.Core.Export.Audio.cSmartAudio oSmartAudio;
			Vok.Core.Export.Audio.cSmartAudioOpt oSmartAudioOpt;
			Vok.Core.Settings.cWinOptSmartAudio oWinOpt;
			// The executor gets its own fresh option objects built from the controls. It therefore
			// never shares state with mOpt or with the saved window options.
			oSmartAudioOpt = new Vok.Core.Export.Audio.cSmartAudioOpt((Vok.Core.Export.Audio.cSmartAudioSeqSystem)null);
			ToOpt(oSmartAudioOpt);
			oWinOpt = new Vok.Core.Settings.cWinOptSmartAudio();
			// The per-window copy holds the same file number and folders that Start writes to the
			// session.
			ToWinOpt(oWinOpt);
			// The raw text box content is passed on as well as the placeholder form stored in the
			// options.
			return mU.ToExec2(oSmartAudioOpt, oWinOpt, txtFileName.Text);
		}

		/// <summary>
		/// Disposes the designer container, which owns ToolTip1, only on explicit disposal, then
		/// lets the base class release the control itself.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds both layouts: the simple page and all five complex pages are added to the tab
		/// control here, and Show removes whichever set is not in use. The defaults set here, such
		/// as MP3 checked, repetition by learning system, a duration of "5" and a start number of
		/// "1", stay in place until FromOpt overwrites them. The final Size assignment goes through
		/// this class's Size setter.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			chkSimpleFormatTXT = new CheckBox();
			chkSimpleFormatWAV = new CheckBox();
			chkSimpleFormatMP3 = new CheckBox();
			chkSimpleFormatLRC = new CheckBox();
			tabSmartAudio = new TabControl();
			tpgSimple = new TabPage();
			lblSimpleRepeat = new Label();
			lblInfo = new Label();
			cmdSimpleOpenFolder = new Button();
			lblSimpleFormat = new Label();
			cboSimpleDirec = new ComboBox();
			lblContentInfo = new Label();
			lblDirecTitle = new Label();
			chkSimpleUseSys = new CheckBox();
			cboSimpleContBlock = new ComboBox();
			Label1 = new Label();
			tpgContent = new TabPage();
			cboPhrMax = new ComboBox();
			cboWrdMax = new ComboBox();
			lblSeqInfo = new Label();
			chkPhrFirst = new CheckBox();
			lblTitle = new Label();
			pnlPhr = new Panel();
			cboSeqPhr_2 = new ComboBox();
			cboSeqPhr_1 = new ComboBox();
			cmdEditSeqPhr_2 = new Button();
			cmdEditSeqPhr_1 = new Button();
			chkSeqPhr_2 = new CheckBox();
			chkSeqPhr_1 = new CheckBox();
			pnlWrd = new Panel();
			cboSeqWrd_1 = new ComboBox();
			cboSeqWrd_2 = new ComboBox();
			cmdEditSeqWrd_2 = new Button();
			cmdEditSeqWrd_1 = new Button();
			chkSeqWrd_1 = new CheckBox();
			chkSeqWrd_2 = new CheckBox();
			chkPhr = new CheckBox();
			chkWrd = new CheckBox();
			tpgSettings = new TabPage();
			chkPlayGrammarInfos = new CheckBox();
			cboSpell = new ComboBox();
			chkSpell = new CheckBox();
			pnlBackgroundSound = new Panel();
			lblBackgroundInfo = new Label();
			txtBackgroundTalkCount = new TextBox();
			lblBackgroundTalkCount = new Label();
			cboBackgroundTalkLangs = new ComboBox();
			lblBackgroundTalkLangs = new Label();
			lblBackgroundTalkVolumeUnit = new Label();
			txtBackgroundTalkVolume = new TextBox();
			chkBackgroundTalk = new CheckBox();
			lblBackgroundMusicVolumeUnit = new Label();
			txtBackgroundMusicVolume = new TextBox();
			chkBackgroundMusic = new CheckBox();
			lblBackgroundTitle = new Label();
			lblTextPartTitle = new Label();
			chkPhrAfterWrd = new CheckBox();
			chkIncludeIfHalfMissing = new CheckBox();
			chkWrdForm = new CheckBox();
			chkComment = new CheckBox();
			chkAddGenus = new CheckBox();
			tpgSys = new TabPage();
			chkMixAbf = new CheckBox();
			lblRepetition = new Label();
			optUseSort = new RadioButton();
			optUseSys = new RadioButton();
			pnlSys = new Panel();
			lblLearnSysInfo = new Label();
			cboLearnSys = new ComboBox();
			chkRepeatIfNew = new CheckBox();
			chkRepeatIfLowValue = new CheckBox();
			picLearnSys = new PictureBox();
			lblLearnSys = new Label();
			pnlSort = new Panel();
			lblSortInfo = new Label();
			tpgFormat = new TabPage();
			chkFormatLRC = new CheckBox();
			txtDiryLRC = new TextBox();
			cmdDiryLRC = new Button();
			chkWavStereo = new CheckBox();
			chkFormatTXT = new CheckBox();
			chkFormatWAV = new CheckBox();
			chkFormatMP3 = new CheckBox();
			lblFormat = new Label();
			txtDiryTXT = new TextBox();
			pnlMP3 = new Panel();
			hscMP3AlgorithmQuality = new HScrollBar();
			cboMP3BitRate = new ComboBox();
			cboMP3EncodingType = new ComboBox();
			hscMP3VBRQuality = new HScrollBar();
			lblMP3 = new Label();
			lblMP3BitRate = new Label();
			lblMP3AlgorithmQualityLow = new Label();
			lblMP3AlgorithmQualityHigh = new Label();
			lblMP3EncodingType = new Label();
			lblMP3AlgorithmQuality = new Label();
			lblMP3VBRQuality = new Label();
			lblMP3VBRQualityHigh = new Label();
			lblMP3VBRQualityLow = new Label();
			txtDiryWAV = new TextBox();
			txtDiryMP3 = new TextBox();
			cmdDiryTXT = new Button();
			cmdDiryWAV = new Button();
			cmdDiryMP3 = new Button();
			tpgFile = new TabPage();
			lblFileDuration = new Label();
			txtFileDuration = new TextBox();
			txtFileNum = new TextBox();
			lblFileElementInfo = new Label();
			lblSplitToFiles = new Label();
			lblFileNameExample = new Label();
			lblFileNumInfo = new Label();
			lblFileNum = new Label();
			lblTempBufferSize = new Label();
			lblFileName = new Label();
			txtFileName = new TextBox();
			cboFileElement = new ComboBox();
			optFileDuration = new RadioButton();
			optOneFile = new RadioButton();
			tabSmartAudio.SuspendLayout();
			tpgSimple.SuspendLayout();
			tpgContent.SuspendLayout();
			pnlPhr.SuspendLayout();
			pnlWrd.SuspendLayout();
			tpgSettings.SuspendLayout();
			pnlBackgroundSound.SuspendLayout();
			tpgSys.SuspendLayout();
			pnlSys.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picLearnSys).BeginInit();
			pnlSort.SuspendLayout();
			tpgFormat.SuspendLayout();
			pnlMP3.SuspendLayout();
			tpgFile.SuspendLayout();
			this.SuspendLayout();
			//
			// chkSimpleFormatTXT
			//
			chkSimpleFormatTXT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkSimpleFormatTXT.AutoSize = true;
			chkSimpleFormatTXT.BackColor = SystemColors.Highlight;
			chkSimpleFormatTXT.ForeColor = SystemColors.HighlightText;
			chkSimpleFormatTXT.Location = new Point(128, 200);
			chkSimpleFormatTXT.Name = "chkSimpleFormatTXT";
			chkSimpleFormatTXT.Size = new System.Drawing.Size(87, 18);
			chkSimpleFormatTXT.TabIndex = 10;
			chkSimpleFormatTXT.Text = "TXT§08378§";
			ToolTip1.SetToolTip(chkSimpleFormatTXT, "Hörlektion als Textdatei speichern (zum Ausdrucken und Mitlesen des Gesprochenen)§08379§");
			chkSimpleFormatTXT.UseVisualStyleBackColor = false;
			chkSimpleFormatTXT.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkSimpleFormatWAV
			//
			chkSimpleFormatWAV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkSimpleFormatWAV.AutoSize = true;
			chkSimpleFormatWAV.BackColor = SystemColors.Highlight;
			chkSimpleFormatWAV.ForeColor = SystemColors.HighlightText;
			chkSimpleFormatWAV.Location = new Point(128, 180);
			chkSimpleFormatWAV.Name = "chkSimpleFormatWAV";
			chkSimpleFormatWAV.Size = new System.Drawing.Size(93, 18);
			chkSimpleFormatWAV.TabIndex = 9;
			chkSimpleFormatWAV.Text = "WAV§08380§";
			ToolTip1.SetToolTip(chkSimpleFormatWAV, "Hörlektion im WAV-Format erstellen (z.B.  zum Brennen auf eine Audio-CD)§08381§");
			chkSimpleFormatWAV.UseVisualStyleBackColor = false;
			chkSimpleFormatWAV.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkSimpleFormatMP3
			//
			chkSimpleFormatMP3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkSimpleFormatMP3.AutoSize = true;
			chkSimpleFormatMP3.BackColor = SystemColors.Highlight;
			chkSimpleFormatMP3.Checked = true;
			chkSimpleFormatMP3.CheckState = CheckState.Checked;
			chkSimpleFormatMP3.ForeColor = SystemColors.HighlightText;
			chkSimpleFormatMP3.Location = new Point(128, 159);
			chkSimpleFormatMP3.Name = "chkSimpleFormatMP3";
			chkSimpleFormatMP3.Size = new System.Drawing.Size(88, 18);
			chkSimpleFormatMP3.TabIndex = 8;
			chkSimpleFormatMP3.Text = "MP3§08382§";
			ToolTip1.SetToolTip(chkSimpleFormatMP3, "Hörlektion im MP3-Format erstellen (für MP3-Player, iPods, Handys, die MP3 abspielen können etc.)§08383§");
			chkSimpleFormatMP3.UseVisualStyleBackColor = false;
			chkSimpleFormatMP3.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkSimpleFormatLRC
			//
			chkSimpleFormatLRC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkSimpleFormatLRC.AutoSize = true;
			chkSimpleFormatLRC.BackColor = SystemColors.Highlight;
			chkSimpleFormatLRC.ForeColor = SystemColors.HighlightText;
			chkSimpleFormatLRC.Location = new Point(128, 220);
			chkSimpleFormatLRC.Name = "chkSimpleFormatLRC";
			chkSimpleFormatLRC.Size = new System.Drawing.Size(88, 18);
			chkSimpleFormatLRC.TabIndex = 11;
			chkSimpleFormatLRC.Text = "LRC§09922§";
			ToolTip1.SetToolTip(chkSimpleFormatLRC, "Hörlektion als Lyrics-Datei speichern (zum Mitlesen auf geeigneten Abspielgeräten)§09923§");
			chkSimpleFormatLRC.UseVisualStyleBackColor = false;
			//
			// tabSmartAudio
			//
			tabSmartAudio.Controls.Add(tpgSimple);
			tabSmartAudio.Controls.Add(tpgContent);
			tabSmartAudio.Controls.Add(tpgSettings);
			tabSmartAudio.Controls.Add(tpgSys);
			tabSmartAudio.Controls.Add(tpgFormat);
			tabSmartAudio.Controls.Add(tpgFile);
			tabSmartAudio.Font = new System.Drawing.Font("Arial", 8.25f);
			tabSmartAudio.Location = new Point(12, 12);
			tabSmartAudio.Name = "tabSmartAudio";
			tabSmartAudio.SelectedIndex = 0;
			tabSmartAudio.Size = new System.Drawing.Size(480, 416);
			tabSmartAudio.TabIndex = 0;
			//
			// tpgSimple
			//
			tpgSimple.BackColor = SystemColors.Highlight;
			tpgSimple.Controls.Add(chkSimpleFormatLRC);
			tpgSimple.Controls.Add(lblSimpleRepeat);
			tpgSimple.Controls.Add(lblInfo);
			tpgSimple.Controls.Add(cmdSimpleOpenFolder);
			tpgSimple.Controls.Add(chkSimpleFormatTXT);
			tpgSimple.Controls.Add(chkSimpleFormatWAV);
			tpgSimple.Controls.Add(chkSimpleFormatMP3);
			tpgSimple.Controls.Add(lblSimpleFormat);
			tpgSimple.Controls.Add(cboSimpleDirec);
			tpgSimple.Controls.Add(lblContentInfo);
			tpgSimple.Controls.Add(lblDirecTitle);
			tpgSimple.Controls.Add(chkSimpleUseSys);
			tpgSimple.Controls.Add(cboSimpleContBlock);
			tpgSimple.Controls.Add(Label1);
			tpgSimple.ForeColor = SystemColors.HighlightText;
			tpgSimple.Location = new Point(4, 23);
			tpgSimple.Name = "tpgSimple";
			tpgSimple.Size = new System.Drawing.Size(472, 389);
			tpgSimple.TabIndex = 4;
			tpgSimple.Text = "Smart Audio§08376§";
			//
			// lblSimpleRepeat
			//
			lblSimpleRepeat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSimpleRepeat.AutoSize = true;
			lblSimpleRepeat.BackColor = SystemColors.Highlight;
			lblSimpleRepeat.Cursor = Cursors.Default;
			lblSimpleRepeat.Font = new System.Drawing.Font("Arial", 8.25f);
			lblSimpleRepeat.ForeColor = SystemColors.HighlightText;
			lblSimpleRepeat.Location = new Point(16, 128);
			lblSimpleRepeat.Name = "lblSimpleRepeat";
			lblSimpleRepeat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblSimpleRepeat.Size = new System.Drawing.Size(130, 14);
			lblSimpleRepeat.TabIndex = 5;
			lblSimpleRepeat.Text = "Wiederholungen:§08390§";
			//
			// lblInfo
			//
			lblInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblInfo.BackColor = SystemColors.Highlight;
			lblInfo.Cursor = Cursors.Default;
			lblInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			lblInfo.ForeColor = SystemColors.HighlightText;
			lblInfo.Location = new Point(16, 348);
			lblInfo.Name = "lblInfo";
			lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblInfo.Size = new System.Drawing.Size(453, 37);
			lblInfo.TabIndex = 13;
			lblInfo.Text = "Bitte klicken Sie unten auf das Disketten-Symbol, um die Hörlektion erstellen zu lassen!§08389§";
			//
			// cmdSimpleOpenFolder
			//
			cmdSimpleOpenFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdSimpleOpenFolder.BackColor = SystemColors.Highlight;
			cmdSimpleOpenFolder.Cursor = Cursors.Default;
			cmdSimpleOpenFolder.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdSimpleOpenFolder.ForeColor = SystemColors.HighlightText;
			cmdSimpleOpenFolder.Location = new Point(184, 160);
			cmdSimpleOpenFolder.Name = "cmdSimpleOpenFolder";
			cmdSimpleOpenFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdSimpleOpenFolder.Size = new System.Drawing.Size(120, 24);
			cmdSimpleOpenFolder.TabIndex = 12;
			cmdSimpleOpenFolder.Text = "Zielordner öffnen§08377§";
			cmdSimpleOpenFolder.UseVisualStyleBackColor = false;
			cmdSimpleOpenFolder.Click += new EventHandler(cmdSimpleOpenFolder_Click);
			//
			// lblSimpleFormat
			//
			lblSimpleFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSimpleFormat.AutoSize = true;
			lblSimpleFormat.BackColor = SystemColors.Highlight;
			lblSimpleFormat.Cursor = Cursors.Default;
			lblSimpleFormat.Font = new System.Drawing.Font("Arial", 8.25f);
			lblSimpleFormat.ForeColor = SystemColors.HighlightText;
			lblSimpleFormat.Location = new Point(16, 160);
			lblSimpleFormat.Name = "lblSimpleFormat";
			lblSimpleFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblSimpleFormat.Size = new System.Drawing.Size(133, 14);
			lblSimpleFormat.TabIndex = 7;
			lblSimpleFormat.Text = "Ausgabeformate:§08384§";
			//
			// cboSimpleDirec
			//
			cboSimpleDirec.BackColor = SystemColors.Window;
			cboSimpleDirec.Cursor = Cursors.Default;
			cboSimpleDirec.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSimpleDirec.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cboSimpleDirec.ForeColor = SystemColors.WindowText;
			cboSimpleDirec.FormattingEnabled = true;
			cboSimpleDirec.Location = new Point(128, 93);
			cboSimpleDirec.Name = "cboSimpleDirec";
			cboSimpleDirec.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboSimpleDirec.Size = new System.Drawing.Size(192, 22);
			cboSimpleDirec.TabIndex = 4;
			//
			// lblContentInfo
			//
			lblContentInfo.AutoSize = true;
			lblContentInfo.BackColor = SystemColors.Highlight;
			lblContentInfo.Cursor = Cursors.Default;
			lblContentInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			lblContentInfo.ForeColor = SystemColors.HighlightText;
			lblContentInfo.Location = new Point(16, 64);
			lblContentInfo.Name = "lblContentInfo";
			lblContentInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblContentInfo.Size = new System.Drawing.Size(99, 14);
			lblContentInfo.TabIndex = 1;
			lblContentInfo.Text = "Lerninhalt:§08385§";
			//
			// lblDirecTitle
			//
			lblDirecTitle.AutoSize = true;
			lblDirecTitle.BackColor = SystemColors.Highlight;
			lblDirecTitle.Cursor = Cursors.Default;
			lblDirecTitle.Font = new System.Drawing.Font("Arial", 8.25f);
			lblDirecTitle.ForeColor = SystemColors.HighlightText;
			lblDirecTitle.Location = new Point(16, 96);
			lblDirecTitle.Name = "lblDirecTitle";
			lblDirecTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblDirecTitle.Size = new System.Drawing.Size(126, 14);
			lblDirecTitle.TabIndex = 3;
			lblDirecTitle.Text = "Sprachrichtung:§08386§";
			//
			// chkSimpleUseSys
			//
			chkSimpleUseSys.AutoSize = true;
			chkSimpleUseSys.BackColor = SystemColors.Highlight;
			chkSimpleUseSys.Checked = true;
			chkSimpleUseSys.CheckState = CheckState.Checked;
			chkSimpleUseSys.Cursor = Cursors.Default;
			chkSimpleUseSys.Font = new System.Drawing.Font("Arial", 8.25f);
			chkSimpleUseSys.ForeColor = SystemColors.HighlightText;
			chkSimpleUseSys.Location = new Point(128, 128);
			chkSimpleUseSys.Name = "chkSimpleUseSys";
			chkSimpleUseSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
			chkSimpleUseSys.Size = new System.Drawing.Size(221, 18);
			chkSimpleUseSys.TabIndex = 6;
			chkSimpleUseSys.Text = "Einträge mehrfach vorsprechen§08387§";
			chkSimpleUseSys.UseVisualStyleBackColor = false;
			//
			// cboSimpleContBlock
			//
			cboSimpleContBlock.BackColor = SystemColors.Window;
			cboSimpleContBlock.Cursor = Cursors.Default;
			cboSimpleContBlock.DropDownHeight = 240;
			cboSimpleContBlock.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSimpleContBlock.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cboSimpleContBlock.ForeColor = SystemColors.WindowText;
			cboSimpleContBlock.FormattingEnabled = true;
			cboSimpleContBlock.IntegralHeight = false;
			cboSimpleContBlock.Location = new Point(128, 61);
			cboSimpleContBlock.Name = "cboSimpleContBlock";
			cboSimpleContBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboSimpleContBlock.Size = new System.Drawing.Size(192, 22);
			cboSimpleContBlock.TabIndex = 2;
			//
			// Label1
			//
			Label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Label1.AutoSize = true;
			Label1.BackColor = SystemColors.Highlight;
			Label1.Cursor = Cursors.Default;
			Label1.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			Label1.ForeColor = SystemColors.HighlightText;
			Label1.Location = new Point(16, 24);
			Label1.Name = "Label1";
			Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label1.Size = new System.Drawing.Size(136, 16);
			Label1.TabIndex = 0;
			Label1.Text = "Smart Audio§08388§";
			//
			// tpgContent
			//
			tpgContent.BackColor = SystemColors.Highlight;
			tpgContent.Controls.Add(cboPhrMax);
			tpgContent.Controls.Add(cboWrdMax);
			tpgContent.Controls.Add(lblSeqInfo);
			tpgContent.Controls.Add(chkPhrFirst);
			tpgContent.Controls.Add(lblTitle);
			tpgContent.Controls.Add(pnlPhr);
			tpgContent.Controls.Add(pnlWrd);
			tpgContent.Controls.Add(chkPhr);
			tpgContent.Controls.Add(chkWrd);
			tpgContent.ForeColor = SystemColors.HighlightText;
			tpgContent.Location = new Point(4, 23);
			tpgContent.Name = "tpgContent";
			tpgContent.Padding = new System.Windows.Forms.Padding(3);
			tpgContent.Size = new System.Drawing.Size(472, 389);
			tpgContent.TabIndex = 0;
			tpgContent.Text = "Inhalt§03037§";
			//
			// cboPhrMax
			//
			cboPhrMax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboPhrMax.DropDownHeight = 240;
			cboPhrMax.DropDownStyle = ComboBoxStyle.DropDownList;
			cboPhrMax.FormattingEnabled = true;
			cboPhrMax.IntegralHeight = false;
			cboPhrMax.Location = new Point(104, 168);
			cboPhrMax.MaxDropDownItems = 11;
			cboPhrMax.Name = "cboPhrMax";
			cboPhrMax.Size = new System.Drawing.Size(263, 22);
			cboPhrMax.TabIndex = 5;
			//
			// cboWrdMax
			//
			cboWrdMax.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboWrdMax.DropDownHeight = 240;
			cboWrdMax.DropDownStyle = ComboBoxStyle.DropDownList;
			cboWrdMax.FormattingEnabled = true;
			cboWrdMax.IntegralHeight = false;
			cboWrdMax.Location = new Point(104, 62);
			cboWrdMax.MaxDropDownItems = 11;
			cboWrdMax.Name = "cboWrdMax";
			cboWrdMax.Size = new System.Drawing.Size(263, 22);
			cboWrdMax.TabIndex = 2;
			//
			// lblSeqInfo
			//
			lblSeqInfo.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblSeqInfo.Location = new Point(13, 332);
			lblSeqInfo.Name = "lblSeqInfo";
			lblSeqInfo.Size = new System.Drawing.Size(456, 58);
			lblSeqInfo.TabIndex = 7;
			//
			// chkPhrFirst
			//
			chkPhrFirst.AutoSize = true;
			chkPhrFirst.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkPhrFirst.Location = new Point(376, 172);
			chkPhrFirst.Name = "chkPhrFirst";
			chkPhrFirst.Size = new System.Drawing.Size(163, 18);
			chkPhrFirst.TabIndex = 6;
			chkPhrFirst.Text = "die ersten {{Sätze}}§03040§";
			chkPhrFirst.UseVisualStyleBackColor = true;
			chkPhrFirst.Visible = false;
			//
			// lblTitle
			//
			lblTitle.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lblTitle.Location = new Point(16, 16);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new System.Drawing.Size(392, 34);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "Bitte geben Sie an, in welcher Abfolge die V+n{{keywords}} und/oder Sätze vorgesprochen werden sollen:§03041§";
			//
			// pnlPhr
			//
			pnlPhr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pnlPhr.Controls.Add(cboSeqPhr_2);
			pnlPhr.Controls.Add(cboSeqPhr_1);
			pnlPhr.Controls.Add(cmdEditSeqPhr_2);
			pnlPhr.Controls.Add(cmdEditSeqPhr_1);
			pnlPhr.Controls.Add(chkSeqPhr_2);
			pnlPhr.Controls.Add(chkSeqPhr_1);
			pnlPhr.Location = new Point(8, 194);
			pnlPhr.Name = "pnlPhr";
			pnlPhr.Size = new System.Drawing.Size(460, 66);
			pnlPhr.TabIndex = 6;
			//
			// cboSeqPhr_2
			//
			cboSeqPhr_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboSeqPhr_2.DropDownHeight = 240;
			cboSeqPhr_2.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSeqPhr_2.FormattingEnabled = true;
			cboSeqPhr_2.IntegralHeight = false;
			cboSeqPhr_2.Location = new Point(96, 34);
			cboSeqPhr_2.Name = "cboSeqPhr_2";
			cboSeqPhr_2.Size = new System.Drawing.Size(263, 22);
			cboSeqPhr_2.TabIndex = 4;
			cboSeqPhr_2.Visible = false;
			//
			// cboSeqPhr_1
			//
			cboSeqPhr_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboSeqPhr_1.DropDownHeight = 240;
			cboSeqPhr_1.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSeqPhr_1.FormattingEnabled = true;
			cboSeqPhr_1.IntegralHeight = false;
			cboSeqPhr_1.Location = new Point(96, 6);
			cboSeqPhr_1.Name = "cboSeqPhr_1";
			cboSeqPhr_1.Size = new System.Drawing.Size(263, 22);
			cboSeqPhr_1.TabIndex = 1;
			cboSeqPhr_1.Visible = false;
			//
			// cmdEditSeqPhr_2
			//
			cmdEditSeqPhr_2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdEditSeqPhr_2.Location = new Point(368, 33);
			cmdEditSeqPhr_2.Name = "cmdEditSeqPhr_2";
			cmdEditSeqPhr_2.Size = new System.Drawing.Size(88, 24);
			cmdEditSeqPhr_2.TabIndex = 5;
			cmdEditSeqPhr_2.Text = "Einstellungen§03042§";
			cmdEditSeqPhr_2.UseVisualStyleBackColor = false;
			cmdEditSeqPhr_2.Visible = false;
			cmdEditSeqPhr_2.Click += new EventHandler(cmdEditSeqPhr_2_Click);
			//
			// cmdEditSeqPhr_1
			//
			cmdEditSeqPhr_1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdEditSeqPhr_1.Location = new Point(368, 5);
			cmdEditSeqPhr_1.Name = "cmdEditSeqPhr_1";
			cmdEditSeqPhr_1.Size = new System.Drawing.Size(88, 24);
			cmdEditSeqPhr_1.TabIndex = 2;
			cmdEditSeqPhr_1.Text = "Einstellungen§03043§";
			cmdEditSeqPhr_1.UseVisualStyleBackColor = false;
			cmdEditSeqPhr_1.Visible = false;
			cmdEditSeqPhr_1.Click += new EventHandler(cmdEditSeqPhr_1_Click);
			//
			// chkSeqPhr_2
			//
			chkSeqPhr_2.AutoSize = true;
			chkSeqPhr_2.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkSeqPhr_2.Location = new Point(24, 36);
			chkSeqPhr_2.Name = "chkSeqPhr_2";
			chkSeqPhr_2.Size = new System.Drawing.Size(118, 18);
			chkSeqPhr_2.TabIndex = 3;
			chkSeqPhr_2.Text = "Abfolge 2:§03044§";
			chkSeqPhr_2.UseVisualStyleBackColor = true;
			chkSeqPhr_2.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkSeqPhr_1
			//
			chkSeqPhr_1.AutoSize = true;
			chkSeqPhr_1.Checked = true;
			chkSeqPhr_1.CheckState = CheckState.Checked;
			chkSeqPhr_1.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkSeqPhr_1.Location = new Point(24, 8);
			chkSeqPhr_1.Name = "chkSeqPhr_1";
			chkSeqPhr_1.Size = new System.Drawing.Size(118, 18);
			chkSeqPhr_1.TabIndex = 0;
			chkSeqPhr_1.Text = "Abfolge 1:§03045§";
			chkSeqPhr_1.UseVisualStyleBackColor = true;
			chkSeqPhr_1.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// pnlWrd
			//
			pnlWrd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pnlWrd.Controls.Add(cboSeqWrd_1);
			pnlWrd.Controls.Add(cboSeqWrd_2);
			pnlWrd.Controls.Add(cmdEditSeqWrd_2);
			pnlWrd.Controls.Add(cmdEditSeqWrd_1);
			pnlWrd.Controls.Add(chkSeqWrd_1);
			pnlWrd.Controls.Add(chkSeqWrd_2);
			pnlWrd.Location = new Point(8, 88);
			pnlWrd.Name = "pnlWrd";
			pnlWrd.Size = new System.Drawing.Size(460, 64);
			pnlWrd.TabIndex = 3;
			//
			// cboSeqWrd_1
			//
			cboSeqWrd_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboSeqWrd_1.DropDownHeight = 240;
			cboSeqWrd_1.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSeqWrd_1.FormattingEnabled = true;
			cboSeqWrd_1.IntegralHeight = false;
			cboSeqWrd_1.Location = new Point(96, 6);
			cboSeqWrd_1.Name = "cboSeqWrd_1";
			cboSeqWrd_1.Size = new System.Drawing.Size(263, 22);
			cboSeqWrd_1.TabIndex = 1;
			cboSeqWrd_1.Visible = false;
			//
			// cboSeqWrd_2
			//
			cboSeqWrd_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboSeqWrd_2.DropDownHeight = 240;
			cboSeqWrd_2.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSeqWrd_2.FormattingEnabled = true;
			cboSeqWrd_2.IntegralHeight = false;
			cboSeqWrd_2.Location = new Point(96, 34);
			cboSeqWrd_2.Name = "cboSeqWrd_2";
			cboSeqWrd_2.Size = new System.Drawing.Size(263, 22);
			cboSeqWrd_2.TabIndex = 4;
			cboSeqWrd_2.Visible = false;
			//
			// cmdEditSeqWrd_2
			//
			cmdEditSeqWrd_2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdEditSeqWrd_2.Location = new Point(368, 33);
			cmdEditSeqWrd_2.Name = "cmdEditSeqWrd_2";
			cmdEditSeqWrd_2.Size = new System.Drawing.Size(88, 24);
			cmdEditSeqWrd_2.TabIndex = 5;
			cmdEditSeqWrd_2.Text = "Einstellungen§03046§";
			cmdEditSeqWrd_2.UseVisualStyleBackColor = false;
			cmdEditSeqWrd_2.Visible = false;
			cmdEditSeqWrd_2.Click += new EventHandler(cmdEditSeqWrd_2_Click);
			//
			// cmdEditSeqWrd_1
			//
			cmdEditSeqWrd_1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdEditSeqWrd_1.Location = new Point(368, 5);
			cmdEditSeqWrd_1.Name = "cmdEditSeqWrd_1";
			cmdEditSeqWrd_1.Size = new System.Drawing.Size(88, 24);
			cmdEditSeqWrd_1.TabIndex = 2;
			cmdEditSeqWrd_1.Text = "Einstellungen§03047§";
			cmdEditSeqWrd_1.UseVisualStyleBackColor = false;
			cmdEditSeqWrd_1.Visible = false;
			cmdEditSeqWrd_1.Click += new EventHandler(cmdEditSeqWrd_1_Click);
			//
			// chkSeqWrd_1
			//
			chkSeqWrd_1.AutoSize = true;
			chkSeqWrd_1.Checked = true;
			chkSeqWrd_1.CheckState = CheckState.Checked;
			chkSeqWrd_1.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkSeqWrd_1.Location = new Point(24, 8);
			chkSeqWrd_1.Name = "chkSeqWrd_1";
			chkSeqWrd_1.Size = new System.Drawing.Size(118, 18);
			chkSeqWrd_1.TabIndex = 0;
			chkSeqWrd_1.Text = "Abfolge 1:§03048§";
			chkSeqWrd_1.UseVisualStyleBackColor = true;
			chkSeqWrd_1.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkSeqWrd_2
			//
			chkSeqWrd_2.AutoSize = true;
			chkSeqWrd_2.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkSeqWrd_2.Location = new Point(24, 36);
			chkSeqWrd_2.Name = "chkSeqWrd_2";
			chkSeqWrd_2.Size = new System.Drawing.Size(118, 18);
			chkSeqWrd_2.TabIndex = 3;
			chkSeqWrd_2.Text = "Abfolge 2:§03049§";
			chkSeqWrd_2.UseVisualStyleBackColor = true;
			chkSeqWrd_2.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkPhr
			//
			chkPhr.AutoSize = true;
			chkPhr.Checked = true;
			chkPhr.CheckState = CheckState.Checked;
			chkPhr.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			chkPhr.Location = new Point(16, 170);
			chkPhr.Name = "chkPhr";
			chkPhr.Size = new System.Drawing.Size(101, 18);
			chkPhr.TabIndex = 4;
			chkPhr.Text = "Sätze:§03050§";
			chkPhr.UseVisualStyleBackColor = true;
			chkPhr.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkWrd
			//
			chkWrd.AutoSize = true;
			chkWrd.Checked = true;
			chkWrd.CheckState = CheckState.Checked;
			chkWrd.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			chkWrd.Location = new Point(16, 64);
			chkWrd.Name = "chkWrd";
			chkWrd.Size = new System.Drawing.Size(164, 18);
			chkWrd.TabIndex = 1;
			chkWrd.Text = "V+n{{keywords}}:§03051§";
			chkWrd.UseVisualStyleBackColor = true;
			chkWrd.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// tpgSettings
			//
			tpgSettings.BackColor = SystemColors.Highlight;
			tpgSettings.Controls.Add(chkPlayGrammarInfos);
			tpgSettings.Controls.Add(cboSpell);
			tpgSettings.Controls.Add(chkSpell);
			tpgSettings.Controls.Add(pnlBackgroundSound);
			tpgSettings.Controls.Add(lblTextPartTitle);
			tpgSettings.Controls.Add(chkPhrAfterWrd);
			tpgSettings.Controls.Add(chkIncludeIfHalfMissing);
			tpgSettings.Controls.Add(chkWrdForm);
			tpgSettings.Controls.Add(chkComment);
			tpgSettings.Controls.Add(chkAddGenus);
			tpgSettings.ForeColor = SystemColors.HighlightText;
			tpgSettings.Location = new Point(4, 23);
			tpgSettings.Name = "tpgSettings";
			tpgSettings.Size = new System.Drawing.Size(472, 389);
			tpgSettings.TabIndex = 5;
			tpgSettings.Text = "Einstellungen§09315§";
			//
			// chkPlayGrammarInfos
			//
			chkPlayGrammarInfos.AutoSize = true;
			chkPlayGrammarInfos.Checked = true;
			chkPlayGrammarInfos.CheckState = CheckState.Checked;
			chkPlayGrammarInfos.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkPlayGrammarInfos.Location = new Point(16, 84);
			chkPlayGrammarInfos.Name = "chkPlayGrammarInfos";
			chkPlayGrammarInfos.Size = new System.Drawing.Size(222, 18);
			chkPlayGrammarInfos.TabIndex = 3;
			chkPlayGrammarInfos.Text = "Grammatikangaben mitsprechen§09970§";
			chkPlayGrammarInfos.UseVisualStyleBackColor = true;
			chkPlayGrammarInfos.Visible = false;
			//
			// cboSpell
			//
			cboSpell.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboSpell.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSpell.FormattingEnabled = true;
			cboSpell.Location = new Point(152, 145);
			cboSpell.Name = "cboSpell";
			cboSpell.Size = new System.Drawing.Size(311, 22);
			cboSpell.TabIndex = 8;
			cboSpell.Visible = false;
			//
			// chkSpell
			//
			chkSpell.AutoSize = true;
			chkSpell.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkSpell.Location = new Point(16, 145);
			chkSpell.Name = "chkSpell";
			chkSpell.Size = new System.Drawing.Size(141, 18);
			chkSpell.TabIndex = 7;
			chkSpell.Text = "Buchstabieren:§09924§";
			chkSpell.UseVisualStyleBackColor = true;
			chkSpell.Visible = false;
			//
			// pnlBackgroundSound
			//
			pnlBackgroundSound.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlBackgroundSound.Controls.Add(lblBackgroundInfo);
			pnlBackgroundSound.Controls.Add(txtBackgroundTalkCount);
			pnlBackgroundSound.Controls.Add(lblBackgroundTalkCount);
			pnlBackgroundSound.Controls.Add(cboBackgroundTalkLangs);
			pnlBackgroundSound.Controls.Add(lblBackgroundTalkLangs);
			pnlBackgroundSound.Controls.Add(lblBackgroundTalkVolumeUnit);
			pnlBackgroundSound.Controls.Add(txtBackgroundTalkVolume);
			pnlBackgroundSound.Controls.Add(chkBackgroundTalk);
			pnlBackgroundSound.Controls.Add(lblBackgroundMusicVolumeUnit);
			pnlBackgroundSound.Controls.Add(txtBackgroundMusicVolume);
			pnlBackgroundSound.Controls.Add(chkBackgroundMusic);
			pnlBackgroundSound.Controls.Add(lblBackgroundTitle);
			pnlBackgroundSound.Location = new Point(0, 188);
			pnlBackgroundSound.Name = "pnlBackgroundSound";
			pnlBackgroundSound.Size = new System.Drawing.Size(472, 198);
			pnlBackgroundSound.TabIndex = 9;
			pnlBackgroundSound.Visible = false;
			//
			// lblBackgroundInfo
			//
			lblBackgroundInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblBackgroundInfo.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblBackgroundInfo.Location = new Point(16, 121);
			lblBackgroundInfo.Name = "lblBackgroundInfo";
			lblBackgroundInfo.Size = new System.Drawing.Size(444, 64);
			lblBackgroundInfo.TabIndex = 11;
			lblBackgroundInfo.Text = "#";
			lblBackgroundInfo.Visible = false;
			//
			// txtBackgroundTalkCount
			//
			txtBackgroundTalkCount.Location = new Point(252, 68);
			txtBackgroundTalkCount.Name = "txtBackgroundTalkCount";
			txtBackgroundTalkCount.Size = new System.Drawing.Size(40, 20);
			txtBackgroundTalkCount.TabIndex = 8;
			txtBackgroundTalkCount.TextAlign = HorizontalAlignment.Right;
			txtBackgroundTalkCount.Visible = false;
			//
			// lblBackgroundTalkCount
			//
			lblBackgroundTalkCount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblBackgroundTalkCount.AutoSize = true;
			lblBackgroundTalkCount.BackColor = SystemColors.Highlight;
			lblBackgroundTalkCount.Cursor = Cursors.Default;
			lblBackgroundTalkCount.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblBackgroundTalkCount.ForeColor = SystemColors.HighlightText;
			lblBackgroundTalkCount.Location = new Point(34, 71);
			lblBackgroundTalkCount.Name = "lblBackgroundTalkCount";
			lblBackgroundTalkCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblBackgroundTalkCount.Size = new System.Drawing.Size(209, 14);
			lblBackgroundTalkCount.TabIndex = 7;
			lblBackgroundTalkCount.Text = "Anzahl gleichzeitiger Gespräche:§09316§";
			lblBackgroundTalkCount.Visible = false;
			//
			// cboBackgroundTalkLangs
			//
			cboBackgroundTalkLangs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboBackgroundTalkLangs.DropDownStyle = ComboBoxStyle.DropDownList;
			cboBackgroundTalkLangs.FormattingEnabled = true;
			cboBackgroundTalkLangs.Location = new Point(252, 90);
			cboBackgroundTalkLangs.Name = "cboBackgroundTalkLangs";
			cboBackgroundTalkLangs.Size = new System.Drawing.Size(208, 22);
			cboBackgroundTalkLangs.TabIndex = 10;
			cboBackgroundTalkLangs.Visible = false;
			//
			// lblBackgroundTalkLangs
			//
			lblBackgroundTalkLangs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblBackgroundTalkLangs.AutoSize = true;
			lblBackgroundTalkLangs.BackColor = SystemColors.Highlight;
			lblBackgroundTalkLangs.Cursor = Cursors.Default;
			lblBackgroundTalkLangs.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblBackgroundTalkLangs.ForeColor = SystemColors.HighlightText;
			lblBackgroundTalkLangs.Location = new Point(34, 93);
			lblBackgroundTalkLangs.Name = "lblBackgroundTalkLangs";
			lblBackgroundTalkLangs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblBackgroundTalkLangs.Size = new System.Drawing.Size(179, 14);
			lblBackgroundTalkLangs.TabIndex = 9;
			lblBackgroundTalkLangs.Text = "Sprache(n) im Hintergrund:§09317§";
			lblBackgroundTalkLangs.Visible = false;
			//
			// lblBackgroundTalkVolumeUnit
			//
			lblBackgroundTalkVolumeUnit.AutoSize = true;
			lblBackgroundTalkVolumeUnit.BackColor = SystemColors.Highlight;
			lblBackgroundTalkVolumeUnit.Cursor = Cursors.Default;
			lblBackgroundTalkVolumeUnit.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblBackgroundTalkVolumeUnit.ForeColor = SystemColors.HighlightText;
			lblBackgroundTalkVolumeUnit.Location = new Point(298, 51);
			lblBackgroundTalkVolumeUnit.Name = "lblBackgroundTalkVolumeUnit";
			lblBackgroundTalkVolumeUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblBackgroundTalkVolumeUnit.Size = new System.Drawing.Size(155, 14);
			lblBackgroundTalkVolumeUnit.TabIndex = 6;
			lblBackgroundTalkVolumeUnit.Text = "{{X}}% der Lautstärke§09318§";
			lblBackgroundTalkVolumeUnit.Visible = false;
			//
			// txtBackgroundTalkVolume
			//
			txtBackgroundTalkVolume.Location = new Point(252, 47);
			txtBackgroundTalkVolume.Name = "txtBackgroundTalkVolume";
			txtBackgroundTalkVolume.Size = new System.Drawing.Size(40, 20);
			txtBackgroundTalkVolume.TabIndex = 5;
			txtBackgroundTalkVolume.TextAlign = HorizontalAlignment.Right;
			txtBackgroundTalkVolume.Visible = false;
			//
			// chkBackgroundTalk
			//
			chkBackgroundTalk.AutoSize = true;
			chkBackgroundTalk.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkBackgroundTalk.Location = new Point(16, 49);
			chkBackgroundTalk.Name = "chkBackgroundTalk";
			chkBackgroundTalk.Size = new System.Drawing.Size(225, 18);
			chkBackgroundTalk.TabIndex = 4;
			chkBackgroundTalk.Text = "Hintergrundgespräche einbinden§09319§";
			chkBackgroundTalk.UseVisualStyleBackColor = true;
			chkBackgroundTalk.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// lblBackgroundMusicVolumeUnit
			//
			lblBackgroundMusicVolumeUnit.AutoSize = true;
			lblBackgroundMusicVolumeUnit.BackColor = SystemColors.Highlight;
			lblBackgroundMusicVolumeUnit.Cursor = Cursors.Default;
			lblBackgroundMusicVolumeUnit.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblBackgroundMusicVolumeUnit.ForeColor = SystemColors.HighlightText;
			lblBackgroundMusicVolumeUnit.Location = new Point(298, 29);
			lblBackgroundMusicVolumeUnit.Name = "lblBackgroundMusicVolumeUnit";
			lblBackgroundMusicVolumeUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblBackgroundMusicVolumeUnit.Size = new System.Drawing.Size(155, 14);
			lblBackgroundMusicVolumeUnit.TabIndex = 3;
			lblBackgroundMusicVolumeUnit.Text = "{{X}}% der Lautstärke§09320§";
			lblBackgroundMusicVolumeUnit.Visible = false;
			//
			// txtBackgroundMusicVolume
			//
			txtBackgroundMusicVolume.Location = new Point(252, 26);
			txtBackgroundMusicVolume.Name = "txtBackgroundMusicVolume";
			txtBackgroundMusicVolume.Size = new System.Drawing.Size(40, 20);
			txtBackgroundMusicVolume.TabIndex = 2;
			txtBackgroundMusicVolume.TextAlign = HorizontalAlignment.Right;
			txtBackgroundMusicVolume.Visible = false;
			//
			// chkBackgroundMusic
			//
			chkBackgroundMusic.AutoSize = true;
			chkBackgroundMusic.Checked = true;
			chkBackgroundMusic.CheckState = CheckState.Checked;
			chkBackgroundMusic.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkBackgroundMusic.Location = new Point(16, 27);
			chkBackgroundMusic.Name = "chkBackgroundMusic";
			chkBackgroundMusic.Size = new System.Drawing.Size(200, 18);
			chkBackgroundMusic.TabIndex = 1;
			chkBackgroundMusic.Text = "Hintergrundmusik einbinden§09321§";
			chkBackgroundMusic.UseVisualStyleBackColor = true;
			chkBackgroundMusic.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// lblBackgroundTitle
			//
			lblBackgroundTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblBackgroundTitle.AutoSize = true;
			lblBackgroundTitle.BackColor = SystemColors.Highlight;
			lblBackgroundTitle.Cursor = Cursors.Default;
			lblBackgroundTitle.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblBackgroundTitle.ForeColor = SystemColors.HighlightText;
			lblBackgroundTitle.Location = new Point(13, 3);
			lblBackgroundTitle.Name = "lblBackgroundTitle";
			lblBackgroundTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblBackgroundTitle.Size = new System.Drawing.Size(271, 16);
			lblBackgroundTitle.TabIndex = 0;
			lblBackgroundTitle.Text = "Hintergrundmusik und -gespräche§09322§";
			//
			// lblTextPartTitle
			//
			lblTextPartTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblTextPartTitle.AutoSize = true;
			lblTextPartTitle.BackColor = SystemColors.Highlight;
			lblTextPartTitle.Cursor = Cursors.Default;
			lblTextPartTitle.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblTextPartTitle.ForeColor = SystemColors.HighlightText;
			lblTextPartTitle.Location = new Point(13, 20);
			lblTextPartTitle.Name = "lblTextPartTitle";
			lblTextPartTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblTextPartTitle.Size = new System.Drawing.Size(364, 16);
			lblTextPartTitle.TabIndex = 0;
			lblTextPartTitle.Text = "Welche Textteile sollen mitgesprochen werden?§09323§";
			//
			// chkPhrAfterWrd
			//
			chkPhrAfterWrd.AutoSize = true;
			chkPhrAfterWrd.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkPhrAfterWrd.Location = new Point(16, 124);
			chkPhrAfterWrd.Name = "chkPhrAfterWrd";
			chkPhrAfterWrd.Size = new System.Drawing.Size(484, 18);
			chkPhrAfterWrd.TabIndex = 6;
			chkPhrAfterWrd.Text = "Zusammengehörige V+n{{keywords}} und Sätze immer direkt hintereinander sprechen§03038§";
			chkPhrAfterWrd.UseVisualStyleBackColor = true;
			chkPhrAfterWrd.CheckedChanged += new EventHandler(chkPhrAfterWrd_CheckedChanged);
			//
			// chkIncludeIfHalfMissing
			//
			chkIncludeIfHalfMissing.AutoSize = true;
			chkIncludeIfHalfMissing.Checked = true;
			chkIncludeIfHalfMissing.CheckState = CheckState.Checked;
			chkIncludeIfHalfMissing.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkIncludeIfHalfMissing.Location = new Point(16, 104);
			chkIncludeIfHalfMissing.Name = "chkIncludeIfHalfMissing";
			chkIncludeIfHalfMissing.Size = new System.Drawing.Size(389, 18);
			chkIncludeIfHalfMissing.TabIndex = 5;
			chkIncludeIfHalfMissing.Text = "Auch V+einträge sprechen, bei denen nur eine Sprache vertont ist§09168§";
			chkIncludeIfHalfMissing.UseVisualStyleBackColor = true;
			//
			// chkWrdForm
			//
			chkWrdForm.AutoSize = true;
			chkWrdForm.Checked = true;
			chkWrdForm.CheckState = CheckState.Checked;
			chkWrdForm.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkWrdForm.Location = new Point(16, 44);
			chkWrdForm.Name = "chkWrdForm";
			chkWrdForm.Size = new System.Drawing.Size(388, 18);
			chkWrdForm.TabIndex = 1;
			chkWrdForm.Text = "Zugehörige Formen (z.B. unregelmäßige Verbformen) mitsprechen§03039§";
			chkWrdForm.UseVisualStyleBackColor = true;
			//
			// chkComment
			//
			chkComment.AutoSize = true;
			chkComment.Checked = true;
			chkComment.CheckState = CheckState.Checked;
			chkComment.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkComment.Location = new Point(16, 64);
			chkComment.Name = "chkComment";
			chkComment.Size = new System.Drawing.Size(441, 18);
			chkComment.TabIndex = 2;
			chkComment.Text = "Zugehörige Anmerkungen (z.B. Tempusangaben) mitsprechen, sofern vertont§08829§";
			chkComment.UseVisualStyleBackColor = true;
			//
			// chkAddGenus
			//
			chkAddGenus.AutoSize = true;
			chkAddGenus.Checked = true;
			chkAddGenus.CheckState = CheckState.Checked;
			chkAddGenus.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			chkAddGenus.Location = new Point(16, 84);
			chkAddGenus.Name = "chkAddGenus";
			chkAddGenus.Size = new System.Drawing.Size(339, 18);
			chkAddGenus.TabIndex = 4;
			chkAddGenus.Text = "Romanische Sprachen: Genusangabe (m/f) mitsprechen§06477§";
			chkAddGenus.UseVisualStyleBackColor = true;
			//
			// tpgSys
			//
			tpgSys.BackColor = SystemColors.Highlight;
			tpgSys.Controls.Add(chkMixAbf);
			tpgSys.Controls.Add(lblRepetition);
			tpgSys.Controls.Add(optUseSort);
			tpgSys.Controls.Add(optUseSys);
			tpgSys.Controls.Add(pnlSys);
			tpgSys.Controls.Add(pnlSort);
			tpgSys.ForeColor = SystemColors.HighlightText;
			tpgSys.Location = new Point(4, 23);
			tpgSys.Name = "tpgSys";
			tpgSys.Padding = new System.Windows.Forms.Padding(3);
			tpgSys.Size = new System.Drawing.Size(472, 389);
			tpgSys.TabIndex = 1;
			tpgSys.Text = "Wiederholungen§03052§";
			//
			// chkMixAbf
			//
			chkMixAbf.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkMixAbf.AutoSize = true;
			chkMixAbf.Location = new Point(16, 88);
			chkMixAbf.Name = "chkMixAbf";
			chkMixAbf.Size = new System.Drawing.Size(319, 18);
			chkMixAbf.TabIndex = 3;
			chkMixAbf.Text = "V+einträge in Zufallsreihenfolge vom Vorrat nehmen§09841§";
			chkMixAbf.UseVisualStyleBackColor = true;
			chkMixAbf.CheckStateChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// lblRepetition
			//
			lblRepetition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblRepetition.AutoSize = true;
			lblRepetition.BackColor = SystemColors.Highlight;
			lblRepetition.Cursor = Cursors.Default;
			lblRepetition.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblRepetition.ForeColor = SystemColors.HighlightText;
			lblRepetition.Location = new Point(13, 16);
			lblRepetition.Name = "lblRepetition";
			lblRepetition.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblRepetition.Size = new System.Drawing.Size(267, 16);
			lblRepetition.TabIndex = 0;
			lblRepetition.Text = "Wiederholungen beim Sprechen:§10118§";
			//
			// optUseSort
			//
			optUseSort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			optUseSort.AutoSize = true;
			optUseSort.Location = new Point(16, 40);
			optUseSort.Name = "optUseSort";
			optUseSort.Size = new System.Drawing.Size(263, 18);
			optUseSort.TabIndex = 1;
			optUseSort.Text = "Jeden V+eintrag nur einmal vorsprechen§03054§";
			optUseSort.UseVisualStyleBackColor = true;
			optUseSort.CheckedChanged += new EventHandler(optMISC_CheckedChanged);
			//
			// optUseSys
			//
			optUseSys.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			optUseSys.AutoSize = true;
			optUseSys.Checked = true;
			optUseSys.Location = new Point(16, 60);
			optUseSys.Name = "optUseSys";
			optUseSys.Size = new System.Drawing.Size(295, 18);
			optUseSys.TabIndex = 2;
			optUseSys.TabStop = true;
			optUseSys.Text = "V+einträge mehrfach vorsprechen (empfohlen)§03055§";
			optUseSys.UseVisualStyleBackColor = true;
			optUseSys.CheckedChanged += new EventHandler(optMISC_CheckedChanged);
			//
			// pnlSys
			//
			pnlSys.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pnlSys.Controls.Add(lblLearnSysInfo);
			pnlSys.Controls.Add(cboLearnSys);
			pnlSys.Controls.Add(chkRepeatIfNew);
			pnlSys.Controls.Add(chkRepeatIfLowValue);
			pnlSys.Controls.Add(picLearnSys);
			pnlSys.Controls.Add(lblLearnSys);
			pnlSys.Location = new Point(8, 108);
			pnlSys.Name = "pnlSys";
			pnlSys.Size = new System.Drawing.Size(460, 276);
			pnlSys.TabIndex = 4;
			pnlSys.Visible = false;
			//
			// lblLearnSysInfo
			//
			lblLearnSysInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			lblLearnSysInfo.BackColor = SystemColors.Highlight;
			lblLearnSysInfo.Cursor = Cursors.Default;
			lblLearnSysInfo.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblLearnSysInfo.ForeColor = SystemColors.HighlightText;
			lblLearnSysInfo.Location = new Point(318, 108);
			lblLearnSysInfo.Name = "lblLearnSysInfo";
			lblLearnSysInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblLearnSysInfo.Size = new System.Drawing.Size(134, 164);
			lblLearnSysInfo.TabIndex = 4;
			lblLearnSysInfo.Text = "#";
			lblLearnSysInfo.TextAlign = ContentAlignment.MiddleLeft;
			//
			// cboLearnSys
			//
			cboLearnSys.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboLearnSys.DropDownHeight = 240;
			cboLearnSys.DropDownStyle = ComboBoxStyle.DropDownList;
			cboLearnSys.FormattingEnabled = true;
			cboLearnSys.IntegralHeight = false;
			cboLearnSys.Location = new Point(8, 80);
			cboLearnSys.Name = "cboLearnSys";
			cboLearnSys.Size = new System.Drawing.Size(372, 22);
			cboLearnSys.TabIndex = 3;
			//
			// chkRepeatIfNew
			//
			chkRepeatIfNew.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkRepeatIfNew.AutoSize = true;
			chkRepeatIfNew.Location = new Point(8, 0);
			chkRepeatIfNew.Name = "chkRepeatIfNew";
			chkRepeatIfNew.Size = new System.Drawing.Size(300, 18);
			chkRepeatIfNew.TabIndex = 0;
			chkRepeatIfNew.Text = "Neue V+einträge besonders häufig wiederholen§03056§";
			chkRepeatIfNew.UseVisualStyleBackColor = true;
			//
			// chkRepeatIfLowValue
			//
			chkRepeatIfLowValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkRepeatIfLowValue.AutoSize = true;
			chkRepeatIfLowValue.Location = new Point(8, 20);
			chkRepeatIfLowValue.Name = "chkRepeatIfLowValue";
			chkRepeatIfLowValue.Size = new System.Drawing.Size(377, 18);
			chkRepeatIfLowValue.TabIndex = 1;
			chkRepeatIfLowValue.Text = "V+einträge mit niedriger Wertung besonders häufig wiederholen§03057§";
			chkRepeatIfLowValue.UseVisualStyleBackColor = true;
			//
			// picLearnSys
			//
			picLearnSys.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			picLearnSys.Location = new Point(8, 108);
			picLearnSys.Name = "picLearnSys";
			picLearnSys.Size = new System.Drawing.Size(304, 164);
			picLearnSys.TabIndex = 15;
			picLearnSys.TabStop = false;
			picLearnSys.Paint += new PaintEventHandler(picLearnSys_Paint);
			//
			// lblLearnSys
			//
			lblLearnSys.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblLearnSys.AutoSize = true;
			lblLearnSys.BackColor = SystemColors.Highlight;
			lblLearnSys.Cursor = Cursors.Default;
			lblLearnSys.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblLearnSys.ForeColor = SystemColors.HighlightText;
			lblLearnSys.Location = new Point(5, 56);
			lblLearnSys.Name = "lblLearnSys";
			lblLearnSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblLearnSys.Size = new System.Drawing.Size(273, 16);
			lblLearnSys.TabIndex = 2;
			lblLearnSys.Text = "Lernsystem (Karteikarten-System):§03058§";
			//
			// pnlSort
			//
			pnlSort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pnlSort.Controls.Add(lblSortInfo);
			pnlSort.Location = new Point(8, 108);
			pnlSort.Name = "pnlSort";
			pnlSort.Size = new System.Drawing.Size(456, 96);
			pnlSort.TabIndex = 34;
			pnlSort.Visible = false;
			//
			// lblSortInfo
			//
			lblSortInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSortInfo.BackColor = SystemColors.Highlight;
			lblSortInfo.Cursor = Cursors.Default;
			lblSortInfo.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblSortInfo.ForeColor = SystemColors.HighlightText;
			lblSortInfo.Location = new Point(8, 8);
			lblSortInfo.Name = "lblSortInfo";
			lblSortInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblSortInfo.Size = new System.Drawing.Size(440, 80);
			lblSortInfo.TabIndex = 9;
			lblSortInfo.Text = "#";
			//
			// tpgFormat
			//
			tpgFormat.BackColor = SystemColors.Highlight;
			tpgFormat.Controls.Add(chkFormatLRC);
			tpgFormat.Controls.Add(txtDiryLRC);
			tpgFormat.Controls.Add(cmdDiryLRC);
			tpgFormat.Controls.Add(chkWavStereo);
			tpgFormat.Controls.Add(chkFormatTXT);
			tpgFormat.Controls.Add(chkFormatWAV);
			tpgFormat.Controls.Add(chkFormatMP3);
			tpgFormat.Controls.Add(lblFormat);
			tpgFormat.Controls.Add(txtDiryTXT);
			tpgFormat.Controls.Add(pnlMP3);
			tpgFormat.Controls.Add(txtDiryWAV);
			tpgFormat.Controls.Add(txtDiryMP3);
			tpgFormat.Controls.Add(cmdDiryTXT);
			tpgFormat.Controls.Add(cmdDiryWAV);
			tpgFormat.Controls.Add(cmdDiryMP3);
			tpgFormat.ForeColor = SystemColors.HighlightText;
			tpgFormat.Location = new Point(4, 23);
			tpgFormat.Name = "tpgFormat";
			tpgFormat.Size = new System.Drawing.Size(472, 389);
			tpgFormat.TabIndex = 2;
			tpgFormat.Text = "Ausgabeformat(e)§03059§";
			//
			// chkFormatLRC
			//
			chkFormatLRC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkFormatLRC.AutoSize = true;
			chkFormatLRC.Location = new Point(16, 182);
			chkFormatLRC.Name = "chkFormatLRC";
			chkFormatLRC.Size = new System.Drawing.Size(372, 18);
			chkFormatLRC.TabIndex = 12;
			chkFormatLRC.Text = "LRC (Lyrics-Datei zum Mitlesen auf geeigneten Abspielgeräten)§09925§";
			chkFormatLRC.UseVisualStyleBackColor = true;
			chkFormatLRC.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// txtDiryLRC
			//
			txtDiryLRC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDiryLRC.Location = new Point(32, 202);
			txtDiryLRC.Name = "txtDiryLRC";
			txtDiryLRC.ReadOnly = true;
			txtDiryLRC.Size = new System.Drawing.Size(352, 20);
			txtDiryLRC.TabIndex = 13;
			//
			// cmdDiryLRC
			//
			cmdDiryLRC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdDiryLRC.BackColor = SystemColors.Highlight;
			cmdDiryLRC.Cursor = Cursors.Default;
			cmdDiryLRC.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdDiryLRC.ForeColor = SystemColors.HighlightText;
			cmdDiryLRC.Location = new Point(392, 200);
			cmdDiryLRC.Name = "cmdDiryLRC";
			cmdDiryLRC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdDiryLRC.Size = new System.Drawing.Size(64, 22);
			cmdDiryLRC.TabIndex = 14;
			cmdDiryLRC.Text = "{{Dateiordner}} Ändern...§09926§";
			cmdDiryLRC.UseVisualStyleBackColor = false;
			cmdDiryLRC.Click += new EventHandler(cmdDiryLRC_Click);
			//
			// chkWavStereo
			//
			chkWavStereo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkWavStereo.AutoSize = true;
			chkWavStereo.Location = new Point(296, 90);
			chkWavStereo.Name = "chkWavStereo";
			chkWavStereo.Size = new System.Drawing.Size(100, 18);
			chkWavStereo.TabIndex = 5;
			chkWavStereo.Text = "Stereo§03060§";
			chkWavStereo.UseVisualStyleBackColor = true;
			chkWavStereo.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkFormatTXT
			//
			chkFormatTXT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkFormatTXT.AutoSize = true;
			chkFormatTXT.Location = new Point(16, 136);
			chkFormatTXT.Name = "chkFormatTXT";
			chkFormatTXT.Size = new System.Drawing.Size(338, 18);
			chkFormatTXT.TabIndex = 8;
			chkFormatTXT.Text = "TXT (zum Ausdrucken und Mitlesen des Gesprochenen)§03061§";
			chkFormatTXT.UseVisualStyleBackColor = true;
			chkFormatTXT.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkFormatWAV
			//
			chkFormatWAV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkFormatWAV.AutoSize = true;
			chkFormatWAV.Location = new Point(16, 90);
			chkFormatWAV.Name = "chkFormatWAV";
			chkFormatWAV.Size = new System.Drawing.Size(280, 18);
			chkFormatWAV.TabIndex = 4;
			chkFormatWAV.Text = "WAV (z.B. zum Brennen auf eine Audio-CD)§03062§";
			chkFormatWAV.UseVisualStyleBackColor = true;
			chkFormatWAV.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// chkFormatMP3
			//
			chkFormatMP3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			chkFormatMP3.AutoSize = true;
			chkFormatMP3.Checked = true;
			chkFormatMP3.CheckState = CheckState.Checked;
			chkFormatMP3.Location = new Point(16, 44);
			chkFormatMP3.Name = "chkFormatMP3";
			chkFormatMP3.Size = new System.Drawing.Size(395, 18);
			chkFormatMP3.TabIndex = 1;
			chkFormatMP3.Text = "MP3 (für MP3-Player, iPods, Handys, die MP3 abspielen können etc.)§03063§";
			chkFormatMP3.UseVisualStyleBackColor = true;
			chkFormatMP3.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
			//
			// lblFormat
			//
			lblFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFormat.AutoSize = true;
			lblFormat.BackColor = SystemColors.Highlight;
			lblFormat.Cursor = Cursors.Default;
			lblFormat.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblFormat.ForeColor = SystemColors.HighlightText;
			lblFormat.Location = new Point(13, 16);
			lblFormat.Name = "lblFormat";
			lblFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFormat.Size = new System.Drawing.Size(302, 16);
			lblFormat.TabIndex = 0;
			lblFormat.Text = "Ausgabeformat(e) und Ausgabeordner:§03064§";
			//
			// txtDiryTXT
			//
			txtDiryTXT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDiryTXT.Location = new Point(32, 156);
			txtDiryTXT.Name = "txtDiryTXT";
			txtDiryTXT.ReadOnly = true;
			txtDiryTXT.Size = new System.Drawing.Size(352, 20);
			txtDiryTXT.TabIndex = 9;
			//
			// pnlMP3
			//
			pnlMP3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pnlMP3.Controls.Add(hscMP3AlgorithmQuality);
			pnlMP3.Controls.Add(cboMP3BitRate);
			pnlMP3.Controls.Add(cboMP3EncodingType);
			pnlMP3.Controls.Add(hscMP3VBRQuality);
			pnlMP3.Controls.Add(lblMP3);
			pnlMP3.Controls.Add(lblMP3BitRate);
			pnlMP3.Controls.Add(lblMP3AlgorithmQualityLow);
			pnlMP3.Controls.Add(lblMP3AlgorithmQualityHigh);
			pnlMP3.Controls.Add(lblMP3EncodingType);
			pnlMP3.Controls.Add(lblMP3AlgorithmQuality);
			pnlMP3.Controls.Add(lblMP3VBRQuality);
			pnlMP3.Controls.Add(lblMP3VBRQualityHigh);
			pnlMP3.Controls.Add(lblMP3VBRQualityLow);
			pnlMP3.Location = new Point(8, 223);
			pnlMP3.Name = "pnlMP3";
			pnlMP3.Size = new System.Drawing.Size(456, 165);
			pnlMP3.TabIndex = 15;
			//
			// hscMP3AlgorithmQuality
			//
			hscMP3AlgorithmQuality.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			hscMP3AlgorithmQuality.LargeChange = 1;
			hscMP3AlgorithmQuality.Location = new Point(160, 86);
			hscMP3AlgorithmQuality.Maximum = 9;
			hscMP3AlgorithmQuality.Name = "hscMP3AlgorithmQuality";
			hscMP3AlgorithmQuality.Size = new System.Drawing.Size(184, 16);
			hscMP3AlgorithmQuality.TabIndex = 6;
			hscMP3AlgorithmQuality.Value = 2;
			//
			// cboMP3BitRate
			//
			cboMP3BitRate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboMP3BitRate.DropDownHeight = 240;
			cboMP3BitRate.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMP3BitRate.FormattingEnabled = true;
			cboMP3BitRate.IntegralHeight = false;
			cboMP3BitRate.Location = new Point(160, 58);
			cboMP3BitRate.MaxDropDownItems = 11;
			cboMP3BitRate.Name = "cboMP3BitRate";
			cboMP3BitRate.Size = new System.Drawing.Size(184, 22);
			cboMP3BitRate.TabIndex = 4;
			//
			// cboMP3EncodingType
			//
			cboMP3EncodingType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboMP3EncodingType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMP3EncodingType.FormattingEnabled = true;
			cboMP3EncodingType.Location = new Point(160, 32);
			cboMP3EncodingType.Name = "cboMP3EncodingType";
			cboMP3EncodingType.Size = new System.Drawing.Size(184, 22);
			cboMP3EncodingType.TabIndex = 2;
			cboMP3EncodingType.SelectedIndexChanged += new EventHandler(cboMP3EncodingType_SelectedIndexChanged);
			//
			// hscMP3VBRQuality
			//
			hscMP3VBRQuality.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			hscMP3VBRQuality.LargeChange = 1;
			hscMP3VBRQuality.Location = new Point(160, 126);
			hscMP3VBRQuality.Maximum = 4;
			hscMP3VBRQuality.Name = "hscMP3VBRQuality";
			hscMP3VBRQuality.Size = new System.Drawing.Size(184, 16);
			hscMP3VBRQuality.TabIndex = 10;
			hscMP3VBRQuality.Value = 2;
			hscMP3VBRQuality.Visible = false;
			hscMP3VBRQuality.ValueChanged += new EventHandler(hscMP3VBRQuality_ValueChanged);
			//
			// lblMP3
			//
			lblMP3.AutoSize = true;
			lblMP3.BackColor = SystemColors.Highlight;
			lblMP3.Cursor = Cursors.Default;
			lblMP3.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblMP3.ForeColor = SystemColors.HighlightText;
			lblMP3.Location = new Point(8, 8);
			lblMP3.Name = "lblMP3";
			lblMP3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3.Size = new System.Drawing.Size(154, 16);
			lblMP3.TabIndex = 0;
			lblMP3.Text = "MP3-Codierung§03065§";
			//
			// lblMP3BitRate
			//
			lblMP3BitRate.AutoSize = true;
			lblMP3BitRate.BackColor = SystemColors.Highlight;
			lblMP3BitRate.Cursor = Cursors.Default;
			lblMP3BitRate.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3BitRate.ForeColor = SystemColors.HighlightText;
			lblMP3BitRate.Location = new Point(8, 58);
			lblMP3BitRate.Name = "lblMP3BitRate";
			lblMP3BitRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3BitRate.Size = new System.Drawing.Size(83, 14);
			lblMP3BitRate.TabIndex = 3;
			lblMP3BitRate.Text = "Bitrate:§03066§";
			//
			// lblMP3AlgorithmQualityLow
			//
			lblMP3AlgorithmQualityLow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblMP3AlgorithmQualityLow.BackColor = SystemColors.Highlight;
			lblMP3AlgorithmQualityLow.Cursor = Cursors.Default;
			lblMP3AlgorithmQualityLow.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3AlgorithmQualityLow.ForeColor = SystemColors.HighlightText;
			lblMP3AlgorithmQualityLow.Location = new Point(264, 106);
			lblMP3AlgorithmQualityLow.Name = "lblMP3AlgorithmQualityLow";
			lblMP3AlgorithmQualityLow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3AlgorithmQualityLow.Size = new System.Drawing.Size(80, 17);
			lblMP3AlgorithmQualityLow.TabIndex = 8;
			lblMP3AlgorithmQualityLow.Text = "schnell§03067§";
			lblMP3AlgorithmQualityLow.TextAlign = ContentAlignment.TopRight;
			//
			// lblMP3AlgorithmQualityHigh
			//
			lblMP3AlgorithmQualityHigh.BackColor = SystemColors.Highlight;
			lblMP3AlgorithmQualityHigh.Cursor = Cursors.Default;
			lblMP3AlgorithmQualityHigh.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3AlgorithmQualityHigh.ForeColor = SystemColors.HighlightText;
			lblMP3AlgorithmQualityHigh.Location = new Point(160, 106);
			lblMP3AlgorithmQualityHigh.Name = "lblMP3AlgorithmQualityHigh";
			lblMP3AlgorithmQualityHigh.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3AlgorithmQualityHigh.Size = new System.Drawing.Size(88, 17);
			lblMP3AlgorithmQualityHigh.TabIndex = 7;
			lblMP3AlgorithmQualityHigh.Text = "gründlich§03068§";
			//
			// lblMP3EncodingType
			//
			lblMP3EncodingType.AutoSize = true;
			lblMP3EncodingType.BackColor = SystemColors.Highlight;
			lblMP3EncodingType.Cursor = Cursors.Default;
			lblMP3EncodingType.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3EncodingType.ForeColor = SystemColors.HighlightText;
			lblMP3EncodingType.Location = new Point(8, 32);
			lblMP3EncodingType.Name = "lblMP3EncodingType";
			lblMP3EncodingType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3EncodingType.Size = new System.Drawing.Size(160, 14);
			lblMP3EncodingType.TabIndex = 1;
			lblMP3EncodingType.Text = "Codierungs-Verfahren:§03069§";
			//
			// lblMP3AlgorithmQuality
			//
			lblMP3AlgorithmQuality.AutoSize = true;
			lblMP3AlgorithmQuality.BackColor = SystemColors.Highlight;
			lblMP3AlgorithmQuality.Cursor = Cursors.Default;
			lblMP3AlgorithmQuality.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3AlgorithmQuality.ForeColor = SystemColors.HighlightText;
			lblMP3AlgorithmQuality.Location = new Point(8, 86);
			lblMP3AlgorithmQuality.Name = "lblMP3AlgorithmQuality";
			lblMP3AlgorithmQuality.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3AlgorithmQuality.Size = new System.Drawing.Size(111, 14);
			lblMP3AlgorithmQuality.TabIndex = 5;
			lblMP3AlgorithmQuality.Text = "Berechnung:§03070§";
			//
			// lblMP3VBRQuality
			//
			lblMP3VBRQuality.AutoSize = true;
			lblMP3VBRQuality.BackColor = SystemColors.Highlight;
			lblMP3VBRQuality.Cursor = Cursors.Default;
			lblMP3VBRQuality.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3VBRQuality.ForeColor = SystemColors.HighlightText;
			lblMP3VBRQuality.Location = new Point(8, 126);
			lblMP3VBRQuality.Name = "lblMP3VBRQuality";
			lblMP3VBRQuality.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3VBRQuality.Size = new System.Drawing.Size(94, 14);
			lblMP3VBRQuality.TabIndex = 9;
			lblMP3VBRQuality.Text = "Ergebnis:§03071§";
			lblMP3VBRQuality.Visible = false;
			//
			// lblMP3VBRQualityHigh
			//
			lblMP3VBRQualityHigh.BackColor = SystemColors.Highlight;
			lblMP3VBRQualityHigh.Cursor = Cursors.Default;
			lblMP3VBRQualityHigh.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3VBRQualityHigh.ForeColor = SystemColors.HighlightText;
			lblMP3VBRQualityHigh.Location = new Point(160, 146);
			lblMP3VBRQualityHigh.Name = "lblMP3VBRQualityHigh";
			lblMP3VBRQualityHigh.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3VBRQualityHigh.Size = new System.Drawing.Size(96, 17);
			lblMP3VBRQualityHigh.TabIndex = 11;
			lblMP3VBRQualityHigh.Text = "hohe Qualität§03072§";
			lblMP3VBRQualityHigh.Visible = false;
			//
			// lblMP3VBRQualityLow
			//
			lblMP3VBRQualityLow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblMP3VBRQualityLow.BackColor = SystemColors.Highlight;
			lblMP3VBRQualityLow.Cursor = Cursors.Default;
			lblMP3VBRQualityLow.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblMP3VBRQualityLow.ForeColor = SystemColors.HighlightText;
			lblMP3VBRQualityLow.Location = new Point(256, 146);
			lblMP3VBRQualityLow.Name = "lblMP3VBRQualityLow";
			lblMP3VBRQualityLow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblMP3VBRQualityLow.Size = new System.Drawing.Size(88, 17);
			lblMP3VBRQualityLow.TabIndex = 12;
			lblMP3VBRQualityLow.Text = "kleine Dateien§03073§";
			lblMP3VBRQualityLow.TextAlign = ContentAlignment.TopRight;
			lblMP3VBRQualityLow.Visible = false;
			//
			// txtDiryWAV
			//
			txtDiryWAV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDiryWAV.Location = new Point(32, 110);
			txtDiryWAV.Name = "txtDiryWAV";
			txtDiryWAV.ReadOnly = true;
			txtDiryWAV.Size = new System.Drawing.Size(352, 20);
			txtDiryWAV.TabIndex = 6;
			//
			// txtDiryMP3
			//
			txtDiryMP3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDiryMP3.Location = new Point(32, 64);
			txtDiryMP3.Name = "txtDiryMP3";
			txtDiryMP3.ReadOnly = true;
			txtDiryMP3.Size = new System.Drawing.Size(352, 20);
			txtDiryMP3.TabIndex = 2;
			//
			// cmdDiryTXT
			//
			cmdDiryTXT.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdDiryTXT.BackColor = SystemColors.Highlight;
			cmdDiryTXT.Cursor = Cursors.Default;
			cmdDiryTXT.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdDiryTXT.ForeColor = SystemColors.HighlightText;
			cmdDiryTXT.Location = new Point(392, 154);
			cmdDiryTXT.Name = "cmdDiryTXT";
			cmdDiryTXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdDiryTXT.Size = new System.Drawing.Size(64, 22);
			cmdDiryTXT.TabIndex = 10;
			cmdDiryTXT.Text = "{{Dateiordner}} Ändern...§03074§";
			cmdDiryTXT.UseVisualStyleBackColor = false;
			cmdDiryTXT.Click += new EventHandler(cmdDiryTXT_Click);
			//
			// cmdDiryWAV
			//
			cmdDiryWAV.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdDiryWAV.BackColor = SystemColors.Highlight;
			cmdDiryWAV.Cursor = Cursors.Default;
			cmdDiryWAV.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdDiryWAV.ForeColor = SystemColors.HighlightText;
			cmdDiryWAV.Location = new Point(392, 108);
			cmdDiryWAV.Name = "cmdDiryWAV";
			cmdDiryWAV.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdDiryWAV.Size = new System.Drawing.Size(64, 22);
			cmdDiryWAV.TabIndex = 7;
			cmdDiryWAV.Text = "{{Dateiordner}} Ändern...§03075§";
			cmdDiryWAV.UseVisualStyleBackColor = false;
			cmdDiryWAV.Click += new EventHandler(cmdDiryWAV_Click);
			//
			// cmdDiryMP3
			//
			cmdDiryMP3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdDiryMP3.BackColor = SystemColors.Highlight;
			cmdDiryMP3.Cursor = Cursors.Default;
			cmdDiryMP3.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			cmdDiryMP3.ForeColor = SystemColors.HighlightText;
			cmdDiryMP3.Location = new Point(392, 62);
			cmdDiryMP3.Name = "cmdDiryMP3";
			cmdDiryMP3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdDiryMP3.Size = new System.Drawing.Size(64, 22);
			cmdDiryMP3.TabIndex = 3;
			cmdDiryMP3.Text = "{{Dateiordner}} Ändern...§03076§";
			cmdDiryMP3.UseVisualStyleBackColor = false;
			cmdDiryMP3.Click += new EventHandler(cmdDiryMP3_Click);
			//
			// tpgFile
			//
			tpgFile.BackColor = SystemColors.Highlight;
			tpgFile.Controls.Add(lblFileDuration);
			tpgFile.Controls.Add(txtFileDuration);
			tpgFile.Controls.Add(txtFileNum);
			tpgFile.Controls.Add(lblFileElementInfo);
			tpgFile.Controls.Add(lblSplitToFiles);
			tpgFile.Controls.Add(lblFileNameExample);
			tpgFile.Controls.Add(lblFileNumInfo);
			tpgFile.Controls.Add(lblFileNum);
			tpgFile.Controls.Add(lblTempBufferSize);
			tpgFile.Controls.Add(lblFileName);
			tpgFile.Controls.Add(txtFileName);
			tpgFile.Controls.Add(cboFileElement);
			tpgFile.Controls.Add(optFileDuration);
			tpgFile.Controls.Add(optOneFile);
			tpgFile.ForeColor = SystemColors.HighlightText;
			tpgFile.Location = new Point(4, 23);
			tpgFile.Name = "tpgFile";
			tpgFile.Size = new System.Drawing.Size(472, 389);
			tpgFile.TabIndex = 3;
			tpgFile.Text = "Dateiname(n)§03077§";
			//
			// lblFileDuration
			//
			lblFileDuration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFileDuration.AutoSize = true;
			lblFileDuration.BackColor = SystemColors.Highlight;
			lblFileDuration.Cursor = Cursors.Default;
			lblFileDuration.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFileDuration.ForeColor = SystemColors.HighlightText;
			lblFileDuration.Location = new Point(248, 326);
			lblFileDuration.Name = "lblFileDuration";
			lblFileDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFileDuration.Size = new System.Drawing.Size(86, 14);
			lblFileDuration.TabIndex = 12;
			lblFileDuration.Text = "Minuten§03078§";
			//
			// txtFileDuration
			//
			txtFileDuration.Location = new Point(200, 322);
			txtFileDuration.Name = "txtFileDuration";
			txtFileDuration.Size = new System.Drawing.Size(40, 20);
			txtFileDuration.TabIndex = 11;
			txtFileDuration.Text = "5";
			txtFileDuration.TextAlign = HorizontalAlignment.Right;
			txtFileDuration.TextChanged += new EventHandler(txtFileDuration_TextChanged);
			//
			// txtFileNum
			//
			txtFileNum.Location = new Point(200, 232);
			txtFileNum.Name = "txtFileNum";
			txtFileNum.Size = new System.Drawing.Size(40, 20);
			txtFileNum.TabIndex = 7;
			txtFileNum.Text = "1";
			txtFileNum.TextAlign = HorizontalAlignment.Right;
			txtFileNum.TextChanged += new EventHandler(txtFileNum_TextChanged);
			//
			// lblFileElementInfo
			//
			lblFileElementInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFileElementInfo.BackColor = SystemColors.Highlight;
			lblFileElementInfo.Cursor = Cursors.Default;
			lblFileElementInfo.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFileElementInfo.ForeColor = SystemColors.HighlightText;
			lblFileElementInfo.Location = new Point(16, 40);
			lblFileElementInfo.Name = "lblFileElementInfo";
			lblFileElementInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFileElementInfo.Size = new System.Drawing.Size(432, 56);
			lblFileElementInfo.TabIndex = 1;
			lblFileElementInfo.Text = "#";
			//
			// lblSplitToFiles
			//
			lblSplitToFiles.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSplitToFiles.AutoSize = true;
			lblSplitToFiles.BackColor = SystemColors.Highlight;
			lblSplitToFiles.Cursor = Cursors.Default;
			lblSplitToFiles.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblSplitToFiles.ForeColor = SystemColors.HighlightText;
			lblSplitToFiles.Location = new Point(13, 280);
			lblSplitToFiles.Name = "lblSplitToFiles";
			lblSplitToFiles.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblSplitToFiles.Size = new System.Drawing.Size(306, 16);
			lblSplitToFiles.TabIndex = 8;
			lblSplitToFiles.Text = "Aufteilung in ein oder mehrere Dateien§03079§";
			//
			// lblFileNameExample
			//
			lblFileNameExample.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFileNameExample.AutoSize = true;
			lblFileNameExample.BackColor = SystemColors.Highlight;
			lblFileNameExample.Cursor = Cursors.Default;
			lblFileNameExample.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFileNameExample.ForeColor = SystemColors.HighlightText;
			lblFileNameExample.Location = new Point(16, 136);
			lblFileNameExample.Name = "lblFileNameExample";
			lblFileNameExample.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFileNameExample.Size = new System.Drawing.Size(352, 14);
			lblFileNameExample.TabIndex = 4;
			lblFileNameExample.Text = "Beispielergebnis: (bitte fügen Sie oben Text und Platzhalter ein)§03080§";
			//
			// lblFileNumInfo
			//
			lblFileNumInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFileNumInfo.BackColor = SystemColors.Highlight;
			lblFileNumInfo.Cursor = Cursors.Default;
			lblFileNumInfo.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFileNumInfo.ForeColor = SystemColors.HighlightText;
			lblFileNumInfo.Location = new Point(16, 160);
			lblFileNumInfo.Name = "lblFileNumInfo";
			lblFileNumInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFileNumInfo.Size = new System.Drawing.Size(432, 72);
			lblFileNumInfo.TabIndex = 5;
			lblFileNumInfo.Text = "#";
			//
			// lblFileNum
			//
			lblFileNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFileNum.AutoSize = true;
			lblFileNum.BackColor = SystemColors.Highlight;
			lblFileNum.Cursor = Cursors.Default;
			lblFileNum.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblFileNum.ForeColor = SystemColors.HighlightText;
			lblFileNum.Location = new Point(16, 235);
			lblFileNum.Name = "lblFileNum";
			lblFileNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFileNum.Size = new System.Drawing.Size(210, 14);
			lblFileNum.TabIndex = 6;
			lblFileNum.Text = "Fortlaufende Nummer beginnt bei:§03081§";
			//
			// lblTempBufferSize
			//
			lblTempBufferSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblTempBufferSize.AutoSize = true;
			lblTempBufferSize.BackColor = SystemColors.Highlight;
			lblTempBufferSize.Cursor = Cursors.Default;
			lblTempBufferSize.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblTempBufferSize.ForeColor = SystemColors.HighlightText;
			lblTempBufferSize.Location = new Point(16, 352);
			lblTempBufferSize.Name = "lblTempBufferSize";
			lblTempBufferSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblTempBufferSize.Size = new System.Drawing.Size(264, 14);
			lblTempBufferSize.TabIndex = 13;
			lblTempBufferSize.Text = "Temporär erforderlicher Festplattenspeicher:§03082§";
			//
			// lblFileName
			//
			lblFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblFileName.AutoSize = true;
			lblFileName.BackColor = SystemColors.Highlight;
			lblFileName.Cursor = Cursors.Default;
			lblFileName.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold);
			lblFileName.ForeColor = SystemColors.HighlightText;
			lblFileName.Location = new Point(16, 16);
			lblFileName.Name = "lblFileName";
			lblFileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFileName.Size = new System.Drawing.Size(282, 16);
			lblFileName.TabIndex = 0;
			lblFileName.Text = "Dateiname für die Ausgabedateien:§03083§";
			//
			// txtFileName
			//
			txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFileName.HideSelection = false;
			txtFileName.Location = new Point(16, 104);
			txtFileName.Name = "txtFileName";
			txtFileName.Size = new System.Drawing.Size(280, 20);
			txtFileName.TabIndex = 2;
			txtFileName.TextChanged += new EventHandler(txtFileName_TextChanged);
			//
			// cboFileElement
			//
			cboFileElement.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cboFileElement.DropDownHeight = 240;
			cboFileElement.DropDownStyle = ComboBoxStyle.DropDownList;
			cboFileElement.FormattingEnabled = true;
			cboFileElement.IntegralHeight = false;
			cboFileElement.Location = new Point(304, 104);
			cboFileElement.MaxDropDownItems = 11;
			cboFileElement.Name = "cboFileElement";
			cboFileElement.Size = new System.Drawing.Size(144, 22);
			cboFileElement.TabIndex = 3;
			cboFileElement.SelectedIndexChanged += new EventHandler(cboFileElement_SelectedIndexChanged);
			//
			// optFileDuration
			//
			optFileDuration.AutoSize = true;
			optFileDuration.Checked = true;
			optFileDuration.Location = new Point(16, 324);
			optFileDuration.Name = "optFileDuration";
			optFileDuration.Size = new System.Drawing.Size(198, 18);
			optFileDuration.TabIndex = 10;
			optFileDuration.TabStop = true;
			optFileDuration.Text = "Dateilänge jeweils maximal:§03084§";
			optFileDuration.UseVisualStyleBackColor = true;
			optFileDuration.CheckedChanged += new EventHandler(optMISC_CheckedChanged);
			//
			// optOneFile
			//
			optOneFile.AutoSize = true;
			optOneFile.Location = new Point(16, 304);
			optOneFile.Name = "optOneFile";
			optOneFile.Size = new System.Drawing.Size(203, 18);
			optOneFile.TabIndex = 9;
			optOneFile.Text = "Alles in eine Datei speichern§03085§";
			optOneFile.UseVisualStyleBackColor = true;
			optOneFile.CheckedChanged += new EventHandler(optMISC_CheckedChanged);
			//
			// wSmartAudio
			//
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(tabSmartAudio);
			this.Location = new Point(4, -4);
			this.Name = "wSmartAudio";
			Size = new System.Drawing.Size(506, 439);
			this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
			tabSmartAudio.ResumeLayout(false);
			tpgSimple.ResumeLayout(false);
			tpgSimple.PerformLayout();
			tpgContent.ResumeLayout(false);
			tpgContent.PerformLayout();
			pnlPhr.ResumeLayout(false);
			pnlPhr.PerformLayout();
			pnlWrd.ResumeLayout(false);
			pnlWrd.PerformLayout();
			tpgSettings.ResumeLayout(false);
			tpgSettings.PerformLayout();
			pnlBackgroundSound.ResumeLayout(false);
			pnlBackgroundSound.PerformLayout();
			tpgSys.ResumeLayout(false);
			tpgSys.PerformLayout();
			pnlSys.ResumeLayout(false);
			pnlSys.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picLearnSys).EndInit();
			pnlSort.ResumeLayout(false);
			tpgFormat.ResumeLayout(false);
			tpgFormat.PerformLayout();
			pnlMP3.ResumeLayout(false);
			pnlMP3.PerformLayout();
			tpgFile.ResumeLayout(false);
			tpgFile.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
