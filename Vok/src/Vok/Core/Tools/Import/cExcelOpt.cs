/*
 * Holds the options for importing a spreadsheet, converts boolean cell text both ways, and gathers
 * the columns of an extension table read from its own sheet. cExcelOpt stores flags and a template
 * map whose entries AddTemplate checks for bracketed placeholders before storing. For
 * cExcelCatColumns, ImportHeader must run first to load the sheet named after the category and
 * find its SCOPE and TEXT columns. ImportCont then has the category import itself and replaces any
 * category of the same name in the target.
 */
using Vok.Core.VF;

namespace Vok.Core.Tools.Import { // Für Optionen zum Import einer Excel-Datei
	using cVF = Vok.Core.VF.cVF;
	using System;
	using System.Data;
	using System.Collections.Generic;

	class cExcelOpt {
		internal bool mbUseDefaultStyFInWrd, mbCurlyBracketsForStyK, mbSeparateWrdByPar;
		internal Dictionary<string, string> mdicTemplate;
		internal bool mbAllowTranslation, mbAllowDictation, mbAllowRecognizer;
		internal cVF.nSpecialSettings meSpecialSettings;

		internal cExcelOpt(bool vbUseDefaultStyFInWrd, bool vbCurlyBracketsForStyK , bool vbSeparateWrdByPar, bool vbAllowTranslation, bool vbAllowDictation, bool vbAllowRecognizer, cVF.nSpecialSettings veSpecialSettings, Dictionary<string, string> vdicTemplate = null) {
			this.mbUseDefaultStyFInWrd = vbUseDefaultStyFInWrd;
			this.mbCurlyBracketsForStyK = vbCurlyBracketsForStyK;
			this.mbSeparateWrdByPar = vbSeparateWrdByPar;
			// A null template map becomes an empty dictionary, so AddTemplate can add entries
			// without a null check.
			this.mdicTemplate = vdicTemplate ?? new Dictionary<string, string>();
			this.mbAllowTranslation = vbAllowTranslation;
			this.mbAllowDictation = vbAllowDictation;
			this.mbAllowRecognizer = vbAllowRecognizer;
			this.meSpecialSettings = veSpecialSettings;
		}

		/// <summary>
		/// Trims and uppercases the text, then matches German, English and numeric words; for
		/// example " ja " becomes "JA" and yields true. Any other text logs an error for this row
		/// and column and yields false.
		/// </summary>
		internal static bool BlnOfValue(string vsValue, int viIRow, DataColumn vdcol, cToolsLog vLog, cUI vUI) {
			var sUp = vsValue.Trim().ToUpper();
			if (sUp == "YES".ToUpper()) return true;
			if (sUp == "NO".ToUpper()) return false;
			if (sUp == "JA" || sUp == "WAHR" || sUp == "YES" || sUp == "TRUE" || sUp == "1" || sUp == "ON") return true;
			if (sUp == "NEIN" || sUp == "FALSCH" || sUp == "NO" || sUp == "FALSE" || sUp == "0" || sUp == "OFF") return false;
			vLog.AppendLineInfo(cToolsLog.nType.Err, viIRow, vdcol, gV.Tx(vUI.Res(4426, "Unbekannter Wert! Bitte verwenden Sie als Wert entweder '~1' oder '~2'."), new string[] { "YES", "NO" }));
			return false;
		}

		/// <summary>
		/// Writes the canonical words that BlnOfValue accepts, so exported values read back
		/// unchanged.
		/// </summary>
		internal static string ValueOfBln(bool vbBool) {
			return (vbBool) ? "YES" : "NO";
		}

		internal void AddTemplate(string vsKey, string vsValue, cToolsLog vLog, int viIRow, DataColumn vdcolInfoKey, DataColumn vdcolInfoValue, cUI vUI) {
			var asSeparators = new string[] { "/" };
			// The text that gV.TagCont returns for the '[' and ']' delimiters is split at '/', and
			// each part is treated as one placeholder; a result of "1/2" gives the parts "1" and
			// "2".
			var asPlaceHolders = gV.TagCont(1, vsValue, "[", "]", false, "/", false, false).Split(asSeparators, StringSplitOptions.None);
			if (asPlaceHolders == null || asPlaceHolders.Length == 0) {
				vLog.AppendLineInfo(cToolsLog.nType.Err, viIRow, vdcolInfoValue, gV.Tx(vUI.Res(6844, "Jede Vorlage muss mindestens einen Platzhalter mit der Nummer eines Elements enthalten, z.B. '~1'!"), new string[] { "[" + gV.DataStr(1) + "]" }));
				return;
			}
			foreach (var sPlaceHolder in asPlaceHolders) {
				// Each part whose integer value is not positive, such as "0", gets an error logged
				// for the value column, but the loop and the add below still go on.
				if (gV.DataInt(sPlaceHolder, 0) <= 0 || string.IsNullOrEmpty(sPlaceHolder)) vLog.AppendLineInfo(cToolsLog.nType.Err, viIRow, vdcolInfoValue, gV.Tx(vUI.Res(6845, "Alle Platzhalter müssen eine positive Ganzzahl enthalten, z.B. '~1'!"), new string[] { "[" + gV.DataStr(1) + "]" }));
			}
			// Dictionary.Add throws if the key is already present, so each template key can be
			// added only once.
			mdicTemplate.Add(vsKey, vsValue);
		}

	}

	class cExcelCatColumns { // Datenstruktur mit Spalten der Erweiterungstabelle
		internal cCat mCat;
		internal DataTable mdtabVoc;
		internal DataColumn mdcolVocRef, mdcolVocRefCont;
		internal DataTable mdtabCat;
		internal DataColumn mdcolCatScope, mdcolCatText;

		/// <summary>
		/// The category is named after the table, and that name is also the sheet that ImportHeader
		/// reads; the category table and its columns stay null until then.
		/// </summary>
		internal cExcelCatColumns(string vsTableName, DataTable vdtabVoc, DataColumn vdcolVocRef, DataColumn vdcolVocRefCont) {
			mCat = new cCat(vsTableName);
			mdtabVoc = vdtabVoc;
			mdcolVocRef = vdcolVocRef;
			mdcolVocRefCont = vdcolVocRefCont;
			}

		/// <summary>
		/// Only clears references; nothing is closed or released.
		/// </summary>
		internal void Dispose() {
			mCat = null;
			mdtabVoc = null;
			mdcolVocRef = null;
			mdcolVocRefCont = null;
			mdtabCat = null;
			mdcolCatScope = null;
			mdcolCatText = null;
		}

		internal void ImportHeader(string vsPth, cUI vUI, cToolsLog vLog) {
			cBoxedString OutText = new cBoxedString();
			// A failed read leaves the table null and puts the reason in OutText, which the
			// warnings below include.
			mdtabCat = gIO.DataTableOfExcelFile(vsPth, vUI, mCat.msName, true, true, OutText);

			if (mdtabCat == null) {
				// The wording depends on whether the V+ table has a content-reference column from
				// which the extension table could be built.
				if (mdcolVocRefCont != null) vLog.AppendLineCat(cToolsLog.nType.Warning, mCat.msName, 0, OutText.msValue + " " + vUI.Res(4427, "Das Programm versucht nun, die Zusatztabelle automatisch aus den Einträgen in der V+tabelle zusammenzustellen."));
				else vLog.AppendLineCat(cToolsLog.nType.Warning, mCat.msName, 0, OutText.msValue + " " + vUI.Res(4428, "Das Programm kann lediglich die entsprechende Spalte in der V+tabelle einlesen, nicht aber die Zusatztabelle selbst."));
				return;
			}
			foreach (DataColumn dcol in mdtabCat.Columns) {
				string sCap = dcol.Caption;
				// Captions are matched by substring, so a caption holding both markers counts as
				// SCOPE, and a later matching column overwrites an earlier one.
				if (sCap.Contains("(SCOPE)")) mdcolCatScope = dcol;
				else if (sCap.Contains("(TEXT)")) mdcolCatText = dcol;
				else vLog.AppendLineCat(cToolsLog.nType.Warning, mCat.msName, 0, gV.Tx(vUI.Res(10003, "Die Spalte '~1' ist im neuen Zusatztabellen-Format nicht bzw. nicht mehr gültig! Benötigt werden Spalten mit dem Zusatz ~2 und ~3 im Spaltentitel!"), new string[] { dcol.Caption, "(SCOPE)", "(TEXT)" }));
				}
			// A missing SCOPE column is only a warning, but it still clears the table, just as a
			// missing TEXT column does below.
			if (mdcolCatScope == null) {
				vLog.AppendLineCat(cToolsLog.nType.Warning, mCat.msName, 0, gV.Tx(vUI.Res(4429, "Die Spalte mit der Identifikationsnummer konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel!"), new string[] { "(SCOPE)" }));
				mdtabCat = null;
				}
			if (mdcolCatText == null) {
				vLog.AppendLineCat(cToolsLog.nType.Err, mCat.msName, 0, gV.Tx(vUI.Res(4431, "Die Spalte mit dem Text, der in der Kapitelauswahl angezeigt werden soll, konnte nicht identifiziert werden! Bitte kennzeichnen Sie diese Spalte mit dem Zusatz ~1 im Spaltentitel! Die Zusatztabelle konnte nicht eingelesen werden."), new string[] { "(TEXT)" }));
				mdtabCat = null;
				}
			}

		internal void ImportCont(cVF vVF, cUI vUI, cToolsLog vLog) {
			mCat.ImportFromExcel(this, vUI, vLog);
			// Deleting first lets the newly imported category replace an existing one of the same
			// name instead of sitting beside it.
			if (vVF.ContainsCat(mCat.TableName)) vVF.DeleteCat(mCat.TableName, null); // Bestehende Zusatztabelle mit selbem Namen wird gelöscht
			vVF.AddCat(mCat, cVF.nCatVis.MayShow, cVF.nCatVis.Show, null);
			}

		}

	}
