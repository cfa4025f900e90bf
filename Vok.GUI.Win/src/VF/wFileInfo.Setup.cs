/*
 * Hosts the settings dialog for a V+ file (the type named V+datei in its German resources): the
 * constructor wires the form's controls into UI adapter objects, and Show loads them for one of
 * three modes. The constructor builds two language panels, their auto-text rule editors,
 * media-source lists, numeric text boxes and a progress indicator, then hands them all to the
 * uFileInfo helper mU through New2. Show asks mU to prepare, rebuilds the tab set for the mode,
 * and fills controls from defaults (new file) or from mU.VF (existing file or copy). It then shows
 * the form and returns mU.Result. The mbChanging flag is raised around most of this filling.
 */
#pragma warning disable CA1416

namespace Vok.GUI.Win.VF
{
	using Core.VF;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Vok.GUI.Win;
	using Core;
	using Core.VEntry;
	using VEntry;

	internal partial class wFileInfo : Form
	{
		/// <summary>
		/// Builds the form once; Show may then be called to present it. mU is created first because
		/// CurIsoLang1 and CurIsoLang2 are bound as delegates further down.
		/// </summary>
		internal wFileInfo(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uFileInfo(mSession);

			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);

			cMonoProblemWin.CBO_AutoCompleteMode_set(cboLang_1, AutoCompleteMode.Suggest);
			cMonoProblemWin.CBO_AutoCompleteSource_set(cboLang_1, AutoCompleteSource.ListItems);

			cMonoProblemWin.CBO_AutoCompleteMode_set(cboLang_2, AutoCompleteMode.Suggest);
			cMonoProblemWin.CBO_AutoCompleteSource_set(cboLang_2, AutoCompleteSource.ListItems);

			// Language selectors for the standard-folder and target-group combo boxes; they reach
			// mU only through New2 at the end.
			Core.Lang.cIsoLangSelUI StandardFolderUILangSel = new Lang.cIsoLangSelWin(cboStandardFolder);
			Core.Lang.cIsoLangSelUI TargetGroupUILangSel = new Lang.cIsoLangSelWin(cboTargetGroup);

			// cboMainCS_0 is passed to both language adapters, so the two languages share that one
			// combo box while every other control exists once per language.
			cFileInfoLangUI LangUI1 = new cFileInfoLangWin(cboLang_1, txtLangCaption_1,
				 cboUseMediaCollsAud_1, cboUseMediaCollsPic_1, cboUseMediaCollsVid_1, cboUseMediaCollsTxt_1, cboUseMediaCollsPho_1,
				 cboHapiLang_1, cboDefStyWrd_1, cboDefStyPhr_1, cboDefStyAddInf_1, cboMainCS_1, cboMainCS_0, txtSpecialChar_1, cboImeSupport_1, cboAlignMirror_1,
				 cboAddInfSymbol_1, cboVocCaptForm_1, cboVocCaptComment_1, cboVocCaptAddInf_1, cboVocCaptPhr_1, cboAutoRigUseInf_1);
			// Each language gets four auto-text editors: Rig and Aud rules, each for words (false)
			// and phrases (true). The word and phrase editors of one rule share the text boxes and
			// differ only in their check boxes, which matches the hint text set in
			// lblAutoTextInfo.
			cAutoTextUI AutoTextRigWrd1 = new cAutoTextWin(LangUI1, 1, false, chkAutoRigAndPuzDelPrefixWrd_1, txtAutoRigAndPuzDelPrefix_1, chkAutoRigAndPuzDelSuffixWrd_1, txtAutoRigAndPuzDelSuffix_1, chkAutoRigAndPuzDelBracksWrd_1, txtAutoRigAndPuzDelBracks_1, chkAutoRigAndPuzDelStylesWrd_1, txtAutoRigAndPuzDelStyles_1, chkAutoRigAndPuzReplaceWrd_1, txtAutoRigAndPuzReplace_1);
			cAutoTextUI AutoTextAudWrd1 = new cAutoTextWin(LangUI1, 1, false, chkAutoAudAndPhoDelPrefixWrd_1, txtAutoAudAndPhoDelPrefix_1, chkAutoAudAndPhoDelSuffixWrd_1, txtAutoAudAndPhoDelSuffix_1, chkAutoAudAndPhoDelBracksWrd_1, txtAutoAudAndPhoDelBracks_1, chkAutoAudAndPhoDelStylesWrd_1, txtAutoAudAndPhoDelStyles_1, chkAutoAudAndPhoReplaceWrd_1, txtAutoAudAndPhoReplace_1);
			cAutoTextUI AutoTextRigPhr1 = new cAutoTextWin(LangUI1, 1, true, chkAutoRigAndPuzDelPrefixPhr_1, txtAutoRigAndPuzDelPrefix_1, chkAutoRigAndPuzDelSuffixPhr_1, txtAutoRigAndPuzDelSuffix_1, chkAutoRigAndPuzDelBracksPhr_1, txtAutoRigAndPuzDelBracks_1, chkAutoRigAndPuzDelStylesPhr_1, txtAutoRigAndPuzDelStyles_1, chkAutoRigAndPuzReplacePhr_1, txtAutoRigAndPuzReplace_1);
			cAutoTextUI AutoTextAudPhr1 = new cAutoTextWin(LangUI1, 1, true, chkAutoAudAndPhoDelPrefixPhr_1, txtAutoAudAndPhoDelPrefix_1, chkAutoAudAndPhoDelSuffixPhr_1, txtAutoAudAndPhoDelSuffix_1, chkAutoAudAndPhoDelBracksPhr_1, txtAutoAudAndPhoDelBracks_1, chkAutoAudAndPhoDelStylesPhr_1, txtAutoAudAndPhoDelStyles_1, chkAutoAudAndPhoReplacePhr_1, txtAutoAudAndPhoReplace_1);
			LangUI1.InitAutoText(AutoTextRigWrd1, AutoTextAudWrd1, AutoTextRigPhr1, AutoTextAudPhr1, mSession.mColors);

			cFileInfoLangUI LangUI2 = new cFileInfoLangWin(cboLang_2, txtLangCaption_2,
				cboUseMediaCollsAud_2, cboUseMediaCollsPic_2, cboUseMediaCollsVid_2, cboUseMediaCollsTxt_2, cboUseMediaCollsPho_2, cboHapiLang_2, cboDefStyWrd_2, cboDefStyPhr_2, cboDefStyAddInf_2, cboMainCS_2, cboMainCS_0, txtSpecialChar_2, cboImeSupport_2, cboAlignMirror_2, cboAddInfSymbol_2, cboVocCaptForm_2, cboVocCaptComment_2, cboVocCaptAddInf_2, cboVocCaptPhr_2, cboAutoRigUseInf_2);
			cAutoTextUI AutoTextRigWrd2 = new cAutoTextWin(LangUI2, 2, false, chkAutoRigAndPuzDelPrefixWrd_2, txtAutoRigAndPuzDelPrefix_2, chkAutoRigAndPuzDelSuffixWrd_2, txtAutoRigAndPuzDelSuffix_2, chkAutoRigAndPuzDelBracksWrd_2, txtAutoRigAndPuzDelBracks_2, chkAutoRigAndPuzDelStylesWrd_2, txtAutoRigAndPuzDelStyles_2, chkAutoRigAndPuzReplaceWrd_2, txtAutoRigAndPuzReplace_2);
			cAutoTextUI AutoTextAudWrd2 = new cAutoTextWin(LangUI2, 2, false, chkAutoAudAndPhoDelPrefixWrd_2, txtAutoAudAndPhoDelPrefix_2, chkAutoAudAndPhoDelSuffixWrd_2, txtAutoAudAndPhoDelSuffix_2, chkAutoAudAndPhoDelBracksWrd_2, txtAutoAudAndPhoDelBracks_2, chkAutoAudAndPhoDelStylesWrd_2, txtAutoAudAndPhoDelStyles_2, chkAutoAudAndPhoReplaceWrd_2, txtAutoAudAndPhoReplace_2);
			cAutoTextUI AutoTextRigPhr2 = new cAutoTextWin(LangUI2, 2, true, chkAutoRigAndPuzDelPrefixPhr_2, txtAutoRigAndPuzDelPrefix_2, chkAutoRigAndPuzDelSuffixPhr_2, txtAutoRigAndPuzDelSuffix_2, chkAutoRigAndPuzDelBracksPhr_2, txtAutoRigAndPuzDelBracks_2, chkAutoRigAndPuzDelStylesPhr_2, txtAutoRigAndPuzDelStyles_2, chkAutoRigAndPuzReplacePhr_2, txtAutoRigAndPuzReplace_2);
			cAutoTextUI AutoTextAudPhr2 = new cAutoTextWin(LangUI2, 2, true, chkAutoAudAndPhoDelPrefixPhr_2, txtAutoAudAndPhoDelPrefix_2, chkAutoAudAndPhoDelSuffixPhr_2, txtAutoAudAndPhoDelSuffix_2, chkAutoAudAndPhoDelBracksPhr_2, txtAutoAudAndPhoDelBracks_2, chkAutoAudAndPhoDelStylesPhr_2, txtAutoAudAndPhoDelStyles_2, chkAutoAudAndPhoReplacePhr_2, txtAutoAudAndPhoReplace_2);
			LangUI2.InitAutoText(AutoTextRigWrd2, AutoTextAudWrd2, AutoTextRigPhr2, AutoTextAudPhr2, mSession.mColors);

			// The seven category boxes are indexed by the cFileInfo.nDefCat values 0 to 6 in the
			// loop below and in ActivateCatTransfer. The assertions guard those fixed counts: 7
			// here and 8 train-content boxes used by Show.
			mchkCategories = new CheckBox[] { chkCategory_0, chkCategory_1, chkCategory_2, chkCategory_3, chkCategory_4, chkCategory_5, chkCategory_6 };
			gM.AssertTrue(mchkCategories.Length == 7);

			mcboTrainConts = new ComboBox[] { cboTrainCont_0, cboTrainCont_1, cboTrainCont_2, cboTrainCont_3, cboTrainCont_4, cboTrainCont_5, cboTrainCont_6, cboTrainCont_7 };
			gM.AssertTrue(mcboTrainConts.Length == 8);

			// The flag starts at EarlyInitializeDone and becomes true only at the end of the
			// constructor. The Size and ClientSize setters pass it on, so sizes set during setup
			// can be told apart from later ones.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			if (gV.Confirm(false))
			{
				chkForDemo.Visible = true;
				cboAuthorType.Visible = true;
			}
			else
			{
				chkForDemo.Visible = false;
				cboAuthorType.Visible = false;
			}

			// Index 0 is left unused so that slots 1 and 2 match the language numbers. Each list
			// reads its current language through a delegate to mU, so it follows language changes
			// made after construction.
			Core.Med.cMediaSourcesUI[] MediaSourcesUIs = new Core.Med.cMediaSourcesUI[3];
			MediaSourcesUIs[1] = new Med.cMediaSourcesWin(mSession, new Core.Med.cMediaSourcesUI.GetCurIsoLang(mU.CurIsoLang1), new cSession.ShowMediaSelect(mSession.W.ShowWMediaSelect), true, false, lstMediaSource_1, cmdMediaSourceUp_1, cmdMediaSourceDown_1, cmdMediaSourceAddFolder_1, cmdMediaSourceAddColl_1, cmdMediaSourceEdit_1, cmdMediaSourceDelete_1, cmdMediaSourceDestForNew_1, ToolTip1);
			MediaSourcesUIs[2] = new Med.cMediaSourcesWin(mSession, new Core.Med.cMediaSourcesUI.GetCurIsoLang(mU.CurIsoLang2), new cSession.ShowMediaSelect(mSession.W.ShowWMediaSelect), true, false, lstMediaSource_2, cmdMediaSourceUp_2, cmdMediaSourceDown_2, cmdMediaSourceAddFolder_2, cmdMediaSourceAddColl_2, cmdMediaSourceEdit_2, cmdMediaSourceDelete_2, cmdMediaSourceDestForNew_2, ToolTip1);

			// The width and height boxes start at 1600 and 1200, the same values Show writes back
			// for a new file.
			mTxtDeskSizeX = new cTxtNumWin(txtDeskSizeX, true, true, true, 480, 8000, 10, 100, 1600);
			mTxtDeskSizeY = new cTxtNumWin(txtDeskSizeY, true, true, true, 400, 8000, 10, 100, 1200);
			mTxtExpMin = new cTxtNumWin(txtExpMin, true, true, true, gM.mFontSizes.SizeMin, gM.mFontSizes.SizeMax, 1f, 3f, 10f, true);
			mTxtExpMax = new cTxtNumWin(txtExpMax, true, true, true, gM.mFontSizes.SizeMin, gM.mFontSizes.SizeMax, 1f, 3f, 24f, true);

			mProgress = new cProgressWin(picStatus, true, ToolTip1, mSession.mColors.Col(Core.UI.cColors.nType.SystemHighlight), true);

			cTocFieldsUI vocTocFieldsUI = new cTocFieldsUI(new cTocFieldUI[]
			{
				new cTocFieldWin(cboTocField_0),
				new cTocFieldWin(cboTocField_1),
				new cTocFieldWin(cboTocField_2),
				new cTocFieldWin(cboTocField_3)
			});

			mControlsV7 = new cControlsV7Win(this, null, new Button[0]);

			// Applies localized resources to the form and sets its caption. The label texts below
			// are then set explicitly, overriding whatever that call produced.
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.FileInfo, mUI.Res(1380, "Einstellungen zur V+datei"));

			lblPhrCont1.Text = gV.Tx("- ~1",
				mUI.Res(1319, "Lücken eintragen:"));
			lblWrdCont1.Text = gV.Tx("- ~1",
				mUI.Res(1321, "Formen eintragen:"));
			lblWrdDictCont1.Text = gV.Tx("- ~1",
				mUI.Res(1326, "Formen diktieren:"));
			lblPhrDictCont1.Text = gV.Tx("- ~1",
				mUI.Res(1328, "Lücken diktieren:"));
			lblCatInfo.Text = mUI.Res(1381, "Mit Zusatzkategorien können Sie V+einträge nach Kapiteln, Wortarten, Schwierigkeitsgrad, Häufigkeit etc. ordnen. Bitte geben Sie an, welche zusätzlichen Informationen Sie zu Ihren V+einträgen eingeben möchten:");
			lblWarning.Text = mUI.Res(1382, "Hinweis: Bitte beachten Sie, dass die Zusatzkategorien 'Kapitel' und 'Lektion{{unit}}' - vom Namen abgesehen - dasselbe sind. Es wird empfohlen, nur eine dieser beiden Zusatzkategorien zu verwenden.");
			lblTipp.Text = mUI.Res(1383, "Tipp: Bewegen Sie den Mauszeiger über eine Zusatzkategorie, um nähere Erläuterungen und Beispiele zu erhalten!");
			lblAutoTextInfo.Text = mUI.Res(1384, "Hinweis: Mit den Kontrollkästchen können Sie die Einstellungen aktivieren und deaktivieren. Das erste Kästchen bezieht sich immer auf die V+n{{keywords}} (= Stichwörter) der jeweiligen Sprache, das zweite Kästchen auf die Sätze.");

			// Category names and tooltips come from cFileInfo by enum value; for example, vi = 3
			// labels chkCategory_3 with the name for (nDefCat)3.
			for (int vi = 0; vi < 7; vi++)
			{
				var vCat = (cFileInfo.nDefCat) vi;
				mchkCategories[vi].Text = cFileInfo.DefCatName(vCat, mUI, false);
				ToolTip1.SetToolTip(mchkCategories[vi], cFileInfo.DefCatToolTip(vCat, mUI));
			}

			// One tooltip, with two example rule strings filled into ~1 and ~2, is shared by the
			// labels and both languages' replace boxes for both rules.
			var sReplaceToolTip = gV.Tx(mUI.Res(8648, "Geben Sie hier durch Komma getrennte Ersetzungsvorschriften ein, Beispiel: '~1' (vereinfachte Schreibweise: '~2')"), "â->a, á->a, ä->ae", "âa, áa, äae");
			ToolTip1.SetToolTip(lblAutoRigAndPuzReplace, sReplaceToolTip);
			ToolTip1.SetToolTip(txtAutoRigAndPuzReplace_1, sReplaceToolTip);
			ToolTip1.SetToolTip(txtAutoRigAndPuzReplace_2, sReplaceToolTip);
			ToolTip1.SetToolTip(lblAutoAudAndPhoReplace, sReplaceToolTip);
			ToolTip1.SetToolTip(txtAutoAudAndPhoReplace_1, sReplaceToolTip);
			ToolTip1.SetToolTip(txtAutoAudAndPhoReplace_2, sReplaceToolTip);

			// The general form colors are resolved first. The warning label then gets its own
			// warning colors, which are not overwritten afterwards.
			mSession.W.ResolveColors(this, cForms.nForm.FileInfo);
			lblWarning.BackColor = mSession.mColors.Col(Core.UI.cColors.nType.Warning);
			lblWarning.ForeColor = mSession.mColors.Col(Core.UI.cColors.nType.WarningText);

			// The selection is made with mbChanging raised, the same flag Show holds while it
			// fills controls.
			if (tabInfo.TabPages.Contains(tpgLang))
			{
				mbChanging = true;
				tabInfo.SelectedTab = tpgLang;
				mbChanging = false;
			}

			if (gV.Confirm(true))
			{
				lblHapiLang.Visible = true;
			}

			// Both language panels are initialised before New2 hands them to mU.
			LangUI1.Init(mUI);
			LangUI2.Init(mUI);

			gF.CboFill(cboFilterSort, mUI.Res(1394, "{{Sortierung der V+tabelle:}} Nach Datensatznummer (empfohlen)#Nach aktueller Sortierung der V+liste im Menü 'Bearbeiten'#Nach Zufallsgenerator"), -1);
			gF.CboFill(cboAuthorType, Core.Access.cAccess.AuthorTypes(mUI), -1);
			gF.CboFill(cboPosQA, mUI.Res(10591, "Frage oben, Antwort unten#Frage unten, Antwort oben#Frage links, Antwort rechts#Frage rechts, Antwort links"), 2);
			gF.CboFill(cboStyleQA, mUI.Res(10592, "{{Darstellung des Anzeigefelds:}} Transparent, ohne Rahmen#Transparent, mit Rahmen#Farbig, ohne Rahmen#Farbig, mit Rahmen"), 2);
			dgvAbbrevs.Columns[0].HeaderText = mUI.Res(10052, "Abkürzung");
			dgvAbbrevs.Columns[1].HeaderText = mUI.Res(10053, "Erklärung");

			lvwStat.Columns.Add(mUI.Res(9450, "Textart"));
			lvwStat.Columns.Add(mUI.Res(9451, "Sprache 1"));
			lvwStat.Columns.Add(mUI.Res(9452, "Sprache 2"));
			lvwStat.Columns.Add(mUI.Res(9453, "Gesamt"));
			lvwStat.Columns.Add(mUI.Res(9454, "Einträge"));
			lvwStat.Columns.Add(mUI.Res(9455, "längster Text"));
			lvwStat.Columns.Add(mUI.Res(9456, "Textmenge"));
			// Runs the list's layout handler once now that all seven columns exist.
			lvwStat_Layout(null, null);

			// Everything mU works through is passed in here, so this must stay after all adapters
			// are built and initialised.
			mU.New2(LangUI1, LangUI2, StandardFolderUILangSel, TargetGroupUILangSel, MediaSourcesUIs[1], MediaSourcesUIs[2], vocTocFieldsUI);

			mbInitializeDone = true;
		}

		/// <summary>
		/// Modes: NewFile sets bNew, ExistingFile sets bChange, NewFileCopy sets neither. Copy
		/// still takes the existing-file branch for loading values, because it reads them from
		/// mU.VF.
		/// </summary>
		internal uFileInfo.cResult Show(uFileInfo.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);

			mbChanging = true;
			cFormsWin.SetFrmTitle(this, cForms.nForm.FileInfo, vArgs.Title(mUI));

			if (vArgs is uFileInfo.cShowArgsNewFileCopy)
			{
				lblCatTransfer.Text = gV.Tx(mUI.Res(8511, "Zusatzkategorien von '~1' übertragen"), ((uFileInfo.cShowArgsNewFileCopy) vArgs).SourceFileBase);
			}

			// The train types are reloaded on every Show because the form instance can be shown
			// more than once.
			cCheckedListWin<uFileInfo.cTrainType>.ToLst(mU.GetTrainTypeList(), lstTrainType, true);
			// mU receives the language of the previous Show, and the current one is then
			// remembered. The first call gets whatever mLastIsoLang held initially.
			mU.InitCbos(mLastIsoLang);
			mLastIsoLang = mUI.CurIsoLang;

			bool bChange = vArgs.Mode == uFileInfo.nMode.ExistingFile;
			bool bNew = (vArgs.Mode == uFileInfo.nMode.NewFile);
			// Only an existing file locks the name; its box is then styled like a flat control
			// rather than an input field.
			txtName.ReadOnly = bChange;
			if (bChange)
			{
				txtName.BackColor = mSession.mColors.Col(Core.UI.cColors.nType.SystemControl);
				txtName.ForeColor = mSession.mColors.Col(Core.UI.cColors.nType.SystemControlText);
				txtName.BorderStyle = BorderStyle.None;
			}
			else
			{
				txtName.BackColor = mSession.mColors.Col(Core.UI.cColors.nType.SystemWindow);
				txtName.ForeColor = mSession.mColors.Col(Core.UI.cColors.nType.SystemWindowText);
				txtName.BorderStyle = BorderStyle.Fixed3D;
			}

			txtFolder.ReadOnly = true;
			txtFolder.Text = vArgs.Folder;

			// Installed is never selectable, and Common or Personal only when creating a file, so
			// an existing file cannot change its location here.
			OptLocation(cFile.nLocation.Installed).Enabled = false;
			OptLocation(cFile.nLocation.Common).Enabled = !bChange;
			OptLocation(cFile.nLocation.Personal).Enabled = !bChange;

			var A = mSession.mShow;
			// The tab set is rebuilt on each Show, and only the language tab is unconditional.
			// Styles count toward the input tab only for non-existing files. The category tab is
			// skipped for existing files, sort for new files, and statistics appear only for
			// existing files.
			tabInfo.TabPages.Clear();
			tabInfo.TabPages.Add(tpgLang);
			if ((A.FileInfo_Input_Sty && !bChange) || A.FileInfo_Input_DefSty || A.FileInfo_Input_Input || A.FileInfo_Input_VocCapt)
			{
				tabInfo.TabPages.Add(tpgInput);
			}
			if (A.FileInfo_Cat && !bChange)
			{
				tabInfo.TabPages.Add(tpgCat);
			}
			if (A.FileInfo_Med)
			{
				tabInfo.TabPages.Add(tpgMed);
			}
			if (A.FileInfo_Train)
			{
				tabInfo.TabPages.Add(tpgTrain);
			}
			if (A.FileInfo_Auto)
			{
				tabInfo.TabPages.Add(tpgAuto);
			}
			if (A.FileInfo_Sort && !bNew)
			{
				tabInfo.TabPages.Add(tpgSort);
			}
			if (A.FileInfo_Info)
			{
				tabInfo.TabPages.Add(tpgInfo);
			}
			if (A.FileInfo_Stat & bChange)
			{
				tabInfo.TabPages.Add(tpgStat);
			}

			bool bExtOpt = mU.IsPhonInstalled;
			// The language panel sits higher when the media panel is shown. Pix converts the base
			// values before use.
			pnlLangMain.Top = (A.FileInfo_Lang_Media == true) ? cOS.Pix(8) : cOS.Pix(16);
			pnlMedia.Visible = A.FileInfo_Lang_Media;
			lblUseMediaCollsPho.Visible = bExtOpt;
			cboUseMediaCollsPho_1.Visible = bExtOpt;
			cboUseMediaCollsPho_2.Visible = bExtOpt;

			pnlSty.Visible = (A.FileInfo_Input_Sty & bNew);
			pnlDefSty.Visible = A.FileInfo_Input_DefSty;
			pnlInput.Visible = A.FileInfo_Input_Input;
			pnlVocCapt.Visible = A.FileInfo_Input_VocCapt;

			cmdSuggestion.Visible = bChange;
			picStatus.Visible = false;
			cmdStopSuggestion.Visible = false;
			// Unit-option buttons are only shown for existing files and copies, and only when this
			// Confirm check passes.
			if (gV.Confirm(false))
			{
				cmdSetFileSpecificMedColls.Visible = true;
				bool vb = !bNew;
				lblSetUnitOptTitle.Visible = vb;
				cmdSetUnitOptModern.Visible = vb;
				cmdSetUnitOptAncient.Visible = vb;
				cmdSetUnitOptTranslation.Visible = vb;
				cmdSetUnitOptForms.Visible = vb;
				cmdSetUnitOptSpeakForms.Visible = vb;
			}

			pnlIndex.Visible = bChange;
			lblDiryCapt.Visible = bChange;
			txtDiry.Visible = bChange;
			lblResultsFolderFile.Visible = bChange;
			txtResultsFolderFile.Visible = bChange;
			cmdChangeResultsFile.Visible = false;

			// New files and copies start in the demo folder when access is restricted, replacing
			// the folder passed in vArgs.
			if (!bChange)
			{
				if (gM.mAccess.RestrictToDemoFolder)
				{
					txtFolder.Text = mUI.msDemoFolder;
					txtFolder.ReadOnly = true;
				}

				// A copy offers the source file's categories for transfer; a plain new file passes
				// null, which hides the transfer panel.
				if (vArgs.Mode == uFileInfo.nMode.NewFileCopy)
				{
					ActivateCatTransfer(((uFileInfo.cShowArgsNewFileCopy) vArgs).VF);
				}
				else
				{
					ActivateCatTransfer();
				}
				// demo:
				chkForDemo.Checked = gM.mAccess.CreateDemoVFOnly;
				CurAuthorType = gM.mAccess.NewVFAuthorType;
			}

			if (bNew)
			{
				uFileInfo.cShowArgsNewFile A2 = (uFileInfo.cShowArgsNewFile) vArgs;
				CboDefStyFill();
				cboStyFile.Items.Clear();
				cboStyFile.Items.AddRange(mU.StyFiles);
				gF.SetCbo(cboStyFile, mU.DefaultStyFile, true);
				// mbInitializeDone is set true at the end of the constructor, so on a constructed
				// form this refresh runs.
				if (mbInitializeDone)
				{
					RefreshStyFiles();
				}

				// The flag is lowered between the two language steps, so the name, the location
				// option and VFLocationChanged are set with it false. It is raised again before
				// the remaining defaults.
				mU.InitLangUIsNewFileA();
				RefreshLangLabels();
				mbChanging = false;

				txtName.Text = mU.InitialName;
				OptLocation(mU.InitialLocation).Checked = true;
				VFLocationChanged(true);

				mU.InitLangUIsNewFileB(A2);
				mbChanging = true;

				gF.SetCbo(cboFilterSort, 0);

				var vInfo = new cVFInfo(mSession.mUser.Name, "", cFileInfo.DefaultVFContentsInfo(mUI));
				ActivateInfo(vInfo, vArgs.Mode);

				// Runs after the location option is checked above, so CurLocation already reflects
				// the initial location.
				mU.InitMediaSourcesNewFile(CurLocation);

				RefreshCboTrainCont();
				// The defaults string must hold at least eight characters, one per train-content
				// box. Each value is clamped to 0 to 3, so a character read as 5 selects index 3.
				string sTrainCont = mU.DefaultTrainConts;
				for (int k = 0; k <= 7; k++)
				{
					gF.SetCbo(mcboTrainConts[k], gV.MinMaxInt(gV.DataInt(sTrainCont[k]), 0, 3));
				}

				chkTableOrientationVertical.Checked = false;

				// Frage-/Antwortfeld
				chkPosQA.Checked = false;
				gF.SetCbo(cboPosQA, 2);
				chkStyleQA.Checked = false;
				gF.SetCbo(cboStyleQA, 2);

				// Schriftgröße Expand-Min/Max
				chkExpMinMax.Checked = false;
				mTxtExpMin.SngValue = 10f;
				mTxtExpMax.SngValue = 24f;

				// Fenstergröße
				chkDeskSize.Checked = false;
				mTxtDeskSizeX.ShoValue = 1600;
				mTxtDeskSizeY.ShoValue = 1200;

				// A name supplied by the caller overrides the initial name, and the labels are
				// then refreshed again.
				if (gV.StrHasContent(A2.Name))
				{
					txtName.Text = A2.Name;
				}

				RefreshLangLabels();
			}
			else
			{
				txtName.Text = mU.InitialName;
				txtDiry.Text = mU.InitialDiry;
				ShowResultsFolderFile();
				OptLocation(mU.InitialLocation).Checked = true;

				CboDefStyFill();

				mU.InitLangUIsExistingOrCopy();
				RefreshLangLabels();

				cVF V = mU.VF;

				// Lowering the flag here leaves it false for all remaining steps of this branch
				// until the form is shown.
				mbChanging = true;
				mU.InitTocFieldsAndSort();
				mbChanging = false;
				lblSetSort.Text = cSortFields.Caption(true, V.mFieldListsSet.mSort, V, mUI);
				lblSetSortTut.Text = cSortFields.Caption(true, V.mFieldListsSet.mSortTut, V, mUI);

				CurFilterSort = V.meFilterSort;

				var vInfo = new cVFInfo(V);
				ActivateInfo(vInfo, vArgs.Mode);

				mU.InitMediaSourcesExistingOrCopy(CurLocation);

				RefreshCboTrainCont();
				CurTrainCont = V.msTrainCont;

				chkTableOrientationVertical.Checked = V.mbTableOrientationVertical;

				chkPosQA.Checked = V.mbOverridePosQA;
				gF.SetCbo(cboPosQA, (int) V.mhPosQAOverride);
				chkStyleQA.Checked = V.mbOverrideStyleQA;
				gF.SetCbo(cboStyleQA, (int) V.mhStyleQAOverride);

				chkExpMinMax.Checked = V.mbOverrideExp;
				mTxtExpMin.SngValue = V.mfExpMinOverride;
				mTxtExpMax.SngValue = V.mfExpMaxOverride;

				chkDeskSize.Checked = V.mbExpandDeskSize;
				mTxtDeskSizeX.ShoValue = V.mhDeskSizeXMinExpand;
				mTxtDeskSizeY.ShoValue = V.mhDeskSizeYMinExpand;

				// Only a true existing file loads its demo flag and author type and starts the
				// index status; a copy keeps the values taken from the access settings above.
				if (vArgs.Mode == uFileInfo.nMode.ExistingFile)
				{
					chkForDemo.Checked = V.mbForDemo;
					CurAuthorType = V.meAuthorType;
					IndexCalcStatus();
				}
			}

			CalcInfoMedDiry();
			ShowAddInfSymbolAndAncientWarning();

			lvwStat.Items.Clear();
			CalcMedFolders();

			// The flag is lowered before the tab is selected, so the selection counts as an
			// ordinary change.
			mbChanging = false;

			if (vArgs.Mode == uFileInfo.nMode.NewFile)
			{
				// Setting SelectedTab to the tab already selected raises no SelectedIndexChanged
				// event in Windows Forms, so the handler is called directly to make sure it runs.
				if (tabInfo.TabPages.Contains(tpgLang))
				{
					tabInfo.SelectedTab = tpgLang;
					TabInfoSelectedIndexChanged();
				}
			}
			else if (vArgs.Mode == uFileInfo.nMode.NewFileCopy)
			{
				if (tabInfo.TabPages.Contains(tpgInfo))
				{
					tabInfo.SelectedTab = tpgInfo;
					TabInfoSelectedIndexChanged();
				}
			}

			mSession.W.ShowModalForm(cForms.nForm.FileInfo, this);

			// The result is read from mU after ShowModalForm returns.
			return mU.Result;
		}

		private void IndexCalcStatus()
		{
			// The index status text is computed by mU from the current name box and written back
			// through LblIndexStatusSetText.
			mU.IndexCalcStatus2(txtName.Text, LblIndexStatusSetText);
		}

		private void ShowResultsFolderFile()
		{
			txtResultsFolderFile.Text = mU.ResultsFolderFile;
		}

		private void CboDefStyFill()
		{
			// The previous flag value is restored rather than cleared, so a caller that already
			// had mbChanging raised keeps it raised after the fill.
			bool b = mbChanging;
			mbChanging = true;
			mU.CboDefStyFill2();
			mbChanging = b;
		}

		/// <summary>
		/// With a source holding categories, for example three, both lists receive three checked
		/// entries and all seven default categories are unchecked. With null or zero categories the
		/// panel is hidden, and the creation panel moves up to where the transfer panel would
		/// start.
		/// </summary>
		private void ActivateCatTransfer(cVF vVF = null)
		{
			bool bCatTransfer = (!object.ReferenceEquals(vVF, null) && vVF.CatCount > 0);
			lstCatTransferName.Items.Clear();
			lstCatTransferContent.Items.Clear();
			if (bCatTransfer)
			{
				foreach (string sName in vVF.CatNames)
				{
					lstCatTransferName.Items.Add(sName, true);
					lstCatTransferContent.Items.Add(sName, true);
				}
				for (int vi = 0; vi < 7; vi++)
				{
					mchkCategories[vi].Checked = false;
				}
			}
			pnlCatTransfer.Visible = bCatTransfer;
			pnlCatCreate.Top = bCatTransfer ? pnlCatTransfer.Bottom : pnlCatTransfer.Top;
			lblCatCreate.Text = (bCatTransfer) ? mUI.Res(8512, "Weitere Zusatzkategorien erstellen") : mUI.Res(8513, "Zusatzkategorien erstellen");
		}

		/// <summary>
		/// Only an existing file shows its creation time; new files and copies get an empty date
		/// label. The other fields are copied from vInfo unchanged.
		/// </summary>
		private void ActivateInfo(cVFInfo vInfo, uFileInfo.nMode veMode)
		{
			txtAuthor.Text = vInfo.Author;
			if (veMode == uFileInfo.nMode.ExistingFile)
			{
				lblDateTime.Text = gV.Tx(mUI.Res(1404, "{{Datei erstellt}} am ~1 Uhr"), gV.CultStr(vInfo.DateTimeCreated, true));
			}
			else
			{
				lblDateTime.Text = "";
			}
			txtCopyright.Text = vInfo.Copyright;
			chkEnterAuthor.Checked = vInfo.EnterAuthor;
			txtContent.Text = vInfo.Contents;
			txtComm.Text = vInfo.Comment;
			DgvAbbrevsFromData(vInfo.Abbrevs);
			chkShowEditMessage.Checked = vInfo.EditMessageVisible;
			txtEditMessage.Text = vInfo.EditMessage;
		}

		/// <summary>
		/// Hides Form.Size so the auto-scale helper sees each size before it is applied.
		/// Assignments made through a plain Form reference bypass this setter.
		/// </summary>
		public new System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.FileInfo);
				base.Size = value;
			}
		}
		/// <summary>
		/// Same interception for ClientSize, passing the current initialisation flag so early sizes
		/// can be told apart from later ones.
		/// </summary>
		public new Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.FileInfo);
				base.ClientSize = value;
			}
		}

		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, cForms.nForm.FileInfo);
		}
	}
}
