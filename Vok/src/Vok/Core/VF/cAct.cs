/*
 * Holds one opened vocabulary file in mVF together with the per-user data stored beside it: filter
 * sorts, tutorial results, a tutorial, user styles and options, each at a path built by TrainPth
 * from the parent user's train directory. The constructors either load an existing file through
 * LoadVF or create a new database, and keep the outcome in meVFOpenError. LoadVF loads the file,
 * checks access, optionally takes write access, loads user styles and then calls
 * LoadOrCreateVFOpt. That method first converts an old results file into the per-item files and
 * then loads filter sorts and options. The save methods write these pieces back, and Dispose
 * releases every owned object and clears the path state.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.Settings;
using Vok.Core.Tutorial;
using Vok.Core.User;
using Vok.Core.Upgrade;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VF
    {
    /// <summary>
    /// A vocabulary file (*.VokTrain-file).
    /// </summary>
    public class cAct
        {

#region // Property user related

        /// <summary>
        /// Owning user; its msDiryTrain roots every train path and its mTrainResults receive
        /// converted results. Dispose sets it to null.
        /// </summary>
        internal cUser mParentUser;

        #endregion

        /// <summary>
        /// The loaded file object; null before loading, after Dispose, and after a failed LoadVF,
        /// so the members below that read it check it first or require it.
        /// </summary>
        public cVF mVF;

        /// <summary>
        /// Per-vocabulary-ID filter sort items; null until LoadFilterSorts runs, and dropped again
        /// after the conversion in LoadOrCreateVFOpt saves them.
        /// </summary>
        internal cVocIDItems<cFilterSort> mFilterSorts;
        /// <summary>
        /// Per-vocabulary-ID tutorial results; null until LoadTutResults runs, and nulled by
        /// KillTutorial2.
        /// </summary>
        internal cVocIDItems<cTutResult> mTutResults;
        internal cTutorial mTutorial;

        /// <summary>
        /// Falls back to an empty string when no file is loaded, instead of failing on mVF.
        /// </summary>
        public string Lang1Caption
            {
            get { if( mVF != null )
                    return mVF.Lang( 1 ).Caption;
                else
                    return ""; }
            }

        /// <summary>
        /// Same as Lang1Caption, but for language 2.
        /// </summary>
        public string Lang2Caption
            {
            get { if( mVF != null )
                    return mVF.Lang( 2 ).Caption;
                else
                    return ""; }
            }

        public cTutorial Tutorial
            { get { return mTutorial; } }

        /// <summary>
        /// File name without directory and without the current suffix; Pth and FileAndSuffix add
        /// the suffix back.
        /// </summary>
        string msFileBase;
        /// <summary>
        /// Full path except for name and suffix.
        /// </summary>
        internal string msDiry;

        /// <summary>
        /// Sub-folder à la "Free Texts"
        /// </summary>
        internal string msFolder;
        public string Folder
            { get { return msFolder; } }

        internal cFile.nLocation meLocation;

        /// <summary>
        /// Result of the load or create done by the constructors; the constructor that takes only a
        /// user leaves it at its default value.
        /// </summary>
        internal gM.nVFOpenError meVFOpenError;

        /// <summary>
        /// Full path except for name and suffix.
        /// </summary>
        internal string Diry
            { get { return msDiry; } }
        /// <summary>
        /// Full path of the current VF file.
        /// </summary>
        internal string Pth
            { get { return gIO.PthCombine( msDiry, msFileBase.WithSuffixVTCur() ); } }

        /// <summary>
        /// File base and file name and suffix.
        /// </summary>
        internal string FileAndSuffix
            {
            get
                {
                if (!string.IsNullOrEmpty(msFileBase))
                    return msFileBase.WithSuffixVTCur();
                else
                    return "";
                }
            }
        /// <summary>
        /// Case-insensitive.
        /// </summary>
        /// <param name="vsPth"></param>
        /// <returns></returns>
        internal bool IsSamePthAs( string vsPth )
            { return vsPth.ToUpper() == Pth.ToUpper(); }

        /// <summary>
        /// Compares case-insensitively by upper-casing both values; vsFolder must be non-null.
        /// </summary>
        internal bool IsSameFolderAs_UNUSED( string vsFolder )
            { return vsFolder.ToUpper() == msFolder.ToUpper(); }

        /// <summary>
        /// TutorialPth, TutResultsPth and FilterSortsPth differ only in the suffix passed to
        /// TrainPth.
        /// </summary>
        internal string TutorialPth
            { get { return TrainPth( gM.msSUFFIX_TT( gM.nVersion.V6 ) ); } }
        string TutResultsPth
            { get { return TrainPth( gM.msSUFFIX_TP( gM.nVersion.V6 ) ); } }
        string FilterSortsPth
            { get { return TrainPth( gM.msSUFFIX_TF( gM.nVersion.V6 ) ); } }
        /// <summary>
        /// Concatenates the suffix directly onto the combined train path, so the suffix must carry
        /// its own separator or dot. Returns "" when no file is loaded, so every train path is then
        /// empty.
        /// </summary>
        internal string TrainPth( string vsSuffix )
            {
            if( mVF != null)
                return gIO.PthCombine( mParentUser.msDiryTrain, mVF.msTrainFile ) + vsSuffix;
            else
                return "";
            }

        /// <summary>
        /// Per-file user options; created at construction, loaded in LoadOrCreateVFOpt, and set to
        /// null by Dispose.
        /// </summary>
        public cVFUserOpt mOpt = new cVFUserOpt();

        internal cAct( cUser vParentUser )
            { mParentUser = vParentUser; }
        /// <summary>
        /// Constructor for presentation. Loads VF, Train and VFOpt.
        /// </summary>
        /// <param name="vSession"></param>
        /// <param name="vParentUser"></param>
        /// <param name="veLocation"></param>
        /// <param name="vsDiry"></param>
        /// <param name="vsFolder"></param>
        /// <param name="vsFile"></param>
        /// <param name="vbWriteAccess"></param>
        internal cAct( cSession vSession, cUser vParentUser, cFile.nLocation veLocation, string vsDiry, string vsFolder, string vsFile, bool vbWriteAccess )
            {
            // The location and folder are set before LoadVF, because LoadVF uses meLocation when
            // it requests write access.
            mParentUser = vParentUser;
            meLocation = veLocation;
            msFolder = vsFolder;
            meVFOpenError = LoadVF( vSession, vsDiry, vsFile, vbWriteAccess );
            }

        /// <summary>
        /// Constructor for presentation. Loads VF, Train and VFOpt.
        /// </summary>
        /// <param name="vSession"></param>
        /// <param name="vParentUser"></param>
        /// <param name="vVFListItem"></param>
        /// <param name="vbWriteAccess"></param>
        internal cAct( cSession vSession, cUser vParentUser, cVFListItem vVFListItem, bool vbWriteAccess )
            {
            mParentUser = vParentUser;
            meLocation = vVFListItem.meLocation;
            msFolder = vVFListItem.msFolder;
            // The directory is taken from the list item's full path and given a trailing
            // separator, matching the form MoveVF stores in msDiry.
            meVFOpenError = LoadVF( vSession, gIO.DiryOf( vVFListItem.msPth ).WithDirSep(), vVFListItem.msFile, vbWriteAccess );
            }

        /// <summary>
        /// Constructor for presentation.  Creates new entity set, language bindings, does not create train results.
        /// </summary>
        /// <param name="vParentUser"></param>
        /// <param name="veNewLocation"></param>
        /// <param name="vsNewPth"></param>
        /// <param name="vNewFolder"></param>
        /// <param name="vNewTargetGroup"></param>
        /// <param name="vsNewCaption"></param>
        /// <param name="vLang1"></param>
        /// <param name="vLang2"></param>
        /// <param name="vbAllowDictation"></param>
        /// <param name="vUI"></param>
        /// <param name="vsTrainFile"></param>
        /// <param name="vbSetWriteAccess"></param>
        internal cAct( cUser vParentUser, cFile.nLocation veNewLocation, string vsNewPth, cLanguage vNewFolder, cLanguage vNewTargetGroup, string vsNewCaption, cLanguage vLang1, cLanguage vLang2,
            bool vbAllowDictation,
            cUI vUI, string vsTrainFile = "", bool vbSetWriteAccess = false )
            {
                // Creates a fresh database instead of loading one, so no train, filter sort or
                // tutorial data is read. The folder caption is taken from the language object
                // passed as vNewFolder.
                mParentUser = vParentUser;
                meLocation = veNewLocation;
                msDiry = gIO.DiryOf( vsNewPth );
                msFolder = vNewFolder.Caption;
                msFileBase = gIO.FileOf( vsNewPth ).NoSuffixVTCur();
                mVF = gM.Data.CreateVF();
                meVFOpenError = mVF.NewDatabase( veNewLocation, vsNewPth, vNewFolder, vNewTargetGroup, vsNewCaption, vLang1, vLang2, vbAllowDictation, vsTrainFile, vUI );
                if( vbSetWriteAccess )
                    {
                    // Write access is requested only if creation succeeded; otherwise the creation
                    // error stays in meVFOpenError.
                    if( meVFOpenError == gM.nVFOpenError.None )
                        {
                        meVFOpenError = mVF.SetWriteAccess( veNewLocation, vsNewPth, vUI, false );
                        }
                    }
            }

        /// <summary>
        /// We must call Dispose, otherwise recent VF files will be locked in ML.
        /// </summary>
        internal void Dispose()
            {
            // Each owned object is disposed and then set to null, so a second call finds every
            // reference null and only resets the strings and location.
            mParentUser = null;

            if(mVF != null)
                {
                mVF.Dispose();
                mVF = null;
                }
            if(mOpt != null)
                {
                mOpt.Dispose();
                mOpt = null;
                }
            if( mFilterSorts != null )
                {
                mFilterSorts.Dispose();
                mFilterSorts = null;
                }
            if(mTutResults != null)
                {
                mTutResults.Dispose();
                mTutResults = null;
                }
            if(mTutorial != null)
                {
                mTutorial.Dispose();
                mTutorial = null;
                }

            msFileBase = "";
            msDiry = "";
            msFolder = "";
            meLocation = cFile.nLocation.NotFound;
            }

        internal void SaveVFIfMediaSourcesChanged( cUI vUI )
            {
            // The save runs only when media sources changed. A failure is reported to the user in
            // a message box and is not rethrown.
            if( mVF.mbMediaSourcesChanged )
                {
                try
                    {
                    SaveVF( vUI );
                    }
                catch
                    {
                    gM.OS.CursorSetDefault();
                    vUI.MsgBoxWithProgramTitle( vUI.Res( 4242, "Die Änderungen an den Media-Pfaden konnten nicht gespeichert werden." ), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1 );
                    }
                }
            // Runs whether or not a save happened, so after this call the file is left without
            // write access.
            mVF.SetReadAccess();
            }

        /// <summary>
        /// To avoid cloning.
        /// </summary>
        /// <returns></returns>
        public string FileWithoutSuffix( bool vbRemoveTargetLangCode = false )
            {
            // Guards against msFileBase still carrying the V6 VT suffix, which should have been
            // stripped when it was stored.
            if( msFileBase.FileHasExtension( gM.msSUFFIX_VT( gM.nVersion.V6 ) ) )
                gM.UnexpectedCase( "" );

            string s = msFileBase.NoSuffixVTCur();
            if( vbRemoveTargetLangCode )
                s = RemoveTargetLangCode( s );

            return s;
            }

        internal static string RemoveTargetLangCode( string vsFileBase )
            {
            // Strips a trailing "#" plus three characters. For "Words#eng" (length 9, '#' at 5), 9
            // - 5 = 4, so "Words" is returned. "Words#de" gives 3 and is returned unchanged.
            int ind = vsFileBase.LastIndexOf( "#", System.StringComparison.Ordinal );
            if( ind >= 0 && vsFileBase.Length - ind == 4 )
                {
                return vsFileBase.Substring( 0, ind );
                }
            else
                return vsFileBase;
            }

        /// <summary>
        /// Will read tutor units into VF if pathes where resetted before.
        /// Answers: NoErr, NoWrite, Other
        /// </summary>
        /// <param name="vSession"></param>
        /// <param name="vbWriteAccess"></param>
        /// <param name="vbAlsoReloadTut"></param>
        /// <returns></returns>
        internal gM.nVFOpenError Reload( cSession vSession, bool vbWriteAccess, bool vbAlsoReloadTut )
            {
            // Write access is dropped before reloading, and LoadVF may take it again if
            // vbWriteAccess is set.
            if(mVF != null && mVF.HasWriteAccess)
                mVF.SetReadAccess();

            // Passing false reuses the existing mVF object instead of creating a new one, and
            // rebuilds the path from the stored directory and base name.
            gM.nVFOpenError eErr = LoadVF( vSession, msDiry, msFileBase.WithSuffixVTCur(), vbWriteAccess, false );

            if(vbAlsoReloadTut)
                {
                // A loaded tutorial causes both tutorial and results to be reloaded; otherwise the
                // results are reloaded only if they were already loaded.
                if(mTutorial != null)
                    {
                    LoadTutResultsAndTutorial( vSession.mWinOpt, vSession.mUI );
                    }
                else if( mTutResults != null )
                    LoadTutResults( vSession.mUI );
                }
            return eErr;
            }

        /// <summary>
        /// Will read tutor units into VF. Vocs are read unsorted to bypass cSession.
        /// Answers: NoErr, NoWrite, Other
        /// </summary>
        /// <param name="vSession"></param>
        /// <param name="vsDiry"></param>
        /// <param name="vsFile"></param>
        /// <param name="vbWriteAccess"></param>
        /// <param name="vbNewVFObject"></param>
        /// <returns></returns>
        private gM.nVFOpenError LoadVF( cSession vSession, string vsDiry, string vsFile, bool vbWriteAccess, bool vbNewVFObject = true )
            {
            string sPth = gIO.PthCombine( vsDiry, vsFile.WithSuffixVTCur() );
            cUI vUI = vSession.mUI;
            // Set true right after the cursor reset. Only the branch that throws on a failed load
            // clears it, so that failure returns Other silently while any other exception is shown
            // to the user.
            bool msgBoxOnError = false;
            try
                {
                gM.OS.CursorSetDefault();
                msgBoxOnError = true;
                msDiry  = vsDiry;
                if( vbNewVFObject )
                    mVF = gM.Data.CreateVF();
                gM.nVFOpenError eErr = mVF.Load( sPth, true, true, mParentUser, vUI );
                // None and NoWrite both count as a successful open; NoWrite is carried on as the
                // return value.
                if( eErr != gM.nVFOpenError.NoWrite && eErr != gM.nVFOpenError.None )
                    {
                    msgBoxOnError = false;
                    throw new System.ApplicationException();
                    }
                // On access denial Other is returned directly, without Dispose, so mVF stays
                // assigned.
                if( !gM.mAccess.AllowsVFile( vsDiry, mVF, mParentUser, true, vUI ) )
                    {
                    gM.OS.CursorSetDefault();
                    eErr = gM.nVFOpenError.Other; // cannot return eErr_VF_NoAccess;
                    return eErr;
                    }
                // A failed write-access request replaces the load result, so the caller sees that
                // error while loading continues.
                if( vbWriteAccess && !mVF.HasWriteAccess )
                    eErr = mVF.SetWriteAccess( meLocation, sPth, vUI, false );

                // When a user style file exists in the train directory, the common styles are
                // copied first and the user file is loaded over them. Otherwise StysUser is null.
                string stySuffix = TrainPth( gM.msSUFFIX_ST( gM.nVersion.V6 ) );
                if( gIO.FileExists( stySuffix ))
                    {
                    mVF.StysUser = new cStys();
                    mVF.StysUser.CopyFrom( mVF.StysCommon, vUI );
                    mVF.StysUser.Load( gM.nVersion.V6, false, stySuffix, true, vUI );
                    }
                else
                    mVF.StysUser = null;


                // Path fields are committed only after a successful load. On the catch path,
                // Dispose clears them along with every owned object, including mParentUser.
                msFileBase = vsFile.NoSuffixVTCur();
                msDiry = vsDiry;
                LoadOrCreateVFOpt( vSession.mWinOpt, vUI );
                vSession.mNotify.MedNotFound_mbDisabled = false;

                gM.OS.CursorSetDefault();
                return eErr;
                }
            catch( System.Exception e )
                {
                Dispose();
                if( msgBoxOnError )
                    gM.ErrorMsg( vSession, gM.nErrorLevel.High, e, sPth, "" ); 

                gM.OS.CursorSetDefault();
                return gM.nVFOpenError.Other;
                }
            }

        /// <summary>
        /// Loads the corresponding train results, filter sort, tut results and opt files.
        /// </summary>
        /// <param name="vWinOpt"></param>
        /// <param name="vUI"></param>
        internal void LoadOrCreateVFOpt( cWinOpt vWinOpt, cUI vUI )
            {
            // The TR-suffix file is the old combined results format. Its presence triggers a
            // one-time conversion into train results, filter sorts and tutorial results.
            string sTrainPth = TrainPth(gM.msSUFFIX_TR( gM.nVersion.V6 ));
            string sFilterSortPth = FilterSortsPth;
            string sTutResultPth = TutResultsPth;

            // Conversion from old *.VocResult.ini / *.VocResult_v4.ini => ...
            if( gIO.FileExists( sTrainPth ) )
                {                
                cResults_OLD OldResults = new cResults_OLD();
                if( OldResults.Load(gM.nVersion.V6, sTrainPth, 0, vUI) >= 0)
                    {
                    try
                        {

                        // If we did not already have filter sort we transfer from old results.
                        bool bConverFilterSorts = !gIO.FileExists( sFilterSortPth );
                        if(bConverFilterSorts)
                            {
                            if( mFilterSorts != null )
                                gM.UnexpectedCase( "" );
                            mFilterSorts = new cVocIDItems <cFilterSort>();
                            }
                        // If we did not already have tut results we transfer from old results.
                        bool bConverTutResults = !gIO.FileExists(sTutResultPth);
                        if(bConverTutResults)
                            {
                            if( mTutResults != null )
                                gM.UnexpectedCase( "" );
                            mTutResults = new cVocIDItems<cTutResult>();
                            }

                        // Even if the VF is new we copy variant results. Important for the transferal of variant - first synonym toggles.
                            for(int i = 1; i <= OldResults.Count; i++)
                                {
                                cResult_OLD oRes1 = OldResults.Result(i);
                                cVoc voc1 = mVF.VocOfID(i);
                                if( voc1 != null )
                                    {
                                    long VocHash = voc1.Hash;

                                    if( oRes1.IsTrained )
                                        mParentUser.mTrainResults.ItemOfHash( VocHash, true ).ImportFromResult( oRes1 );

                                    if( (bConverFilterSorts) && oRes1.HasFilterSortBook )
                                        mFilterSorts.ItemOfVocID( i, true ).ImportFromResult(oRes1, VocHash);
                                    if( (bConverTutResults) && oRes1.HasTutResult )
                                        mTutResults.ItemOfVocID( i, true ).ImportFromResult(oRes1, VocHash);
                                    }
                                }

                            // The converted collections are saved and then dropped. The filter
                            // sorts are reloaded from disk by LoadFilterSorts below, and the
                            // tutorial results by LoadTutResults when needed.
                            if(bConverFilterSorts)
                                {
                                mFilterSorts.Save(sFilterSortPth, vUI);
                                mFilterSorts = null;
                                }
                            if(bConverTutResults)
                                {
                                mTutResults.Save(sTutResultPth, vUI);
                                mTutResults = null;
                                }

                        // Deleting the old file is the last step of the try. If any earlier step
                        // throws, the empty catch leaves the old file in place, so conversion is
                        // attempted again on the next load.
                        gIO.SecureKill( sTrainPth );
                        }
                    catch
                        {
                        }
                    }
                }



            // Runs whether or not a conversion happened, so mFilterSorts is always non-null after
            // this method.
            LoadFilterSorts( vUI );


            string sOpt = TrainPth(gM.msSUFFIX_TO( gM.nVersion.V6 ));
            try
                {
                // A failure creating or loading options is reported but not rethrown, so loading
                // the file still succeeds.
                mOpt.LoadOrCreate( gM.nVersion.V6, sOpt, this, mVF, vWinOpt, vUI );
                }
            catch( System.Exception e )
                {
                gM.ErrorMsg( gM.nErrorLevel.High, e, sOpt, vUI.Res( 4241, "Fehler{{error}} beim Erstellen der persönlichen Daten." ) );
                }
            }

        internal void LoadFilterSorts( cUI vUI)
            {
            string s = FilterSortsPth;
            // A read failure falls back to an empty collection. The hash check against mVF then
            // runs on whatever was loaded.
            mFilterSorts = new cVocIDItems<cFilterSort>();
            try
                {
                mFilterSorts.LoadOrCreate( gM.nVersion.V6, s, vUI );
                }
            catch
                { mFilterSorts.Clear(); }
            mFilterSorts.CheckHashMatch( mVF );
            }

        internal void LoadTutResults( cUI vUI )
            {
            // Unlike LoadFilterSorts, load exceptions are not caught here and reach the caller.
            mTutResults = new cVocIDItems<cTutResult>();
            mTutResults.LoadOrCreate( gM.nVersion.V6, TutResultsPth, vUI );
            mTutResults.CheckHashMatch( mVF );
            }
            
        /// <summary>
        /// mTutorial must already be non-null. The int result is passed through from the tutorial
        /// load.
        /// </summary>
        internal int LoadTutResultsAndTutorial( cWinOpt vWinOpt, cUI vUI )
            {
            LoadTutResults( vUI);
            return mTutorial.Load( gM.nVersion.V6, TutorialPth, vWinOpt.mTutUnitOpt, vUI );
            }

        /// <summary>
        /// Will not select vocs which are new or out.
        /// </summary>
        /// <returns></returns>
        internal cSelection CreateSelectionFromTutResults()
            {
            // Returns an empty selection when tutorial results are not loaded. Vocabularies with
            // no result item are skipped, because the lookup does not create missing items.
            cSelection sel = new cSelection();
            if( mTutResults == null )
                return sel;
            foreach( cVoc voc in mVF.Vocs )
                {
                cTutResult tr = mTutResults.ItemOfVocID(voc.ID, vbCreateIfNotExists:false);
                if( tr != null && !tr.IsNewOrOut )
                    sel.Add( voc);
                }
            return sel;
            }

        #region // Deleting / Reset train results

        internal void KillTutorial2()
            {
            // Turns off the tutorial option, deletes the tutorial and tutorial result files if
            // present, and drops both from memory.
            mOpt.mbTutActive = false;
            string s =  TutorialPth;
            if( gIO.FileExists(s) )
                gIO.SecureKill(s);
            mTutorial = null;
            string s2 =  TutResultsPth;
            if( gIO.FileExists(s2) )
                gIO.SecureKill(s2);
            mTutResults = null;
            }

        #endregion

        #region // Saving

        /// <summary>
        /// The steps run in order: user train results, filter sorts, tutorial results, then options
        /// if vbSaveOpt is set. Hashes are refreshed against mVF before saving. An exception skips
        /// the remaining steps and is reported, not rethrown.
        /// </summary>
        internal void SaveVFOpt( cUI vUI, bool vbSaveOpt = true )
            {
            try
                {
                if( mParentUser.mTrainResults != null )
                    {
                    mParentUser.SaveTrainResults(vUI);
                    }

                if( mFilterSorts != null)
                    {
                    mFilterSorts.RefreshHash( mVF, false );
                    mFilterSorts.Save( FilterSortsPth, vUI );
                    }

                if( mTutResults != null)
                    {
                    mTutResults.RefreshHash( mVF, false );
                    mTutResults.Save( TutResultsPth, vUI );
                    }

                if( vbSaveOpt )
                    {
                    if( mOpt != null )
                        mOpt.Save( TrainPth(gM.msSUFFIX_TO( gM.nVersion.V6 )), vUI );
                    }

                }
            catch( System.Exception e )
                {
                gM.ErrorMsg( gM.nErrorLevel.Medium, e, TrainPth(""), "");
                }
            }

        /// <summary>
        /// Does nothing when no tutorial is loaded; save errors are reported, not rethrown.
        /// </summary>
        internal void SaveTutorial( cUI vUI )
            {
            try
                {
                if(mTutorial != null)
                    mTutorial.Save( TutorialPth, vUI );
                }
            catch( System.Exception e )
                {
                gM.ErrorMsg( gM.nErrorLevel.Medium, e, TrainPth(""), "");
                }
            }

        /// <summary>
        /// Saves to the current Pth at meLocation; mVF must be non-null.
        /// </summary>
        internal void SaveVF( cUI vUI, bool vbOverrideWriteAccessDenial = false )
            {
            mVF.Save( meLocation, Pth, mParentUser, vUI, false, false );
            }

        #endregion

        internal bool AllowsWikiUpload
            { get { return meLocation != cFile.nLocation.Installed && mVF!= null && mVF.meAuthorType != gM.nAuthorType.Publisher ;} }

        internal gM.nVFOpenError SetReadAccess()
            {
            // Both access methods return Other when no file is loaded.
            if(mVF != null)
                return mVF.SetReadAccess();
            return gM.nVFOpenError.Other;
            }

        internal gM.nVFOpenError SetWriteAccess( cUI vUI )
            {
            if(mVF != null)
                return mVF.SetWriteAccess( meLocation, Pth, vUI, false );
            return gM.nVFOpenError.Other;
            }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="veNewLocation"></param>
        /// <param name="vsNewFolder"></param>
        /// <param name="vsNewFile"></param>
        /// <param name="vSession"></param>
        internal int MoveVF( cFile.nLocation veNewLocation, string vsNewFolder, string vsNewFile, cSession vSession )
            {
            // Returns -1 unless the move succeeds, and 0 on success. The path fields change only
            // on success, so a failed move leaves the object pointing at the old file.
            int nErr = -1;

            bool bWriteAccess = mVF.HasWriteAccess;
            // Write access is dropped before the move and restored afterwards, at the new Pth on
            // success or at the old one on failure.
            if(bWriteAccess)
                mVF.SetReadAccess();
            string sOldPath = Pth;
            string sNew = gIO.PthCombine( gM.mInstallInfo.DiryVoc(veNewLocation, vsNewFolder, mParentUser), vsNewFile);
            gIO.CreateDiryForPth(sNew);
            // When the source file does not exist nothing is moved and -1 is returned. An existing
            // file at the target is deleted before moving.
            if( gIO.FileExists(sOldPath) )
                {
                if( gIO.FileExists(sNew) )
                    gIO.SecureKill(sNew);
                if( gIO.SecureMoveFile( Pth, sNew, true ) >= 0 )
                    {
                    meLocation = veNewLocation;
                    // The directory is stored with a trailing separator, and the new file name
                    // without its current suffix.
                    msDiry = gIO.DiryOf(sNew).WithDirSep();
                    msFolder = vsNewFolder;
                    msFileBase = vsNewFile.NoSuffixVTCur();
                    nErr = 0;
                    }
                }

            if(bWriteAccess)
                mVF.SetWriteAccess( meLocation, Pth, vSession.mUI, false );

            return nErr;
            }
        }
    }
