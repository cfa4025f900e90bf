/*
 * Splits one long recording into separate bits with a noise gate, and lets the user link those
 * bits to the items of an audio list. A caller runs New2 first to build the viewer, the audio
 * queue and the two DataTables. PrepareShow then sets up a temporary folder next to the WAV file,
 * after which the caller loads the WAV, cuts it into bits, and loads the audio list and its source
 * files. The two tables mirror in-memory state: rows of the bit table are indexed by bit number,
 * rows of the item table by each item's mjCurRow, and the link methods update both sides together.
 * Playing a range extracts it into a temporary WAV, queues it, and reads its waveform for
 * painting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;

using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.VEntry;
using Vok.Core.VP;
using Vok.Core.VF;
using Vok.Core.Settings;

namespace Vok.Core.Tools.Audio {
  public class uAudioCut {

    /// <summary>
    /// Fixed inputs for one session of the tool: the WAV path, the audio list path, and the
    /// location, language and flag that are handed on to the info step.
    /// </summary>
    public class cShowArgs {

      internal string msWavPth { get; private set; }
      internal string msAudioListPth { get; private set; }
      internal cFile.nLocation meLocation { get; private set; }
      internal cLanguage mLanguage { get; private set; }
      internal bool mbForLKG { get; private set; }

      internal cShowArgs(string vsWavPth, string vsAudioListPth, cFile.nLocation veLocation, cLanguage vLanguage, bool vbForLKG) {
        msWavPth = vsWavPth;
        msAudioListPth = vsAudioListPth;
        meLocation = veLocation;
        mLanguage = vLanguage;
        mbForLKG = vbForLKG;
      } // new

      public string Title(cUI vUI) {
        // The title shows the WAV file name with the .wav suffix stripped, inserted at ~1 of the
        // resource text.
        return gV.Tx(vUI.Res(6117, "Vertonungen schneiden: ~1"), gIO.NoExtension(gIO.FileOf(msWavPth), msSUFFIX_WAV));
      }

    } // cShowArgs


    /// <summary>
    /// Outcome of LoadAudioList: a fresh load from disk, a fallback to the list kept from an
    /// earlier load, or nothing available.
    /// </summary>
    public enum nLoadAudioListResult {
      Loaded,
      UsingPreviousList,
      NotFound
    }


    private cSession mSession;
    private cUI mUI;

    private const string msSUFFIX_TXT = ".txt";
    private const string msSUFFIX_WAV = ".wav";


    /// <summary>
    /// Column names for the bit table. The infix in each name gives the type New2 assigns to the
    /// column: INT is Int32, SNG is Single and STR is String.
    /// </summary>
    public const string msCOL_INT_WAV_BITS_ID = "ID";
    public const string msCOL_SNG_WAV_BITS_SEC_MIN = "SecMin";
    public const string msCOL_SNG_WAV_BITS_SEC_LEN = "SecLen";
    public const string msCOL_SNG_WAV_BITS_MAIN_RMS = "MainRMS";
    public const string msCOL_STR_WAV_BITS_TEXT = "Text";

    /// <summary>
    /// Column names for the item table. ID here holds the 1-based index into mAudioList.mItems.
    /// </summary>
    public const string msCOL_INT_WAV_TEXTS_ID = "ID";
    public const string msCOL_STR_WAV_TEXTS_SOURCE_ID = "SourceID";
    public const string msCOL_STR_WAV_TEXTS_TEXT = "Text";
    public const string msCOL_STR_WAV_TEXTS_BIT_IDS = "BitIDs";


    /// <summary>
    /// Noise-gate settings. New2 fills them from preferences, FromWinOpt2 and ToWinOpt2 copy them
    /// to and from window options, and CutMainWavFileToBits reads them.
    /// </summary>
    private cWavCutOpt mOpt = new cWavCutOpt();
    /// <summary>
    /// Row j of this table corresponds to mWavBits.mBits[j]; the link methods rely on this when
    /// they write captions by bit index.
    /// </summary>
    private DataTable mdtabWavBits;
    /// <summary>
    /// Rows of this table are addressed through each item's mjCurRow.
    /// </summary>
    private DataTable mdtabItems;
    private bool mbWavFileLoaded;
    private bool mbTextFileLoaded;
    private cShowArgs mShowArgs;


    /// <summary>
    /// Internal so the info step can read the linked ranges and save the list.
    /// </summary>
    internal cAudioList mAudioList;


    /// <summary>
    /// Held in the order of mAudioList.mSourceVFiles, so an instance's mjFile indexes this list.
    /// Entries that failed to load stay null to keep that alignment.
    /// </summary>
    private List<cVF> mVFs = new List<cVF>();
    /// <summary>
    /// Blank file with default styles, used to show an item's plain text when none of its source
    /// files is available.
    /// </summary>
    private cVF mVFEmpty;
    private cEntryViewer mEntryViewer;
    private cWavFile mWavFileMain;
    /// <summary>
    /// Holds the extracted bit files. Its .wav files are deleted on each PrepareShow and on
    /// Cancel2.
    /// </summary>
    private string msTempDiry;
    private int miRowCount;
    /// <summary>
    /// Maps a display row to an index into mAudioList.mItems. It is only reallocated when too
    /// short, so it can be longer than miRowCount.
    /// </summary>
    private int[] mjItemOfRow;
    private cWavBits mWavBits = new cWavBits();
    private cWavPeak mWavPeak = new cWavPeak();
    private cOscillation mOscillation = new cOscillation();
    private cAudioQueue mAudioQueue;
    private Size msizPicPeak;

    /// <summary>
    /// Media to highlight, indexed by the part passed to PicText_Paint. DgvItem_RowEnter resets
    /// slots 1 and 2 and fills the slot of the shown instance's language.
    /// </summary>
    private cVMeds[] mVMedsToHighlight = new cVMeds[3];


    public DataTable WavBits {
      get { return mdtabWavBits; }
    }

    public DataTable Items {
      get { return mdtabItems; }
    }

    public Size PicPeakSize {
      set { msizPicPeak = value; }
    }


    public uAudioCut(cSession vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
    } // new


    /// <summary>
    /// Must run before any other method, because later calls use the viewer, the audio queue and
    /// both tables created here.
    /// </summary>
    public void New2(cVDispUI vVDisp1, cVDispUI vVDisp2, Size vsizPicPeak) {
      mEntryViewer = new cEntryViewer(mSession, vVDisp1, vVDisp2);
      msizPicPeak = vsizPicPeak;

      mAudioQueue = gM.AudioVideo.CreateNewAudioQueue(cAudioQueue.nPlaybackMode.Normal);

      mdtabWavBits = new DataTable();
      DataColumn dc = new DataColumn(msCOL_INT_WAV_BITS_ID, Type.GetType("System.Int32")); mdtabWavBits.Columns.Add(dc);
      dc = new DataColumn(msCOL_SNG_WAV_BITS_SEC_MIN, Type.GetType("System.Single")); mdtabWavBits.Columns.Add(dc);
      dc = new DataColumn(msCOL_SNG_WAV_BITS_SEC_LEN, Type.GetType("System.Single")); mdtabWavBits.Columns.Add(dc);
      dc = new DataColumn(msCOL_SNG_WAV_BITS_MAIN_RMS, Type.GetType("System.Single")); mdtabWavBits.Columns.Add(dc);
      dc = new DataColumn(msCOL_STR_WAV_BITS_TEXT, Type.GetType("System.String")); mdtabWavBits.Columns.Add(dc);

      mdtabItems = new DataTable();
      dc = new DataColumn(msCOL_INT_WAV_TEXTS_ID, Type.GetType("System.Int32")); mdtabItems.Columns.Add(dc);
      dc = new DataColumn(msCOL_STR_WAV_TEXTS_SOURCE_ID, Type.GetType("System.String")); mdtabItems.Columns.Add(dc);
      dc = new DataColumn(msCOL_STR_WAV_TEXTS_TEXT, Type.GetType("System.String")); mdtabItems.Columns.Add(dc);
      dc = new DataColumn(msCOL_STR_WAV_TEXTS_BIT_IDS, Type.GetType("System.String")); mdtabItems.Columns.Add(dc);

      mOpt.SetPrefs();
    } // New2


    /// <summary>
    /// Stores the arguments and provides an empty temp folder: an existing folder is emptied of
    /// .wav files, and a missing one is created. The audio queue must already exist, because
    /// DeleteTempFiles clears it.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs = vArgs;
      msTempDiry = gIO.DiryCombine(gIO.DiryOf(vArgs.msWavPth), "Temporary Wav Files");
      if (gIO.DiryExists(msTempDiry)) {
        DeleteTempFiles();
      } else {
        gIO.CreateDiry(msTempDiry);
      }
    } // PrepareShow


    public bool LoadMainWavFile() {
      // On an unsupported format the reader's error message is shown and false is returned, so the
      // later steps should not run.
      mWavFileMain = new cWavFile(mShowArgs.msWavPth, false, mUI, false);
      if (!mWavFileMain.HasSupportedFormat) {
        mUI.MsgBoxWithProgramTitle(mWavFileMain.msErrorMsg, cOS.MessageBoxButtons.OK);
        return false;
      }
      return true;
    } // LoadMainWavFile


    /// <summary>
    /// Builds a noise gate from the current options and the WAV, then splits the file into bits.
    /// Every bit's item link is cleared afterwards. Returns the bits' summary caption; the delegate
    /// lets the caller repaint the bit picture during the cut.
    /// </summary>
    public string CutMainWavFileToBits(gM.InvalidatePic vdelInvalidatePicWavBits) {
      cWavNoiseGate wn = new cWavNoiseGate();
      wn.GetFromOpt(mOpt, mWavFileMain, mUI);
      mWavBits.GetFromWavFile(mWavFileMain, wn, mUI, null, vdelInvalidatePicWavBits);
      if (mWavBits == null) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(6118, "Fehler{{error}} beim Schneiden!"), cOS.MessageBoxButtons.OK);
        return null;
      }
      mWavBits.ClearItemIDs();
      mbWavFileLoaded = true;
      return mWavBits.ResultCaption(mUI);
    } // CutMainWavFileToBits


    /// <summary>
    /// If the list file exists, it is loaded anew and stamped with the WAV's file date; otherwise a
    /// list kept from an earlier call is reused. NotFound is returned only when neither exists, and
    /// in that case the loaded flag is left untouched.
    /// </summary>
    public nLoadAudioListResult LoadAudioList() {
      nLoadAudioListResult eLoading = nLoadAudioListResult.UsingPreviousList;
      if (gIO.FileExists(mShowArgs.msAudioListPth)) {
        mAudioList = new cAudioList();
        mAudioList.Load(gM.nVersion.V6, mShowArgs.msAudioListPth, mUI, false);
        mAudioList.mtDateWavFile = gIO.SecureFileDateTime(mShowArgs.msWavPth);
        eLoading = nLoadAudioListResult.Loaded;
      }
      if (mAudioList == null)
        return nLoadAudioListResult.NotFound;
      mbTextFileLoaded = true;
      mEntryViewer.ClearView();
      return eLoading;
    } // LoadAudioList


    /// <summary>
    /// Loads each source file named by the audio list. A file that is missing or fails to open is
    /// disposed and null is added in its place, so positions still match mSourceVFiles.
    /// </summary>
    public void LoadVFs() {
      mVFs.Clear();
      mVFEmpty = gM.Data.CreateVF();
      mVFEmpty.StysCommon.SetPrefs();
      mVFEmpty.StysUser = null;
      foreach (cVFListItem I in mAudioList.mSourceVFiles) {
        cVF VF = gM.Data.CreateVF();
        if (!gIO.FileExists(I.msPth) || (VF.Load(I.msPth, false, false, mSession.mUser, mUI) != gM.nVFOpenError.None)) {
          { VF.Dispose(); VF = null; }
        }
        mVFs.Add(VF);
      }
    } // LoadVFs


    /// <summary>
    /// Gives every item a row number equal to its list position, builds the row-to-item map and
    /// refills the item table. Example: three items get rows 0, 1, 2 and IDs 1, 2, 3. With no items
    /// it leaves the table empty and returns false.
    /// </summary>
    public bool InitItems() {
      miRowCount = 0;
      if (mAudioList.ItemCount > 0) {
        foreach (cAudioListItem I in mAudioList.mItems) {
          I.mjCurRow = miRowCount;
          miRowCount++;
        }
      }
      // An older, longer array is reused as it is.
      if ((mjItemOfRow == null) || (mjItemOfRow.Length < miRowCount)) {
        mjItemOfRow = new int[miRowCount];
      }
      if (mAudioList.ItemCount > 0) {
        for (int jI = 0; jI < mAudioList.ItemCount; jI++) {
          int jRow = mAudioList.mItems[jI].mjCurRow;
          if (jRow >= 0) {
            mjItemOfRow[jRow] = jI;
          }
        }
      }
      mdtabItems.Rows.Clear();
      if (miRowCount <= 0) {
        return false;
      }
      for (int jRow = 0; jRow < miRowCount; jRow++) {
        int jIItem = mjItemOfRow[jRow];
        cAudioListItem Item = mAudioList.mItems[jIItem];
        DataRow Row = mdtabItems.NewRow();
        Row[msCOL_STR_WAV_TEXTS_SOURCE_ID] = Item.ItemID();
        Row[msCOL_STR_WAV_TEXTS_TEXT] = Item.msText;
        Row[msCOL_STR_WAV_TEXTS_BIT_IDS] = Item.WavBitCaption();
        Row[msCOL_INT_WAV_TEXTS_ID] = jIItem + 1;
        mdtabItems.Rows.Add(Row);
      }
      return true;
    } // InitItems


    /// <summary>
    /// Writes bits min..max of the main WAV into one temporary file and returns its path, or an
    /// empty string when a check fails or the user declines. Bounds given in reverse order are
    /// swapped first. Both playing and saving go through this method; vWavInfo and vStoreToItem are
    /// passed on to the WAV writer.
    /// </summary>
    internal string ExtractBit(int vjWavBitMin, int vjWavBitMax, cWavInfo vWavInfo, string vsItemCapt, cAudioListItem vStoreToItem) {
      if (vjWavBitMin > vjWavBitMax) {
        int jT = vjWavBitMin; vjWavBitMin = vjWavBitMax; vjWavBitMax = jT;
      }
      if (!mWavFileMain.HasSupportedFormat) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(4199, "Bitte öffnen Sie zuerst eine Vertonungsdatei!"), cOS.MessageBoxButtons.OK);
        return "";
      }
      if (mWavBits.Count <= 0) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(4200, "Mit den aktuellen Noise-Gate-Einstellungen konnten keine Vertonungsstücke identifiziert werden!"), cOS.MessageBoxButtons.OK);
        return "";
      }
      // A span whose bounds differ by 10 or more, for example bits 5 to 15, asks for confirmation,
      // and only Yes goes on.
      if (((vjWavBitMax - vjWavBitMin) >= 10) && (mUI.MsgBoxWithProgramTitle(mUI.Res(4201, "Sind Sie sicher, dass Sie mehr als 10 Vertonungseinheiten zusammenfassen möchten?"), cOS.MessageBoxButtons.YesNoCancel) != cOS.DialogResult.Yes)) {
        return "";
      }
      string sPth = null;
      // A single bit gets one number in the name, a range gets two. The first number is the
      // 1-based start; the second is vjWavBitMax as passed in.
      if (vjWavBitMin >= vjWavBitMax) {
        sPth = "Bit_" + gV.DataStrDigits(vjWavBitMin + 1, 4, true) + msSUFFIX_WAV;
      }
      else {
        sPth = "Bit_" + gV.DataStrDigits(vjWavBitMin + 1, 4, true) + "-" + gV.DataStrDigits(vjWavBitMax, 4, true) + msSUFFIX_WAV;
      }
      sPth = gIO.PthCombine(msTempDiry, sPth);
      // Any older file with the same name is deleted, and playback and the waveform are cleared,
      // before the new file is written.
      gIO.SecureKill(sPth);
      mAudioQueue.Clear(true);
      mOscillation.Clear();
      // The peak picture is reset to the current picture size before the writer fills it for this
      // extract.
      mWavPeak.Initialize(msizPicPeak);
      return mWavFileMain.ExtractBitToNewFile(sPth, mWavBits, vjWavBitMin, vjWavBitMax, vsItemCapt, vWavInfo, mWavPeak, vStoreToItem);
    } // ExtractBit


    /// <summary>
    /// Clears playback and the waveform, then deletes every .wav in the temp folder. The deletion
    /// is skipped while no folder has been set.
    /// </summary>
    private void DeleteTempFiles() {
      mAudioQueue.Clear(true);
      mOscillation.Clear();
      if (gV.StrHasContent(msTempDiry)) {
        string[] S = gIO.SecureGetFiles(msTempDiry, "*.wav", false);
        if (S != null) {
          foreach (string s in S) {
            gIO.SecureKill(s);
          }
        }
      }
    } // DeleteTempFiles


    /// <summary>
    /// Extracts the range, queues it for playback, reads its waveform for the oscillation picture
    /// and returns a caption. Returns null when extraction gave no file. The stated duration runs
    /// from the start of the first bit to the end of the last: a range from 1.200 s to 3.450 s
    /// shows 2.250 s.
    /// </summary>
    public string PlayWavBits(int vjWavBitMin, int vjWavBitMax) {
      mAudioQueue.Clear(true);
      mOscillation.Clear();
      string sFileMedt = ExtractBit(vjWavBitMin, vjWavBitMax, null, "", null);
      if (!gV.StrHasContent(sFileMedt)) {
        return null;
      }
      mAudioQueue.AddFile(sFileMedt, true, 0.0f, mSession.mTrainOpt.mbUseDirectXForWav, mUI);
      mOscillation.ReadFromWavFilePCM(sFileMedt, mUI);
      string sCaption = null;
      if (vjWavBitMin == vjWavBitMax) {
        sCaption = gV.Tx(mUI.Res(4207, "Schwingungskurve der markierten Vertonung Nr. ~1"), gV.CultStr(vjWavBitMin + 1));
      } else {
        sCaption = gV.Tx(mUI.Res(4208, "Schwingungskurve der markierten Vertonungen Nr. ~1 bis ~2"), gV.CultStr(vjWavBitMin + 1), gV.CultStr(vjWavBitMax + 1));
      }
      sCaption += gV.Tx(" " + mUI.Res(4209, "(~1 Sek.)"), gV.CultStr(mWavBits.mBits[vjWavBitMax].mfSecMax - mWavBits.mBits[vjWavBitMin].mfSecMin, 3, true, false));
      return sCaption;
    } // PlayWavBits


    /// <summary>
    /// Refills the bit table from the current cut with values rounded to 3 decimals. Row j is bit
    /// j, and its ID is j + 1. Also sets miRowCount to the bit count.
    /// </summary>
    public bool ShowWavBits() {
      miRowCount = mWavBits.Count;
      mdtabWavBits.Rows.Clear();
      if (miRowCount <= 0) {
        return false;
      }
      for (int jRow = 0; jRow < miRowCount; jRow++) {
        int j = jRow;
        cWavBit B = mWavBits.mBits[j];
        DataRow Row = mdtabWavBits.NewRow();
        Row[msCOL_INT_WAV_BITS_ID] = j + 1;
        Row[msCOL_SNG_WAV_BITS_SEC_MIN] = (float)Math.Round(B.mfSecMin, 3);
        Row[msCOL_SNG_WAV_BITS_SEC_LEN] = (float)Math.Round(B.mfSecLen, 3);
        Row[msCOL_SNG_WAV_BITS_MAIN_RMS] = (float)Math.Round(B.mdMainRMS, 3);
        Row[msCOL_STR_WAV_BITS_TEXT] = B.Caption(mAudioList);
        mdtabWavBits.Rows.Add(Row);
      }
      return true;
    } // ShowWavBits


    /// <summary>
    /// True when the last item has a bit range. The list must hold at least one item.
    /// </summary>
    public bool IsLastItemLinked {
      get { return mAudioList.mItems[mAudioList.mItems.Count - 1].mjWavBitMin >= 0; }
    }


    /// <summary>
    /// Moves an item's link to a new bit range. Bits of the old range that fall outside the new one
    /// are hidden and unlinked; then the item takes the new bounds and every bit in the new range
    /// points at the item. Example: old range 4..7 and new range 5..6 hide and unlink bits 4 and 7.
    /// Captions in both tables are refreshed along the way.
    /// </summary>
    public void SetItemLink(int vjIItem, cWavBitRange vWavBitRange) {
      cAudioListItem Item = mAudioList.mItems[vjIItem];
      int jCurMin = vWavBitRange.WavBitMin;
      int jCurMax = vWavBitRange.WavBitMax;
      int jPrevMin = Item.mjWavBitMin;
      int jPrevMax = Item.mjWavBitMax;
      if ((jPrevMin >= 0) && (jPrevMax >= 0)) {
        for (int jBit = jPrevMin; jBit <= jPrevMax; jBit++) {
          if ((jBit < jCurMin) || (jBit > jCurMax)) {
            cWavBit WavBit = mWavBits.mBits[jBit];
            WavBit.mbHidden = true;
            WavBit.mjItemID = -1;
            mdtabWavBits.Rows[jBit][msCOL_STR_WAV_BITS_TEXT] = WavBit.Caption(mAudioList);
          }
        }
      }
      Item.mjWavBitMin = jCurMin;
      Item.mjWavBitMax = jCurMax;
      mdtabItems.Rows[Item.mjCurRow][msCOL_STR_WAV_TEXTS_BIT_IDS] = mAudioList.mItems[vjIItem].WavBitCaption();
      for (int jBit = jCurMin; jBit <= jCurMax; jBit++) {
        mWavBits.mBits[jBit].mjItemID = vjIItem;
        mdtabWavBits.Rows[jBit][msCOL_STR_WAV_BITS_TEXT] = mWavBits.mBits[jBit].Caption(mAudioList);
      }
    } // SetItemLink


    /// <summary>
    /// Asks only when the list changed, and any answer other than Yes keeps the tool open.
    /// </summary>
    public bool ConfirmCancel(bool vbAudioListChanged) {
      if (vbAudioListChanged) {
        if (gM.OS.MsgBox(mUI.Res(6120, "Sind Sie sicher, dass Sie die Funktion beenden möchten? Alle Zuordnungen von Vertonungen und Texten gehen dabei verloren!"), mUI.Res(4231, "Warnung"), cOS.MessageBoxButtons.YesNoCancel) != cOS.DialogResult.Yes) {
          return false;
        }
      }
      return true;
    } // ConfirmCancel


    /// <summary>
    /// Resets both loaded flags, disposes the list, and clears the viewer and the temp files. The
    /// hourglass cursor is shown while the files are deleted.
    /// </summary>
    public void Cancel2() {
      mbWavFileLoaded = false;
      mbTextFileLoaded = false;
      if (mAudioList != null) {
        mAudioList.Dispose();
        mAudioList = null;
      }
      mEntryViewer.ClearView();
      gM.OS.CursorSetHourglass();
      DeleteTempFiles();
      gM.OS.CursorSetDefault();
    } // Cancel2


    /// <summary>
    /// Unlinks every bit in the item's range without hiding it, unlike SetItemLink. Then clears the
    /// item's bit references and refreshes its caption.
    /// </summary>
    public void LinkCurDelete(int jIItem) {
      cAudioListItem Item = mAudioList.mItems[jIItem];
      int jMin = Item.mjWavBitMin;
      int jMax = Item.mjWavBitMax;
      if ((jMin >= 0) && (jMax >= 0)) {
        for (int jBit = jMin; jBit <= jMax; jBit++) {
          mWavBits.mBits[jBit].mjItemID = -1;
          mdtabWavBits.Rows[jBit][msCOL_STR_WAV_BITS_TEXT] = mWavBits.mBits[jBit].Caption(mAudioList);
        }
      }
      Item.ClearWavBitRefs();
      mdtabItems.Rows[Item.mjCurRow][msCOL_STR_WAV_TEXTS_BIT_IDS] = mAudioList.mItems[jIItem].WavBitCaption();
    } // LinkCurDelete


    /// <summary>
    /// Extends an item's range so it ends at the given bit and keeps its start if it already has
    /// one. For example, an item on 3..4 given range 5..6 ends up on 3..6. Each bit in the merged
    /// range is linked to the item and labelled with its 1-based part number.
    /// </summary>
    public void LinkPreviousAdd(cWavBitRange xWavBitRange, int vjIItem) {
      int jMin = xWavBitRange.WavBitMin;
      int jMax = xWavBitRange.WavBitMax;
      cAudioListItem Item = mAudioList.mItems[vjIItem];
      if (Item.mjWavBitMin < 0) {
        Item.mjWavBitMin = jMin;
      }
      Item.mjWavBitMax = jMax;
      mdtabItems.Rows[Item.mjCurRow][msCOL_STR_WAV_TEXTS_BIT_IDS] = mAudioList.mItems[vjIItem].WavBitCaption();

      for (int jBit = Item.mjWavBitMin; jBit <= Item.mjWavBitMax; jBit++) {
        mWavBits.mBits[jBit].mjItemID = vjIItem;
        mdtabWavBits.Rows[jBit][msCOL_STR_WAV_BITS_TEXT] = mWavBits.mBits[jBit].Caption(mAudioList) + " " + gV.Tx(mUI.Res(4228, "[~1. Teil]"), gV.CultStr(jBit - Item.mjWavBitMin + 1));
      }
    } // LinkPreviousAdd


    /// <summary>
    /// Shows the selected item. The first instance whose source file loaded is displayed with its
    /// entry, and its matching media are highlighted. With no such instance, the item's text is
    /// shown in the blank file. Any exception is swallowed, so the view can stay as it was.
    /// </summary>
    public void DgvItem_RowEnter(int vjIItem) {
      try {
        mVMedsToHighlight[1] = null;
        mVMedsToHighlight[2] = null;
        cAudioListItem Item = mAudioList.mItems[vjIItem];
        cVF ShowVF = null;
        cAudioListInstance Instance = null;
        foreach (cAudioListInstance I in Item.mInstances) {
          Instance = I;
          // Instances whose file index lies beyond the loaded files are skipped.
          if (Instance.mjFile < mVFs.Count) {
            ShowVF = mVFs[Instance.mjFile];
            if (ShowVF != null) {
              break;
            }
          }
        }
        if (ShowVF != null) {
          mEntryViewer.CallSplit(ShowVF, Instance.miVocID, true, false, false, false, true);
          mEntryViewer.SetVisibility(true, true, true, false, false, true, false, true, true, true, false, false, true, false);
          mEntryViewer.CalcLayout(mSession, ShowVF);
          mVMedsToHighlight[Instance.miLang] = mEntryViewer.VP(Instance.miLang).VEntry.VMedsOfSignature(Instance.mVMedsSignature);
        }
        else {
          mEntryViewer.CallSplit(mVFEmpty, mAudioList.mItems[vjIItem].msText, "");
          mEntryViewer.SetVisibility(true, false, false, false, false, false, false, true, false, false, false, false, false, false);
          mEntryViewer.CalcLayout(mSession, mVFEmpty);
        }

      } catch {}
    } // DgvItem_RowEnter


    /// <summary>
    /// Returns null when the item has no link; otherwise plays its range and returns the caption.
    /// </summary>
    public string DgvItem_MouseUp(int vjIItem) {
      int jMin = mAudioList.mItems[vjIItem].mjWavBitMin;
      int jMax = mAudioList.mItems[vjIItem].mjWavBitMax;
      if ((jMin < 0) || (jMax < 0)) {
        return null;
      }
      return PlayWavBits(jMin, jMax);
    } // DgvItem_MouseUp


    public void PicText_Paint(cGraphicsUI vGraphics, int viPart) {
      mEntryViewer.Paint(mSession, viPart, vGraphics, mVMedsToHighlight[viPart]);
    } // PicText_Paint


    /// <summary>
    /// Draws the waveform that PlayWavBits read last; it is empty after a clear.
    /// </summary>
    public void PicOscillation_Paint(Graphics g, Size vsizClient, Color voBack) {
      if (mOscillation != null) {
        mOscillation.Paint(g, mSession.mColors, mUI, vsizClient, voBack, cWavFile.nPaintStyle.WaveArea, true, true);
      }
    } // PicOscillation_Paint
    
    
    public void PicPeak_Paint(Graphics g, Size vsizClientSize) {
      mWavPeak.Paint(g, mSession.mColors, vsizClientSize);
    } // PicPeak_Paint
    

    /// <summary>
    /// Draws the overview of all bits with the given range marked.
    /// </summary>
    public void PicWavBits_Paint(Graphics g, cWavBitRange vWavBitRange, Size vsizClient, Color voBack) {
      if (mWavBits != null) {
        mWavBits.Paint(g, mSession.mColors, vsizClient, voBack, vWavBitRange.WavBitMin, vWavBitRange.WavBitMax);
      }
    } // PicWavBits_Paint
    

    public void ShowInfoMsg() {
      string s1 = mUI.Res(4210, "Dieses Programm zerschneidet eine längere Sprachaufnahme mit Hilfe eines Noise Gates in einzelne Vertonungseinheiten.");
      s1 += "\r\n" + mUI.Res(4211, "Die Aufnahme muss als WAV-Datei im PCM-Format vorliegen, mit beliebiger Frequenz, 8 Bit oder 16 Bit, Mono oder Stereo.");
      s1 += "\r\n" + mUI.Res(6119, "Die Tabelle der Vertonungseinheiten kann dann mit den Texteinheiten der zugehörigen Sprecherliste abgeglichen werden.");
      gM.OS.MsgBox(s1, mUI.Res(4217, "Info zur Funktion 'Vertonungen schneiden'"), cOS.MessageBoxButtons.OK);
    } // ShowInfoMsg
    

    /// <summary>
    /// The settings window gets mOpt itself; changed settings only affect the bits on the next cut.
    /// </summary>
    public void ShowSettingsNoiseGate() {
      mSession.W.ShowWAudioCutOpt(new uAudioCutOpt.cShowArgs(mOpt));
    } // ShowSettingsNoiseGate
    

    public bool CallLanguageIsRightToLeft {
      get { return mShowArgs.mLanguage.IsoLang.IsRightToLeft; }
    }
    

    public bool WavFileLoaded { 
      get { return mbWavFileLoaded; }
    }
    

    public bool TextFileLoaded {
      get { return mbTextFileLoaded; }
    }
    

    /// <summary>
    /// Copies the eight gate fields from the window options; ToWinOpt2 copies the same fields back.
    /// </summary>
    public void FromWinOpt2(cWinOptAudioCut vOpt) {
      mOpt.mfGateOpenHeight = vOpt.mfGateOpenHeight;
      mOpt.miGateOpenWidth_ms = vOpt.miGateOpenWidth_ms;
      mOpt.miGateOpenBegin_ms = vOpt.miGateOpenBegin_ms;
      mOpt.miGateOpenEnd_ms = vOpt.miGateOpenEnd_ms;
      mOpt.mfGateCloseHeight = vOpt.mfGateCloseHeight;
      mOpt.miGateCloseWidth_ms = vOpt.miGateCloseWidth_ms;
      mOpt.miGateCloseBegin_ms = vOpt.miGateCloseBegin_ms;
      mOpt.miGateCloseEnd_ms = vOpt.miGateCloseEnd_ms;
    } // FromWinOpt2


    public void ToWinOpt2(cWinOptAudioCut vOpt) {
      vOpt.mfGateOpenHeight = mOpt.mfGateOpenHeight;
      vOpt.miGateOpenWidth_ms = mOpt.miGateOpenWidth_ms;
      vOpt.miGateOpenBegin_ms = mOpt.miGateOpenBegin_ms;
      vOpt.miGateOpenEnd_ms = mOpt.miGateOpenEnd_ms;
      vOpt.mfGateCloseHeight = mOpt.mfGateCloseHeight;
      vOpt.miGateCloseWidth_ms = mOpt.miGateCloseWidth_ms;
      vOpt.miGateCloseBegin_ms = mOpt.miGateCloseBegin_ms;
      vOpt.miGateCloseEnd_ms = mOpt.miGateCloseEnd_ms;
    } // ToWinOpt2


    /// <summary>
    /// False until New2 has created the viewer.
    /// </summary>
    public bool EntryViewerIsChangingVsc {
      get { return (mEntryViewer != null) && mEntryViewer.IsChangingVsc; }
    }
    

    /// <summary>
    /// Hands this instance to the info step so it can extract bits and save the list.
    /// </summary>
    public uAudioCutInfo.cShowArgs WAudioCutInfoShowArgs() {
      return new uAudioCutInfo.cShowArgs(this, mShowArgs.meLocation, mShowArgs.mLanguage, mShowArgs.mbForLKG);
    }

  } // uAudioCut
} // Vok.Core.Tools.Audio
