/*
 * Static helpers that suggest defaults for a new file (name, the two languages, folder, target
 * group), check the entered language pair, and create the seven standard categories. The
 * suggestion methods share IdentifyForeignLang, which compares each parsed language with
 * vUI.CurIsoLang to decide which side is the one to learn. CheckFileExists, CheckUnknownLang and
 * CheckEqualLang show a message box through vUI when they find a problem; they then return a flag
 * or index, or rewrite the names in place. DefCatName supplies the localized name that
 * DefCatToolTip prefixes and that CreateDefCat uses to skip categories the file already has.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.User;
using Vok.Core.VP;
using Vok.Core.VEntry;
using Vok.Core.UI;

namespace Vok.Core.VF {
public class cFileInfo {

  // alle cat, die in EF automatisch vorhanden sein sollten, um die der EF-Wert aktualisiert werden soll
  internal const int miDEF_CAT_COUNT = 7;

  /// <summary>
  /// DefCatName, DefCatToolTip and CreateDefCat switch over every member of this enum, so a new
  /// member needs a case in each of them.
  /// </summary>
  public enum nDefCat {Chapter, Unit, PositionOfSentence, Level, Keyword, PageNum, Frequency}

  /// <summary>
  /// Only the Personal location gets a default name; every other location yields an empty string.
  /// </summary>
  internal static string DefaultName(cFile.nLocation veDefaultLocation, cUI vUI) {
    if (veDefaultLocation == cFile.nLocation.Personal)
            return vUI.Res(5905, "Persönlicher Wortschatz");
    else return "";
  }

  public static string DefaultVFContentsInfo(cUI vUI) {
    return vUI.Res(1401, "Persönlicher Wortschatz");
  }

  /// <summary>
  /// An empty folder gives no suggestion. The demo folder suggests English, named in the current
  /// display language. Any other folder name is itself returned as the suggested first language.
  /// </summary>
  internal static string SuggestLang1(string vsFolder, cUI vUI) {
    if ( string.IsNullOrEmpty(vsFolder) )
      return "";
    else if ( vsFolder == vUI.msDemoFolder ) {
      return gM.mLangInfos.FirstName(cIsoLang.English, cLangInfo.nDisplayLang.Current, true, vUI);
    }
    else return vsFolder;
  }

  internal static string SuggestLang2(string vsLang1, cUI vUI) {
    // Suggests the native name of the UI language as language 2. It returns "" if that language
    // has no info.
    cLangInfo lLangInfo = gM.mLangInfos.LangInfo(vUI.CurIsoLang, false);
    if ( lLangInfo == null )
            return "";
    else {
      string lsLang2 = lLangInfo.FirstName(cLangInfo.nDisplayLang.Native, true, vUI);
      // The check is case-insensitive and uses Contains, so the suggestion is dropped whenever
      // language 1 already includes it. For example, language 1 "Deutsch (Schweiz)" and native
      // name "Deutsch" give "".
      if ( vsLang1.ToLower().Contains(lsLang2.ToLower()) ) lsLang2 = "";
      return lsLang2;
    }
  }

  internal static string SuggestStandardFolder(string vsLang1, string vsLang2, cUI vUI) {
    // With the demo restriction, the demo folder wins no matter which languages were entered.
    if ( gM.mAccess.RestrictToDemoFolder ) return vUI.msDemoFolder;

    cIsoLang lIsoLang1 = gM.mLangInfos.IsoLang(vsLang1, vUI);
    cIsoLang lIsoLang2 = gM.mLangInfos.IsoLang(vsLang2, vUI);
    // The folder is named after the foreign side: a result of 1 picks vsLang1, and anything else
    // picks vsLang2.
    int veForeignLang = IdentifyForeignLang(lIsoLang1, lIsoLang2, vUI);

    if ( veForeignLang == 1 )
          return vsLang1;
    else return vsLang2;
  }

  internal static string SuggestTargetGroup(string vsLang1, string vsLang2, cUI vUI) {
    cIsoLang lIsoLang1 = gM.mLangInfos.IsoLang(vsLang1, vUI);
    cIsoLang lIsoLang2 = gM.mLangInfos.IsoLang(vsLang2, vUI);
    // The target group is the side opposite the foreign language, which is language 2 when
    // IdentifyForeignLang returns 1, otherwise language 1.
    int veForeignLang = IdentifyForeignLang(lIsoLang1, lIsoLang2, vUI);
    cIsoLang rIsoLang = veForeignLang == 1 ? lIsoLang2 : lIsoLang1;

    // A null or invalid parse of that side gives "" rather than the raw text.
    if ( (rIsoLang != null) && rIsoLang.IsValid )
            return veForeignLang == 1 ? vsLang2 : vsLang1;
    else return "";
  }

  /// <summary>Welches ist die zu lernende Sprache, also die nicht-Muttersprache: 1, 2 oder ?: (beide oder keine)</summary>
  private static int IdentifyForeignLang(cIsoLang vIsoLang1, cIsoLang vIsoLang2, cUI vUI) {
    // Returns 2 only when language 1 matches the UI language and language 2 is null or different.
    // With UI German, "Deutsch"/"Englisch" gives 2, and "Englisch"/"Deutsch" gives 1. Both
    // languages matching, or language 1 not parsing, also give 1.
    if ( (vIsoLang1 == null) || !vIsoLang1.IsEqual(vUI.CurIsoLang, false) )
      return 1; // kompatibel, auch wenn nicht auswertbar
    else if ( (vIsoLang2 != null) && vIsoLang2.IsEqual(vUI.CurIsoLang, false) )
             return 1; // ?: : zwei Muttersprachen
    else     return 2;
  }

  /// <summary>für Demo-Benutzer gibt es einen vorgeschriebenen Ordner</summary>
  internal static string SuggestFolder(string vsFolder, cUI vUI) {
    return gM.mAccess.RestrictToDemoFolder ? vUI.msDemoFolder : vsFolder;
  }

  internal static bool CheckFileExists(string vsDiry, string vsFolder, string vsFileBase, cUI vUI) {
    // The name on disk is the base name plus the current file suffix; only vsDiry is searched.
    string lsFile = gM.WithSuffixVTCur(vsFileBase);
    if ( !gIO.FileExists(vsDiry, lsFile) ) return false;
    // The message names folder and base name, and true tells the caller the name is already taken
    // and the user has been told.
    vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(10098, "Die V+datei '~1 - ~2' existiert bereits. Bitte geben Sie der neuen V+datei einen anderen Namen!"), vsFolder, vsFileBase), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    return true;
  }

  /// <summary>
  /// prüft eine Sprachenkombination auf Gültigkeit, gibt im Fehlerfall den Index des ungültigen Elements aus
  ///   insgesamt -1: ok, 1: erstes Element ist falsch, 2: zweites Element ist falsch
  /// </summary>
  internal static int CheckUnknownLang(cIsoLang vIsoLang1, string vsLang1, cIsoLang vIsoLang2, string vsLang2, cUI vUI, bool vbAddLangCaptionInfo = false, bool vbAddDetailedSettingsInfo = false) {
    // When both parsed languages are present, the method returns at once without showing a
    // message, even if the texts are empty.
    if ( (vIsoLang1 != null) && (vIsoLang2 != null) ) return -1; // alles ok (bis jetzt...)

    int lVal = 0;
    string lsMsg = null;
    // Empty text is checked before the parse results, so an empty entry always reports index 1,
    // even when only language 2 is empty.
    if ( string.IsNullOrEmpty(vsLang1) || string.IsNullOrEmpty(vsLang2)) {
      lsMsg = vUI.Res(1426, "Bitte geben Sie die Sprachen dieser V+datei ein!");
      lVal = 1;
    }
    else if ( (vIsoLang1 == null) && (vIsoLang2 == null) ) {

      // If both are unknown, index 1 is reported, so the caller deals with the first field.
      lsMsg = gV.Tx(vUI.Res(8284, "Die Sprachen '~1' und '~2' sind unbekannt. Bitte geben Sie einen gültigen Sprachnamen ein!"), vsLang1, vsLang2);
      lVal = 1;
    }
    else if ( vIsoLang1 == null ) {
      lsMsg = gV.Tx(vUI.Res(8285, "Die Sprache '~1' ist unbekannt. Bitte geben Sie einen gültigen Sprachnamen ein!"), vsLang1);
      lVal = 1;
    }
    else {
      // Reached only when language 1 parsed and language 2 did not.
      lsMsg = gV.Tx(vUI.Res(8286, "Die Sprache '~1' ist unbekannt. Bitte geben Sie einen gültigen Sprachnamen ein!"), vsLang2);
      lVal = 2;
    }
    // The optional hints are appended as separate paragraphs after a blank line.
    if ( vbAddLangCaptionInfo )
      lsMsg += "\r\n\r\n" + vUI.Res(8287, "Im Feld 'Angezeigter (Sprach)name' können Sie anschließend bei Bedarf Bezeichnungen eingeben, die von den verwendeten Sprachen abweichen, z.B. 'Fachbegriff' - 'Deutsch' oder 'Frage' - 'Antwort'.");
    if ( vbAddDetailedSettingsInfo )
      lsMsg += "\r\n\r\n" + vUI.Res(10099, "Verwenden Sie die 'Detail-Einstellungen', um Sprachnamen, Zielgruppe usw. detailliert festzulegen.");
    // Every path that gets here shows the message before returning 1 or 2.
    vUI.MsgBoxWithProgramTitle(lsMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

    return lVal;
  }

  /// <summary>passt Sprachen an, wenn gleich</summary>
  internal static void CheckEqualLang(ref string rsLang1, ref string rsLang2, cUI vUI) {
    // The comparison is exact and case-sensitive, so "englisch" and "Englisch" pass unchanged.
    if ( rsLang1 != rsLang2 ) return;
    // The message is built from the unchanged name, so for "Englisch"/"Englisch" it shows
    // "Englisch_1" and "Englisch_2", which is what the two ref strings become.
    string lsMessage = gV.Tx(vUI.Res(1427, "Da in der V+datei keine zwei Spalten denselben Namen haben dürfen, werden die Spaltennamen ~1 und ~2 verwendet."), rsLang1 + "_1", rsLang1 + "_2");
    vUI.MsgBoxWithProgramTitle(lsMessage, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    rsLang1 += "_1";
    rsLang2 += "_2";
  }

  /// <summary>ersten gefundenen matching Style-File zurückgeben, sonst ""</summary>
  internal static string MatchingStyFile(cLangInfo vLangInfo, cUser vUser, cUI vUI, string vsLangInfoAdd = "") {
    if ( vLangInfo == null ) return "";

    // Locations are searched in meLOCATIONS order, and the first matching file wins.
    foreach(cFile.nLocation veLocation in cFile.meLOCATIONS) {  // Datei suchen
      // The Common location is searched only when mInstallInfo.DirysDiffer reports true for the
      // Data_Sty folder.
      if ( (veLocation != cFile.nLocation.Common) || gM.mInstallInfo.DirysDiffer(cFile.nFolder.Data_Sty) ) {
        string lsDiry = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Data_Sty, vUser);
        if ( !string.IsNullOrEmpty(lsDiry) ) {
          // Only files with the V6 style suffix are listed, and a null listing is skipped.
          string[] lsFiles = gIO.SecureGetFiles(lsDiry, "*"+gM.msSUFFIX_ST(gM.nVersion.V6), false);
          if ( lsFiles != null )
            foreach(string lsFile in lsFiles) {
              // The name is stripped of path and suffix, trimmed and lowercased before matching.
              // vsLangInfoAdd is compared exactly, so it matches only if it is already in that
              // form.
              string lsName = gIO.NoExtension(gIO.FileOf(lsFile), gM.msSUFFIX_ST(gM.nVersion.V6)).Trim().ToLower();
              if ( vLangInfo.Contains(lsName, vUI) || (vsLangInfoAdd == lsName) )
                return lsFile; // matchende Datei gefunden
            }
        }
      }
    } // loop Locations
    return "";
  }

  public static string DefCatName(nDefCat veDefCat, cUI vUI, bool vbLongNames = false) {
    // vbLongNames affects only Keyword; every other name is the same in both forms.
    switch ( veDefCat ) {
    case nDefCat.Chapter:
      return vUI.Res(1428, "Kapitel");
    case nDefCat.Unit:
      return vUI.Res(1433, "Lektion{{unit}}");
    case nDefCat.PositionOfSentence:
      return vUI.Res(1438, "Wortart");
    case nDefCat.Level:
      return vUI.Res(1441, "Wortschatz");
    case nDefCat.Keyword:
      return vbLongNames
        ? vUI.Res(1299, "Freie Stichwort-Liste")
        : vUI.Res(1444, "Stichwort");
    case nDefCat.PageNum:
      return vUI.Res(1447, "Seitenzahl");
    case nDefCat.Frequency:
      return vUI.Res(1450, "Häufigkeit");
    default:
      gM.UnexpectedCase("");
      return "";
    }
  }

  public static string DefCatToolTip(nDefCat veDefCat, cUI vUI) {
    // The tooltip always starts with the long name, so Keyword tooltips begin with the free
    // keyword-list name.
    string lsRes = DefCatName(veDefCat, vUI, true) + ": ";
    switch ( veDefCat ) {
    case nDefCat.Chapter:
      return lsRes + vUI.Res(1385, "Jeder V+eintrag wird genau einem Kapitel zugeordnet. Kapitelnamen können Unterkapitel beinhalten, z.B. 'Natur\\Tierwelt\\Fische'.");
    case nDefCat.Unit:
      return lsRes + vUI.Res(1386, "Jeder V+eintrag wird genau einer Lektion{{unit}} zugeordnet. Lektionsnamen können Unterlektionen beinhalten, z.B. 'Lektion{{unit}} 1\\Abschnitt 3'.");
    case nDefCat.PositionOfSentence:
      return lsRes + vUI.Res(1387, "z.B. Substantive / Verben / Adjektive und Adverbien / Sonstiges");
    case nDefCat.Level:
      return lsRes + vUI.Res(1388, "z.B. Grund- / Aufbau- / Spezialwortschatz");
    case nDefCat.Keyword:
      return lsRes + vUI.Res(1389, "z.B. 'Beruf', 'Hobby', 'Musik', 'Technik', ... Jeder V+eintrag kann zu mehreren Stichwörtern gehören.");
    case nDefCat.PageNum:
      return lsRes + vUI.Res(1390, "Hier geben Sie eine exakte Seitenzahl für jeden V+eintrag ein und erstellen nachträglich Seitenbereiche (z.B. 'Seite 15-30').");
    case nDefCat.Frequency:
      return lsRes + vUI.Res(1391, "Eine exakte Angabe pro V+eintrag, z.B. '183-mal bei Shakespeare'. Nachträglich erstellen Sie Gruppen, z.B. '100- bis 150-mal bei Shakespeare'.");
    }
    // Reached only for a value outside the enum, because every case above returns.
    gM.UnexpectedCase("");
    return "";
  }

  /// <summary>eine der Standard-Cats erstellen;  gibt true, wenn eine neue Cat erstellt werden konnte</summary>
  internal static bool CreateDefCat(nDefCat veDefCat, cAct vAct, cUI vUI, bool vbVFAlsoContainsCatChapter) {
    string lsDefCatName = DefCatName(veDefCat, vUI, false);
    // The short localized name acts as the category's identity. If a category with that name
    // exists, nothing is added and false is returned.
    if ( vAct.mVF.ContainsCat(lsDefCatName) ) return false; // nur einmal erstellen

    cCat lDefCat = new cCat(lsDefCatName);
    // Every category starts as MayShow. Chapter is always set to Show, and Unit is Show only when
    // the file does not also get a Chapter category.
    cVF.nCatVis veVis = cVF.nCatVis.MayShow;
    switch ( veDefCat ) {
    case nDefCat.Chapter:
      lDefCat.Add(vUI.Res(1430, "Beispielkapitel 1\\Abschnitt a"), "", "");
      lDefCat.Add(vUI.Res(1431, "Beispielkapitel 1\\Abschnitt b"), "", "");
      lDefCat.Add(vUI.Res(1432, "Beispielkapitel 2"), "", "");
      veVis = cVF.nCatVis.Show;
      break;
    case nDefCat.Unit:
      lDefCat.Add(vUI.Res(1435, "Lektion{{unit}} 1\\Abschnitt 1.1"), "", "");
      lDefCat.Add(vUI.Res(1436, "Lektion{{unit}} 1\\Abschnitt 1.2"), "", "");
      lDefCat.Add(vUI.Res(1437, "Lektion{{unit}} 2"), "", "");
      veVis = vbVFAlsoContainsCatChapter ? cVF.nCatVis.MayShow : cVF.nCatVis.Show;
      break;
    case nDefCat.PositionOfSentence:
      // PositionOfSentence, Level and Keyword get their sample items from one localized list
      // string each.
      lDefCat.AddList(vUI.Res(1440, "Substantive=s|Verben=v|Adjektive und Adverbien=ad|Sonstiges=al"));
      break;
    case nDefCat.Level:
      lDefCat.AddList(vUI.Res(1443, "Basiswortschatz|Aufbauwortschatz|Spezialwortschatz"));
      break;
    case nDefCat.Keyword:
      lDefCat.AddList(vUI.Res(1446, "Beruf=b|Hobby=h"));
      break;
    case nDefCat.PageNum:
      // PageNum and Frequency items carry a scope built from numeric ranges, for example pages 1
      // to 99 and 100 to 199.
      lDefCat.Add(vUI.Res(10013, "Seite 1-99"), cCatItem.ScopeFromRange(  1, 99), "");
      lDefCat.Add(vUI.Res(10014, "Seite 100-199"), cCatItem.ScopeFromRange(100, 199), "");
      break;
    case nDefCat.Frequency:
      lDefCat.Add(vUI.Res(10015, "Über 1000-mal bei Shakespeare"), cCatItem.ScopeFromRange(1000, 1000000), "");
      lDefCat.Add(vUI.Res(10016, "500- bis 999-mal bei Shakespeare"), cCatItem.ScopeFromRange(500, 999), "");
      break;
    default:
      gM.UnexpectedCase("");
      break;
    }
    // The category is added with the visibility chosen above, Show as the second visibility, and
    // the current options.
    vAct.mVF.AddCat(lDefCat, veVis, cVF.nCatVis.Show, vAct.mOpt);
    return true;
  } // CreateDefCat

} // cFileInfo
} // ns
