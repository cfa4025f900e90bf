/*
 * Represents one music title. It holds its source, which is a folder for single files or a
 * collection path for collection entries, a base name and suffix, a format derived from the
 * suffix, descriptive metadata, an enabled flag and a caption with a cached hash. One constructor
 * is used for listing and leaves the metadata empty. The other takes metadata, fixes the location
 * to Installed and starts disabled. The caption is "" until CalcCaption runs. Save writes the same
 * record layout that cMusic reads back.
 */
#region Using

using System;
using System.Text;
using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.Online;

#endregion

#region Namespace

namespace Vok.Core.Med.Play
{
    #region Class

    internal class cMusicFile
    {
        #region Const

        internal const int miREQ_VERSION = 30000;

        #endregion

        #region Type

        internal enum nSourceType
        {
            SingleFile,
            MedColl
        }

        /// <summary>
        /// Set only in the Suffix setter.
        /// </summary>
        internal enum nFormat
        {
            Unknown = -1,
            Mid,
            Mp3,
            Wav
        }

        #endregion

        #region Implementation

        internal cMusicFile.nSourceType meSourceType;
        internal cFile.nLocation meLocation;
        /// <summary>
        /// A folder for SingleFile entries. For MedColl entries it is the collection path without
        /// its suffix, to which PlaybackPth adds the suffix again.
        /// </summary>
        internal string msSource;
        internal string msFileBase;
        private string msSuffix;
        internal cMusicFile.nFormat meFormat;
        internal string msComposer;
        internal string msTitle;
        internal string msPerformer;
        internal int miLength;
        internal int miFileLen;
        internal bool mbEnabled;
        private string msCaption;
        internal long mlCaptionHash;

        internal cMusicFile(cMusicFile.nSourceType veSourceType, cFile.nLocation veLocation, string vsSource,
            string vsFile, bool vbEnabled)
        {
            meSourceType = veSourceType;
            msSource = vsSource;

            // The Suffix setter runs first so that meFormat is set, and then the base name is the
            // file name with that suffix removed.
            Suffix = gIO.SuffixOfFile(vsFile, true);
            msFileBase = gIO.NoExtension(vsFile, msSuffix);

            msComposer = "";
            msTitle = "";
            msPerformer = "";
            miLength = 0;
            miFileLen = 0;
            meLocation = veLocation;
            mbEnabled = vbEnabled;
            // Going through the property also sets mlCaptionHash, so comparisons stay consistent
            // even before CalcCaption.
            Caption = "";
        }

        internal cMusicFile(cMusicFile.nSourceType veSourceType, string vsSource, string vsFile, string vsComposer,
            string vsTitle, string vsPerformer, int viLength, int viFileLen)
        {
            meSourceType = veSourceType;
            meLocation = cFile.nLocation.Installed;
            msSource = vsSource;

            Suffix = gIO.SuffixOfFile(vsFile, true);
            msFileBase = gIO.NoExtension(vsFile, msSuffix);
            
            msComposer = vsComposer;
            msTitle = vsTitle;
            msPerformer = vsPerformer;
            miLength = viLength;
            miFileLen = viFileLen;
            mbEnabled = false;
            Caption = "";
        }

        /// <summary>
        /// Field order must match the reader loops in cMusic: name with suffix, composer, title,
        /// performer, then the two ints.
        /// </summary>
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(msFileBase + msSuffix);
            vDwr.Write(msComposer);
            vDwr.Write(msTitle);
            vDwr.Write(msPerformer);
            vDwr.Write(miLength);
            vDwr.Write(miFileLen);
        }

        /// <summary>
        /// Returns "" for an empty entry. Each metadata line appears only when its field has
        /// content. The composer is not reordered when it contains '/'; otherwise "Bach, J. S."
        /// becomes "J. S. Bach". A length of 125 seconds shows as 2 minutes and 5 seconds, with the
        /// seconds in two digits.
        /// </summary>
        internal string Info(cUser vUser, cUI vUI)
        {
            if(IsEmpty) return "";

            StringBuilder InfoB = new StringBuilder();

            InfoB.Append(vUI.Res(4970, "Sie hören:") + "\r\n\r\n");

            if(gV.StrHasContent(msComposer))
            {
                // "Last, First" wird zu "First Last" geändert.
                string sComposerNew;
                int iPos = msComposer.IndexOf(", ", StringComparison.Ordinal);
                if(iPos >= 0 && msComposer.IndexOf('/') < 0)
                    sComposerNew = msComposer.Substring(iPos + ", ".Length) + " " +
                        msComposer.Substring(0, iPos);
                else
                    sComposerNew = msComposer;
                InfoB.Append(vUI.Res(4971, "Komponist:") + " " + sComposerNew + "\r\n");
            }
            if(gV.StrHasContent(msTitle))
                InfoB.Append(vUI.Res(4972, "Titel:") + " " + msTitle + "\r\n");
            if(gV.StrHasContent(msPerformer))
                InfoB.Append(vUI.Res(4973, "Interpret:") + " " + msPerformer + "\r\n");
            if(miLength > 0)
            {
                int iMin = gV.DivFloor(miLength, 60);
                int iSec = miLength % 60;
                InfoB.Append(vUI.Res(4974, "Dauer:") + " " + gV.CultStr(iMin) + ":" +
                    gV.CultStrDigits(iSec, 2, true) + "\r\n");
            }

            if(InfoB.Length > 0) InfoB.Append("\r\n");

            InfoB.Append(vUI.Res(4975, "Dateiname:") + " " + File + "\r\n");

            string sLoc = null;
            // Single files show the combined folder and file path. Collection entries show the
            // collection path, a colon and the entry name.
            if(meSourceType == cMusicFile.nSourceType.SingleFile)
                sLoc = gIO.PthCombine(msSource, File);
            else
                sLoc = msSource + ": " + File;
            InfoB.Append(vUI.Res(4976, "Speicherort:") + " " + sLoc + "\r\n");

            // When the performer equals the cMusic constant or one of two other spellings of it, a
            // source line with cUrl.MidiSource is appended.
            if(msPerformer == cMusic.msPERFORMER_SELTENIA ||
               msPerformer == "Seltenia, Thomas" ||
               msPerformer == "Seltenia")
            {
                InfoB.Append("\r\n" + gV.Tx(vUI.Res(4977, "Quelle: ~1"), cUrl.MidiSource));
            }

            return InfoB.ToString();
        }

        /// <summary>
        /// Fallback order: "composer - title" when both are set, otherwise whichever one is set,
        /// otherwise the file name with suffix. For example, composer "X" with title "Y" gives "X -
        /// Y".
        /// </summary>
        internal void CalcCaption()
        {
            if(string.IsNullOrEmpty(msTitle) && string.IsNullOrEmpty(msComposer))
                Caption = msFileBase + msSuffix;
            else if(string.IsNullOrEmpty(msTitle))
                Caption = msComposer;
            else if(string.IsNullOrEmpty(msComposer))
                Caption = msTitle;
            else
                Caption = msComposer + " - " + msTitle;
        }

        /// <summary>
        /// The setter keeps mlCaptionHash in step, which lets cMusic and CaptionAndPrivateMatch
        /// reject mismatches by hash before comparing strings.
        /// </summary>
        internal string Caption
	    {
            get
            {
                return msCaption;
            }
            set
            {
                msCaption = value;
                mlCaptionHash = gV.GetInt64HashFromString(msCaption);
            }
        }

        /// <summary>
        /// Collection entries are fetched through the music media collection manager using the base
        /// name as the key, into the user's temp folder.
        /// </summary>
        internal string PlaybackPth(cUser vUser)
        {
            if(meSourceType == cMusicFile.nSourceType.SingleFile)
                return gIO.PthCombine(msSource, File);
            else
                return gM.mMediaCollManagerMusic.GetMed(gIO.WithExtension(msSource, gM.msSUFFIX_MI(gM.nVersion.V6)), gM.nMT.Aud, new cMediaCollKey(msFileBase), gM.mInstallInfo.TempDiry(vUser));
        }

        // Wenns der Server sein soll, muss immer file.pth verwendet werden.
        internal string PlaybackPthPCM(cUser vUser)
        {
            // Only Mp3 entries take the extra GetMedPCM step. Other formats return the same path
            // as PlaybackPth.
            string sOut = PlaybackPth(vUser);
            if(meFormat == cMusicFile.nFormat.Mp3)
                sOut = gM.mMediaCollManagerMusic.GetMedPCM(sOut, gIO.WithExtension(msSource, gM.msSUFFIX_MI(gM.nVersion.V6)), new cMediaCollKey(msFileBase), gM.mInstallInfo.TempDiry(vUser), vUser);
            return sOut;
        }

        internal bool IsPrivate
        {
            get
            {
                return (meLocation == cFile.nLocation.Personal);
            }
        }

        internal string Diry_UNUSED
        {
            get
            {
                if(meSourceType != cMusicFile.nSourceType.SingleFile)
                    gM.UnexpectedCase("");
                return msSource;
            }
        }

        internal string File
        {
            get
            {
                return msFileBase + msSuffix;
            }
        }

        internal string FileBase_UNUSED
        {
            get
            {
                return msFileBase;
            }
        }

        /// <summary>
        /// An entry with a null or empty base name counts as empty, and Info and CurMusicInfo
        /// return "" for it.
        /// </summary>
        internal bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(msFileBase);
            }
        }

        /// <summary>
        /// The hash comparison comes first as a cheap early exit. The full caption and the privacy
        /// must both match as well.
        /// </summary>
        internal bool CaptionAndPrivateMatch(cMusicFile vComp)
        {
            if(mlCaptionHash != vComp.mlCaptionHash) return false;
            if(Caption != vComp.Caption) return false;
            if(IsPrivate != vComp.IsPrivate) return false;

            return true;
        }
        /// <summary>
        /// Matching ignores case, and the suffix is expected to include its dot. ".midi" counts as
        /// Mid and ".mpg" as Mp3, and anything else gives Unknown. A null value would throw at
        /// ToUpper.
        /// </summary>
        internal string Suffix
        {
            get
            {
                return msSuffix;
            }

            set
            {
                msSuffix = value;
                switch(msSuffix.ToUpper())
                {
                    case (".WAV"):
                        meFormat = cMusicFile.nFormat.Wav;
                        break;
                    case (".MID"):
                    case (".MIDI"):
                        meFormat = cMusicFile.nFormat.Mid;
                        break;
                    case (".MP3"):
                    case (".MPG"):
                        meFormat = cMusicFile.nFormat.Mp3;
                        break;
                    default:
                        meFormat = cMusicFile.nFormat.Unknown;
                        break;
                }
            }
        }

        #endregion
    }

    #endregion
}

#endregion
