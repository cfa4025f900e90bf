/*
 * Maps the options block of a VT2 vocabulary file onto typed fields and converts it into a current
 * cVF. The cOpt base works with the numbered slot arrays mbX, mhX, miX and msX. ReadFromArrays
 * copies slots into fields and WriteToArrays does the reverse, so the slot numbers in the two
 * methods must stay identical. ToVF then translates the fields into the destination file's
 * settings: style indexes, dates, languages, train types, media folders and unit options. It also
 * applies fixed defaults for features the VT2 data does not carry.
 */
namespace Vok.Core.Upgrade {
  using System;
  using System.Linq;
  using Training.Hapi;
  using Lang;
  using Med;
  using User;
  using VF;
  using VP;

  internal class cVFOptVT2 : cOpt {

    internal bool mbForDemo;
    internal bool mbImeSupport0_OLD;
    /// <summary>
    /// These arrays are indexed by language slot. Only slots 1 and 2 are transferred, and the
    /// index-0 value is kept in the separate _OLD field.
    /// </summary>
    internal bool[] mbImeSupport = new bool[3];
    internal bool mbAlignMirror0_OLD;
    internal bool[] mbAlignMirror = new bool[3];
    internal bool mbEnterAuthor;

    internal int[] miDefSty = new int[3];
    internal short[] mhMainCS = new short[3];
    internal gM.nDirecSel meDirection;
    private short mhReqVersion_VT2;
    internal gM.nTT meCurTrainType;
    internal gM.nAuthorType meAuthorType;
    internal cVF.nFilterSort meFilterSort;

    internal int miNVoc;
    internal int miDateCreated;
    internal int miTimeCreated;
    internal int miIndexDate;
    internal int miIndexTime;
    internal int miFileVersion;
    internal int miReqVersion;

    internal string msFolder;
    internal gM.nHapiLang[] meHapiLang = new gM.nHapiLang[3];

    internal string[] msLang = new string[3];
    internal string[] msHapiLang_VT2 = new string[3];

    internal string msAuthor;
    internal string msCopyright;
    internal string msContent;
    internal string msComment;
    internal string msAbbrev;
    internal string[] msSpecialChar = new string[3];

    internal string msTrainTypes;
    internal string msTrainCont;
    internal string[] msMedDiry = new string[11];
    internal cVFFieldList mColsKnown = new cVFFieldList();
    internal string msColsJoin_OLD;
    internal cVFFieldLists mFieldListsSet = new cVFFieldLists(cVFFieldLists.nType.Set_);
    internal cVFFieldLists mFieldListsAllow = new cVFFieldLists(cVFFieldLists.nType.Allow);
    internal string msTrainCommon;
    internal string[] msTrain = new string[40];
    internal string msTrainFile;




    /// <summary>
    /// The counts 8, 11, 9 and 90 equal the highest mbX, mhX, miX and msX slots used below.
    /// </summary>
    internal cVFOptVT2()
      : base(cOpt.nSepLevel_OLD.L1, 8, 0, 11, 9, 0, 0, 0, 0, 0, 0, 0, 90, 0, 0,
      cOpt.nLoadPreparation.Clear, gM.nVersion.V3, true) {
    }


    protected override void SetObjects() {
      //- Nothing to do.
    }


    protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
      mbForDemo = mbX[1];
      mbImeSupport0_OLD = mbX[2];
      // mbX slots 3-4 hold IME support for languages 1 and 2, and slots 6-7 hold mirror alignment.
      for (int i = 1; i <= 2; i++) { mbImeSupport[i] = mbX[2 + i]; }
      mbAlignMirror0_OLD = mbX[5];
      for (int i = 1; i <= 2; i++) { mbAlignMirror[i] = mbX[5 + i]; }
      mbEnterAuthor = mbX[8];

      int i1;
      i1 = 0;
      // mhX slots 1-3 are the default styles and slots 4-6 the main character sets, for indexes
      // 0-2.
      for (; i1 < miDefSty.Length; i1++) { miDefSty[i1] = mhX[1 + i1]; }
      i1 = 0;
      for (; i1 < mhMainCS.Length; i1++) { mhMainCS[i1] = mhX[4 + i1]; }
      meDirection = (gM.nDirecSel)mhX[7];
      mhReqVersion_VT2 = mhX[8];
      // The stored train type is one-based; subtracting 1 gives the enum value, and WriteToArrays
      // adds it back.
      meCurTrainType = gM.ValidTrainType(mhX[9] - 1, true);
      meAuthorType = (gM.nAuthorType)mhX[10];
      meFilterSort = (cVF.nFilterSort)mhX[11];

      miNVoc = miX[1];
      miDateCreated = miX[2];
      miTimeCreated = miX[3];
      miIndexDate = miX[4];
      miIndexTime = miX[5];
      miFileVersion = miX[6];
      try {
        meHapiLang[1] = (gM.nHapiLang)miX[7];
        meHapiLang[2] = (gM.nHapiLang)miX[8];
      }
      catch {
        meHapiLang[1] = gM.nHapiLang.None;
        meHapiLang[2] = gM.nHapiLang.None;
      }
      miReqVersion = miX[9];

      msFolder = msX[1];
      i1 = 0;
      // msX slots 2-4 are the three language names and slots 5-7 the stored speech-language names.
      for (; i1 < msLang.Length; i1++) { msLang[i1] = msX[2 + i1]; }
      i1 = 0;
      for (; i1 < msHapiLang_VT2.Length; i1++) { msHapiLang_VT2[i1] = msX[5 + i1]; }
      msAuthor = msX[8];
      msCopyright = msX[9];
      msContent = msX[10];
      msComment = msX[11];
      msAbbrev = msX[12];
      i1 = 0;
      for (; i1 < msSpecialChar.Length; i1++) { msSpecialChar[i1] = msX[15 + i1]; }
      msTrainTypes = msX[18];
      msTrainCont = msX[19];
      i1 = 0;
      // msX slots 20-30 are eleven media directory strings, of which ToVF uses the first five.
      for (; i1 < msMedDiry.Length; i1++) { msMedDiry[i1] = msX[20 + i1]; }
      string lsKnown;
      lsKnown = msX[31];
      // The known-columns text from slot 31 is also passed to both field-list parsers.
      mColsKnown = new cVFFieldList(lsKnown, lsKnown, true, viFileVersion);
      msColsJoin_OLD = msX[32];
      // Slots 36-37 and 44-45 are not read, and WriteToArrays writes them as empty strings.
      mFieldListsSet.FromStringVT4(msX[33], msX[34], msX[35], msX[38], msX[39], msX[40],
        viFileVersion, lsKnown);
      mFieldListsAllow.FromStringVT4(msX[41], msX[42], msX[43], msX[46], msX[47], msX[48],
        viFileVersion, lsKnown);
      msTrainCommon = msX[49];
      i1 = 0;
      // msX slots 50-89 hold 40 per-unit train strings, which ToVF reads as pairs.
      for (; i1 < msTrain.Length; i1++) { msTrain[i1] = msX[50 + i1]; }
      msTrainFile = msX[90];
    }


    protected override void WriteToArrays() {
      mbX[1] = mbForDemo;
      mbX[2] = mbImeSupport0_OLD;
      for (int i = 1; i <= 2; i++) { mbX[2 + i] = mbImeSupport[i]; }
      mbX[5] = mbAlignMirror0_OLD;
      for (int i = 1; i <= 2; i++) { mbX[5 + i] = mbAlignMirror[i]; }

      int i1;
      i1 = 0;
      mbX[8] = mbEnterAuthor;

      i1 = 0;
      for (; i1 < miDefSty.Length; i1++) { mhX[1 + i1] = (short)miDefSty[i1]; }
      i1 = 0;
      for (; i1 < mhMainCS.Length; i1++) { mhX[4 + i1] = mhMainCS[i1]; }
      mhX[7] = (short)meDirection;
      mhX[8] = mhReqVersion_VT2;
      mhX[9] = (short)((int)meCurTrainType + 1);
      mhX[10] = (short)meAuthorType;
      mhX[11] = (short)meFilterSort;

      miX[1] = miNVoc;
      miX[2] = miDateCreated;
      miX[3] = miTimeCreated;
      miX[4] = miIndexDate;
      miX[5] = miIndexTime;
      miX[6] = miFileVersion;
      miX[7] = (int)meHapiLang[1];
      miX[8] = (int)meHapiLang[2];
      miX[9] = miReqVersion;

      msX[1] = msFolder;
      i1 = 0;
      for (; i1 < msLang.Length; i1++) { msX[2 + i1] = msLang[i1]; }
      i1 = 0;
      for (; i1 < msHapiLang_VT2.Length; i1++) { msX[5 + i1] = msHapiLang_VT2[i1]; }
      msX[8] = msAuthor;
      msX[9] = msCopyright;
      msX[10] = msContent;
      msX[11] = msComment;
      msX[12] = msAbbrev;
      i1 = 0;
      for (; i1 < msSpecialChar.Length; i1++) { msX[15 + i1] = msSpecialChar[i1]; }
      msX[18] = msTrainTypes;
      msX[19] = msTrainCont;
      i1 = 0;
      for (; i1 < msMedDiry.Length; i1++) { msX[20 + i1] = msMedDiry[i1]; }
      msX[31] = mColsKnown.ToText;
      msX[32] = msColsJoin_OLD;
      msX[33] = mFieldListsSet.mSort.ToText;
      msX[34] = mFieldListsSet.mSortTut.ToText;
      msX[35] = mFieldListsSet.mToc.ToText;
      msX[36] = "";
      msX[37] = "";
      msX[38] = mFieldListsSet.mEditVoc.ToText;
      msX[39] = mFieldListsSet.mEditAdd.ToText;
      msX[40] = mFieldListsSet.mEditCat.ToText;
      msX[41] = mFieldListsAllow.mSort.ToText;
      msX[42] = mFieldListsAllow.mSortTut.ToText;
      msX[43] = mFieldListsAllow.mToc.ToText;
      msX[44] = "";
      msX[45] = "";
      msX[46] = mFieldListsAllow.mEditVoc.ToText;
      msX[47] = mFieldListsAllow.mEditAdd.ToText;
      msX[48] = mFieldListsAllow.mEditCat.ToText;
      msX[49] = msTrainCommon;
      i1 = 0;
      for (; i1 < msTrain.Length; i1++) { msX[50 + i1] = msTrain[i1]; }
      msX[90] = msTrainFile;
    }





    private DateTime DateTimeCreated { get {
      // The date is a whole day count and the time is in hundredths of a second (8,640,000 per
      // day). For example, date 40000 with time 4320000 gives 40000.5.
      return gV.DtmOfDbl(miDateCreated + miTimeCreated / (100.0*60*60*24) );
    } }


    private DateTime DateTimeIndex { get {
      return gV.DtmOfDbl(miIndexDate + miIndexTime / (100.0*60*60*24) );
    } }






    /// <summary>
    /// Uses the stored name when it is present, otherwise looks up the language name. Index 0 falls
    /// back to language slot 1.
    /// </summary>
    private gM.nHapiLang HapiLang(int viIndex, cUI vUI) {
      if (string.IsNullOrEmpty(msHapiLang_VT2[viIndex])) {
        return gM.mLangInfos.HapiLang(msLang[Math.Max(viIndex, 1)], vUI);
      }
      else {
        return cHapi.HapiLangOfName(msHapiLang_VT2[viIndex]);
      }
    }






    /// <summary>
    /// Copies every option into vVFDest. The file path and location are used to resolve media
    /// directories, and languages are built from the folder and language names.
    /// </summary>
    internal void ToVF(cVF vVFDest, string vsVFPth, cFile.nLocation veVFLocation, cUser vUser, cUI vUI, cLangInfos vLangInfos) {
      vVFDest.mbForDemo = mbForDemo;
      for (int i = 1; i <= 2; i++) {
        vVFDest.mbImeSupport[i] = mbImeSupport[i];
        vVFDest.mbAlignMirror[i] = mbAlignMirror[i];
      }
      vVFDest.mbEnterAuthor = mbEnterAuthor;

      for (int i = 0; i <= 2; i++) {
        // VT2 style indexes are one-based. The same value minus 1 is used for the word, phrase and
        // additional-info styles.
        vVFDest.miDefStyWrd[i] = miDefSty[i] - 1;
        vVFDest.miDefStyPhr[i] = miDefSty[i] - 1;
        vVFDest.miDefStyAddInf[i] = miDefSty[i] - 1;
        vVFDest.mhMainCS[i] = mhMainCS[i];
      }
      vVFDest.meDirection = meDirection;
      vVFDest.meCurTrainType = meCurTrainType;
      vVFDest.meAuthorType = meAuthorType;
      vVFDest.meFilterSort = meFilterSort;
      vVFDest.mtDateTimeCreated = DateTimeCreated;
      vVFDest.mtDateTimeChangedIndex = DateTimeIndex;
      // VT2 stores no separate changed time, so the index time is used for both.
      vVFDest.mtDateTimeChanged = DateTimeIndex;
      vVFDest.miReqVersion = miReqVersion;
      vVFDest.miFileVersion = miFileVersion;

      vVFDest.Folder = new cLanguage(msFolder, vLangInfos, vUI);
      for (int i = 0; i <= 2; i++) {
        var lLanguage = new cLanguage(msLang[i], gM.mLangInfos, vUI);
        vVFDest.SetLang(i, lLanguage);
        // For languages 1 and 2, all five media-collection slots are set to that language's ISO
        // code.
        if (i > 0) { for (int j = 0; j < 5; j++) vVFDest.mUseMediaColls[j, i] = lLanguage.IsoLang; }
        vVFDest.meHapiLangs[i] = HapiLang(i, vUI);
      }
      vVFDest.InferTargetGroup();

      vVFDest.msAuthor = msAuthor;
      vVFDest.msCopyright = msCopyright;
      vVFDest.msContents = msContent;
      vVFDest.msComment = msComment;
      vVFDest.Abbrevs = cAbbrevs.FromRtf(msAbbrev);
      vVFDest.mbEditMessageVisible = false;
      vVFDest.msEditMessage = "";
      for (int i = 1; i <= 2; i++) {
        // Converts special characters from the language's main character set to Unicode.
        vVFDest.msSpecialChar[i] = gM.mCharSets.UnicodeText(mhMainCS[i], msSpecialChar[i]);
      }

      string ca = msTrainTypes;
      // Every train type is first disallowed. Then each character of the string allows the type
      // whose enum value is that character's position, if the character is '1'. For example, "101"
      // allows types 0 and 2.
      vVFDest.SetAllowsAllTrainTypes(false);
      for (int ai = 0; ai < ca.Length; ai++) {
        gM.nTT eTrainType = (gM.nTT)ai;
        bool bAllowsTrainType = (ca[ai] == '1');
        vVFDest.SetAllowsTrainType(eTrainType, bAllowsTrainType);
      }
      // Speak takes whatever Dictation allows.
      vVFDest.SetAllowsTrainType(gM.nTT.Speak, vVFDest.AllowsTrainType(gM.nTT.Dictation, gM.nTTVariant.None));

      vVFDest.msTrainCont = msTrainCont;
      vVFDest.mbTableOrientationVertical = false;
      string lsDiry = gIO.DiryOf(vsVFPth);
      string lsFolder = gIO.FolderOfDiry(lsDiry);
      string lsFile = gIO.FileOf(vsVFPth);
      for (int i = 1; i <= 2; i++) {
        // Each language gets folder sources for audio, picture, video, text and photo from media
        // directories 0-4. Both languages use the same directories.
        cMediaSources cMediaSources = new cMediaSources();
        cMediaSources.SourcesOfType(gM.nMT.Aud).AddSource(cMediaTypeSource.nType.Folder, false,
          gM.mInstallInfo.AbsoluteDiryVT2(msMedDiry[0], false, lsDiry, lsFolder, lsFile, veVFLocation, vUser), true);
        cMediaSources.SourcesOfType(gM.nMT.Pic).AddSource(cMediaTypeSource.nType.Folder, false,
          gM.mInstallInfo.AbsoluteDiryVT2(msMedDiry[1], false, lsDiry, lsFolder, lsFile, veVFLocation, vUser), true);
        cMediaSources.SourcesOfType(gM.nMT.Vid).AddSource(cMediaTypeSource.nType.Folder, false,
          gM.mInstallInfo.AbsoluteDiryVT2(msMedDiry[2], false, lsDiry, lsFolder, lsFile, veVFLocation, vUser), true);
        cMediaSources.SourcesOfType(gM.nMT.Txt).AddSource(cMediaTypeSource.nType.Folder, false,
          gM.mInstallInfo.AbsoluteDiryVT2(msMedDiry[3], false, lsDiry, lsFolder, lsFile, veVFLocation, vUser), true);
        cMediaSources.SourcesOfType(gM.nMT.Pho).AddSource(cMediaTypeSource.nType.Folder, false,
          gM.mInstallInfo.AbsoluteDiryVT2(msMedDiry[4], false, lsDiry, lsFolder, lsFile, veVFLocation, vUser), true);

        cMediaSources.AddDynamicSources(vVFDest, i, gM.mInstallInfo);
        vVFDest.mMediaSources[i] = cMediaSources;
      }
      vVFDest.mFieldsKnown.CopyFrom(mColsKnown);
      vVFDest.mFieldListsSet.CopyFrom(mFieldListsSet);
      vVFDest.mFieldListsAllow.CopyFrom(mFieldListsAllow);

      vVFDest.mUnitOptOnce.FromStringVT2(msTrainCommon, vUI);
      // All 10x2 unit options are deactivated first. Then all 20 are parsed from msTrain[2*i+j]:
      // Math.Min gives 10, so only msTrain 0-19 are used.
      for (int j = 0; j < 10; j++) {
        for (int igs = 0; igs <= 1; igs++) {
          vVFDest.mUnitOptEach[j, igs].IsActive = false;
        }
      }
      for (int i = 0; i < Math.Min(10 * 2, 10); i++) {
        for (int j = 0; j < 2; j++) {
          vVFDest.mUnitOptEach[i, j].FromStringVT2(msTrain[2 * i + j], vUI);
        }
      }
      vVFDest.msTrainFile = msTrainFile;
      //! If the train file was created for a special edition in Version 1, inferring the special characters eases compatibility:
      if (msTrainFile == "Fra-Der-20020202-020202-LKG" || msTrainFile == "Fra-Gru-20020202-020202-LKG") {
        if (string.IsNullOrEmpty(vVFDest.msSpecialChar[1])) { vVFDest.msSpecialChar[1] = "çÇëËïÏœŒ"; }
      }
      else if (msTrainFile == "Spa-Der-20020202-020202-LKG" || msTrainFile == "Spa-Gru-20020202-020202-LKG") {
        if (string.IsNullOrEmpty(vVFDest.msSpecialChar[1])) { vVFDest.msSpecialChar[1] = "ñÑ¡¿"; }
      }


      // Files older than version 20022 get IME support and mirror alignment turned off, whatever
      // was stored.
      if (miFileVersion < 20022) {
        for (int i = 1; i <= 2; i++) {
          vVFDest.mbImeSupport[i] = false;
          vVFDest.mbAlignMirror[i] = false;
        }
      }
      // Files older than version 20024 get author entry turned off.
      if (miFileVersion < 20024) {
        vVFDest.mbEnterAuthor = false;
      }

      // Auto texts, additional-info symbols, captions and wiki fields take defaults here, not
      // values from the VT2 data.
      for (int i = 1; i <= 2; i++) {
        vVFDest.AutoTexts(i).SetPrefs();
      }
      vVFDest.meAddInfSymbol[1] = cVP.nAddInfSymbol.Normal;
      vVFDest.meAddInfSymbol[2] = cVP.nAddInfSymbol.Normal;
      vVFDest.mVocCapt[1].SetPrefs();
      vVFDest.mVocCapt[2].SetPrefs();
      vVFDest.msWikiBaseUrl = "";
      vVFDest.msWikiPageName = "";
      vVFDest.msWikiPageUrl = "";
      vVFDest.msWikiRevisionID = "";
      vVFDest.msWikiTimeStamp = "";
      vVFDest.mtWikiLastRefresh = gV.DtmMinValue;
    } //- ToVF().






    /// <summary>
    /// Calling this only reports an unexpected case.
    /// </summary>
    public override void SetPrefs() {
      gM.UnexpectedCase("");
    } //- SetPrefs().


    protected override void UpgradeFrom(int viFileVersion) {
      //- Nothing to do.
    }

  } //- cVFOptVT2.
} //- Vok.Core.Upgrade.
