/*
 * Saves the linked bits of a cutting session into a media collection. The cutting instance arrives
 * through the show arguments; DestFiles lists the existing collections for the chosen language.
 * Start extracts each linked item's range through uAudioCut.ExtractBit, adds it under the item's
 * text, saves and compacts the collection, then stamps the audio list with the cut time and saves
 * it. Result stays Cancel from PrepareShow until Start finishes.
 */
using System;

using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.Audio {

  public class uAudioCutInfo {

    public class cShowArgs {

      internal uAudioCut muAudioCut { get; private set; }
      internal cFile.nLocation meLocation { get; private set; }
      internal cLanguage mLanguage { get; private set; }
      internal bool mbForLKG { get; private set; }

      internal cShowArgs(uAudioCut vuAudioCut, cFile.nLocation veLocation, cLanguage vLanguage, bool vbForLKG) {
        muAudioCut = vuAudioCut;
        meLocation = veLocation;
        mLanguage = vLanguage;
        mbForLKG = vbForLKG;
      } // new

      public string CopyrightInfo(cUI vUI) {
        if (mbForLKG)
          return gV.Tx("© ~1", "Beispiel Verlag GmbH, Musterstr. 1, 00000 Musterstadt");
        return gV.Tx("© ~1 ~2", gV.CultStr(DateTime.Now.Year, false), "Max Mustermann, Musterstadt");
      }

      /// <summary>
      /// The same flag selects the software name.
      /// </summary>
      public string Software(cUI vUI) {
        if (mbForLKG)
          return vUI.Res(4182, "Beispiel Vokabeltrainer und Wortschatztrainer");
        return vUI.Res(4180, "Vokabeltrainer Hebräisch - Griechisch - Lateinisch");
      }

    }


    public enum nResult {
      Cancel,
      Saved
    } // nResult


    public enum nStartResult {
      FocusDestFile,
      Done
    } // nStartResult


    private cSession mSession;
    private cUI mUI;

    private cShowArgs mShowArgs;
    private nResult meResult;


    public uAudioCutInfo(cSession vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
    } // new


    public void New2() {
    } // New2


    /// <summary>
    /// Resetting to Cancel means that closing without a completed Start reports no save.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs = vArgs;
      meResult = nResult.Cancel;
    } // PrepareShow


    /// <summary>
    /// DestFiles and Start need the arguments, so they must not run after this.
    /// </summary>
    public void EndShow() {
      mShowArgs = null;
    } // EndShow


    public nResult Result {
      get { return meResult; }
    } // Result


    private string DestDiry() {
      return uAudioMain.DiryOfLang(mShowArgs.meLocation, mShowArgs.mLanguage, mSession.mUser);
    } // DestDiry


    /// <summary>
    /// Existing collections in the folder, reduced to the part the user types: the language base
    /// prefix and the suffix are stripped, and Start adds the base back. Null or empty when nothing
    /// matches.
    /// </summary>
    public string[] DestFiles {
      get {
        string[] S = gIO.SecureGetFiles(DestDiry(), uAudioMain.AudioPCMFileBase(mShowArgs.mLanguage) + "*" + gM.msSUFFIX_MI(gM.nVersion.V6), false);
        if ((S != null) && (S.Length != 0)) {
          string sBase = uAudioMain.AudioPCMFileBase(mShowArgs.mLanguage);
          for (int jS = 0; jS < S.Length; jS++) {
            S[jS] = gV.NoPrefixT(gIO.NoExtension(gIO.FileOf(S[jS]), gM.msSUFFIX_MI(gM.nVersion.V6)), sBase);
          }
        }
        return S;
      }
    } // DestFiles


    public delegate void EnableControls(bool vbEnabled);

    /// <summary>
    /// Validates the name, then extracts and stores every item that has a bit range, reporting
    /// progress and disabling controls meanwhile. Returns FocusDestFile only for an invalid name.
    /// </summary>
    public nStartResult Start(string vsDestFile, cWavInfo vWavInfo, gM.ShowStatusSimple vdelShowStatus = null, EnableControls vdelEnableControls = null) {
      if (vdelShowStatus != null)
        vdelShowStatus("");
      string sFileName = gIO.FileNameOfStr(vsDestFile, false, -1, true);
      if (string.IsNullOrEmpty(sFileName)) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(6128, "Bitte geben Sie einen gültigen Dateinamen ein!"), cOS.MessageBoxButtons.OK);
        return nStartResult.FocusDestFile;
      }

      sFileName = uAudioMain.AudioPCMFileBase(mShowArgs.mLanguage) + sFileName;
      string sMediaFilePth = gIO.PthCombine(DestDiry(), sFileName);
      gIO.CreateDiry(DestDiry());
      cMediaColl MC = new cMediaColl(gM.nMT.Aud, sMediaFilePth, gM.nAuthorType.Publisher, true);

      gM.OS.CursorSetHourglass();
      if (vdelEnableControls != null)
        vdelEnableControls(false);
      int iSaved = 0;
      cAudioList Items = mShowArgs.muAudioCut.mAudioList;
      int iItem = 0;
      foreach (cAudioListItem Item in Items.mItems) {
        iItem++;
        if (Item.mjWavBitMin >= 0) {
          if (vdelShowStatus != null)
            vdelShowStatus(gV.Tx(mUI.Res(6129, "Nr. ~1 von ~2: ~3"), gV.CultStr(iItem, true), gV.CultStr(Items.ItemCount, true), Item.msText));
          // Lets the UI process events during the long loop.
          gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopInCDev);
          string sFileMedt = mShowArgs.muAudioCut.ExtractBit(Item.mjWavBitMin, Item.mjWavBitMax, vWavInfo, Item.msText, Item);
          // Deleting first keeps only one medium per text.
          if (MC.HasMed(Item.msText)) {
            MC.DelMedsAndKeys(Item.msText);
          }
          if (MC.AddMed(sFileMedt, Item.msText, mUI, false, false, true) == null) {
            // When adding fails the loop stops, but everything added so far is still saved below.
            break;
          }
          iSaved++;
        }
      }
      MC.Save(mUI, false);
      MC.CompactData(mUI);
      // The list is stamped and saved even when no item was saved.
      Items.mtDateCut = DateTime.Now;
      Items.Save(mUI);

      if (vdelShowStatus != null)
        vdelShowStatus("");
      gM.OS.CursorSetDefault();
      if (vdelEnableControls != null)
        vdelEnableControls(true);
      if (iSaved > 0) {
        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(6130, "~1 Vertonungen wurden in die Media-Sammlung '~2' gespeichert."), gV.CultStr(iSaved, true), sMediaFilePth), cOS.MessageBoxButtons.OK);
      }

      meResult = nResult.Saved;
      return nStartResult.Done;
    }

  } // uAudioCutInfo
} // Vok.Core.Tools.Audio
