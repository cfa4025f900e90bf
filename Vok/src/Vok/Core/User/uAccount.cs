/*
 * Models a user account as eleven parts, each a list of personal or common data folders. It uses
 * them to show account info, measure sizes and copy data between the local account and an external
 * ("remote") folder. The constructor fills the parts, and CalcAccountSize stores byte counts per
 * part and per account, which RefreshTotalSize later sums for the selected parts. AccountTransfer
 * walks the same folders twice: it first gathers differences into one cAccountDiff for
 * confirmation, then mirrors source onto destination through Transfer. The remote folder is kept
 * in mSession.mWinOpt.mAccount.msRemoteDiry, which ChooseRemote sets and CanExport and
 * AccountMainDiry read.
 */
using System;
using System.IO;

namespace Vok.Core.User
{
/// <summary>
/// State is bound to one session; mPart is filled in the constructor, while the size arrays are
/// rewritten by CalcAccountSize for one account at a time.
/// </summary>
public class uAccount
{
    private cSession mSession; // lesen
    private cUI      mUI;  // lesen

    /// <summary>
    /// The arrays below are sized by this value and indexed by (int)nPart, so it must equal the
    /// eleven members of nPart.
    /// </summary>
    public const int miPART_COUNT = 11; // öffentlich für Tutoranten

    /// <summary>
    /// One cAccountPart per nPart member at index (int)nPart; a part may hold several folders, e.g.
    /// Private_CfgDefSetSty holds the Cfg, Def, Set and Sty folders.
    /// </summary>
    private cAccountPart[] mPart = new cAccountPart[miPART_COUNT];
    /// <summary>
    /// Byte sizes from the last CalcAccountSize: the first index is (int)nAccount (Local 0, Remote
    /// 1), the second is (int)nPart; values stay 0 until measured.
    /// </summary>
    private long[,]        mlPartSize = new long[2, miPART_COUNT];
    /// <summary>
    /// Sum over all parts per account, indexed like the first dimension of mlPartSize.
    /// </summary>
    private long[]         mlTotalSize = new long[2];
    
    /// <summary>
    /// The numeric values 0 and 1 serve directly as the account index into mlPartSize and
    /// mlTotalSize.
    /// </summary>
    public enum nAccount
        {Local, Remote}
    
    /// <summary>
    /// This order fixes each part's array index and the index into the bool selection arrays passed
    /// to CanImport, RefreshTotalSize and AccountTransfer. The first six members are personal, the
    /// last five common, and there is no common train part.
    /// </summary>
    public enum nPart
    {
        Private_Voc,         // $data/<SHORTCUT>/Train/*.voc                e.g. "~/Vok/Data/USER/Train/*.voc"
        Private_Train,       // $data/<SHORTCUT>/Train/tcs_*.$~k            e.g. "~/Vok/Data/USER/Train/tcs_Vocabulary11$~k"
        Private_CfgDefSetSty,// $data/<SHORTCUT>/Def/*.cfg                  e.g. "~/Vok/Data/USER/Def/Reg_Lit_Animals$~k"
                             // $data/<SHORTCUT>/Cfg/*.cfg                  e.g. "~/Vok/Data/USER/Cfg/neu1.cfg"
                             // $data/<SHORTCUT>/Set/*.set                  e.g. "~/Vok/Data/USER/Set/Documents.set"
                             // $data/<SHORTCUT>/Sty/*.sty                  e.g. "~/Vok/Data/USER/Sty/DEFAULT.sty"
        Private_Media,       // $data/<SHORTCUT>/Media/*.wav|mp3|mid|..     e.g. "~/Vok/Data/USER/Media/Vocabulary/Animals.mp3"
                             // $data/<SHORTCUT>/Media/*/*.wav|png|gif|..   e.g. "~/Vok/Data/USER/Media/USER/Welcome2.wav"
        Private_Mid,         // $data/<SHORTCUT>/Mid/*.mid                  e.g. "~/Vok/Data/USER/Mid/partiture.mid"
        Private_PicWav,      // $data/<SHORTCUT>/Pic/*.jpg|bmp|wmf|..       e.g. "~/Vok/Data/USER/Pic/Logo.jpg"
                             // $data/<SHORTCUT>/Wav/*.wav                  e.g. "~/Vok/Data/USER/Wav/Reg_Voc_Animals.wav"
        Common_Voc,          // $cData/Train/**                             e.g. "~/Vok/Data/.Common/Train/Vocabulary/*.voc"
        Common_CfgDefSetSty, // $cData/Def/*.def                            e.g. "~/Vok/Data/.Common/Def/Reg_Lit_Animals$~k"
                             // $cData/Cfg/*.cfg                            e.g. "~/Vok/Data/.Common/Cfg/neu1.cfg"
                             // $cData/Set/*.set                            e.g. "~/Vok/Data/.Common/Set/Documents.set"
                             // $cData/Sty/*.sty                            e.g. "~/Vok/Data/.Common/Sty/DEFAULT.sty"
        Common_Media,        // $cData/Media/*.wav|mp3|mid|..               e.g. "~/Vok/Data/.Common/Media/Vocabulary/Animals.mp3"
                             // $cData/Media/*/*.wav|png|gif|..             e.g. "~/Vok/Data/.Common/Media/INTROS/Welcome2.wav"
        Common_Mid,          // $cData/Mid/*.mid                            e.g. "~/Vok/Data/.Common/Mid/partiture.mid"
        Common_PicWav        // $cData/Pic/*.jpg|bmp|wmf|..                 e.g. "~/Vok/Data/.Common/Pic/Logo.jpg"
                             // $cData/Wav/*.wav                            e.g. "~/Vok/Data/.Common/Wav/Reg_Voc_Animals.wav"
    }
    
    
    /// <summary>
    /// Result of GetAccountInfo; UserName holds the display text built there (quoted name plus
    /// session count), not the bare name.
    /// </summary>
    public class cAccountInfo
    {
        public uAccount.nAccount Location
            {get; private set;}
        public string UserName
            {get; private set;}
        public DateTime FirstLogin
            {get; private set;}
        public DateTime LastLogout
            {get; private set;}
        
        internal cAccountInfo(uAccount.nAccount veAccount,
                              string vsUserName, DateTime vtFirstLogin, DateTime vtLastLogout)
        {
            Location   = veAccount;
            UserName   = vsUserName;
            FirstLogin = vtFirstLogin;
            LastLogout = vtLastLogout;
        } //New
    } //cAccountInfo
    
    
    public class cShowArgs
    {
        internal cShowArgs()
        {
        } //New
    } //cShowArgs
    
    
    /// <summary>
    /// Each folder is registered with its location (Personal or Common), its folder kind and a
    /// label taken from mUI.Res.
    /// </summary>
    public uAccount(cSession vSession)
    {
        int j;
        
        mSession = vSession;
        mUI      = mSession.mUI;
        
        // Every slot gets an empty part first, because the Add calls below may add several folders
        // to the same part.
        for (j = 0; j < miPART_COUNT; j++)
            mPart[j] = new cAccountPart();
        
        // Lokale Parts hinzufügen
        mPart[(int)nPart.Private_Voc].Add(cFile.nLocation.Personal, cFile.nFolder.Voc,
                                          mUI.Res(6042, "V+dateien"));
        mPart[(int)nPart.Private_Train].Add(cFile.nLocation.Personal, cFile.nFolder.Train,
                                            mUI.Res(6043, "Tutorien, Lernergebnisse und Lektionen"));
        // These four calls all target one part, so the Cfg, Def, Set and Sty folders are measured,
        // selected and transferred together.
        mPart[(int)nPart.Private_CfgDefSetSty].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Cfg,
                                                   mUI.Res(6044, "Menü-Einstellungen (Konfiguration)"));
        mPart[(int)nPart.Private_CfgDefSetSty].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Def,
                                                   mUI.Res(6045, "Menü-Einstellungen (Lernsysteme etc.)"));
        mPart[(int)nPart.Private_CfgDefSetSty].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Set,
                                                   mUI.Res(6046, "Menü-Einstellungen (Drucken und Exportieren)"));
        mPart[(int)nPart.Private_CfgDefSetSty].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Sty,
                                                   mUI.Res(6047, "Menü-Einstellungen (Schriftstile)"));
        mPart[(int)nPart.Private_Media].Add(cFile.nLocation.Personal, cFile.nFolder.Media, 
                                            mUI.Res(6048, "Media-Dateien"));
        mPart[(int)nPart.Private_Mid].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Mid,
                                          mUI.Res(6051, "Musikdateien"));
        mPart[(int)nPart.Private_PicWav].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Pic,
                                             mUI.Res(6052, "Tutoren-Bilder"));
        // Pic and Wav share the Private_PicWav part in the same way; the common parts below mirror
        // this grouping.
        mPart[(int)nPart.Private_PicWav].Add(cFile.nLocation.Personal, cFile.nFolder.Data_Wav,
                                             mUI.Res(6053, "Sounds"));
        
        // Common Parts hinzufügen
        mPart[(int)nPart.Common_Voc].Add(cFile.nLocation.Common, cFile.nFolder.Voc,
                                         mUI.Res(6054, "Öffentliche V+dateien"));
        mPart[(int)nPart.Common_CfgDefSetSty].Add(cFile.nLocation.Common, cFile.nFolder.Data_Cfg,
                                                  mUI.Res(6055, "Öffentliche Menü-Einstellungen (Konfiguration)"));
        mPart[(int)nPart.Common_CfgDefSetSty].Add(cFile.nLocation.Common, cFile.nFolder.Data_Def,
                                                  mUI.Res(6056, "Öffentliche Menü-Einstellungen (Lernsysteme etc.)"));
        mPart[(int)nPart.Common_CfgDefSetSty].Add(cFile.nLocation.Common, cFile.nFolder.Data_Set,
                                                  mUI.Res(6057, "Öffentliche Menü-Einstellungen (Drucken und Exportieren)"));
        mPart[(int)nPart.Common_CfgDefSetSty].Add(cFile.nLocation.Common, cFile.nFolder.Data_Sty,
                                                  mUI.Res(6058, "Öffentliche Menü-Einstellungen (Schriftstile)"));
        mPart[(int)nPart.Common_Media].Add(cFile.nLocation.Common, cFile.nFolder.Media, 
                                           mUI.Res(6059, "Öffentliche Media-Dateien"));
        mPart[(int)nPart.Common_Mid].Add(cFile.nLocation.Common, cFile.nFolder.Data_Mid,
                                         mUI.Res(6060, "Öffentliche Musikdateien"));
        mPart[(int)nPart.Common_PicWav].Add(cFile.nLocation.Common, cFile.nFolder.Data_Pic,
                                            mUI.Res(6061, "Öffentliche Tutoren-Bilder"));
        mPart[(int)nPart.Common_PicWav].Add(cFile.nLocation.Common, cFile.nFolder.Data_Wav,
                                            mUI.Res(6062, "Öffentliche Sounds"));
    } //New
    
    
    public void New2()
    {
    } //New2
    
    
    public void PrepareShow(cShowArgs vArgs)
    {
    } //PrepareShow
    
    
    /// <summary>
    /// Lets the user pick the external account folder and stores it, returning true only when the
    /// dialog reports OK. On cancel or any exception the stored folder stays unchanged and false is
    /// returned.
    /// </summary>
    public bool ChooseRemote()
    {
        string sDiry;
        cOS.cFolderBrowserDialogResult oDlg;
        
        try
        {
            // Browsing starts in the last chosen remote folder if one is set, otherwise in the
            // installation's user folder.
            sDiry = gV.StrHasContent(mSession.mWinOpt.mAccount.msRemoteDiry) ?
                    mSession.mWinOpt.mAccount.msRemoteDiry :
                    gM.mInstallInfo.msDiryUser;
            oDlg  = gM.OS.ShowFolderBrowserDialog(sDiry, true,
                                                  mUI.Res(62, "Externes Benutzerkonto"));
            
            // SelectedDiry is stored as returned; AccountMainDiry appends the directory separator
            // when the path is used.
            if (oDlg.OK)
            {
                mSession.mWinOpt.mAccount.msRemoteDiry = oDlg.SelectedDiry;
                return true;
            } //if
        }
        catch
        {
        } //catch
        
        return false;
    } //ChooseRemote
    
    
    /// <summary>
    /// Check before exporting: a null or empty remote folder counts as not chosen, so the method
    /// shows a hint and returns false; otherwise it returns true.
    /// </summary>
    public bool CanExport()
    {
        if (string.IsNullOrEmpty(mSession.mWinOpt.mAccount.msRemoteDiry))
        {
            mUI.MsgBoxWithProgramTitle(
                mUI.Res(63, "Bitte klicken Sie auf 'Durchsuchen' " +
                            "und wählen oder erstellen Sie einen Ordner, " +
                            "in den Sie das Benutzerkonto exportieren möchten."),
                cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None,
                cOS.MessageBoxDefaultButton.Button1); return false;
        } //if
        
        return true;
    } //CanExport
    
    
    /// <summary>
    /// Hint for importing without a remote folder. The placeholders ~1, ~2 and ~3 are filled with
    /// the V6 names of the data, train and voc folders, which the chosen folder should contain.
    /// </summary>
    public string RemoteDiryNeededMsg
    {
        get
        {
            return (mUI.Res(64, "Bitte klicken Sie auf " +
                                "'Durchsuchen' und stellen Sie den Ordner des " +
                                "externen Benutzerkontos ein, das Sie importieren möchten.") +
                    " " +
                    gV.Tx(mUI.Res(65, "(Dieser Ordner muss mindestens den Unterordner '~1' " +
                                      "sowie evtl. die Unterordner '~2', '~3' etc. " +
                                      "enthalten)"),
                          new string[] {cInstallInfo.FolderNameData(gM.nVersion.V6),
                                        cInstallInfo.FolderNameTrain(gM.nVersion.V6),
                                        cInstallInfo.FolderNameVoc(gM.nVersion.V6)}));
        }
    }
    
    
    /// <summary>
    /// Returns true without asking when no selected part has a common folder. Otherwise it warns
    /// that public files may be overwritten and returns true only for Yes, with No and Cancel
    /// giving false. The array needs at least miPART_COUNT entries in nPart order.
    /// </summary>
    public bool CanImport(bool[] vbIsRemoteGroupSelected)
    {
        bool bSelectedAreOnlyPrivate;
        string sMsg;
        int j;
        
        bSelectedAreOnlyPrivate = true;
        
        for (j = 0; j < miPART_COUNT; j++)
            if (mPart[j].HasCommonFolder && vbIsRemoteGroupSelected[j])
            {
                bSelectedAreOnlyPrivate = false; break;
            } //if
        
        if (!bSelectedAreOnlyPrivate)
        {
            sMsg  = mUI.Res(66, "Warnung: Mit diesen Einstellungen werden öffentliche " +
                                "(d.h. allen Anwendern zugängliche) Dateien importiert " +
                                "und ggf. überschrieben.");
            sMsg += "\r\n\r\n" +
                    mUI.Res(67, "Sie sollten den Import öffentlicher Dateien nur " +
                                "ausführen, wenn Sie sicher sind, dass damit keine Änderungen " +
                                "verloren gehen, die Sie oder ein anderer Anwender in der " +
                                "Zwischenzeit an den öffentlichen Dateien vorgenommen haben.");
            sMsg += "\r\n\r\n" +
                    mUI.Res(68, "Möchten Sie den Import durchführen?");
            
            // Button3 (Cancel) is the default, so a plain Enter does not start importing public
            // files.
            return gM.OS.MsgBox(sMsg,
                                mUI.Res(69, "Öffentliche Dateien importieren"),
                                cOS.MessageBoxButtons.YesNoCancel,
                                cOS.MessageBoxDefaultButton.Button3) ==
                                            cOS.DialogResult.Yes;
        } //if
        
        return true;
    } //CanImport
    
    
    public void TotalSizeRefresh(bool[] vbIsLocalGroupSelected, bool[] vbIsRemoteGroupSelected,
                                 gM.ShowStatusSimple vdelShowTotalSizeLocal,
                                 gM.ShowStatusSimple vdelShowTotalSizeRemote)
    {
    } //TotalSizeRefresh
    
    
    /// <summary>
    /// Sums the stored sizes of the selected parts for one account and formats them as "selected of
    /// total". It measures nothing itself, so it shows the state of the last CalcAccountSize.
    /// </summary>
    public string RefreshTotalSize(nAccount veAccount, bool[] vbIsGroupSelected)
    {
        long lSize, lTmpSize, lTmpTotalSize;
        int j;
        
        lSize = 0U;
        
        for (j = 0; j < miPART_COUNT; j++)
        {
            if (vbIsGroupSelected[j])
                lSize += mlPartSize[(int)veAccount, j];
        } //for
        
        // A non-zero sum below 1024 bytes is raised to 1024, and zero stays zero. Example:
        // selected parts of 300 and 200 bytes give 500, shown as 1024.
        lTmpSize      = lSize > 0U && lSize < 1024U ? 1024U : lSize;
        // The total is replaced by 1024 when gV.IntervalContains, with its last argument false,
        // places it in the 0 to 1024 range; otherwise the measured total is shown.
        lTmpTotalSize = gV.IntervalContains(mlTotalSize[(int)veAccount], 0U, 1024U, false) ?
                        1024U : mlTotalSize[(int)veAccount];
        
        return gV.Tx(mUI.Res(70, "~1  von  ~2"),
                     new string[] {gV.CultFileLength(lTmpSize, mUI),
                                   gV.CultFileLength(lTmpTotalSize, mUI)});
    } //RefreshTotalSize
    
    
    /// <summary>
    /// For Local the main folder is the user folder concatenated with the current user's shortcut;
    /// for Remote it is the stored remote folder. The result ends with a directory separator, or is
    /// "" when no folder is known.
    /// </summary>
    public string AccountMainDiry(nAccount veAccount)
    {
        string sDiry;
        
        sDiry = (int)veAccount == (int)nAccount.Local ?
                gM.mInstallInfo.msDiryUser + mSession.mUser.Shortcut :
                mSession.mWinOpt.mAccount.msRemoteDiry;
        
        return !string.IsNullOrEmpty(sDiry) ? gIO.WithDirSep(sDiry) : "";
    } //AccountMainDiry
    
    
    /// <summary>
    /// Returns null when the main folder is unknown or its V6 user file is missing. Otherwise it
    /// reads the user name, first login, the last-logout value and the session count, and wraps
    /// them in a cAccountInfo for display.
    /// </summary>
    public cAccountInfo GetAccountInfo(nAccount veAccount)
    {
        int jSessionCount;
        string sDiryMain, sPthUserCif, sUserName, sSessionCount;
        DateTime tFirstLogin, tLastLogout;
        cDataReader oReadFile;
        
        sDiryMain   = AccountMainDiry(veAccount);
        sPthUserCif = gIO.PthCombine(gIO.DiryCombine(sDiryMain, cInstallInfo.FolderNameData(gM.nVersion.V6)),
                                     cFile.FileName(gM.nVersion.V6, cFile.nType.User));
        
        if (string.IsNullOrEmpty(sDiryMain) || !gIO.FileExists(sPthUserCif)) return null;
        
        jSessionCount = 0;
        tFirstLogin   = DateTime.MinValue;
        tLastLogout   = DateTime.MinValue;
        oReadFile     = null;
        sUserName     = "";
        
        try
        {
            // File User$*
            oReadFile = gM.Data.CreateDataReader(sPthUserCif, gM.nVersion.V6, cData.nFormat.InferFromVersion);
            // On a version error nothing is read, so the name stays empty, both dates stay
            // DateTime.MinValue and the count stays 0. The reads must follow the file's field
            // order exactly; unused values are read only to reach the next field.
            if (!oReadFile.VersionError(true, mUI))
            {
                oReadFile.ReadInt32();              // Klassen-ID
                oReadFile.ReadString();             // User-Shortcut (kann auch anders sein - im Dialog kommt der Shortcut des aktiven Users!)
                sUserName = oReadFile.ReadString(); // User-Namen
                oReadFile.ReadString();             // Geb-Dtm
                tFirstLogin = oReadFile.ReadDtm();  // User.hFirstLogin
                oReadFile.ReadDtm();                // User.hLastLogin
                oReadFile.ReadDtm();                // User.hLastLogout
                tLastLogout = oReadFile.ReadDtm();  // User.hLastLogoutDef
                oReadFile.ReadInt32();              // User.hPrevLogoutMode
                jSessionCount = oReadFile.ReadInt32();   // User.iSessionCount
            } //if
        }
        catch (Exception Exc)
        {
            // A read failure is reported but not rethrown, so the method still returns info built
            // from whatever was read before the error; finally closes the reader in every case.
            gM.ErrorMsg(mSession, gM.nErrorLevel.High, Exc, sPthUserCif, "");
        }
        finally 
        {
            cData.SecureClose(oReadFile);
        } //try
        
        // Exactly one session takes the singular text, any other count the plural template, e.g. 3
        // gives "3 Sitzungen" and 0 gives "0 Sitzungen".
        sSessionCount = jSessionCount == 1 ?
                        mUI.Res(71, "1 Sitzung") :
                        gV.Tx(mUI.Res(72, "~1 Sitzungen"), new string[] {gV.CultStr(jSessionCount)});
        // Spaces become non-breaking spaces so that line wrapping cannot split the number from its
        // word.
        sSessionCount = gV.SReplace(sSessionCount, " ", "\u00A0", false);
        
        // Example: name "Demo" with 3 sessions yields 'Demo' (3 Sitzungen) as the UserName text.
        return new cAccountInfo(veAccount, gV.Tx("\'~1\' (~2)", new string[] {gIO.IOTextVT2Restore(sUserName), sSessionCount}), tFirstLogin, tLastLogout);
    } //GetAccountInfo
    
    
    /// <summary>
    /// Supplied by the caller to create one status display per measured part; CalcAccountSize
    /// disposes each display once its part is done.
    /// </summary>
    public delegate cAccountStatusUI CreateStatus(nAccount veAccount, nPart vePart);
    
    
    /// <summary>
    /// Recomputes sizes for one account only and leaves the other account's stored values
    /// untouched. An exception is reported through ErrorMsgDev and leaves the sizes measured up to
    /// that point in place.
    /// </summary>
    public void CalcAccountSize(nAccount veAccount, CreateStatus vdelCreateStatus)
    {
        long lSize;
        uint jPart;
        nPart ePart;
        cAccountPart oPart;
        cAccountPartFolder oFolder;
        string sPthFolder;
        cAccountStatusUI oStatus;
        
        try
        {
            // The account's values are reset first so that a repeated calculation does not add to
            // the previous result.
            for (jPart = 0U; jPart < miPART_COUNT; jPart++)
                mlPartSize[(int)veAccount, jPart] = 0U;
            
            mlTotalSize[(int)veAccount] = 0U;
            
            for (jPart = 0U; jPart < miPART_COUNT; jPart++)
            {
                oPart = mPart[jPart];
                // Parts without folders get no status display and keep size 0.
                if (oPart.FolderCount == 0) continue;
                
                ePart   = (nPart)jPart;
                oStatus = vdelCreateStatus(veAccount, ePart);
                
                foreach (cAccountPartFolder oFolder_Loopvar in oPart.mFolders)
                {
                    oFolder = oFolder_Loopvar;
                    sPthFolder = null;
                    
                    // Local folders are resolved through the installation for the current user;
                    // remote folders are the main remote folder combined with
                    // RemoteAccountFolder's subpath for the same location and folder kind.
                    if ((int)veAccount == (int)nAccount.Local)
                        sPthFolder = gM.mInstallInfo.Diry(oFolder.meLocation, oFolder.meFolder, mSession.mUser);
                    else
                        sPthFolder = gIO.DiryCombine(AccountMainDiry(nAccount.Remote),
                                                     cInstallInfo.RemoteAccountFolder(oFolder.meLocation, oFolder.meFolder));
                    
                    // FolderSize receives the part and total sizes reached so far, together with
                    // the status display's two label setters. It returns the size of this folder
                    // alone, which is added to both counters. Example: part at 2000, total at 9000
                    // and a folder of 500 give part 2500 and total 9500.
                    lSize = gIO.FolderSize(sPthFolder, mUI, mlPartSize[(int)veAccount, jPart], oStatus.LblSizeSetText,
                                           mlTotalSize[(int)veAccount], oStatus.LblTotalSizeSetText);
                    
                    mlPartSize[(int)veAccount, jPart]   += lSize;
                    mlTotalSize[(int)veAccount]         += lSize;
                }
                
                oStatus.Dispose();
            } //for
        }
        catch (Exception Exc)
        {
            gM.ErrorMsgDev(Exc, "", "");
        } //try
    } //CalcAccountSize
    
    
    /// <summary>
    /// Copies selected data from veSource to the other side: Local means export to
    /// vsMainDiryRemote, Remote means import from it. Pass 1 compares every folder into one
    /// cAccountDiff and asks for confirmation, and pass 2 mirrors each folder with Transfer. The
    /// personal Data folder is always included; other folders are included only for selected parts.
    /// </summary>
    public void AccountTransfer(nAccount veSource, bool[] vbIsGroupSelected,
                                string vsMainDiryRemote, gM.ShowStatus vdelShowStatus)
    {
        bool bAbort;
        string sDiryLocal, sDiryRemote, sDiryPrimary, sDiirySecondary, sWhatit;
        int jerr, j;
        cAccountPartFolder oFolder;
        cAccountDiff oDiff;
        
        // Abbruchbediengung
        bAbort = false;
        
        // User-Hourglass ein
        gM.OS.CursorSetHourglass();
        
        // Local
        vsMainDiryRemote = gIO.WithDirSep(vsMainDiryRemote);
        
        // Sicherung der aktuellen Window-Local-Einstellung, da sie entweder danach
        // wiederhergestellt wird, oder von der Remote-Einstellung überschrieben wird.
        mSession.mWinOpt.Save(mUI, gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);
        
        // Import/Export starten
        oDiff = new cAccountDiff();
        
        // j is the pass number: 1 collects differences, 2 transfers files.
        for (j = 1; j <= 2; j++)
        {
            // In each pass the personal Data folder comes first, regardless of the selection, and
            // without its subfolders.
            sDiryLocal  = mSession.mUser.Diry(cFile.nFolder.Data);
            sDiryRemote = gIO.DiryCombine(vsMainDiryRemote,
                                          cInstallInfo.RemoteAccountFolder(cFile.nLocation.Personal, cFile.nFolder.Data));
            
            // Primary is always the source and secondary the destination, so the same code serves
            // both export and import.
            sDiryPrimary = (int)veSource == (int)nAccount.Local ? sDiryLocal : sDiryRemote;
            sDiirySecondary = (int)veSource == (int)nAccount.Local ? sDiryRemote : sDiryLocal;
            
            // erster Durchgang: Unterschiede zwischen "sDiryPrimary" und "sDiirySecondary"
            //                   ermitteln und vom Anwender bestätigen lassen.
            // zweiter Durchgang: Dateien von "sDiryPrimary" nach "sDiirySecondary" übertragen.
            
            // Dateien im Ordener ...\Data aus $data$ bzw. aus $remote$ kopieren
            if (j == 1)
            {
                oDiff.Add(mUI, sDiryPrimary, sDiirySecondary, false,
                          mUI.Res(6063, "Anwenderdaten"));
            }
            else
            {
                // A non-zero result from Transfer ends the pass loop before any part folders are
                // handled.
                if (Transfer(sDiryPrimary, sDiirySecondary, false, vdelShowStatus) != 0) break;
            } //if
            
            // Dateien in den übrigen Ordnern aus $data$ bzw. aus $remote$ kopieren
            for (jerr = 0; jerr < miPART_COUNT; jerr++)
            {
                // jerr indexes the parts in nPart order; unselected parts are skipped in both
                // passes.
                if (vbIsGroupSelected[jerr])
                {
                    foreach (cAccountPartFolder oFolder_Loopvar in mPart[jerr].mFolders)
                    {
                        oFolder = oFolder_Loopvar;
                        
                        sDiryLocal  = gM.mInstallInfo.Diry(oFolder.meLocation, oFolder.meFolder, mSession.mUser);
                        sDiryRemote = gIO.DiryCombine(vsMainDiryRemote,
                                                      cInstallInfo.RemoteAccountFolder(oFolder.meLocation, oFolder.meFolder));
                        
                        sDiryPrimary  = (int)veSource == (int)nAccount.Local ? sDiryLocal : sDiryRemote;
                        sDiirySecondary = (int)veSource == (int)nAccount.Local ? sDiryRemote : sDiryLocal;
                        
                        // A part folder that is missing on the source side is skipped in both
                        // passes, so its destination is left as it is.
                        if (!gIO.DiryExists(sDiryPrimary)) continue;
                        
                        if (j == 1)
                        {
                            if (vdelShowStatus != null)
                                vdelShowStatus(gV.Tx(mUI.Res(6064, "Ordner vergleichen: ~1"),
                                                     new string[] {oFolder.msName}), false);
                            // Part folders, unlike the Data folder, are compared and transferred
                            // with their subfolders.
                            oDiff.Add(mUI, sDiryPrimary, sDiirySecondary, true, oFolder.msName);
                        }
                        else
                        {
                            // A negative result sets bAbort, which stops the loop after the
                            // current part's folders.
                            if (Transfer(sDiryPrimary, sDiirySecondary, true, vdelShowStatus) < 0) bAbort = true;
                        } //if
                    } //foreach
                    
                    if (bAbort) break;
                    // After each selected part, pending events get a chance to run, for example a
                    // cancel request.
                    gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                } //if
            } //for
            
            // After pass 1 the status line is cleared and the confirmation dialog shows the
            // collected differences. Cancel there aborts before anything is copied or deleted.
            if (j == 1 && !bAbort)
            {
                if (vdelShowStatus != null)
                    vdelShowStatus("", false);
                
                if (mSession.W.ShowWAccountConfirm(
                        new uAccountConfirm.cShowArgs(oDiff)) == cOS.DialogResult.Cancel)
                    bAbort = true;
            } //if
            
            if (bAbort) break;
        } //for
        
        if (vdelShowStatus != null)
            vdelShowStatus("", true);
        
        // Title of the final message box, chosen by the transfer direction.
        sWhatit = (int)veSource == (int)nAccount.Local ?
                  mUI.Res(6065, "Benutzerkonto exportieren") :
                  mUI.Res(6066, "Benutzerkonto importieren");
        if (bAbort)
        {
            if ((int)veSource == (int)nAccount.Local)
                gM.OS.MsgBox(mUI.Res(6067, "Der Export wurde abgebrochen."),
                             sWhatit, cOS.MessageBoxButtons.OK,
                             cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            else
                gM.OS.MsgBox(mUI.Res(6068, "Der Import wurde abgebrochen."),
                             sWhatit, cOS.MessageBoxButtons.OK,
                             cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
        else
        {
            if ((int)veSource == (int)nAccount.Local)
                gM.OS.MsgBox(mUI.Res(6069, "Die ausgewählten Daten wurden exportiert."),
                             sWhatit, cOS.MessageBoxButtons.OK,
                             cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            else
                gM.OS.MsgBox(mUI.Res(6070, "Die ausgewählten Daten wurden importiert."),
                             sWhatit, cOS.MessageBoxButtons.OK,
                             cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        } //if
        
        // Window-Local-Einstellung wiederherstellen (auch bei Abbruch!)
        mSession.mWinOpt.Load(mUI, gM.mInstallInfo, mSession.mUser);
        
        // User-Hourglass aus
        gM.OS.CursorSetDefault();
    } //AccountTransfer
    
    
    /// <summary>
    /// Mirrors vsDirySrc onto vsDiryDest: it first deletes destination files that have no
    /// counterpart in the source, then copies new or changed source files. With vbSubFolders the
    /// whole tree is compared, otherwise only top-level files. If the source folder does not exist,
    /// every listed destination file is deleted. Returns 0 after both passes.
    /// </summary>
    private int Transfer(string vsDirySrc, string vsDiryDest, bool vbSubFolders,
                         gM.ShowStatus vdelShowStatus)
    {
        string sPth, sPthOther;
        string[] sPthFiles;
        int jCount;
        bool bSrcDiryExists, bDestDiryExists;
        DateTime tLastWriteSrc, tLastWriteDest;
        
        // Both paths end with a separator, so cutting the folder prefix off a listed file leaves a
        // relative path without a leading separator.
        vsDirySrc  = gIO.WithDirSep(vsDirySrc);
        vsDiryDest = gIO.WithDirSep(vsDiryDest);
        
        bSrcDiryExists  = gIO.DiryExists(vsDirySrc);
        bDestDiryExists = gIO.DiryExists(vsDiryDest);
        jCount          = 0;
        
        //
        // erster Durchgang: nicht mehr in der Quelle vorhandene
        //                   Dateien aus dem Ziel löschen
        //
        if (bDestDiryExists)
        {
            // A null or empty listing skips the delete pass.
            sPthFiles = gIO.SecureGetFiles(vsDiryDest, "*.*", vbSubFolders);
            
            if (sPthFiles != null && sPthFiles.Length > 0)
            {
                foreach (string sPthDest in sPthFiles)
                {
                    // Example: destination folder /remote/Train/ and file /remote/Train/a/b.voc
                    // give a/b.voc, which is then looked up under the source folder.
                    sPth      = sPthDest.Substring(vsDiryDest.Length);
                    sPthOther = gIO.PthCombine(vsDirySrc, sPth);
                    
                    // entspr. Datei in der Quelle fehlt
                    if (!bSrcDiryExists || !gIO.FileExists(sPthOther))
                    {
                        gIO.SecureKill(sPthDest);
                        
                        // evtl. Status anzeigen
                        if (vdelShowStatus != null)
                            vdelShowStatus(gV.Tx(mUI.Res(6071, "Lösche ~1"),
                                                 new string[] {sPth}), true);
                        // jCount counts deletions and copies across both passes; at every tenth it
                        // is reset and pending events are processed, so long runs stay responsive.
                        ++jCount;
                    } //if
                    
                    // "Zwischendurch" dem Eventhandler Gelegenheit geben,
                    // auch andere ausstehende Ereignisse (z.B. einen Timer / ein Cancel)
                    // zu verarbeiten
                    if (jCount == 10)
                    {
                        jCount = 0;
                        gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                    } //if
                } //foreach
            } //if
        } //if
        
        //
        // zweiter Durchgang: neue oder veränderte Dateien
        //                    aus der Quelle ins Ziel kopieren
        //
        if (bSrcDiryExists)
        {
            sPthFiles = gIO.SecureGetFiles(vsDirySrc, "*.*", vbSubFolders);
            
            if (sPthFiles != null && sPthFiles.Length > 0)
            {
                foreach (string sPthSrc in sPthFiles)
                {
                    sPth      = sPthSrc.Substring(vsDirySrc.Length);
                    sPthOther = gIO.PthCombine(vsDiryDest, sPth);
                    
                    // New files first get their destination folder created.
                    if (!bDestDiryExists || !gIO.FileExists(sPthOther))
                        gIO.CreateDiryForPth(sPthOther);
                    else
                    {
                        tLastWriteSrc  = File.GetLastWriteTime(sPthSrc);
                        tLastWriteDest = File.GetLastWriteTime(sPthOther);
                        // A file counts as unchanged only when both last-write time and size
                        // match, and it is then skipped; any other difference, newer or older,
                        // replaces the destination file.
                        if (tLastWriteSrc == tLastWriteDest &&
                            gIO.SecureFileSize(sPthSrc) == gIO.SecureFileSize(sPthOther)) continue;
                        
                        // The old destination file is deleted before the copy.
                        gIO.SecureKill(sPthOther);
                    } //if
                    
                    gIO.SecureFileCopy(sPthSrc, sPthOther);
                    
                    // evtl. Status anzeigen
                    if (vdelShowStatus != null)
                        vdelShowStatus(gV.Tx(mUI.Res(6072, "Kopiere ~1"),
                                             new string[] {sPth}), true);
                    ++jCount;
                    
                    // "Zwischendurch" dem Eventhandler Gelegenheit geben,
                    // auch andere ausstehende Ereignisse (z.B. einen Timer / ein Cancel)
                    // zu verarbeiten
                    if (jCount == 10)
                    {
                        jCount = 0;
                        gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                    } //if
                } //foreach
            } //if
        } //if
        
        if (vdelShowStatus != null)
            vdelShowStatus("", true);
        
        return 0;
    } //Transfer
    
    
    /// <summary>
    /// Uses the same save call that AccountTransfer makes before transferring, so the stored remote
    /// folder persists.
    /// </summary>
    public void OK2()
    {
        // Window-Lokal speichern (neuer/geänderter Server-Pfad)
        mSession.mWinOpt.Save(mUI, gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);
    } //OK2
} //uAccount
}
