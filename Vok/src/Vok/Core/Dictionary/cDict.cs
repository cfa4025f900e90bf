/*
 * Keeps the fixed catalogue of bilingual dictionaries as cDict entries, each recording its data
 * file, abbreviation file, display name, language pair, data format, demo flag, licence language
 * and text encoding. SetPrefs must run before any lookup, because it rebuilds mDicts from scratch.
 * DictOfName, DictOfFileName and Dict only walk that list in insertion order and return the first
 * match or null. cDict is a plain record; its Encoding and PositionAfterEncodingBytes turn the
 * stored encoding into the decoder and start offset a reader needs. A static helper copies
 * dictionary files from a source folder, renaming the hyphenated names listed in its switch to the
 * underscore names the catalogue uses.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.Dictionary {
 using Vok.Core.Lang;
 using Vok.Core.Access;

internal class cDicts {
  /// <summary>
  /// Entries stay in the order SetPrefs adds them. Every lookup scans from the start and returns
  /// the first hit, so that order decides which entry wins when several match.
  /// </summary>
  internal List<cDict> mDicts = new List<cDict>();

  internal void Clear() {
    mDicts.Clear();
  }

  /// <summary>
  /// Clear runs first, so a second call replaces the entries rather than duplicating them. The six
  /// cLanguage objects are shared by reference by every entry that uses that language. Every nType
  /// except GSW_LAT_DEU is added twice, once as a full entry and once with the demo flag and a
  /// _Demo file name, so the type alone does not identify one entry.
  /// </summary>
  internal void SetPrefs() {
    cLanguage lDEU = new cLanguage("Deutsch", cIsoLang.German);
    cLanguage lENG = new cLanguage("Englisch", cIsoLang.English);
    cLanguage lFRA = new cLanguage("Französisch", cIsoLang.French);
    cLanguage lITA = new cLanguage("Italienisch", cIsoLang.Italian);
    cLanguage lSPA = new cLanguage("Spanisch", cIsoLang.Spanish);
    cLanguage lLAT = new cLanguage("Lateinisch", cIsoLang.Latin);
    Clear();
    Add(cDict.nType.TW_DEU_ENG_4, "TW_DEU_ENG.xml", "TW_DEU_ENG.rtf", "Taschenwörterbuch Deutsch -> Englisch 4.0", lDEU, lENG, cDicts.nDataType.Xml, false, cLicence.nLicLang.Eng, cDict.nEncoding.ANSI);
    Add(cDict.nType.TW_ENG_DEU_4, "TW_ENG_DEU.xml", "TW_ENG_DEU.rtf", "Taschenwörterbuch Englisch -> Deutsch 4.0", lENG, lDEU, cDicts.nDataType.Xml, false, cLicence.nLicLang.Eng, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_ENG, "Euro_DEU_ENG.sgml", "Euro_DEU_ENG.rtf", "Eurowörterbuch Deutsch -> Englisch", lDEU, lENG, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Eng, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_FRA, "Euro_DEU_FRA.sgml", "Euro_DEU_FRA.rtf", "Eurowörterbuch Deutsch -> Französisch", lDEU, lFRA, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Fra, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_ITA, "Euro_DEU_ITA.sgml", "Euro_DEU_ITA.rtf", "Eurowörterbuch Deutsch -> Italienisch", lDEU, lITA, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Ita, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_SPA, "Euro_DEU_SPA.sgml", "Euro_DEU_SPA.rtf", "Eurowörterbuch Deutsch -> Spanisch", lDEU, lSPA, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Spa, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_ENG_DEU, "Euro_ENG_DEU.sgml", "Euro_ENG_DEU.rtf", "Eurowörterbuch Englisch -> Deutsch", lENG, lDEU, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Eng, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_FRA_DEU, "Euro_FRA_DEU.sgml", "Euro_FRA_DEU.rtf", "Eurowörterbuch Französisch -> Deutsch", lFRA, lDEU, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Fra, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_ITA_DEU, "Euro_ITA_DEU.sgml", "Euro_ITA_DEU.rtf", "Eurowörterbuch Italienisch -> Deutsch", lITA, lDEU, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Ita, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_SPA_DEU, "Euro_SPA_DEU.sgml", "Euro_SPA_DEU.rtf", "Eurowörterbuch Spanisch -> Deutsch", lSPA, lDEU, cDicts.nDataType.Sgml, false, cLicence.nLicLang.Spa, cDict.nEncoding.ANSI);
    Add(cDict.nType.FachKWi_DEU_ENG, "FachK-Wi_DEU_ENG.lfg", "FachK-Wi_DEU_ENG.rtf", "Fachwörterbuch Wirtschaft: Deutsch -> Englisch", lDEU, lENG, cDicts.nDataType.Lfg, false, cLicence.nLicLang.Bus, cDict.nEncoding.ANSI);
    Add(cDict.nType.FachKWi_ENG_DEU, "FachK-Wi_ENG_DEU.lfg", "FachK-Wi_ENG_DEU.rtf", "Fachwörterbuch Wirtschaft: Englisch -> Deutsch", lENG, lDEU, cDicts.nDataType.Lfg, false, cLicence.nLicLang.Bus, cDict.nEncoding.ANSI);
    Add(cDict.nType.TW_DEU_ENG_5, "TW_DEU_ENG_5.xml", "TW_DEU_ENG_5.rtf", "Taschenwörterbuch Deutsch -> Englisch 5.0", lDEU, lENG, cDicts.nDataType.Xml, false, cLicence.nLicLang.Eng, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_DEU_FRA_5, "TW_DEU_FRA_5.xml", "TW_DEU_FRA_5.rtf", "Taschenwörterbuch Deutsch -> Französisch 5.0", lDEU, lFRA, cDicts.nDataType.Xml, false, cLicence.nLicLang.Fra, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_DEU_ITA_5, "TW_DEU_ITA_5.xml", "TW_DEU_ITA_5.rtf", "Taschenwörterbuch Deutsch -> Italienisch 5.0", lDEU, lITA, cDicts.nDataType.Xml, false, cLicence.nLicLang.Ita, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_DEU_SPA_5, "TW_DEU_SPA_5.xml", "TW_DEU_SPA_5.rtf", "Taschenwörterbuch Deutsch -> Spanisch 5.0", lDEU, lSPA, cDicts.nDataType.Xml, false, cLicence.nLicLang.Spa, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_ENG_DEU_5, "TW_ENG_DEU_5.xml", "TW_ENG_DEU_5.rtf", "Taschenwörterbuch Englisch -> Deutsch 5.0", lENG, lDEU, cDicts.nDataType.Xml, false, cLicence.nLicLang.Eng, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_FRA_DEU_5, "TW_FRA_DEU_5.xml", "TW_FRA_DEU_5.rtf", "Taschenwörterbuch Französisch -> Deutsch 5.0", lFRA, lDEU, cDicts.nDataType.Xml, false, cLicence.nLicLang.Fra, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_ITA_DEU_5, "TW_ITA_DEU_5.xml", "TW_ITA_DEU_5.rtf", "Taschenwörterbuch Italienisch -> Deutsch 5.0", lITA, lDEU, cDicts.nDataType.Xml, false, cLicence.nLicLang.Ita, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_SPA_DEU_5, "TW_SPA_DEU_5.xml", "TW_SPA_DEU_5.rtf", "Taschenwörterbuch Spanisch -> Deutsch 5.0", lSPA, lDEU, cDicts.nDataType.Xml, false, cLicence.nLicLang.Spa, cDict.nEncoding.UTF8);
    Add(cDict.nType.GSW_LAT_DEU, "GSW_LAT_DEU.xml", "GSW_LAT_DEU.rtf", "Großes Schulwörterbuch Lateinisch -> Deutsch", lLAT, lDEU, cDicts.nDataType.Xml, false, cLicence.nLicLang.None, cDict.nEncoding.UTF8);
    // The demo entries start here. Each reuses its full entry's abbreviation file, so two entries
    // share one msAbbrevFile.
    Add(cDict.nType.TW_DEU_ENG_4, "TW_DEU_ENG_Demo.xml", "TW_DEU_ENG.rtf", "Taschenwörterbuch Deutsch -> Englisch 4.0 (Demo)", lDEU, lENG, cDicts.nDataType.Xml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.TW_ENG_DEU_4, "TW_ENG_DEU_Demo.xml", "TW_ENG_DEU.rtf", "Taschenwörterbuch Englisch -> Deutsch 4.0 (Demo)", lENG, lDEU, cDicts.nDataType.Xml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_ENG, "Euro_DEU_ENG_Demo.sgml", "Euro_DEU_ENG.rtf", "Eurowörterbuch Deutsch -> Englisch (Demo)", lDEU, lENG, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_FRA, "Euro_DEU_FRA_Demo.sgml", "Euro_DEU_FRA.rtf", "Eurowörterbuch Deutsch -> Französisch (Demo)", lDEU, lFRA, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_ITA, "Euro_DEU_ITA_Demo.sgml", "Euro_DEU_ITA.rtf", "Eurowörterbuch Deutsch -> Italienisch (Demo)", lDEU, lITA, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_DEU_SPA, "Euro_DEU_SPA_Demo.sgml", "Euro_DEU_SPA.rtf", "Eurowörterbuch Deutsch -> Spanisch (Demo)", lDEU, lSPA, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_ENG_DEU, "Euro_ENG_DEU_Demo.sgml", "Euro_ENG_DEU.rtf", "Eurowörterbuch Englisch -> Deutsch (Demo)", lENG, lDEU, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_FRA_DEU, "Euro_FRA_DEU_Demo.sgml", "Euro_FRA_DEU.rtf", "Eurowörterbuch Französisch -> Deutsch (Demo)", lFRA, lDEU, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_ITA_DEU, "Euro_ITA_DEU_Demo.sgml", "Euro_ITA_DEU.rtf", "Eurowörterbuch Italienisch -> Deutsch (Demo)", lITA, lDEU, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.Euro_SPA_DEU, "Euro_SPA_DEU_Demo.sgml", "Euro_SPA_DEU.rtf", "Eurowörterbuch Spanisch -> Deutsch (Demo)", lSPA, lDEU, cDicts.nDataType.Sgml, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.FachKWi_DEU_ENG, "FachK-Wi_DEU_ENG_Demo.lfg", "FachK-Wi_DEU_ENG.rtf", "Fachwörterbuch Wirtschaft: Deutsch -> Englisch (Demo)", lDEU, lENG, cDicts.nDataType.Lfg, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.FachKWi_ENG_DEU, "FachK-Wi_ENG_DEU_Demo.lfg", "FachK-Wi_ENG_DEU.rtf", "Fachwörterbuch Wirtschaft: Englisch -> Deutsch (Demo)", lENG, lDEU, cDicts.nDataType.Lfg, true, cLicence.nLicLang.None, cDict.nEncoding.ANSI);
    Add(cDict.nType.TW_DEU_ENG_5, "TW_DEU_ENG_5_Demo.xml", "TW_DEU_ENG_5.rtf", "Taschenwörterbuch Deutsch -> Englisch 5.0 (Demo)", lDEU, lENG, cDicts.nDataType.Xml, true, cLicence.nLicLang.Eng, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_DEU_FRA_5, "TW_DEU_FRA_5_Demo.xml", "TW_DEU_FRA_5.rtf", "Taschenwörterbuch Deutsch -> Französisch 5.0 (Demo)", lDEU, lFRA, cDicts.nDataType.Xml, true, cLicence.nLicLang.Fra, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_DEU_ITA_5, "TW_DEU_ITA_5_Demo.xml", "TW_DEU_ITA_5.rtf", "Taschenwörterbuch Deutsch -> Italienisch 5.0 (Demo)", lDEU, lITA, cDicts.nDataType.Xml, true, cLicence.nLicLang.Ita, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_DEU_SPA_5, "TW_DEU_SPA_5_Demo.xml", "TW_DEU_SPA_5.rtf", "Taschenwörterbuch Deutsch -> Spanisch 5.0 (Demo)", lDEU, lSPA, cDicts.nDataType.Xml, true, cLicence.nLicLang.Spa, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_ENG_DEU_5, "TW_ENG_DEU_5_Demo.xml", "TW_ENG_DEU_5.rtf", "Taschenwörterbuch Englisch -> Deutsch 5.0 (Demo)", lENG, lDEU, cDicts.nDataType.Xml, true, cLicence.nLicLang.Eng, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_FRA_DEU_5, "TW_FRA_DEU_5_Demo.xml", "TW_FRA_DEU_5.rtf", "Taschenwörterbuch Französisch -> Deutsch 5.0 (Demo)", lFRA, lDEU, cDicts.nDataType.Xml, true, cLicence.nLicLang.Fra, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_ITA_DEU_5, "TW_ITA_DEU_5_Demo.xml", "TW_ITA_DEU_5.rtf", "Taschenwörterbuch Italienisch -> Deutsch 5.0 (Demo)", lITA, lDEU, cDicts.nDataType.Xml, true, cLicence.nLicLang.Ita, cDict.nEncoding.UTF8);
    Add(cDict.nType.TW_SPA_DEU_5, "TW_SPA_DEU_5_Demo.xml", "TW_SPA_DEU_5.rtf", "Taschenwörterbuch Spanisch -> Deutsch 5.0 (Demo)", lSPA, lDEU, cDicts.nDataType.Xml, true, cLicence.nLicLang.Spa, cDict.nEncoding.UTF8);
  }

  /// <summary>
  /// Appends without checking for duplicates. A later entry with the same name or file is never
  /// returned by DictOfName or DictOfFileName, because both stop at the first match.
  /// </summary>
  private void Add(cDict.nType veType, string vsFile, string vsAbbrevFile, string vsName, cLanguage vLang1, cLanguage vLang2, cDicts.nDataType veDataType, bool vbIsDemo, cLicence.nLicLang veLicLang, cDict.nEncoding veEncoding) {
    mDicts.Add(new cDict(veType, vsFile, vsAbbrevFile, vsName, vLang1, vLang2, veDataType, vbIsDemo, veLicLang, veEncoding));
  }

  /// <summary>
  /// None is -1, so Sgml is 0 and the rest count up in order: Lfg 1, VF 2, Xml 3, EDict 4. SetPrefs
  /// uses only Sgml, Lfg and Xml.
  /// </summary>
  internal
  enum nDataType {
    None = -1,
    Sgml,
    Lfg,
    VF,
    Xml,
    EDict
  }

  internal static nDataType DataTypeOfFile_UNUSED(string vsFile) {
    if (vsFile.ToUpper().Contains(".SGM")) {
      return nDataType.Sgml;
    } else if (vsFile.ToUpper().Contains(".LFG")) {
      return nDataType.Lfg;
    } else if (vsFile.ToUpper().Contains(".XML")) {
      return nDataType.Xml;
    } else {
      gM.UnexpectedCase("");
      return nDataType.Xml;
    }
  }

  /// <summary>
  /// Both sides are upper-cased before the == compare, so the match on msName ignores case. Returns
  /// null when nothing matches. A null vsName throws at ToUpper.
  /// </summary>
  internal cDict DictOfName(string vsName) {
    vsName = vsName.ToUpper();
    foreach (cDict loDict in mDicts) {
      if (vsName == loDict.msName.ToUpper())
        return loDict;
    }
    return null;
  }

  /// <summary>
  /// Works like DictOfName but compares msFile, which holds a bare file name with its extension, so
  /// a full path never matches. For example, "tw_deu_eng_demo.xml" upper-cases to
  /// TW_DEU_ENG_DEMO.XML and returns the demo entry, not the full one.
  /// </summary>
  internal cDict DictOfFileName(string vsFileName) {
    vsFileName = vsFileName.ToUpper();
    foreach (cDict loDict in mDicts) {
      if (vsFileName == loDict.msFile.ToUpper())
        return loDict;
    }
    return null;
  }

  /// <summary>
  /// The demo flag must match, and the direction matters: mLang1 is compared with vIsoLang1 and
  /// mLang2 with vIsoLang2. For a German→English non-demo request, SetPrefs order puts TW_DEU_ENG_4
  /// ahead of Euro_DEU_ENG, FachKWi_DEU_ENG and TW_DEU_ENG_5. The first entry whose IsEqual checks
  /// pass is the one returned.
  /// </summary>
  internal cDict Dict(cIsoLang vIsoLang1, cIsoLang vIsoLang2, bool vbIsDemo) {
    foreach (cDict loDict in mDicts) {
      if (loDict.mbIsDemo == vbIsDemo) {
        if (loDict.mLang1.IsoLang.IsEqual(vIsoLang1, true)) {
          if (loDict.mLang2.IsoLang.IsEqual(vIsoLang2, true))
            return loDict;
        }
      }
    }
    return null;
  }

  /// <summary>
  /// Copies each file in vsSrcDiry to vsDestDiry under a catalogue base name, keeping the source
  /// suffix. Nothing happens when the source folder is missing. A file is skipped when its target
  /// name already exists in the destination or, if vsIgnoreIfFoundInDiry is given, in that folder,
  /// so existing files are left as they are. Any exception ends the loop and is reported as a
  /// Medium error; files copied before it stay in place.
  /// </summary>
  internal static void CopyFromV2OrV3(string vsSrcDiry, string vsDestDiry, string vsIgnoreIfFoundInDiry, cUI vUI, gM.ShowStatus vdelShowStatus, string vsStatusPrefix="") {
    if (!gIO.DiryExists(vsSrcDiry)) {
      return;
    }
    try {
      // The status appears before the checks below, so it is also shown when one of them returns
      // early.
      vdelShowStatus(vsStatusPrefix, true);
      // The destination folder is created even when the source later turns out to hold no files.
      if (!gIO.DiryExists(vsDestDiry)) {
        gIO.CreateDiry(vsDestDiry);
      }
      string[] lasFiles = gIO.SecureGetFiles(vsSrcDiry);
      if (lasFiles == null || lasFiles.Length == 0) {
        return;
      }
      // Tests write access with a temporary file name inside the destination. Without access the
      // user is shown a message and no file is copied.
      if (!gIO.HasWriteAccess(gIO.PthCombine(vsDestDiry, "~TESTWRITEACCESS.tmp"))) {
        vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(7897, "Schreibzugriff auf den Ordner '~1' verweigert. Die Wörterbücher können nicht kopiert werden. Bitte führen Sie das Programm als Administrator aus, um die Wörterbücher zu kopieren."), vsDestDiry), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return;
      }

      foreach (string lsSrcFile in lasFiles) {
        string lsFileName = gIO.FileOf(lsSrcFile);
        string lsFileSuffix = gIO.SuffixOfFile(lsFileName, true);
        string lsFileBase = gIO.NoExtension(lsFileName, lsFileSuffix);
        string lsDstFileName = "";
        string lsDstFileName2 = "";

        // Maps the upper-cased source base name to a catalogue base name. For example,
        // euro-de-fr.sgml has the base EURO-DE-FR and is copied as Euro_DEU_FRA followed by the
        // source suffix.
        switch (lsFileBase.ToUpper()) {
          case "EURO-DE-EN": {
            lsDstFileName = "Euro_DEU_ENG"; break;
          }
          case "EURO-DE-FR": {
            lsDstFileName = "Euro_DEU_FRA"; break;
          }
          case "EURO-DE-IT": {
            lsDstFileName = "Euro_DEU_ITA"; break;
          }
          case "EURO-DE-ES": {
            lsDstFileName = "Euro_DEU_SPA"; break;
          }
          case "EURO-EN-DE": {
            lsDstFileName = "Euro_ENG_DEU"; break;
          }
          case "EURO-FR-DE": {
            lsDstFileName = "Euro_FRA_DEU"; break;
          }
          case "EURO-IT-DE": {
            lsDstFileName = "Euro_ITA_DEU"; break;
          }
          case "EURO-ES-DE": {
            lsDstFileName = "Euro_SPA_DEU"; break;
          }
          case "FACHK-WI-DE-EN": {
            lsDstFileName = "FachK-Wi_DEU_ENG"; break;
          }
          case "FACHK-WI-EN-DE": {
            lsDstFileName = "FachK-Wi_ENG_DEU"; break;
          }
          case "EURO-DE-EN-DEMO": {
            lsDstFileName = "Euro_DEU_ENG_Demo"; break;
          }
          case "EURO-DE-FR-DEMO": {
            lsDstFileName = "Euro_DEU_FRA_Demo"; break;
          }
          case "EURO-DE-IT-DEMO": {
            lsDstFileName = "Euro_DEU_ITA_Demo"; break;
          }
          case "EURO-DE-ES-DEMO": {
            lsDstFileName = "Euro_DEU_SPA_Demo"; break;
          }
          case "EURO-EN-DE-DEMO": {
            lsDstFileName = "Euro_ENG_DEU_Demo"; break;
          }
          case "EURO-FR-DE-DEMO": {
            lsDstFileName = "Euro_FRA_DEU_Demo"; break;
          }
          case "EURO-IT-DE-DEMO": {
            lsDstFileName = "Euro_ITA_DEU_Demo"; break;
          }
          case "EURO-ES-DE-DEMO": {
            lsDstFileName = "Euro_SPA_DEU_Demo"; break;
          }
          case "FACHK-WI-DE-EN-DEMO": {
            lsDstFileName = "FachK-Wi_DEU_ENG_Demo"; break;
          }
          case "FACHK-WI-EN-DE-DEMO": {
            lsDstFileName = "FachK-Wi_ENG_DEU_Demo"; break;
          }
          // One source file fills both directions here: it is copied twice, so EURO-EN yields both
          // Euro_ENG_DEU and Euro_DEU_ENG.
          case "EURO-EN": {
            lsDstFileName  = "Euro_ENG_DEU"; 
            lsDstFileName2 = "Euro_DEU_ENG";break;
          }
          case "EURO-FR": {
            lsDstFileName  = "Euro_FRA_DEU"; 
            lsDstFileName2 = "Euro_DEU_FRA";break;
          }
          case "EURO-IT": {
            lsDstFileName  = "Euro_ITA_DEU"; 
            lsDstFileName2 = "Euro_DEU_ITA";break;
          }
          case "EURO-ES": {
            lsDstFileName  = "Euro_SPA_DEU"; 
            lsDstFileName2 = "Euro_DEU_SPA";break;
          }
          case "FACHK-WI-EN": {
            lsDstFileName  = "FachK-Wi_ENG_DEU"; 
            lsDstFileName2 = "FachK-Wi_DEU_ENG";break;
          }
          // An unlisted name is reported but still copied under its own base name, with no second
          // target.
          default: {
            gM.UnexpectedCase(""); 
            lsDstFileName  = lsFileBase;
            lsDstFileName2 = "";break;
          }
        }

        string lsDstFile = gIO.PthCombine(vsDestDiry, lsDstFileName + lsFileSuffix);
        // When vsIgnoreIfFoundInDiry is empty the ignore check is false, so only the destination
        // decides whether the file is copied.
        bool lbFoundInIgnoreDiry = gV.StrHasContent(vsIgnoreIfFoundInDiry) && gIO.FileExists(vsIgnoreIfFoundInDiry, lsDstFileName+lsFileSuffix);
        if (!gIO.FileExists(lsDstFile) && !lbFoundInIgnoreDiry)  {
          // The status line shows the source file name, not the target name.
          vdelShowStatus(vsStatusPrefix + gV.Tx(vUI.Res(7898, "Kopiere ~1 {{Statusanzeige}}"), lsFileName), true);
          gIO.SecureFileCopy(lsSrcFile, lsDstFile);
        }

        // The second target gets its own existence checks, so one direction can be copied while
        // the other is skipped.
        if (gV.StrHasContent(lsDstFileName2)) {
          string lsDstFile2 = gIO.PthCombine(vsDestDiry, lsDstFileName2 + lsFileSuffix);
          bool lbFoundInIgnoreDiry2 = gV.StrHasContent(vsIgnoreIfFoundInDiry) && gIO.FileExists(vsIgnoreIfFoundInDiry, lsDstFileName2 + lsFileSuffix);
          if (!gIO.FileExists(lsDstFile2) && !lbFoundInIgnoreDiry2) {
            vdelShowStatus(vsStatusPrefix + gV.Tx(vUI.Res(7899, "Kopiere ~1 {{Statusanzeige}}"), lsFileName), true);
            gIO.SecureFileCopy(lsSrcFile, lsDstFile2);
          }
        }


      }
    } catch (Exception ex) {
      // The message names both folders; the exception itself is passed along as well.
      gM.ErrorMsg(gM.nErrorLevel.Medium, ex, "", gV.Tx(vUI.Res(7900, "Fehler{{error}} beim Kopieren der Wörterbücher von '~1' nach '~2'"), vsSrcDiry, vsDestDiry));
    }
  }

  internal static void CreateDemoDictXml_DEV_UNUSED(string vsSourceFile, string vsDestFile) {
    if (gV.Confirm(true)) { 
      return; 
    }

    string lsDiry = gM.mInstallInfo.Diry(cFile.nLocation.Installed, cFile.nFolder.Data_Dic, null);
    string lsSrc = File.ReadAllText(gIO.PthCombine(lsDiry, vsSourceFile), Encoding.UTF8);
    int liPos = lsSrc.IndexOf("<!-- sort key::b", StringComparison.Ordinal);
    if (liPos < 0) {
      gM.UnexpectedCase("");
      return;
    }
    lsSrc = lsSrc.Substring(0, liPos) + "</dict>\r\n";
    File.WriteAllText(gIO.PthCombine(lsDiry, vsDestFile), lsSrc, Encoding.UTF8);
  }


  /// <summary>
  /// This decoder is shared by all SGML and LFG reads. It is fixed to Encoding.Default and does not
  /// depend on any cDict's meEncoding.
  /// </summary>
  private static Encoding mencSGML_OR_LFG_ENCODING = Encoding.Default;
  /// <summary>
  /// viByteCount counts bytes, not characters. The next viByteCount bytes of vCrd are decoded as
  /// one string.
  /// </summary>
  internal static string ReadStringFromSgmlOrLfg(cChunkReader vCrd, int viByteCount) {
    return mencSGML_OR_LFG_ENCODING.GetString(vCrd.ReadBytes(viByteCount));
  }

} // class cDicts

}
namespace Vok.Core.Dictionary {
 using Vok.Core.Lang;
 using Vok.Core.Access;
// The front-end of a dictionary

 internal class cDict {
  /// <summary>
  /// The bare data file name with its extension; DictOfFileName compares against it.
  /// </summary>
  internal string msFile;
  internal string msAbbrevFile;
  /// <summary>
  /// The display name that DictOfName compares against, ignoring case.
  /// </summary>
  internal string msName;
  /// <summary>
  /// mLang1 is the source language and mLang2 the target language; Dict compares them in that
  /// order.
  /// </summary>
  internal cLanguage mLang1;
  internal cLanguage mLang2;
  internal cDicts.nDataType meDataType;
  internal nType meType;
  internal bool mbIsDemo;
  internal cLicence.nLicLang meLicLang;
  /// <summary>
  /// Starts as NotFound, and the constructor does not change it.
  /// </summary>
  internal cFile.nLocation meFoundInLocation = cFile.nLocation.NotFound;
  /// <summary>
  /// ANSI entries are decoded with Encoding.Default and UTF8 entries with Encoding.UTF8, through
  /// the Encoding property below.
  /// </summary>
  internal enum nEncoding {
    ANSI = 0, UTF8 = 1
  }
  internal nEncoding meEncoding;
  /// <summary>
  /// Stores every argument as given, with no validation. A null name or file fails only later, when
  /// a lookup calls ToUpper on it.
  /// </summary>
  internal cDict(nType veType, string vsFile, string vsAbbrevFile, string vsName, cLanguage vLang1, cLanguage vLang2, cDicts.nDataType veDataType, bool vbIsDemo, cLicence.nLicLang veLicLang, nEncoding veEncoding) {
      meType = veType;
      msFile = vsFile; 
      msAbbrevFile = vsAbbrevFile;
      msName = vsName; 
      mLang1 = vLang1; 
      mLang2 = vLang2;
      meDataType = veDataType; 
      mbIsDemo = vbIsDemo;
      meLicLang = veLicLang;
      meEncoding = veEncoding;
  }

  /// <summary>
  /// The default branch is reached only when meEncoding holds a value outside ANSI and UTF8, for
  /// example an int cast to the enum. It reports the case and falls back to Encoding.Default.
  /// </summary>
  internal Encoding Encoding {
    get {
      switch (meEncoding) {
        case nEncoding.ANSI: {
          return Encoding.Default;
        }
        case nEncoding.UTF8: {
          return Encoding.UTF8;
        }
        default: {
          gM.UnexpectedCase(""); 
          return Encoding.Default;
        }
      }
    }
  }

  /// <summary>
  /// The byte offset where data starts after the leading encoding bytes: 0 for ANSI and 3 for UTF8.
  /// Any other value is reported and treated as 0.
  /// </summary>
  internal int PositionAfterEncodingBytes {
    get {
      switch (meEncoding) {
        case nEncoding.ANSI: {
          return 0;
        }
        case nEncoding.UTF8: {
          return 3;
        }
        default: {
          gM.UnexpectedCase(""); 
          return 0;
        }
      }
    }
  }



  /// <summary>
  /// Unknown is -1, so TW_DEU_ENG_4 is 0 and the rest count up by one in declared order, ending
  /// with GSW_LAT_DEU at 20. Inserting or moving a member changes the values of those after it.
  /// </summary>
  internal enum nType {
    Unknown = -1,
    TW_DEU_ENG_4, 
    TW_ENG_DEU_4, 
    Euro_DEU_ENG, 
    Euro_DEU_FRA,
    Euro_DEU_ITA, 
    Euro_DEU_SPA, 
    Euro_ENG_DEU, 
    Euro_FRA_DEU, 
    Euro_ITA_DEU, 
    Euro_SPA_DEU, 
    FachKWi_DEU_ENG, 
    FachKWi_ENG_DEU, 
    TW_DEU_ENG_5,
    TW_DEU_FRA_5,
    TW_DEU_ITA_5, 
    TW_DEU_SPA_5, 
    TW_ENG_DEU_5,
    TW_FRA_DEU_5, 
    TW_ITA_DEU_5, 
    TW_SPA_DEU_5,
    GSW_LAT_DEU
  }
  internal nType Type() {
    return meType;
  }
  /// <summary>
  /// Null-safe variant: returns Unknown for a null vDict instead of throwing.
  /// </summary>
  internal static nType Type(cDict vDict) {
    if (vDict != null) {
      return vDict.Type();
    } else {
      return nType.Unknown;
    }
  }
  
 } // class cDict

} // namespace Vok.Core.Dictionary
