/*
 * Gives the audio tools their shared file layout and the state of the main window. Static helpers
 * build the media folder, the per-language subfolder (uppercase language code) and the name stems
 * for PCM, MP3 and speaker-list files. The other audio classes use these helpers, so those classes
 * and the queries here agree on names. Instance methods list the available languages and speaker
 * lists with their dates and filters, decide which commands are enabled, and describe the database
 * folder. Factory methods build the show arguments for the cut, database, list, print, compose and
 * media-edit windows.
 */
namespace Vok.Core.Tools.Audio
{
    using gM = Vok.Core.gM;

    public class uAudioMain
    {
        private cSession mSession;
        private cUI mUI;
        public uAudioMain(cSession vSession)
        {
            this.mSession = vSession;
            this.mUI = mSession.mUI;
        }

        public void New2()
        {
        }

        // ----------- FormShow / HidePartly etc. -------
        public void PrepareShow(cShowArgs vArgs)
        {
        }

        // ------------ ResultAndStatusInfo ------------
        public Lang.cLanguage[] CalcLanguages(string vsAudioListDiry)
        {
            // Sorted by text so each language source below feeds one ordered result.
            var Languages = new cSortedArray<string, Lang.cLanguage>(cSortedArrayComparer.Text);

            Lang.cIsoLang[] IsoLangs = null;
            // When gV.Confirm(false) is true, the fixed list has eight languages, adding OldGreek
            // and OldHebrew to the six otherwise used.
            if (gV.Confirm(false))
            {
                IsoLangs = new[] { Lang.cIsoLang.German, Lang.cIsoLang.English, Lang.cIsoLang.French, Lang.cIsoLang.Italian, Lang.cIsoLang.Spanish, Lang.cIsoLang.Latin, Lang.cIsoLang.OldGreek, Lang.cIsoLang.OldHebrew };
            }
            else
            {
                IsoLangs = new[] { Lang.cIsoLang.German, Lang.cIsoLang.English, Lang.cIsoLang.French, Lang.cIsoLang.Italian, Lang.cIsoLang.Spanish, Lang.cIsoLang.Latin };
            }

            foreach (var thisLang in IsoLangs)
            {
                Languages.Add(new Lang.cLanguage(thisLang.Code(false), gM.mLangInfos, Lang.cLangInfo.nDisplayLang.Current, true, this.mUI), false);
            }

            string[] aZips = null;
            // Speaker-list files add the second '_'-separated piece of their name, without the DT
            // suffix, as a language code; names without an '_' are skipped.
            aZips = gIO.SecureGetFiles(vsAudioListDiry, cAudioList.msAUDIO_LIST_PREFIX + "*" + gM.msSUFFIX_DT(gM.nVersion.V6), false);
            if (aZips != null && aZips.Length > 0)
            {
                foreach (var strZip in aZips)
                {
                    string[] strSplit = gIO.NoExtension(gIO.FileOf(strZip), gM.msSUFFIX_DT(gM.nVersion.V6)).Split('_');
                    if (strSplit != null && strSplit.Length > 1)
                    {
                        string strLang = strSplit[1];
                        Languages.Add(new Lang.cLanguage(strLang, gM.mLangInfos, Lang.cLangInfo.nDisplayLang.Current, true, this.mUI), false);
                    }
                }
            }


            string[] aDirs = null;
            // Each subfolder holding at least one MI-suffix file adds its folder name as a
            // language code.
            aDirs = gIO.SecureGetDirys(vsAudioListDiry, "*", false);
            if (aDirs != null)
            {
                foreach (var strDir in aDirs)
                {
                    if (gIO.FileExists(strDir, "*" + gM.msSUFFIX_MI(gM.nVersion.V6)))
                    {
                        string strLang = gIO.FolderOfDiry(strDir);
                        Languages.Add(new Lang.cLanguage(strLang, gM.mLangInfos, Lang.cLangInfo.nDisplayLang.Current, true, this.mUI), false);
                    }
                }
            }

            return Languages.ToItemArray();
        }


        /// <summary>
        /// True only when the language subfolder holds a file matching "Audio-PCM_*" with the MI
        /// suffix, the stem AudioPCMFileBase also starts with; a null language gives false.
        /// </summary>
        public bool IsAudioDatabaseAllowed(string vsAudioListDiry, Lang.cLanguage vLanguage)
        {
            if (vLanguage == null)
            {
                return false;
            }
            return gIO.FileExists(gIO.PthCombine(gIO.DiryCombine(vsAudioListDiry, FileNameBitOfLang(vLanguage)), "Audio-PCM" + '_' + "*" + gM.msSUFFIX_MI(gM.nVersion.V6)));
        }

        /// <summary>
        /// Like IsAudioDatabaseAllowed, but any MI-suffix file in the language subfolder is enough.
        /// </summary>
        public bool IsMediaEditAllowed(string vsAudioListDiry, Lang.cLanguage vLanguage)
        {
            if (vLanguage == null)
            {
                return false;
            }
            return gIO.FileExists(gIO.PthCombine(gIO.DiryCombine(vsAudioListDiry, FileNameBitOfLang(vLanguage)), "*" + gM.msSUFFIX_MI(gM.nVersion.V6)));
        }

        /// <summary>
        /// Returns null, not an empty array, when the language is null or no speaker list for it
        /// exists. A list that exists but is hidden by the filter yields an empty array.
        /// </summary>
        public cAudioListInfo[] CalcAudioListInfos(string vsAudioListDiry, Lang.cLanguage vLang, int vjFilterMode)
        {
            if (vLang == null)
            {
                return null;
            }
            string[] aDatas = gIO.SecureGetFiles(vsAudioListDiry, AudioListFileBase(vLang) + "*" + gM.msSUFFIX_DT(gM.nVersion.V6), false);
            if (aDatas == null || aDatas.Length == 0)
            {
                return null;
            }
            var liResult = new System.Collections.Generic.List<cAudioListInfo>();
            foreach (string strCurPth in aDatas)
            {
                var thisAudioList = new cAudioList();
                // Each list is loaded, read for counts and dates, and disposed within one
                // iteration.
                thisAudioList.Load(gM.nVersion.V6, strCurPth, this.mUI, true);

                // Shown count is words plus phrases, e.g. 30 words and 12 phrases give 42.
                int iItemCount = thisAudioList.miNWrd + thisAudioList.miNPhr;

                // The recording is expected next to the list with the same name and ".wav"; its
                // last write time is shown, or "---" when it is missing.
                string strWavPth = gIO.ChangeExtension(strCurPth, gM.msSUFFIX_DT(gM.nVersion.V6), ".wav");

                bool bWavFile = gIO.FileExists(strWavPth);
                string sLastWriteDate = bWavFile ? gV.CultStr(System.IO.File.GetLastWriteTime(strWavPth), false) : "---";
                // A cut date equal to the minimum value means "not cut yet" and is shown as "---".
                bool bCut = thisAudioList.mtDateCut != gV.DtmMinValue;
                string sCutDate = bCut ? gV.CultStr(thisAudioList.mtDateCut, false) : "---";
                if (ListEntryVisible(bWavFile, bCut, vjFilterMode))
                {
                    string sFileBase = gIO.NoExtension(gIO.FileOf(strCurPth), gM.msSUFFIX_DT(gM.nVersion.V6));
                    liResult.Add(new cAudioListInfo(sFileBase, iItemCount, sLastWriteDate, sCutDate));
                }
                thisAudioList.Dispose();
            }
            return liResult.ToArray();
        }

        /// <summary>
        /// Filter modes: -1 and 0 show every list, 1 only lists without a wav file, 2 only lists
        /// not yet cut; any other value hides all.
        /// </summary>
        private bool ListEntryVisible(bool vbWavFile, bool vbCut, int vjFilterMode)
        {
            switch (vjFilterMode)
            {
                case -1:
                case 0:
                    {
                        return true;
                    }

                case 1:
                    {
                        return !vbWavFile;
                    }

                case 2:
                    {
                        return !vbCut;
                    }

                default:
                    {
                        return false;
                    }
            }
        }

        // ------------ Enable -------------
        public bool AudioCutEnabled(string vsAudioListDiry, int viSelectedItemsCount, string vsCurAudioListFileBase)
        {
            // Cutting needs exactly one selected list and its wav file in the given folder.
            return viSelectedItemsCount == 1 && gIO.FileExists(gIO.PthCombine(vsAudioListDiry, vsCurAudioListFileBase + ".wav"));
        }

        public bool AudioPrintEnabled(int viSelectedItemsCount)
        {
            return viSelectedItemsCount > 0;
        }

        // ------------ Commands -------------
        private bool IsLanguageForLKG(Lang.cLanguage vLanguage)
        {
            if (!gV.Confirm(false))
            {
                return true;
            }
            Lang.cIsoLang theIsoLang = vLanguage.IsoLang;
            if (theIsoLang != null)
            {
                if ((theIsoLang.IsOldGreek || theIsoLang.IsOldHebrew))
                {
                    return false;
                }
                if (!theIsoLang.IsGerman)
                {
                    return true;
                }
            }
            return this.mUI.MsgBoxWithProgramTitle(cUI.NoRes("Vertonungen für die Altsprachen-Version?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.No;
        }


        /// <summary>
        /// On cancel the old folder is returned unchanged, so callers can always assign the result.
        /// </summary>
        public string DatabaseDiryChange(string vsDatabaseDiry)
        {
            var r = gM.OS.ShowFolderBrowserDialog(vsDatabaseDiry, true, this.mUI.Res(7950, "Hauptordner der Vertonungs-Datenbank:"));
            if (!r.OK)
                return vsDatabaseDiry;
            return r.SelectedDiry;
        }

        // ------------ Gemeinsame Hilfsprozeduren aller AudioTools-Klassen ----------
        public static string DiryMain(cFile.nLocation veLocation, User.cUser vUser)
        {
            return gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Media, vUser);
        }

        /// <summary>
        /// Example layout: media folder of the location plus the language code in upper case as the
        /// subfolder.
        /// </summary>
        internal static string DiryOfLang(cFile.nLocation veLocation, Lang.cLanguage vLanguage, User.cUser vUser)
        {
            return gIO.DiryCombine(DiryMain(veLocation, vUser), vLanguage.IsoLang.CodeUCase(true));
        }

        private static string FileNameBitOfLang(Lang.cLanguage vLanguage)
        {
            return vLanguage.IsoLang.CodeUCase(true);
        }

        /// <summary>
        /// Yields "Audio-PCM_" + code + "_" + source bit + "_"; the trailing '_' lets callers
        /// append "*" and the suffix as a search pattern.
        /// </summary>
        internal static string AudioPCMFileBase(Lang.cLanguage vLanguage)
        {
            return new System.Text.StringBuilder("Audio-PCM").Append('_').Append(FileNameBitOfLang(vLanguage)).Append('_')
            .Append(Med.cMediaCollInfo.FileNameBitOfSource(Med.cMediaCollInfo.nSource.Tools)).Append('_').ToString();
        }

        /// <summary>
        /// Unlike the PCM stem, this one ends after the source bit with no trailing '_'.
        /// </summary>
        internal static string AudioMP3FileBase(Lang.cLanguage vLanguage)
        {
            return new System.Text.StringBuilder("Audio-MP3").Append('_').Append(FileNameBitOfLang(vLanguage)).Append('_')
            .Append(Med.cMediaCollInfo.FileNameBitOfSource(Med.cMediaCollInfo.nSource.Tools)).ToString();
        }

        /// <summary>
        /// Stem for speaker lists: prefix + code + "_"; CmdStart, CalcAudioListInfos and the output
        /// file names all build on it.
        /// </summary>
        public static string AudioListFileBase(Lang.cLanguage vLanguage)
        {
            return new System.Text.StringBuilder(cAudioList.msAUDIO_LIST_PREFIX).Append(FileNameBitOfLang(vLanguage)).Append('_').ToString();
        }

        /// <summary>
        /// Always returns an info object. An empty folder, a folder without language data and any
        /// exception are marked as warnings, and only a folder with languages gives a non-warning
        /// text.
        /// </summary>
        public cDatabaseDiryInfo ShowDatabaseDiryInfo(string vsDatabaseDiry)
        {
            try
            {
                string infoString = this.mUI.Res(7951, "Bitte stellen Sie den Hauptordner der Vertonungs-Datenbank ein (lokaler Ordner oder Netzwerkordner), um auf vorhandene Vertonungen zugreifen und neue Vertonungen zur Datenbank hinzufügen zu können!");
                if (string.IsNullOrEmpty(vsDatabaseDiry))
                {
                    return new cDatabaseDiryInfo(infoString, true);
                }

                var Languages = cAudioTable.AvailableLanguages(vsDatabaseDiry, gM.mLangInfos, Lang.cLangInfo.nDisplayLang.Current, true, this.mUI);
                if (Languages == null || Languages.Length == 0)
                {
                    return new cDatabaseDiryInfo(gV.Tx(this.mUI.Res(7952, "Dieser Ordner enthält keine Vertonungs-Listen (~1)."), cAudioTable.FileNameDataAsterisk()) + "\r\n\r\n" + infoString, true);
                }
                // Each language is listed by caption, or by ISO code when the caption is empty; a
                // language with neither is left out.
                cSortedStringArray Ls = new cSortedStringArray(false);
                foreach (var thisLang in Languages)
                {
                    if (gV.StrHasContent(thisLang.Caption))
                    {
                        Ls.Add(thisLang.Caption, false);
                    }
                    else if (gV.StrHasContent(thisLang.IsoLangCodeOrEmpty))
                    {
                        Ls.Add(thisLang.IsoLangCodeOrEmpty, false);
                    }
                }

                // Singular text for exactly one language, otherwise the count is inserted, e.g.
                // "3" for three languages.
                infoString = Ls.ItemCount == 1 ? this.mUI.Res(7953, "Die Datenbank enthält Vertonungen in 1 Sprache:") : gV.Tx(this.mUI.Res(7954, "Die Datenbank enthält Vertonungen in ~1 Sprachen:"), gV.CultStr(Ls.ItemCount, true));
                return new cDatabaseDiryInfo(infoString + " " + Ls.ToText(", ", false), false);
            }
            catch (System.Exception Ex)
            {
                return new cDatabaseDiryInfo(Ex.Message, true);
            }
        }

        // ----------- Übergabeargumente an andere Formulare ----------
        public uAudioCut.cShowArgs WAudioCutShowArgs(string vsCurAudioListDiry, string vsCurAudioListFileBase, cFile.nLocation veLocation, Lang.cLanguage vLanguage)
        {
            // Both paths share the list's name stem: one with ".wav", one with the DT suffix.
            // IsLanguageForLKG may show a question here.
            return new uAudioCut.cShowArgs(gIO.PthCombine(vsCurAudioListDiry, vsCurAudioListFileBase + ".wav"), gIO.PthCombine(vsCurAudioListDiry, vsCurAudioListFileBase + gM.msSUFFIX_DT(gM.nVersion.V6)), veLocation, vLanguage, this.IsLanguageForLKG(vLanguage));
        }

        public uAudioDatabase.cShowArgs WAudioDatabaseShowArgs(cFile.nLocation veLocation, Lang.cLanguage vLanguage, string vsDatabaseDiry)
        {
            // IsLanguageForLKG may ask the user while these arguments are built.
            return new uAudioDatabase.cShowArgs(veLocation, vLanguage, this.mSession.mUser, this.IsLanguageForLKG(vLanguage), vsDatabaseDiry);
        }

        public uAudioList.cShowArgs WAudioListShowArgs(cFile.nLocation veLocation, string vsDatabaseDiry)
        {
            return new uAudioList.cShowArgs(veLocation, vsDatabaseDiry);
        }

        public Export.Printing.uAudioPrint.cShowArgs WAudioPrintShowArgs(string[] vsSelectedPths)
        {
            return new Export.Printing.uAudioPrint.cShowArgs(vsSelectedPths);
        }

        public Export.MedColl.uMediaCompose.cShowArgs WMediaComposeShowArgs(cFile.nLocation veLocation, string vsDatabaseDiry)
        {
            return new Export.MedColl.uMediaCompose.cShowArgs(veLocation, vsDatabaseDiry, true);
        }

        public Med.uMediaEdit.cShowArgsTools WMediaEditShowArgs(cFile.nLocation veLocation, Lang.cLanguage vLanguage)
        {
            // A null language gives a null folder instead of a call to DiryOfLang.
            string sAudioListPth = vLanguage == null ? null : DiryOfLang(veLocation, vLanguage, mSession.mUser);
            return new Med.uMediaEdit.cShowArgsTools(veLocation, vLanguage, sAudioListPth);
        }

        /// <summary>
        /// One row of the speaker-list view; ToStringArray gives the columns in the order name,
        /// count, wav date, cut date.
        /// </summary>
        public class cAudioListInfo
        {
            public string FileBase { get; private set; }
            public int ItemCount { get; private set; }
            public string LastWriteDate { get; private set; }
            public string CutDate { get; private set; }
            internal cAudioListInfo(string vsFileBase, int viItemCount, string vsLastWriteDate, string vsCutDate)
            {
                this.FileBase = vsFileBase;
                this.ItemCount = viItemCount;
                this.LastWriteDate = vsLastWriteDate;
                this.CutDate = vsCutDate;
            }
            public string[] ToStringArray()
            {
                return new string[] { this.FileBase, gV.CultStr(this.ItemCount, true), this.LastWriteDate, this.CutDate };
            }
        }

        // ------------------ Klasse cShowArgs ------------------
        public class cShowArgs
        {
            internal bool mbForTheo { get; private set; }
            internal cShowArgs(bool vbForTheo = false)
            {
                this.mbForTheo = vbForTheo;
            }
            /// <summary>
            /// When gV.Confirm(false) is true, the result is a folder from cDevDiry chosen by
            /// mbForTheo, whatever vsOldDiry holds. Otherwise an empty or null old folder is
            /// replaced by a fixed network default, and any other value is returned as given.
            /// </summary>
            public string DatabaseDiry(string vsOldDiry)
            {
                if (gV.Confirm(false))
                {
                    if (!this.mbForTheo)
                    {
                        return cDevDiry.AudioMainLKG;
                    }
                    else
                    {
                        return cDevDiry.AudioMainTheo;
                    }
                }

                if (string.IsNullOrEmpty(vsOldDiry))
                {
                    return @"\\fileserver.example\pool-private\Vertonungen\Vokabeltrainer\";
                }
                else
                {
                    return vsOldDiry;
                }
            }
        }

        /// <summary>
        /// Text for the database folder display; IsWarning marks texts that ask the user to set or
        /// correct the folder.
        /// </summary>
        public class cDatabaseDiryInfo
        {
            public string Message { get; private set; }
            public bool IsWarning { get; private set; }
            internal cDatabaseDiryInfo(string vsMessage, bool vbWarning)
            {
                this.Message = vsMessage;
                this.IsWarning = vbWarning;
            }
        }
    } // uAudioMain
} // Vok.Core.Tools.Audio
