using System;
using System.Collections.Generic;
using System.Text;

using gIO = Vok.Core.gIO;
using gM = Vok.Core.gM;
using gV = Vok.Core.gV;

using cOS = Vok.Core.cOS;
using cUI = Vok.Core.cUI;

using mVEntry = Vok.Core.VEntry;
using mVF = Vok.Core.VF;

using mWiki = Vok.Core.Online.Wiki;

using gL = Vok.Core.Lang;

using cProgressUI = Vok.Core.UI.cProgressUI;

namespace Vok.Core.Export.Voc
{
   public class cExportVF
   {
      public delegate void RefreshForm();

      internal delegate mWiki.cWikiDownload.nResult ShowWikiDownload(mWiki.uWikiDownload.cShowArgs vArgs);
      internal delegate void ShowWikiUpload(mWiki.uWikiUpload.cShowArgs vArgs);

      private const double mdREFRESH_TIME_s = 0.04;   // 25x pro Sek.

      internal bool mbCancel;

      private cSession mSession;
      private cUI mUI;

      private mVF.cAct mActSrc;
      private mVF.cVF mVFSrc;             // kommt aus mActSrc
      private mVF.cSelection mSelection;        // kommt aus mActSrc
      /// <summary>
      /// Indexed in parallel to the selection; true entries are skipped by category filtering and
      /// transfer.
      /// </summary>
      private bool[] mbSelEntryIsTwin;    // wird mit der Größe von mSelection.Count initialisiert
      private cExportVFOpt mOpt;
      private string msNewFile;
      private string[] msExistingDestFile;

      private gM.ShowStatus mdelShowStatus;
      private cProgressUI mProgress;

      private List<cExportVFCat> mCats = new List<cExportVFCat>();

      /// <summary>
      /// Maps source language 1 and 2 to the destination slot; index 0 is unused.
      /// </summary>
      private int[] miDestLangInd = new int[3];
      private gL.cLanguage[] mSrcVocLang = new gL.cLanguage[3];   // ab Index 1
      private gL.cLanguage[] mDestVocLang = new gL.cLanguage[3];  // ab Index 1

      private DateTime mtLastRefresh;


      public cExportVF(cSession vSession, mVF.cAct vActSrc, mVF.cSelection vSelection, cExportVFOpt vOpt, string vsNewFile, string[] vsExistingDestFile)
      {
         mSession = vSession;
         mUI = vSession.mUI;
         mActSrc = vActSrc;
         mVFSrc = vActSrc.mVF;
         mSelection = vSelection;
         mbSelEntryIsTwin = new bool[mSelection.Count];
         mOpt = vOpt;
         msNewFile = vsNewFile;
         msExistingDestFile = vsExistingDestFile;
         mtLastRefresh = DateTime.Now;
      }


      public void Dispose()
      {
         mSession = null;
         mUI = null;
         mActSrc = null;
         mVFSrc = null;
         mSelection = null;
         mbSelEntryIsTwin = null;
         mOpt = null;
         mdelShowStatus = null;
         mProgress = null;
      }


      internal string Start(RefreshForm vdelRefreshForm, ShowWikiDownload vdelShowWikiDownload, ShowWikiUpload vdelShowWikiUpload, gM.ShowStatus vdelShowStatus, cProgressUI vProgress)
      {
         mdelShowStatus = vdelShowStatus;
         mProgress = vProgress;

         cTwinCount sbTwin = new cTwinCount(0, 0);

         this.mtLastRefresh = DateTime.Now;

         string sFileOnly = "";

         int iExportVocCount = 0;   // kann auch vom Anwender abgebrochen werden

         try
         {
            this.mbCancel = false;

            mSrcVocLang[1] = mVFSrc.Lang(1);
            mSrcVocLang[2] = mVFSrc.Lang(2);
            this.mCats.Clear();
            if (mOpt.mhCat != cExportVFOpt.nhCat.NoCat)
            {
               foreach (mVF.cCat catSrc in mVFSrc.Cats)
               {
                  this.mCats.Add(new cExportVFCat(catSrc));
               }
            }

            this.mdelShowStatus(this.mUI.Res(4484, "Ausgewählte V+einträge sortieren"), true);

            // ================================================================
            // Export in neue Datei
            sFileOnly = "";
            if (mOpt.mbNewFile)
            {
               string sDiryLocation = mActSrc.msFolder;   // Quellordner tatsächlich mit dem Zielordner identisch (>cActs.cAct<)
               cFile.nLocation eLoc = mOpt.mbPrivate ? cFile.nLocation.Personal : cFile.nLocation.Common;
               string sDiry = gIO.DiryCombine(gM.mInstallInfo.Diry(eLoc, cFile.nFolder.Voc, mSession.mUser), sDiryLocation);
               sFileOnly = gM.WithSuffixVTCur(msNewFile);
               string sFile = gIO.PthCombine(sDiry, sFileOnly);

               if (gIO.FileExists(sFile))
               {
                  this.mUI.MsgBoxWithProgramTitle(gV.Tx(this.mUI.Res(4485, "Die Datei ~1 existiert bereits!"), sFile), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
               }
               else
               {
                  mdelShowStatus("'" + gM.NoSuffixVTCur(sFileOnly) + "': " + this.mUI.Res(4486, "1. V+datei erstellen"), true);

                  mVF.cAct ActDest = new mVF.cAct(mSession.mUser, eLoc, sFile, new gL.cLanguage(sDiryLocation, gM.mLangInfos, mUI), mVFSrc.TargetGroup, sFileOnly, mSrcVocLang[1], mSrcVocLang[2], mVFSrc.AllowsDictation, mUI, "", true);
                  if (ActDest.meVFOpenError != gM.nVFOpenError.None)
                  {
                     this.mbCancel = true;
                     // Sets mbCancel, so Finish reports the export as aborted.
                     return this.Finish(mVFSrc, sFileOnly, iExportVocCount, sbTwin);
                  }
                  mVF.cVF VFDest = ActDest.mVF;
                  // StysCommon
                  VFDest.StysCommon.CopyFrom(mVFSrc.StysCommon, mUI);
                  // weitere Eigenschaften (xVocFile.MetaData.DisplayVFDialog() kopieren)
                  VFDest.mbForDemo = false;
                  for (short liLang = 0; liLang <= 2; liLang++)
                  {
                     VFDest.miDefStyWrd[liLang] = (Int16)mVFSrc.miDefStyWrd[liLang];
                     VFDest.miDefStyPhr[liLang] = (Int16)mVFSrc.miDefStyPhr[liLang];
                     VFDest.miDefStyAddInf[liLang] = (Int16)mVFSrc.miDefStyAddInf[liLang];
                     VFDest.mhMainCS[liLang] = mVFSrc.mhMainCS[liLang];
                  }
                  VFDest.meDirection = mVFSrc.meDirection;
                  VFDest.miFileVersion = mVFSrc.miFileVersion;
                  VFDest.meCurTrainType = mVFSrc.meCurTrainType;
                  for (int liLang = 1; liLang <= 2; liLang++)
                  {
                     VFDest.SetLang(liLang, mSrcVocLang[liLang]);
                     for (int liMT = 0; liMT < 5; liMT++)
                     {
                        VFDest.SetUseMediaColls((gM.nMT)liMT, liLang, mVFSrc.GetUseMediaColls((gM.nMT)liMT, liLang));
                     }
                     VFDest.meHapiLangs[liLang] = mVFSrc.meHapiLangs[liLang];
                     VFDest.msSpecialChar[liLang] = mVFSrc.msSpecialChar[liLang];
                     VFDest.mbImeSupport[liLang] = mVFSrc.mbImeSupport[liLang];
                     VFDest.mbAlignMirror[liLang] = mVFSrc.mbAlignMirror[liLang];
                     VFDest.AutoTexts(liLang).CopyFrom(mVFSrc.AutoTexts(liLang));
                     miDestLangInd[liLang] = liLang;
                     mDestVocLang[liLang] = mSrcVocLang[liLang];
                  }
                  VFDest.msAuthor = mVFSrc.msAuthor;
                  VFDest.msCopyright = mVFSrc.msCopyright;
                  VFDest.mbEnterAuthor = mVFSrc.mbEnterAuthor;
                  VFDest.msContents = mVFSrc.msContents;
                  VFDest.msComment = mVFSrc.msComment;
                  VFDest.Abbrevs = new mVF.cAbbrevs(mVFSrc.Abbrevs);
                  VFDest.mbEditMessageVisible = mVFSrc.mbEditMessageVisible;
                  VFDest.msEditMessage = mVFSrc.msEditMessage;
                  VFDest.msTrainTypes = mVFSrc.msTrainTypes;
                  VFDest.msTrainTypeVariants = mVFSrc.msTrainTypeVariants;
                  VFDest.msTrainCont = mVFSrc.msTrainCont;
                  for (int liLang = 1; liLang <= 2; liLang++)
                  {
                     VFDest.mMediaSources[liLang].CopyFrom(mVFSrc.mMediaSources[liLang], false);
                  }
                  VFDest.mbOverridePosQA = mVFSrc.mbOverridePosQA;
                  VFDest.mhPosQAOverride = mVFSrc.mhPosQAOverride;
                  VFDest.mbOverrideStyleQA = mVFSrc.mbOverrideStyleQA;
                  VFDest.mhStyleQAOverride = mVFSrc.mhStyleQAOverride;
                  VFDest.mbOverrideExp = mVFSrc.mbOverrideExp;
                  VFDest.mfExpMinOverride = mVFSrc.mfExpMinOverride;
                  VFDest.mfExpMaxOverride = mVFSrc.mfExpMaxOverride;
                  VFDest.mbExpandDeskSize = mVFSrc.mbExpandDeskSize;
                  VFDest.mhDeskSizeXMinExpand = mVFSrc.mhDeskSizeXMinExpand;
                  VFDest.mhDeskSizeYMinExpand = mVFSrc.mhDeskSizeYMinExpand;
                  VFDest.mUnitOptOnce.CopyFrom(mVFSrc.mUnitOptOnce, mUI);
                  for (int liA = 0; liA < 10; liA++)
                  {
                     for (short liLang = 0; liLang <= 1; liLang++)
                     {
                        VFDest.mUnitOptEach[liA, liLang].CopyFrom(mVFSrc.mUnitOptEach[liA, liLang], mUI);
                     }
                  }
                  VFDest.meFilterSort = mVFSrc.meFilterSort;

                  // Clears twin flags left from any earlier run so every selected entry is
                  // exported into the new file.
                  if (mSelection.Count > 0)
                  {
                     for (int liSel = 0; liSel < mSelection.Count; liSel++)
                     {
                        this.mbSelEntryIsTwin[liSel] = false;
                     }
                  }

                  this.MayDoEvents();

                  if (!(this.mbCancel))
                  {
                     this.CreateNewTables(ActDest, false);

                     this.MayDoEvents();

                     if (!(this.mbCancel))
                     {
                        this.TransferData(ActDest);

                        if (!(this.mbCancel))
                        {
                           iExportVocCount++;

                           VFDest.Save(eLoc, sFile, mSession.mUser, mUI, false, false);
                        }
                     }
                  }
                  VFDest.Dispose();
                  VFDest = null;
               }
            }
            // ================================================================

            // ================================================================
            // vorhandene Datei:
            if (mOpt.mbVFile)
            {
               if (msExistingDestFile != null && msExistingDestFile.Length > 0)
               {
                  foreach (string sFileDest in msExistingDestFile)
                  {
                     this.MayDoEvents();
                     if (this.mbCancel)
                     {
                        break;
                     }

                     if (!(string.IsNullOrEmpty(sFileDest)))
                     {
                        sFileOnly = gM.WithSuffixVTCur(sFileDest);

                        cFile.cLocationAndFile LocAndFile = cFile.LocationOfPrefix(sFileOnly);
                        sFileOnly = LocAndFile.msFileBase;
                        cFile.nLocation eLoc = LocAndFile.meLocation;
                        // Names without a known location prefix are looked up in the common
                        // location.
                        if (eLoc == cFile.nLocation.NotFound)
                        {
                           eLoc = cFile.nLocation.Common;
                        }
                        string sDiryLocation = gIO.DiryCombine(gM.mInstallInfo.Diry(eLoc, cFile.nFolder.Voc, mSession.mUser), mActSrc.msFolder);
                        sDiryLocation = gIO.WithDirSep(sDiryLocation);
                        string sFile = gIO.PthCombine(sDiryLocation, sFileOnly);

                        mdelShowStatus("'" + gM.NoSuffixVTCur(sFileOnly) + "': " + this.mUI.Res(4487, "1. V+datei öffnen"), true);

                        mVF.cAct ActDest = new mVF.cAct(mSession, mSession.mUser, eLoc, sDiryLocation, gIO.FolderOfDiry(sDiryLocation), sFileOnly, true);
                        switch (ActDest.meVFOpenError)
                        {
                           case gM.nVFOpenError.None:
                              break;
                           case gM.nVFOpenError.NoEngine:
                              ActDest.Dispose();
                              ActDest = null;
                              // A missing engine stops the whole export; read, write and other
                              // errors only skip this file and continue with the next.
                              mbCancel = true;
                              return Finish(mVFSrc, sFileOnly, iExportVocCount, sbTwin);
                           case gM.nVFOpenError.Other:
                           case gM.nVFOpenError.NoWrite:
                           case gM.nVFOpenError.NoRead:
                              ActDest.Dispose();
                              ActDest = null;
                              continue;
                        }
                        // Demo files are reported and left unchanged.
                        if (ActDest.mVF.mbForDemo)
                        {
                           string sMsg = gV.Tx(this.mUI.Res(4488, "Die V+datei ~1 ist eine Demodatei und kann nicht erweitert werden!"), gIO.PthCombine(sDiryLocation, sFileOnly));
                           gM.OS.MsgBox(sMsg, this.mUI.Res(4489, "Fehler{{error}}"), cOS.MessageBoxIcon.Warning);
                        }
                        else
                        {
                           if (ActDest.mVF.IsWikiFile && mSession.mShow.WikiDownload)
                           {
                              mWiki.cWikiDownload.nResult eResult = vdelShowWikiDownload(new mWiki.uWikiDownload.cShowArgs(ActDest, false, true, true));
                              if (eResult == mWiki.cWikiDownload.nResult.FileRefreshed)
                              {
                                 ActDest.Reload(mSession, true, true);
                              }
                              vdelRefreshForm();
                           }

                           this.miDestLangInd[1] = 1;
                           this.miDestLangInd[2] = 2;
                           this.mDestVocLang[1] = ActDest.mVF.Lang(1);
                           this.mDestVocLang[2] = ActDest.mVF.Lang(2);
                           // When the destination's languages are the source's in swapped order,
                           // the index map is swapped too, so source language 1 is written into
                           // destination slot 2 and vice versa. Example: source (German, English)
                           // into destination (English, German) gives miDestLangInd = {_, 2, 1}.
                           // Captions that match in neither order keep the direct mapping and
                           // TreatVProperty reports the mismatch.
                           if (this.mDestVocLang[1].Caption == this.mSrcVocLang[2].Caption && this.mDestVocLang[2].Caption == this.mSrcVocLang[1].Caption)
                           {
                              miDestLangInd[1] = 2;
                              miDestLangInd[2] = 1;
                              this.mDestVocLang[1] = ActDest.mVF.Lang(2);
                              this.mDestVocLang[2] = ActDest.mVF.Lang(1);
                           }

                           this.TreatVProperty(ActDest);
                           this.TreatStyle(ActDest);

                           this.MayDoEvents();

                           if (!(this.mbCancel))
                           {
                              // Twins are only searched in existing files; a new file is empty, so
                              // its twin flags are just reset.
                              sbTwin = FindTwins(ActDest);

                              this.MayDoEvents();

                              if (!(this.mbCancel))
                              {
                                 this.CreateNewTables(ActDest, true);

                                 this.MayDoEvents();

                                 if (!(this.mbCancel))
                                 {
                                    this.TransferData(ActDest);

                                    if (!(this.mbCancel))
                                    {
                                       iExportVocCount++;

                                       ActDest.mVF.Save(eLoc, sFile, mSession.mUser, mUI, false, false);

                                       if (ActDest.mVF.IsWikiFile)
                                       {
                                          if (mSession.mShow.WikiUpload(ActDest))
                                          {
                                             bool bRefSuccess = mWiki.cWikiRefs.Download(mSession, true);
                                             if (bRefSuccess)
                                             {
                                                vdelShowWikiUpload(new mWiki.uWikiUpload.cShowArgs(ActDest, false));
                                                vdelRefreshForm();
                                             }
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                        }
                        ActDest.Dispose();
                        ActDest = null;
                     }
                  }
               }
            }
            // ================================================================
            return Finish(mVFSrc, sFileOnly, iExportVocCount, sbTwin);
         }
         catch (Exception exc)
         {
            gM.ErrorMsgDev(exc);
         }
         return Finish(mVFSrc, sFileOnly, iExportVocCount, sbTwin);
      }


      private string Finish(mVF.cVF vVFSrc, string vsDestFile, int viExportedCount, cTwinCount vTwinCount)
      {
         gM.OS.CursorSetDefault();

         mSession.DirChanged(true);

         // A cancel takes precedence over any count, even when files were already saved.
         if (this.mbCancel)
         {
            return this.mUI.Res(4490, "Vorgang abgebrochen.");
         }
         // Zero exports returns an empty message, one export gives detail with twin counts, more
         // than one reports only the file count, so twin counts from earlier files are not shown.
         switch (viExportedCount)
         {
            case 0:
               return "";
            case 1:
               // In the single-file case, if every selected entry was a twin, only that is
               // reported instead of the export summary.
               if (mSelection.Count > 0 && vTwinCount.miSourceTwinCount + vTwinCount.miDestTwinCount == mSelection.Count)
               {
                  return gV.Tx(this.mUI.Res(8180, "Alle ausgewählten ~1 V+einträge waren in der Datei ~2 bereits vorhanden."), gV.CultStr(mSelection.Count, true), vsDestFile);
               }

               StringBuilder SB = new StringBuilder();
               SB.AppendLine(gV.Tx(this.mUI.Res(8183, "Die ausgewählten ~1 V+einträge wurden in die Datei ~2 exportiert."), gV.CultStr(mSelection.Count, true), vsDestFile));
               if (vTwinCount.miDestTwinCount == 1)
               {
                  SB.AppendLine(this.mUI.Res(8181, "1 V+eintrag wurde nicht exportiert, da er in der Zieldatei bereits vorhanden ist."));
               }
               else if (vTwinCount.miDestTwinCount > 1)
               {
                  SB.AppendLine(gV.Tx(this.mUI.Res(8182, "~1 V+einträge wurden nicht exportiert, da sie in der Zieldatei bereits vorhanden sind."), gV.CultStr(vTwinCount.miDestTwinCount, true)));
               }
               if (vTwinCount.miSourceTwinCount == 1)
               {
                  SB.AppendLine(this.mUI.Res(9789, "1 V+eintrag wurde nicht exportiert, da er in der Quelldatei mehrfach vorhanden ist."));
               }
               else if (vTwinCount.miSourceTwinCount > 1)
               {
                  SB.AppendLine(gV.Tx(this.mUI.Res(9790, "~1 V+einträge wurden nicht exportiert, da sie in der Quelldatei mehrfach vorhanden sind."), gV.CultStr(vTwinCount.miSourceTwinCount, true)));
               }
               return SB.ToString();
            default:
               return gV.Tx(this.mUI.Res(8184, "Die ausgewählten ~1 V+einträge wurden in ~2 V+dateien exportiert."), gV.CultStr(mSelection.Count, true), gV.CultStr(viExportedCount));
         }
      }


      private cTwinCount FindTwins(mVF.cAct vActDest)
      {
         int iSourceTwinCount = 0;   // doppelte Quellen
         int iDestTwinCount = 0;   // bereits in der Zieldatei vorhandenes

         mVF.cVF VFDest = vActDest.mVF;

         // Alle mbSelEntryIsTwin auf False setzen
         for (int liSelEntry = 0; liSelEntry < mSelection.Count; liSelEntry += 1)
         {
            this.mbSelEntryIsTwin[liSelEntry] = false;
         }

         if (mSelection.IsEmpty || VFDest.VocCount <= 0)
         {
            return new cTwinCount(0, 0);
         }

         if (!(this.mOpt.mbNoDoubleVoc))
         {
            return new cTwinCount(0, 0);
         }

         // mbSelEntryIsTwin bestimmen
         mdelShowStatus("'" + gM.NoSuffixVTCur(vActDest.FileWithoutSuffix(true)) + "': " + this.mUI.Res(4493, "2. Doppelte V+einträge ermitteln"), true);

         // Tabellen erstellen
         Dictionary<Int64, int> TableDest = new Dictionary<long, int>(VFDest.VocCount);
         foreach (mVF.cVoc VocDest in VFDest.Vocs)
         {
            Int64 iHashDest = this.HashOfVoc(VFDest, VocDest, false);
            // Only the first destination entry per hash is kept; later entries with the same hash
            // are never compared, so a twin sitting behind a hash collision goes undetected.
            if (!(TableDest.ContainsKey(iHashDest)))
            {
               TableDest.Add(iHashDest, VocDest.ID);
            }
         }
         Dictionary<Int64, int> TableSource = new Dictionary<long, int>(mSelection.Count);

         this.mProgress.Value = 0;
         for (int liSelEntry = 0; liSelEntry < mSelection.Count; liSelEntry++)
         {
            this.mProgress.Value = Convert.ToSingle(liSelEntry + 1) / mSelection.Count * 100;

            this.MayDoEvents();

            mVF.cVoc vocSrc = mVFSrc.VocOfID(mSelection.mItems[liSelEntry].miVocID);
            if (vocSrc != null)
            {
               Int64 iHashSource = this.HashOfVoc(mVFSrc, vocSrc, true);

               // nach Vokabeln suchen, die schon in der Destination-Datei vorhanden sind (die SourceDatei wird außen vor gelassen) (An SourceDatei kann man sich einfacher messen)
               if (TableDest.ContainsKey(iHashSource))
               {
                  int iTwinVocID = TableDest[iHashSource];
                  mVF.cVoc vocSrcTwin = VFDest.VocOfID(iTwinVocID);
                  if (vocSrcTwin != null)
                  {
                     // A selected entry counts as a destination twin only when both sides match
                     // exactly in the destination's language order; equal hashes alone are not
                     // enough.
                     if (vocSrc.VEntry1 == vocSrcTwin.VEntry(this.miDestLangInd[1]) && vocSrc.VEntry2 == vocSrcTwin.VEntry(this.miDestLangInd[2]))
                     {
                        mbSelEntryIsTwin[liSelEntry] = true;
                        iDestTwinCount++;
                     }
                  }
               }

               // nach Vokabeln suchen, die innerhalb der Selection doppelt sind
               if (liSelEntry > 0)
               {
                  // An entry already counted as a destination twin is not counted again as a
                  // source twin, so each selected entry adds at most one to the combined twin
                  // count that Finish compares with the selection size.
                  if (!(this.mbSelEntryIsTwin[liSelEntry]))   // wenn diese V.Zeile schon in VF2 enthalten ist, überspringen
                  {
                     if (TableSource.ContainsKey(iHashSource))
                     {
                        int iTwinVocID = TableSource[iHashSource];
                        mVF.cVoc vocSrcTwin = mVFSrc.VocOfID(iTwinVocID);
                        if (vocSrcTwin != null)
                        {
                           if (vocSrc.VEntry1 == vocSrcTwin.VEntry1 && vocSrc.VEntry2 == vocSrcTwin.VEntry2)
                           {
                              mbSelEntryIsTwin[liSelEntry] = true;
                              iSourceTwinCount++;
                           }
                        }
                     }
                  }
               }
               // Only the first occurrence of each hash is recorded, so later duplicates are
               // compared against the earliest selected entry and that earliest one is still
               // exported.
               if (!(TableSource.ContainsKey(iHashSource)))
               {
                  TableSource.Add(iHashSource, vocSrc.ID);
               }

               if (mbCancel)
               {
                  break;
               }
            }
         }

         return new cTwinCount(iSourceTwinCount, iDestTwinCount);
      }


      private void TransferData(mVF.cAct vActDest)
      {
         mVF.cVF VFDest = vActDest.mVF;

         // The source file is loaded again before transfer, and a failed load cancels the whole
         // export rather than writing a partial file.
         if ((int)this.mVFSrc.Load(this.mActSrc.Pth, false, false, this.mSession.mUser, this.mUI) != (int)gM.nVFOpenError.None)
         {
            this.mbCancel = true;
            return;
         }

         // Categories must be prepared before entries are transferred, because entry references
         // are rewritten through the msNewRef values set here.
         this.TransferCat(VFDest, vActDest.FileWithoutSuffix(false));
         if (this.mbCancel)
         {
            return;
         }

         // FilterSorts
         if (mOpt.mbExportFilterSorts)
         {
            vActDest.LoadFilterSorts(mUI);
         }

         // TutResults
         if (this.mOpt.mbExportTutResults)
         {
            vActDest.LoadTutResults(mUI);
         }

         this.MayDoEvents();
         if (this.mbCancel)
         {
            return;
         }

         mdelShowStatus("'" + vActDest.FileWithoutSuffix(true) + "': " + this.mUI.Res(4498, "8. V+einträge übertragen"), true);

         if (!(mSelection.IsEmpty))
         {
            this.mProgress.Value = 0;
            for (int liSelEntry = 0; liSelEntry < mSelection.Count; liSelEntry += 1)
            {
               mVF.cVoc vocSrc = null;

               if (!(mbSelEntryIsTwin[liSelEntry]))
               {
                  vocSrc = mVFSrc.VocOfID(mSelection.mItems[liSelEntry].miVocID);
               }
               if (vocSrc != null)
               {
                  if (mOpt.mbSplitSentences)
                  {
                     int i = 1;
                     while (this.TransferVocRecordset(vActDest, vocSrc, i))
                     {
                        i += 1;
                     }
                  }
                  else
                  {
                     this.TransferVocRecordset(vActDest, vocSrc);
                  }
               }
               this.mProgress.Value = Convert.ToSingle((liSelEntry + 1)) / mSelection.Count * 100;

               this.MayDoEvents();

               if (this.mbCancel)
               {
                  break;
               }
            }
         }

         if (this.mbCancel)
         {
            return;
         }

         // FilterSorts, TutResults
         if (mOpt.mbExportFilterSorts || mOpt.mbExportTutResults)
         {
            vActDest.SaveVFOpt(mUI, false);
         }
      }


      private void TransferCat(mVF.cVF vVFDest, string vsDestFileWithoutSuffix)
      {
         mdelShowStatus("'" + vsDestFileWithoutSuffix + "': " + this.mUI.Res(4494, "4. Zusatzkategorien einlesen"), true);

         this.MayDoEvents();
         if (this.mbCancel)
         {
            return;
         }

         if (mCats.Count == 0)
         {
            return;
         }

         // cCatEntry-Liste der SourceCat erstellen
         mProgress.Value = 0;
         for (int liCat = 0; liCat < mCats.Count; liCat += 1)
         {
            cExportVFCat Cat = mCats[liCat];
            if (Cat.mbMatch)
            {
               Cat.mCatSrcEntries = new List<cExportVFCatEntry>(Cat.mCatSrc.ItemCount);
               foreach (mVF.cCatItem ItemOf in Cat.mCatSrc.Items)
               {
                  // Outside FilterCat mode every item is transferred; in FilterCat mode items
                  // start excluded and are turned on in the next step only when a selected,
                  // non-twin entry refers to them.
                  bool bTransfer = this.mOpt.mhCat != cExportVFOpt.nhCat.FilterCat;   // alles oder gar nichts oder bloß bis eine bestimmte sichtbare Zeile
                  cExportVFCatEntry Entry = new cExportVFCatEntry(ItemOf, bTransfer, Cat.mbCatSrcHasOnlySingleAndUniqueScopes);
                  Cat.mCatSrcEntries.Add(Entry);
               }
               this.mProgress.Value = Convert.ToSingle(liCat + 1) / mCats.Count * 100;
            }
         }

         this.MayDoEvents();
         if (this.mbCancel)
         {
            return;
         }

         if (this.mOpt.mhCat == cExportVFOpt.nhCat.FilterCat)
         {
            mdelShowStatus("'" + vsDestFileWithoutSuffix + "': " + this.mUI.Res(4495, "5. Zusatzkategorien filtern"), true);

            mProgress.Value = 0;
            for (int liVocSrc = 0; liVocSrc < mSelection.Count; liVocSrc++)
            {
               if (!mbSelEntryIsTwin[liVocSrc])
               {
                  mVF.cVoc VocSrc = mVFSrc.VocOfID(mSelection.mItems[liVocSrc].miVocID);
                  if (VocSrc != null)
                  {
                     foreach (cExportVFCat Cat in this.mCats)
                     {
                        if (Cat.mbMatch)
                        {
                           int iItemsRefBitsNotFoundOf = 0;

                           // Kategorieninhalt der Source-Cat in die Destination-Cat übertragen
                           int[] iItemSrcs = mVFSrc.Cat(Cat.msName).GetItemIndicesOf(VocSrc.RefObj(Cat.msName), false, out iItemsRefBitsNotFoundOf);
                           if (iItemSrcs != null)
                           {
                              foreach (int iItemSrc in iItemSrcs)
                              {
                                 // Indices outside the entry list are ignored, since a reference
                                 // can point to an item no longer in the list.
                                 if (iItemSrc >= 0 && iItemSrc < Cat.mCatSrcEntries.Count)
                                 {
                                    Cat.mCatSrcEntries[iItemSrc].mbTransfer = true;
                                 }
                              }
                           }
                        }
                     }

                     this.mProgress.Value = Convert.ToSingle(liVocSrc + 1) / mSelection.Count * 100;
                  }
               }
            }
         }

         this.MayDoEvents();
         if (this.mbCancel)
         {
            return;
         }

         if (this.mOpt.mbNoDoubleCat)
         {
            mdelShowStatus("'" + vsDestFileWithoutSuffix + "': " + this.mUI.Res(4496, "6. Zusatzkategorien abgleichen"), true);

            mProgress.Value = 0;
            for (int liCat = 0; liCat < mCats.Count; liCat += 1)
            {
               cExportVFCat Cat = mCats[liCat];
               if (Cat.mbMatch)
               {
                  if (Cat.mCatSrcEntries.Count > 0)
                  {
                     string sCatName = Cat.msName;
                     Cat.mCatDest = vVFDest.Cat(sCatName);
                     Cat.mbCatDestHasOnlySingleAndUniqueScopes = Cat.mCatDest.HasOnlySingleAndUniqueScopes;
                     foreach (mVF.cCatItem ItemOfDest in Cat.mCatDest.Items)
                     {
                        cExportVFCatEntry entryDest = new cExportVFCatEntry(ItemOfDest, false, Cat.mbCatDestHasOnlySingleAndUniqueScopes);
                        foreach (cExportVFCatEntry entrySrc in Cat.mCatSrcEntries)
                        {
                           // Each destination item is matched to at most one source entry, the
                           // first unmatched one with equal content; an entry with msNewRef
                           // already set is not transferred again.
                           if (entrySrc.msNewRef == null && entrySrc.ContMatches(entryDest))
                           {
                              // The destination item's suggested reference is only reused when
                              // both categories have single, unique scopes; otherwise the marker
                              // tells TransferVocRecordset to keep the entry's original reference
                              // text.
                              entrySrc.msNewRef = Cat.mbCatSrcHasOnlySingleAndUniqueScopes && Cat.mbCatDestHasOnlySingleAndUniqueScopes ? ItemOfDest.SuggestedRef : "## SAME_AS_SRC_REF ##";
                              break;
                           }
                        }
                     }
                     this.mProgress.Value = Convert.ToSingle(liCat + 1) / mCats.Count * 100;
                  }
               }
            }
         }

         this.MayDoEvents();
         if (this.mbCancel)
         {
            return;
         }

         mdelShowStatus("'" + vsDestFileWithoutSuffix + "': " + this.mUI.Res(4497, "7. Zusatzkategorien übertragen"), true);

         mProgress.Value = 0;

         // Total used only for the progress bar; the zero check guards the division when all
         // categories are empty.
         int iCatEntryCount = 0;
         foreach (cExportVFCat Cat in this.mCats)
         {
            iCatEntryCount += Cat.mCatSrcEntries.Count;
         }

         int iCatEntryProgress = 0;

         // Kategorien etc. übertragen
         foreach (cExportVFCat Cat in this.mCats)
         {
            if (Cat.mbMatch)
            {
               if (Cat.mCatSrcEntries.Count != 0)
               {
                  string sCatName = Cat.msName;

                  // mCatDest is only assigned in the comparison step run under mbNoDoubleCat.
                  mVF.cCat CatDest = Cat.mCatDest;

                  foreach (cExportVFCatEntry Entry in Cat.mCatSrcEntries)
                  {
                     iCatEntryProgress++;
                     if (iCatEntryCount > 0)
                        mProgress.Value = Convert.ToSingle(iCatEntryProgress) / iCatEntryCount * 100;

                     if (Entry.mbTransfer)
                     {
                        if (Entry.msNewRef == null)
                        {
                           string sNewName = Entry.msName;
                           if (String.IsNullOrEmpty(sNewName))
                           {
                              sNewName = this.mUI.Res(9647, "(unbenannt)");
                           }
                           string sNewScope = Entry.msScope;
                           // A colliding scope is replaced by a free one only when both categories
                           // use single, unique scopes, and that new scope becomes the reference
                           // entries are rewritten to. In every other case references stay as they
                           // were in the source.
                           if (Cat.mbCatSrcHasOnlySingleAndUniqueScopes && Cat.mbCatDestHasOnlySingleAndUniqueScopes && CatDest.ContainsKey(sNewScope))
                           {
                              sNewScope = CatDest.GetFreeScope();
                              Entry.msNewRef = sNewScope;
                           }
                           else
                           {
                              Entry.msNewRef = "## SAME_AS_SRC_REF ##";
                           }
                           // Only entries still without msNewRef are added here, so entries
                           // matched during the comparison step are not duplicated in the
                           // destination category.
                           CatDest.Add(sNewName, sNewScope, "");
                        }
                     }
                  }
               }
            }
         }
      }


      private bool TransferVocRecordset(mVF.cAct vActDest, mVF.cVoc vVocSrc, int viISent = -1)
      {
         bool bLinNumOver = false;

         mVF.cVF VFDest = vActDest.mVF;

         mVF.cVoc vocDest = VFDest.NewVoc();

         string[] asVEntryDest = new string[3];
         // viISent of 0 or less means the entry is copied as a whole, mapped into the
         // destination's language order.
         if (viISent <= 0)
         {
            asVEntryDest[this.miDestLangInd[1]] = vVocSrc.VEntry1;
            asVEntryDest[this.miDestLangInd[2]] = vVocSrc.VEntry2;
         }
         else
         {
            for (int liLang = 1; liLang <= 2; liLang++)
            {
               mVEntry.cVEntry VEntrySrc = new mVEntry.cVEntry(liLang, vVocSrc.VEntry(liLang));
               if (VEntrySrc.HasPhr)
               {
                  // The return value tells the caller another sentence number exists beyond
                  // viISent, so TransferData calls again with viISent+1. Example: a phrase with
                  // sentences 1 to 3 is exported as three entries, the calls with 1 and 2
                  // returning true and the call with 3 returning false.
                  if (VEntrySrc.LastVLinOfPhr().Num > viISent)
                  {
                     bLinNumOver = true;
                  }
                  // alle LinIndize löschen, die größer als 0 und ungleich viISent sind
                  for (int liLin = (VEntrySrc.LinCount - 1); liLin >= VEntrySrc.miWrdCount; --liLin)
                  {
                     int iNum = VEntrySrc.mVLins[liLin].Num;
                     if (iNum != 0 && iNum != viISent)
                     {
                        VEntrySrc.DeleteVLin(liLin);
                     }
                  }
               }
               asVEntryDest[this.miDestLangInd[liLang]] = VEntrySrc.ToStringV(false);
            }
         }

         // An entry with content on only one side still gets that side set; with neither side
         // filled the new entry is still added empty.
         if (gV.StrHasContent(asVEntryDest[1]) && gV.StrHasContent(asVEntryDest[2]))
         {
            vocDest.SetVEntries(asVEntryDest[1], asVEntryDest[2]);
         }
         else if (gV.StrHasContent(asVEntryDest[1]))
         {
            vocDest.SetVEntry(1, asVEntryDest[1]);
         }
         else if (gV.StrHasContent(asVEntryDest[2]))
         {
            vocDest.SetVEntry(2, asVEntryDest[2]);
         }

         // Time stamps are only carried over when the source has a real value, so an unset source
         // keeps whatever the new entry already has.
         if (vVocSrc.mtCreated > gV.DtmMinValue)
            vocDest.mtCreated = vVocSrc.mtCreated;
         if (vVocSrc.mtChanged > gV.DtmMinValue)
            vocDest.mtChanged = vVocSrc.mtChanged;

         foreach (cExportVFCat Cat in mCats)
         {
            if (Cat.mbMatch)
            {
               string sCatName = Cat.msName;

               List<mVF.cCatRefBit> RefBits = vVocSrc.RefObj(sCatName).RefBits;

               mVF.cCatRef refNew = new mVF.cCatRef();
               if (RefBits != null)
               {
                  foreach (mVF.cCatRefBit RefBit in RefBits)
                  {
                     // A reference bit that resolves to no source category item is copied
                     // unchanged; bits that resolve to items are rewritten through the mapping
                     // built by TransferCat, several items can add several bits, and
                     // AddRefBitIfNew drops repeats.
                     List<mVF.cCatItem> items = Cat.mCatSrc.GetItemsOf(RefBit, false);
                     if (items.Count == 0)
                     {
                        refNew.AddRefBitIfNew(RefBit.msRef);
                     }
                     else
                     {
                        foreach (mVF.cCatItem item in items)
                        {
                           // Relies on TransferCat having filled mCatSrcEntries for this category
                           // in the same order as its items, so IndexInCat addresses the matching
                           // entry.
                           string sNewRef = Cat.mCatSrcEntries[item.IndexInCat].msNewRef;
                           if (sNewRef == "## SAME_AS_SRC_REF ##")
                           {
                              sNewRef = RefBit.msRef;
                           }
                           refNew.AddRefBitIfNew(sNewRef);
                        }
                     }
                  }
               }

               vocDest.SetRef(sCatName, refNew.RefTextInternal);
            }
         }

         if (mOpt.mbExportFilterSorts || mOpt.mbExportTutResults)
         {
            int iVIDSrc = vVocSrc.ID;
            int iVIDDest = vocDest.ID;

            if (mOpt.mbExportFilterSorts)
            {
               mVF.cFilterSort FilterSortSrc = this.mActSrc.mFilterSorts.ItemOfVocID(iVIDSrc, false);
               if (FilterSortSrc == null)
               {
                  // With no filter/sort data for the source entry, any data already stored under
                  // the destination ID is cleared rather than left behind from another entry.
                  mVF.cFilterSort FilterSortDest = vActDest.mFilterSorts.ItemOfVocID(iVIDDest, false);
                  if (FilterSortDest != null)
                  {
                     FilterSortDest.Clear();
                  }
               }
               else
               {
                  mVF.cFilterSort FilterSortDest = vActDest.mFilterSorts.ItemOfVocID(iVIDDest, true);
                  FilterSortDest.CopyFrom(FilterSortSrc, true);
               }
            }

            if (this.mOpt.mbExportTutResults)
            {
               if (vActDest.mTutResults != null)
               {
                  mVF.cTutResult TutResultSrc = null;
                  if (mActSrc.mTutResults != null)
                  {
                     TutResultSrc = this.mActSrc.mTutResults.ItemOfVocID(iVIDSrc, false);
                  }
                  if (TutResultSrc != null)
                  {
                     vActDest.mTutResults.ItemOfVocID(iVIDDest, true).CopyFrom(TutResultSrc, false, true);
                  }
                  else
                  {
                     // Same for training results: stale results under the destination ID are
                     // cleared when the source has none.
                     mVF.cTutResult TutResultDest = vActDest.mTutResults.ItemOfVocID(iVIDDest, false);
                     if (TutResultDest != null)
                     {
                        TutResultDest.Clear();
                     }
                  }
               }
            }
         }

         // The entry is created through NewVoc and is added to the destination only after its
         // texts, references and per-entry options are set.
         VFDest.AddVoc(vocDest, -1);

         return bLinNumOver;
      }


      private void TreatVProperty(mVF.cAct vActDest)
      {
         mVF.cVF VFDest = vActDest.mVF;

         bool[] bMedia = new bool[5];
         string sMsg = "";

         if (this.mSrcVocLang[1].Caption != this.mDestVocLang[1].Caption || this.mSrcVocLang[2].Caption != this.mDestVocLang[2].Caption)
         {
            sMsg = sMsg + this.mUI.Res(4499, "Die Sprachbezeichnungen stimmen nicht überein.") + "\r\n";
         }

         // The higher file version of the two is kept.
         VFDest.miFileVersion = Math.Max(this.mVFSrc.miFileVersion, VFDest.miFileVersion);

         for (int liMT = 0; liMT < 5; liMT++)
         {
            bMedia[liMT] = false;
         }
         bool bMediaDiffer = false;
         for (int liLang = 1; liLang <= 2; liLang++)
         {
            for (int liMT = 0; liMT < 5; liMT++)
            {
               gM.nMT eMT = (gM.nMT)liMT;

               // Media-collection settings the destination lacks are taken from the source;
               // differing settings are only reported, never overwritten.
               if (VFDest.GetUseMediaColls(eMT, liLang) == null)
               {
                  VFDest.SetUseMediaColls(eMT, liLang, mVFSrc.GetUseMediaColls(eMT, liLang));
               }
               else if (mVFSrc.GetUseMediaColls(eMT, liLang) != null)
               {
                  if (!(VFDest.GetUseMediaColls(eMT, liLang).IsEqual(mVFSrc.GetUseMediaColls(eMT, liLang), true)))
                  {
                     bMedia[liMT] = true;
                     bMediaDiffer = true;
                  }
               }
            }
            if (gV.Confirm(true))
            {
               if (VFDest.meHapiLangs[liLang] == gM.nHapiLang.None)
                  VFDest.meHapiLangs[liLang] = mVFSrc.meHapiLangs[liLang];
               else if (VFDest.meHapiLangs[liLang] != mVFSrc.meHapiLangs[liLang])
               {
                  // unwichtig
               }
            }
            else
            {
               VFDest.meHapiLangs[liLang] = gM.nHapiLang.None;
            }
            string sSpecialSrc = mVFSrc.msSpecialChar[liLang];
            string sSpecialDest = VFDest.msSpecialChar[this.miDestLangInd[liLang]];
            if (sSpecialSrc.Length > 0)
            {
               // Appends each source special character not already present in the destination
               // language slot it maps to, keeping the destination's order first.
               for (int liChr = 1; liChr <= sSpecialSrc.Length; liChr++)
               {
                  if (!gV.StrContains(sSpecialDest, sSpecialSrc[liChr - 1]))
                  {
                     sSpecialDest += sSpecialSrc[liChr - 1];
                  }
               }
               VFDest.msSpecialChar[this.miDestLangInd[liLang]] = sSpecialDest;
            }
         }
         if (bMediaDiffer)
         {
            sMsg = sMsg + this.mUI.Res(7497, "Die Sprach-Einstellungen zur automatische Verknüpfung mit Media-Sammlungen stimmen nicht überein.") + "\r\n";
         }

         VFDest.msAuthor = AddTxt(VFDest.msAuthor, mVFSrc.msAuthor);
         VFDest.msCopyright = AddTxt(VFDest.msCopyright, mVFSrc.msCopyright);
         VFDest.msContents = AddTxt(VFDest.msContents, mVFSrc.msContents);
         VFDest.msComment = AddTxt(VFDest.msComment, mVFSrc.msComment);
         VFDest.msEditMessage = AddTxt(VFDest.msEditMessage, mVFSrc.msEditMessage);

         // The abbreviation list is sorted again after merging only when both lists were sorted
         // before.
         bool bWasSorted = mVFSrc.Abbrevs.IsSorted && VFDest.Abbrevs.IsSorted;
         foreach (mVF.cAbbrev Abbrev in mVFSrc.Abbrevs.Items)
         {
            VFDest.Abbrevs.AddMerge(Abbrev.Abbrev, Abbrev.Meaning);
         }
         if (bWasSorted)
         {
            VFDest.Abbrevs.Sort();
         }

         for (int iTT = 0; iTT < 10; iTT++)
         {
            gM.nTT TrainType = (gM.nTT)iTT;
            // Training types are only ever switched on, never off, so the destination ends up
            // allowing the union of both files.
            if (mVFSrc.AllowsTrainType(TrainType, gM.nTTVariant.None))
            {
               VFDest.SetAllowsTrainType(TrainType, true);
            }
         }
         for (int iTTV = 0; iTTV < 2; iTTV++)
         {
            gM.nTTVariant TrainTypeVariant = (gM.nTTVariant)iTTV;
            if (mVFSrc.AllowsTrainType(gM.nTT.None, TrainTypeVariant))
            {
               VFDest.SetAllowsTrainType(gM.nTT.None, TrainTypeVariant, true);
            }
         }

         for (int iTrainCont = 0; iTrainCont < mVFSrc.msTrainCont.Length; iTrainCont++)
         {
            char csSrc = mVFSrc.msTrainCont[iTrainCont];
            char csDest = VFDest.msTrainCont[iTrainCont];
            // Each position in msTrainCont is a digit flag, and per position the source wins when
            // it is '3' or the destination is '0', while '1' and '2' combine to '3'. Example:
            // source "1230" and destination "2100" give "3230". The loop reads the destination by
            // the source's length, so both strings are expected to have at least that length.
            if (csSrc == '3' || csDest == '0')
            {
               VFDest.msTrainCont = gV.StrReplaceMid(VFDest.msTrainCont, iTrainCont, csSrc);
            }
            else if ((csSrc == '1' && csDest == '2') || (csSrc == '2' && csDest == '1'))
            {
               VFDest.msTrainCont = gV.StrReplaceMid(VFDest.msTrainCont, iTrainCont, '3');
            }
         }

         bool bMediaSourceChanged = false;
         for (int iLang = 1; iLang <= 2; iLang++)
         {
            bMediaSourceChanged |= VFDest.mMediaSources[iLang].AddSources(mVFSrc.mMediaSources[iLang], false);
         }

         if (gV.StrHasContent(sMsg))
         {
            sMsg = gV.Tx(this.mUI.Res(4503, "Quelldatei: ~1"), mActSrc.Pth) + "\r\n" + gV.Tx(this.mUI.Res(4504, "Zieldatei: ~1"), vActDest.Pth) + "\r\n\r\n" + sMsg;
            gM.OS.MsgBox(sMsg, this.mUI.Res(4505, "Hinweis"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
         }
      }


      private void CreateNewTables(mVF.cAct vActDest, bool vbForToc2Done)
      {
         if (mCats.Count <= 0)
         {
            return;
         }

         mVF.cVF VFDest = vActDest.mVF;

         foreach (cExportVFCat Cat in mCats)
         {
            // A category that already exists in the destination is reused under the same name, not
            // created again.
            if (VFDest.ContainsCat(Cat.msName))
            {
               Cat.mbMatch = true;
            }
            else
            {
               mdelShowStatus("'" + gM.NoSuffixVTCur(vActDest.FileWithoutSuffix(true)) + "': " + gV.Tx(this.mUI.Res(4506, "3. Zusatzkategorien erstellen: '~1'"), Cat.msName), true);

               Cat.mbMatch = true;
               mVF.cVF.nCatVis eVisShow = mVF.cVF.nCatVis.MayShow;
               if (!vbForToc2Done)
               {
                  // Only the first chapter or unit category created in this pass is made visible;
                  // later ones stay at MayShow. When called for an existing file, vbForToc2Done is
                  // true, so no created category is shown.
                  if (Cat.msName == this.mUI.Res(4507, "Kapitel") || Cat.msName == this.mUI.Res(4508, "Lektion{{unit}}"))
                  {
                     eVisShow = mVF.cVF.nCatVis.Show;
                     vbForToc2Done = true;
                  }
               }
               VFDest.AddCat(new mVF.cCat(Cat.msName), eVisShow, mVF.cVF.nCatVis.Show);
            }
         }
      }


      private void TreatStyle(mVF.cAct vActDest)
      {
         mVF.cVF VFDest = vActDest.mVF;

         short hChoice = mOpt.mhStyle;

         // EntireStyle returns here too, so for existing files it changes nothing in this method;
         // for a new file the common styles are copied in Start regardless of this option.
         if (hChoice == cExportVFOpt.nhStyle.NoStyle || hChoice == cExportVFOpt.nhStyle.EntireStyle)
         {
            // ohne Style bzw. mit allen übernehmbaren
            return;
         }

         if (hChoice == cExportVFOpt.nhStyle.AdoptStyle)
         {
            VFDest.StysCommon.CopyFrom(mVFSrc.StysCommon, this.mUI);
            return;
         }

         // cExportVFOpt.nhStyle.AddStyle
         for (int liSty = 0; liSty < mVFSrc.StysCommon.miStyAdd1; liSty++)
         {
            mVEntry.Sty.cSty SrcSty = mVFSrc.StysCommon.mSty[liSty];
            string sShortcut = gV.ObjStr(SrcSty.msShortcut, "", "");
            if (gV.StrHasContent(sShortcut))
            {
               if (!(VFDest.StysCommon.HasShortcut(sShortcut)))
               {
                  VFDest.StysCommon.NewSty(SrcSty, SrcSty.msStyleName, sShortcut, false);
               }
            }
         }
      }


      private Int64 HashOfVoc(mVF.cVF vVF, mVF.cVoc vVoc, bool vbSrc)
      {
         try
         {
            int iLang1 = vbSrc ? 1 : this.miDestLangInd[1];
            int iLang2 = vbSrc ? 2 : this.miDestLangInd[2];
            // Hash of the two entry texts joined in source order, or in the destination's mapped
            // order when vbSrc is false, so a swapped destination still hashes its entries like
            // the source does. Any exception yields 0, which is still a valid key and can only
            // produce candidates that the exact comparison in FindTwins filters out.
            return gV.GetInt64HashFromString(vVoc.VEntry(iLang1) + vVoc.VEntry(iLang2));
         }
         catch
         {
            return 0;
         }
      }


      /// <summary>
      /// Merges two text fields without duplication: empty sides and containment return one text,
      /// multi-line texts are joined by a line break, others by " / ". Example: "A" and "B" give "A
      /// / B"; "AB" and "B" give "AB".
      /// </summary>
      private static string AddTxt(string vsStr1, string vsStr2)
      {
         string sResult = vsStr1;
         if (string.IsNullOrEmpty(sResult))
         {
            return vsStr2;
         }
         if (string.IsNullOrEmpty(vsStr2))
         {
            return vsStr1;
         }
         if (sResult.Contains(vsStr2))
         {
            return sResult;
         }
         if (vsStr2.Contains(sResult))
         {
            return vsStr2;
         }
         if (sResult.Contains("\r\n") || vsStr2.Contains("\r\n"))
         {
            return sResult + "\r\n" + vsStr2;
         }
         return sResult + " / " + vsStr2;
      }


      /// <summary>
      /// Lets the message loop run at most every 0.04 s, which is the only way a user cancel can
      /// set mbCancel during the long loops.
      /// </summary>
      private void MayDoEvents()
      {
         if (DateTime.Now.Subtract(mtLastRefresh).TotalSeconds > mdREFRESH_TIME_s)
         {
            gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
            mtLastRefresh = DateTime.Now;
         }
      }


      private class cTwinCount
      {
         internal int miSourceTwinCount;
         internal int miDestTwinCount;

         internal cTwinCount(int viSourceTwinCount, int viDestTwinCount)
         {
            miSourceTwinCount = viSourceTwinCount;
            miDestTwinCount = viDestTwinCount;
         }
      }
   }
}
