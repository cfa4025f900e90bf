/*
 * Turns a set of chosen vocabulary files into new speaker-list files of audio items that still
 * need recording, for one language. CmdStart loads every file's audio sources, drops items already
 * found in cut PCM media collections, in uncut speaker lists and in the audio database, then sorts
 * what is left. It writes the rest in chunks to numbered files, optionally split into male/female
 * passes and word/phrase passes. Both mShowArgs (from PrepareShow) and mSession are read during
 * CmdStart, so PrepareShow must run before it.
 */
namespace Vok.Core.Tools.Audio
{
    using gM = Vok.Core.gM;
    // *****************************
    public class uAudioList
    {
        private cSession mSession;
        private cUI mUI;
        /// <summary>
        /// Location and database folder for CmdStart; stays null until PrepareShow is called.
        /// </summary>
        private cShowArgs mShowArgs;

        // ---------- UI ---------------
        public VF.cVFList mVFList;

        public uAudioList(cSession vSession)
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
            this.mShowArgs = vArgs;
        }

        /// <summary>
        /// Builds the list control with version-6 settings and the given status callback; mVFList
        /// stays null until this runs.
        /// </summary>
        public void CreateVFList(gM.ShowStatus vdelShowStatus)
        {
            this.mVFList = new VF.cVFList(gM.mInstallInfo, gM.mLangInfos, this.mSession.mUser, this.mUI, gM.nVersion.V6, vdelShowStatus, "", true, VF.cVFList.nCaptionStyle.FolderPrefixFile, "");
        }

        /// <summary>
        /// Returns null when vVFile is null or no unrecorded item remains, each time after a
        /// message box. Otherwise it returns the text gathered in LastLine0001, which is only
        /// filled while bIsOutFile is true.
        /// </summary>
        public string CmdStart(Lang.cLanguage vLanguage, VF.cVFListItem[] vVFile, cAudioListLinType vLinType, Settings.cWinOptAudioList vOpt, cUI vUI, gM.ShowStatus vdelShowStatus)
        {
            if (vVFile == null)
                return null;

            // One instance object is shared by all loaded files; only its file index and language
            // index are overwritten per file before AddVF.
            var vSoundInstance = new cAudioListInstance();
            int iFirstNewRecord = 0;
            var AudioList = new cAudioList(vLanguage, "");

            var msg_allreadyReadF = "";
            string strWarn = "";
            var iAlreadyCut = 0;
            var iAlreadyInAudioList = 0;
            var iInAudioTable = 0;

            // ---- alle VVA-Dateien in Liste AudioList zusammenstellen
            for (var i = 0; i <= vVFile.Length - 1; i++)
            {
                var thisVVAFile = vVFile[i];
                var aVoka = gM.Data.CreateVF();
                // Files whose Load does not report nVFOpenError.None are skipped with no status
                // line or count.
                if (aVoka.Load(thisVVAFile.msPth, true, false, this.mSession.mUser, this.mUI) == gM.nVFOpenError.None)
                {
                    // The language index picks this file's column for vLanguage, and only its
                    // audio-type sources are kept.
                    int iLang = thisVVAFile.LangIndex(vLanguage.IsoLang);
                    Med.cMediaTypeSources thisVVA_Sources = aVoka.mMediaSources[iLang].SourcesOfType(gM.nMT.Aud);

                    // Each of the three media-collection locations is removed from the sources
                    // unless its option is on, so with all three off no location-based source
                    // stays.
                    if (!vOpt.mbUseMedCollInstalled)
                    {
                        thisVVA_Sources.RemoveSourcesOfLocation(cFile.nLocation.Installed, gM.mInstallInfo);
                    }

                    if (!vOpt.mbUseMedCollCommon)
                    {
                        thisVVA_Sources.RemoveSourcesOfLocation(cFile.nLocation.Common, gM.mInstallInfo);
                    }

                    if (!vOpt.mbUseMedCollPrivate)
                    {
                        thisVVA_Sources.RemoveSourcesOfLocation(cFile.nLocation.Personal, gM.mInstallInfo);
                    }

                    vSoundInstance.mjFile = AudioList.AddSourceVF(thisVVAFile);
                    vSoundInstance.miLang = iLang;
                    vdelShowStatus(gV.Tx(this.mUI.Res(6228, "V+datei: ~1"), thisVVAFile.ToString()), false);
                    // AddVF adds this file's items to the combined list; its return value is kept
                    // only from the last loaded file.
                    iFirstNewRecord = AudioList.AddVF(true, aVoka, thisVVAFile.ToString(), thisVVAFile.ShortCaption(), iLang, vSoundInstance, vLinType, thisVVA_Sources, vUI, null, vdelShowStatus, null);
                    // The vocabulary file is released right after its items are copied, before the
                    // next one is loaded.
                    aVoka.Dispose();
                    // Lets the UI process events between files during a long loop.
                    gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                }
            }// for i .. Length

            // ------ doppelte entfernen
            msg_allreadyReadF = "";
            strWarn = "";
            iAlreadyCut = 0;
            iAlreadyInAudioList = 0;
            iInAudioTable = 0;

            // alle schon geschnittenen Stücke zur zugehörigen MediaColl hinzufügen
            if (vOpt.mbUseAudioPCM)
            {
                var aMedFiles = gIO.SecureGetFiles(uAudioMain.DiryOfLang(this.mShowArgs.meLocation, vLanguage, this.mSession.mUser), uAudioMain.AudioPCMFileBase(vLanguage) + "*" + gM.msSUFFIX_MI(gM.nVersion.V6), false);
                if (aMedFiles != null && aMedFiles.Length > 0)
                {
                    foreach (var strCurPth in aMedFiles)
                    {
                        vdelShowStatus(gV.Tx(this.mUI.Res(6229, "Doppelte entfernen: ~1{{Statusanzeige}}"), gIO.NoExtension(gIO.FileOf(strCurPth), gM.msSUFFIX_MI(gM.nVersion.V6))), true);

                        // The collection is opened from its path without the MI suffix and is
                        // closed and disposed after each file.
                        var thisMedColl = new Med.cMediaColl(gIO.NoExtension(strCurPth, gM.msSUFFIX_MI(gM.nVersion.V6)), true, gM.nMT.Aud, gM.nVersion.V6);
                        iAlreadyCut += AudioList.RemoveItems(thisMedColl);
                        thisMedColl.Close(this.mUI);
                        thisMedColl.Dispose();
                    }// curMedfile
                }
            }

            // schon in SAL vorhandene bzw. schon geschnittene Stücke ausklammern
            if (vOpt.mbUseAudioLists)
            {
                var strMaFiles = gIO.SecureGetFiles(uAudioMain.DiryMain(this.mShowArgs.meLocation, this.mSession.mUser), uAudioMain.AudioListFileBase(vLanguage) + "*" + gM.msSUFFIX_DT(gM.nVersion.V6), false);

                if (strMaFiles != null && strMaFiles.Length > 0)
                {
                    foreach (var strCurPth in strMaFiles)
                    {
                        vdelShowStatus(gV.Tx(this.mUI.Res(6230, "Doppelte entfernen: ~1{{Statusanzeige}}"), gIO.NoExtension(gIO.FileOf(strCurPth), gM.msSUFFIX_DT(gM.nVersion.V6))), true);

                        var thisAudioList = new cAudioList();
                        thisAudioList.Load(gM.nVersion.V6, strCurPth, this.mUI, false);
                        // Only lists whose cut date is still the minimum value, that is not yet
                        // cut, remove items here. Cut lists are counted through the PCM
                        // collections above.
                        if (thisAudioList.mtDateCut == gV.DtmMinValue)
                        {
                            iAlreadyInAudioList += AudioList.RemoveItems(thisAudioList);
                        }
                        thisAudioList.Dispose();
                    }// curMaLi
                }
            }

            // schon in Datenbank vorhandene bzw. schon geschnittene Stücke ausklammern
            if (vOpt.mbUseDatabase)
            {
                {
                    // The database table is only read when its data file exists; otherwise a
                    // warning naming the path and the language is appended and shown at the end.
                    var lAudioTable = new cAudioTable(this.mShowArgs.msDatabaseDiry, vLanguage.IsoLang, false, false, gM.nVersion.V6);
                    var sDataPth = lAudioTable.DataPth;

                    if (gIO.FileExists(sDataPth))
                    {
                        lAudioTable.LoadData(gM.nVersion.V6, false, false, this.mUI);
                        // Only table entries that meet the MustBeOK status condition remove items
                        // from the new list.
                        iInAudioTable += AudioList.RemoveItems(lAudioTable, cAudioTableFile.nStatusCondition.MustBeOK);
                    }
                    else
                    {
                        strWarn += "\r\n\r\n" + gV.Tx(this.mUI.Res(7945, "Datei '~1' nicht gefunden: Die Vertonungs-Datenbank enthält bisher keine ~2-Vertonungen oder der Hauptordner der Datenbank wurde falsch eingestellt."), sDataPth, vLanguage.Caption);
                    }
                    lAudioTable.Dispose(this.mUI);
                }
            }

            // ------ Warnungen und Abschluss
            if (iFirstNewRecord > 0)
            {
                msg_allreadyReadF += "\r\n\r\n" + gV.Tx(this.mUI.Res(7946, "~1 Textteile (Mehrfachzählung) wurden in bestehenden Media-Sammlungen gefunden."), gV.CultStr(iFirstNewRecord, true));
            }
            if (iAlreadyInAudioList > 0)
            {
                msg_allreadyReadF += "\r\n\r\n" + gV.Tx(this.mUI.Res(6231, "~1 Textteile wurden in bestehenden Sprecherlisten gefunden, die noch nicht vertont bzw. noch nicht geschnitten wurden."), gV.CultStr(iAlreadyInAudioList, true));
            }
            if (iAlreadyCut > 0)
            {
                msg_allreadyReadF += "\r\n\r\n" + gV.Tx(this.mUI.Res(6232, "~1 Textteile wurden bereits vertont und geschnitten."), gV.CultStr(iAlreadyCut, true));
            }
            if (iInAudioTable > 0)
            {
                msg_allreadyReadF += "\r\n\r\n" + gV.Tx(this.mUI.Res(7947, "~1 Textteile wurden in der Vertonungs-Datenbank gefunden."), gV.CultStr(iInAudioTable, true));
            }

            string stMessage = "";
            if (AudioList.mItems.Count == 0)
            {
                vdelShowStatus("", false);
                // Wording for an empty result: "all already handled" when speaker lists or cut
                // pieces removed items, otherwise "none found". Database hits alone still give the
                // second text.
                if (iAlreadyInAudioList > 0 || iAlreadyCut > 0)
                {
                    stMessage = this.mUI.Res(6233, "Alle ausgewählten Textteile wurden bereits bearbeitet:");
                }
                else
                {
                    stMessage = this.mUI.Res(6234, "Keine unvertonten Textteile gefunden.");
                }
                this.mUI.MsgBoxWithProgramTitle(stMessage + msg_allreadyReadF + strWarn, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return null;
            }

            // ------ Sort
            AudioList.SortByItemInstanceSortKey();


            // ------  alles andere
            var bIsOutFile = false;
            var LastLine0001 = new System.Text.StringBuilder();
            int iLastVok = -1;
            // Fraction of a list already filled: each word adds 1/miWrdsPerList and each phrase
            // adds 1/miPhrsPerList, so mixed lists fill by both limits.
            var rVarianten = 0.0;

            var aAudioList = default(cAudioList);
            var iNWrd1 = 0;
            var iNPhr1 = 0;


            // One pass when a split option is off and two when it is on, so there are 1, 2 or 4
            // passes. Each pass walks the whole sorted list and keeps only its matching items.
            for (int iMaleFemale = 1, loopTo = (vOpt.mbSeparateMaleAndFemale ? 2 : 1); iMaleFemale <= loopTo; iMaleFemale++)
            {
                for (int iWrdsPhrs = 1, loopTo1 = (vOpt.mbSeparateWrdAndPhr ? 2 : 1); iWrdsPhrs <= loopTo1; iWrdsPhrs++)
                {
                    string sOutFileNameIntro = "";
                    if (vOpt.mbSeparateMaleAndFemale)
                    {
                        sOutFileNameIntro = (iMaleFemale == 1 ? "male" : "female") + '_';
                    }
                    string sOutFileNameIntro2 = "";
                    if (vOpt.mbSeparateWrdAndPhr)
                    {
                        sOutFileNameIntro2 = (iWrdsPhrs == 1 ? "words" : "phrases") + '_';
                    }
                    // Name stem per pass, e.g. list prefix + language + "_" + "male_" + "words_"
                    // when both splits are on.
                    string sOutFileBase = uAudioMain.AudioListFileBase(vLanguage) + sOutFileNameIntro + sOutFileNameIntro2;
                    // haben jetzt alle Dateien gelesen, für die Male und Female getrennt werden sollen, wird nun noch nach Wort und Satz getrennt

                    // ------ sortiert rausscheiben und geschnittene markieren
                    int iOutFileCount = 0;
                    for (int ii = 0; ii <= AudioList.mItems.Count - 1; ii++)
                    {
                        // The first instance's sort key decides the group. The integer before the
                        // first '.' is the vocabulary number; an even number goes to pass 1 (the
                        // "male_" files) and an odd one to pass 2. A key containing ".1A." or
                        // ".2A." counts as a word, any other key as a phrase.
                        var curAudioLstItem = AudioList.mItems[AudioList.mjSort[ii]];
                        string strSortKeyOfItem = curAudioLstItem.mInstances[0].msSortKey;
                        int iVocFromSortKeyOfItem = gV.DataInt(strSortKeyOfItem.Substring(0, strSortKeyOfItem.IndexOf('.')), 0);
                        int iWomanMan = iVocFromSortKeyOfItem % 2 == 0 ? 1 : 2;
                        int iWordPhrase = strSortKeyOfItem.Contains(".1A.") || strSortKeyOfItem.Contains(".2A.") ? 1 : 2;
                        if (!vOpt.mbSeparateMaleAndFemale || iWomanMan == iMaleFemale)
                        {
                            if (!vOpt.mbSeparateWrdAndPhr || iWordPhrase == iWrdsPhrs)
                            {
                                // A negative vocabulary number is reported through
                                // gM.UnexpectedCase, and the item is left out of every file.
                                if (iVocFromSortKeyOfItem < 0)
                                {
                                    gM.UnexpectedCase("");
                                    continue;
                                }

                                // -------- Neue Datei anlegen!
                                if (iWordPhrase == 1) // WOrt
                                {
                                    rVarianten += 1.0d / vOpt.miWrdsPerList;
                                    iNWrd1 += 1;
                                }
                                else
                                {
                                    rVarianten += 1.0d / vOpt.miPhrsPerList;
                                    iNPhr1 += 1;
                                }
                                // A new file starts for the first item of a pass, or once the
                                // fraction reaches 1.0 and the vocabulary number changes, so items
                                // with equal numbers stay in one file. With miWrdsPerList = 4 and
                                // distinct numbers, item 1 opens the file and resets to 0. Items
                                // 2–4 bring it to 0.75, and item 5 reaches 1.0 and opens file 2,
                                // so each file holds four words.
                                if (aAudioList == null || (rVarianten >= 1.0d && iVocFromSortKeyOfItem != iLastVok))
                                {
                                    // The previous file is saved before its reference is replaced.
                                    if (aAudioList != null)
                                        aAudioList.Save(this.mUI);
                                    string strNextOutFilePth = "";
                                    // Counts up until a name is free, so existing lists in the
                                    // main media folder are never overwritten; e.g. with 0001 and
                                    // 0002 present the next file is 0003.
                                    do
                                    {
                                        iOutFileCount += 1;
                                        string strFil = sOutFileBase + gV.DataStrDigits(iOutFileCount, 4, true) + gM.msSUFFIX_DT(gM.nVersion.V6);
                                        vdelShowStatus(gV.Tx(this.mUI.Res(6235, "Erstelle ~1{{Statusanzeige}}"), strFil), true);
                                        strNextOutFilePth = gIO.PthCombine(uAudioMain.DiryMain(this.mShowArgs.meLocation, this.mSession.mUser), strFil);
                                    } while (gIO.FileExists(strNextOutFilePth));

                                    rVarianten = 0;
                                    iLastVok = -1;
                                    // The new list is built from AudioList and the chosen path,
                                    // then filled with AddItem; the flag passed to AddItem is true
                                    // for phrases.
                                    aAudioList = new cAudioList(AudioList, strNextOutFilePth);
                                }

                                aAudioList.AddItem(curAudioLstItem, iWordPhrase == 2);
                                if (bIsOutFile)
                                    LastLine0001.AppendLine(curAudioLstItem.ToText(true, false));
                                iLastVok = iVocFromSortKeyOfItem;
                            }
                        }
                    }

                    // Saves and disposes the last open file of this pass and clears the reference,
                    // so the next pass starts with a new file.
                    if (aAudioList != null)
                    {
                        aAudioList.Save(this.mUI);
                        aAudioList.Dispose();
                    }
                    aAudioList = null;
                }// iWrdsPhrs
            }// iMaleFemale


            // The word and phrase totals count every item placed in every pass.
            vdelShowStatus(gV.Tx(this.mUI.Res(6236, "~1: ~2 Wörter{{keywords}} + ~3 Sätze gefunden"), vLanguage.Caption, gV.CultStr(iNWrd1, true), gV.CultStr(iNPhr1, true)), false);
            stMessage = gV.Tx(this.mUI.Res(6237, "~1 unvertonte Wörter{{keywords}} und ~2 unvertonte Sätze wurden gefunden und in neue Sprecherlisten gespeichert."), gV.CultStr(iNWrd1, true), gV.CultStr(iNPhr1, true));
            if (gV.StrHasContent(msg_allreadyReadF))
                stMessage += "\r\n\r\n" + this.mUI.Res(6238, "Einige Textteile wurden nicht verzeichnet, da sie früher bereits bearbeitet wurden:");
            this.mUI.MsgBoxWithProgramTitle(stMessage + msg_allreadyReadF + strWarn, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            return LastLine0001.ToString();
        }

        /// <summary>
        /// Resets the audio-list options only when the user answers Yes; No and Cancel both return
        /// false and leave the settings unchanged.
        /// </summary>
        public bool CmdPrefs()
        {
            if (gM.OS.MsgBox(this.mUI.Res(6240, "Möchten Sie alle Einstellungen in diesem Menü auf die Voreinstellungen zurücksetzen?"), this.mUI.Res(6241, "Voreinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes)
                return false;
            this.mSession.mWinOpt.mAudioList.SetPrefs();
            return true;
        }

        // ------------------ Klasse cShowArgs ------------------
        public class cShowArgs
        {
            internal cFile.nLocation meLocation { get; private set; }
            internal string msDatabaseDiry { get; private set; }
            internal cShowArgs(cFile.nLocation veLocation, string vsDatabaseDiry)
            {
                this.meLocation = veLocation;
                this.msDatabaseDiry = vsDatabaseDiry;
            }
        }
    } // uAudioList
} // Vok.Core.Tools.Audio
