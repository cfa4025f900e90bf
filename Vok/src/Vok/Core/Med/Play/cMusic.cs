/*
 * Collects the available music titles and plays a randomly chosen one through one audio queue.
 * CreateFileList fills mFiles with one cMusicFile per plain file and per key of each music media
 * collection, for every location. It stores each location's info file path in msInfoFile, and
 * LoadInfo then reads those paths to copy composer, title, performer and lengths onto entries with
 * the same base name. Captions are computed after that, because they depend on the merged
 * metadata. Play turns an event into an on/off decision and a volume from the session's training
 * options. If nothing is running, it starts a random enabled entry. ToCheckedList and LstRead
 * exchange enabled flags with a checked list by caption, and DisabledSum turns the disabled
 * entries back into the "*"-delimited form that CreateFileList checks.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Upgrade;
using Vok.Core.Online;
using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.Training;

#endregion

#region Namespace

namespace Vok.Core.Med.Play
{
    #region Class

    public class cMusic
    {
        #region Type

        public delegate void MusicPlaying(bool vbPlaying);

        /// <summary>
        /// Play handles Break, Session and Logout explicitly. Any other value, which here means
        /// Train, takes the training options branch.
        /// </summary>
        internal enum nEvent
        {
            Break,
            Session,
            Logout,
            Train
        }

        #endregion

        #region Const

        internal const string msPERFORMER_SELTENIA = "Thomas Seltenia";

        /// <summary>
        /// The larger of cMusicFile.miREQ_VERSION and 30000. With cMusicFile's 30000 this is 30000.
        /// Save_DEV uses it as the writer's required version.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { cMusicFile.miREQ_VERSION, 30000 });

        #endregion

        #region Implementation

        /// <summary>
        /// Play invokes this with true once a title has been chosen, and CurMusicClear invokes it
        /// with false. It is skipped when null.
        /// </summary>
        public MusicPlaying mdelMusicPlaying;

        /// <summary>
        /// This and meCurTrainType remember the last event passed to Play, so Play(vSession) and
        /// PlayAgain can repeat it.
        /// </summary>
        private cMusic.nEvent meCurEvent;
        private gM.nTT meCurTrainType;
        private cMusicFile mCurFile;
        private cAudioQueue mAudioQueue;
        /// <summary>
        /// Indexed by the integer value of each location. CreateFileList fills it for every
        /// location it processes, Clear resets it to empty strings, and LoadInfo reads it.
        /// </summary>
        private string[] msInfoFile = new string[cFile.meLOCATIONS.Length];
        internal List<cMusicFile> mFiles = new List<cMusicFile>();

        /// <summary>
        /// The queue is created once here. Play and Volume check it for null before use.
        /// </summary>
        internal cMusic()
        {
            mAudioQueue = gM.AudioVideo.CreateNewAudioQueue(
                cAudioQueue.nPlaybackMode.Normal);
        }

        internal void Clear()
        {
            foreach(cFile.nLocation eLoc in cFile.meLOCATIONS)
                msInfoFile[(int)eLoc] = "";

            mCurFile = null;
            mFiles.Clear();
        }

        internal int FileCount
        {
            get
            {
                return mFiles.Count;
            }
        }
        /// <summary>
        /// The two disable strings are "*"-delimited name lists. An entry is enabled unless "*" +
        /// its name + "*" occurs in the list for its location. For example, with "*A*B*" an entry
        /// named B is created disabled, while an entry named C is enabled. Entries found in earlier
        /// locations stay ahead of later ones in mFiles.
        /// </summary>
        internal void CreateFileList(cUser vUser, cUI vUI,
            string vsMusicDisableInstalledOrCommon, string vsMusicDisablePrivate)
        {
            try
            {
                bool bMusicExists;
                cFile File;
                string sLoc;
                string[] asFiles;
                string sFileBase;
                string sSource;
                string sMedColl;
                string sMedKeyRowTitle;
                cMediaColl MediaColl;

                mFiles.Clear();

                foreach(cFile.nLocation eLoc in cFile.meLOCATIONS)
                {
                    // Bei 2-fünf-sechs "=".
                    // Ab Version V7000.*.*.*: Unabhängig von Vokabelinstallation.
                    if(eLoc != cFile.nLocation.Common ||
                        gM.mInstallInfo.DirysDiffer(cFile.nFolder.Data_Mid))
                    {
                        File = gM.mInstallInfo.File(eLoc, cFile.nType.Music, vUser, false);
                        msInfoFile[(int)eLoc] = File.Pth;

                        sLoc = "";
                        // Installed and Common share one disable list, and Personal uses the
                        // private list. On the default branch sLoc stays "", so no entry of that
                        // location is disabled.
                        switch(eLoc)
                        {
                            case (cFile.nLocation.Installed):
                                sLoc = vsMusicDisableInstalledOrCommon;
                                break;
                            case (cFile.nLocation.Common):
                                sLoc = vsMusicDisableInstalledOrCommon;
                                break;
                            case (cFile.nLocation.Personal):
                                sLoc = vsMusicDisablePrivate;
                                break;
                            default:
                                gM.UnexpectedCase("");
                                break;
                        }

                        // (1) 2-fünf-sechs: Musikdateien sind noch SingleFiles.
                        sSource = gM.mInstallInfo.Diry(eLoc, cFile.nFolder.Data_Mid, vUser);
                        // SecureGetFiles can return null, and in that case this source adds
                        // nothing.
                        asFiles = gIO.SecureGetFiles(sSource);
                        if(asFiles != null)
                        {
                            foreach(string sPth in asFiles)
                            {
                                sFileBase = gIO.FileOf(sPth);
                                bMusicExists = !sLoc.Contains("*" + sFileBase + "*");
                                Add(new cMusicFile(cMusicFile.nSourceType.SingleFile, eLoc,
                                    sSource, sFileBase, bMusicExists));
                            }
                        }

                        // (2) Ab 1-3-0: Musikdateien sind MedCollFiles.
                        sSource = gM.mInstallInfo.Diry(eLoc, cFile.nFolder.Media, vUser);
                        // Only files whose names match "Music*" plus the V6 collection suffix are
                        // opened. Each one is turned into a collection path by removing that
                        // suffix.
                        asFiles = gIO.SecureGetFiles(sSource, "Music*" +
                            gM.msSUFFIX_MI(gM.nVersion.V6), false);
                        if(asFiles != null)
                        {
                            foreach(string sPth in asFiles)
                            {
                                sMedColl = gIO.NoExtension(sPth, gM.msSUFFIX_MI(gM.nVersion.V6));
                                MediaColl = new cMediaColl(sMedColl, true, gM.nMT.Aud, gM.nVersion.V6);
                                // One entry is made per key. The name is the key plus "." plus the
                                // lowercased format of its med ref, when the key has one. For
                                // example, key "k" with format "Mp3" becomes "k.mp3". The
                                // cMusicFile constructor splits ".mp3" off again to set the
                                // format, which leaves "k" as the base name that PlaybackPth later
                                // uses as the key.
                                cMediaCollKeyRef KeyRef = MediaColl.KeyRefFirst();
                                while(KeyRef != null)
                                {
                                    sMedKeyRowTitle = "";
                                    cMediaCollMedRef MedRef = MediaColl.MedRef(KeyRef);
                                    if(MedRef != null)
                                        sMedKeyRowTitle = "." + MediaColl.Format(MedRef, vUI).ToLower();
                                    sFileBase = KeyRef.msKey + sMedKeyRowTitle;
                                        // Von aussen Suffix, Typ etc. egal
                                    bMusicExists = !sLoc.Contains("*" + sFileBase + "*");
                                    Add(new cMusicFile(cMusicFile.nSourceType.MedColl, eLoc,
                                        sMedColl, sFileBase, bMusicExists));
                                    KeyRef = MediaColl.KeyRefNext();
                                }
                                // Disposed after every key has been turned into an entry. The
                                // entries keep only the collection path and key names.
                                MediaColl.Dispose();
                            }
                        }
                    }
                }

                // Must run after all entries exist and before CalcFileCaption, because captions
                // fall back to the file name only while title and composer are empty.
                LoadInfo(gM.nVersion.V6);

                CalcFileCaption();
            }
            catch(Exception ex)
            {
                // Any failure is reported. mFiles keeps whatever entries were added before the
                // exception.
                gM.ErrorMsg(gM.nErrorLevel.High, ex);
            }
        }

        /// <summary>
        /// vjStartFrom lets AddPrivateFile recompute only the newly appended entry instead of the
        /// whole list.
        /// </summary>
        private void CalcFileCaption(int vjStartFrom = 0)
        {
            for(int j=vjStartFrom; j<mFiles.Count; j++)
                mFiles[j].CalcCaption();
        }

        /// <summary>
        /// Uses the constructor that takes metadata. That constructor fixes the location to
        /// Installed and leaves the entry disabled, and the source here is "".
        /// </summary>
        internal void Add_DEV(string vsFile, string vsComposer, string vsTitle,
            string vsPerformer, int viLength, int viFileLen)
        {
            Add(new cMusicFile(cMusicFile.nSourceType.SingleFile, "",
                vsFile, vsComposer, vsTitle, vsPerformer, viLength, viFileLen));
        }

        private void Add(cMusicFile vFile)
        {
            mFiles.Add(vFile);
        }

        /// <summary>
        /// Compares base names without regard to case by uppercasing both sides. It returns the
        /// first match, or null.
        /// </summary>
        internal cMusicFile File_DEV_UNUSED(string vsFileBase)
        {
            // Nur für Aufrufer bestimmt, die nicht LocalInfoLoad aufrufen! (ce+cg für v3).
            foreach(cMusicFile File in mFiles)
            {
                if(File.msFileBase.ToUpper() == vsFileBase.ToUpper())
                    return File;
            }
            return null;
        }

        /// <summary>
        /// The file starts with two ints that are read and discarded. After that come records of
        /// four strings and two ints until the end of the file. Every exception is swallowed.
        /// </summary>
        private void LoadVT2Info_UNUSED(int vjStartFrom)
        {
            if(!gM.AssertTrue(true)) return;

            string sInput;
            string sFile;
            string sSuffix = "";
            string sFileBase;
            string sComposer;
            string sTitle;
            string sPerformer;
            int iLength;
            int iFileLen;

            try
            {
                for(int e=0; e<=1; e++)
                {
                    // Immer nur nInstalled (v1) und nCommon (v3)
                    sInput = "";
                    switch(e)
                    {
                        case (0):
                            sInput = msInfoFile[(int)cFile.nLocation.Installed];
                            break;
                        case (1):
                            sInput = msInfoFile[(int)cFile.nLocation.Common];
                            break;
                        default:
                            gM.UnexpectedCase("");
                            continue;
                    }

                    if(gIO.FileExists(sInput))
                    {
                        cInput Input = gM.OS.CreateInput(sInput);
                        Input.ReadInt(); // Max File Length
                        Input.ReadInt(); // Max File Duration

                        while(!Input.EndOfFile)
                        {
                            sFile = Input.ReadStrWithoutRestore();
                            sSuffix = gIO.SuffixOfFile(sFile, true);
                            sFileBase = gIO.NoExtension(sFile, sSuffix);
                            sComposer = Input.ReadStrWithoutRestore();
                            sTitle = Input.ReadStrWithoutRestore();
                            sPerformer = Input.ReadStrWithoutRestore();
                            iLength = Input.ReadInt();
                            iFileLen = Input.ReadInt();

                            // The loop does not stop at the first match. Every entry at or after
                            // vjStartFrom with the same base name, whether from another location
                            // or another format, receives the record.
                            for(int i=vjStartFrom; i<mFiles.Count; i++)
                            {
                                cMusicFile File = mFiles[i];
                                if(File.msFileBase == sFileBase)
                                {
                                    File.msComposer = sComposer;
                                    File.msTitle = sTitle;
                                    File.msPerformer = sPerformer;
                                    File.miLength = iLength;
                                    File.miFileLen = iFileLen;
                                }
                            }
                        }

                        cInput.Close(Input);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the records in the order LoadInfo reads them: file name with suffix, composer,
        /// title, performer, length and file length, with no header. The writer is closed in
        /// finally, whether or not the writes succeed.
        /// </summary>
        internal void Save_DEV(cFile vFile)
        {
            cDataWriter Dwr = null;

            try
            {
                vFile.CreateDiry();
                Dwr = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);

                foreach(cMusicFile File in mFiles)
                    File.Save(Dwr);
            }
            catch(Exception e)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, e, vFile.Pth);
            }
            finally
            {
                cData.SecureClose(Dwr);
            }
        }

        /// <summary>
        /// V1 and V2 are rejected as unexpected. For each processed location, every record is
        /// matched on its base name with the suffix stripped. A record "a.mid" therefore updates
        /// the entries "a.mid", "a.mp3" and a collection key "a" alike, but only those at index
        /// vjStartFrom or later.
        /// </summary>
        private void LoadInfo(gM.nVersion veVersion, int vjStartFrom = 0)
        {
            if(veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return;
            }

            foreach(cFile.nLocation eLoc in cFile.meLOCATIONS)
            {
                // Bei 2-fünf-sechs "=".
                // Ab Version V7000.*.*.*: Unabhängig von Vokabelinstallation
                if(eLoc != cFile.nLocation.Common ||
                    gM.mInstallInfo.DirysDiffer(cFile.Folder(gM.nVersion.V6, cFile.nType.Music)))
                {
                    string sInput = msInfoFile[(int)eLoc];
                    if(gIO.FileExists(sInput))
                    {
                        cDataReader Dr = null;

                        try
                        {
                            Dr = gM.Data.CreateDataReader(sInput, veVersion, cData.nFormat.InferFromVersion);

                            // On a version mismatch this location is skipped. The finally block
                            // still closes the reader, because continue leaves the try through
                            // finally.
                            if(Dr.VersionError(false, null)) continue;

                            while(!Dr.EndOfStream)
                            {
                                string sFile = Dr.ReadString();
                                string sSuffix = gIO.SuffixOfFile(sFile, true);
                                string sFileBase = gIO.NoExtension(sFile, sSuffix);
                                string sComposer = Dr.ReadString();
                                string sTitle = Dr.ReadString();
                                string sPerformer = Dr.ReadString();
                                int iLength = Dr.ReadInt32();
                                int iFileLen = Dr.ReadInt32();

                                for(int i=vjStartFrom; i<mFiles.Count; i++)
                                {
                                    cMusicFile File = mFiles[i];
                                    if(File.msFileBase == sFileBase)
                                    {
                                        File.msComposer = sComposer;
                                        File.msTitle = sTitle;
                                        File.msPerformer = sPerformer;
                                        File.miLength = iLength;
                                        File.miFileLen = iFileLen;
                                    }
                                }
                            }
                        }
                        catch(Exception Exception)
                        {
                            gM.ErrorMsg(gM.nErrorLevel.High, Exception, sInput);
                        }
                        finally
                        {
                            cData.SecureClose(Dr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the Installed info file and returns a new entry for the first record whose
        /// base name matches without regard to case. The entry's source is the installed Data_Mid
        /// folder. It returns null when the file is missing, on a version error, when no record
        /// matches, or after a reported exception.
        /// </summary>
        internal static cMusicFile LoadInfo_DEV(gM.nVersion veVersion, string vsFileBase)
        {
            string sDiry = gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Mid);
            cFile File = gM.mInstallInfo.File(cFile.nLocation.Installed, cFile.nType.Music, (cUser)null, false);

            if(!File.Exists) return null;

            cMusicFile Result = null;
            cDataReader Dr = null;

            try
            {
                Dr = gM.Data.CreateDataReader(File.Pth, veVersion, cData.nFormat.InferFromVersion);

                if(Dr.VersionError(false, null)) return null;

                while(!Dr.EndOfStream)
                {
                    string sFile = Dr.ReadString();
                    string sComposer = Dr.ReadString();
                    string sTitle = Dr.ReadString();
                    string sPerformer = Dr.ReadString();
                    int iLength = Dr.ReadInt32();
                    int iFileLen = Dr.ReadInt32();

                    string sFileBase = gIO.NoExtension(sFile, gIO.SuffixOfFile(sFile, true));
                    if(sFileBase.ToUpper() == vsFileBase.ToUpper())
                    {
                        cData.SecureClose(Dr);
                        return new cMusicFile(cMusicFile.nSourceType.SingleFile,
                            sDiry, sFile, sComposer, sTitle, sPerformer, iLength, iFileLen);
                    }
                }
            }
            catch(Exception Exception)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, Exception, File.Pth);
            }
            finally
            {
                cData.SecureClose(Dr);
            }

            return Result;
        }

        internal void Play(cSession vSession)
        {
            Play(vSession, meCurEvent, meCurTrainType);
        }

        /// <summary>
        /// Stores the event before deciding, so a later Play(vSession) or PlayAgain repeats it. The
        /// train type is clamped to 0..9 as an index into mbMusicTrainType, so for example 12 reads
        /// slot 9. Logout always means stop.
        /// </summary>
        internal void Play(cSession vSession, cMusic.nEvent veEvent, gM.nTT veTrainType = gM.nTT.None)
        {
            meCurEvent = veEvent;
            meCurTrainType = veTrainType;

            cTrainOpt Opt = vSession.mTrainOpt;
            bool bPlayTitle = false;
            int iVolume = 0;

            switch(veEvent)
            {
                case (nEvent.Break):
                    bPlayTitle = Opt.mbMusicBreak;
                    iVolume = Opt.miMusicVolumeBreak;
                    break;
                case (nEvent.Session):
                    bPlayTitle = Opt.mbMusicSession;
                    iVolume = Opt.miMusicVolumeSession;
                    break;
                case (nEvent.Logout):
                    bPlayTitle = false;
                    iVolume = 0;
                    break;
                default:
                    bPlayTitle = (Opt.mbMusicTrain &&
                        Opt.mbMusicTrainType[gV.MinMaxInt((int)veTrainType, 0, 9)]);
                    iVolume = Opt.miMusicVolumeTrain;
                    break;
            }

            Play(vSession, bPlayTitle, iVolume);
        }

        /// <summary>
        /// If the title is not wanted, a running queue is cleared and the current file is dropped.
        /// If the queue is already playing, only the volume is adjusted, so a new event does not
        /// restart the running title. A random enabled entry is picked only when the queue is done.
        /// </summary>
        internal void Play(cSession vSession, bool vbPlayTitle, int viVolume)
        {
            if(mAudioQueue == null) return;

            try
            {
                bool bPlaybackStarted = !mAudioQueue.Done;

                if(!vbPlayTitle)
                {
                    if(bPlaybackStarted)
                        mAudioQueue.Clear(true);

                    CurMusicClear();

                    return;
                }

                if(bPlaybackStarted)
                {
                    // Ermöglicht, dass cMusicFile nach Ende des Titels noch wieder weitergespielt wird,
                    // und die Playlast-Wiederholung erhalten bleibt.
                    if(mAudioQueue.Volume != viVolume)
                        mAudioQueue.Volume = viVolume;
                    return;
                }



                cMusicFile File;
                string sPlaybackPth;
                int iCount = 0;
                int i;

                foreach(cMusicFile Files_File in mFiles)
                {
                    if(Files_File.mbEnabled)
                        iCount++;
                }

                if(iCount == 0)
                {
                    // Kann vorkommen, z.B. bei Installation von VT1-Vokanet-Vokabeln
                    // zu Version.
                    return;
                }

                File = null;
                // Counts down over enabled entries only. With enabled flags T,F,T,T and i = 2, the
                // loop stops at list index 2, which is the second enabled entry. If i falls
                // outside 1..iCount, no entry is reached and File stays null.
                i = gV.RndInt(1, iCount);
                foreach(cMusicFile Files_File in mFiles)
                {
                    if(Files_File.mbEnabled)
                    {
                        i--;
                        if(i == 0)
                        {
                            File = Files_File;
                            break;
                        }
                    }
                }
                if(File == null)
                    return;

                // A MIDI pick is swapped for the first other enabled, non-MIDI entry with the same
                // base name. For example, if "a.mid" is drawn and "a.mp3" is enabled, "a.mp3" is
                // played.
                if(File.meFormat == cMusicFile.nFormat.Mid)
                {
                    foreach(cMusicFile Files_File in mFiles)
                    {
                        if(Files_File != File)
                        {
                            if(Files_File.mbEnabled)
                            {
                                if(Files_File.meFormat != cMusicFile.nFormat.Mid)
                                {
                                    if(Files_File.msFileBase == File.msFileBase)
                                    {
                                        File = Files_File;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The cursor shows an hourglass while the path is resolved and the queue is set
                // up. The cursor is restored from the stack after Start.
                int iOldCursor = gM.OS.CursorToStack();
                gM.OS.CursorSetHourglass();

                mCurFile = File;


                // Listeners learn that music is starting before the playback path is resolved.
                if(mdelMusicPlaying != null)
                    mdelMusicPlaying.Invoke(true);

                sPlaybackPth = mCurFile.PlaybackPth(vSession.mUser);

                mAudioQueue.AddFile(sPlaybackPth, false, 0, true, vSession.mUI, "", -1, -1);

                // When the queue finishes, the session's AudioQueueMusicDone is called.
                mAudioQueue.AddNotification(new cAudioQueueTask.DelegateNotify(
                    vSession.AudioQueueMusicDone), false);
                mAudioQueue.Volume = viVolume;
                mAudioQueue.Start();

                gM.OS.CursorFromStack(iOldCursor);

            }
            catch(Exception e)
            {
                gM.ErrorMsgDev(e);
                mAudioQueue.Clear(true);
                CurMusicClear();
            }
        }

        /// <summary>
        /// The event and train type are saved first, because the Logout call overwrites them. If
        /// the current entry has been disabled since it started, Logout stops it. The following
        /// Play then finds the queue done and draws a new enabled entry.
        /// </summary>
        public void PlayAgain(cSession vSession)
        {
            // Ohne mCurItem zu löschen
            cMusic.nEvent eEvt = meCurEvent;
            gM.nTT eTrainType = meCurTrainType;

            if(mCurFile != null && !mCurFile.IsEmpty && !mCurFile.mbEnabled)
                Play(vSession, cMusic.nEvent.Logout);

            Play(vSession, eEvt, eTrainType);
        }

        /// <summary>
        /// Reads 0 and ignores writes when no queue exists.
        /// </summary>
        internal int Volume
        {
            get
            {
                if(mAudioQueue != null)
                    return mAudioQueue.Volume;

                return 0;
            }
            set
            {
                if(mAudioQueue != null)
                    mAudioQueue.Volume = value;
            }
        }

        internal void CurMusicClear()
        {
            mCurFile = null;

            if(mdelMusicPlaying != null)
                mdelMusicPlaying.Invoke(false);
        }

        /// <summary>
        /// Returns "" when nothing is playing or the current entry has no base name.
        /// </summary>
        internal string CurMusicInfo(cUser vUser, cUI vUI)
        {
            if(mCurFile == null || mCurFile.IsEmpty) return "";

            return mCurFile.Info(vUser, vUI);
        }

        /// <summary>
        /// The new entry is appended last. Starting LoadInfo and CalcFileCaption at its index gives
        /// only that entry metadata and a caption, using the info paths stored by CreateFileList.
        /// </summary>
        internal string AddPrivateFile(string vsDiry, string vsFile, bool vbEnabled)
        {
            cMusicFile File = new cMusicFile(cMusicFile.nSourceType.SingleFile, cFile.nLocation.Personal, vsDiry, vsFile, vbEnabled);
            Add(File);

            int iStartFrom = mFiles.Count - 1;
            LoadInfo(gM.nVersion.V6, iStartFrom);
            CalcFileCaption(iStartFrom);

            return File.Caption;
        }

        /// <summary>
        /// Only the first Personal entry whose caption matches is affected. Its file is deleted
        /// from vsDiry and the entry is removed. Returns false when no such entry exists.
        /// </summary>
        internal bool DeletePrivateFile(string vsDiry, string vsCaption)
        {
            for(int i=0; i<mFiles.Count; i++)
            {
                cMusicFile File = mFiles[i];
                if(File.meLocation == cFile.nLocation.Personal && File.Caption == vsCaption)
                {
                    gIO.SecureKill(gIO.PthCombine(vsDiry, File.File));
                    mFiles.RemoveAt(i);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Produces the format CreateFileList checks, with a leading "*" and a "*" after each name.
        /// For example, disabled private files "a.mid" and "b.mp3" give "*a.mid*b.mp3*". With no
        /// disabled entries the result is "*".
        /// </summary>
        public string DisabledSum(bool vbPrivate)
        {
            StringBuilder Result = new StringBuilder();
            Result.Append("*");
            foreach(cMusicFile File in mFiles)
            {
                if(File.IsPrivate == vbPrivate && !File.mbEnabled)
                    Result.Append(File.File).Append("*");
            }

            return Result.ToString();
        }

        /// <summary>
        /// True when no queue exists.
        /// </summary>
        internal bool Done
        {
            get
            {
                return (mAudioQueue == null || mAudioQueue.Done);
            }
        }
        /// <summary>
        /// Lists entries of the requested privacy once per caption. For each entry the inner loop
        /// scans only earlier entries, stopping at the entry itself. A caption already seen is
        /// therefore skipped, and the checked state shown comes from its first occurrence.
        /// </summary>
        public cCheckedList<string> ToCheckedList(bool vbPrivate)
        {
            cCheckedList<string> Result = new cCheckedList<string>(mFiles.Count);

            if(mFiles.Count == 0) return Result;

            foreach(cMusicFile File in mFiles)
            {
                if(File.IsPrivate == vbPrivate)
                {
                    bool bDubAlreadyHandled = false;
                    foreach(cMusicFile FileComp in mFiles)
                    {
                        if(FileComp == File) break;

                        if(File.CaptionAndPrivateMatch(FileComp))
                        {
                            bDubAlreadyHandled = true;
                            break;
                        }
                    }
                    if(!bDubAlreadyHandled)
                        Result.AddItem(File.Caption, File.mbEnabled);
                }
            }

            Result.DefaultSelectedIndex = -1;

            return Result;
        }

        /// <summary>
        /// Every entry with the same privacy and caption takes the item's checked state, so
        /// duplicates hidden by ToCheckedList follow the single row shown. The cached hash is
        /// compared before the string.
        /// </summary>
        public void LstRead(cCheckedList<string> vCheckedList, bool vbPrivate)
        {
            if(vCheckedList.ItemCount <= 0) return;
            if(mFiles.Count == 0) return;

            for(int i=0; i<vCheckedList.ItemCount; i++)
            {
                string sItem = vCheckedList.Item(i).Item;
                long lItemHash = gV.GetInt64HashFromString(sItem);

                foreach(cMusicFile File in mFiles)
                {
                    if(File.IsPrivate == vbPrivate && File.mlCaptionHash == lItemHash && File.Caption == sItem)
                        File.mbEnabled = vCheckedList.Item(i).Checked;
                }
            }
        }
        #endregion
    }

    #endregion
}

#endregion
