/*
 * Backs the media-collection compile dialog. It keeps the show arguments and action passed to
 * PrepareShow, and it reads and writes compile options through the action's stored preference
 * string. It also lists media-collection file names found in the installed, common and personal
 * media folders. PrepareShow must run before InitOptions, StoreOptionsToPrefs, SuggestedFileBase
 * and WCompileMediaInfoShowArgs, because they read mAct. The two list methods share
 * CalcMedCollList and differ only in whether collections registered in the install info are kept.
 */
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Settings;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Export.MedColl {
    public class uCompileMedia : IuExport {
    
    #region cShowArgs
    
    /// <summary>
    /// The constructor is internal, so only code in this assembly creates these arguments; the file
    /// list they carry is the one LoadStandardOrSetPrefs loads standards from.
    /// </summary>
    public class cShowArgs : cShowArgsExport {
      internal cShowArgs(cAct vAct, cFileList vFileList) : base (vAct, vFileList) {
         }
      }
      
      #endregion cShowArgs
      
      private cSession mSession;
    private cUI mUI;
    
    private cShowArgs mShowArgs;
    private cAct mAct;

    public uCompileMedia(cSession vSession) {
        mSession = vSession;
        mUI = mSession.mUI;
        }
        
      public void New2() {
        }
        
      public void PrepareShow(cShowArgs vArgs) {
        // mAct is kept separately: EndShow clears only mShowArgs, so methods reading mAct still
        // see the last action afterwards.
        mShowArgs = vArgs; mAct = vArgs.Act;
        }
        
    public void EndShow() {
        mShowArgs = null;
        }

    /// <summary>
    /// Options are layered. Preferences come first, then the standard from the file list when the
    /// session flag is set; that flag is reset at once, so this happens only once. Last comes the
    /// action's saved preference string, which overrides both when it has content.
    /// </summary>
    public void InitOptions(cCompileMediaOpt vOpt) {
        vOpt.SetPrefs();
        if (mSession.mNotify.CompileMedia_mbLoadStandard) {
            mSession.mNotify.CompileMedia_mbLoadStandard = false;
            LoadStandardOrSetPrefs(vOpt);
            }
        if (gV.StrHasContent(mAct.mOpt.msCompileMediaPref)) {
            vOpt.FromStringV(gM.nVersion.V6, mAct.mOpt.msCompileMediaPref, mUI);
            }
        }
        
      public void LoadStandardOrSetPrefs(cCompileMediaOpt vOpt) {
        // SetPrefs runs when there are no show args, no file list, or when LoadStandard returns
        // any nonzero value.
        if ((mShowArgs == null) || (mShowArgs.mFileList == null) || (mShowArgs.mFileList.LoadStandard() != 0)) {
            vOpt.SetPrefs();
            }
        }

    public void StoreOptionsToPrefs(cCompileMediaOpt vOpt) {
        // Stored form that InitOptions reads back through FromStringV with version V6.
        mAct.mOpt.msCompileMediaPref = vOpt.ToStringV();
        }

    /// <summary>
    /// Only the installed-folder search receives the two languages. The common and personal
    /// searches use the empty defaults.
    /// </summary>
    public string[] LstMedCollAppendItems(gM.nMT veMedType, string vsLang1, string vsLang2) {
        const bool ADD_IF_KNOWN_FALSE = false;

        List<string> mwList = new List<string>();
        CalcMedCollList(mwList, cFile.nLocation.Installed, mSession.mUser, ADD_IF_KNOWN_FALSE, veMedType, vsLang1, vsLang2);
        CalcMedCollList(mwList, cFile.nLocation.Common, mSession.mUser, ADD_IF_KNOWN_FALSE, veMedType);
        CalcMedCollList(mwList, cFile.nLocation.Personal, mSession.mUser, ADD_IF_KNOWN_FALSE, veMedType);

        return mwList.ToArray();
        }

    /// <summary>
    /// The result is the same as LstMedCollAppendItems plus installed collections already
    /// registered in the install info. This is because only the installed location ever finds a
    /// registered entry.
    /// </summary>
    public string[] LstIgnoreItems(gM.nMT veMedType, string vsLang1, string vsLang2) {
        const bool ADD_IF_KNOWN_TRUE = true;

        List<string> mwList = new List<string>();
        CalcMedCollList(mwList, cFile.nLocation.Installed, mSession.mUser, ADD_IF_KNOWN_TRUE, veMedType, vsLang1, vsLang2);
        CalcMedCollList(mwList, cFile.nLocation.Common, mSession.mUser, ADD_IF_KNOWN_TRUE, veMedType);
        CalcMedCollList(mwList, cFile.nLocation.Personal, mSession.mUser, ADD_IF_KNOWN_TRUE, veMedType);

        return mwList.ToArray();
        }

    /// <summary>
    /// Appends qualifying prefixed collection names to vList. A missing or empty media folder
    /// leaves the list unchanged.
    /// </summary>
    private void CalcMedCollList(List<string> vList, cFile.nLocation veLocation, cUser vUser, bool vbAddIfKnown, gM.nMT veMedType, string vsLang1 = "", string vsLang2 = "") {
        string swDiry = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Media, vUser);
        if (string.IsNullOrEmpty(swDiry) || !gIO.DiryExists(swDiry)) {
            return;
            }

        // If either given language code cannot be resolved, language filtering is switched off,
        // and every collection of a fitting media type is accepted.
        bool bCheckLangs = true;

        cIsoLang wIsoLang1 = null;
        if (gV.StrHasContent(vsLang1)) {
            wIsoLang1 = gM.mLangInfos.IsoLang(vsLang1, mUI);
            if (wIsoLang1 == null) {
                bCheckLangs = false;
                }
            }
        cIsoLang wIsoLang2 = null;
        if (gV.StrHasContent(vsLang2)) {
            wIsoLang2 = gM.mLangInfos.IsoLang(vsLang2, mUI);
            if (wIsoLang2 == null) {
                bCheckLangs = false;
                }
            }
        string[] swFileNames = gIO.SecureGetFiles(swDiry, "*" + gM.msSUFFIX_MI(gM.nVersion.V6), false);

        if ((swFileNames == null) || (swFileNames.Length == 0)) {
            return;
            }

        foreach (string swFileName in swFileNames) {
            // The folder and the V6 suffix are stripped, then the location prefix is added. This
            // prefixed name is what ends up in the list, and MedCollIsKnown splits it again with
            // LocationOfPrefix.
            string swFile = gIO.NoExtension(gIO.FileOf(swFileName), gM.msSUFFIX_MI(gM.nVersion.V6));
            swFile = cFile.Prefix(veLocation) + swFile;

            cMediaCollInfo wMediaCollInfo = null;
            // Only installed collections are looked up in the install info, so common and personal
            // files always take the else branch.
            if (veLocation == cFile.nLocation.Installed) {
                wMediaCollInfo = gM.mInstallInfo.MediaColl(swFile);
                }
            else {
                wMediaCollInfo = null;
                }

            cIsoLang wMediaCollIsoLang = null;
            // The Aud default is overwritten in both branches below.
            gM.nMT weMedType = gM.nMT.Aud;
            if (wMediaCollInfo != null) {
                wMediaCollIsoLang = wMediaCollInfo.mIsoLang;
                weMedType = wMediaCollInfo.meMedType;
                }
            else {
                // For unregistered files, media type and language come from a cMediaCollInfo built
                // from the bare file base and location.
                cMediaCollInfo wMediaCollInfo2 = new cMediaCollInfo(gM.nVersion.V6, "", cFile.NoLocationPrefix(swFile), veLocation);
                weMedType = wMediaCollInfo2.meMedType;
                wMediaCollIsoLang = wMediaCollInfo2.mIsoLang;
                }

            // Checks run in this order. A registered collection that is not wanted is skipped. A
            // collection with a known media type other than veMedType is skipped. Otherwise it is
            // added when language filtering is off, when the collection has no language, or when
            // its language matches either requested one. Example: for an audio request, a
            // collection of type Unknown with no language is added.
            bool bAddThis = false;
            if (wMediaCollInfo != null && !vbAddIfKnown) {
                bAddThis = false;
                }
            else if (weMedType != gM.nMT.Unknown && weMedType != veMedType) {
                bAddThis = false;
                }
            else if (!bCheckLangs) {
                bAddThis = true;
                }
            else if (wMediaCollIsoLang == null) {
                bAddThis = true;
                }
            else if (wMediaCollIsoLang.IsEqual(wIsoLang1, true) || wMediaCollIsoLang.IsEqual(wIsoLang2, true)) {
                bAddThis = true;
                }
            else {
                bAddThis = false;
                }

            if (bAddThis) {
                vList.Add(swFile);
                }
            } // For swFileName
        }

   
    /// <summary>
    /// The language comes from whichever of the two codes is set; when both are set, the action's
    /// folder is used instead. An unresolvable code yields cIsoLang.Undetermined.
    /// </summary>
    public string SuggestedFileBase(string vsLang1, string vsLang2, bool vbSourceVFCur, bool vbSourceVFOther, gM.nMT veCurMedType, bool vbMedOfWrd, bool vbMedOfPhr) {
        string swLang = null;
        if (string.IsNullOrEmpty(vsLang2)) {
            swLang = vsLang1;
            }
        else if (string.IsNullOrEmpty(vsLang1)) {
            swLang = vsLang2;
            }
        else {
            // langIso im Lernstand nehmen
            swLang = mAct.msFolder;
            }

        cIsoLang wIsoLang = gM.mLangInfos.IsoLang(swLang, mUI) ?? cIsoLang.Undetermined;
   
        string swFileName = null; string swFolder = null;
        // Folder and file name are passed on only when the source is the current vocabulary file
        // alone; otherwise both are empty.
        if (vbSourceVFCur && !vbSourceVFOther) {
            swFolder = mAct.msFolder; swFileName = mAct.FileWithoutSuffix(false);
            }
        else {
            swFolder = ""; swFileName = "";
            }

        // Only audio names receive the word and phrase flags.
        if (veCurMedType == gM.nMT.Aud) {
            return cMediaCollInfo.SuggestName(veCurMedType, wIsoLang, swFolder, swFileName, vbMedOfWrd, vbMedOfPhr, false);
            }
        else {
            return cMediaCollInfo.SuggestName(veCurMedType, wIsoLang, swFolder, swFileName);
            }
        }

        
      public bool MedCollIsKnown(string vsFileBase) {
        if (gV.Confirm(true)) {
            return false;
            }
        // True only for names carrying the installed-location prefix whose base is registered in
        // the install info.
        cFile.cLocationAndFile wLocationAndFile = cFile.LocationOfPrefix(vsFileBase);
        if (wLocationAndFile.meLocation != cFile.nLocation.Installed) {
            return false;
            }
        return gM.mInstallInfo.MediaColl(wLocationAndFile.msFileBase) != null;
        }

    public string Title {
        get {
            return mUI.Res(122, "Media-Sammlung herstellen");
            }
        }

    /// <summary>
    /// Packs the current action and the chosen options for uCompileMediaInfo.PrepareShow; that
    /// overload always selects the CompileMedia agent.
    /// </summary>
    public uCompileMediaInfo.cShowArgsCompile WCompileMediaInfoShowArgs(cCompileMediaOpt vOpt, cSelection vSelection, gM.nAuthorType veAuthorType) {
        return new uCompileMediaInfo.cShowArgsCompile(mAct, vOpt, vSelection, veAuthorType);
        }

    } // uCompileMedia

    }
