/*
 * Converts the WAV media collections of one language folder into a single MP3 collection.
 * PrepareShow fixes the folder, the destination base path and the conversion options.
 * FindSourcePths lists the WAV collections there, and Start walks every entry of each one. Start
 * reuses an MP3 from the previous output when its key and file dates match, and otherwise
 * compresses, normalizes and encodes the WAV. The previous output is first moved to temporary
 * names, so it can be read while the new collection is written at the original path.
 */
using System;
using Vok.Core.UI;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
 
namespace Vok.Core.Tools.Audio
{
    public class uAudioConvert
    {
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;
        private string msDiry;
        private string msDestPthBase;
        private cWavConvertOpt mOpt; 

        public uAudioConvert(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;

            // Starts from stored preferences; PrepareShow later overwrites these fields from the
            // window options.
            mOpt = new cWavConvertOpt();
            mOpt.SetPrefs();
        }
  
        public void New2()
        {}        
        /// <summary>
        /// Must run before FindSourcePths and Start, which read the folder, destination base and
        /// language stored here; EndShow clears the arguments again.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            msDiry = uAudioMain.DiryOfLang(vArgs.meLocation, vArgs.mLanguage, mSession.mUser);           
            msDestPthBase = gIO.PthCombine(msDiry, uAudioMain.AudioMP3FileBase(mShowArgs.mLanguage));

            FromWinOpt_UNUSED(mSession.mWinOpt.mAudioConvert); 
        }
        public void EndShow()
        {
           mShowArgs = null;
        }

        public string DestPthBase
        { get { return msDestPthBase; } }      
 
        public void ShowSettings()
        {
            // The options window gets a reference to this instance's option object, not a copy.
            mSession.W.ShowWAudioConvertOpt(new uAudioConvertOpt.cShowArgs(mOpt)); 
        }
   
        public class cShowArgs
        {
            internal cFile.nLocation meLocation { get; private set; }
            internal cLanguage mLanguage { get; private set; }  
 
            internal cShowArgs(cFile.nLocation veLocation, cLanguage vLanguage)                
            {
                meLocation = veLocation;
                mLanguage = vLanguage; 
           }
            public string LanguageCaption
            { get { return mLanguage.Caption; } }
        }

        public string[] FindSourcePths()
        {
            // Matches files in the language folder whose names start with the language's PCM base
            // and end in the MI suffix.
            string[] vsSourcePths = gIO.SecureGetFiles(msDiry, uAudioMain.AudioPCMFileBase(mShowArgs.mLanguage) + "*" + gM.msSUFFIX_MI(gM.nVersion.V6), false);
            if (vsSourcePths == null || vsSourcePths.Length == 0)
            {
                mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(6112, "Im Ordner '~1' wurden keine Quelldateien vom Typ ~2 gefunden."), new string[] { msDiry, uAudioMain.AudioPCMFileBase(mShowArgs.mLanguage) + "*" + gM.msSUFFIX_MI(gM.nVersion.V6) }),
                     cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                // Null, not an empty array, signals that nothing was found and the user has
                // already been told.
                return null; 
            }
            return vsSourcePths;
        }

        public void Start(string[] vsWAVSourcePths, cProgressUI vProgress = null, cAudioConvertStatus xStatus = null)
        {
            if(vProgress != null) vProgress.Value = 0; 
            if (xStatus == null) xStatus = new cAudioConvertStatus(null);

            // Kopie MI erstellen, weil diese im Schreibmodus nicht geöffnet werden kann
            string sMITempBase = gIO.PthCombine(msDiry, uAudioMain.AudioMP3FileBase(mShowArgs.mLanguage) + "-tmp");
            // Leftover temporary files from an earlier run are removed first, so the moves below
            // have a free target.
            if (gIO.FileExists(sMITempBase + gM.msSUFFIX_MI(gM.nVersion.V6)))
                gIO.SecureKill(sMITempBase + gM.msSUFFIX_MI(gM.nVersion.V6));
            if (gIO.FileExists(sMITempBase + gM.msSUFFIX_MD(gM.nVersion.V6)))
                gIO.SecureKill(sMITempBase + gM.msSUFFIX_MD(gM.nVersion.V6));
            if (gIO.FileExists(msDestPthBase + gM.msSUFFIX_MD(gM.nVersion.V6)))            
                gIO.SecureMoveFile(msDestPthBase + gM.msSUFFIX_MD(gM.nVersion.V6), sMITempBase + gM.msSUFFIX_MD(gM.nVersion.V6), false); 

            cMediaColl vCollMP3Old = null;
            // The old collection is opened only when an MI file exists; without one, every entry
            // is converted afresh.
            if(gIO.FileExists(msDestPthBase + gM.msSUFFIX_MI(gM.nVersion.V6)))
            {
                gIO.SecureMoveFile(msDestPthBase + gM.msSUFFIX_MI(gM.nVersion.V6), sMITempBase + gM.msSUFFIX_MI(gM.nVersion.V6), false);
                vCollMP3Old = new cMediaColl(sMITempBase, true, gM.nMT.Aud, gM.nVersion.V6);
            }

            // The new collection is created at the original destination base, whose MI and MD
            // files the moves above have taken away.
            cMediaColl vCollMP3New = new cMediaColl(gM.nMT.Aud, msDestPthBase, gM.nAuthorType.Publisher, false);

            // Vorab alle WAV-MI öffnen und Dateneinträge zählen 
            int iOverall = 0;
            int iOverallWithoutOverwrite = 0;
            // This first pass only counts key entries, to give the progress bar a denominator;
            // each collection is closed before the second pass reopens it.
            foreach(string sPthWAVSource in vsWAVSourcePths)
            {
                cMediaColl vCollWAV = new cMediaColl(gIO.NoExtension(sPthWAVSource, gM.msSUFFIX_MI(gM.nVersion.V6)), false, gM.nMT.Aud, gM.nVersion.V6); 
                iOverallWithoutOverwrite += vCollWAV.KeyRefCount;
                vCollWAV.Close(mUI); 
                vCollWAV.Dispose(); 
            }

            foreach(string sPthWAVSource in vsWAVSourcePths)
            {
                xStatus.msSourcePth = gIO.FileOf(sPthWAVSource); 
 
                // Alle Dateieinträge im Dateibrowser erstellen        
                cMediaColl vCollWAV = new cMediaColl(gIO.NoExtension(sPthWAVSource, gM.msSUFFIX_MI(gM.nVersion.V6)), true, gM.nMT.Aud, gM.nVersion.V6);
                for (int iR = 0; iR < vCollWAV.KeyRefCount; iR++)
                {
                    
                    iOverall++;
                    // Example: three files with 10, 20 and 30 keys give 60, so the 15th entry sets
                    // the bar to 25. Deleted and skipped entries still advance the count.
                    if(vProgress != null) vProgress.Value = (double)iOverall / (double)iOverallWithoutOverwrite * 100;
                    xStatus.Invalidate(); 

                    cMediaCollKeyRef vKeyRefWAV = vCollWAV.KeyRef(iR);
                    if (vKeyRefWAV.Deleted) continue;
                                                            
                    // Wenn Audio-Eintrag schon vorhanden, dann überspringen
                    if (vCollMP3New.HasMed(vKeyRefWAV.msKey)) continue;                           
                   
                    cMediaCollMedRef vMedRefWAV = vCollWAV.MedRef(vKeyRefWAV);
                    xStatus.msEntry = gV.Tx(mUI.Res(6113, "Nr. ~1 / ~2: ~3"), new string[] { gV.CultStr(iOverall, true), gV.CultStr(iOverallWithoutOverwrite, true), vKeyRefWAV.msKey });
                  
                    string sPthTemp = null;

                    // wenn  MP3-Quellcoll verfügbar, dann                                                                  
                    if (vCollMP3Old != null)
                    {
                        cMediaCollKeyRef vKeyRefMP3 = vCollMP3Old.KeyRef(vKeyRefWAV.msKey);

                        // wenn assoziierter MP3-Key vorhanden und nicht gelöscht, dann...
                        if (vKeyRefMP3 != null && !vKeyRefMP3.Deleted)
                        {                           
                            // ... hole das MP3-File dazu                                                        
                            cMediaCollMedRef vMedRefMP3 = vCollMP3Old.MedRef(vKeyRefMP3);                            

                            // Wenn aktuelles WAV-File zu MP3-File passt und den gleichen Key hat, dann übernehme das MP3-File direkt, weil nicht neu konvertiert werden muss... 
                            if (vKeyRefWAV.mlKeyChangedDate == vKeyRefMP3.mlKeyChangedDate &&
                                vMedRefWAV.mlMedFileChangedDate == vMedRefMP3.mlMedFileChangedDate)
                            {
                                sPthTemp = vCollMP3Old.GetMed(vMedRefMP3, mSession.mUser.Diry(Vok.Core.cFile.nFolder.Data_Temp)); 
                                // On overflow, the loop over this source file ends, but the
                                // remaining source files are still processed.
                                if(vCollMP3New.AddMed(sPthTemp, vKeyRefWAV.msKey, mUI, false, false, true).Overflow)  
                                    break; 
                                // The WAV dates are stored with the entry, so the next run can
                                // compare them in the reuse check above.
                                vCollMP3New.SetKeyAndMedDate(vKeyRefWAV.msKey, vKeyRefWAV.mlKeyChangedDate, vMedRefWAV.mlMedFileChangedDate);                                  
                                gIO.SecureKill(sPthTemp); 
                                // Reused entries skip the statistics, so the WAV count, duration
                                // and sizes cover converted entries only.
                                continue; 
                            }
                        }
                    }
                   
                    // ... sonst wandle WAV und füge dieses MP3 in den Dateibrowser     
                    string sPthTempWAV = vCollWAV.GetMed(vMedRefWAV, mSession.mUser.Diry(Vok.Core.cFile.nFolder.Data_Temp)); 
                    // An empty path skips this entry without touching the statistics.
                    if (string.IsNullOrEmpty(sPthTempWAV)) continue; // entspricht Abbruch   

                    // Quelle holen + Compr + Norm anw +   
                    xStatus.mlTotalSizeWAV_By += gIO.SecureFileSize(sPthTempWAV); 

                    cWavFile vWav = new cWavFile(sPthTempWAV, true, mUI, true);
                    xStatus.miWavCount++;
                    xStatus.mdTotalDuration_sec += vWav.Duration;
                   
                    if (mOpt.mbUseCompressor) vWav.Compress(mOpt);
                    if (mOpt.mbUseNormalizer) vWav.Normalize(mOpt);
                    // The compressed or normalized samples are saved and the file is closed before
                    // the encoder reads it.
                    vWav.SaveSamples();     
                    vWav.Close();

                    // The MP3 goes next to the temporary WAV, with the same name and an .mp3
                    // extension.
                    sPthTemp = gIO.WithExtension(sPthTempWAV, ".mp3");  
                
                    // Dann mit LAME wandeln
                    if (gM.mMP3.CodeToMP3ForPublishing(sPthTempWAV, sPthTemp, mSession.mUser, mShowArgs.mLanguage.IsoLang, vKeyRefWAV.msKey) == 0)
                    {
                        // Reached only when the encoder returns 0; any other result leaves the
                        // entry out of the new collection, though both temporary files are still
                        // deleted below.
                        xStatus.mlTotalSizeMP3_By += gIO.SecureFileSize(sPthTemp); 
                        // MP3-File in aktuelle Audio-Coll öffnen 
                        if(vCollMP3New.AddMed(sPthTemp, vKeyRefWAV.msKey, mUI, false, false, true).Overflow)   
                                break; 
                        vCollMP3New.SetKeyAndMedDate(vKeyRefWAV.msKey, vKeyRefWAV.mlKeyChangedDate, vMedRefWAV.mlMedFileChangedDate);                                  
                       
                    }

                    // Temporäre WAV und MP3-Datei löschen                
                    gIO.SecureKill(sPthTempWAV);
                    gIO.SecureKill(sPthTemp); 
                }                             
                vCollWAV.Close(mUI);
                vCollWAV.Dispose();
            }
                                   
            // Alle Kopien löschen            
            if (vCollMP3Old != null)
            {
                // The old collection is closed before its temporary MI and MD files are deleted.
                vCollMP3Old.Close(mUI);
                vCollMP3Old.Dispose();
                if (gIO.FileExists(sMITempBase + gM.msSUFFIX_MI(gM.nVersion.V6)))
                    gIO.SecureKill(sMITempBase + gM.msSUFFIX_MI(gM.nVersion.V6));
                if (gIO.FileExists(sMITempBase + gM.msSUFFIX_MD(gM.nVersion.V6)))
                    gIO.SecureKill(sMITempBase + gM.msSUFFIX_MD(gM.nVersion.V6));
            }    
            
            // Neue Coll schließen            
            vCollMP3New.Save(mUI, false);          
            // Saved before closing, so the new entries and their dates are written at the
            // destination base.
            vCollMP3New.Close(mUI);
            vCollMP3New.Dispose();

            if (vProgress != null) vProgress.Value = 100;
            // Clearing the per-entry fields and calling Refresh directly pushes a final status,
            // whatever the half-second threshold would allow.
            xStatus.msSourcePth = ""; 
            xStatus.msEntry = ""; 
            xStatus.Refresh(); 
        }      

        /// <summary>
        /// Copies the nine compressor and normalizer fields from the window settings into the
        /// working options; ToWinOpt copies the same fields back the other way.
        /// </summary>
        public void FromWinOpt_UNUSED(Settings.cWinOptAudioConvert vOpt)
        { 
            mOpt.mbUseCompressor = vOpt.mbUseCompressor;  
            mOpt.miCompIntervalMin_ms = vOpt.miCompIntervalMin_ms;  
            mOpt.miCompIntervalMax_ms = vOpt.miCompIntervalMax_ms;  
            mOpt.mfCompThreshold = vOpt.mfCompThreshold;  
            mOpt.mfCompRatio = vOpt.mfCompRatio;

            mOpt.mbUseNormalizer = vOpt.mbUseNormalizer;  
            mOpt.mfNormNewRMS = vOpt.mfNormNewRMS;  
            mOpt.mfNormLimitTolerance = vOpt.mfNormLimitTolerance; 
            mOpt.mfNormLimitMin = vOpt.mfNormLimitMin;           
        }       

        public void ToWinOpt(Settings.cWinOptAudioConvert vOpt)
        { 
          
            vOpt.mbUseCompressor = mOpt.mbUseCompressor;  
            vOpt.miCompIntervalMin_ms = mOpt.miCompIntervalMin_ms;  
            vOpt.miCompIntervalMax_ms = mOpt.miCompIntervalMax_ms;  
            vOpt.mfCompThreshold = mOpt.mfCompThreshold;  
            vOpt.mfCompRatio = mOpt.mfCompRatio;

            vOpt.mbUseNormalizer = mOpt.mbUseNormalizer;  
            vOpt.mfNormNewRMS = mOpt.mfNormNewRMS;  
            vOpt.mfNormLimitTolerance = mOpt.mfNormLimitTolerance; 
            vOpt.mfNormLimitMin = mOpt.mfNormLimitMin;
        }
    }
}
