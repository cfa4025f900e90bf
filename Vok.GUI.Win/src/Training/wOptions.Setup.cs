/*
 * Sets up the options dialog. The constructor attaches event handlers, wraps numeric text boxes in
 * cTxtNumWin objects, fills combo and list boxes with resource strings and hides controls that the
 * current access or session does not offer, then calls mU.New2. Show refreshes the microphone
 * list, lets mU prepare, loads values through OptionsSet and opens the form modally.
 * mbInitializeDone is the shared gate: the change handlers below return at once while it is false,
 * so filling controls during construction does not start cross-updates between them. cboPosBox and
 * cboPosStat correct each other, guarded by the miChanging counter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.GUI.Win;
using static Vok.Core.gM;

namespace Vok.GUI.Win.Training
{
	partial class wOptions
	{
		// Für HAPI
		private short[,] mhTmpHapiGarbage_HAPI = new short[2, 6];
		/// <summary>
		/// Together with mhTmpHapiGarbage_HAPI this forms a [2, 6] grid. The first index is the GUI
		/// line: 0 pairs with the Abf text boxes and 1 with the Conn boxes in txtHapiGarbage_HAPI
		/// and txtHapiLimit_HAPI. The second index is an nHapiLang value cast to int, so any
		/// language value read through these arrays must stay below 6.
		/// </summary>
		private short[,] mhTmpHapiLimit_HAPI = new short[2, 6];
		/// <summary>
		/// Maps a cboHapiLangEdit item index to its language. cboHapiLangEdit_SelectedIndexChanged
		/// indexes it with SelectedIndex directly, so the combo may hold at most six items, and
		/// each used slot must be set before that handler reacts.
		/// </summary>
		private nHapiLang[] meHapiLangOfCboLI_HAPI = new nHapiLang[6];
		/// <summary>
		/// The session is stored first because mUI, mU and the mTxtSysChangeGoal starting value
		/// below read from it. Handlers are attached only after InitializeComponent has created the
		/// controls.
		/// </summary>
		internal wOptions(cSessionWin vSession) : base()
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uOptions(mSession);
			InitializeComponent();
			// The bat and ball speed scroll bars share one pair of handlers, so any difference
			// between them has to come from sender.
			hscTrazBatSpeed.Scroll += hscTrazMISCSpeed_Scroll;
			hscTrazBatSpeed.ValueChanged += hscTrazMISCSpeed_ValueChanged;
			hscTrazBallSpeed.Scroll += hscTrazMISCSpeed_Scroll;
			hscTrazBallSpeed.ValueChanged += hscTrazMISCSpeed_ValueChanged;
			cmdHapiTest.Click += cmdHapiTest_Click;
			tmrHapiTest.Tick += tmrHapiTest_Tick;
			cmdRecordNoise.Click += cmdRecordNoise_Click;
			txtHapiGarbageConn.Validating += txtHapiGarbageConn_Validating;
			txtHapiLimitConn.Validating += txtHapiLimitConn_Validating;
			txtHapiGarbageAbf.Validating += txtHapiGarbageAbf_Validating;
			txtHapiLimitAbf.Validating += txtHapiLimitAbf_Validating;
			cboHapiLangEdit.SelectedIndexChanged += cboHapiLangEdit_SelectedIndexChanged;
			cmdMusicSelNone1.Click += cmdMusicSelNone1_Click;
			cmdMusicSelAll1.Click += cmdMusicSelAll1_Click;
			cmdMusicSelNone0.Click += cmdMusicSelNone0_Click;
			cmdMusicSelAll0.Click += cmdMusicSelAll0_Click;
			lstMusic_1.KeyDown += lstMusic_1_KeyDown;
			cMonoProblemWin.InitializeComponent2(this);
			// The HAPI text box arrays are built only when gV.Confirm(true) returns true. The HAPI
			// cTxtNumWin block below and cboHapiLangEdit_SelectedIndexChanged sit behind the same
			// check, so shown code never reaches these arrays otherwise.
			if (gV.Confirm(true))
			{
				txtHapiGarbage_HAPI = new TextBox[] { txtHapiGarbageAbf, txtHapiGarbageConn };
				txtHapiLimit_HAPI = new TextBox[] { txtHapiLimitAbf, txtHapiLimitConn };
			}
			// Five slots, of which only 1 to 3 get a control, while 0 and 4 stay null. The nMT
			// loop further down indexes this array only for Pic, Vid and Txt, so those enum values
			// have to land on the filled slots.
			cboPlayMode = new ComboBox[5];
			cboPlayMode[1] = cboPlayMode_1;
			cboPlayMode[2] = cboPlayMode_2;
			cboPlayMode[3] = cboPlayMode_3;
			// Thirteen combos, indexed by the loop below with the values 0 to 12 cast to
			// nAudioPlayMode. cboAudioPlayMode_12 is later shown only when the Speak train type is
			// available.
			cboAudioPlayMode = new ComboBox[] { cboAudioPlayMode_0, cboAudioPlayMode_1, cboAudioPlayMode_2, cboAudioPlayMode_3, cboAudioPlayMode_4, cboAudioPlayMode_5, cboAudioPlayMode_6, cboAudioPlayMode_7, cboAudioPlayMode_8, cboAudioPlayMode_9, cboAudioPlayMode_10, cboAudioPlayMode_11, cboAudioPlayMode_12 };
			lstMusic = new CheckedListBox[] { lstMusic_0, lstMusic_1 };
			// Each numeric text box gets a cTxtNumWin wrapper. Most pass three true flags and five
			// numbers. The font size boxes use mFontSizes.SizeMin and SizeMax as their first two
			// numbers and add a trailing true.
			mTxtAutoSaveUnitMin = new cTxtNumWin(txtAutoSaveUnitMin, true, true, true, 0D, 60D, 1D, 5D, 5D);
			mTxtBoxAnimLen = new cTxtNumWin(txtBoxAnimLen, true, true, true, 5D, 300D, 1D, 10D, 50D);
			mTxtBreakMin = new cTxtNumWin(txtBreakMin, true, true, true, 0D, 999D, 1D, 10D, 5D);
			mTxtBreakSec = new cTxtNumWin(txtBreakSec, true, true, true, 1D, 999D, 1D, 10D, 20D);
			mTxtDeskSizeXAbf = new cTxtNumWin(txtDeskSizeXAbf, true, true, true, 480D, 8000D, 10D, 100D, 1280D);
			mTxtDeskSizeXCon = new cTxtNumWin(txtDeskSizeXCon, true, true, true, 480D, 8000D, 10D, 100D, 1280D);
			mTxtDeskSizeXGap = new cTxtNumWin(txtDeskSizeXGap, true, true, true, 480D, 8000D, 10D, 100D, 1280D);
			mTxtDeskSizeYAbf = new cTxtNumWin(txtDeskSizeYAbf, true, true, true, 400D, 8000D, 10D, 100D, 1024D);
			mTxtDeskSizeYCon = new cTxtNumWin(txtDeskSizeYCon, true, true, true, 400D, 8000D, 10D, 100D, 1024D);
			mTxtDeskSizeYGap = new cTxtNumWin(txtDeskSizeYGap, true, true, true, 400D, 8000D, 10D, 100D, 1024D);
			mTxtExpMinAbf = new cTxtNumWin(txtExpMinAbf, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 8D, true);
			mTxtExpMinCon = new cTxtNumWin(txtExpMinCon, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 8D, true);
			mTxtExpMinGap = new cTxtNumWin(txtExpMinGap, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 12D, true);
			mTxtExpMaxAbf = new cTxtNumWin(txtExpMaxAbf, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 18D, true);
			mTxtExpMaxCon = new cTxtNumWin(txtExpMaxCon, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 18D, true);
			mTxtExpMaxGap = new cTxtNumWin(txtExpMaxGap, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 12D, true);
			mTxtFrmMedShowSize = new cTxtNumWin(txtFrmMedShowSize, true, true, true, 10D, 90D, 1D, 10D, 25D);
			if (gV.Confirm(true))
			{
				// Unlike the wrappers around them, the four HAPI wrappers pass false as their
				// third flag.
				mTxtHapiGarbageAbf_HAPI = new cTxtNumWin(txtHapiGarbageAbf, true, true, false, 0D, 100D, 1D, 10D, 33D);
				mTxtHapiGarbageConn_HAPI = new cTxtNumWin(txtHapiGarbageConn, true, true, false, 0D, 100D, 1D, 10D, 33D);
				mTxtHapiLimitAbf_HAPI = new cTxtNumWin(txtHapiLimitAbf, true, true, false, 0D, 100D, 1D, 10D, 80D);
				mTxtHapiLimitConn_HAPI = new cTxtNumWin(txtHapiLimitConn, true, true, false, 0D, 100D, 1D, 10D, 80D);
			}
			mTxtMCSizeH = new cTxtNumWin(txtMCSizeH, true, true, true, 10D, 50D, 1D, 10D, 20D);
			mTxtSpeakHapiSize = new cTxtNumWin(txtSpeakHapiSize, true, true, true, 10D, 80D, 1D, 10D, 50D);
			mTxtMCSizeV = new cTxtNumWin(txtMCSizeV, true, true, true, 10D, 50D, 1D, 10D, 20D);
			mTxtPlayAudioDelay = new cTxtNumWin(txtPlayAudioDelay, true, true, true, 0D, 30D, 1D, 10D, 3D);
			mTxtPlayAudioDelayClick = new cTxtNumWin(txtPlayAudioDelayClick, true, true, true, 0D, 1D, 0.1D, 0.1D, 0.3D);
			mTxtPlayAudioDelayBetween = new cTxtNumWin(txtPlayAudioDelayBetween, true, true, true, 0D, 200D, 1D, 10D, 0D);
			// mTxtNoise and mTxtGateCloseWidth use the longer argument list: false, two empty
			// strings, true and 3 follow the five numbers.
			mTxtNoise = new cTxtNumWin(txtNoise, true, true, true, 0.001F, 0.1F, 0.001D, 0.01D, 0.01F, false, "", "", true, 3);
			mTxtGateCloseWidth = new cTxtNumWin(txtGateWidth, true, true, true, 0.1D, 1D, 0.01D, 0.1D, 0.3D, false, "", "", true, 3);
			mTxtRateLimit = new cTxtNumWin(txtRateLimit, true, true, true, 0D, 100D, 1D, 10D, 80D);
			mTxtEnlargeButtonsX = new cTxtNumWin(txtEnlargeButtonsX, true, true, true, 1D, 2D, 0.1D, 1D, 1D);
			mTxtEnlargeButtonsY = new cTxtNumWin(txtEnlargeButtonsY, true, true, true, 1D, 4D, 0.1D, 1D, 1D);
			mTxtRtfInputFontSize = new cTxtNumWin(txtRtfInputFontSize, true, true, true, mFontSizes.SizeMin, mFontSizes.SizeMax, 1D, 3D, 14D, true);
			mTxtSlowScrollTime = new cTxtNumWin(txtSlowScrollTime, true, true, true, 0D, 100D, 1D, 10D, 50D);
			mTxtSpellMisMax = new cTxtNumWin(txtSpellMisMax, true, true, true, 1D, 20D, 1D, 5D, 2D);
			mTxtSpellMisMin = new cTxtNumWin(txtSpellMisMin, true, true, true, 1D, 20D, 1D, 5D, 1D);
			// The last number comes from the session's mTrainOpt.mhSysChangeGoal instead of a
			// literal, and " " and "%" are passed where mTxtNoise passes empty strings.
			mTxtSysChangeGoal = new cTxtNumWin(txtSysChangeGoal, true, true, true, 10D, 90D, 1D, 10D, mSession.mTrainOpt.mhSysChangeGoal, false, " ", "%");
			mTxtTrazKeyLock = new cTxtNumWin(txtTrazKeyLock, true, true, true, 0D, 3D, 0.1D, 1D, 1D);
			mTxtTrazGameSleep = new cTxtNumWin(txtTrazGameSleep, true, true, true, 0D, 3D, 0.1D, 1D, 0.5D);
			mTxtMusicVolumeTrain = new cTxtNumWin(txtMusicVolumeTrain, true, true, true, 1D, 100D, 1D, 10D, 100D);
			mTxtMusicVolumeHapi = new cTxtNumWin(txtMusicVolumeHapi, true, true, true, 1D, 100D, 1D, 10D, 100D);
			mTxtMusicVolumeBreak = new cTxtNumWin(txtMusicVolumeBreak, true, true, true, 1D, 100D, 1D, 10D, 100D);
			mTxtMusicVolumeSession = new cTxtNumWin(txtMusicVolumeSession, true, true, true, 1D, 100D, 1D, 10D, 100D);
			// mbInitializeDone starts from cMonoProblemWin.EarlyInitializeDone, not from false, so
			// that value decides whether handlers react during the rest of this constructor. It is
			// forced to true only at the very end.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			lblAlwaysDecodeMP3.Text = mUI.Res(2597, "Ändern Sie diese Einstellungen, wenn Vertonungen nicht oder unvollständig (d.h. 'abgehackt' oder 'verschluckt') wiedergegeben werden, und erhöhen Sie oben ggf. die Verzögerung zwischen aufeinanderfolgenden Dateien");
			lblWavRecInfo1.Text = mUI.Res(7989, "Das Ende einer Audio-Aufnahme kann automatisch bestimmt werden. Dazu muss das Programm die Lautstärke der Hintergrundgeräusche (Rauschpegel) messen.");
			lblWavRecInfo2.Text = mUI.Res(8157, "Hinweis: Ein zu hoch eingestellter Rauschpegel kann dazu führen, dass Teile der Sprachaufnahme (z.B. Wortendungen) abgeschnitten werden; ein zu niedrig eingestellter Rauschpegel kann dazu führen, dass die Aufnahme nicht automatisch beendet wird.");
			chkMusicSession.Text = mUI.Res(8301, "Während der übrigen Arbeit mit dem+V+trainer");
			// The second argument is a wildcard path for gM.meCUR_VERSION: the data folder,
			// gIO.DirSep, the wav folder, gIO.DirSep, the gong file name, "*" and the gong suffix.
			chkBreakGong.Text = gV.Tx(mUI.Res(8302, "Signal am &Ende der Pause (~1)"), cInstallInfo.FolderNameData(gM.meCUR_VERSION) + gIO.DirSep + cInstallInfo.FolderNameWav(gM.meCUR_VERSION) + gIO.DirSep + cFile.FileName(gM.meCUR_VERSION, cFile.nType.Gong_) + "*" + cFile.Suffix(gM.meCUR_VERSION, cFile.nType.Gong_));
			mControlsV7 = new cControlsV7Win(this, cmdOK);
			// Resource and colour resolution for the whole form run here, after the labels above
			// get their texts and before the combo boxes below are filled.
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.Options, mUI.Res(2596, "Optionen zum V+training"), cUI.nResolveMode.FirstTimeStoreIDs, null);
			mSession.W.ResolveColors(this, cForms.nForm.Options, cColors.nResolveMode.FirstTimeStoreColors);
			// The HAPI panel and the HAPI music checkbox follow mHapi.HasAnyLang. cmdHapiTest is
			// hidden either way, even though its Click handler was attached above.
			bool eHapiHasAnyLang = false;
			eHapiHasAnyLang = mHapi.HasAnyLang;
			pnlHapi.Visible = eHapiHasAnyLang;
			cmdHapiTest.Visible = false;
			chkMusicHapi.Visible = eHapiHasAnyLang;
			gF.CboFill(cboPosControl, mUI.Res(2598, "Oben im Fenster#Unten im Fenster#Links im Fenster#Rechts im Fenster"), -2);
			gF.CboFill(cboPosQA, mUI.Res(2599, "Frage oben, Antwort unten#Frage unten, Antwort oben#Frage links, Antwort rechts#Frage rechts, Antwort links"), -2);
			// LoadCboPosRtf runs right after cboPosQA is filled, which is the same call
			// cboPosQA_SelectedIndexChanged makes once initialization is done.
			LoadCboPosRtf();
			gF.CboFill(cboPosMC, mUI.Res(2600, "{{Position des Auswahlfelds:}} Über Frage / Antwort#Unter Frage / Antwort#Links von Frage / Antwort#Rechts von Frage / Antwort"), -2);
			// LoadCboPos follows the fills of cboPosControl and cboPosQA. The position handlers
			// below make the same call after each change.
			LoadCboPos();
			// The items come from two resource strings joined with '#': the fixed column counts
			// first, then the per-column maxima.
			gF.CboFill(cboMCLayout, mUI.Res(2601, "Immer in 1 Spalte#Immer in 2 Spalten#Immer in 3 Spalten#Immer in 4 Spalten#Immer in 5 Spalten") + "#" + mUI.Res(2602, "Maximal 3 pro Spalte#Maximal 4 pro Spalte#Maximal 5 pro Spalte#Maximal 6 pro Spalte#Maximal 7 pro Spalte#Maximal 8 pro Spalte#Maximal 9 pro Spalte#Maximal 10 pro Spalte"), -2);
			gF.CboFill(cboSortWrdAndPhr, mUI.Res(6440, "(Beliebig)#Erst alle V+n{{keywords}}, dann alle Sätze#Erst alle Sätze, dann alle V+n{{keywords}}#V+n{{keywords}} direkt vor den zugehörigen Sätzen#Sätze direkt vor den zugehörigen V+n{{keywords}}#V+n{{keywords}} irgendwann vor den zugehörigen Sätzen#Sätze irgendwann vor den zugehörigen V+n{{keywords}}"), -1);
			foreach (ComboBox c3 in new ComboBox[] { cboStyleQA, cboStyleMC, cboStyleBox, cboStyleStat })
				gF.CboFill(c3, mUI.Res(2603, "{{Darstellung des Anzeigefelds:}} Transparent, ohne Rahmen#Transparent, mit Rahmen#Farbig, ohne Rahmen#Farbig, mit Rahmen"), -2);
			gF.CboFill(cboStyleRtf, mUI.Res(2604, "Transparent#Farbig#Lückenfarbe"), -2);
			foreach (ComboBox c1 in new ComboBox[] { cboAlignQAbf, cboAlignQCon, cboAlignQGap, cboAlignAAbf, cboAlignACon, cboAlignAGap })
				gF.CboFill(c1, mUI.Res(2605, "Oben linksbündig#Oben zentriert#Oben rechtsbündig#Mitte linksbündig#Mitte zentriert#Mitte rechtsbündig#Unten linksbündig#Unten zentriert#Unten rechtsbündig"), -2);
			foreach (ComboBox c4 in new ComboBox[] { cboDispInfoAbf, cboDispInfoCon, cboDispInfoGap, cboDispSentAbf, cboDispSentCon, cboDispSentGap })
				gF.CboFill(c4, mUI.Res(2606, "Nie#Auf Wunsch; neu layouten#Auf Wunsch; Platz freihalten#Sofort"), -2);
			// Filled with three direct Items.Add calls after clearing, so the item indices are 0,
			// 1 and 2 in this order.
			cboEqualizeScale.Items.Clear();
			cboEqualizeScale.Items.Add(mUI.Res(2607, "Text in jedem Feld so groß wie möglich darstellen"));
			cboEqualizeScale.Items.Add(mUI.Res(2608, "Einheitliche Schriftgröße in allen Feldern"));
			cboEqualizeScale.Items.Add(mUI.Res(2609, "Einheitliche Schriftgröße, auch beim Aufdecken von Beispielsätzen"));
			gF.CboFill(cboRateStyle, mUI.Res(2610, "{{Wertung anzeigen:}} Als Prozentzahl#Als Farbe#In Worten#Gar nicht"), -2);
			gF.CboFill(cboControlVisSymbol, mUI.Res(8374, "Nie anzeigen#Nur bei Bedarf anzeigen#Immer anzeigen"), -2);
			gF.CboFill(cboControlVisEdgesFormGap, mUI.Res(8375, "Nicht anzeigen#Nur 'Alle auflösen'#Alle anzeigen"), -2);
			gF.CboFill(cboAbfMisMode, mUI.Res(2612, "{{Die Bewertung der Tastatureingabe wird...}} Durch 0% / 100% ersetzt, falls Eingabefeld leer#Immer durch 0% / 100% ersetzt#Immer übernommen (keine Eingabe = 0%)"), -2);
			// Walks all 13 audio modes by casting the loop index. Each mode picks its item string,
			// and five modes share one string.
			for (int iMode = 0; iMode <= 13 - 1; iMode++)
			{
				string strMode = null;
				switch ((nAudioPlayMode)iMode)
				{
					case nAudioPlayMode.View:
						{
							strMode = mUI.Res(2613, "{{Trainingstyp Ansehen: Audio-Dateien abspielen:}} (Nur per Mausklick)#Beim Aufdecken, sofort#Beim Aufdecken, verzögert#Beim Fixieren, sofort#Beim Fixieren, verzögert");
							break;
						}

					case nAudioPlayMode.Super:
					case nAudioPlayMode.Train:
					case nAudioPlayMode.MChoiceQu:
					case nAudioPlayMode.Memo:
					case nAudioPlayMode.Speak:
						{
							strMode = mUI.Res(2614, "(Nur per Mausklick)#Sofort#Verzögert");
							break;
						}

					case nAudioPlayMode.Connect:
						{
							strMode = mUI.Res(2615, "{{Trainingstyp Zuordnen: Audio-Dateien abspielen:}} (Nur per Mausklick)#Beim Zuordnen{{-}}#Beim richtigen Zuordnen{{-}}");
							break;
						}

					case nAudioPlayMode.SearchAn:
					case nAudioPlayMode.CrossQu:
						{
							strMode = mUI.Res(2616, "(Nur per Mausklick)#Sofort");
							break;
						}

					case nAudioPlayMode.MChoiceAn:
						{
							strMode = mUI.Res(2617, "(Nur per Mausklick)#Richtige Lösung#Nur richtige Antworten#Auch falsche Antworten");
							break;
						}

					case nAudioPlayMode.CrossAn:
						{
							strMode = mUI.Res(2618, "(Nicht abspielen)#Immer abspielen#Nur falls Eingabe richtig");
							break;
						}

					case nAudioPlayMode.Dictation:
						{
							strMode = mUI.Res(2619, "(Nicht abspielen)#Bei richtiger Eingabe");
							break;
						}

					case nAudioPlayMode.SearchQu:
						{
							strMode = mUI.Res(2620, "{{Kreuzworträtsel-Eintrag: Audio-Dateien abspielen:}} (Nur per Mausklick)#Nach Eingabe eines Wortes#Nur falls Eingabe richtig");
							break;
						}
				}

				// Modes without a case in the switch keep strMode null, and this check leaves
				// their combo unfilled.
				if (gV.StrHasContent(strMode))
				{
					gF.CboFill(cboAudioPlayMode[iMode], strMode, 0);
				}
			}

			chkPlayGrammarInfos.Visible = mAccess.GrammarInfos;
			gF.CboFill(cboFrmMedShowPos, mUI.Res(2621, "{{Anordnen des Media-Anzeigefensters:}} Oben#Unten#Links#Rechts"), 0);
			gF.CboFill(cboWavFilePaintStyle, mUI.Res(10495, "{{Darstellung von Sprachaufnahmen:}} Als Kurve (Wellenform)#Als Fläche (Wellenform)#Als Wolken (Frequenzanalyse)#Als Wolken und Kurve"), 0);
			// Casts 0 to 4 to nMT. Only Pic, Vid and Txt fill a combo, all with the same item
			// string, and other values do nothing.
			for (int by = 0; by <= 5 - 1; by++)
			{
				switch ((nMT)by)
				{
					case nMT.Pic:
					case nMT.Vid:
					case nMT.Txt:
						{
							gF.CboFill(cboPlayMode[by], mUI.Res(2622, "{{Bild etc. anzeigen:}} Sofort; im Hauptfenster#Sofort; in eigenem Fenster#Erst auf Mausklick rechts / links"), -2);
							break;
						}
				}
			}

			gF.CboFill(cboMisCountFirst, mUI.Res(2623, "{{Fehler bei der ersten Abfrage:}} Nicht werten#Als ganzen Fehler werten#Als halben Fehler werten"), -2);
			gF.CboFill(cboWindowMaximize, mUI.Res(2624, "{{Fenstergröße maximieren:}} Nur von Hand#Bei Beginn einer Lektion#Bei Programmstart"), -2);
			lstMusicTrainType.Items.Clear();
			// Lists exactly ten train types cast from 0 to 9, so item i in lstMusicTrainType
			// stands for (nTT)i.
			for (int iTrainType = 0; iTrainType <= 10 - 1; iTrainType++)
			{
				lstMusicTrainType.Items.Add(mUI.NameOfTrainType((nTT)iTrainType));
			}

			// The Speak size controls need at least version V5, and the Speak audio combo and its
			// label need the Speak train type. pnlTraz follows the access flag Unit_Traz, while
			// chkTrazMaximize follows the session's mShow.Unit_Traz.
			bool eIsV5 = mAccess.VersionMin(nVersion.V5);
			lblSpeakHapiSize.Visible = eIsV5;
			txtSpeakHapiSize.Visible = eIsV5;
			lblSpeakHapiSizePerc.Visible = eIsV5;
			lblAudioPlayMode_12.Visible = mAccess.TrainType(nTT.Speak);
			cboAudioPlayMode_12.Visible = mAccess.TrainType(nTT.Speak);
			chkTrazMaximize.Visible = mSession.mShow.Unit_Traz;
			pnlTraz.Visible = mAccess.Unit_Traz;
			// mU.New2 still runs under the earlier value of mbInitializeDone. Only after it
			// returns do the change handlers start reacting.
			mU.New2();
			mbInitializeDone = true;
		}

		/// <summary>
		/// Rebuilds the microphone combo from scratch on every call, dropping earlier items and any
		/// selection before the current list is added.
		/// </summary>
		private void InitMicrophones()
		{
			cboMicrophone.Items.Clear();
			cboMicrophone.Items.AddRange(gM.AudioVideo.MicrophonesToStringArray(mUI));
		}

		/// <summary>
		/// The order matters. The microphone list is rebuilt before OptionsSet loads values into
		/// the controls, mU.PrepareShow receives the arguments before that load, and the highlight
		/// state is applied before the modal form opens.
		/// </summary>
		internal void Show(uOptions.cShowArgs vArgs)
		{
			InitMicrophones();
			mU.PrepareShow(vArgs);
			OptionsSet();
			ShowHighlight();
			mSession.W.ShowModalForm(cForms.nForm.Options, this);
		}

		/// <summary>
		/// Hides the base Size with new, so the auto-scale hook runs only when Size is set through
		/// a wOptions reference. Code that holds the form as Form or Control sets base.Size
		/// directly. The current mbInitializeDone is passed to the hook before the size changes.
		/// </summary>
		new public Size Size
		{
			get
			{
				return base.Size;
			}

			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.Options, false);
				base.Size = value;
			}
		}

		/// <summary>
		/// The same pattern for ClientSize, using the ClientSize variant of the auto-scale hook.
		/// </summary>
		new public Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}

			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.Options, false);
				base.ClientSize = value;
			}
		}

		/// <summary>
		/// Activation and first showing are both reported to cFormsWin under the Options form id.
		/// Shown also calls gM.OS.CursorSetDefault and sets the Options help topic.
		/// </summary>
		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, cForms.nForm.Options);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, cForms.nForm.Options);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Options);
		}

		private void tabOpt_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A close that the user starts is routed to Cancel, and the close itself is cancelled, so
		/// this event never closes the window on its own. Other close reasons pass through
		/// untouched.
		/// </summary>
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (gF.UserIsClosing(e))
			{
				Cancel();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Uses the same Cancel path as closing the window by the user.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Shows the session hint, then sets Cancel so that Windows Forms does not enter its own
		/// help mode for the title bar help button.
		/// </summary>
		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			e.Cancel = true;
		}

		/// <summary>
		/// Loads the stored values of the selected language into both GUI lines. The garbage box
		/// shows 50 + gV.HalfFloor(stored value), and the limit box shows the stored value
		/// unchanged. With no selection (index -1), both boxes of each line are cleared.
		/// </summary>
		private void cboHapiLangEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			if (gV.Confirm(true))
			{
				for (short iLineOfGui = 0; iLineOfGui <= 1; iLineOfGui++)
				{
					if (cboHapiLangEdit.SelectedIndex >= 0)
					{
						int iLang = (int)meHapiLangOfCboLI_HAPI[cboHapiLangEdit.SelectedIndex];
						int hTmpGarbage = mhTmpHapiGarbage_HAPI[iLineOfGui, iLang];
						int hTmpLimit = mhTmpHapiLimit_HAPI[iLineOfGui, iLang];
						txtHapiGarbage_HAPI[iLineOfGui].Text = gV.CultStr(50 + gV.HalfFloor(hTmpGarbage));
						txtHapiLimit_HAPI[iLineOfGui].Text = gV.CultStr(hTmpLimit);
					}
					else
					{
						txtHapiGarbage_HAPI[iLineOfGui].Text = "";
						txtHapiLimit_HAPI[iLineOfGui].Text = "";
					}
				}
			}
		}

		private void cboPlayMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}
		}

		/// <summary>
		/// Keeps cboPosBox and cboPosStat out of certain combinations. The pair is coded as 10 ×
		/// status index + box index; for example, status 1 with box 2 gives 12. For the listed
		/// codes the status combo is moved and the box choice stays. Code 12 sets the status to 2,
		/// and codes 0, 1, 23 and 24 set it to 1.
		/// </summary>
		private void cboPosBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			// miChanging blocks re-entry. If the SetCbo call below raises
			// cboPosStat_SelectedIndexChanged, that handler sees the counter above zero and
			// returns instead of moving cboPosBox back.
			if (miChanging > 0)
			{
				return;
			}

			miChanging += 1;
			int ePos = 10 * cboPosStat.SelectedIndex + cboPosBox.SelectedIndex;
			switch (ePos)
			{
				case 0:
					{
						gF.SetCbo(cboPosStat, 1);
						break;
					}

				case 1:
					{
						gF.SetCbo(cboPosStat, 1);
						break;
					}

				case 12:
					{
						gF.SetCbo(cboPosStat, 2);
						break;
					}

				case 23:
					{
						gF.SetCbo(cboPosStat, 1);
						break;
					}

				case 24:
					{
						gF.SetCbo(cboPosStat, 1);
						break;
					}
			}

			// The counter is lowered before LoadCboPos, which runs after every change whether or
			// not a code matched.
			miChanging -= 1;
			LoadCboPos();
		}

		private void cboPosControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			LoadCboPos();
		}

		/// <summary>
		/// Indices 0 and 1 show the horizontal size box, and 2 and 3 show the vertical one. Any
		/// other index leaves visibility as it is.
		/// </summary>
		private void cboPosMC_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			switch (cboPosMC.SelectedIndex)
			{
				case 0:
				case 1:
					{
						txtMCSizeH.Visible = true;
						txtMCSizeV.Visible = false;
						break;
					}

				case 2:
				case 3:
					{
						txtMCSizeH.Visible = false;
						txtMCSizeV.Visible = true;
						break;
					}
			}
		}

		private void cboPosQA_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			LoadCboPosRtf();
		}

		/// <summary>
		/// Mirrors cboPosBox_SelectedIndexChanged with the same codes, but here cboPosBox is moved
		/// and the status stays. Code 0 sets the box to 2, code 1 to 4, code 12 to 0, code 23 to 2
		/// and code 24 to 1. For example, status 2 with box 3 gives 23, and the box becomes 2.
		/// </summary>
		private void cboPosStat_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			if (miChanging > 0)
			{
				return;
			}

			miChanging += 1;
			int ePos = 10 * cboPosStat.SelectedIndex + cboPosBox.SelectedIndex;
			switch (ePos)
			{
				case 0:
					{
						gF.SetCbo(cboPosBox, 2);
						break;
					}

				case 1:
					{
						gF.SetCbo(cboPosBox, 4);
						break;
					}

				case 12:
					{
						gF.SetCbo(cboPosBox, 0);
						break;
					}

				case 23:
					{
						gF.SetCbo(cboPosBox, 2);
						break;
					}

				case 24:
					{
						gF.SetCbo(cboPosBox, 1);
						break;
					}
			}

			miChanging -= 1;
			LoadCboPos();
		}

		/// <summary>
		/// Turning box animation on clears chkSysChangeShow. Turning it off does not set it back.
		/// </summary>
		private void chkBoxAnim_CheckStateChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			if (chkBoxAnim.Checked)
			{
				chkSysChangeShow.Checked = false;
			}
		}

		/// <summary>
		/// The gong option is enabled only while breaks are on.
		/// </summary>
		private void chkBreakOn_CheckStateChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			chkBreakGong.Enabled = chkBreakOn.Checked;
		}

		/// <summary>
		/// Reapplies the highlight state, the same call Show makes before opening the form.
		/// </summary>
		private void chkHighlight_CheckStateChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			ShowHighlight();
		}

		private void chkMixMain_CheckStateChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}
		}

		/// <summary>
		/// Calls ShowMusicControls on every check state change once initialization is done.
		/// </summary>
		private void chkMusicMISC_CheckStateChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
			{
				return;
			}

			ShowMusicControls();
		}
	}
}
