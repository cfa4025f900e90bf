/*
 * Builds an anonymous usage-statistics record and sends it as the query string of a single
 * download request. CalcSubmitCode reads installation info, user counters, options and file
 * counts, and encodes each value as a variable-length base-128 integer through AddInt into the
 * shared msbSubmitCode buffer. The buffer is then encrypted and prefixed with "?stat=".
 * CmdSubmitStat triggers the build, performs the request and reports success or failure in a
 * message box. InfoText returns the localized explanatory text shown to the user before sending.
 */
using Vok.Core.Access;
using Vok.Core.Online;
using System;
using System.Text;
namespace Vok.Core.User
{
	public class uSubmitStat
	{
		public class cShowArgs
		{
			internal cShowArgs()
			{
			}
		}
        private cSession mSession;
        private cUI mUI;
		private StringBuilder msbSubmitCode;
		/// <summary>
		/// Positions in the user's miFuncUseCount, mtFuncUseFirst and miFuncUseTime arrays that are
		/// reported. The order here fixes the order of the values in the record.
		/// </summary>
		private static int[] miSUBMIT_HELP_INDICES = new int[]{16, 17, 18, 19, 25, 26, 27, 28, 29, 30, 36, 37, 38, 40, 41,
				42, 44, 45, 46, 47, 49, 51, 52, 53, 54, 55, 56, 57, 62, 63, 64, 65, 66, 70, 71, 72, 73, 74, 75, 77, 78, 79, 80, 81, 82, 89, 90,
				91, 93, 94, 95, 96, 97, 98, 99, 107, 110, 118, 119, 120, 125, 126, 127, 128, 129, 130, 131, 132};
		public uSubmitStat(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}
		public void New2()
		{
		}
		public void PrepareShow(uSubmitStat.cShowArgs vArgs)
		{
		}
		/// <summary>
		/// Shows the hourglass while the code is built and the request runs, then restores the
		/// default cursor before any message box appears.
		/// </summary>
		public void CmdSubmitStat(int viPrimaryScreenWidth, int viPrimaryScreenHeight)
		{
			gM.OS.CursorSetHourglass();
			string sQS;
			sQS = CalcSubmitCode(viPrimaryScreenWidth, viPrimaryScreenHeight);
			cDownload dl = new cDownload();
			long liDownloadErr;
			// The statistics travel only as the URL query. The download result code decides which
			// message is shown: 0 means success, and any other value shows the connection-failure
			// text.
			liDownloadErr = dl.DownloadFile(cUrl.SubmitStat(gM.nVersion.V6) + sQS, "", null, null);
			dl.Dispose();
			gM.OS.CursorSetDefault();
			if (liDownloadErr == 0) {
				gM.OS.MsgBox(mUI.Res(3311, "Vielen Dank für Ihre Hilfe!"), mUI.Res(3312, "Statistik erfolgreich übertragen"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			} else {
				gM.OS.MsgBox(mUI.Res(3313, "Die Übertragung der Statistik ist fehlgeschlagen, da die Internetverbindung nicht hergestellt werden konnte. Bitte rufen Sie die Funktion zu einem späteren Zeitpunkt noch einmal auf."), mUI.Res(3314, "Fehler{{error}} beim Übertragen der Statistik"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			}
		}
		public void Cancel()
		{
		}
		/// <summary>
		/// Field order and count form the record layout, so inserting, removing or reordering
		/// AddInt calls shifts every later value. The help-usage block at the end is
		/// variable-length.
		/// </summary>
		private string CalcSubmitCode(int viPrimaryScreenWidth, int viPrimaryScreenHeight)
		{
			double dbl;
			dbl = gV.DblOfDtm(gM.mInstallInfo.mtInstDateTime);
			int x;
			int dly;
			// Splits the day value from DblOfDtm into whole days and the fractional day in
			// centiseconds. For example, a fraction of 0.5 gives 0.5*86400*100 = 4320000.
			// Convert.ToInt32 rounds to the nearest value rather than truncating.
			x = (int)(Math.Floor(dbl));
			dly = Convert.ToInt32((dbl - x) * 86400 * 100);
			double dblASession;
			dblASession = gV.DblOfDtm(mSession.mUser.mtFirstLogin);
			int xSession;
			int dlySession;
			xSession = (int)(Math.Floor(dblASession));
			dlySession = Convert.ToInt32((dblASession - xSession) * 86400 * 100);
			// in Centiseconds
			msbSubmitCode = new StringBuilder();
			AddInt(20000);
			// Vers 2.0.000, 3.0.000, ...
			AddInt(40143);
			AddInt(gM.mInstallInfo.miPrgID[1]);
			AddInt(gM.mInstallInfo.miPrgID[2]);
			AddInt(mSession.mUser.miID);
			AddInt(x);
			AddInt(dly);
			AddInt(gM.mInstallInfo.miInstID[1]);
			AddInt(gM.mInstallInfo.miInstID[2]);
			// Sends the character code of the first character of the install-source directory and
			// of the local application directory.
			AddInt(gV.SecureAscW(gV.SecureLeft(gM.mInstallInfo.msInstSourceDiry, 1), 0));
			AddInt(gV.SecureAscW(gV.SecureLeft(gM.mInstallInfo.AppDiryLocal(), 1), 0));
			int i;
			i = 0;
			// LKG adds 1, and BrVR or VR add 2. Any other publisher is reported through
			// UnexpectedCase and sends 0.
			switch (gM.mAccess.Publisher)
			{
				case gM.nPublisher.LKG:
					i += 1;
					break;
				case gM.nPublisher.BrVR:
				case gM.nPublisher.VR:
					i += 2;
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			AddInt(i);
			AddInt(10);
			// DayCountBeforeUpdateQuery
			// Screen
			AddInt(viPrimaryScreenWidth);
			AddInt(viPrimaryScreenHeight);
			AddInt(0);
			AddInt(0);
			string sLanguageGet;
			string sLanguageSet;
			sLanguageGet = "";
			sLanguageSet = "";
			i = 0;
			int BitMask;
			BitMask = 1;
			
			// Vok-Dat
			for (int lc = 1; lc <= 12; lc++) {
				switch (lc) {
					case 1:
						sLanguageGet = "Englisch";
						sLanguageSet = "Grundwortschatz";
						break;
					case 2:
						sLanguageGet = "Englisch";
						sLanguageSet = "Der Englisch-Kurs";
						break;
					case 3:
						sLanguageGet = "Französisch";
						sLanguageSet = "Grundwortschatz";
						break;
					case 4:
						sLanguageGet = "Französisch";
						sLanguageSet = "Der Französisch-Kurs";
						break;
					case 5:
						sLanguageGet = "Italienisch";
						sLanguageSet = "Grundwortschatz";
						break;
					case 6:
						sLanguageGet = "Italienisch";
						sLanguageSet = "Der Italienisch-Kurs";
						break;
					case 7:
						sLanguageGet = "Spanisch";
						sLanguageSet = "Grundwortschatz";
						break;
					case 8:
						sLanguageGet = "Spanisch";
						sLanguageSet = "Der Spanisch-Kurs";
						break;
					case 9:
						sLanguageGet = "Englisch";
						sLanguageSet = "Business English";
						break;
					case 10:
						sLanguageGet = "Hebräisch";
						sLanguageSet = "Stähli";
						break;
					case 11:
						sLanguageGet = "Griechisch";
						sLanguageSet = "Rehkopf";
						break;
					case 12:
						sLanguageGet = "Latein";
						sLanguageSet = "Compendium Vocabulorum";
						break;
					default:
						gM.UnexpectedCase("");
						continue;
				}
				// The suffix is applied before the existence checks, so all three lookups test the
				// same file name.
				sLanguageSet = gM.WithSuffixVTCur(sLanguageSet);
				if (gIO.FileExists(gM.mInstallInfo.DiryInstalledVoc(sLanguageGet), sLanguageSet)
                    || gIO.FileExists(gM.mInstallInfo.DiryCommonVoc(sLanguageGet), sLanguageSet)) {
					i += BitMask;
				}
				else {
					if (gIO.FileExists(mSession.mUser.DiryVoc(sLanguageGet) + sLanguageSet)) {
						i += BitMask;
					}
				}
				BitMask *= 2;
			}
			AddInt(i);
			
			// VokMulti
			i = gIO.SubDirCount(gM.mInstallInfo.msDiryUser);// inkl. SafeMode
			AddInt(i);
			                  
            // letzter Anmeldevorgang
			AddInt(xSession);
			AddInt(dlySession);
			
			AddInt(mSession.mUser.mbConvertedV1 ? 1 : 0);
			AddInt(mSession.mUser.miSession);
			AddInt(mSession.mUser.miVocLearn);
			AddInt(mSession.mUser.miEditVoc);
			
			// Four values per mode for modes 0 to 4, then four per train type for types 0 to 9,
			// giving 20 + 40 integers in a fixed order.
			for (int lMode = 0; lMode <= 4; lMode++) {
				cUserStatSum sum;
				sum = mSession.mUser.mStatOfMode[lMode];
				AddInt(sum.miVocsLearned);
				AddInt(sum.miValue);
				AddInt(sum.miTime_cs);
				AddInt(sum.miUnitCount);
			}
			
			for (int lTrainType = 0; lTrainType < 10; lTrainType++) {
				cUserStatSum sum;
				sum = mSession.mUser.mStatOfTrain[lTrainType];
				AddInt(sum.miVocsLearned);
				AddInt(sum.miValue);
				AddInt(sum.miTime_cs);
				AddInt(sum.miUnitCount);
			}
            AddInt(mSession.mUser.miDictSearch);
			AddInt(mSession.mUser.miDictScroll);
			AddInt(mSession.mUser.miDictEnter);
			AddInt(mSession.mUser.miConvertFiles);
			AddInt(mSession.mUser.miConvertVocs);
			AddInt(mSession.mUser.miHelpOpen);
			AddInt((int)(mSession.mUser.meProgramLevel));
			AddInt(mSession.mWinOpt.mTutStart.mhVocsPerDay);
			AddInt(mSession.mWinOpt.mTutStart.mhSys);
			AddInt(mSession.mWinOpt.mTutStart.mhCboTutPic + 1);
			AddInt(mSession.mWinOpt.mTutStart.mhLstTutPic + 1);
			AddInt(mSession.mUser.mUnitOptOnce.miPuzzleFieldSizeX[0]);
			AddInt(mSession.mUser.mUnitOptOnce.miPuzzleFieldSizeY[0]);
			AddInt(mSession.mWinOpt.mMemo.mhCardStyle);
			AddInt(mSession.mLearnSystems.SysCount);
			AddInt(mSession.mTutSystems.SysCount);
			
			// Small bit fields: each flag contributes 1, 2, 4 or 8. For example, full screen on
			// and auto news on gives 1 + 4 = 5.
			i = (mSession.mWinOpt.mFrame.mbMdiFullScreen ? 1 : 0);
			i += (mSession.mWinOpt.mHint.mbBlockAutoHints ? 2 : 0);
			i += (mSession.mWinOpt.mImportWeb.mbNewsAuto ? 4 : 0);
			AddInt(i);
			
			i = (mSession.mWinOpt.mEdit.mbAdd1 ? 1 : 0);
			i += (mSession.mWinOpt.mEdit.mbView1 ? 2 : 0);
			i += (mSession.mWinOpt.mEdit.mbMed1 ? 4 : 0);
			AddInt(i);

			// Musik
			i = (mSession.mTrainOpt.InputOn ? 1 : 0);
			i += (mSession.mTrainOpt.mbMusicTrain ? 2 : 0);
			i += (mSession.mTrainOpt.mbMusicBreak ? 4 : 0);
			i += (mSession.mTrainOpt.mbMusicSession ? 8 : 0);
			AddInt(i);
			
			i = 0;
			BitMask = 1;
			// A 10-bit mask with bit n set when music is enabled for train type n.
			for (int lTT = 0; lTT < 10; lTT++) {
				if (mSession.mTrainOpt.mbMusicTrainType[lTT]) {
					i += BitMask;
				}
				BitMask *= 2;
			}
			AddInt(i);

			AddInt(gIO.SubDirCount(gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc)));
			AddInt(gIO.SubDirCount(mSession.mUser.msDiryVoc));
			string[] sFiles;
			// Sum of the sizes of the train files with the V6 TR suffix, cast to int per file. A
			// null listing sends 0.
			sFiles = gIO.SecureGetFiles(mSession.mUser.msDiryTrain, gIO.WithExtension("*", gM.msSUFFIX_TR(gM.nVersion.V6)), false);
			i = 0;
			if (sFiles != null) {
				foreach (string sFile in sFiles) {
					i += (int)(gIO.SecureFileSize(sFile));
				}
			}
			AddInt(i);
			i = gIO.FileCount(mSession.mUser.msDiryTrain, gIO.WithExtension("*", gM.msSUFFIX_TF(gM.nVersion.V6)));
			AddInt(i);
			i = gIO.FileCount(mSession.mUser.msDiryTrain, gIO.WithExtension("*", gM.msSUFFIX_TU(gM.nVersion.V6)));
			AddInt(i);
			AddInt(mSession.mTutor.mBlinks.Count);
			i = gIO.FileCount(mSession.mUser.msDiryDataMid, "*.*");
            AddInt(i);
			
			// neu in V7.0.000
            // NICHT persönlich!
			foreach (int index in miSUBMIT_HELP_INDICES) {
				if (index >= 0) {
					AddInt(mSession.mUser.miFuncUseCount[index]);
					if (mSession.mUser.miFuncUseCount[index] > 0) {
						if (mSession.mUser.mtFuncUseFirst[index] >= mSession.mUser.mtFirstLogin) {
							// Whole seconds divided by 10, rounded by Convert.ToInt32 to the
							// nearest integer with ties to even. For example, 125 s gives 12.5,
							// which becomes 12. A first use dated before the first login sends 0
							// instead.
							i = Convert.ToInt32(mSession.mUser.mtFuncUseFirst[index].Subtract(mSession.mUser.mtFirstLogin).TotalSeconds / 10);
							// 10 Sekunden
						}
						else {
							i = 0;
						}
						AddInt(i);
						AddInt(gV.DivFloor(mSession.mUser.miFuncUseTime[index], 100));
					}
				}
			}
			
			string sSafeStatCode;
			// If the encrypted query exceeds 2048 characters, an empty string is returned and the
			// request goes to the bare statistics URL.
			sSafeStatCode = "?stat=" + cCrypt.Crypt(cCrypt.nType.SubmitUserStat, msbSubmitCode.ToString());
			return sSafeStatCode.Length > 2048 ? "" : sSafeStatCode;
		}
		/// <summary>
		/// Writes a non-negative int as base-128 digits, most significant first. Every character
		/// except the last (least significant) one carries +128 as a continuation marker. For
		/// example, 300 gives 44 with no marker and then 2+128, so the output is char(130),
		/// char(44).
		/// </summary>
		private void AddInt(int viILong)
		{
			if (viILong < 0)
			{
				viILong = 0;
			}
			// negative numbers are mapped to 0
			string sTemp;
			sTemp = "";
			// The do-while emits at least one character, so 0 becomes a single char(0).
			do {
				int iLast;
				iLast = viILong % 128;
				viILong /= 128;
				if (gV.StrHasContent(sTemp)) {
					// bei allen außer bei der letzten Position ist das höchstwertige Bit (Achtung: von 7-Bit!) gesetzt, da der Wert noch nicht zu Ende ist
					iLast += 128;
				}
				sTemp = ((char)iLast).ToString() + sTemp;
			} while (viILong != 0);
			msbSubmitCode.Append(sTemp);
		}
		/// <summary>
		/// Assembles the localized explanation shown before sending. Each Res call supplies a
		/// resource id and German fallback text, and the paragraphs are joined with explicit line
		/// breaks.
		/// </summary>
		public string InfoText
		{
			get
			{
				StringBuilder sb;
				sb = new StringBuilder();
				sb.Append("\r\n");
				sb.Append(mUI.Res(3265, "Bitte helfen Sie uns bei der Verbesserung des+V+trainers!"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3266, "Mit dieser Funktion können Sie uns bei der Entwicklung der nächsten V+trainer-Version sehr weiterhelfen."));
				sb.Append(" " + mUI.Res(3267, "Wenn Sie auf die Schaltfläche 'Statistik übertragen' klicken, sendet der+V+trainer eine statistische Auswertung Ihrer V+trainer-Nutzung - z.B. welche Trainingstypen Sie besonders häufig verwenden - verschlüsselt via Internet an den Entwickler der Software."));
				sb.Append(" " + mUI.Res(3268, "Dabei bleiben Sie vollkommen anonym, und es werden keinerlei persönliche Daten übertragen (ausführliche Informationen dazu s.u.)."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3269, "Mit Ihrem Beitrag können Sie direkten Einfluss auf die Weiterentwicklung der Software nehmen, weil er uns eine große Hilfe dabei ist, zu analysieren, welche V+trainer-Funktionen von den Anwendern besonders geschätzt und intensiv genutzt werden - und diese Funktionen gezielt weiterzuentwickeln."));
				sb.Append("\r\n\r\n");
				sb.AppendLine(mUI.Res(3270, "Vielen Dank für Ihre Hilfe!"));
				sb.AppendLine("Max Mustermann");
				sb.AppendLine(mUI.Res(3272, "(Entwickler der V+trainer-Software)"));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(Convert.ToString(mUI.Res(3273, "Ausführliche Informationen zur Übertragung der Nutzungs-Statistik")).ToUpper());
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3274, "Da es grundsätzlich natürlich gut ist, wenn Sie mit der Weitergabe von Daten vorsichtig sind, finden Sie hier ausführliche Antworten auf einige berechtigte Fragen zu der Datenübertragung, um die wir Sie bitten:"));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3275, "?? Was für Informationen werden übertragen?"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3276, "Es werden keine persönlichen Daten übertragen, sondern ausschließlich Informationen, die uns Aufschluss darüber geben,"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3277, "* {{Informationen, die Aufschluss darüber geben,}} welche V+trainer-Einstellungen Sie als Anwender des+V+trainers bevorzugen: welches Lernsystem, welches Tutorsystem, welche Lektionsgröße etc."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3278, "* {{Informationen, die Aufschluss darüber geben,}} wie intensiv die unterschiedlichen V+trainer-Funktionen genutzt werden, z.B. die verschiedenen Trainingstypen, Spracherkenner, Prüfungsmodus, Wörterbuch, Hilfetext und Midi-Musikdateien."));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3279, "?? Wer garantiert mir, dass keine persönlichen Daten übertragen werden?"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3280, "Wir garantieren Ihnen, dass"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3281, "* {{Wir garantieren Ihnen, dass}} keine persönlichen Daten übertragen werden."));
				sb.Append(" " + mUI.Res(3282, "Überhaupt werden keinerlei Textinformationen übertragen, sondern nur Ja/Nein-Werte (z.B. ob Sie im Trainingstyp 'Trainieren' das Eingabefeld aktiviert haben, um die Antwort einzutippen), Zahl-Werte (z.B. die Anzahl der selbst erstellten Lernsysteme) und Datums-Werte (z.B. der Zeitpunkt der Installation)."));
				sb.Append(" " + mUI.Res(3283, "Die einzigen Text-Werte sind die beiden Laufwerksbuchstaben von Quell- und Ziellaufwerk der V+trainer-Installation, (z.B. von Laufwerk e:\\ nach c:\\)."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3284, "* {{Wir garantieren Ihnen, dass}} ausschließlich 'V+trainer-interne' Informationen übertragen werden - also keine Informationen über Ihr Computersystem (mit Ausnahme der Bildschirmauflösung) und selbstverständlich auch keine Informationen, die außerhalb des+V+trainers auf Ihrem Computer gespeichert sind."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3285, "* {{Wir garantieren Ihnen, dass}} die Informationen niemals ohne Ihr Wissen übertragen werden, sondern nur, wenn Sie dies aktiv auslösen, indem Sie im Menü 'Anwender / Persönliche Lernstatistik' auf die Schaltfläche 'Nutzungs-Statistik anonym an Entwickler übertragen' und dann auf 'Statistik übertragen' klicken."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3286, "* {{Wir garantieren Ihnen, dass}} die übertragenen Daten ausschließlich vom Entwickler der Software ausgewertet und allenfalls zusammenfassend (z.B. auf der Internetseite www.wordlearning.example) veröffentlicht werden."));
				sb.Append(" " + mUI.Res(3287, "Beispiel: 'der beliebteste Trainingstyp ist XYZ' oder 'x% aller Anwender nutzen den 'Expertenmodus' (3-Stufen-Symbol)'."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3288, "Wir möchten unser Geld also nicht durch dubioses Datensammeln verdienen, sondern indem wir eine exzellente V+trainer-Software auf den Markt bringen, die genau den Bedürfnissen ihrer Anwender entspricht."));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3289, "?? Wie werden die Informationen übertragen?"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3290, "Die Informationen werden in einer Zeichenkette zusammengefasst (Länge ca. 1 KB) und als Anfrage an den Server von www.wordlearning.example gesendet - ähnlich wie ein Browser eine Anfrage an den Server sendet, wenn er die Internetseite www.wordlearning.example anzeigt."));
				sb.Append(" " + mUI.Res(3291, "Der Server protokolliert diese Anfrage in einer (vor öffentlichem Zugriff geschützten) Log-Datei, und aus dieser Log-Datei werden die Informationen 'herausgefischt'."));
				sb.Append(" " + mUI.Res(3292, "Bei der Übertragung wird also nicht Ihre E-Mail-Adresse o.ä. verwendet, sondern nur die IP-Adresse der Internet-Sitzung wie beim normalen Surfen im Internet."));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3293, "?? Was genau geschieht mit diesen Informationen?"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3294, "Die Informationen werden statistisch ausgewertet."));
				sb.Append(" " + mUI.Res(3295, "Uns interessiert dabei vor allem, wie häufig und intensiv die verschiedenen V+trainer-Funktionen genutzt werden, so dass wir die Weiterentwicklung des Programms auf die Bereiche konzentrieren können, die Ihnen wichtig sind:"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3296, "* Sollte sich z.B. herausstellen, dass der Trainingstyp 'Kreuzworträtsel' sehr häufig eingesetzt wird, der Trainingstyp 'Suchrätsel' dagegen fast nie, dann werden wir den Kreuzworträtseln bei der Weiterentwicklung mehr Aufmerksamkeit schenken als den Suchrätseln."));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3297, "* Sollten die mitgelieferten Midi-Musiktitel starken Anklang finden, werden wir versuchen, weitere Titel dieser Art hinzuzufügen; wenn dagegen schon jetzt keiner diese Musik hört, brauchen wir nicht mehr desselben!"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3298, "Wir setzen bei der Weiterentwicklung des Programms die Prioritäten also so, wie es Ihre bisherige Nutzung des+V+trainers nahe legt."));
				sb.Append(" " + mUI.Res(3299, "Zusätzlich werden wir voraussichtlich eine Zusammenfassung dieser Auswertung auf der Internetseite www.wordlearning.example anzeigen:"));
				sb.Append(" " + mUI.Res(3300, "'der beliebteste Trainingstyp ist XYZ'; 'x% aller Anwender nutzen den 'Expertenmodus' (3-Stufen-Symbol)' usw."));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3301, "?? Wird beim Übertragen der Informationen auffliegen, dass ich eine Raubkopie des+V+trainers verwende?"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3302, "Nein, das kann aus diesen Informationen nicht ersehen werden; selbst wenn es so wäre, könnten wir damit nichts anfangen, denn die Informationen werden ja anonym übertragen."));
				sb.Append(" " + mUI.Res(3303, "Falls Sie eine Raubkopie verwenden, bitten wir Sie trotzdem zu überlegen, ob das Programm (und die über 15-jährige Entwicklungsarbeit, die darin steckt) nicht den Preis für ein legales Exemplar wert ist."));
				sb.Append(" " + mUI.Res(3304, "Falls Sie nicht dieser Ansicht sind, helfen Ihre Daten uns ja vielleicht, Sie mit der nächsten Version zu überzeugen..."));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3305, "?? Was passiert, wenn ich die Informationen mehrfach übertrage?"));
				sb.Append("\r\n\r\n");
				sb.Append(mUI.Res(3306, "Damit Ihre Daten kein Übergewicht gegenüber den Daten von anderen Anwendern erhalten, verwenden wir in diesem Fall nur Ihren aktuellsten Datensatz."));
				sb.Append(" " + mUI.Res(3307, "Dass zwei Datensätze von demselben Anwender kommen, lässt sich aus den übertragenen Informationen ablesen, obwohl sie anonym sind, nämlich u.a. am Installations-Zeitpunkt, der kaum bei zwei Anwendern genau identisch sein dürfte."));
				sb.Append("\r\n\r\n\r\n");
				sb.Append(mUI.Res(3308, "Ich hoffe, dass ich Sie überzeugen konnte, dass das Übertragen der Informationen Ihnen nicht schadet, der Weiterentwicklung des+V+trainers aber sehr nützt - und bedanke mich herzlich für Ihre Hilfe, mindestens aber für Ihre Aufmerksamkeit."));
				sb.Append("\r\n\r\n");
				sb.AppendLine("Max Mustermann");
				sb.AppendLine(mUI.Res(3310, "(Entwickler der V+trainer-Software)"));
				return sb.ToString();
			}
		}
	}
}
